using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the sheet entry's walk over rows and cells (worksheets.xsl, cell.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    private const string WorksheetsXslUri = "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/worksheets.xsl";
    private const string CellXslUri = "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl";

    /// <summary>
    /// Goes on to the next table: InsertSheetContent with the table's own generate-id as tableId.
    /// </summary>
    private static void InsertNextSheetContent(XmlQueryRuntime runtime, XPathNavigator contextNode, XPathNavigator cellNumber, double sheetId, IList<XPathItem> multilines, IList<XPathItem> hyperlinkStyle, IList<XPathItem> contentFontsCount, IList<XPathItem> styleFontsCount, IList<XPathItem> cellFormats, IList<XPathItem> cellStyles, IList<XPathItem> CheckIfConditional) {
        InsertSheetContent(runtime, contextNode, XmlQueryNodeSequence.CreateOrReuse(null, cellNumber), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(sheetId, 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(runtime.GenerateId(contextNode), 1, runtime)), multilines, hyperlinkStyle, contentFontsCount, styleFontsCount, cellFormats, cellStyles, CheckIfConditional);
    }

    /// <summary>
    /// Writes the worksheet element of one table: its cols (InsertColumns), then applies templates
    /// to the table, which writes its sheetData. cellNumber is the shared-string index of the
    /// table's first text cell.
    /// </summary>
    private static void WriteWorksheet(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> cellNumber, IList<XPathItem> sheetId, IList<XPathItem> tableId, IList<XPathItem> multilines, IList<XPathItem> hyperlinkStyle, IList<XPathItem> contentFontsCount, IList<XPathItem> styleFontsCount, IList<XPathItem> cellFormats, IList<XPathItem> cellStyles, IList<XPathItem> CheckIfConditional, XPathNavigator styleFile) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "worksheet", MainNamespace);
        InsertColumns(runtime, contextNode);
        ApplyTemplatesSheetWithTableParams(runtime, contextNode, XsltConvert.ToDouble(cellNumber), XsltConvert.ToDouble(sheetId), runtime.TextRtfConstruction(XsltConvert.ToString(multilines), WorksheetsXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(hyperlinkStyle), WorksheetsXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(contentFontsCount), WorksheetsXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(styleFontsCount), WorksheetsXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(cellFormats), WorksheetsXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(cellStyles), WorksheetsXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(CheckIfConditional), WorksheetsXslUri));
        // After sheetData, in the worksheet's child order: sortState, mergeCells, then conditionalFormatting.
        InsertSortState(runtime, contextNode);
        InsertMergeCells(runtime, contextNode);
        InsertConditionalFormatting(runtime, contextNode, styleFile);
        // Then the hyperlinks of the cells' text.
        InsertHyperlinks(runtime, contextNode);
        // The header and footer of the table's page style (after pageSetup's place).
        InsertHeaderFooter(runtime, contextNode);
        // Last, the drawing and legacyDrawing of the table's shapes, notes and OLE objects, and
        // the OLE objects themselves.
        InsertDrawingReferences(runtime, contextNode);
        InsertOleObjects(runtime, contextNode, sheetId);
        output.WriteEndElement();
    }

    /// <summary>
    /// The table template: writes sheetData and hands the table's first row to the row template,
    /// as row 1 with the table's first shared-string index and column tags (ColumnTags). Each row
    /// goes on to the next one.
    /// </summary>
    private static void WriteSheetData(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> cellNumber, IList<XPathItem> sheetId, IList<XPathItem> tableId, IList<XPathItem> multilines, IList<XPathItem> hyperlinkStyle, IList<XPathItem> contentFontsCount, IList<XPathItem> styleFontsCount, IList<XPathItem> cellFormats, IList<XPathItem> cellStyles, IList<XPathItem> CheckIfConditional) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator empty = runtime.TextRtfConstruction("", WorksheetsXslUri);
        output.WriteStartElement("", "sheetData", MainNamespace);
        XPathNavigator firstRow = NextRowOfTable(runtime, contextNode, contextNode);
        if (firstRow != null) {
            ApplyTemplatesWithSheetParams(runtime, firstRow, runtime.TextRtfConstruction("1", WorksheetsXslUri), cellNumber, sheetId, empty, ColumnTags(runtime, contextNode), empty, empty, empty, empty, empty, tableId, multilines, hyperlinkStyle, contentFontsCount, styleFontsCount, cellFormats, cellStyles, CheckIfConditional, empty);
        }
        output.WriteEndElement();
    }

    /// <summary>
    /// The row template. A row that holds a cell with content or a note is written once per repetition
    /// (table:number-rows-repeated), its cells starting at column 0; an empty row writes nothing.
    /// repeatIndex says which repetition this is (1 when empty). The next repetition goes back to
    /// this template, then the next row of the table follows with the row number advanced by the
    /// repetitions and the shared-string index advanced by the row's counted text cells.
    /// unusedRowParam1, unusedRowParam2 and unusedCellParam hold only placeholder text (an empty
    /// string or "xml") in every call: the first two only go on to the next repetition, the third
    /// also to the cells.
    /// </summary>
    private static void ConvertRow(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> rowNumber, IList<XPathItem> cellNumber, IList<XPathItem> repeatIndex, IList<XPathItem> TableColumnTagNum, IList<XPathItem> MergeCell, IList<XPathItem> MergeCellStyle, IList<XPathItem> unusedRowParam1, IList<XPathItem> unusedRowParam2, IList<XPathItem> unusedCellParam, IList<XPathItem> tableId, IList<XPathItem> multilines, IList<XPathItem> hyperlinkStyle, IList<XPathItem> contentFontsCount, IList<XPathItem> styleFontsCount, IList<XPathItem> cellFormats, IList<XPathItem> cellStyles, IList<XPathItem> CheckIfConditional, IList<XPathItem> pivotCells) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator repeatNav = null;
        ElementContentIterator cellIterator = default(ElementContentIterator);
        ElementContentIterator noteIterator = default(ElementContentIterator);
        double row = XsltConvert.ToDouble(rowNumber);
        repeatNav = SyncToNavigator(repeatNav, contextNode);
        double repeat = repeatNav.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(10)) ? XsltConvert.ToDouble(repeatNav.Value) : 1;
        double instance = XsltConvert.ToDouble(repeatIndex);
        if (double.IsNaN(instance)) instance = 1;
        bool hasContent = false;
        int countedCells = 0;
        XPathNavigator firstCell = null;
        cellIterator.Create(contextNode, runtime.GetAtomizedName(19), runtime.GetAtomizedName(10));
        while (cellIterator.MoveNext()) {
            if (HasCellContent(runtime, cellIterator.Current)) hasContent = true;
            // A cell's note writes the row too, for the note's marks (ConvertNote).
            noteIterator.Create(cellIterator.Current, runtime.GetAtomizedName(55), runtime.GetAtomizedName(1));
            if (noteIterator.MoveNext()) hasContent = true;
            if (IsSharedStringCell(runtime, cellIterator.Current)) countedCells++;
        }
        if (hasContent) {
            output.WriteStartElement("", "row", MainNamespace);
            output.WriteStartAttributeUnchecked("r");
            output.WriteStringUnchecked(XsltConvert.ToString(row));
            output.WriteEndAttributeUnchecked();
            if (instance == 1) ApplyTemplatesRowAttributes(runtime, contextNode, XsltConvert.ToString(row), repeat, contextNode);
            else ApplyTemplatesRepeatedRowAttributes(runtime, contextNode, XsltConvert.ToString(row));
            XPathNavigator none = runtime.TextRtfConstruction("", WorksheetsXslUri);
            ApplyTemplatesRowHeight(runtime, contextNode, none, none, none, none, none);
            ApplyTemplatesOutlineLevel(runtime, contextNode, none, none, none, none, none);
            firstCell = NextCellOfRow(runtime, contextNode, true);
            if (firstCell != null) {
                ApplyTemplatesSheetWithCellParams(runtime, firstCell, runtime.TextRtfConstruction("0", CellXslUri), rowNumber, cellNumber, ToNavigator(runtime, TableColumnTagNum), ToNavigator(runtime, MergeCell), ToNavigator(runtime, MergeCellStyle), unusedCellParam, ToNavigator(runtime, multilines), ToNavigator(runtime, hyperlinkStyle), ToNavigator(runtime, contentFontsCount), ToNavigator(runtime, styleFontsCount), ToNavigator(runtime, cellFormats), ToNavigator(runtime, cellStyles), ToNavigator(runtime, CheckIfConditional), ToNavigator(runtime, pivotCells));
            }
            output.WriteEndElement();
            if (instance < repeat) {
                ApplyTemplatesSheetRowRepeat(runtime, contextNode, runtime.TextRtfConstruction(XsltConvert.ToString(row + 1), WorksheetsXslUri), ToNavigator(runtime, cellNumber), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(instance + 1, 2, runtime)), ToNavigator(runtime, TableColumnTagNum), ToNavigator(runtime, MergeCell), ToNavigator(runtime, MergeCellStyle), ToNavigator(runtime, unusedRowParam1), ToNavigator(runtime, unusedRowParam2), unusedCellParam, ToNavigator(runtime, tableId), ToNavigator(runtime, multilines), ToNavigator(runtime, hyperlinkStyle), ToNavigator(runtime, contentFontsCount), ToNavigator(runtime, styleFontsCount), ToNavigator(runtime, cellFormats), ToNavigator(runtime, cellStyles), ToNavigator(runtime, CheckIfConditional), ToNavigator(runtime, pivotCells));
                return;
            }
        }
        XPathNavigator nextRow = NextRowOfTable(runtime, contextNode, null);
        if (nextRow != null) {
            XPathNavigator empty = runtime.TextRtfConstruction("", WorksheetsXslUri);
            ApplyTemplatesSheetNextRow(runtime, nextRow, empty, runtime.TextRtfConstruction(XsltConvert.ToString(row + repeat - instance + 1), WorksheetsXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(cellNumber) + countedCells), WorksheetsXslUri), ToNavigator(runtime, TableColumnTagNum), ToNavigator(runtime, MergeCell), ToNavigator(runtime, MergeCellStyle), ToNavigator(runtime, multilines), ToNavigator(runtime, hyperlinkStyle), ToNavigator(runtime, contentFontsCount), ToNavigator(runtime, styleFontsCount), ToNavigator(runtime, cellFormats), ToNavigator(runtime, cellStyles), ToNavigator(runtime, CheckIfConditional), ToNavigator(runtime, pivotCells));
        }
    }

    /// <summary>
    /// The cell template (table:table-cell and table:covered-table-cell): converts the cell at the
    /// zero-based colNumber, then goes on to the next cell of the row, at colNumber plus the cell's
    /// table:number-columns-repeated, with the shared-string index advanced when this cell took one.
    /// </summary>
    private static void ConvertCellAndNext(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> colNumber, IList<XPathItem> rowNumber, IList<XPathItem> cellNumber, IList<XPathItem> TableColumnTagNum, IList<XPathItem> MergeCell, IList<XPathItem> MergeCellStyle, IList<XPathItem> multilines, IList<XPathItem> hyperlinkStyle, IList<XPathItem> contentFontsCount, IList<XPathItem> styleFontsCount, IList<XPathItem> cellFormats, IList<XPathItem> cellStyles, IList<XPathItem> CheckIfConditional, IList<XPathItem> pivotCells) {
        ConvertCell(runtime, contextNode, colNumber, rowNumber, cellNumber, TableColumnTagNum, MergeCell, MergeCellStyle, multilines, hyperlinkStyle, contentFontsCount, styleFontsCount, cellFormats, cellStyles, CheckIfConditional, pivotCells);
        XPathNavigator nextCell = NextCellOfRow(runtime, contextNode, false);
        if (nextCell != null) {
            double next = XsltConvert.ToDouble(colNumber) + ColumnsRepeated(runtime, contextNode);
            double nextCellNumber = XsltConvert.ToDouble(cellNumber) + (IsSharedStringCell(runtime, contextNode) ? 1 : 0);
            ApplyTemplatesWithCellParams(runtime, nextCell, runtime.TextRtfConstruction(XsltConvert.ToString(next), CellXslUri), rowNumber, runtime.TextRtfConstruction(XsltConvert.ToString(nextCellNumber), CellXslUri), runtime.TextRtfConstruction("", CellXslUri), ToNavigator(runtime, TableColumnTagNum), ToNavigator(runtime, MergeCell), ToNavigator(runtime, MergeCellStyle), ToNavigator(runtime, multilines), ToNavigator(runtime, hyperlinkStyle), ToNavigator(runtime, contentFontsCount), ToNavigator(runtime, styleFontsCount), ToNavigator(runtime, cellFormats), ToNavigator(runtime, cellStyles), ToNavigator(runtime, CheckIfConditional), ToNavigator(runtime, pivotCells));
        }
    }

    /// <summary>
    /// Writes one c element per repetition of a cell with content, at colNumber (zero-based) and
    /// rowNumber. A text cell that InsertSheetContent counts refers to shared string cellNumber
    /// (t="s"); a boolean is t="b"; a float, percentage or currency keeps office:value; a date or
    /// time becomes its serial number; other text that reads as a number is that number. A cell
    /// with a style refers to its cellXfs entry (s).
    /// </summary>
    private static void WriteCellElements(XmlQueryRuntime runtime, XPathNavigator contextNode, XPathNavigator colNumber, XPathNavigator rowNumber, XPathNavigator cellNumber, XPathNavigator position, XPathNavigator TableColumnTagNum, XPathNavigator MergeCell, XPathNavigator MergeCellStyle, XPathNavigator lastFormat, XPathNavigator multilines, XPathNavigator hyperlinkStyle, XPathNavigator contentFontsCount, XPathNavigator styleFontsCount, XPathNavigator cellFormats, XPathNavigator cellStyles, XPathNavigator CheckIfConditional, XPathNavigator pivotCells) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator typeNav = null, valueNav = null, styleNav = null;
        ElementContentIterator paragraphIterator = default(ElementContentIterator);
        if (!HasCellContent(runtime, contextNode)) return;
        typeNav = SyncToNavigator(typeNav, contextNode);
        string valueType = typeNav.MoveToAttribute(runtime.GetAtomizedName(140), runtime.GetAtomizedName(1)) ? typeNav.Value : "";
        paragraphIterator.Create(contextNode, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
        string text = paragraphIterator.MoveNext() ? paragraphIterator.Current.Value : "";
        string type = "";
        string value;
        if (IsSharedStringCell(runtime, contextNode)) {
            if (String.Equals(valueType, "boolean")) {
                type = "b";
                valueNav = SyncToNavigator(valueNav, contextNode);
                value = valueNav.MoveToAttribute(runtime.GetAtomizedName(385), runtime.GetAtomizedName(1)) && String.Equals(valueNav.Value, "true") ? "1" : "0";
            }
            else {
                type = "s";
                value = XsltConvert.ToString(XsltConvert.ToDouble(cellNumber.Value));
            }
        }
        else if (String.Equals(valueType, "date")) {
            valueNav = SyncToNavigator(valueNav, contextNode);
            value = DateSerial(valueNav.MoveToAttribute(runtime.GetAtomizedName(383), runtime.GetAtomizedName(1)) ? valueNav.Value : "");
        }
        else if (String.Equals(valueType, "time")) {
            valueNav = SyncToNavigator(valueNav, contextNode);
            value = TimeSerial(valueNav.MoveToAttribute(runtime.GetAtomizedName(384), runtime.GetAtomizedName(1)) ? valueNav.Value : "");
        }
        else {
            valueNav = SyncToNavigator(valueNav, contextNode);
            bool hasValue = valueNav.MoveToAttribute(runtime.GetAtomizedName(382), runtime.GetAtomizedName(1));
            value = hasValue ? valueNav.Value : text;
            // A float, percentage or currency keeps its office:value, also in exponent form
            // ("1E+020"), which XPath's number() does not read.
            if (!(hasValue && IsNumberValueType(valueType)) && double.IsNaN(XsltConvert.ToDouble(value))) type = "str";
        }
        double column = XsltConvert.ToDouble(colNumber.Value);
        double repeat = ColumnsRepeated(runtime, contextNode);
        // The cell's style, else its column's, gives its cellXfs entry (CellFormatIndex).
        styleNav = SyncToNavigator(styleNav, contextNode);
        string styleName = styleNav.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(10)) ? styleNav.Value : "";
        if (styleName.Length == 0) {
            runtime.StartRtfConstruction(CellXslUri, out output);
            WriteColumnTagStyle(runtime, colNumber, 1, 1, TableColumnTagNum);
            styleName = runtime.EndRtfConstruction(out output).Value;
        }
        double format = CellFormatIndex(runtime, styleName, XsltConvert.ToDouble(cellFormats.Value));
        for (double k = 0; k < repeat; k++) {
            output.WriteStartElement("", "c", MainNamespace);
            output.WriteStartAttributeUnchecked("r");
            XmlQueryOutput refOutput = output;
            runtime.StartRtfConstruction(CellXslUri, out output);
            WriteColumnLetters(runtime, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(column + k, 2, runtime)));
            refOutput.WriteStringUnchecked(String.Concat(runtime.EndRtfConstruction(out output).Value, rowNumber.Value));
            output.WriteEndAttributeUnchecked();
            if (format > 0) {
                output.WriteStartAttributeUnchecked("s");
                output.WriteStringUnchecked(XsltConvert.ToString(format));
                output.WriteEndAttributeUnchecked();
            }
            if (type.Length != 0) {
                output.WriteStartAttributeUnchecked("t");
                output.WriteStringUnchecked(type);
                output.WriteEndAttributeUnchecked();
            }
            if (value.Length != 0) {
                output.WriteStartElement("", "v", MainNamespace);
                output.WriteString(value);
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }
    }

    /// <summary>Whether an office:value-type is a float, percentage or currency, whose office:value is a number.</summary>
    private static bool IsNumberValueType(string valueType) {
        return String.Equals(valueType, "float") || String.Equals(valueType, "percentage") || String.Equals(valueType, "currency");
    }

    /// <summary>
    /// Writes the column letters of a zero-based column number: 0 gives "A", 25 "Z", 26 "AA".
    /// </summary>
    private static void WriteColumnLetters(XmlQueryRuntime runtime, IList<XPathItem> colNumber) {
        XmlQueryOutput output = runtime.Output;
        double number = XsltConvert.ToDouble(colNumber);
        string letters = "";
        if (double.IsNaN(number) || number < 0) return;
        for (long n = (long)number; n >= 0; n = n / 26 - 1) {
            letters = String.Concat((char)('A' + n % 26), letters);
        }
        output.WriteStringUnchecked(letters);
    }

    /// <summary>
    /// Writes the style that the column tags (TableColumnTagNum, entries "K&lt;column&gt;:&lt;style&gt;;"
    /// that WriteColumnTagEntries builds from the table's columns, one-based and last column first) give to the
    /// zero-based colNumber: the style of the nearest entry that starts at or before it, looked up
    /// from the entry at startColumn on. Writes nothing without tags.
    /// </summary>
    private static void WriteColumnTagStyle(XmlQueryRuntime runtime, XPathNavigator colNumber, double startColumn, double entry, XPathNavigator TableColumnTagNum) {
        XmlQueryOutput output = runtime.Output;
        double column = XsltConvert.ToDouble(colNumber.Value) + 1;
        double nearest = 0;
        string style = "";
        string[] tags = TableColumnTagNum.Value.Split(';');
        for (int i = (int)entry - 1; i < tags.Length; i++) {
            string tag = tags[i];
            if (!tag.StartsWith("K", StringComparison.Ordinal) || tag.IndexOf(':') < 0) continue;
            double start = XsltConvert.ToDouble(XsltFunctions.SubstringBefore(tag.Substring(1), ":"));
            if (start >= startColumn && start >= nearest && start <= column) {
                nearest = start;
                style = XsltFunctions.SubstringAfter(tag, ":");
            }
        }
        output.WriteStringUnchecked(style);
    }

    /// <summary>
    /// The parameterless form of the sheet mode (table, cells, row, column), used for nodes that
    /// the built-in rules reach: every parameter is an empty string.
    /// </summary>
    private static void ApplyTemplatesSheet(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        ContentIterator children = default(ContentIterator);
        IList<XPathItem> empty = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        if (current.NodeType == XPathNodeType.Element) {
            if (runtime.IsQNameEqual(current, 11, 10)) {
                WriteSheetData(runtime, current, empty, empty, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(runtime.GenerateId(current), 1, runtime)), empty, empty, empty, empty, empty, empty, empty);
                return;
            }
            if (runtime.IsQNameEqual(current, 19, 10) || runtime.IsQNameEqual(current, 77, 10)) {
                ConvertCellAndNext(runtime, current, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty);
                return;
            }
            if (runtime.IsQNameEqual(current, 44, 10)) {
                ConvertRow(runtime, current, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty);
                return;
            }
            if (runtime.IsQNameEqual(current, 134, 10)) {
                SkipSheetColumn(runtime, current, empty, empty);
                return;
            }
        }
        if ((1 << (int)current.NodeType & 508) == 0) {
            children.Create(current);
            while (children.MoveNext()) ApplyTemplatesSheet(runtime, children.Current);
        }
        else if ((1 << (int)current.NodeType & 395) == 0) {
            output.WriteString(current.Value);
        }
    }

    /// <summary>
    /// The column template of the sheet mode: columns write nothing into sheetData.
    /// </summary>
    private static void SkipSheetColumn(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> colNumber, IList<XPathItem> result) {
    }

    /// <summary>Rules of the sheet mode that no name test selects; they convert as SkipSheetColumn does.</summary>
    private static void SkipSheetColumnLowPrecedence(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> colNumber, IList<XPathItem> result) {
        SkipSheetColumn(runtime, contextNode, colNumber, result);
    }

    private static void SkipSheetColumnMidPrecedence(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> colNumber, IList<XPathItem> result) {
        SkipSheetColumn(runtime, contextNode, colNumber, result);
    }

    /// <summary>Rules of the sheet mode that no name test selects; they convert as the row template ConvertRow does.</summary>
    private static void ConvertRowLowPrecedence(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> rowNumber, IList<XPathItem> cellNumber, IList<XPathItem> repeatIndex, IList<XPathItem> TableColumnTagNum, IList<XPathItem> MergeCell, IList<XPathItem> MergeCellStyle, IList<XPathItem> unusedRowParam1, IList<XPathItem> unusedRowParam2, IList<XPathItem> unusedCellParam, IList<XPathItem> tableId, IList<XPathItem> multilines, IList<XPathItem> hyperlinkStyle, IList<XPathItem> contentFontsCount, IList<XPathItem> styleFontsCount, IList<XPathItem> cellFormats, IList<XPathItem> cellStyles, IList<XPathItem> CheckIfConditional, IList<XPathItem> pivotCells) {
        ConvertRow(runtime, contextNode, rowNumber, cellNumber, repeatIndex, TableColumnTagNum, MergeCell, MergeCellStyle, unusedRowParam1, unusedRowParam2, unusedCellParam, tableId, multilines, hyperlinkStyle, contentFontsCount, styleFontsCount, cellFormats, cellStyles, CheckIfConditional, pivotCells);
    }

    private static void ConvertRowMidPrecedence(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> rowNumber, IList<XPathItem> cellNumber, IList<XPathItem> repeatIndex, IList<XPathItem> TableColumnTagNum, IList<XPathItem> MergeCell, IList<XPathItem> MergeCellStyle, IList<XPathItem> unusedRowParam1, IList<XPathItem> unusedRowParam2, IList<XPathItem> unusedCellParam, IList<XPathItem> tableId, IList<XPathItem> multilines, IList<XPathItem> hyperlinkStyle, IList<XPathItem> contentFontsCount, IList<XPathItem> styleFontsCount, IList<XPathItem> cellFormats, IList<XPathItem> cellStyles, IList<XPathItem> CheckIfConditional, IList<XPathItem> pivotCells) {
        ConvertRow(runtime, contextNode, rowNumber, cellNumber, repeatIndex, TableColumnTagNum, MergeCell, MergeCellStyle, unusedRowParam1, unusedRowParam2, unusedCellParam, tableId, multilines, hyperlinkStyle, contentFontsCount, styleFontsCount, cellFormats, cellStyles, CheckIfConditional, pivotCells);
    }

    /// <summary>Rules of the sheet mode that no name test selects; they convert as the cell template ConvertCellAndNext does.</summary>
    private static void ConvertCellLowPrecedence(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> colNumber, IList<XPathItem> rowNumber, IList<XPathItem> cellNumber, IList<XPathItem> TableColumnTagNum, IList<XPathItem> MergeCell, IList<XPathItem> MergeCellStyle, IList<XPathItem> multilines, IList<XPathItem> hyperlinkStyle, IList<XPathItem> contentFontsCount, IList<XPathItem> styleFontsCount, IList<XPathItem> cellFormats, IList<XPathItem> cellStyles, IList<XPathItem> CheckIfConditional, IList<XPathItem> pivotCells) {
        ConvertCellAndNext(runtime, contextNode, colNumber, rowNumber, cellNumber, TableColumnTagNum, MergeCell, MergeCellStyle, multilines, hyperlinkStyle, contentFontsCount, styleFontsCount, cellFormats, cellStyles, CheckIfConditional, pivotCells);
    }

    private static void ConvertCellMidPrecedence(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> colNumber, IList<XPathItem> rowNumber, IList<XPathItem> cellNumber, IList<XPathItem> TableColumnTagNum, IList<XPathItem> MergeCell, IList<XPathItem> MergeCellStyle, IList<XPathItem> multilines, IList<XPathItem> hyperlinkStyle, IList<XPathItem> contentFontsCount, IList<XPathItem> styleFontsCount, IList<XPathItem> cellFormats, IList<XPathItem> cellStyles, IList<XPathItem> CheckIfConditional, IList<XPathItem> pivotCells) {
        ConvertCellAndNext(runtime, contextNode, colNumber, rowNumber, cellNumber, TableColumnTagNum, MergeCell, MergeCellStyle, multilines, hyperlinkStyle, contentFontsCount, styleFontsCount, cellFormats, cellStyles, CheckIfConditional, pivotCells);
    }

    /// <summary>
    /// The note template of the cell-content mode (ApplyTemplatesCellContent): the note's marks at its cell
    /// (InsertCommentMarks), which the program's post-processing takes out of the sheet, turning
    /// the drawing mark into the note's shape in the sheet's VML drawing. The note's comment is in
    /// the comments part (WriteSheetComments).
    /// </summary>
    private static void ConvertNote(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> colNumber, IList<XPathItem> rowNumber) {
        InsertCommentMarks(runtime, contextNode, colNumber, rowNumber);
    }

    /// <summary>Rules of the cell-content mode that no name test selects; they convert as ConvertNote does.</summary>
    private static void ConvertNoteLowPrecedence(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> colNumber, IList<XPathItem> rowNumber) {
        ConvertNote(runtime, contextNode, colNumber, rowNumber);
    }

    private static void ConvertNoteMidPrecedence(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> colNumber, IList<XPathItem> rowNumber) {
        ConvertNote(runtime, contextNode, colNumber, rowNumber);
    }

    /// <summary>
    /// The row-attribute template (ApplyTemplatesRowAttributes, ApplyTemplatesRepeatedRowAttributes): a row with table:visibility="collapse"
    /// is hidden.
    /// </summary>
    private static void WriteRowHidden(XmlQueryRuntime runtime, XPathNavigator contextNode, string position, double size, IList<XPathItem> table) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator visibilityNav = null;
        visibilityNav = SyncToNavigator(visibilityNav, contextNode);
        if (visibilityNav.MoveToAttribute(runtime.GetAtomizedName(129), runtime.GetAtomizedName(10)) && String.Equals(visibilityNav.Value, "collapse")) {
            output.WriteStartAttributeUnchecked("hidden");
            output.WriteStringUnchecked("1");
            output.WriteEndAttributeUnchecked();
        }
    }

    /// <summary>
    /// The row template of the outline mode (ApplyTemplatesOutlineLevel): a row inside table:table-row-group elements gets
    /// their number as its outlineLevel. The five parameters of the mode are empty and unused.
    /// </summary>
    private static void WriteRowOutlineLevel(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> unusedParam1, IList<XPathItem> unusedParam2, IList<XPathItem> unusedParam3, IList<XPathItem> unusedParam4, IList<XPathItem> unusedParam5) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator ancestor = null;
        int level = 0;
        ancestor = SyncToNavigator(ancestor, contextNode);
        while (ancestor.MoveToParent() && !(ancestor.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(ancestor, 11, 10))) {
            if (ancestor.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(ancestor, 434, 10)) level++;
        }
        if (level > 0) {
            output.WriteStartAttributeUnchecked("outlineLevel");
            output.WriteStringUnchecked(XsltConvert.ToString((double)level));
            output.WriteEndAttributeUnchecked();
        }
    }

    /// <summary>
    /// The cell template of the outline mode (ApplyTemplatesOutlineLevel): outline levels belong to rows, so a cell writes
    /// nothing.
    /// </summary>
    private static void SkipCellOutlineLevel(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> unusedParam1, IList<XPathItem> unusedParam2, IList<XPathItem> unusedParam3, IList<XPathItem> unusedParam4, IList<XPathItem> unusedParam5) {
    }

    /// <summary>
    /// The row template of the height mode (ApplyTemplatesRowHeight): the row style's style:row-height (in points) as
    /// ht, with customHeight unless the style asks for the optimal height. The five parameters of
    /// the mode are empty and unused.
    /// </summary>
    private static void WriteRowHeight(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> unusedParam1, IList<XPathItem> unusedParam2, IList<XPathItem> unusedParam3, IList<XPathItem> unusedParam4, IList<XPathItem> unusedParam5) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator styleNameNav = null, familyNav = null, heightNav = null, optimalNav = null;
        ElementContentIterator propertiesIterator = default(ElementContentIterator);
        styleNameNav = SyncToNavigator(styleNameNav, contextNode);
        if (!styleNameNav.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(10))) return;
        foreach (XPathNavigator style in KeyStyleByName(runtime, contextNode, styleNameNav.Value)) {
            familyNav = SyncToNavigator(familyNav, style);
            if (!(familyNav.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && String.Equals(familyNav.Value, "table-row"))) continue;
            propertiesIterator.Create(style, runtime.GetAtomizedName(435), runtime.GetAtomizedName(6));
            while (propertiesIterator.MoveNext()) {
                heightNav = SyncToNavigator(heightNav, propertiesIterator.Current);
                if (!heightNav.MoveToAttribute(runtime.GetAtomizedName(436), runtime.GetAtomizedName(6))) continue;
                double points = LengthInPoints(heightNav.Value);
                if (double.IsNaN(points)) continue;
                output.WriteStartAttributeUnchecked("ht");
                output.WriteStringUnchecked(XsltConvert.ToString(Math.Round(points, 2)));
                output.WriteEndAttributeUnchecked();
                optimalNav = SyncToNavigator(optimalNav, propertiesIterator.Current);
                if (!(optimalNav.MoveToAttribute(runtime.GetAtomizedName(437), runtime.GetAtomizedName(6)) && String.Equals(optimalNav.Value, "true"))) {
                    output.WriteStartAttributeUnchecked("customHeight");
                    output.WriteStringUnchecked("1");
                    output.WriteEndAttributeUnchecked();
                }
                return;
            }
        }
    }

    /// <summary>
    /// The covered-cell (SkipCoveredCellHeight) and cell (SkipCellHeight) templates of the height mode (ApplyTemplatesRowHeight): heights belong to
    /// rows, so a cell writes nothing.
    /// </summary>
    private static void SkipCoveredCellHeight(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> unusedParam1, IList<XPathItem> unusedParam2, IList<XPathItem> unusedParam3, IList<XPathItem> unusedParam4, IList<XPathItem> unusedParam5) {
    }

    private static void SkipCellHeight(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> unusedParam1, IList<XPathItem> unusedParam2, IList<XPathItem> unusedParam3, IList<XPathItem> unusedParam4, IList<XPathItem> unusedParam5, IList<XPathItem> last, double position) {
    }

    /// <summary>
    /// The column template of the column-style mode (ApplyTemplatesColumnStyle): a column whose
    /// table:default-cell-style-name is not "Default" gets that style's cellXfs entry as style;
    /// cellFormats is the number of content.xml cell styles. The other two parameters are empty and
    /// unused.
    /// </summary>
    private static void WriteColumnStyle(XmlQueryRuntime runtime, XPathNavigator contextNode, double cellFormats, IList<XPathItem> unusedParam1, IList<XPathItem> unusedParam2) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator styleNav = null;
        styleNav = SyncToNavigator(styleNav, contextNode);
        if (!styleNav.MoveToAttribute(runtime.GetAtomizedName(133), runtime.GetAtomizedName(10)) || String.Equals(styleNav.Value, "Default")) return;
        double format = CellFormatIndex(runtime, styleNav.Value, cellFormats);
        if (format > 0) {
            output.WriteStartAttributeUnchecked("style");
            output.WriteStringUnchecked(XsltConvert.ToString(format));
            output.WriteEndAttributeUnchecked();
        }
    }

    /// <summary>The parameterless form of the column-style mode ApplyTemplatesColumnStyle, for nodes its built-in rule reaches.</summary>
    private static void ApplyTemplatesColumnStyleNoParams(XmlQueryRuntime runtime, XPathNavigator current, double position) {
        ApplyTemplatesColumnStyle(runtime, current, 0, runtime.TextRtfConstruction("", CellXslUri), runtime.TextRtfConstruction("", CellXslUri));
    }

    /// <summary>A length with the unit in, cm, mm, pt, pc or px, in points; NaN for other text.</summary>
    private static double LengthInPoints(string length) {
        string[] units = { "in", "cm", "mm", "pt", "pc", "px" };
        double[] points = { 72, 72 / 2.54, 72 / 25.4, 1, 12, 0.75 };
        for (int i = 0; i < units.Length; i++) {
            if (length.EndsWith(units[i], StringComparison.Ordinal)) return XsltConvert.ToDouble(length.Substring(0, length.Length - units[i].Length)) * points[i];
        }
        return double.NaN;
    }

    /// <summary>
    /// The shared-string rule of InsertSheetContent: a cell with a text:p takes a shared string
    /// when it is a string or boolean cell, or when it is of no numeric type and its text is no
    /// number, no zero, and holds no comma or percent sign. Float cells never take one.
    /// </summary>
    private static bool IsSharedStringCell(XmlQueryRuntime runtime, XPathNavigator cell) {
        ElementContentIterator paragraphIterator = default(ElementContentIterator);
        XPathNavigator typeNav = null;
        paragraphIterator.Create(cell, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
        if (!paragraphIterator.MoveNext()) return false;
        string text = paragraphIterator.Current.Value;
        typeNav = SyncToNavigator(typeNav, cell);
        string valueType = typeNav.MoveToAttribute(runtime.GetAtomizedName(140), runtime.GetAtomizedName(1)) ? typeNav.Value : "";
        if (String.Equals(valueType, "float")) return false;
        if (String.Equals(valueType, "string") || String.Equals(valueType, "boolean")) return true;
        double number = XsltConvert.ToDouble(text);
        if (number < 0 || number > 0) return false;
        paragraphIterator.Create(cell, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
        while (paragraphIterator.MoveNext()) {
            if (XsltConvert.ToDouble(paragraphIterator.Current.Value) == 0) return false;
        }
        if (XsltFunctions.Contains(text, ",") || XsltFunctions.Contains(text, "%")) return false;
        return !String.Equals(valueType, "currency") && !String.Equals(valueType, "date") && !String.Equals(valueType, "time");
    }

    /// <summary>A cell has content when it holds a text:p or an office:value-type.</summary>
    private static bool HasCellContent(XmlQueryRuntime runtime, XPathNavigator cell) {
        ElementContentIterator paragraphIterator = default(ElementContentIterator);
        XPathNavigator typeNav = null;
        paragraphIterator.Create(cell, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
        if (paragraphIterator.MoveNext()) return true;
        typeNav = SyncToNavigator(typeNav, cell);
        return typeNav.MoveToAttribute(runtime.GetAtomizedName(140), runtime.GetAtomizedName(1)) && typeNav.Value.Length != 0;
    }

    private static double ColumnsRepeated(XmlQueryRuntime runtime, XPathNavigator cell) {
        XPathNavigator repeatNav = null;
        repeatNav = SyncToNavigator(repeatNav, cell);
        return repeatNav.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? XsltConvert.ToDouble(repeatNav.Value) : 1;
    }

    /// <summary>
    /// The first (first is true) or next table:table-cell / table:covered-table-cell of a row.
    /// </summary>
    private static XPathNavigator NextCellOfRow(XmlQueryRuntime runtime, XPathNavigator node, bool first) {
        XPathNavigator next = node.Clone();
        bool moved = first ? next.MoveToFirstChild() : next.MoveToNext();
        while (moved) {
            if (next.NodeType == XPathNodeType.Element && (runtime.IsQNameEqual(next, 19, 10) || runtime.IsQNameEqual(next, 77, 10))) return next;
            moved = next.MoveToNext();
        }
        return null;
    }

    /// <summary>
    /// The next table:table-row after node in document order that belongs to table (the table
    /// that holds node when table is null), inside row groups and header rows too.
    /// </summary>
    private static XPathNavigator NextRowOfTable(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator table) {
        XPathNavigator owner = table;
        if (owner == null) {
            owner = node.Clone();
            while (owner.MoveToParent() && !(owner.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(owner, 11, 10))) { }
        }
        XPathNavigator row = node.Clone();
        XPathNavigator rowTable = null;
        while (row.MoveToFollowing(XPathNodeType.Element)) {
            if (!owner.IsDescendant(row)) return null;
            if (!runtime.IsQNameEqual(row, 44, 10)) continue;
            rowTable = row.Clone();
            while (rowTable.MoveToParent() && !(rowTable.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(rowTable, 11, 10))) { }
            if (rowTable.IsSamePosition(owner)) return row;
        }
        return null;
    }

    private static XPathNavigator ToNavigator(XmlQueryRuntime runtime, IList<XPathItem> value) {
        return runtime.TextRtfConstruction(XsltConvert.ToString(value), CellXslUri);
    }

    /// <summary>An office:date-value (yyyy-mm-dd, optionally with a time) as a serial day number.</summary>
    private static string DateSerial(string value) {
        DateTime date;
        if (!DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) return "";
        return XsltConvert.ToString((date - new DateTime(1899, 12, 30)).TotalDays);
    }

    /// <summary>An office:time-value (PThhHmmMss.sS) as a fraction of a day.</summary>
    private static string TimeSerial(string value) {
        TimeSpan time;
        try {
            time = System.Xml.XmlConvert.ToTimeSpan(value);
        }
        catch (FormatException) {
            return "";
        }
        return XsltConvert.ToString(time.TotalDays);
    }
}
