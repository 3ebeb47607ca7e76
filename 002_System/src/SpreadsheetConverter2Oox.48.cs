using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: templates that the modes of .24.cs and .26.cs name first, beside the
// ones they duplicate (styles.xsl, pivotTable.xsl, merge_cell.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    private const string MergeCellXslUri = "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/merge_cell.xsl";

    /// <summary>
    /// The text-properties template of mode sz (a table-cell style): the font that iu writes.
    /// </summary>
    private static void gr(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathItem> hyperlink) {
        iu(runtime, context, hyperlink);
    }

    /// <summary>
    /// The text-properties template of mode ta (a text style): the font that iv writes.
    /// </summary>
    private static void gs(XmlQueryRuntime runtime, XPathNavigator context, String hyperlink) {
        iv(runtime, context, hyperlink);
    }

    /// <summary>
    /// The table-cell-properties template of mode tb: the fill that ir writes.
    /// </summary>
    private static void gk(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathItem> Object) {
        ir(runtime, context, Object);
    }

    /// <summary>
    /// The table-cell-properties template of mode tc, which passes no parameter: the fill that ir
    /// writes, with Object empty.
    /// </summary>
    private static void re(XmlQueryRuntime runtime, XPathNavigator context) {
        ir(runtime, context, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
    }

    /// <summary>
    /// The table-cell style template of mode td: the xf that iw writes.
    /// </summary>
    private static void gu(XmlQueryRuntime runtime, XPathNavigator contextNode, double position, IList<XPathItem> numStyleCount, IList<XPathItem> styleNumStyleCount, IList<XPathItem> percentStyleCount, IList<XPathItem> stylePercentStyleCount, IList<XPathItem> currencyStyleCount, IList<XPathItem> styleCurrencyStyleCount, IList<XPathItem> dateStyleCount, IList<XPathItem> styleDateStyleCount, IList<XPathItem> timeStyleCount, IList<XPathItem> FileName, IList<XPathItem> AtributeName, IList<XPathItem> contentFontsCount, IList<XPathItem> styleFontsCount, IList<XPathItem> contentFillCount, IList<XPathNavigator> postStyleName, IList<XPathItem> hyperlink, IList<XPathItem> hyperlinkId, IList<XPathNavigator> hypMultiLine) {
        iw(runtime, contextNode, position, numStyleCount, styleNumStyleCount, percentStyleCount, stylePercentStyleCount, currencyStyleCount, styleCurrencyStyleCount, dateStyleCount, styleDateStyleCount, timeStyleCount, FileName, AtributeName, contentFontsCount, styleFontsCount, contentFillCount, postStyleName, hyperlink, hyperlinkId, hypMultiLine);
    }

    /// <summary>
    /// Mode td as the built-in rules reach it: only the position is passed, so the fourteen context
    /// parameters of a table-cell style are empty strings. Children are numbered from 1 as td
    /// numbers them.
    /// </summary>
    private static void te(XmlQueryRuntime runtime, XPathNavigator node, double position) {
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
                    gu(runtime, node, position, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, empty, childSequence0, empty, empty, childSequence1);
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
                te(runtime, contentIterator.Current, XsltConvert.ToDouble(childPosition));
            }
        }
        else if (((1 << (int)node.NodeType) & 0b110001011) == 0) {
            output.WriteStringUnchecked(node.Value);
        }
    }

    /// <summary>
    /// The parameterless form of the pivot-cell mode (tz, ua): a row goes to kf and a cell to kg
    /// with empty parameters, and text writes nothing.
    /// </summary>
    private static void rv(XmlQueryRuntime runtime, XPathNavigator _input) {
        XmlQueryOutput output = runtime.Output;
        switch (_input.NodeType == XPathNodeType.Element
          ? (runtime.IsQNameEqual(_input, 19, 10) ? 2 : (runtime.IsQNameEqual(_input, 44, 10) ? 1 : -1))
          : ((1 << (int)_input.NodeType) & 112) == 0 ? -1 : 0)
        {
            case 0:
                break;
            case 1: {
                kf(runtime, _input, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
                break;
            }
            case 2: {
                XmlQueryItemSequence empty = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                kg(runtime, _input, empty, empty, empty, empty, empty);
                break;
            }
            default: {
                if (0 == ((1 << (int)_input.NodeType) & 508)) {
                    ContentIterator children = new ContentIterator();
                    children.Create(_input);
                    while (children.MoveNext())
                        rv(runtime, children.Current);
                }
                else if (0 == ((1 << (int)_input.NodeType) & 395))
                    output.WriteString(_input.Value);
                break;
            }
        }
    }

    /// <summary>
    /// The row template of the merge-cell mode (tv, tw): the row's cells record their merges from
    /// its first cell, covered or not, at column 1 (jd), then the next row of the table follows as
    /// the sheet's rows do (NextRowOfTable, through header rows and row groups). rowNumber counts a
    /// repeated row's last repetition, as jb passes the first row: the next row adds its own
    /// table:number-rows-repeated (1 when absent).
    /// </summary>
    private static void jc(XmlQueryRuntime runtime, XPathNavigator row, IList<XPathItem> rowNumber) {
        ContentIterator cellIterator = default(ContentIterator);
        XPathNavigator repeatNavigator = null;
        cellIterator.Create(row);
        while (cellIterator.MoveNext()) {
            if (runtime.IsQNameEqual(cellIterator.Current, 19, 10) || runtime.IsQNameEqual(cellIterator.Current, 77, 10)) {
                jd(runtime, cellIterator.Current, runtime.TextRtfConstruction(XsltConvert.ToString(rowNumber), MergeCellXslUri), runtime.TextRtfConstruction("1", MergeCellXslUri));
                break;
            }
        }
        XPathNavigator nextRow = NextRowOfTable(runtime, row, null);
        if (nextRow != null) {
            repeatNavigator = SyncToNavigator(repeatNavigator, nextRow);
            double repeat = repeatNavigator.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(10)) ? XsltConvert.ToDouble(repeatNavigator.Value) : 1d;
            tv(runtime, nextRow, runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(rowNumber) + repeat), MergeCellXslUri));
        }
    }

    /// <summary>
    /// The row template of mode tx (ty): the merges that jc records.
    /// </summary>
    private static void jl(XmlQueryRuntime runtime, XPathNavigator row, IList<XPathItem> rowNumber) {
        jc(runtime, row, rowNumber);
    }
}
