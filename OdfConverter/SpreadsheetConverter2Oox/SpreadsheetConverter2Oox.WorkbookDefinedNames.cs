using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Writes the row digits of a cell address: "B12" and "$B$12" give "12". The first character is
    /// dropped until what is left reads as a number, so a longer text gives the digits at its end:
    /// "A1:Sheet1.C5Sheet1.A1" gives "1". An empty text writes nothing.
    /// </summary>
    private static void WriteAddressRowNumber(XmlQueryRuntime runtime, IList<XPathItem> cell) {
        XmlQueryItemSequence restSequence = default(XmlQueryItemSequence);
        XmlQueryOutput output = runtime.Output;
        string value = XsltConvert.ToString(cell);
        if (! string.Equals(value, "")) {
            double number = XsltConvert.ToDouble(value);
            if (number != 0d && ! double.IsNaN(number)) {
                output.WriteString(value);
            } else {
                restSequence = XmlQueryItemSequence.CreateOrReuse(restSequence, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(value, 2d), 1, runtime));
                WriteAddressRowNumber(runtime, restSequence);
            }
        }
    }

    /// <summary>
    /// Writes how many rows the header rows hold, from this table-row to the last following
    /// table-row sibling, each counted by its number-rows-repeated (1 without it). rowsSoFar carries
    /// the rows counted so far. Example: rows repeated 2 and then 1 give 3.
    /// </summary>
    private static void WriteHeaderRowCount(XmlQueryRuntime runtime, XPathNavigator row, double rowsSoFar) {
        FollowingSiblingIterator nextRowCheck = default(FollowingSiblingIterator), nextRowIterator = default(FollowingSiblingIterator);
        XPathNavigator repeatAttribute = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;
        repeatAttribute = SyncToNavigator(repeatAttribute, row);
        double rows = rowsSoFar + (repeatAttribute.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(10)) ? XsltConvert.ToDouble(repeatAttribute.Value) : 1d);
        nextRowCheck.Create(row, runtime.GetNameFilter(27));
        if (nextRowCheck.MoveNext()) {
            int rowCount = 0;
            nextRowIterator.Create(row, runtime.GetNameFilter(27));
            while (nextRowIterator.MoveNext()) {
                rowCount = rowCount + 1;
                if (rowCount > 1) {
                    break;
                }
                WriteHeaderRowCount(runtime, nextRowIterator.Current, rows);
            }
        } else {
            output.WriteString(XsltConvert.ToString(rows));
        }
    }

    /// <summary>
    /// Works the same way as WriteHeaderRowCount for the header columns: table-column siblings counted
    /// by their number-columns-repeated; columnsSoFar carries the columns counted so far.
    /// </summary>
    private static void WriteHeaderColumnCount(XmlQueryRuntime runtime, XPathNavigator column, double columnsSoFar) {
        FollowingSiblingIterator nextColumnCheck = default(FollowingSiblingIterator), nextColumnIterator = default(FollowingSiblingIterator);
        XPathNavigator repeatAttribute = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;
        repeatAttribute = SyncToNavigator(repeatAttribute, column);
        double columns = columnsSoFar + (repeatAttribute.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? XsltConvert.ToDouble(repeatAttribute.Value) : 1d);
        nextColumnCheck.Create(column, runtime.GetNameFilter(42));
        if (nextColumnCheck.MoveNext()) {
            int columnCount = 0;
            nextColumnIterator.Create(column, runtime.GetNameFilter(42));
            while (nextColumnIterator.MoveNext()) {
                columnCount = columnCount + 1;
                if (columnCount > 1) {
                    break;
                }
                WriteHeaderColumnCount(runtime, nextColumnIterator.Current, columns);
            }
        } else {
            output.WriteString(XsltConvert.ToString(columns));
        }
    }

    /// <summary>
    /// Writes workbook.xml's definedNames for the spreadsheet: one per table:named-range, on the
    /// table that its cell-range-address names; a sheet-scoped _xlnm.Print_Area per table with
    /// table:print-ranges; the _xlnm.Print_Titles (WritePrintTitles) and the cell-range sources of each table
    /// (WriteTableRangeSourceNames). The names are built first, and the definedNames element is written only when their
    /// text is not empty.
    /// </summary>
    private static void WriteDefinedNames(XmlQueryRuntime runtime, XPathNavigator spreadsheet) {
        ElementContentIterator expressionsIterator = default(ElementContentIterator), rangeIterator = default(ElementContentIterator), tableIterator = default(ElementContentIterator);
        XPathNavigator rangeName = default(XPathNavigator), rangeAddress = default(XPathNavigator), tableName = default(XPathNavigator), printRanges = default(XPathNavigator);
        XmlQueryItemSequence emptySequence = default(XmlQueryItemSequence);
        XmlQueryNodeSequence addressSequence = default(XmlQueryNodeSequence);
        XmlQueryOutput output = runtime.Output;
        runtime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
        expressionsIterator.Create(spreadsheet, runtime.GetAtomizedName(398), runtime.GetAtomizedName(10));
        while (expressionsIterator.MoveNext()) {
            rangeIterator.Create(expressionsIterator.Current, runtime.GetAtomizedName(399), runtime.GetAtomizedName(10));
            while (rangeIterator.MoveNext()) {
                rangeAddress = SyncToNavigator(rangeAddress, rangeIterator.Current);
                if (! rangeAddress.MoveToAttribute(runtime.GetAtomizedName(400), runtime.GetAtomizedName(10))) {
                    continue;
                }
                // The sheet is the part before the first '.', without '$' and quotes: "$Sheet1.$A$1"
                // names Sheet1. A range on a sheet that no table holds gets no definedName.
                string sheet = XsltFunctions.Translate(XsltFunctions.SubstringBefore(rangeAddress.Value, "."), "$'", "");
                int position = 0;
                tableIterator.Create(spreadsheet, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10));
                while (tableIterator.MoveNext()) {
                    position++;
                    tableName = SyncToNavigator(tableName, tableIterator.Current);
                    if (! (tableName.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10)) && string.Equals(tableName.Value, sheet))) {
                        continue;
                    }
                    output.WriteStartElement("", "definedName", MainNamespace);
                    output.WriteStartAttributeUnchecked("name");
                    rangeName = SyncToNavigator(rangeName, rangeIterator.Current);
                    output.WriteStringUnchecked(rangeName.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10)) ? rangeName.Value : "");
                    output.WriteEndAttributeUnchecked();
                    emptySequence = XmlQueryItemSequence.CreateOrReuse(emptySequence, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                    addressSequence = XmlQueryNodeSequence.CreateOrReuse(addressSequence, rangeAddress);
                    ConvertRangeAddressList(runtime, tableIterator.Current, XsltConvert.ToDouble(position), emptySequence, addressSequence);
                    output.WriteEndElement();
                    break;
                }
            }
        }
        int tablePosition = 0;
        tableIterator.Create(spreadsheet, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10));
        while (tableIterator.MoveNext()) {
            tablePosition++;
            printRanges = SyncToNavigator(printRanges, tableIterator.Current);
            if (printRanges.MoveToAttribute(runtime.GetAtomizedName(401), runtime.GetAtomizedName(10))) {
                output.WriteStartElement("", "definedName", MainNamespace);
                output.WriteStartAttributeUnchecked("name");
                output.WriteStringUnchecked("_xlnm.Print_Area");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("localSheetId");
                output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(tablePosition) - 1d));
                output.WriteEndAttributeUnchecked();
                emptySequence = XmlQueryItemSequence.CreateOrReuse(emptySequence, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                addressSequence = XmlQueryNodeSequence.CreateOrReuse(addressSequence, printRanges);
                ConvertRangeAddressList(runtime, tableIterator.Current, XsltConvert.ToDouble(tablePosition), emptySequence, addressSequence);
                output.WriteEndElement();
            }
        }
        WritePrintTitles(runtime, spreadsheet);
        tablePosition = 0;
        tableIterator.Create(spreadsheet, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10));
        while (tableIterator.MoveNext()) {
            tablePosition++;
            WriteTableRangeSourceNames(runtime, tableIterator.Current, XsltConvert.ToDouble(tablePosition));
        }
        XPathNavigator definedNames = runtime.EndRtfConstruction(out output);
        if (! string.Equals(definedNames.Value, "")) {
            output.WriteStartElement("", "definedNames", MainNamespace);
            output.XsltCopyOf(definedNames);
            output.WriteEndElement();
        }
    }
}
