#pragma warning disable 1591

    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Collections;
    using System.Collections.Generic;
    
    
    public static partial class SpreadsheetConverter2Oox {
        
        /// <summary>
        /// Dispatches the current node to the conversion template that matches its element name,
        /// like an apply-templates call in a single mode. Five element names, all in the namespace
        /// at name-table index 10, each go to their own template along with the caller's settings.
        /// Every other node falls to the built-in rules in the default branch. The settings are
        /// forwarded unchanged and never altered here. Each branch returns right after its call, so
        /// at most one template runs per node. ConvertRow sends the first cell of a row here;
        /// unusedCellParam is empty in every call and only goes on to ConvertRow.
        /// </summary>
        private static void ApplyTemplatesSheetWithCellParams(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator colNumber, IList<XPathItem> rowNumber, IList<XPathItem> cellNumber, XPathNavigator TableColumnTagNum, XPathNavigator MergeCell, XPathNavigator MergeCellStyle, IList<XPathItem> unusedCellParam, XPathNavigator multilines, XPathNavigator hyperlinkStyle, XPathNavigator contentFontsCount, XPathNavigator styleFontsCount, XPathNavigator cellFormats, XPathNavigator cellStyles, XPathNavigator CheckIfConditional, XPathNavigator pivotCells) {
            // Only the default branch writes to the output directly.
            XmlQueryOutput output = runtime.Output;
            // Each argument is built in a new sequence (CreateOrReuse allocates one when given
            // null), so no sequence built for an earlier node carries over to this one.
            // default(...) is only usable here because ContentIterator is a value type. Create
            // must run before MoveNext, so the iterator stays unusable outside the default branch.
            ContentIterator children = default(ContentIterator);
            // Non-elements map to -1 before any name test, so the root, text and attributes never
            // reach a template from here. IsQNameEqual compares local name and namespace by their
            // name-table indices, so the match is on the expanded name and not the prefix. The
            // five local-name indices differ, so at most one test can succeed, and their order
            // only changes how many comparisons run. Local-name index 11 gives 4, 19 gives 12, 77
            // gives 11, 44 gives 10 and 134 gives 9. Any other element gives -1 and takes the
            // default branch.
            switch (current.NodeType != XPathNodeType.Element ? -1 : runtime.IsQNameEqual(current, 11, 10) ? 4 : runtime.IsQNameEqual(current, 19, 10) ? 12 : runtime.IsQNameEqual(current, 77, 10) ? 11 : runtime.IsQNameEqual(current, 44, 10) ? 10 : runtime.IsQNameEqual(current, 134, 10) ? 9 : -1) {
                case 0:
                {
                    SpreadsheetConverter2Oox.SkipSheetColumnLowPrecedence(runtime, current,
                        XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
                    return;
                }
                case 1:
                {
                    SpreadsheetConverter2Oox.ConvertRowLowPrecedence(runtime, current,
                        rowNumber,
                        cellNumber,
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        unusedCellParam,
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                        XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                        XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                        XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                    return;
                }
                case 2:
                {
                    SpreadsheetConverter2Oox.ConvertCellLowPrecedence(runtime, current,
                        XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
                        rowNumber,
                        cellNumber,
                        XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                        XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                        XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                        XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                    return;
                }
                case 3:
                {
                    SpreadsheetConverter2Oox.ConvertCellLowPrecedence(runtime, current,
                        XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
                        rowNumber,
                        cellNumber,
                        XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                        XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                        XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                        XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                    return;
                }
                // Element with local-name index 11.
                case 4:
                {
                    // This template takes a shorter list. colNumber, rowNumber, TableColumnTagNum,
                    // MergeCell, MergeCellStyle, unusedCellParam and pivotCells are not passed on.
                    // The second argument is an empty-string default for a slot this caller does
                    // not supply. The third comes from the node itself, not from the caller: the
                    // generate-id of the current element. Within one transformation the same node
                    // always yields the same id and different nodes yield different ids, so the
                    // callee gets a value that identifies this element alone.
                    // Single navigators are wrapped into one-item sequences because the callee's
                    // parameters are sequences. List parameters such as cellNumber are passed
                    // straight through without wrapping.
                    // The argument order must follow WriteSheetData's parameter list exactly. Most slots share
                    // the same sequence type, so swapping two of them still compiles and silently
                    // changes the result.
                    SpreadsheetConverter2Oox.WriteSheetData(runtime, current,
                        cellNumber,
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(runtime.GenerateId(current), 1, runtime)),
                        XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                        XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                        XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional));
                    return;
                }
                case 5:
                {
                    SpreadsheetConverter2Oox.SkipSheetColumnMidPrecedence(runtime, current,
                        XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
                    return;
                }
                case 6:
                {
                    SpreadsheetConverter2Oox.ConvertRowMidPrecedence(runtime, current,
                        rowNumber,
                        cellNumber,
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        unusedCellParam,
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                        XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                        XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                        XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                    return;
                }
                case 7:
                {
                    SpreadsheetConverter2Oox.ConvertCellMidPrecedence(runtime, current,
                        XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
                        rowNumber,
                        cellNumber,
                        XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                        XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                        XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                        XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                    return;
                }
                case 8:
                {
                    SpreadsheetConverter2Oox.ConvertCellMidPrecedence(runtime, current,
                        XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
                        rowNumber,
                        cellNumber,
                        XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                        XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                        XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                        XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                    return;
                }
                // Element with local-name index 134. Only colNumber and an empty-string default are
                // forwarded, so none of the other settings reach SkipSheetColumn.
                case 9:
                {
                    SpreadsheetConverter2Oox.SkipSheetColumn(runtime, current,
                        XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
                    return;
                }
                // Element with local-name index 44. ConvertRow takes the full twenty-argument list, but
                // colNumber is not among them. Four slots get empty-string defaults in place of caller
                // values.
                case 10:
                {
                    // unusedCellParam is a list and goes through as given, between the two groups
                    // of defaults, matching its position in ConvertRow's parameters.
                    // The position of every argument matters: rowNumber, cellNumber, then a
                    // default, TableColumnTagNum, MergeCell, MergeCellStyle, two defaults,
                    // unusedCellParam, a default, and multilines through pivotCells. Same-typed
                    // slots swapped by mistake still compile.
                    SpreadsheetConverter2Oox.ConvertRow(runtime, current,
                        rowNumber,
                        cellNumber,
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        unusedCellParam,
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                        XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                        XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                        XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                    return;
                }
                // Element with local-name index 77. This branch and the one for index 19 both call
                // ConvertCellAndNext with the same argument layout. A change to ConvertCellAndNext's parameters must be made in
                // both branches.
                case 11:
                {
                    SpreadsheetConverter2Oox.ConvertCellAndNext(runtime, current,
                        XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
                        rowNumber,
                        cellNumber,
                        XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                        XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                        XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                        XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                    return;
                }
                // Element with local-name index 19; the call is identical to the branch for index
                // 77.
                case 12:
                {
                    SpreadsheetConverter2Oox.ConvertCellAndNext(runtime, current,
                        XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
                        rowNumber,
                        cellNumber,
                        XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                        XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                        XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                        XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                        XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                    return;
                }
                default:
                {
                    // Built-in rules, chosen by one bit per XPathNodeType value: Root 0, Element
                    // 1, Attribute 2, Namespace 3, Text 4, SignificantWhitespace 5, Whitespace 6,
                    // ProcessingInstruction 7, Comment 8. 508 has bits 2 to 8 set, so the first
                    // test is zero only for Root and Element, which descend into their children.
                    // 395 has bits 0, 1, 3, 7 and 8 set, so the second test is zero only for
                    // Attribute, Text and both whitespace kinds, which copy their string value.
                    // Example: Text is 4, and 1 << 4 = 16. 16 & 508 = 16, so there is no descent,
                    // and 16 & 395 = 0, so the text is written. Comment is 8, and 1 << 8 = 256.
                    // 256 & 395 = 256, so nothing is written; Namespace and ProcessingInstruction
                    // also produce nothing. The & 31 keeps the shift count within an int's 32
                    // bits. An element with none of the five names lands here as well: it is only
                    // descended into and writes no element of its own.
                    if ((1 << ((int)(current.NodeType) & 31) & 508) == 0) {
                        // The iterator yields child nodes in document order, never attributes or
                        // namespace nodes. Each child goes to ApplyTemplatesSheet with only the runtime and the
                        // node, so the settings given to this method do not pass down to the
                        // children.
                        children.Create(current);
                        while (children.MoveNext()) SpreadsheetConverter2Oox.ApplyTemplatesSheet(runtime, children.Current);
                    }
                    else if ((1 << ((int)(current.NodeType) & 31) & 395) == 0) output.WriteString(current.Value);
                    return;
                }
            }
        }
    }

#pragma warning restore 1591
