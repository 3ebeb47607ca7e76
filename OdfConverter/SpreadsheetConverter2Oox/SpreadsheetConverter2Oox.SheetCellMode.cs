/*
 * Chooses the rule for one node of a sheet from its node type and, for elements, its name, and
 * hands that rule the cell parameters the caller supplied. Each case wraps the caller's navigators
 * in new node sequences and fills the slots it has no caller value for with newly built atomic
 * string items. It then makes exactly one call and returns, and nothing is kept from one call to
 * the next. Root nodes and elements with no matching name have their children passed one by one to
 * ApplyTemplatesSheet. Attribute, text and whitespace nodes have their string value written to the
 * runtime's output, and the other node kinds produce nothing.
 */
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Sends the next cell of a row (ConvertCellAndNext passes it) to the rule matching its element
    /// name, with the cell parameters. unusedParam is always empty and no rule receives it.
    /// </summary>
    private static void ApplyTemplatesWithCellParams(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator colNumber, IList<XPathItem> rowNumber, XPathNavigator cellNumber, XPathNavigator unusedParam, XPathNavigator TableColumnTagNum, XPathNavigator MergeCell, XPathNavigator MergeCellStyle, XPathNavigator multilines, XPathNavigator hyperlinkStyle, XPathNavigator contentFontsCount, XPathNavigator styleFontsCount, XPathNavigator cellFormats, XPathNavigator cellStyles, XPathNavigator CheckIfConditional, XPathNavigator pivotCells) {
      // The output writer is used only by the text-copy branch below.
      XmlQueryOutput output = runtime.Output;
      // Every argument slot has its own variable, so no two arguments of one call share a sequence
      // object. All of them start out null, and CreateOrReuse allocates a new sequence when it is
      // given null.
      XmlQueryNodeSequence colNumberSeq0 = default(XmlQueryNodeSequence);
      // The number at the end of each name is the label of the case that fills it, so no two cases
      // write the same variable. A change to one case's arguments never disturbs another.
      XmlQueryItemSequence resultSeq0 = default(XmlQueryItemSequence);
      XmlQueryNodeSequence cellNumberSeq1 = default(XmlQueryNodeSequence);
      XmlQueryItemSequence repeatIndexSeq1 = default(XmlQueryItemSequence);
      // Node sequences each wrap one of the caller's navigators. Item sequences hold atomic items,
      // which is why the fixed string items and the generated id are stored in
      // XmlQueryItemSequence variables and not node sequences.
      XmlQueryNodeSequence tableColumnTagNumSeq1 = default(XmlQueryNodeSequence), mergeCellSeq1 = default(XmlQueryNodeSequence), mergeCellStyleSeq1 = default(XmlQueryNodeSequence);
      XmlQueryItemSequence unusedRowParam1Seq1 = default(XmlQueryItemSequence), unusedRowParam2Seq1 = default(XmlQueryItemSequence), unusedCellParamSeq1 = default(XmlQueryItemSequence), tableIdSeq1 = default(XmlQueryItemSequence);
      // These are locals and only one case runs per call, so each variable is assigned at most
      // once. Every CreateOrReuse below therefore receives null and builds a new sequence, and no
      // sequence outlives the call or carries into a later one.
      XmlQueryNodeSequence multilinesSeq1 = default(XmlQueryNodeSequence), hyperlinkStyleSeq1 = default(XmlQueryNodeSequence), contentFontsCountSeq1 = default(XmlQueryNodeSequence), styleFontsCountSeq1 = default(XmlQueryNodeSequence), cellFormatsSeq1 = default(XmlQueryNodeSequence), cellStylesSeq1 = default(XmlQueryNodeSequence), checkIfConditionalSeq1 = default(XmlQueryNodeSequence), pivotCellsSeq1 = default(XmlQueryNodeSequence), colNumberSeq2 = default(XmlQueryNodeSequence), cellNumberSeq2 = default(XmlQueryNodeSequence), tableColumnTagNumSeq2 = default(XmlQueryNodeSequence), mergeCellSeq2 = default(XmlQueryNodeSequence), mergeCellStyleSeq2 = default(XmlQueryNodeSequence), multilinesSeq2 = default(XmlQueryNodeSequence), hyperlinkStyleSeq2 = default(XmlQueryNodeSequence), contentFontsCountSeq2 = default(XmlQueryNodeSequence), styleFontsCountSeq2 = default(XmlQueryNodeSequence), cellFormatsSeq2 = default(XmlQueryNodeSequence), cellStylesSeq2 = default(XmlQueryNodeSequence), checkIfConditionalSeq2 = default(XmlQueryNodeSequence), pivotCellsSeq2 = default(XmlQueryNodeSequence), colNumberSeq3 = default(XmlQueryNodeSequence), cellNumberSeq3 = default(XmlQueryNodeSequence), tableColumnTagNumSeq3 = default(XmlQueryNodeSequence), mergeCellSeq3 = default(XmlQueryNodeSequence), mergeCellStyleSeq3 = default(XmlQueryNodeSequence), multilinesSeq3 = default(XmlQueryNodeSequence), hyperlinkStyleSeq3 = default(XmlQueryNodeSequence), contentFontsCountSeq3 = default(XmlQueryNodeSequence), styleFontsCountSeq3 = default(XmlQueryNodeSequence), cellFormatsSeq3 = default(XmlQueryNodeSequence), cellStylesSeq3 = default(XmlQueryNodeSequence), checkIfConditionalSeq3 = default(XmlQueryNodeSequence), pivotCellsSeq3 = default(XmlQueryNodeSequence), cellNumberSeq4 = default(XmlQueryNodeSequence);
      // These are the two item slots of case 4. Only tableIdSeq4 gets a value computed from
      // current; sheetIdSeq4 gets a fixed item like the other cases' item slots.
      XmlQueryItemSequence sheetIdSeq4 = default(XmlQueryItemSequence), tableIdSeq4 = default(XmlQueryItemSequence);
      XmlQueryNodeSequence multilinesSeq4 = default(XmlQueryNodeSequence), hyperlinkStyleSeq4 = default(XmlQueryNodeSequence), contentFontsCountSeq4 = default(XmlQueryNodeSequence), styleFontsCountSeq4 = default(XmlQueryNodeSequence), cellFormatsSeq4 = default(XmlQueryNodeSequence), cellStylesSeq4 = default(XmlQueryNodeSequence), checkIfConditionalSeq4 = default(XmlQueryNodeSequence), colNumberSeq5 = default(XmlQueryNodeSequence);
      XmlQueryItemSequence resultSeq5 = default(XmlQueryItemSequence);
      XmlQueryNodeSequence cellNumberSeq6 = default(XmlQueryNodeSequence);
      XmlQueryItemSequence repeatIndexSeq6 = default(XmlQueryItemSequence);
      XmlQueryNodeSequence tableColumnTagNumSeq6 = default(XmlQueryNodeSequence), mergeCellSeq6 = default(XmlQueryNodeSequence), mergeCellStyleSeq6 = default(XmlQueryNodeSequence);
      XmlQueryItemSequence unusedRowParam1Seq6 = default(XmlQueryItemSequence), unusedRowParam2Seq6 = default(XmlQueryItemSequence), unusedCellParamSeq6 = default(XmlQueryItemSequence), tableIdSeq6 = default(XmlQueryItemSequence);
      XmlQueryNodeSequence multilinesSeq6 = default(XmlQueryNodeSequence), hyperlinkStyleSeq6 = default(XmlQueryNodeSequence), contentFontsCountSeq6 = default(XmlQueryNodeSequence), styleFontsCountSeq6 = default(XmlQueryNodeSequence), cellFormatsSeq6 = default(XmlQueryNodeSequence), cellStylesSeq6 = default(XmlQueryNodeSequence), checkIfConditionalSeq6 = default(XmlQueryNodeSequence), pivotCellsSeq6 = default(XmlQueryNodeSequence), colNumberSeq7 = default(XmlQueryNodeSequence), cellNumberSeq7 = default(XmlQueryNodeSequence), tableColumnTagNumSeq7 = default(XmlQueryNodeSequence), mergeCellSeq7 = default(XmlQueryNodeSequence), mergeCellStyleSeq7 = default(XmlQueryNodeSequence), multilinesSeq7 = default(XmlQueryNodeSequence), hyperlinkStyleSeq7 = default(XmlQueryNodeSequence), contentFontsCountSeq7 = default(XmlQueryNodeSequence), styleFontsCountSeq7 = default(XmlQueryNodeSequence), cellFormatsSeq7 = default(XmlQueryNodeSequence), cellStylesSeq7 = default(XmlQueryNodeSequence), checkIfConditionalSeq7 = default(XmlQueryNodeSequence), pivotCellsSeq7 = default(XmlQueryNodeSequence), colNumberSeq8 = default(XmlQueryNodeSequence), cellNumberSeq8 = default(XmlQueryNodeSequence), tableColumnTagNumSeq8 = default(XmlQueryNodeSequence), mergeCellSeq8 = default(XmlQueryNodeSequence), mergeCellStyleSeq8 = default(XmlQueryNodeSequence), multilinesSeq8 = default(XmlQueryNodeSequence), hyperlinkStyleSeq8 = default(XmlQueryNodeSequence), contentFontsCountSeq8 = default(XmlQueryNodeSequence), styleFontsCountSeq8 = default(XmlQueryNodeSequence), cellFormatsSeq8 = default(XmlQueryNodeSequence), cellStylesSeq8 = default(XmlQueryNodeSequence), checkIfConditionalSeq8 = default(XmlQueryNodeSequence), pivotCellsSeq8 = default(XmlQueryNodeSequence), colNumberSeq9 = default(XmlQueryNodeSequence);
      XmlQueryItemSequence resultSeq9 = default(XmlQueryItemSequence);
      XmlQueryNodeSequence cellNumberSeq10 = default(XmlQueryNodeSequence);
      XmlQueryItemSequence repeatIndexSeq10 = default(XmlQueryItemSequence);
      XmlQueryNodeSequence tableColumnTagNumSeq10 = default(XmlQueryNodeSequence), mergeCellSeq10 = default(XmlQueryNodeSequence), mergeCellStyleSeq10 = default(XmlQueryNodeSequence);
      XmlQueryItemSequence unusedRowParam1Seq10 = default(XmlQueryItemSequence), unusedRowParam2Seq10 = default(XmlQueryItemSequence), unusedCellParamSeq10 = default(XmlQueryItemSequence), tableIdSeq10 = default(XmlQueryItemSequence);
      XmlQueryNodeSequence multilinesSeq10 = default(XmlQueryNodeSequence), hyperlinkStyleSeq10 = default(XmlQueryNodeSequence), contentFontsCountSeq10 = default(XmlQueryNodeSequence), styleFontsCountSeq10 = default(XmlQueryNodeSequence), cellFormatsSeq10 = default(XmlQueryNodeSequence), cellStylesSeq10 = default(XmlQueryNodeSequence), checkIfConditionalSeq10 = default(XmlQueryNodeSequence), pivotCellsSeq10 = default(XmlQueryNodeSequence), colNumberSeq11 = default(XmlQueryNodeSequence), cellNumberSeq11 = default(XmlQueryNodeSequence), tableColumnTagNumSeq11 = default(XmlQueryNodeSequence), mergeCellSeq11 = default(XmlQueryNodeSequence), mergeCellStyleSeq11 = default(XmlQueryNodeSequence), multilinesSeq11 = default(XmlQueryNodeSequence), hyperlinkStyleSeq11 = default(XmlQueryNodeSequence), contentFontsCountSeq11 = default(XmlQueryNodeSequence), styleFontsCountSeq11 = default(XmlQueryNodeSequence), cellFormatsSeq11 = default(XmlQueryNodeSequence), cellStylesSeq11 = default(XmlQueryNodeSequence), checkIfConditionalSeq11 = default(XmlQueryNodeSequence), pivotCellsSeq11 = default(XmlQueryNodeSequence), colNumberSeq12 = default(XmlQueryNodeSequence), cellNumberSeq12 = default(XmlQueryNodeSequence), tableColumnTagNumSeq12 = default(XmlQueryNodeSequence), mergeCellSeq12 = default(XmlQueryNodeSequence), mergeCellStyleSeq12 = default(XmlQueryNodeSequence), multilinesSeq12 = default(XmlQueryNodeSequence), hyperlinkStyleSeq12 = default(XmlQueryNodeSequence), contentFontsCountSeq12 = default(XmlQueryNodeSequence), styleFontsCountSeq12 = default(XmlQueryNodeSequence), cellFormatsSeq12 = default(XmlQueryNodeSequence), cellStylesSeq12 = default(XmlQueryNodeSequence), checkIfConditionalSeq12 = default(XmlQueryNodeSequence), pivotCellsSeq12 = default(XmlQueryNodeSequence);
      // ContentIterator is a struct, so Create sets it up in place over the children of current without
      // a separate object.
      ContentIterator children = default(ContentIterator);
      // A node that is not an element always takes the default branch. An element is compared
      // against five names from the runtime's name table, all in namespace index 10, in this
      // order: 11 selects case 4, 19 case 12, 77 case 11, 44 case 10 and 134 case 9. The first
      // match wins. An element that matches none falls to the default branch and is handled there
      // like the root.
      switch (current.NodeType != XPathNodeType.Element ? -1 : !runtime.IsQNameEqual(current, 11, 10) ? !runtime.IsQNameEqual(current, 19, 10) ? !runtime.IsQNameEqual(current, 77, 10) ? !runtime.IsQNameEqual(current, 44, 10) ? !runtime.IsQNameEqual(current, 134, 10) ? -1 : 9 : 10 : 11 : 12 : 4) {
        // Builds the same two arguments as case 9, colNumber wrapped in a node sequence followed
        // by one fixed atomic string item, but passes them to SkipSheetColumnLowPrecedence.
        case 0: {
          XmlQueryRuntime callRuntime = runtime;
          XPathNavigator callContext = current;
          // CreateOrReuse puts the single navigator into a node sequence, which is the form the
          // callee's node-sequence parameter takes.
          colNumberSeq0 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq0, colNumber);
          XmlQueryNodeSequence colNumberArg = colNumberSeq0;
          // StringToAtomicValue turns the string into an atomic item through the runtime. The cast
          // makes it an XPathItem so the single-item CreateOrReuse overload is chosen.
          resultSeq0 = XmlQueryItemSequence.CreateOrReuse(resultSeq0, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          SkipSheetColumnLowPrecedence(callRuntime, callContext, colNumberArg, resultSeq0);
          break;
        }
        // Builds the same argument list as case 10, in the same order, but passes it to
        // ConvertRowLowPrecedence.
        case 1: {
          XmlQueryRuntime callRuntime = runtime;
          XPathNavigator callContext = current;
          // rowNumber is already a list of items, so it is passed on as the caller's own object
          // without wrapping. It is the only argument handled this way, and the other cases pass
          // it the same way.
          IList<XPathItem> rowNumberArg = rowNumber;
          cellNumberSeq1 = XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq1, cellNumber);
          XmlQueryNodeSequence cellNumberArg = cellNumberSeq1;
          repeatIndexSeq1 = XmlQueryItemSequence.CreateOrReuse(repeatIndexSeq1, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          XmlQueryItemSequence repeatIndexArg = repeatIndexSeq1;
          tableColumnTagNumSeq1 = XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq1, TableColumnTagNum);
          XmlQueryNodeSequence tableColumnTagNumArg = tableColumnTagNumSeq1;
          mergeCellSeq1 = XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq1, MergeCell);
          XmlQueryNodeSequence mergeCellArg = mergeCellSeq1;
          mergeCellStyleSeq1 = XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq1, MergeCellStyle);
          XmlQueryNodeSequence mergeCellStyleArg = mergeCellStyleSeq1;
          unusedRowParam1Seq1 = XmlQueryItemSequence.CreateOrReuse(unusedRowParam1Seq1, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          XmlQueryItemSequence unusedRowParam1Arg = unusedRowParam1Seq1;
          unusedRowParam2Seq1 = XmlQueryItemSequence.CreateOrReuse(unusedRowParam2Seq1, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          XmlQueryItemSequence unusedRowParam2Arg = unusedRowParam2Seq1;
          unusedCellParamSeq1 = XmlQueryItemSequence.CreateOrReuse(unusedCellParamSeq1, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          XmlQueryItemSequence unusedCellParamArg = unusedCellParamSeq1;
          tableIdSeq1 = XmlQueryItemSequence.CreateOrReuse(tableIdSeq1, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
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
          // As in the other cases, the last argument is handed over as its sequence variable
          // directly instead of through an Arg local; the callee receives the same object either
          // way.
          ConvertRowLowPrecedence(callRuntime, callContext, rowNumberArg, cellNumberArg, repeatIndexArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, unusedRowParam1Arg, unusedRowParam2Arg, unusedCellParamArg, tableIdArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq1);
          break;
        }
        // Cases 2 and 3 build identical argument lists and both call ConvertCellLowPrecedence. The
        // order is the same as in cases 11 and 12: colNumber, rowNumber, cellNumber, the three
        // table and merge values, then multilines through pivotCells.
        case 2: {
          XmlQueryRuntime callRuntime = runtime;
          XPathNavigator callContext = current;
          colNumberSeq2 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq2, colNumber);
          XmlQueryNodeSequence colNumberArg = colNumberSeq2;
          IList<XPathItem> rowNumberArg = rowNumber;
          cellNumberSeq2 = XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq2, cellNumber);
          XmlQueryNodeSequence cellNumberArg = cellNumberSeq2;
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
          ConvertCellLowPrecedence(callRuntime, callContext, colNumberArg, rowNumberArg, cellNumberArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq2);
          break;
        }
        case 3: {
          XmlQueryRuntime callRuntime = runtime;
          XPathNavigator callContext = current;
          colNumberSeq3 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq3, colNumber);
          XmlQueryNodeSequence colNumberArg = colNumberSeq3;
          IList<XPathItem> rowNumberArg = rowNumber;
          cellNumberSeq3 = XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq3, cellNumber);
          XmlQueryNodeSequence cellNumberArg = cellNumberSeq3;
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
          ConvertCellLowPrecedence(callRuntime, callContext, colNumberArg, rowNumberArg, cellNumberArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq3);
          break;
        }
        // This is the only case that passes a value computed from current itself, not from the
        // parameters. It is also the only one that calls WriteSheetData.
        case 4: {
          XmlQueryRuntime callRuntime = runtime;
          XPathNavigator callContext = current;
          // This rule receives cellNumber, multilines through CheckIfConditional and a generated id. It does not receive colNumber,
          // rowNumber, TableColumnTagNum, MergeCell, MergeCellStyle or pivotCells.
          cellNumberSeq4 = XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq4, cellNumber);
          XmlQueryNodeSequence cellNumberArg = cellNumberSeq4;
          // Slots for which this method holds no setting get a newly built atomic string item
          // rather than a value from the caller. The other rules below fill such slots the same
          // way.
          sheetIdSeq4 = XmlQueryItemSequence.CreateOrReuse(sheetIdSeq4, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          XmlQueryItemSequence sheetIdArg = sheetIdSeq4;
          // This is generate-id of current. The same node yields the same id for the whole transform,
          // and distinct nodes yield distinct ids. The id is turned into an atomic string item so
          // it fits an item-sequence slot.
          tableIdSeq4 = XmlQueryItemSequence.CreateOrReuse(tableIdSeq4, (XPathItem)XmlILStorageConverter.StringToAtomicValue(runtime.GenerateId(current), 1, runtime));
          XmlQueryItemSequence tableIdArg = tableIdSeq4;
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
          checkIfConditionalSeq4 = XmlQueryNodeSequence.CreateOrReuse(checkIfConditionalSeq4, CheckIfConditional);
          // Arguments are matched by position, so the order of cellNumber, the two item slots and
          // then multilines through CheckIfConditional must follow WriteSheetData's parameter
          // list. Twelve arguments are passed in all, counting runtime and context.
          WriteSheetData(callRuntime, callContext, cellNumberArg, sheetIdArg, tableIdArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalSeq4);
          break;
        }
        // Builds the same two arguments as case 9 but passes them to SkipSheetColumnMidPrecedence.
        case 5: {
          XmlQueryRuntime callRuntime = runtime;
          XPathNavigator callContext = current;
          colNumberSeq5 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq5, colNumber);
          XmlQueryNodeSequence colNumberArg = colNumberSeq5;
          resultSeq5 = XmlQueryItemSequence.CreateOrReuse(resultSeq5, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          SkipSheetColumnMidPrecedence(callRuntime, callContext, colNumberArg, resultSeq5);
          break;
        }
        // Builds the same argument list as case 10, in the same order, but passes it to
        // ConvertRowMidPrecedence.
        case 6: {
          XmlQueryRuntime callRuntime = runtime;
          XPathNavigator callContext = current;
          IList<XPathItem> rowNumberArg = rowNumber;
          cellNumberSeq6 = XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq6, cellNumber);
          XmlQueryNodeSequence cellNumberArg = cellNumberSeq6;
          repeatIndexSeq6 = XmlQueryItemSequence.CreateOrReuse(repeatIndexSeq6, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          XmlQueryItemSequence repeatIndexArg = repeatIndexSeq6;
          tableColumnTagNumSeq6 = XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq6, TableColumnTagNum);
          XmlQueryNodeSequence tableColumnTagNumArg = tableColumnTagNumSeq6;
          mergeCellSeq6 = XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq6, MergeCell);
          XmlQueryNodeSequence mergeCellArg = mergeCellSeq6;
          mergeCellStyleSeq6 = XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq6, MergeCellStyle);
          XmlQueryNodeSequence mergeCellStyleArg = mergeCellStyleSeq6;
          unusedRowParam1Seq6 = XmlQueryItemSequence.CreateOrReuse(unusedRowParam1Seq6, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          XmlQueryItemSequence unusedRowParam1Arg = unusedRowParam1Seq6;
          unusedRowParam2Seq6 = XmlQueryItemSequence.CreateOrReuse(unusedRowParam2Seq6, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          XmlQueryItemSequence unusedRowParam2Arg = unusedRowParam2Seq6;
          unusedCellParamSeq6 = XmlQueryItemSequence.CreateOrReuse(unusedCellParamSeq6, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          XmlQueryItemSequence unusedCellParamArg = unusedCellParamSeq6;
          tableIdSeq6 = XmlQueryItemSequence.CreateOrReuse(tableIdSeq6, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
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
          ConvertRowMidPrecedence(callRuntime, callContext, rowNumberArg, cellNumberArg, repeatIndexArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, unusedRowParam1Arg, unusedRowParam2Arg, unusedCellParamArg, tableIdArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq6);
          break;
        }
        // Cases 7 and 8 build the same argument list as cases 11 and 12 and both call
        // ConvertCellMidPrecedence.
        case 7: {
          XmlQueryRuntime callRuntime = runtime;
          XPathNavigator callContext = current;
          colNumberSeq7 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq7, colNumber);
          XmlQueryNodeSequence colNumberArg = colNumberSeq7;
          IList<XPathItem> rowNumberArg = rowNumber;
          cellNumberSeq7 = XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq7, cellNumber);
          XmlQueryNodeSequence cellNumberArg = cellNumberSeq7;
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
          ConvertCellMidPrecedence(callRuntime, callContext, colNumberArg, rowNumberArg, cellNumberArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq7);
          break;
        }
        case 8: {
          XmlQueryRuntime callRuntime = runtime;
          XPathNavigator callContext = current;
          colNumberSeq8 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq8, colNumber);
          XmlQueryNodeSequence colNumberArg = colNumberSeq8;
          IList<XPathItem> rowNumberArg = rowNumber;
          cellNumberSeq8 = XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq8, cellNumber);
          XmlQueryNodeSequence cellNumberArg = cellNumberSeq8;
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
          ConvertCellMidPrecedence(callRuntime, callContext, colNumberArg, rowNumberArg, cellNumberArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq8);
          break;
        }
        case 9: {
          XmlQueryRuntime callRuntime = runtime;
          XPathNavigator callContext = current;
          // Only colNumber is forwarded to this rule, with one fixed atomic string item in the slot
          // after it.
          colNumberSeq9 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq9, colNumber);
          XmlQueryNodeSequence colNumberArg = colNumberSeq9;
          resultSeq9 = XmlQueryItemSequence.CreateOrReuse(resultSeq9, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          // callContext is current, the element the switch matched, so SkipSheetColumn starts from
          // that element and not from any node held in the parameters.
          SkipSheetColumn(callRuntime, callContext, colNumberArg, resultSeq9);
          break;
        }
        case 10: {
          XmlQueryRuntime callRuntime = runtime;
          XPathNavigator callContext = current;
          // This rule gets rowNumber and cellNumber but not colNumber. TableColumnTagNum, MergeCell and MergeCellStyle sit between two groups of fixed
          // atomic string items, and multilines through pivotCells follow. Nothing matches arguments by name, so
          // their order must follow ConvertRow's parameter order exactly.
          IList<XPathItem> rowNumberArg = rowNumber;
          cellNumberSeq10 = XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq10, cellNumber);
          XmlQueryNodeSequence cellNumberArg = cellNumberSeq10;
          repeatIndexSeq10 = XmlQueryItemSequence.CreateOrReuse(repeatIndexSeq10, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          XmlQueryItemSequence repeatIndexArg = repeatIndexSeq10;
          tableColumnTagNumSeq10 = XmlQueryNodeSequence.CreateOrReuse(tableColumnTagNumSeq10, TableColumnTagNum);
          XmlQueryNodeSequence tableColumnTagNumArg = tableColumnTagNumSeq10;
          mergeCellSeq10 = XmlQueryNodeSequence.CreateOrReuse(mergeCellSeq10, MergeCell);
          XmlQueryNodeSequence mergeCellArg = mergeCellSeq10;
          mergeCellStyleSeq10 = XmlQueryNodeSequence.CreateOrReuse(mergeCellStyleSeq10, MergeCellStyle);
          XmlQueryNodeSequence mergeCellStyleArg = mergeCellStyleSeq10;
          unusedRowParam1Seq10 = XmlQueryItemSequence.CreateOrReuse(unusedRowParam1Seq10, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          XmlQueryItemSequence unusedRowParam1Arg = unusedRowParam1Seq10;
          unusedRowParam2Seq10 = XmlQueryItemSequence.CreateOrReuse(unusedRowParam2Seq10, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          XmlQueryItemSequence unusedRowParam2Arg = unusedRowParam2Seq10;
          unusedCellParamSeq10 = XmlQueryItemSequence.CreateOrReuse(unusedCellParamSeq10, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          XmlQueryItemSequence unusedCellParamArg = unusedCellParamSeq10;
          // Unlike case 4, the tableId slot here gets a fixed item and not the generated id of
          // current. ConvertRow therefore receives the same tableId value for every element this
          // case handles.
          tableIdSeq10 = XmlQueryItemSequence.CreateOrReuse(tableIdSeq10, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          XmlQueryItemSequence tableIdArg = tableIdSeq10;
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
          pivotCellsSeq10 = XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq10, pivotCells);
          // Twenty arguments are passed: runtime, context and eighteen values. Five of them are
          // fixed items built just above: repeatIndex, the three unused slots and tableId. Adding
          // or removing a parameter of ConvertRow means reworking this whole list.
          ConvertRow(callRuntime, callContext, rowNumberArg, cellNumberArg, repeatIndexArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, unusedRowParam1Arg, unusedRowParam2Arg, unusedCellParamArg, tableIdArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq10);
          break;
        }
        case 11: {
          XmlQueryRuntime callRuntime = runtime;
          XPathNavigator callContext = current;
          // Cases 11 and 12 send two element names to ConvertCellAndNext with identical argument lists. Any
          // difference in their output can only come from ConvertCellAndNext reading current itself.
          colNumberSeq11 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq11, colNumber);
          XmlQueryNodeSequence colNumberArg = colNumberSeq11;
          IList<XPathItem> rowNumberArg = rowNumber;
          cellNumberSeq11 = XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq11, cellNumber);
          XmlQueryNodeSequence cellNumberArg = cellNumberSeq11;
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
          pivotCellsSeq11 = XmlQueryNodeSequence.CreateOrReuse(pivotCellsSeq11, pivotCells);
          // ConvertCellAndNext is called here and in case 12 with arguments matched by position. A
          // change to its parameter list must be made at both call sites.
          ConvertCellAndNext(callRuntime, callContext, colNumberArg, rowNumberArg, cellNumberArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq11);
          break;
        }
        case 12: {
          XmlQueryRuntime callRuntime = runtime;
          XPathNavigator callContext = current;
          colNumberSeq12 = XmlQueryNodeSequence.CreateOrReuse(colNumberSeq12, colNumber);
          XmlQueryNodeSequence colNumberArg = colNumberSeq12;
          IList<XPathItem> rowNumberArg = rowNumber;
          cellNumberSeq12 = XmlQueryNodeSequence.CreateOrReuse(cellNumberSeq12, cellNumber);
          XmlQueryNodeSequence cellNumberArg = cellNumberSeq12;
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
          // The call ends the case, and break then returns to the caller. Any further cells are
          // reached only through what ConvertCellAndNext does itself.
          ConvertCellAndNext(callRuntime, callContext, colNumberArg, rowNumberArg, cellNumberArg, tableColumnTagNumArg, mergeCellArg, mergeCellStyleArg, multilinesArg, hyperlinkStyleArg, contentFontsCountArg, styleFontsCountArg, cellFormatsArg, cellStylesArg, checkIfConditionalArg, pivotCellsSeq12);
          break;
        }
        // Nodes that fail the first test meet a second mask, 395, which has bits 0, 1, 3, 7 and 8
        // set. It lets through only Attribute (2), Text (4), SignificantWhitespace (5) and
        // Whitespace (6), and their string value is written. Namespace, ProcessingInstruction and
        // Comment nodes pass neither test and write nothing. For a Text node, 1 << 4 = 16; 16 &
        // 508 = 16, so the child loop is skipped, and 16 & 395 = 0, so the text is written.
        default: {
          // 508 sets bits 2 to 8 of the XPathNodeType values (Attribute through Comment). A zero
          // result therefore leaves only Root (0) and Element (1), and these nodes get their
          // children processed. For an element that no case matched, 1 << 1 = 2 and 2 & 508 = 0.
          // The & 31 keeps the shift count within the 32 bits of an int.
          if (((1 << ((int)current.NodeType & 31)) & 508) == 0) {
            // Create sets up the iterator over current's children; it does not yet stand on a
            // child. The loop calls MoveNext before reading Current and stops once MoveNext
            // returns false.
            children.Create(current);
            // The children are dispatched one at a time in the order the iterator returns them, so
            // their output appears in that same order.
            while (children.MoveNext()) {
              // ApplyTemplatesSheet receives only the runtime and the child, so none of this method's parameters
              // reach the children on this path, and each child has its rule chosen afresh. A node
              // with no children writes nothing here.
              ApplyTemplatesSheet(runtime, children.Current);
            }
          }
          else if (((1 << ((int)current.NodeType & 31)) & 395) == 0) {
            // current.Value is the node's string value, and it is emitted as text content, not as
            // markup.
            output.WriteString(current.Value);
          }
          // Every branch ends in break, so one call produces at most one rule call, one pass over
          // the children or one text write. The method returns nothing; all output goes through
          // the callees or the runtime's writer.
          break;
        }
      }
    }
}
