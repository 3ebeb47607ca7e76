/*
 * Picks one conversion step for a single source node, using the node's kind and qualified name,
 * and passes that step only the values it takes. The navigators this method receives are each
 * wrapped in a one-item node sequence. The fixed namespace string becomes a one-item atomic
 * sequence, and the two item lists go over as they arrived. No fields are read or written: all
 * state is in locals and in the shared runtime, whose output stream gets whatever the callees or
 * the text branch write. Rows loop back in through ConvertRow. Roots and unmatched elements send
 * their children to ApplyTemplatesSheet, and none of the row values go with them.
 */
#pragma warning disable 1591

public static partial class SpreadsheetConverter2Oox {
    
    /// <summary>
    /// Handles one node of the source document. An element whose name matches one of five entries
    /// is sent to its own conversion step. Every other node goes to the default rule at the end.
    /// The parameters after current are forwarded by position, so the argument order in each call must
    /// match its callee exactly. Each case hands on only the subset its callee takes, and every
    /// branch returns, so exactly one step runs per node. ConvertRow sends its row here again
    /// for the next repetition, with rowNumber one higher and repeatIndex the repetition's number.
    /// unusedRowParam1, unusedRowParam2 and unusedCellParam hold only placeholder text (an empty
    /// string or "xml") in every call and are only passed on.
    /// </summary>
    private static void ApplyTemplatesSheetRowRepeat(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator rowNumber, System.Xml.XPath.XPathNavigator cellNumber, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> repeatIndex, System.Xml.XPath.XPathNavigator TableColumnTagNum, System.Xml.XPath.XPathNavigator MergeCell, System.Xml.XPath.XPathNavigator MergeCellStyle, System.Xml.XPath.XPathNavigator unusedRowParam1, System.Xml.XPath.XPathNavigator unusedRowParam2, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> unusedCellParam, System.Xml.XPath.XPathNavigator tableId, System.Xml.XPath.XPathNavigator multilines, System.Xml.XPath.XPathNavigator hyperlinkStyle, System.Xml.XPath.XPathNavigator contentFontsCount, System.Xml.XPath.XPathNavigator styleFontsCount, System.Xml.XPath.XPathNavigator cellFormats, System.Xml.XPath.XPathNavigator cellStyles, System.Xml.XPath.XPathNavigator CheckIfConditional, System.Xml.XPath.XPathNavigator pivotCells) {
        // Output is fetched once here, but only the text branch of the default rule writes to it
        // directly; the other branches leave writing to their callees.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // The namespace string is an atomic value, so it goes into XmlQueryItemSequence locals,
        // while navigators go into XmlQueryNodeSequence locals. Each local's type has to match the
        // callee parameter it feeds. colNumberSeq0 and resultSeq0 are filled only in case 0.
        System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberSeq0 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), resultSeq0 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        // There is one sequence variable per argument in each case. CreateOrReuse refills whatever
        // instance it is handed, so separate variables mean that building one argument never
        // clears another that has already been built for the same call.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellNumberSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), tableColumnTagNumSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellStyleSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), unusedRowParam1Seq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), unusedRowParam2Seq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), tableIdSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), multilinesSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), hyperlinkStyleSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), contentFontsCountSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), styleFontsCountSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellFormatsSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellStylesSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), checkIfConditionalSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), pivotCellsSeq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        // Case 2 needs just one item sequence, because its callee takes the namespace string once,
        // as the first value after the current node.
        System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        // Case 2 declares no locals for repeatIndex, unusedRowParam1, unusedRowParam2,
        // unusedCellParam or tableId, because its callee takes none of them. Adding one of them to
        // that call would need a matching local here as well.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellNumberSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), tableColumnTagNumSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellStyleSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), multilinesSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), hyperlinkStyleSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), contentFontsCountSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), styleFontsCountSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellFormatsSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellStylesSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), checkIfConditionalSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), pivotCellsSeq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        // Case 3 copies the shape of case 2, so it also has a single item sequence for the
        // namespace string.
        System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        // The declarations are grouped by sequence type, not strictly by case. The last local on
        // this line, cellNumberSeq4, belongs to case 4, where cellNumber comes ahead of the
        // namespace string.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellNumberSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), tableColumnTagNumSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellStyleSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), multilinesSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), hyperlinkStyleSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), contentFontsCountSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), styleFontsCountSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellFormatsSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellStylesSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), checkIfConditionalSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), pivotCellsSeq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellNumberSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        // sheetIdSeq4 is the only item sequence used by case 4. It is filled with the same
        // namespace string as the colNumber locals of the other cases.
        System.Xml.Xsl.Runtime.XmlQueryItemSequence sheetIdSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        // Case 4 forwards tableId but not rowNumber, TableColumnTagNum, MergeCell, MergeCellStyle
        // or pivotCells. Together with cellNumberSeq4, these eight node sequences are every
        // navigator that case passes on.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence tableIdSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), multilinesSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), hyperlinkStyleSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), contentFontsCountSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), styleFontsCountSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellFormatsSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellStylesSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), checkIfConditionalSeq4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        // Case 5 sends the namespace string twice and no navigators, so it needs two item
        // sequences and no node sequences.
        System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberSeq5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), resultSeq5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        // Case 6 forwards everything, so it has one node sequence for each of the sixteen
        // navigator parameters. repeatIndex and unusedCellParam are already item lists and get no
        // locals of their own.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellNumberSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), tableColumnTagNumSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellStyleSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), unusedRowParam1Seq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), unusedRowParam2Seq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), tableIdSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), multilinesSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), hyperlinkStyleSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), contentFontsCountSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), styleFontsCountSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellFormatsSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellStylesSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), checkIfConditionalSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), pivotCellsSeq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        // Case 7 gets its own namespace sequence, separate from case 8's, even though both cases
        // send the same list to the same callee.
        System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        // These thirteen node sequences for case 7 are the same set as in case 2: every navigator
        // except unusedRowParam1, unusedRowParam2 and tableId.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellNumberSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), tableColumnTagNumSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellStyleSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), multilinesSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), hyperlinkStyleSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), contentFontsCountSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), styleFontsCountSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellFormatsSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellStylesSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), checkIfConditionalSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), pivotCellsSeq7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        // The single item sequence for case 8 holds the namespace string that leads its argument
        // list.
        System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberSeq8 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        // Case 8 repeats case 7's thirteen node sequences in separate locals, so nothing built for
        // one case is refilled by the other.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberSeq8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellNumberSeq8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), tableColumnTagNumSeq8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellSeq8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellStyleSeq8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), multilinesSeq8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), hyperlinkStyleSeq8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), contentFontsCountSeq8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), styleFontsCountSeq8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellFormatsSeq8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellStylesSeq8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), checkIfConditionalSeq8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), pivotCellsSeq8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        // Case 9, like case 5, sends the namespace string as two separate sequences and no
        // navigators.
        System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberSeq9 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), resultSeq9 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        // Case 10 forwards the full list to ConvertRow, so it needs a node sequence for every one
        // of the sixteen navigators.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberSeq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellNumberSeq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), tableColumnTagNumSeq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellSeq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellStyleSeq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), unusedRowParam1Seq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), unusedRowParam2Seq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), tableIdSeq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), multilinesSeq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), hyperlinkStyleSeq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), contentFontsCountSeq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), styleFontsCountSeq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellFormatsSeq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellStylesSeq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), checkIfConditionalSeq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), pivotCellsSeq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        // Case 11 needs one item sequence, because ConvertCellAndNext takes the namespace string
        // once, first.
        System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberSeq11 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        // The thirteen node sequences for case 11 follow the cell pattern and leave out tableId
        // and the two placeholder navigators.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberSeq11 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellNumberSeq11 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), tableColumnTagNumSeq11 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellSeq11 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellStyleSeq11 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), multilinesSeq11 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), hyperlinkStyleSeq11 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), contentFontsCountSeq11 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), styleFontsCountSeq11 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellFormatsSeq11 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellStylesSeq11 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), checkIfConditionalSeq11 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), pivotCellsSeq11 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        // Case 12 builds its own namespace sequence, even though its callee and argument list are
        // the same as case 11's.
        System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberSeq12 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        // These are case 12's node sequences, kept apart from case 11's so that each case fills
        // only its own locals.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberSeq12 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellNumberSeq12 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), tableColumnTagNumSeq12 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellSeq12 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), mergeCellStyleSeq12 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), multilinesSeq12 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), hyperlinkStyleSeq12 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), contentFontsCountSeq12 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), styleFontsCountSeq12 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellFormatsSeq12 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), cellStylesSeq12 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), checkIfConditionalSeq12 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), pivotCellsSeq12 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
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
            // Case 0 forwards no row or cell values. Its callee gets only the runtime, the current
            // node and two sequences that each hold the namespace string.
            case 0:
                // callRuntime0 is a second reference to the same runtime object, not a new one.
                // Anything the callee writes therefore goes into the same output stream as the
                // rest of the conversion.
                System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime0 = runtime;
                // The callee works on the node that selected this case, not on one of its
                // children, so that node is passed as its context.
                System.Xml.XPath.XPathNavigator callContext0 = current;
                // The namespace literal becomes an atomic value in a one-item sequence, because
                // the callee takes this argument as a sequence rather than a string. The second
                // argument is built the same way but in its own variable.
                colNumberSeq0 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(colNumberSeq0, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime))));
                // colNumberArg0 is just another reference to the sequence built on the line above.
                // It has to be assigned after CreateOrReuse, or it would still hold the earlier
                // default value.
                System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberArg0 = colNumberSeq0;
                // resultSeq0 holds the same string as colNumberSeq0 but is built separately. The
                // callee's two parameters are therefore different objects, and neither is the
                // other.
                resultSeq0 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(resultSeq0, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime))));
                // The order is colNumber first and result second. Both hold identical content, so
                // swapping them changes nothing the callee can see from its inputs.
                SkipSheetColumnLowPrecedence(callRuntime0, callContext0, colNumberArg0, resultSeq0);
                // Returning here ends the handling of this node. A C# switch section cannot fall
                // through, and the default branch never runs for the same node.
                return;
            // Case 1 forwards all eighteen values in the order they arrived. Each navigator is
            // wrapped, and each list is passed on as it came.
            case 1:
                System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime1 = runtime;
                System.Xml.XPath.XPathNavigator callContext1 = current;
                // Each navigator is wrapped in a one-item node sequence, because the callee's
                // parameters are sequences. The two item lists repeatIndex and unusedCellParam are passed through
                // unchanged.
                rowNumberSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowNumberSeq1, rowNumber);
                // rowNumber takes the first slot after the runtime and the node. Moving it would
                // push every later value onto the wrong parameter, because arguments are matched
                // only by position.
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberArg1 = rowNumberSeq1;
                // cellNumber takes the second slot. Its sequence is built in its own local, so
                // making it does not disturb the rowNumber sequence already built.
                cellNumberSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq1, cellNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellNumberArg1 = cellNumberSeq1;
                // repeatIndex is already an item list, so it goes over unwrapped. The callee
                // receives the same list reference this method was given, empty or not.
                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> repeatIndexArg1 = repeatIndex;
                // TableColumnTagNum fills the fourth slot, after repeatIndex. The lists and
                // navigators are interleaved, so the slot order does not follow the types.
                tableColumnTagNumSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq1, TableColumnTagNum);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence tableColumnTagNumArg1 = tableColumnTagNumSeq1;
                mergeCellSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq1, MergeCell);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellArg1 = mergeCellSeq1;
                mergeCellStyleSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq1, MergeCellStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellStyleArg1 = mergeCellStyleSeq1;
                // unusedRowParam1 and unusedRowParam2 are wrapped like every other navigator and
                // still take the seventh and eighth slots. Leaving either one out would move
                // unusedCellParam, tableId and everything after them onto the wrong parameters.
                unusedRowParam1Seq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(unusedRowParam1Seq1, unusedRowParam1);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence unusedRowParam1Arg1 = unusedRowParam1Seq1;
                unusedRowParam2Seq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(unusedRowParam2Seq1, unusedRowParam2);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence unusedRowParam2Arg1 = unusedRowParam2Seq1;
                // unusedCellParam is a list like repeatIndex and is passed without wrapping, in
                // the ninth slot.
                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> unusedCellParamArg1 = unusedCellParam;
                // tableId fills the tenth slot. The cell cases drop it along with repeatIndex and
                // the three placeholder values, and add the namespace string. That is why their
                // lists have fourteen values instead of eighteen.
                tableIdSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(tableIdSeq1, tableId);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence tableIdArg1 = tableIdSeq1;
                // multilines through pivotCells, slots eleven to eighteen, keep the same relative
                // order in every case that forwards them.
                multilinesSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(multilinesSeq1, multilines);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence multilinesArg1 = multilinesSeq1;
                hyperlinkStyleSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq1, hyperlinkStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence hyperlinkStyleArg1 = hyperlinkStyleSeq1;
                contentFontsCountSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq1, contentFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence contentFontsCountArg1 = contentFontsCountSeq1;
                styleFontsCountSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq1, styleFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence styleFontsCountArg1 = styleFontsCountSeq1;
                cellFormatsSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq1, cellFormats);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellFormatsArg1 = cellFormatsSeq1;
                cellStylesSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq1, cellStyles);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellStylesArg1 = cellStylesSeq1;
                // CheckIfConditional sits in the seventeenth slot, just before pivotCells, here
                // and in the other row cases.
                checkIfConditionalSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq1, CheckIfConditional);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence checkIfConditionalArg1 = checkIfConditionalSeq1;
                // pivotCellsSeq1 is handed on directly instead of through a separate reference.
                // That reference would point to the same sequence, so the callee sees no
                // difference.
                pivotCellsSeq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq1, pivotCells);
                // All eighteen forwarded values go over in the same order they arrived, after the
                // runtime and the current node.
                ConvertRowLowPrecedence(callRuntime1, callContext1, rowNumberArg1, cellNumberArg1, repeatIndexArg1, tableColumnTagNumArg1, mergeCellArg1, mergeCellStyleArg1, unusedRowParam1Arg1, unusedRowParam2Arg1, unusedCellParamArg1, tableIdArg1, multilinesArg1, hyperlinkStyleArg1, contentFontsCountArg1, styleFontsCountArg1, cellFormatsArg1, cellStylesArg1, checkIfConditionalArg1, pivotCellsSeq1);
                // The row callee has done all the work for this node, and this method adds nothing
                // to the output.
                return;
            // Case 2 builds the fourteen-value cell list for ConvertCellLowPrecedence.
            case 2:
                System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime2 = runtime;
                System.Xml.XPath.XPathNavigator callContext2 = current;
                // This case starts with the namespace value and then skips repeatIndex, unusedRowParam1, unusedRowParam2, unusedCellParam and
                // tableId. The callee therefore takes fourteen values after the current node, not
                // eighteen.
                colNumberSeq2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(colNumberSeq2, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime))));
                // colNumberArg2 goes in the first slot after the node. The callee's first
                // parameter therefore receives the namespace string, whatever that parameter is
                // called there.
                System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberArg2 = colNumberSeq2;
                // rowNumber moves to the second slot, because the namespace string now takes the
                // first.
                rowNumberSeq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowNumberSeq2, rowNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberArg2 = rowNumberSeq2;
                // cellNumber follows in the third slot, keeping the relative order it has in the
                // row cases.
                cellNumberSeq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq2, cellNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellNumberArg2 = cellNumberSeq2;
                tableColumnTagNumSeq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq2, TableColumnTagNum);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence tableColumnTagNumArg2 = tableColumnTagNumSeq2;
                mergeCellSeq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq2, MergeCell);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellArg2 = mergeCellSeq2;
                mergeCellStyleSeq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq2, MergeCellStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellStyleArg2 = mergeCellStyleSeq2;
                // multilines comes straight after MergeCellStyle here. The four incoming values
                // between them, unusedRowParam1, unusedRowParam2, unusedCellParam and tableId, are
                // left out of this call.
                multilinesSeq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(multilinesSeq2, multilines);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence multilinesArg2 = multilinesSeq2;
                hyperlinkStyleSeq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq2, hyperlinkStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence hyperlinkStyleArg2 = hyperlinkStyleSeq2;
                contentFontsCountSeq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq2, contentFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence contentFontsCountArg2 = contentFontsCountSeq2;
                styleFontsCountSeq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq2, styleFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence styleFontsCountArg2 = styleFontsCountSeq2;
                cellFormatsSeq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq2, cellFormats);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellFormatsArg2 = cellFormatsSeq2;
                cellStylesSeq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq2, cellStyles);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellStylesArg2 = cellStylesSeq2;
                checkIfConditionalSeq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq2, CheckIfConditional);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence checkIfConditionalArg2 = checkIfConditionalSeq2;
                // As in the row cases, the last value, pivotCells, is passed as its sequence
                // without a separate argument reference.
                pivotCellsSeq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq2, pivotCells);
                // The same fourteen values, in the same order, are built again in the next case
                // for the same callee.
                ConvertCellLowPrecedence(callRuntime2, callContext2, colNumberArg2, rowNumberArg2, cellNumberArg2, tableColumnTagNumArg2, mergeCellArg2, mergeCellStyleArg2, multilinesArg2, hyperlinkStyleArg2, contentFontsCountArg2, styleFontsCountArg2, cellFormatsArg2, cellStylesArg2, checkIfConditionalArg2, pivotCellsSeq2);
                // Nothing is written here after the cell callee returns.
                return;
            // Case 3 repeats case 2 in its own locals. A change made to one of these two lists and
            // not the other would make them feed ConvertCellLowPrecedence differently.
            case 3:
                System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime3 = runtime;
                System.Xml.XPath.XPathNavigator callContext3 = current;
                // A new namespace sequence is built here instead of reusing colNumberSeq2, which
                // only case 2 fills.
                colNumberSeq3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(colNumberSeq3, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberArg3 = colNumberSeq3;
                // rowNumber is again second, after the namespace string, exactly as in case 2.
                rowNumberSeq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowNumberSeq3, rowNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberArg3 = rowNumberSeq3;
                cellNumberSeq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq3, cellNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellNumberArg3 = cellNumberSeq3;
                tableColumnTagNumSeq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq3, TableColumnTagNum);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence tableColumnTagNumArg3 = tableColumnTagNumSeq3;
                mergeCellSeq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq3, MergeCell);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellArg3 = mergeCellSeq3;
                mergeCellStyleSeq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq3, MergeCellStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellStyleArg3 = mergeCellStyleSeq3;
                multilinesSeq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(multilinesSeq3, multilines);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence multilinesArg3 = multilinesSeq3;
                hyperlinkStyleSeq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq3, hyperlinkStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence hyperlinkStyleArg3 = hyperlinkStyleSeq3;
                contentFontsCountSeq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq3, contentFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence contentFontsCountArg3 = contentFontsCountSeq3;
                styleFontsCountSeq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq3, styleFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence styleFontsCountArg3 = styleFontsCountSeq3;
                cellFormatsSeq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq3, cellFormats);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellFormatsArg3 = cellFormatsSeq3;
                cellStylesSeq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq3, cellStyles);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellStylesArg3 = cellStylesSeq3;
                checkIfConditionalSeq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq3, CheckIfConditional);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence checkIfConditionalArg3 = checkIfConditionalSeq3;
                // pivotCells closes the list, in the same last slot as in case 2.
                pivotCellsSeq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq3, pivotCells);
                // The argument list is identical to the previous case, only built in a different
                // set of variables.
                ConvertCellLowPrecedence(callRuntime3, callContext3, colNumberArg3, rowNumberArg3, cellNumberArg3, tableColumnTagNumArg3, mergeCellArg3, mergeCellStyleArg3, multilinesArg3, hyperlinkStyleArg3, contentFontsCountArg3, styleFontsCountArg3, cellFormatsArg3, cellStylesArg3, checkIfConditionalArg3, pivotCellsSeq3);
                // The node is fully handled once the cell callee returns.
                return;
            // Case 4 is the only case whose first forwarded value is cellNumber. The row cases
            // start with rowNumber, and the rest start with the namespace string.
            case 4:
                System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime4 = runtime;
                System.Xml.XPath.XPathNavigator callContext4 = current;
                // Here cellNumber comes first and the namespace value second, ahead of tableId through CheckIfConditional.
                // rowNumber, TableColumnTagNum, MergeCell, MergeCellStyle, unusedRowParam1, unusedRowParam2, pivotCells and both item lists are left out. Swapping the
                // first two arguments would pass a node sequence where the callee expects the
                // namespace value.
                cellNumberSeq4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq4, cellNumber);
                // cellNumberArg4 goes first, so WriteSheetData's first parameter receives the cell
                // value and its second receives the namespace string.
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellNumberArg4 = cellNumberSeq4;
                // sheetIdSeq4 is built from the same namespace string that the colNumber sequences
                // hold in other cases. Only the local's name is different.
                sheetIdSeq4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(sheetIdSeq4, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence sheetIdArg4 = sheetIdSeq4;
                // tableId is forwarded here, although the cell cases drop it. It sits in the third
                // slot, right after the namespace value.
                tableIdSeq4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(tableIdSeq4, tableId);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence tableIdArg4 = tableIdSeq4;
                // multilines through CheckIfConditional follow in their usual relative order,
                // filling slots four to ten.
                multilinesSeq4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(multilinesSeq4, multilines);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence multilinesArg4 = multilinesSeq4;
                hyperlinkStyleSeq4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq4, hyperlinkStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence hyperlinkStyleArg4 = hyperlinkStyleSeq4;
                contentFontsCountSeq4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq4, contentFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence contentFontsCountArg4 = contentFontsCountSeq4;
                styleFontsCountSeq4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq4, styleFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence styleFontsCountArg4 = styleFontsCountSeq4;
                cellFormatsSeq4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq4, cellFormats);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellFormatsArg4 = cellFormatsSeq4;
                cellStylesSeq4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq4, cellStyles);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellStylesArg4 = cellStylesSeq4;
                // checkIfConditionalSeq4 is passed directly in the last slot. pivotCells, which
                // the row and cell cases forward, is not part of this call.
                checkIfConditionalSeq4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq4, CheckIfConditional);
                // Ten values follow the current node, the last being CheckIfConditional.
                WriteSheetData(callRuntime4, callContext4, cellNumberArg4, sheetIdArg4, tableIdArg4, multilinesArg4, hyperlinkStyleArg4, contentFontsCountArg4, styleFontsCountArg4, cellFormatsArg4, cellStylesArg4, checkIfConditionalSeq4);
                // Once WriteSheetData returns, this method does nothing more for the node and does
                // not visit its children.
                return;
            // Case 5 has the same shape as case 0 but calls SkipSheetColumnMidPrecedence. The two
            // cases differ only in their callee.
            case 5:
                System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime5 = runtime;
                // The context again is the node itself, so the callee starts from the node that
                // was matched.
                System.Xml.XPath.XPathNavigator callContext5 = current;
                // The same namespace value is passed twice, each copy in its own sequence, so the
                // callee gets two distinct sequence objects.
                colNumberSeq5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(colNumberSeq5, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberArg5 = colNumberSeq5;
                resultSeq5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(resultSeq5, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime))));
                // The callee gets no row or cell values, so along this path nothing it does can
                // depend on rowNumber, cellNumber or the style values.
                SkipSheetColumnMidPrecedence(callRuntime5, callContext5, colNumberArg5, resultSeq5);
                // Nothing is written by this method for the node handled in this case.
                return;
            // Case 6 builds the same eighteen-value list as case 1 and sends it to
            // ConvertRowMidPrecedence.
            case 6:
                System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime6 = runtime;
                System.Xml.XPath.XPathNavigator callContext6 = current;
                // rowNumber again takes the first slot after the node, as in every row case.
                rowNumberSeq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowNumberSeq6, rowNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberArg6 = rowNumberSeq6;
                cellNumberSeq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq6, cellNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellNumberArg6 = cellNumberSeq6;
                // repeatIndex passes through as the same list reference, in the third slot.
                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> repeatIndexArg6 = repeatIndex;
                tableColumnTagNumSeq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq6, TableColumnTagNum);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence tableColumnTagNumArg6 = tableColumnTagNumSeq6;
                mergeCellSeq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq6, MergeCell);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellArg6 = mergeCellSeq6;
                mergeCellStyleSeq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq6, MergeCellStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellStyleArg6 = mergeCellStyleSeq6;
                unusedRowParam1Seq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(unusedRowParam1Seq6, unusedRowParam1);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence unusedRowParam1Arg6 = unusedRowParam1Seq6;
                unusedRowParam2Seq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(unusedRowParam2Seq6, unusedRowParam2);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence unusedRowParam2Arg6 = unusedRowParam2Seq6;
                // unusedCellParam keeps its ninth slot unwrapped, so tableId still lands in the
                // tenth.
                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> unusedCellParamArg6 = unusedCellParam;
                tableIdSeq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(tableIdSeq6, tableId);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence tableIdArg6 = tableIdSeq6;
                multilinesSeq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(multilinesSeq6, multilines);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence multilinesArg6 = multilinesSeq6;
                hyperlinkStyleSeq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq6, hyperlinkStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence hyperlinkStyleArg6 = hyperlinkStyleSeq6;
                contentFontsCountSeq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq6, contentFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence contentFontsCountArg6 = contentFontsCountSeq6;
                styleFontsCountSeq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq6, styleFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence styleFontsCountArg6 = styleFontsCountSeq6;
                cellFormatsSeq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq6, cellFormats);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellFormatsArg6 = cellFormatsSeq6;
                cellStylesSeq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq6, cellStyles);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellStylesArg6 = cellStylesSeq6;
                checkIfConditionalSeq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq6, CheckIfConditional);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence checkIfConditionalArg6 = checkIfConditionalSeq6;
                // pivotCells closes the list in the eighteenth slot and is passed as its sequence.
                pivotCellsSeq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq6, pivotCells);
                // All eighteen values go over in arrival order, as in case 1, but to a different
                // callee.
                ConvertRowMidPrecedence(callRuntime6, callContext6, rowNumberArg6, cellNumberArg6, repeatIndexArg6, tableColumnTagNumArg6, mergeCellArg6, mergeCellStyleArg6, unusedRowParam1Arg6, unusedRowParam2Arg6, unusedCellParamArg6, tableIdArg6, multilinesArg6, hyperlinkStyleArg6, contentFontsCountArg6, styleFontsCountArg6, cellFormatsArg6, cellStylesArg6, checkIfConditionalArg6, pivotCellsSeq6);
                // The row callee does all the handling, and this method returns without writing.
                return;
            // Case 7 sends the fourteen-value cell list to ConvertCellMidPrecedence, built in its
            // own set of locals.
            case 7:
                System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime7 = runtime;
                System.Xml.XPath.XPathNavigator callContext7 = current;
                // This case follows the fourteen-value pattern used in case 2: the namespace
                // value, then rowNumber, cellNumber, TableColumnTagNum, MergeCell, MergeCellStyle and multilines through pivotCells.
                colNumberSeq7 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(colNumberSeq7, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberArg7 = colNumberSeq7;
                rowNumberSeq7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowNumberSeq7, rowNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberArg7 = rowNumberSeq7;
                cellNumberSeq7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq7, cellNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellNumberArg7 = cellNumberSeq7;
                tableColumnTagNumSeq7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq7, TableColumnTagNum);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence tableColumnTagNumArg7 = tableColumnTagNumSeq7;
                mergeCellSeq7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq7, MergeCell);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellArg7 = mergeCellSeq7;
                mergeCellStyleSeq7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq7, MergeCellStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellStyleArg7 = mergeCellStyleSeq7;
                // multilines follows MergeCellStyle directly, because tableId and the placeholder
                // values are not sent.
                multilinesSeq7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(multilinesSeq7, multilines);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence multilinesArg7 = multilinesSeq7;
                hyperlinkStyleSeq7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq7, hyperlinkStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence hyperlinkStyleArg7 = hyperlinkStyleSeq7;
                contentFontsCountSeq7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq7, contentFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence contentFontsCountArg7 = contentFontsCountSeq7;
                styleFontsCountSeq7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq7, styleFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence styleFontsCountArg7 = styleFontsCountSeq7;
                cellFormatsSeq7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq7, cellFormats);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellFormatsArg7 = cellFormatsSeq7;
                cellStylesSeq7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq7, cellStyles);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellStylesArg7 = cellStylesSeq7;
                checkIfConditionalSeq7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq7, CheckIfConditional);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence checkIfConditionalArg7 = checkIfConditionalSeq7;
                // pivotCells is the fourteenth value and is passed without a separate reference.
                pivotCellsSeq7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq7, pivotCells);
                ConvertCellMidPrecedence(callRuntime7, callContext7, colNumberArg7, rowNumberArg7, cellNumberArg7, tableColumnTagNumArg7, mergeCellArg7, mergeCellStyleArg7, multilinesArg7, hyperlinkStyleArg7, contentFontsCountArg7, styleFontsCountArg7, cellFormatsArg7, cellStylesArg7, checkIfConditionalArg7, pivotCellsSeq7);
                // No output comes from this method on this path.
                return;
            // Case 8 rebuilds every argument in its own locals instead of sharing case 7's, so
            // each case stays self-contained.
            case 8:
                System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime8 = runtime;
                System.Xml.XPath.XPathNavigator callContext8 = current;
                // A fresh namespace sequence is built here. Its content is the same as case 7's,
                // but it is a different object.
                colNumberSeq8 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(colNumberSeq8, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberArg8 = colNumberSeq8;
                rowNumberSeq8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowNumberSeq8, rowNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberArg8 = rowNumberSeq8;
                cellNumberSeq8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq8, cellNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellNumberArg8 = cellNumberSeq8;
                tableColumnTagNumSeq8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq8, TableColumnTagNum);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence tableColumnTagNumArg8 = tableColumnTagNumSeq8;
                mergeCellSeq8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq8, MergeCell);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellArg8 = mergeCellSeq8;
                mergeCellStyleSeq8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq8, MergeCellStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellStyleArg8 = mergeCellStyleSeq8;
                multilinesSeq8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(multilinesSeq8, multilines);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence multilinesArg8 = multilinesSeq8;
                hyperlinkStyleSeq8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq8, hyperlinkStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence hyperlinkStyleArg8 = hyperlinkStyleSeq8;
                contentFontsCountSeq8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq8, contentFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence contentFontsCountArg8 = contentFontsCountSeq8;
                styleFontsCountSeq8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq8, styleFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence styleFontsCountArg8 = styleFontsCountSeq8;
                cellFormatsSeq8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq8, cellFormats);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellFormatsArg8 = cellFormatsSeq8;
                cellStylesSeq8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq8, cellStyles);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellStylesArg8 = cellStylesSeq8;
                checkIfConditionalSeq8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq8, CheckIfConditional);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence checkIfConditionalArg8 = checkIfConditionalSeq8;
                // The last value, pivotCells, is wrapped like the others and passed directly.
                pivotCellsSeq8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq8, pivotCells);
                // The argument list is identical to case 7 and goes to the same callee.
                ConvertCellMidPrecedence(callRuntime8, callContext8, colNumberArg8, rowNumberArg8, cellNumberArg8, tableColumnTagNumArg8, mergeCellArg8, mergeCellStyleArg8, multilinesArg8, hyperlinkStyleArg8, contentFontsCountArg8, styleFontsCountArg8, cellFormatsArg8, cellStylesArg8, checkIfConditionalArg8, pivotCellsSeq8);
                // The node is fully handled by the cell callee.
                return;
            // Case 9 handles an element with the fifth name. It forwards no navigator, so
            // SkipSheetColumn sees only the node and the namespace string.
            case 9:
                System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime9 = runtime;
                System.Xml.XPath.XPathNavigator callContext9 = current;
                // The first namespace sequence fills the colNumber slot.
                colNumberSeq9 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(colNumberSeq9, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberArg9 = colNumberSeq9;
                // The second sequence holds the same string in a separate object, for the result
                // slot.
                resultSeq9 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(resultSeq9, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime))));
                // As in case 5, the namespace value is sent as two separate sequences.
                SkipSheetColumn(callRuntime9, callContext9, colNumberArg9, resultSeq9);
                // This method does not walk this element's children. Whatever happens to them
                // depends on SkipSheetColumn alone.
                return;
            // Case 10 handles an element with the fourth name. It is the only one of the five name
            // matches that forwards the whole incoming list, so ConvertRow sees every value this
            // method received.
            case 10:
                System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime10 = runtime;
                System.Xml.XPath.XPathNavigator callContext10 = current;
                // rowNumber is passed in the form it arrived. This method never adds to it, so the
                // step to the next row number must come from the caller.
                rowNumberSeq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowNumberSeq10, rowNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberArg10 = rowNumberSeq10;
                cellNumberSeq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq10, cellNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellNumberArg10 = cellNumberSeq10;
                // repeatIndex goes through unchanged. This method never advances it, so a re-entry
                // from ConvertRow has to supply new values itself, or the same row would be
                // handled again with the same numbers.
                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> repeatIndexArg10 = repeatIndex;
                tableColumnTagNumSeq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq10, TableColumnTagNum);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence tableColumnTagNumArg10 = tableColumnTagNumSeq10;
                mergeCellSeq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq10, MergeCell);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellArg10 = mergeCellSeq10;
                mergeCellStyleSeq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq10, MergeCellStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellStyleArg10 = mergeCellStyleSeq10;
                unusedRowParam1Seq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(unusedRowParam1Seq10, unusedRowParam1);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence unusedRowParam1Arg10 = unusedRowParam1Seq10;
                unusedRowParam2Seq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(unusedRowParam2Seq10, unusedRowParam2);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence unusedRowParam2Arg10 = unusedRowParam2Seq10;
                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> unusedCellParamArg10 = unusedCellParam;
                // tableId is forwarded on this path, unlike the cell paths. ConvertRow can
                // therefore pass it on to later repetitions.
                tableIdSeq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(tableIdSeq10, tableId);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence tableIdArg10 = tableIdSeq10;
                multilinesSeq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(multilinesSeq10, multilines);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence multilinesArg10 = multilinesSeq10;
                hyperlinkStyleSeq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq10, hyperlinkStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence hyperlinkStyleArg10 = hyperlinkStyleSeq10;
                contentFontsCountSeq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq10, contentFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence contentFontsCountArg10 = contentFontsCountSeq10;
                styleFontsCountSeq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq10, styleFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence styleFontsCountArg10 = styleFontsCountSeq10;
                cellFormatsSeq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq10, cellFormats);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellFormatsArg10 = cellFormatsSeq10;
                cellStylesSeq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq10, cellStyles);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellStylesArg10 = cellStylesSeq10;
                checkIfConditionalSeq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq10, CheckIfConditional);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence checkIfConditionalArg10 = checkIfConditionalSeq10;
                // pivotCells closes the list and is passed as its sequence, as in the other row
                // cases.
                pivotCellsSeq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq10, pivotCells);
                // Full eighteen-value forwarding in arrival order, the same shape as cases 1 and
                // 6.
                ConvertRow(callRuntime10, callContext10, rowNumberArg10, cellNumberArg10, repeatIndexArg10, tableColumnTagNumArg10, mergeCellArg10, mergeCellStyleArg10, unusedRowParam1Arg10, unusedRowParam2Arg10, unusedCellParamArg10, tableIdArg10, multilinesArg10, hyperlinkStyleArg10, contentFontsCountArg10, styleFontsCountArg10, cellFormatsArg10, cellStylesArg10, checkIfConditionalArg10, pivotCellsSeq10);
                // Once ConvertRow returns, any later repetitions it started through this method
                // have already finished.
                return;
            // Case 11 handles an element with the third name and calls ConvertCellAndNext with the
            // fourteen-value cell list. tableId, repeatIndex and the three placeholder values do
            // not reach it.
            case 11:
                System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime11 = runtime;
                System.Xml.XPath.XPathNavigator callContext11 = current;
                // The namespace string again takes the first slot after the node.
                colNumberSeq11 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(colNumberSeq11, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberArg11 = colNumberSeq11;
                // rowNumber and cellNumber follow in the second and third slots. They are the only
                // position values a cell step receives from here.
                rowNumberSeq11 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowNumberSeq11, rowNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberArg11 = rowNumberSeq11;
                cellNumberSeq11 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq11, cellNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellNumberArg11 = cellNumberSeq11;
                tableColumnTagNumSeq11 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq11, TableColumnTagNum);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence tableColumnTagNumArg11 = tableColumnTagNumSeq11;
                mergeCellSeq11 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq11, MergeCell);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellArg11 = mergeCellSeq11;
                mergeCellStyleSeq11 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq11, MergeCellStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellStyleArg11 = mergeCellStyleSeq11;
                multilinesSeq11 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(multilinesSeq11, multilines);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence multilinesArg11 = multilinesSeq11;
                hyperlinkStyleSeq11 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq11, hyperlinkStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence hyperlinkStyleArg11 = hyperlinkStyleSeq11;
                contentFontsCountSeq11 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq11, contentFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence contentFontsCountArg11 = contentFontsCountSeq11;
                styleFontsCountSeq11 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq11, styleFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence styleFontsCountArg11 = styleFontsCountSeq11;
                cellFormatsSeq11 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq11, cellFormats);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellFormatsArg11 = cellFormatsSeq11;
                cellStylesSeq11 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq11, cellStyles);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellStylesArg11 = cellStylesSeq11;
                checkIfConditionalSeq11 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq11, CheckIfConditional);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence checkIfConditionalArg11 = checkIfConditionalSeq11;
                // pivotCells is the fourteenth and last value, handed on as its sequence.
                pivotCellsSeq11 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq11, pivotCells);
                // The fourteen-value pattern again. Case 12 sends the same list to this same
                // callee.
                ConvertCellAndNext(callRuntime11, callContext11, colNumberArg11, rowNumberArg11, cellNumberArg11, tableColumnTagNumArg11, mergeCellArg11, mergeCellStyleArg11, multilinesArg11, hyperlinkStyleArg11, contentFontsCountArg11, styleFontsCountArg11, cellFormatsArg11, cellStylesArg11, checkIfConditionalArg11, pivotCellsSeq11);
                // This method writes nothing more for the cell once the callee returns.
                return;
            // Case 12 handles an element with the second name. It shares its callee and argument
            // list with case 11, so an element with either name is converted the same way, and the
            // two cases differ only in which name test matched.
            case 12:
                System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime12 = runtime;
                System.Xml.XPath.XPathNavigator callContext12 = current;
                // A separate namespace sequence is built instead of reusing case 11's local.
                colNumberSeq12 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(colNumberSeq12, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, runtime))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence colNumberArg12 = colNumberSeq12;
                rowNumberSeq12 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowNumberSeq12, rowNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberArg12 = rowNumberSeq12;
                cellNumberSeq12 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq12, cellNumber);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellNumberArg12 = cellNumberSeq12;
                tableColumnTagNumSeq12 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq12, TableColumnTagNum);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence tableColumnTagNumArg12 = tableColumnTagNumSeq12;
                mergeCellSeq12 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq12, MergeCell);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellArg12 = mergeCellSeq12;
                mergeCellStyleSeq12 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq12, MergeCellStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence mergeCellStyleArg12 = mergeCellStyleSeq12;
                multilinesSeq12 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(multilinesSeq12, multilines);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence multilinesArg12 = multilinesSeq12;
                hyperlinkStyleSeq12 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq12, hyperlinkStyle);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence hyperlinkStyleArg12 = hyperlinkStyleSeq12;
                contentFontsCountSeq12 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq12, contentFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence contentFontsCountArg12 = contentFontsCountSeq12;
                styleFontsCountSeq12 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq12, styleFontsCount);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence styleFontsCountArg12 = styleFontsCountSeq12;
                cellFormatsSeq12 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq12, cellFormats);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellFormatsArg12 = cellFormatsSeq12;
                cellStylesSeq12 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq12, cellStyles);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellStylesArg12 = cellStylesSeq12;
                checkIfConditionalSeq12 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq12, CheckIfConditional);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence checkIfConditionalArg12 = checkIfConditionalSeq12;
                // pivotCells closes the list, in the same slot as in case 11.
                pivotCellsSeq12 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq12, pivotCells);
                // The argument list is identical to case 11.
                ConvertCellAndNext(callRuntime12, callContext12, colNumberArg12, rowNumberArg12, cellNumberArg12, tableColumnTagNumArg12, mergeCellArg12, mergeCellStyleArg12, multilinesArg12, hyperlinkStyleArg12, contentFontsCountArg12, styleFontsCountArg12, cellFormatsArg12, cellStylesArg12, checkIfConditionalArg12, pivotCellsSeq12);
                // The node is fully handled once ConvertCellAndNext returns.
                return;
            // Reached by every node that is not an element and by elements matching none of the
            // five names. 1 << NodeType sets one bit per node type. 508 is 4+8+16+32+64+128+256,
            // which is bits 2 to 8: Attribute, Namespace, Text, SignificantWhitespace, Whitespace,
            // ProcessingInstruction and Comment. A zero result therefore means the node is Root or
            // Element. Its children are then processed and the node itself writes nothing.
            default:
                // Worked values, using the enum numbers the masks already rely on: an element has
                // NodeType 1, 1 << 1 is 2, and 2 & 508 is 0, so its children are walked. A root
                // has 1 << 0 = 1, and 1 & 508 is also 0. A text node has NodeType 4, 1 << 4 is 16,
                // and 16 & 508 is 16, so it goes to the else branch. There, 16 & 395 is 0, and its
                // value is written.
                if ((0 
                            == ((1 << ((int)(current.NodeType))) 
                                & 508))) {
                    // Create positions the iterator on the node's child content. MoveNext yields
                    // each child in document order. Attributes and namespace nodes are not
                    // visited, and a node with no children makes no calls.
                    children.Create(current);
                    // Each child is handled completely, including anything it writes to the
                    // output, before MoveNext moves on. The output therefore keeps the children's
                    // document order.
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
                // For a comment, 1 << 8 is 256. 256 & 508 is 256, so the first test fails, and 256
                // & 395 is also 256, so nothing is written before this return.
                return;
        }
    }
}

#pragma warning restore 1591
