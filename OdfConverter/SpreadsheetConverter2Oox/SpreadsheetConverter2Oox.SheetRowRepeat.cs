#pragma warning disable 1591

public static partial class SpreadsheetConverter2Oox {
    
    /// <summary>
    /// Handles one node of the source document. An element whose name matches one of five entries
    /// is sent to its own conversion step. Every other node goes to the default rule at the end.
    /// The parameters after current are forwarded by position, so the argument order in each call
    /// must match its callee exactly. Each case hands on only the subset its callee takes, and
    /// every branch returns, so exactly one step runs per node. ConvertRow sends its row here again
    /// for the next repetition, with rowNumber one higher and repeatIndex the repetition's number.
    /// unusedRowParam1, unusedRowParam2 and unusedCellParam hold only placeholder text (an empty
    /// string or "xml") in every call and are only passed on.
    /// </summary>
    private static void ApplyTemplatesSheetRowRepeat(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator rowNumber, System.Xml.XPath.XPathNavigator cellNumber, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> repeatIndex, System.Xml.XPath.XPathNavigator TableColumnTagNum, System.Xml.XPath.XPathNavigator MergeCell, System.Xml.XPath.XPathNavigator MergeCellStyle, System.Xml.XPath.XPathNavigator unusedRowParam1, System.Xml.XPath.XPathNavigator unusedRowParam2, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> unusedCellParam, System.Xml.XPath.XPathNavigator tableId, System.Xml.XPath.XPathNavigator multilines, System.Xml.XPath.XPathNavigator hyperlinkStyle, System.Xml.XPath.XPathNavigator contentFontsCount, System.Xml.XPath.XPathNavigator styleFontsCount, System.Xml.XPath.XPathNavigator cellFormats, System.Xml.XPath.XPathNavigator cellStyles, System.Xml.XPath.XPathNavigator CheckIfConditional, System.Xml.XPath.XPathNavigator pivotCells) {
        // Output is fetched once here, but only the text branch of the default rule writes to it
        // directly; the other branches leave writing to their callees.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // Each argument is built in a new sequence (CreateOrReuse allocates one when given null),
        // so building one argument never clears another built for the same call.
        // ContentIterator is a struct, so this default value holds no position until Create is
        // called on it in the default branch.
        System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
        // The node-type test comes first, so names are compared only on elements, and any other
        // node gets -1. The names are tried in this order and the first match wins: the first
        // leads to case 4, the second to 12, the third to 11, the fourth to 10 and the fifth to 9.
        // An element matching none of them also gets -1. Each IsQNameEqual call takes a local-name
        // index and a namespace index from the runtime's name tables. All five share namespace
        // index 10, so the five names differ only in local name.
        switch ((current.NodeType != System.Xml.XPath.XPathNodeType.Element) 
                    ? -1 : (runtime.IsQNameEqual(current, 11, 10) 
                    ? 4 : (runtime.IsQNameEqual(current, 19, 10) 
                    ? 12 : (runtime.IsQNameEqual(current, 77, 10) 
                    ? 11 : (runtime.IsQNameEqual(current, 44, 10) 
                    ? 10 : (runtime.IsQNameEqual(current, 134, 10) 
                    ? 9 : -1)))))) {
            case 0:
                // The namespace literal becomes an atomic value in a one-item sequence, because
                // the callee takes this argument as a sequence rather than a string. The second
                // argument is built the same way but in its own sequence.
                SkipSheetColumnLowPrecedence(runtime, current,
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime)),
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime)));
                return;
            case 1:
                // Each navigator is wrapped in a one-item node sequence, because the callee's
                // parameters are sequences. The two item lists repeatIndex and unusedCellParam
                // are passed through unchanged.
                // All eighteen forwarded values go over in the same order they arrived, after the
                // runtime and the current node.
                ConvertRowLowPrecedence(runtime, current,
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, rowNumber),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
                    repeatIndex,
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, unusedRowParam1),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, unusedRowParam2),
                    unusedCellParam,
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, tableId),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                return;
            case 2:
                // This case starts with the namespace value and then skips repeatIndex,
                // unusedRowParam1, unusedRowParam2, unusedCellParam and tableId. The callee therefore takes fourteen values after the current node, not
                // eighteen.
                // The same fourteen values, in the same order, are built again in the next case
                // for the same callee.
                ConvertCellLowPrecedence(runtime, current,
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime)),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, rowNumber),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                return;
            case 3:
                // The argument list is identical to the previous case.
                ConvertCellLowPrecedence(runtime, current,
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime)),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, rowNumber),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                return;
            case 4:
                // Here cellNumber comes first and the namespace value second, ahead of tableId
                // through CheckIfConditional. rowNumber, TableColumnTagNum, MergeCell,
                // MergeCellStyle, unusedRowParam1, unusedRowParam2, pivotCells and both item lists
                // are left out. Swapping the
                // first two arguments would pass a node sequence where the callee expects the
                // namespace value.
                // Ten values follow the current node, the last being CheckIfConditional.
                WriteSheetData(runtime, current,
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime)),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, tableId),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional));
                return;
            case 5:
                // The same namespace value is passed twice, each copy in its own sequence, so the
                // callee gets two distinct sequence objects.
                SkipSheetColumnMidPrecedence(runtime, current,
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime)),
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime)));
                return;
            case 6:
                // All eighteen values go over in arrival order, as in case 1, but to a different
                // callee.
                ConvertRowMidPrecedence(runtime, current,
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, rowNumber),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
                    repeatIndex,
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, unusedRowParam1),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, unusedRowParam2),
                    unusedCellParam,
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, tableId),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                return;
            case 7:
                // This case follows the fourteen-value pattern used in case 2: the namespace
                // value, then rowNumber, cellNumber, TableColumnTagNum, MergeCell, MergeCellStyle
                // and multilines through pivotCells.
                ConvertCellMidPrecedence(runtime, current,
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime)),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, rowNumber),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                return;
            case 8:
                // The argument list is identical to case 7 and goes to the same callee.
                ConvertCellMidPrecedence(runtime, current,
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime)),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, rowNumber),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                return;
            case 9:
                // As in case 5, the namespace value is sent as two separate sequences.
                SkipSheetColumn(runtime, current,
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime)),
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime)));
                return;
            case 10:
                // Full eighteen-value forwarding in arrival order, the same shape as cases 1 and
                // 6.
                ConvertRow(runtime, current,
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, rowNumber),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
                    repeatIndex,
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, unusedRowParam1),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, unusedRowParam2),
                    unusedCellParam,
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, tableId),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                return;
            case 11:
                // The fourteen-value pattern again. Case 12 sends the same list to this same
                // callee.
                ConvertCellAndNext(runtime, current,
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime)),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, rowNumber),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                return;
            case 12:
                // The argument list is identical to case 11.
                ConvertCellAndNext(runtime, current,
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime)),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, rowNumber),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
                return;
            // Reached by every node that is not an element and by elements matching none of the
            // five names. 1 << NodeType sets one bit per node type. 508 is 4+8+16+32+64+128+256,
            // which is bits 2 to 8: Attribute, Namespace, Text, SignificantWhitespace, Whitespace,
            // ProcessingInstruction and Comment. A zero result therefore means the node is Root or
            // Element. Its children are then processed and the node itself writes nothing.
            default:
                if ((0 
                            == ((1 << ((int)(current.NodeType))) 
                                & 508))) {
                    // Create positions the iterator on the node's child content. MoveNext yields
                    // each child in document order. Attributes and namespace nodes are not
                    // visited, and a node with no children makes no calls.
                    children.Create(current);
                    for (; children.MoveNext(); ) {
                        // Each child is passed with only the runtime. None of the parameters given
                        // to this method reach the children along this path.
                        ApplyTemplatesSheet(runtime, children.Current);
                    }
                }
                else {
                    // 395 is 1+2+8+128+256, which is bits 0, 1, 3, 7 and 8: Root, Element,
                    // Namespace, ProcessingInstruction and Comment. A zero result leaves
                    // Attribute, Text, SignificantWhitespace and Whitespace. Their string value is
                    // written as text, so an empty value writes an empty string. Namespace nodes,
                    // processing instructions and comments produce no output at all.
                    if ((0 
                                == ((1 << ((int)(current.NodeType))) 
                                    & 395))) {
                        // The value is written as plain text into whatever element the output is
                        // currently inside. An unmatched attribute therefore becomes text content,
                        // not an attribute.
                        output.WriteString(current.Value);
                    }
                }
                return;
        }
    }
}

#pragma warning restore 1591
