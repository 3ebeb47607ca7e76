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
      // Each argument below is built in a new sequence (CreateOrReuse allocates one when given
      // null), so no two arguments of one call share a sequence object.
      // ContentIterator is a struct, so Create sets it up in place over the children of current
      // without a separate object.
      ContentIterator children = default(ContentIterator);
      // A node that is not an element always takes the default branch. An element is compared
      // against five names from the runtime's name table, all in namespace index 10, in this
      // order: 11 selects case 4, 19 case 12, 77 case 11, 44 case 10 and 134 case 9. The first
      // match wins. An element that matches none falls to the default branch and is handled there
      // like the root.
      switch (current.NodeType != XPathNodeType.Element ? -1 : !runtime.IsQNameEqual(current, 11, 10) ? !runtime.IsQNameEqual(current, 19, 10) ? !runtime.IsQNameEqual(current, 77, 10) ? !runtime.IsQNameEqual(current, 44, 10) ? !runtime.IsQNameEqual(current, 134, 10) ? -1 : 9 : 10 : 11 : 12 : 4) {
        case 0: {
          SkipSheetColumnLowPrecedence(runtime, current,
              XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
          break;
        }
        case 1: {
          ConvertRowLowPrecedence(runtime, current,
              rowNumber,
              XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
              XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
              XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
              XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
              XmlQueryNodeSequence.CreateOrReuse(null, multilines),
              XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
              XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
              XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
              XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
              XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
              XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
              XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
          break;
        }
        case 2: {
          ConvertCellLowPrecedence(runtime, current,
              XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
              rowNumber,
              XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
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
          break;
        }
        case 3: {
          ConvertCellLowPrecedence(runtime, current,
              XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
              rowNumber,
              XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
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
          break;
        }
        case 4: {
          // This rule receives cellNumber, multilines through CheckIfConditional and a generated
          // id. It does not receive colNumber, rowNumber, TableColumnTagNum, MergeCell,
          // MergeCellStyle or pivotCells.
          // Slots for which this method holds no setting get a newly built atomic string item
          // rather than a value from the caller. The other rules fill such slots the same way.
          // The id is generate-id of current. The same node yields the same id for the whole
          // transform, and distinct nodes yield distinct ids. The id is turned into an atomic
          // string item so it fits an item-sequence slot.
          WriteSheetData(runtime, current,
              XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(runtime.GenerateId(current), 1, runtime)),
              XmlQueryNodeSequence.CreateOrReuse(null, multilines),
              XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
              XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
              XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
              XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
              XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
              XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional));
          break;
        }
        case 5: {
          SkipSheetColumnMidPrecedence(runtime, current,
              XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
          break;
        }
        case 6: {
          ConvertRowMidPrecedence(runtime, current,
              rowNumber,
              XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
              XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
              XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
              XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
              XmlQueryNodeSequence.CreateOrReuse(null, multilines),
              XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
              XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
              XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
              XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
              XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
              XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
              XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
          break;
        }
        case 7: {
          ConvertCellMidPrecedence(runtime, current,
              XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
              rowNumber,
              XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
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
          break;
        }
        case 8: {
          ConvertCellMidPrecedence(runtime, current,
              XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
              rowNumber,
              XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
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
          break;
        }
        case 9: {
          // Only colNumber is forwarded to this rule, with one fixed atomic string item in the slot
          // after it.
          SkipSheetColumn(runtime, current,
              XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
          break;
        }
        case 10: {
          // This rule gets rowNumber and cellNumber but not colNumber. TableColumnTagNum, MergeCell
          // and MergeCellStyle sit between two groups of fixed atomic string items, and multilines
          // through pivotCells follow. Nothing matches arguments by name, so their order must
          // follow ConvertRow's parameter order exactly.
          ConvertRow(runtime, current,
              rowNumber,
              XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
              XmlQueryNodeSequence.CreateOrReuse(null, TableColumnTagNum),
              XmlQueryNodeSequence.CreateOrReuse(null, MergeCell),
              XmlQueryNodeSequence.CreateOrReuse(null, MergeCellStyle),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
              XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
              XmlQueryNodeSequence.CreateOrReuse(null, multilines),
              XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
              XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
              XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
              XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
              XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
              XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
              XmlQueryNodeSequence.CreateOrReuse(null, pivotCells));
          break;
        }
        case 11: {
          // Cases 11 and 12 send two element names to ConvertCellAndNext with identical argument lists. Any
          // difference in their output can only come from ConvertCellAndNext reading current itself.
          ConvertCellAndNext(runtime, current,
              XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
              rowNumber,
              XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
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
          break;
        }
        case 12: {
          ConvertCellAndNext(runtime, current,
              XmlQueryNodeSequence.CreateOrReuse(null, colNumber),
              rowNumber,
              XmlQueryNodeSequence.CreateOrReuse(null, cellNumber),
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
          break;
        }
        default: {
          // 508 sets bits 2 to 8 of the XPathNodeType values (Attribute through Comment). A zero
          // result therefore leaves only Root (0) and Element (1), and these nodes get their
          // children processed. For an element that no case matched, 1 << 1 = 2 and 2 & 508 = 0.
          // The & 31 keeps the shift count within the 32 bits of an int.
          if (((1 << ((int)current.NodeType & 31)) & 508) == 0) {
            children.Create(current);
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
          break;
        }
      }
    }
}
