/*
 * Routes XPath nodes in the spreadsheet conversion to per-element handlers, in the manner of XSLT
 * apply-templates. Each of the three dispatchers tests element names in a fixed order and hands
 * the first match to its handler, wrapping single navigators as one-item sequences through the two
 * helpers. When nothing matches, they follow the XSLT built-in rules. Root and element nodes have
 * their children dispatched, and attribute, text and whitespace nodes have their string value
 * written to the runtime output. Children go to other dispatchers, so the parameters passed in
 * here never reach descendants.
 */
using System.IO;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;
using System.Collections.Generic;

public static partial class SpreadsheetConverter2Oox {

    /// <summary>
    /// Builds a one-item sequence holding an empty string atomic value, for callees that take a
    /// string parameter the caller leaves blank.
    /// </summary>
    private static XmlQueryItemSequence EmptyStringSequence(XmlQueryRuntime runtime)
    {
        // Passing null to CreateOrReuse makes a new sequence on each call, so no two arguments
        // share one instance.
        return XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
    }

    /// <summary>
    /// Wraps one navigator as a one-node sequence, because the called handlers take sequence
    /// parameters rather than bare navigators.
    /// </summary>
    private static XmlQueryNodeSequence NodeSequence(XPathNavigator navigator)
    {
        return XmlQueryNodeSequence.CreateOrReuse(null, navigator);
    }

    /// <summary>
    /// Sends a node to the template for its element name and passes the sheet parameters through.
    /// The first name that matches returns, so the order of the checks decides which template wins.
    /// WriteSheetData sends a table's first row here; unusedRowParam1, unusedRowParam2 and
    /// unusedCellParam are empty and only go on to ConvertRow.
    /// </summary>
    private static void ApplyTemplatesWithSheetParams(XmlQueryRuntime runtime, XPathNavigator node,
        XPathNavigator rowNumber, IList<XPathItem> cellNumber, IList<XPathItem> sheetId,
        XPathNavigator repeatIndex, XPathNavigator TableColumnTagNum, XPathNavigator MergeCell, XPathNavigator MergeCellStyle,
        XPathNavigator unusedRowParam1, XPathNavigator unusedRowParam2, XPathNavigator unusedCellParam,
        IList<XPathItem> tableId, IList<XPathItem> multilines, IList<XPathItem> hyperlinkStyle, IList<XPathItem> contentFontsCount,
        IList<XPathItem> styleFontsCount, IList<XPathItem> cellFormats, IList<XPathItem> cellStyles, IList<XPathItem> CheckIfConditional,
        XPathNavigator pivotCells)
    {
        XmlQueryOutput output = runtime.Output;
        ContentIterator iterator = default(ContentIterator);
        if (node.NodeType == XPathNodeType.Element)
        {
            // Each test compares the node's local name and namespace against entries the runtime
            // keeps by index; every check here uses namespace index 10.
            if (runtime.IsQNameEqual(node, 11, 10))
            {
                WriteSheetData(runtime, node, cellNumber, sheetId, tableId, multilines, hyperlinkStyle, contentFontsCount, styleFontsCount, cellFormats, cellStyles, CheckIfConditional);
                return;
            }
            // Two different names lead to the same cell handler, and its leading argument is
            // always an empty string.
            if (runtime.IsQNameEqual(node, 19, 10) || runtime.IsQNameEqual(node, 77, 10))
            {
                ConvertCellAndNext(runtime, node, EmptyStringSequence(runtime), NodeSequence(rowNumber), cellNumber,
                    NodeSequence(TableColumnTagNum), NodeSequence(MergeCell), NodeSequence(MergeCellStyle),
                    multilines, hyperlinkStyle, contentFontsCount, styleFontsCount, cellFormats, cellStyles, CheckIfConditional,
                    NodeSequence(pivotCells));
                return;
            }
            if (runtime.IsQNameEqual(node, 44, 10))
            {
                ConvertRow(runtime, node, NodeSequence(rowNumber), cellNumber, NodeSequence(repeatIndex),
                    NodeSequence(TableColumnTagNum), NodeSequence(MergeCell), NodeSequence(MergeCellStyle),
                    NodeSequence(unusedRowParam1), NodeSequence(unusedRowParam2), NodeSequence(unusedCellParam),
                    tableId, multilines, hyperlinkStyle, contentFontsCount, styleFontsCount, cellFormats, cellStyles, CheckIfConditional,
                    NodeSequence(pivotCells));
                return;
            }
            if (runtime.IsQNameEqual(node, 134, 10))
            {
                // Gets two empty strings and none of the sheet parameters, so nothing from the
                // caller reaches it.
                SkipSheetColumn(runtime, node, EmptyStringSequence(runtime), EmptyStringSequence(runtime));
                return;
            }
        }
        // The shift maps a node type to one bit. Mask 508 covers bits 2 to 8, so only Root (0) and
        // Element (1) give zero here. For an element, 1<<1 is 2, and 2&508 is 0, so its children
        // are visited.
        if ((1 << (int)node.NodeType & 508) == 0)
        {
            iterator.Create(node);
            while (iterator.MoveNext())
            {
                // Children go to ApplyTemplatesSheet, not back to this method, so the sheet
                // parameters stop at this level.
                ApplyTemplatesSheet(runtime, iterator.Current);
            }
        }
        else if ((1 << (int)node.NodeType & 395) == 0)
        {
            output.WriteString(node.Value);
        }
    }

    /// <summary>
    /// Same fallback rules as above, but only one element name is matched and children are visited
    /// through ApplyTemplatesRowAttributesChildren.
    /// </summary>
    private static void ApplyTemplatesRowAttributes(XmlQueryRuntime runtime, XPathNavigator node, string position, double size, XPathNavigator contextNode)
    {
        XmlQueryOutput output = runtime.Output;
        ContentIterator iterator = default(ContentIterator);
        if (node.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(node, 44, 10))
        {
            // The row's position and size pass through unchanged, and the context navigator is
            // wrapped as a sequence.
            WriteRowHidden(runtime, node, position, size, NodeSequence(contextNode));
            return;
        }
        if ((1 << (int)node.NodeType & 508) == 0)
        {
            iterator.Create(node);
            while (iterator.MoveNext())
            {
                // Unmatched content is visited through a separate child dispatcher, so position,
                // size and context are not passed down.
                ApplyTemplatesRowAttributesChildren(runtime, iterator.Current);
            }
        }
        else if ((1 << (int)node.NodeType & 395) == 0)
        {
            output.WriteString(node.Value);
        }
    }

    /// <summary>
    /// Mirrors ApplyTemplatesRowAttributes: one name is sent to WriteColumnAttributes, with the column's table, and children are visited through ApplyTemplatesColumnAttributesChildren.
    /// </summary>
    private static void ApplyTemplatesColumnAttributes(XmlQueryRuntime runtime, XPathNavigator node, string position, double size, XPathNavigator table)
    {
        XmlQueryOutput output = runtime.Output;
        ContentIterator iterator = default(ContentIterator);
        if (node.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(node, 134, 10))
        {
            // The table navigator goes along as a one-node sequence together with the column's
            // position and size.
            WriteColumnAttributes(runtime, node, position, size, NodeSequence(table));
            return;
        }
        if ((1 << (int)node.NodeType & 508) == 0)
        {
            iterator.Create(node);
            while (iterator.MoveNext())
            {
                // As with rows, descendants lose position, size and table here.
                ApplyTemplatesColumnAttributesChildren(runtime, iterator.Current);
            }
        }
        else if ((1 << (int)node.NodeType & 395) == 0)
        {
            output.WriteString(node.Value);
        }
    }
}
