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
            // Each holder serves one argument of one branch. All of them start null on every call,
            // so no sequence built for an earlier node carries over to this one.
            XmlQueryNodeSequence colNumberSeq0 = null;
            XmlQueryItemSequence resultSeq0 = null;
            XmlQueryItemSequence repeatIndexSeq1 = null;
            XmlQueryNodeSequence tableColumnTagNumSeq1 = null;
            XmlQueryNodeSequence mergeCellSeq1 = null;
            XmlQueryNodeSequence mergeCellStyleSeq1 = null;
            XmlQueryItemSequence unusedRowParam1Seq1 = null;
            XmlQueryItemSequence unusedRowParam2Seq1 = null;
            XmlQueryItemSequence tableIdSeq1 = null;
            XmlQueryNodeSequence multilinesSeq1 = null;
            XmlQueryNodeSequence hyperlinkStyleSeq1 = null;
            XmlQueryNodeSequence contentFontsCountSeq1 = null;
            XmlQueryNodeSequence styleFontsCountSeq1 = null;
            XmlQueryNodeSequence cellFormatsSeq1 = null;
            XmlQueryNodeSequence cellStylesSeq1 = null;
            XmlQueryNodeSequence checkIfConditionalSeq1 = null;
            XmlQueryNodeSequence pivotCellsSeq1 = null;
            XmlQueryNodeSequence colNumberSeq2 = null;
            XmlQueryNodeSequence tableColumnTagNumSeq2 = null;
            // sheetIdSeq4 and tableIdSeq4 are item sequences rather than node sequences because
            // they carry atomic string values. Both feed the WriteSheetData call in the branch for
            // local-name index 11.
            XmlQueryItemSequence sheetIdSeq4 = null;
            XmlQueryItemSequence tableIdSeq4 = null;
            XmlQueryItemSequence resultSeq5 = null;
            XmlQueryNodeSequence mergeCellSeq2 = null;
            XmlQueryNodeSequence mergeCellStyleSeq2 = null;
            XmlQueryNodeSequence multilinesSeq2 = null;
            XmlQueryNodeSequence hyperlinkStyleSeq2 = null;
            XmlQueryNodeSequence contentFontsCountSeq2 = null;
            XmlQueryNodeSequence styleFontsCountSeq2 = null;
            XmlQueryNodeSequence cellFormatsSeq2 = null;
            XmlQueryNodeSequence cellStylesSeq2 = null;
            XmlQueryNodeSequence checkIfConditionalSeq2 = null;
            XmlQueryNodeSequence pivotCellsSeq2 = null;
            XmlQueryNodeSequence colNumberSeq3 = null;
            XmlQueryNodeSequence tableColumnTagNumSeq3 = null;
            XmlQueryNodeSequence mergeCellSeq3 = null;
            XmlQueryNodeSequence mergeCellStyleSeq3 = null;
            XmlQueryNodeSequence multilinesSeq3 = null;
            XmlQueryNodeSequence hyperlinkStyleSeq3 = null;
            XmlQueryNodeSequence contentFontsCountSeq3 = null;
            XmlQueryNodeSequence styleFontsCountSeq3 = null;
            XmlQueryNodeSequence cellFormatsSeq3 = null;
            XmlQueryNodeSequence cellStylesSeq3 = null;
            XmlQueryNodeSequence checkIfConditionalSeq3 = null;
            XmlQueryNodeSequence pivotCellsSeq3 = null;
            // These seven holders wrap the node settings that the WriteSheetData branch forwards,
            // one holder per setting, from multilines through CheckIfConditional.
            XmlQueryNodeSequence multilinesSeq4 = null;
            XmlQueryNodeSequence hyperlinkStyleSeq4 = null;
            XmlQueryNodeSequence contentFontsCountSeq4 = null;
            XmlQueryNodeSequence styleFontsCountSeq4 = null;
            XmlQueryNodeSequence cellFormatsSeq4 = null;
            XmlQueryNodeSequence cellStylesSeq4 = null;
            XmlQueryNodeSequence checkIfConditionalSeq4 = null;
            XmlQueryNodeSequence colNumberSeq5 = null;
            XmlQueryNodeSequence tableColumnTagNumSeq6 = null;
            XmlQueryNodeSequence mergeCellSeq6 = null;
            XmlQueryItemSequence repeatIndexSeq6 = null;
            XmlQueryItemSequence unusedRowParam1Seq6 = null;
            XmlQueryItemSequence unusedRowParam2Seq6 = null;
            XmlQueryItemSequence tableIdSeq6 = null;
            XmlQueryNodeSequence mergeCellStyleSeq6 = null;
            XmlQueryNodeSequence multilinesSeq6 = null;
            XmlQueryNodeSequence hyperlinkStyleSeq6 = null;
            // resultSeq9 carries the empty-string default that the branch for local-name index 134
            // hands to SkipSheetColumn as its last argument.
            XmlQueryItemSequence resultSeq9 = null;
            // repeatIndexSeq10 and unusedRowParam1Seq10 here, and unusedRowParam2Seq10 and
            // tableIdSeq10 further down, are the four default slots of the ConvertRow branch.
            // Their declarations are scattered, but each is still written at most once per call.
            XmlQueryItemSequence repeatIndexSeq10 = null;
            XmlQueryItemSequence unusedRowParam1Seq10 = null;
            XmlQueryNodeSequence contentFontsCountSeq6 = null;
            XmlQueryNodeSequence styleFontsCountSeq6 = null;
            XmlQueryNodeSequence cellFormatsSeq6 = null;
            XmlQueryNodeSequence cellStylesSeq6 = null;
            XmlQueryNodeSequence checkIfConditionalSeq6 = null;
            XmlQueryNodeSequence pivotCellsSeq6 = null;
            XmlQueryNodeSequence colNumberSeq7 = null;
            XmlQueryNodeSequence tableColumnTagNumSeq7 = null;
            XmlQueryNodeSequence mergeCellSeq7 = null;
            XmlQueryItemSequence unusedRowParam2Seq10 = null;
            XmlQueryItemSequence tableIdSeq10 = null;
            XmlQueryNodeSequence mergeCellStyleSeq7 = null;
            XmlQueryNodeSequence multilinesSeq7 = null;
            XmlQueryNodeSequence hyperlinkStyleSeq7 = null;
            XmlQueryNodeSequence contentFontsCountSeq7 = null;
            XmlQueryNodeSequence styleFontsCountSeq7 = null;
            XmlQueryNodeSequence cellFormatsSeq7 = null;
            XmlQueryNodeSequence cellStylesSeq7 = null;
            XmlQueryNodeSequence checkIfConditionalSeq7 = null;
            XmlQueryNodeSequence pivotCellsSeq7 = null;
            XmlQueryNodeSequence colNumberSeq8 = null;
            XmlQueryNodeSequence tableColumnTagNumSeq8 = null;
            XmlQueryNodeSequence mergeCellSeq8 = null;
            XmlQueryNodeSequence mergeCellStyleSeq8 = null;
            XmlQueryNodeSequence multilinesSeq8 = null;
            XmlQueryNodeSequence hyperlinkStyleSeq8 = null;
            XmlQueryNodeSequence contentFontsCountSeq8 = null;
            XmlQueryNodeSequence styleFontsCountSeq8 = null;
            XmlQueryNodeSequence cellFormatsSeq8 = null;
            XmlQueryNodeSequence cellStylesSeq8 = null;
            XmlQueryNodeSequence checkIfConditionalSeq8 = null;
            XmlQueryNodeSequence pivotCellsSeq8 = null;
            // colNumberSeq9 is the only node holder the branch for local-name index 134 uses,
            // because colNumber is the only setting that branch forwards.
            XmlQueryNodeSequence colNumberSeq9 = null;
            XmlQueryNodeSequence tableColumnTagNumSeq10 = null;
            XmlQueryNodeSequence mergeCellSeq10 = null;
            XmlQueryNodeSequence mergeCellStyleSeq10 = null;
            XmlQueryNodeSequence multilinesSeq10 = null;
            XmlQueryNodeSequence hyperlinkStyleSeq10 = null;
            XmlQueryNodeSequence contentFontsCountSeq10 = null;
            XmlQueryNodeSequence styleFontsCountSeq10 = null;
            XmlQueryNodeSequence cellFormatsSeq10 = null;
            XmlQueryNodeSequence cellStylesSeq10 = null;
            XmlQueryNodeSequence checkIfConditionalSeq10 = null;
            XmlQueryNodeSequence pivotCellsSeq10 = null;
            // The suffix-11 holders are twelve node sequences for the ConvertCellAndNext branch at
            // local-name index 77. rowNumber and cellNumber, the other two settings it forwards,
            // are lists and need no holder.
            XmlQueryNodeSequence colNumberSeq11 = null;
            XmlQueryNodeSequence tableColumnTagNumSeq11 = null;
            XmlQueryNodeSequence mergeCellSeq11 = null;
            XmlQueryNodeSequence mergeCellStyleSeq11 = null;
            XmlQueryNodeSequence multilinesSeq11 = null;
            XmlQueryNodeSequence hyperlinkStyleSeq11 = null;
            XmlQueryNodeSequence contentFontsCountSeq11 = null;
            XmlQueryNodeSequence styleFontsCountSeq11 = null;
            XmlQueryNodeSequence cellFormatsSeq11 = null;
            XmlQueryNodeSequence cellStylesSeq11 = null;
            XmlQueryNodeSequence checkIfConditionalSeq11 = null;
            XmlQueryNodeSequence pivotCellsSeq11 = null;
            // The same twelve node holders again, for the branch at local-name index 19. That
            // branch makes the same ConvertCellAndNext call as the one for index 77.
            XmlQueryNodeSequence colNumberSeq12 = null;
            XmlQueryNodeSequence tableColumnTagNumSeq12 = null;
            XmlQueryNodeSequence mergeCellSeq12 = null;
            XmlQueryNodeSequence mergeCellStyleSeq12 = null;
            XmlQueryNodeSequence multilinesSeq12 = null;
            XmlQueryNodeSequence hyperlinkStyleSeq12 = null;
            XmlQueryNodeSequence contentFontsCountSeq12 = null;
            XmlQueryNodeSequence styleFontsCountSeq12 = null;
            XmlQueryNodeSequence cellFormatsSeq12 = null;
            XmlQueryNodeSequence cellStylesSeq12 = null;
            XmlQueryNodeSequence checkIfConditionalSeq12 = null;
            XmlQueryNodeSequence pivotCellsSeq12 = null;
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
                    XmlQueryRuntime callRuntime = runtime;
                    XPathNavigator callContext = current;
                    colNumberSeq0 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq0, colNumber);
                    XmlQueryNodeSequence colNumberArg = colNumberSeq0;
                    resultSeq0 = XmlQueryItemSequence.CreateOrReuse(resultSeq0, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence resultArg = resultSeq0;
                    SpreadsheetConverter2Oox.SkipSheetColumnLowPrecedence(callRuntime, callContext, colNumberArg, resultArg);
                    return;
                }
                case 1:
                {
                    XmlQueryRuntime callRuntime = runtime;
                    XPathNavigator callContext = current;
                    IList<XPathItem> rowNumberArg = rowNumber;
                    IList<XPathItem> cellNumberArg = cellNumber;
                    repeatIndexSeq1 = XmlQueryItemSequence.CreateOrReuse(repeatIndexSeq1, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence repeatIndexArg = repeatIndexSeq1;
                    tableColumnTagNumSeq1 = XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq1, TableColumnTagNum);
                    XmlQueryNodeSequence tableColumnTagNumArg = tableColumnTagNumSeq1;
                    mergeCellSeq1 = XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq1, MergeCell);
                    XmlQueryNodeSequence mergeCellArg = mergeCellSeq1;
                    mergeCellStyleSeq1 = XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq1, MergeCellStyle);
                    XmlQueryNodeSequence mergeCellStyleArg = mergeCellStyleSeq1;
                    unusedRowParam1Seq1 = XmlQueryItemSequence.CreateOrReuse(unusedRowParam1Seq1, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence unusedRowParam1Arg = unusedRowParam1Seq1;
                    unusedRowParam2Seq1 = XmlQueryItemSequence.CreateOrReuse(unusedRowParam2Seq1, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence unusedRowParam2Arg = unusedRowParam2Seq1;
                    IList<XPathItem> unusedCellParamArg = unusedCellParam;
                    tableIdSeq1 = XmlQueryItemSequence.CreateOrReuse(tableIdSeq1, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence tableIdArg = tableIdSeq1;
                    multilinesSeq1 = XmlQueryNodeSequence.CreateOrReuse(multilinesSeq1, multilines);
                    XmlQueryNodeSequence multilinesArg = multilinesSeq1;
                    hyperlinkStyleSeq1 = XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq1, hyperlinkStyle);
                    XmlQueryNodeSequence hyperlinkStyleArg = hyperlinkStyleSeq1;
                    contentFontsCountSeq1 = XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq1, contentFontsCount);
                    XmlQueryNodeSequence contentFontsCountArg = contentFontsCountSeq1;
                    styleFontsCountSeq1 = XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq1, styleFontsCount);
                    XmlQueryNodeSequence styleFontsCountArg = styleFontsCountSeq1;
                    cellFormatsSeq1 = XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq1, cellFormats);
                    XmlQueryNodeSequence cellFormatsArg = cellFormatsSeq1;
                    cellStylesSeq1 = XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq1, cellStyles);
                    XmlQueryNodeSequence cellStylesArg = cellStylesSeq1;
                    checkIfConditionalSeq1 = XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq1, CheckIfConditional);
                    XmlQueryNodeSequence checkIfConditionalArg = checkIfConditionalSeq1;
                    pivotCellsSeq1 = XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq1, pivotCells);
                    SpreadsheetConverter2Oox.ConvertRowLowPrecedence(callRuntime, callContext, rowNumberArg, cellNumberArg, repeatIndexArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, unusedRowParam1Arg, unusedRowParam2Arg, unusedCellParamArg, tableIdArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq1);
                    return;
                }
                case 2:
                {
                    XmlQueryRuntime callRuntime = runtime;
                    XPathNavigator callContext = current;
                    colNumberSeq2 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq2, colNumber);
                    XmlQueryNodeSequence colNumberArg = colNumberSeq2;
                    IList<XPathItem> rowNumberArg = rowNumber;
                    IList<XPathItem> cellNumberArg = cellNumber;
                    tableColumnTagNumSeq2 = XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq2, TableColumnTagNum);
                    XmlQueryNodeSequence tableColumnTagNumArg = tableColumnTagNumSeq2;
                    mergeCellSeq2 = XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq2, MergeCell);
                    XmlQueryNodeSequence mergeCellArg = mergeCellSeq2;
                    mergeCellStyleSeq2 = XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq2, MergeCellStyle);
                    XmlQueryNodeSequence mergeCellStyleArg = mergeCellStyleSeq2;
                    multilinesSeq2 = XmlQueryNodeSequence.CreateOrReuse(multilinesSeq2, multilines);
                    XmlQueryNodeSequence multilinesArg = multilinesSeq2;
                    hyperlinkStyleSeq2 = XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq2, hyperlinkStyle);
                    XmlQueryNodeSequence hyperlinkStyleArg = hyperlinkStyleSeq2;
                    contentFontsCountSeq2 = XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq2, contentFontsCount);
                    XmlQueryNodeSequence contentFontsCountArg = contentFontsCountSeq2;
                    styleFontsCountSeq2 = XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq2, styleFontsCount);
                    XmlQueryNodeSequence styleFontsCountArg = styleFontsCountSeq2;
                    cellFormatsSeq2 = XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq2, cellFormats);
                    XmlQueryNodeSequence cellFormatsArg = cellFormatsSeq2;
                    cellStylesSeq2 = XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq2, cellStyles);
                    XmlQueryNodeSequence cellStylesArg = cellStylesSeq2;
                    checkIfConditionalSeq2 = XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq2, CheckIfConditional);
                    XmlQueryNodeSequence checkIfConditionalArg = checkIfConditionalSeq2;
                    pivotCellsSeq2 = XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq2, pivotCells);
                    SpreadsheetConverter2Oox.ConvertCellLowPrecedence(callRuntime, callContext, colNumberArg, rowNumberArg, cellNumberArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq2);
                    return;
                }
                case 3:
                {
                    XmlQueryRuntime callRuntime = runtime;
                    XPathNavigator callContext = current;
                    colNumberSeq3 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq3, colNumber);
                    XmlQueryNodeSequence colNumberArg = colNumberSeq3;
                    IList<XPathItem> rowNumberArg = rowNumber;
                    IList<XPathItem> cellNumberArg = cellNumber;
                    tableColumnTagNumSeq3 = XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq3, TableColumnTagNum);
                    XmlQueryNodeSequence tableColumnTagNumArg = tableColumnTagNumSeq3;
                    mergeCellSeq3 = XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq3, MergeCell);
                    XmlQueryNodeSequence mergeCellArg = mergeCellSeq3;
                    mergeCellStyleSeq3 = XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq3, MergeCellStyle);
                    XmlQueryNodeSequence mergeCellStyleArg = mergeCellStyleSeq3;
                    multilinesSeq3 = XmlQueryNodeSequence.CreateOrReuse(multilinesSeq3, multilines);
                    XmlQueryNodeSequence multilinesArg = multilinesSeq3;
                    hyperlinkStyleSeq3 = XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq3, hyperlinkStyle);
                    XmlQueryNodeSequence hyperlinkStyleArg = hyperlinkStyleSeq3;
                    contentFontsCountSeq3 = XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq3, contentFontsCount);
                    XmlQueryNodeSequence contentFontsCountArg = contentFontsCountSeq3;
                    styleFontsCountSeq3 = XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq3, styleFontsCount);
                    XmlQueryNodeSequence styleFontsCountArg = styleFontsCountSeq3;
                    cellFormatsSeq3 = XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq3, cellFormats);
                    XmlQueryNodeSequence cellFormatsArg = cellFormatsSeq3;
                    cellStylesSeq3 = XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq3, cellStyles);
                    XmlQueryNodeSequence cellStylesArg = cellStylesSeq3;
                    checkIfConditionalSeq3 = XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq3, CheckIfConditional);
                    XmlQueryNodeSequence checkIfConditionalArg = checkIfConditionalSeq3;
                    pivotCellsSeq3 = XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq3, pivotCells);
                    SpreadsheetConverter2Oox.ConvertCellLowPrecedence(callRuntime, callContext, colNumberArg, rowNumberArg, cellNumberArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq3);
                    return;
                }
                // Element with local-name index 11.
                case 4:
                {
                    // callRuntime and callContext only rename runtime and current. WriteSheetData
                    // therefore runs with this element as its context node and writes through the
                    // same runtime.
                    XmlQueryRuntime callRuntime = runtime;
                    XPathNavigator callContext = current;
                    // This template takes a shorter list. colNumber, rowNumber, TableColumnTagNum, MergeCell, MergeCellStyle, unusedCellParam and pivotCells are not
                    // passed on. Its third argument comes from the node itself, not from the
                    // caller.
                    IList<XPathItem> cellNumberArg = cellNumber;
                    // Empty-string default for a slot this caller does not supply.
                    sheetIdSeq4 = XmlQueryItemSequence.CreateOrReuse(sheetIdSeq4, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    // sheetIdArg and sheetIdSeq4 refer to one and the same sequence object.
                    // sheetIdSeq4 was null on entry, so CreateOrReuse built a new sequence holding
                    // a single empty-string atomic value. Reuse would only happen if the line ran
                    // twice in one call, and the single pass through this branch rules that out.
                    XmlQueryItemSequence sheetIdArg = sheetIdSeq4;
                    // generate-id of the current element. Within one transformation the same node
                    // always yields the same id and different nodes yield different ids, so the
                    // callee gets a value that identifies this element alone.
                    tableIdSeq4 = XmlQueryItemSequence.CreateOrReuse(tableIdSeq4, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(runtime.GenerateId(current), 1, runtime))));
                    // Unlike sheetId, this slot carries a real value. The ConvertRow branch for
                    // local-name index 44 fills its slot of the same name with an empty string, so
                    // only elements with index 11 hand on their own generated id.
                    XmlQueryItemSequence tableIdArg = tableIdSeq4;
                    // Single navigators are wrapped into one-item sequences because the callee's
                    // parameters are sequences. List parameters such as cellNumber are passed straight
                    // through without wrapping.
                    multilinesSeq4 = XmlQueryNodeSequence.CreateOrReuse(multilinesSeq4, multilines);
                    XmlQueryNodeSequence multilinesArg = multilinesSeq4;
                    hyperlinkStyleSeq4 = XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq4, hyperlinkStyle);
                    XmlQueryNodeSequence hyperlinkStyleArg = hyperlinkStyleSeq4;
                    contentFontsCountSeq4 = XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq4, contentFontsCount);
                    XmlQueryNodeSequence contentFontsCountArg = contentFontsCountSeq4;
                    styleFontsCountSeq4 = XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq4, styleFontsCount);
                    XmlQueryNodeSequence styleFontsCountArg = styleFontsCountSeq4;
                    cellFormatsSeq4 = XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq4, cellFormats);
                    XmlQueryNodeSequence cellFormatsArg = cellFormatsSeq4;
                    cellStylesSeq4 = XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq4, cellStyles);
                    XmlQueryNodeSequence cellStylesArg = cellStylesSeq4;
                    // checkIfConditional is the last setting WriteSheetData takes. Its sequence
                    // goes into the call directly as the final argument, without an Arg alias, and
                    // refers to the same object either way.
                    checkIfConditionalSeq4 = XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq4, CheckIfConditional);
                    // The argument order must follow WriteSheetData's parameter list exactly. Most slots share
                    // the same sequence type, so swapping two of them still compiles and silently
                    // changes the result.
                    SpreadsheetConverter2Oox.WriteSheetData(callRuntime, callContext, cellNumberArg, sheetIdArg, tableIdArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalSeq4);
                    // Returning here keeps the default branch from also running for this element.
                    // Its children are therefore never walked by this method; whether they are
                    // processed at all is up to WriteSheetData.
                    return;
                }
                case 5:
                {
                    XmlQueryRuntime callRuntime = runtime;
                    XPathNavigator callContext = current;
                    colNumberSeq5 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq5, colNumber);
                    XmlQueryNodeSequence colNumberArg = colNumberSeq5;
                    resultSeq5 = XmlQueryItemSequence.CreateOrReuse(resultSeq5, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    SpreadsheetConverter2Oox.SkipSheetColumnMidPrecedence(callRuntime, callContext, colNumberArg, resultSeq5);
                    return;
                }
                case 6:
                {
                    XmlQueryRuntime callRuntime = runtime;
                    XPathNavigator callContext = current;
                    IList<XPathItem> rowNumberArg = rowNumber;
                    IList<XPathItem> cellNumberArg = cellNumber;
                    repeatIndexSeq6 = XmlQueryItemSequence.CreateOrReuse(repeatIndexSeq6, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence repeatIndexArg = repeatIndexSeq6;
                    tableColumnTagNumSeq6 = XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq6, TableColumnTagNum);
                    XmlQueryNodeSequence tableColumnTagNumArg = tableColumnTagNumSeq6;
                    mergeCellSeq6 = XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq6, MergeCell);
                    XmlQueryNodeSequence mergeCellArg = mergeCellSeq6;
                    mergeCellStyleSeq6 = XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq6, MergeCellStyle);
                    XmlQueryNodeSequence mergeCellStyleArg = mergeCellStyleSeq6;
                    unusedRowParam1Seq6 = XmlQueryItemSequence.CreateOrReuse(unusedRowParam1Seq6, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence unusedRowParam1Arg = unusedRowParam1Seq6;
                    unusedRowParam2Seq6 = XmlQueryItemSequence.CreateOrReuse(unusedRowParam2Seq6, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence unusedRowParam2Arg = unusedRowParam2Seq6;
                    IList<XPathItem> unusedCellParamArg = unusedCellParam;
                    tableIdSeq6 = XmlQueryItemSequence.CreateOrReuse(tableIdSeq6, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence tableIdArg = tableIdSeq6;
                    multilinesSeq6 = XmlQueryNodeSequence.CreateOrReuse(multilinesSeq6, multilines);
                    XmlQueryNodeSequence multilinesArg = multilinesSeq6;
                    hyperlinkStyleSeq6 = XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq6, hyperlinkStyle);
                    XmlQueryNodeSequence hyperlinkStyleArg = hyperlinkStyleSeq6;
                    contentFontsCountSeq6 = XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq6, contentFontsCount);
                    XmlQueryNodeSequence contentFontsCountArg = contentFontsCountSeq6;
                    styleFontsCountSeq6 = XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq6, styleFontsCount);
                    XmlQueryNodeSequence styleFontsCountArg = styleFontsCountSeq6;
                    cellFormatsSeq6 = XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq6, cellFormats);
                    XmlQueryNodeSequence cellFormatsArg = cellFormatsSeq6;
                    cellStylesSeq6 = XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq6, cellStyles);
                    XmlQueryNodeSequence cellStylesArg = cellStylesSeq6;
                    checkIfConditionalSeq6 = XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq6, CheckIfConditional);
                    XmlQueryNodeSequence checkIfConditionalArg = checkIfConditionalSeq6;
                    pivotCellsSeq6 = XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq6, pivotCells);
                    SpreadsheetConverter2Oox.ConvertRowMidPrecedence(callRuntime, callContext, rowNumberArg, cellNumberArg, repeatIndexArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, unusedRowParam1Arg, unusedRowParam2Arg, unusedCellParamArg, tableIdArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq6);
                    return;
                }
                case 7:
                {
                    XmlQueryRuntime callRuntime = runtime;
                    XPathNavigator callContext = current;
                    colNumberSeq7 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq7, colNumber);
                    XmlQueryNodeSequence colNumberArg = colNumberSeq7;
                    IList<XPathItem> rowNumberArg = rowNumber;
                    IList<XPathItem> cellNumberArg = cellNumber;
                    tableColumnTagNumSeq7 = XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq7, TableColumnTagNum);
                    XmlQueryNodeSequence tableColumnTagNumArg = tableColumnTagNumSeq7;
                    mergeCellSeq7 = XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq7, MergeCell);
                    XmlQueryNodeSequence mergeCellArg = mergeCellSeq7;
                    mergeCellStyleSeq7 = XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq7, MergeCellStyle);
                    XmlQueryNodeSequence mergeCellStyleArg = mergeCellStyleSeq7;
                    multilinesSeq7 = XmlQueryNodeSequence.CreateOrReuse(multilinesSeq7, multilines);
                    XmlQueryNodeSequence multilinesArg = multilinesSeq7;
                    hyperlinkStyleSeq7 = XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq7, hyperlinkStyle);
                    XmlQueryNodeSequence hyperlinkStyleArg = hyperlinkStyleSeq7;
                    contentFontsCountSeq7 = XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq7, contentFontsCount);
                    XmlQueryNodeSequence contentFontsCountArg = contentFontsCountSeq7;
                    styleFontsCountSeq7 = XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq7, styleFontsCount);
                    XmlQueryNodeSequence styleFontsCountArg = styleFontsCountSeq7;
                    cellFormatsSeq7 = XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq7, cellFormats);
                    XmlQueryNodeSequence cellFormatsArg = cellFormatsSeq7;
                    cellStylesSeq7 = XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq7, cellStyles);
                    XmlQueryNodeSequence cellStylesArg = cellStylesSeq7;
                    checkIfConditionalSeq7 = XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq7, CheckIfConditional);
                    XmlQueryNodeSequence checkIfConditionalArg = checkIfConditionalSeq7;
                    pivotCellsSeq7 = XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq7, pivotCells);
                    SpreadsheetConverter2Oox.ConvertCellMidPrecedence(callRuntime, callContext, colNumberArg, rowNumberArg, cellNumberArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq7);
                    return;
                }
                case 8:
                {
                    XmlQueryRuntime callRuntime = runtime;
                    XPathNavigator callContext = current;
                    colNumberSeq8 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq8, colNumber);
                    XmlQueryNodeSequence colNumberArg = colNumberSeq8;
                    IList<XPathItem> rowNumberArg = rowNumber;
                    IList<XPathItem> cellNumberArg = cellNumber;
                    tableColumnTagNumSeq8 = XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq8, TableColumnTagNum);
                    XmlQueryNodeSequence tableColumnTagNumArg = tableColumnTagNumSeq8;
                    mergeCellSeq8 = XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq8, MergeCell);
                    XmlQueryNodeSequence mergeCellArg = mergeCellSeq8;
                    mergeCellStyleSeq8 = XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq8, MergeCellStyle);
                    XmlQueryNodeSequence mergeCellStyleArg = mergeCellStyleSeq8;
                    multilinesSeq8 = XmlQueryNodeSequence.CreateOrReuse(multilinesSeq8, multilines);
                    XmlQueryNodeSequence multilinesArg = multilinesSeq8;
                    hyperlinkStyleSeq8 = XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq8, hyperlinkStyle);
                    XmlQueryNodeSequence hyperlinkStyleArg = hyperlinkStyleSeq8;
                    contentFontsCountSeq8 = XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq8, contentFontsCount);
                    XmlQueryNodeSequence contentFontsCountArg = contentFontsCountSeq8;
                    styleFontsCountSeq8 = XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq8, styleFontsCount);
                    XmlQueryNodeSequence styleFontsCountArg = styleFontsCountSeq8;
                    cellFormatsSeq8 = XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq8, cellFormats);
                    XmlQueryNodeSequence cellFormatsArg = cellFormatsSeq8;
                    cellStylesSeq8 = XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq8, cellStyles);
                    XmlQueryNodeSequence cellStylesArg = cellStylesSeq8;
                    checkIfConditionalSeq8 = XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq8, CheckIfConditional);
                    XmlQueryNodeSequence checkIfConditionalArg = checkIfConditionalSeq8;
                    pivotCellsSeq8 = XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq8, pivotCells);
                    SpreadsheetConverter2Oox.ConvertCellMidPrecedence(callRuntime, callContext, colNumberArg, rowNumberArg, cellNumberArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq8);
                    return;
                }
                // Element with local-name index 134. Only colNumber and an empty-string default are
                // forwarded, so none of the other settings reach SkipSheetColumn.
                case 9:
                {
                    XmlQueryRuntime callRuntime = runtime;
                    XPathNavigator callContext = current;
                    // colNumber is a single navigator, so it is wrapped in a new one-item sequence
                    // to fit the callee's sequence-typed parameter.
                    colNumberSeq9 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq9, colNumber);
                    XmlQueryNodeSequence colNumberArg = colNumberSeq9;
                    // The empty default goes to the callee as resultSeq9 itself, with no Arg alias
                    // in between.
                    resultSeq9 = XmlQueryItemSequence.CreateOrReuse(resultSeq9, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    // SkipSheetColumn gets exactly four arguments: the runtime, this element as
                    // its context, the wrapped colNumber and the empty default.
                    SpreadsheetConverter2Oox.SkipSheetColumn(callRuntime, callContext, colNumberArg, resultSeq9);
                    // As in every named branch, the return stops the default rules from walking
                    // this element's children here.
                    return;
                }
                // Element with local-name index 44. ConvertRow takes the full twenty-argument list, but colNumber
                // is not among them. Four slots get empty-string defaults in place of caller
                // values.
                case 10:
                {
                    // ConvertRow runs with this element as its context node, through the same
                    // runtime and therefore the same output.
                    XmlQueryRuntime callRuntime = runtime;
                    XPathNavigator callContext = current;
                    // rowNumber and cellNumber are list references and are handed on as they are.
                    // The callee reads the very items the caller supplied, with no wrapping into a
                    // new sequence.
                    IList<XPathItem> rowNumberArg = rowNumber;
                    IList<XPathItem> cellNumberArg = cellNumber;
                    // Empty-string default; the same holds for the three other item slots filled
                    // below.
                    repeatIndexSeq10 = XmlQueryItemSequence.CreateOrReuse(repeatIndexSeq10, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence repeatIndexArg = repeatIndexSeq10;
                    // TableColumnTagNum, MergeCell and MergeCellStyle are single navigators, so
                    // each gets its own new one-item sequence. They come in the order ConvertRow
                    // expects, right after the repeat-index default.
                    tableColumnTagNumSeq10 = XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq10, TableColumnTagNum);
                    XmlQueryNodeSequence tableColumnTagNumArg = tableColumnTagNumSeq10;
                    mergeCellSeq10 = XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq10, MergeCell);
                    XmlQueryNodeSequence mergeCellArg = mergeCellSeq10;
                    mergeCellStyleSeq10 = XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq10, MergeCellStyle);
                    XmlQueryNodeSequence mergeCellStyleArg = mergeCellStyleSeq10;
                    unusedRowParam1Seq10 = XmlQueryItemSequence.CreateOrReuse(unusedRowParam1Seq10, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence unusedRowParam1Arg = unusedRowParam1Seq10;
                    unusedRowParam2Seq10 = XmlQueryItemSequence.CreateOrReuse(unusedRowParam2Seq10, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence unusedRowParam2Arg = unusedRowParam2Seq10;
                    // unusedCellParam is a list and goes through as given, between the two groups of defaults,
                    // matching its position in ConvertRow's parameters.
                    IList<XPathItem> unusedCellParamArg = unusedCellParam;
                    // The tableId slot gets the fourth and last empty default. It sits after
                    // unusedCellParam and before the node settings.
                    tableIdSeq10 = XmlQueryItemSequence.CreateOrReuse(tableIdSeq10, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence tableIdArg = tableIdSeq10;
                    // From multilines through pivotCells, eight caller settings each get a new
                    // one-item sequence. They follow the same order as in the ConvertCellAndNext
                    // branches.
                    multilinesSeq10 = XmlQueryNodeSequence.CreateOrReuse(multilinesSeq10, multilines);
                    XmlQueryNodeSequence multilinesArg = multilinesSeq10;
                    hyperlinkStyleSeq10 = XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq10, hyperlinkStyle);
                    XmlQueryNodeSequence hyperlinkStyleArg = hyperlinkStyleSeq10;
                    contentFontsCountSeq10 = XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq10, contentFontsCount);
                    XmlQueryNodeSequence contentFontsCountArg = contentFontsCountSeq10;
                    styleFontsCountSeq10 = XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq10, styleFontsCount);
                    XmlQueryNodeSequence styleFontsCountArg = styleFontsCountSeq10;
                    cellFormatsSeq10 = XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq10, cellFormats);
                    XmlQueryNodeSequence cellFormatsArg = cellFormatsSeq10;
                    cellStylesSeq10 = XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq10, cellStyles);
                    XmlQueryNodeSequence cellStylesArg = cellStylesSeq10;
                    checkIfConditionalSeq10 = XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq10, CheckIfConditional);
                    XmlQueryNodeSequence checkIfConditionalArg = checkIfConditionalSeq10;
                    // pivotCells is wrapped like the others but handed to ConvertRow as
                    // pivotCellsSeq10 itself, as the twentieth and last argument.
                    pivotCellsSeq10 = XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq10, pivotCells);
                    // The position of every argument matters: rowNumber, cellNumber, then a default, TableColumnTagNum, MergeCell, MergeCellStyle,
                    // two defaults, unusedCellParam, a default, and multilines through pivotCells. Same-typed slots swapped by
                    // mistake still compile.
                    SpreadsheetConverter2Oox.ConvertRow(callRuntime, callContext, rowNumberArg, cellNumberArg, repeatIndexArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, unusedRowParam1Arg, unusedRowParam2Arg, unusedCellParamArg, tableIdArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq10);
                    // The return ends the dispatch for this element, so only ConvertRow decides
                    // what happens to its children.
                    return;
                }
                // Element with local-name index 77. This branch and the one for index 19 both call
                // ConvertCellAndNext with the same argument layout. A change to ConvertCellAndNext's parameters must be made in
                // both branches.
                case 11:
                {
                    // Unlike the ConvertRow branch, this branch forwards colNumber and fills no
                    // empty defaults: every argument after the context comes from the caller.
                    XmlQueryRuntime callRuntime = runtime;
                    XPathNavigator callContext = current;
                    // colNumber leads the settings here, because ConvertCellAndNext takes it
                    // before rowNumber and cellNumber.
                    colNumberSeq11 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq11, colNumber);
                    XmlQueryNodeSequence colNumberArg = colNumberSeq11;
                    // The two list settings are passed by reference without wrapping, exactly as
                    // in the other branches that forward them.
                    IList<XPathItem> rowNumberArg = rowNumber;
                    IList<XPathItem> cellNumberArg = cellNumber;
                    tableColumnTagNumSeq11 = XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq11, TableColumnTagNum);
                    XmlQueryNodeSequence tableColumnTagNumArg = tableColumnTagNumSeq11;
                    mergeCellSeq11 = XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq11, MergeCell);
                    XmlQueryNodeSequence mergeCellArg = mergeCellSeq11;
                    mergeCellStyleSeq11 = XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq11, MergeCellStyle);
                    XmlQueryNodeSequence mergeCellStyleArg = mergeCellStyleSeq11;
                    multilinesSeq11 = XmlQueryNodeSequence.CreateOrReuse(multilinesSeq11, multilines);
                    XmlQueryNodeSequence multilinesArg = multilinesSeq11;
                    hyperlinkStyleSeq11 = XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq11, hyperlinkStyle);
                    XmlQueryNodeSequence hyperlinkStyleArg = hyperlinkStyleSeq11;
                    contentFontsCountSeq11 = XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq11, contentFontsCount);
                    XmlQueryNodeSequence contentFontsCountArg = contentFontsCountSeq11;
                    styleFontsCountSeq11 = XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq11, styleFontsCount);
                    XmlQueryNodeSequence styleFontsCountArg = styleFontsCountSeq11;
                    cellFormatsSeq11 = XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq11, cellFormats);
                    XmlQueryNodeSequence cellFormatsArg = cellFormatsSeq11;
                    cellStylesSeq11 = XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq11, cellStyles);
                    XmlQueryNodeSequence cellStylesArg = cellStylesSeq11;
                    checkIfConditionalSeq11 = XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq11, CheckIfConditional);
                    XmlQueryNodeSequence checkIfConditionalArg = checkIfConditionalSeq11;
                    // pivotCellsSeq11 goes straight into the call as the sixteenth argument,
                    // without an Arg alias.
                    pivotCellsSeq11 = XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq11, pivotCells);
                    // unusedCellParam is the one incoming setting this branch leaves out. The
                    // other fourteen reach ConvertCellAndNext, after the runtime and the context
                    // element.
                    SpreadsheetConverter2Oox.ConvertCellAndNext(callRuntime, callContext, colNumberArg, rowNumberArg, cellNumberArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq11);
                    // The return ends the dispatch, so any walk over this element's children is
                    // left to ConvertCellAndNext.
                    return;
                }
                // Element with local-name index 19; the call is identical to the branch for index
                // 77.
                case 12:
                {
                    // This branch uses its own suffix-12 holders. Only one branch runs per call,
                    // so they never clash with the suffix-11 ones.
                    XmlQueryRuntime callRuntime = runtime;
                    XPathNavigator callContext = current;
                    colNumberSeq12 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq12, colNumber);
                    XmlQueryNodeSequence colNumberArg = colNumberSeq12;
                    IList<XPathItem> rowNumberArg = rowNumber;
                    IList<XPathItem> cellNumberArg = cellNumber;
                    tableColumnTagNumSeq12 = XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq12, TableColumnTagNum);
                    XmlQueryNodeSequence tableColumnTagNumArg = tableColumnTagNumSeq12;
                    mergeCellSeq12 = XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq12, MergeCell);
                    XmlQueryNodeSequence mergeCellArg = mergeCellSeq12;
                    mergeCellStyleSeq12 = XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq12, MergeCellStyle);
                    XmlQueryNodeSequence mergeCellStyleArg = mergeCellStyleSeq12;
                    multilinesSeq12 = XmlQueryNodeSequence.CreateOrReuse(multilinesSeq12, multilines);
                    XmlQueryNodeSequence multilinesArg = multilinesSeq12;
                    hyperlinkStyleSeq12 = XmlQueryNodeSequence.CreateOrReuse(hyperlinkStyleSeq12, hyperlinkStyle);
                    XmlQueryNodeSequence hyperlinkStyleArg = hyperlinkStyleSeq12;
                    contentFontsCountSeq12 = XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSeq12, contentFontsCount);
                    XmlQueryNodeSequence contentFontsCountArg = contentFontsCountSeq12;
                    styleFontsCountSeq12 = XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSeq12, styleFontsCount);
                    XmlQueryNodeSequence styleFontsCountArg = styleFontsCountSeq12;
                    cellFormatsSeq12 = XmlQueryNodeSequence.CreateOrReuse(cellFormatsSeq12, cellFormats);
                    XmlQueryNodeSequence cellFormatsArg = cellFormatsSeq12;
                    cellStylesSeq12 = XmlQueryNodeSequence.CreateOrReuse(cellStylesSeq12, cellStyles);
                    XmlQueryNodeSequence cellStylesArg = cellStylesSeq12;
                    checkIfConditionalSeq12 = XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq12, CheckIfConditional);
                    XmlQueryNodeSequence checkIfConditionalArg = checkIfConditionalSeq12;
                    pivotCellsSeq12 = XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq12, pivotCells);
                    // Same sixteen arguments in the same order as the branch for index 77.
                    // pivotCellsSeq12 again goes in without an Arg alias.
                    SpreadsheetConverter2Oox.ConvertCellAndNext(callRuntime, callContext, colNumberArg, rowNumberArg, cellNumberArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq12);
                    // Returning here prevents the fallback rules below from also running for this
                    // element.
                    return;
                }
                // Of the values the switch expression can produce (-1, 4, 9, 10, 11 and 12), only
                // -1 has no case label, so -1 is the only way into this branch.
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
                    // Root is 0 and Element is 1, so 1 << 0 = 1 and 1 << 1 = 2; both give 0
                    // against 508 and descend. Whitespace is 6, so 1 << 6 = 64; 64 & 508 = 64
                    // means no descent, and 64 & 395 = 0 means its text is written.
                    // SignificantWhitespace is 5, so 1 << 5 = 32; 32 & 395 = 0 means it is written
                    // too. A node that fails both tests returns here with no output and no
                    // recursion.
                    return;
                }
            }
        }
    }

#pragma warning restore 1591
