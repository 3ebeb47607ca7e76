using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: templates that the fonts, fills, xf, pivot-cell and merge-cell modes
// name first, beside the ones they duplicate (styles.xsl, pivotTable.xsl, merge_cell.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    private const string MergeCellXslUri = "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/merge_cell.xsl";

    /// <summary>
    /// The text-properties template of mode ApplyTemplatesFonts (a table-cell style): the font that WriteCellStyleFont writes.
    /// </summary>
    private static void WriteCellStyleFontTemplate(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathItem> hyperlink) {
        WriteCellStyleFont(runtime, context, hyperlink);
    }

    /// <summary>
    /// The text-properties template of mode ApplyTemplatesTextStyleFonts (a text style): the font that WriteTextStyleFont writes.
    /// </summary>
    private static void WriteTextStyleFontTemplate(XmlQueryRuntime runtime, XPathNavigator context, String hyperlink) {
        WriteTextStyleFont(runtime, context, hyperlink);
    }

    /// <summary>
    /// The table-cell-properties template of mode ApplyTemplatesFillsWithObject: the fill that WriteCellFill writes.
    /// </summary>
    private static void WriteCellFillWithObject(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathItem> Object) {
        WriteCellFill(runtime, context, Object);
    }

    /// <summary>
    /// The table-cell-properties template of mode ApplyTemplatesFills, which passes no parameter: the fill that WriteCellFill
    /// writes, with Object empty.
    /// </summary>
    private static void WriteCellFillWithoutObject(XmlQueryRuntime runtime, XPathNavigator context) {
        WriteCellFill(runtime, context, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
    }

    /// <summary>
    /// The table-cell style template of mode ApplyTemplatesCellXfs: the xf that WriteCellXf writes.
    /// </summary>
    private static void WriteCellStyleXf(XmlQueryRuntime runtime, XPathNavigator contextNode, double position, IList<XPathItem> numStyleCount, IList<XPathItem> styleNumStyleCount, IList<XPathItem> percentStyleCount, IList<XPathItem> stylePercentStyleCount, IList<XPathItem> currencyStyleCount, IList<XPathItem> styleCurrencyStyleCount, IList<XPathItem> dateStyleCount, IList<XPathItem> styleDateStyleCount, IList<XPathItem> timeStyleCount, IList<XPathItem> FileName, IList<XPathItem> AtributeName, IList<XPathItem> contentFontsCount, IList<XPathItem> styleFontsCount, IList<XPathItem> contentFillCount, IList<XPathNavigator> postStyleName, IList<XPathItem> hyperlink, IList<XPathItem> hyperlinkId, IList<XPathNavigator> hypMultiLine) {
        WriteCellXf(runtime, contextNode, position, numStyleCount, styleNumStyleCount, percentStyleCount, stylePercentStyleCount, currencyStyleCount, styleCurrencyStyleCount, dateStyleCount, styleDateStyleCount, timeStyleCount, FileName, AtributeName, contentFontsCount, styleFontsCount, contentFillCount, postStyleName, hyperlink, hyperlinkId, hypMultiLine);
    }

    /// <summary>
    /// Mode ApplyTemplatesCellXfs as the built-in rules reach it: only the position is passed, so the fourteen context
    /// parameters of a table-cell style are empty strings. Children are numbered from 1 as ApplyTemplatesCellXfs
    /// numbers them.
    /// </summary>
    private static void ApplyTemplatesCellXfsChildren(XmlQueryRuntime runtime, XPathNavigator node, double position) {
        XPathNavigator familyNavigator = default(XPathNavigator);
        ElementContentIterator childIterator = default(ElementContentIterator);
        ContentIterator contentIterator = default(ContentIterator);
        XmlQueryOutput output = runtime.Output;
        if (node.NodeType == XPathNodeType.Element) {
            if (runtime.IsQNameEqual(node, 17, 6)) {
                familyNavigator = SyncToNavigator(familyNavigator, node);
                if (familyNavigator.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(familyNavigator.Value, "table-cell")) {
                    XmlQueryItemSequence empty = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                    XmlQueryNodeSequence childSequence0 = XmlQueryNodeSequence.CreateOrReuse(null);
                    childIterator.Create(node, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
                    while (childIterator.MoveNext()) {
                        childSequence0.AddClone(childIterator.Current);
                    }
                    XmlQueryNodeSequence childSequence1 = XmlQueryNodeSequence.CreateOrReuse(null);
                    childIterator.Create(node, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
                    while (childIterator.MoveNext()) {
                        childSequence1.AddClone(childIterator.Current);
                    }
                    WriteCellStyleXf(runtime, node, position, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, childSequence0, empty, empty, childSequence1);
                    return;
                }
            }
            else if (runtime.IsQNameEqual(node, 221, 22)) {
                return;
            }
        }
        if (((1 << (int)node.NodeType) & 0b111111100) == 0) {
            int childPosition = 0;
            contentIterator.Create(node);
            while (contentIterator.MoveNext()) {
                childPosition++;
                ApplyTemplatesCellXfsChildren(runtime, contentIterator.Current, XsltConvert.ToDouble(childPosition));
            }
        }
        else if (((1 << (int)node.NodeType) & 0b110001011) == 0) {
            output.WriteStringUnchecked(node.Value);
        }
    }

    /// <summary>
    /// The parameterless form of the pivot-cell mode (ApplyTemplatesPivotCellsNextCell, ApplyTemplatesPivotCellsNextRow): a row goes to CheckPivotRangeRow and a cell to CheckPivotRangeCell
    /// with empty parameters, and text writes nothing.
    /// </summary>
    private static void ApplyTemplatesPivotCellsChildren(XmlQueryRuntime runtime, XPathNavigator node) {
        XmlQueryOutput output = runtime.Output;
        switch (node.NodeType == XPathNodeType.Element
          ? (runtime.IsQNameEqual(node, 19, 10) ? 2 : (runtime.IsQNameEqual(node, 44, 10) ? 1 : -1))
          : ((1 << (int)node.NodeType) & 112) == 0 ? -1 : 0)
        {
            case 0:
                break;
            case 1: {
                CheckPivotRangeRow(runtime, node, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
                break;
            }
            case 2: {
                XmlQueryItemSequence empty = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                CheckPivotRangeCell(runtime, node, empty, empty, empty, empty, empty);
                break;
            }
            default: {
                if (0 == ((1 << (int)node.NodeType) & 508)) {
                    ContentIterator children = new ContentIterator();
                    children.Create(node);
                    while (children.MoveNext())
                        ApplyTemplatesPivotCellsChildren(runtime, children.Current);
                }
                else if (0 == ((1 << (int)node.NodeType) & 395))
                    output.WriteString(node.Value);
                break;
            }
        }
    }

    /// <summary>
    /// The row template of the merge-cell mode (ApplyTemplatesMergeCells, ApplyTemplatesMergeCellsChildren): the row's cells record their merges from
    /// its first cell, covered or not, at column 1 (WriteMergeCellsFromCell), then the next row of the table follows as
    /// the sheet's rows do (NextRowOfTable, through header rows and row groups). rowNumber counts a
    /// repeated row's last repetition, as WriteMergeCellsOfTable passes the first row: the next row adds its own
    /// table:number-rows-repeated (1 when absent).
    /// </summary>
    private static void WriteRowMergeCells(XmlQueryRuntime runtime, XPathNavigator row, IList<XPathItem> rowNumber) {
        ContentIterator cellIterator = default(ContentIterator);
        XPathNavigator repeatNavigator = null;
        cellIterator.Create(row);
        while (cellIterator.MoveNext()) {
            if (runtime.IsQNameEqual(cellIterator.Current, 19, 10) || runtime.IsQNameEqual(cellIterator.Current, 77, 10)) {
                WriteMergeCellsFromCell(runtime, cellIterator.Current, runtime.TextRtfConstruction(XsltConvert.ToString(rowNumber), MergeCellXslUri), runtime.TextRtfConstruction("1", MergeCellXslUri));
                break;
            }
        }
        XPathNavigator nextRow = NextRowOfTable(runtime, row, null);
        if (nextRow != null) {
            repeatNavigator = SyncToNavigator(repeatNavigator, nextRow);
            double repeat = repeatNavigator.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(10)) ? XsltConvert.ToDouble(repeatNavigator.Value) : 1d;
            ApplyTemplatesMergeCells(runtime, nextRow, runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(rowNumber) + repeat), MergeCellXslUri));
        }
    }

    /// <summary>
    /// The row template of mode ApplyTemplatesMergeDuplicate (ApplyTemplatesMergeDuplicateChildren): the merges that WriteRowMergeCells records.
    /// </summary>
    private static void WriteRowMergeCellsDuplicate(XmlQueryRuntime runtime, XPathNavigator row, IList<XPathItem> rowNumber) {
        WriteRowMergeCells(runtime, row, rowNumber);
    }
}
