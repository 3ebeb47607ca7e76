/*
 * Routes one node, reached as the next row of a table, to a conversion routine, the way an XSLT
 * apply-templates step in a mode picks a rule. Element names are tested in a fixed order through
 * the runtime's name indices, so the first matching branch wins. Each chosen routine gets the
 * caller's navigators rewrapped as one-item sequences, in places mixed with constant string
 * values. Any other element, or the root, passes each child to ApplyTemplatesSheet, and attribute,
 * text and whitespace nodes are copied out as text.
 */
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Sends the next row of a table (ConvertRow passes it, with the row and shared-string numbers
    /// advanced) to the rule matching its element name, with the row's parameters.
    /// </summary>
    private static void ApplyTemplatesSheetNextRow(XmlQueryRuntime runtime, XPathNavigator input, XPathNavigator colNumber, XPathNavigator rowNumber, XPathNavigator cellNumber, XPathNavigator TableColumnTagNum, XPathNavigator MergeCell, XPathNavigator MergeCellStyle, XPathNavigator multilines, XPathNavigator hyperlinkStyle, XPathNavigator contentFontsCount, XPathNavigator styleFontsCount, XPathNavigator cellFormats, XPathNavigator cellStyles, XPathNavigator CheckIfConditional, XPathNavigator pivotCells) {
        // Fetched before the branches, though only the last branch writes to it directly.
        XmlQueryOutput output = runtime.Output;
        // The node-type check runs first, so only elements reach the name comparison.
        // WriteSheetData also gets the id that GenerateId builds for this node, which stays the
        // same for that node within one transformation run.
        if (input.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(input, 11, 10)) {
            WriteSheetData(runtime,input,XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("xml", 1, runtime)),XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(runtime.GenerateId(input), 1, runtime)),XmlQueryNodeSequence.CreateOrReuse(null, multilines),XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional));
        }
        else
        if (input.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(input, 19, 10)) {
            // This branch and the next send two different element names to the same
            // ConvertCellAndNext call with identical arguments. Passing null to CreateOrReuse
            // means each navigator goes into a new single-item sequence rather than a reused one.
            ConvertCellAndNext(runtime,input,XmlQueryNodeSequence.CreateOrReuse(null, colNumber),XmlQueryNodeSequence.CreateOrReuse(null, rowNumber),XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),XmlQueryNodeSequence.CreateOrReuse(null, multilines),XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
        }
        else
        if (input.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(input, 77, 10)) {
            ConvertCellAndNext(runtime,input,XmlQueryNodeSequence.CreateOrReuse(null, colNumber),XmlQueryNodeSequence.CreateOrReuse(null, rowNumber),XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),XmlQueryNodeSequence.CreateOrReuse(null, multilines),XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
        }
        else
        if (input.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(input, 44, 10)) {
            // ConvertRow binds its arguments by position: one "xml" value follows cellNumber and
            // four more sit between MergeCellStyle and multilines, so adding or removing a
            // parameter means shifting these in step.
            ConvertRow(runtime,input,XmlQueryNodeSequence.CreateOrReuse(null, rowNumber),XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("xml", 1, runtime)),XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("xml", 1, runtime)),XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("xml", 1, runtime)),XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("xml", 1, runtime)),XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("xml", 1, runtime)),XmlQueryNodeSequence.CreateOrReuse(null, multilines),XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
        }
        else
        if (input.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(input, 134, 10)) {
            // Only colNumber and one "xml" value are passed on here.
            SkipSheetColumn(runtime,input,XmlQueryNodeSequence.CreateOrReuse(null, colNumber),XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("xml", 1, runtime)));
        }
        else
        if ((1 << (int) input.NodeType & 508) == 0) {
            // Fallback for nodes no named branch took. The mask 508 sets the bits for Attribute
            // through Comment, so a zero result lets only Root or Element in. The children go to
            // ApplyTemplatesSheet without any of this method's parameters.
            ContentIterator iter = default(ContentIterator);
            iter.Create(input);
            while (iter.MoveNext()) {
                ApplyTemplatesSheet(runtime,iter.Current);
            }
        }
        else
        if ((1 << (int) input.NodeType & 395) == 0) {
            // The mask 395 sets the bits for Root, Element, Namespace, ProcessingInstruction and
            // Comment, so only Attribute, Text, SignificantWhitespace and Whitespace nodes write
            // their string value. The other three types produce no output.
            output.WriteString(input.Value);
        }
    }
}
