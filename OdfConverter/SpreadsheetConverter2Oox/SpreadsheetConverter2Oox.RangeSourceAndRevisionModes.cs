using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Oox {
  
  private static void ApplyTemplatesRangeSourceFirstRow(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator var_key, XPathNavigator var_key_array, XPathNavigator var_levels, IList<XPathNavigator> var_element_list) {
    
    XmlQueryOutput output = runtime.Output;
    XmlQueryNodeSequence keySequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence keyArraySequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence levelsSequence0 = default(XmlQueryNodeSequence);
    XmlQueryItemSequence emptySequence1 = default(XmlQueryItemSequence);
    XmlQueryNodeSequence keySequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence levelsSequence1 = default(XmlQueryNodeSequence);
    XmlQueryItemSequence emptySequence2 = default(XmlQueryItemSequence);
    XmlQueryNodeSequence keySequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence levelsSequence2 = default(XmlQueryNodeSequence);
    ContentIterator contentIter = default(ContentIterator);
    switch ((node.NodeType != XPathNodeType.Element) ? (-1) : (runtime.IsQNameEqual(node, 19, 10) ? (2) : (runtime.IsQNameEqual(node, 77, 10) ? (1) : (runtime.IsQNameEqual(node, 44, 10) ? (0) : (-1))))) {
      case 0: {
        WriteRowRangeSourceNames(runtime, node, (keySequence0 = XmlQueryNodeSequence.CreateOrReuse(keySequence0, var_key)), (keyArraySequence0 = XmlQueryNodeSequence.CreateOrReuse(keyArraySequence0, var_key_array)), (levelsSequence0 = XmlQueryNodeSequence.CreateOrReuse(levelsSequence0, var_levels)), XmlILStorageConverter.NavigatorsToItems(var_element_list));
        break;
      }
      case 1: {
        WriteCoveredCellRangeSourceNames(runtime, node, (emptySequence1 = XmlQueryItemSequence.CreateOrReuse(emptySequence1, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (keySequence1 = XmlQueryNodeSequence.CreateOrReuse(keySequence1, var_key)), (levelsSequence1 = XmlQueryNodeSequence.CreateOrReuse(levelsSequence1, var_levels)), XmlILStorageConverter.NavigatorsToItems(var_element_list));
        break;
      }
      case 2: {
        WriteCellRangeSourceNames(runtime, node, (emptySequence2 = XmlQueryItemSequence.CreateOrReuse(emptySequence2, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (keySequence2 = XmlQueryNodeSequence.CreateOrReuse(keySequence2, var_key)), (levelsSequence2 = XmlQueryNodeSequence.CreateOrReuse(levelsSequence2, var_levels)), XmlILStorageConverter.NavigatorsToItems(var_element_list));
        break;
      }
      default: {
        if ((508 & (1 << ((int) node.NodeType))) == 0) {
          contentIter.Create(node);
          while (contentIter.MoveNext()) {
            ApplyTemplatesRangeSourceChildren(runtime, contentIter.Current);
          }
        }
        else if ((395 & (1 << ((int) node.NodeType))) == 0) {
          output.WriteString(node.Value);
        }
        break;
      }
    }
  }
  
  private static void ApplyTemplatesRangeSourceChildren(XmlQueryRuntime runtime, XPathNavigator node) {
    
    XmlQueryOutput output = runtime.Output;
    XmlQueryItemSequence firstSequence0 = default(XmlQueryItemSequence);
    XmlQueryItemSequence secondSequence0 = default(XmlQueryItemSequence);
    XmlQueryItemSequence thirdSequence0 = default(XmlQueryItemSequence);
    XmlQueryItemSequence fourthSequence0 = default(XmlQueryItemSequence);
    XmlQueryItemSequence firstSequence1 = default(XmlQueryItemSequence);
    XmlQueryItemSequence secondSequence1 = default(XmlQueryItemSequence);
    XmlQueryItemSequence thirdSequence1 = default(XmlQueryItemSequence);
    XmlQueryItemSequence fourthSequence1 = default(XmlQueryItemSequence);
    XmlQueryItemSequence firstSequence2 = default(XmlQueryItemSequence);
    XmlQueryItemSequence secondSequence2 = default(XmlQueryItemSequence);
    XmlQueryItemSequence thirdSequence2 = default(XmlQueryItemSequence);
    XmlQueryItemSequence fourthSequence2 = default(XmlQueryItemSequence);
    ContentIterator contentIter = default(ContentIterator);
    switch ((node.NodeType != XPathNodeType.Element) ? (-1) : (runtime.IsQNameEqual(node, 19, 10) ? (2) : (runtime.IsQNameEqual(node, 77, 10) ? (1) : (runtime.IsQNameEqual(node, 44, 10) ? (0) : (-1))))) {
      case 0: {
        WriteRowRangeSourceNames(runtime, node, (firstSequence0 = XmlQueryItemSequence.CreateOrReuse(firstSequence0, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (secondSequence0 = XmlQueryItemSequence.CreateOrReuse(secondSequence0, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (thirdSequence0 = XmlQueryItemSequence.CreateOrReuse(thirdSequence0, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (fourthSequence0 = XmlQueryItemSequence.CreateOrReuse(fourthSequence0, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
        break;
      }
      case 1: {
        WriteCoveredCellRangeSourceNames(runtime, node, (firstSequence1 = XmlQueryItemSequence.CreateOrReuse(firstSequence1, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (secondSequence1 = XmlQueryItemSequence.CreateOrReuse(secondSequence1, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (thirdSequence1 = XmlQueryItemSequence.CreateOrReuse(thirdSequence1, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (fourthSequence1 = XmlQueryItemSequence.CreateOrReuse(fourthSequence1, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
        break;
      }
      case 2: {
        WriteCellRangeSourceNames(runtime, node, (firstSequence2 = XmlQueryItemSequence.CreateOrReuse(firstSequence2, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (secondSequence2 = XmlQueryItemSequence.CreateOrReuse(secondSequence2, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (thirdSequence2 = XmlQueryItemSequence.CreateOrReuse(thirdSequence2, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (fourthSequence2 = XmlQueryItemSequence.CreateOrReuse(fourthSequence2, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
        break;
      }
      default: {
        if ((508 & (1 << ((int) node.NodeType))) == 0) {
          contentIter.Create(node);
          while (contentIter.MoveNext()) {
            ApplyTemplatesRangeSourceChildren(runtime, contentIter.Current);
          }
        }
        else if ((395 & (1 << ((int) node.NodeType))) == 0) {
          output.WriteString(node.Value);
        }
        break;
      }
    }
  }
  
  private static void ApplyTemplatesRangeSourceFirstCell(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator var_has_key_levels, IList<XPathItem> var_spreadsheet_key_array, XPathNavigator var_sheet_style_sheet, XPathNavigator var_body_style_sheet) {
    
    XmlQueryOutput output = runtime.Output;
    XmlQueryItemSequence emptySequence0 = default(XmlQueryItemSequence);
    XmlQueryNodeSequence sheetStyleSequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence bodyStyleSequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence keyLevelsSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence sheetStyleSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence bodyStyleSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence keyLevelsSequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence sheetStyleSequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence bodyStyleSequence2 = default(XmlQueryNodeSequence);
    ContentIterator contentIter = default(ContentIterator);
    switch ((node.NodeType != XPathNodeType.Element) ? (-1) : (runtime.IsQNameEqual(node, 19, 10) ? (2) : (runtime.IsQNameEqual(node, 77, 10) ? (1) : (runtime.IsQNameEqual(node, 44, 10) ? (0) : (-1))))) {
      case 0: {
        WriteRowRangeSourceNames(runtime, node, var_spreadsheet_key_array, (emptySequence0 = XmlQueryItemSequence.CreateOrReuse(emptySequence0, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (sheetStyleSequence0 = XmlQueryNodeSequence.CreateOrReuse(sheetStyleSequence0, var_sheet_style_sheet)), (bodyStyleSequence0 = XmlQueryNodeSequence.CreateOrReuse(bodyStyleSequence0, var_body_style_sheet)));
        break;
      }
      case 1: {
        WriteCoveredCellRangeSourceNames(runtime, node, (keyLevelsSequence1 = XmlQueryNodeSequence.CreateOrReuse(keyLevelsSequence1, var_has_key_levels)), var_spreadsheet_key_array, (sheetStyleSequence1 = XmlQueryNodeSequence.CreateOrReuse(sheetStyleSequence1, var_sheet_style_sheet)), (bodyStyleSequence1 = XmlQueryNodeSequence.CreateOrReuse(bodyStyleSequence1, var_body_style_sheet)));
        break;
      }
      case 2: {
        WriteCellRangeSourceNames(runtime, node, (keyLevelsSequence2 = XmlQueryNodeSequence.CreateOrReuse(keyLevelsSequence2, var_has_key_levels)), var_spreadsheet_key_array, (sheetStyleSequence2 = XmlQueryNodeSequence.CreateOrReuse(sheetStyleSequence2, var_sheet_style_sheet)), (bodyStyleSequence2 = XmlQueryNodeSequence.CreateOrReuse(bodyStyleSequence2, var_body_style_sheet)));
        break;
      }
      default: {
        if ((508 & (1 << ((int) node.NodeType))) == 0) {
          contentIter.Create(node);
          while (contentIter.MoveNext()) {
            ApplyTemplatesRangeSourceChildren(runtime, contentIter.Current);
          }
        }
        else if ((395 & (1 << ((int) node.NodeType))) == 0) {
          output.WriteString(node.Value);
        }
        break;
      }
    }
  }
  
  private static void ApplyTemplatesRangeSourceNextRow(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator var_key_array, XPathNavigator var_levels, XPathNavigator var_structure, XPathNavigator var_extend) {
    
    XmlQueryOutput output = runtime.Output;
    XmlQueryNodeSequence keyArraySequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence levelsSequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence structureSequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence extendSequence0 = default(XmlQueryNodeSequence);
    XmlQueryItemSequence emptySequence1 = default(XmlQueryItemSequence);
    XmlQueryNodeSequence keyArraySequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence structureSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence extendSequence1 = default(XmlQueryNodeSequence);
    XmlQueryItemSequence emptySequence2 = default(XmlQueryItemSequence);
    XmlQueryNodeSequence keyArraySequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence structureSequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence extendSequence2 = default(XmlQueryNodeSequence);
    ContentIterator contentIter = default(ContentIterator);
    switch ((node.NodeType != XPathNodeType.Element) ? (-1) : (runtime.IsQNameEqual(node, 19, 10) ? (2) : (runtime.IsQNameEqual(node, 77, 10) ? (1) : (runtime.IsQNameEqual(node, 44, 10) ? (0) : (-1))))) {
      case 0: {
        WriteRowRangeSourceNames(runtime, node, (keyArraySequence0 = XmlQueryNodeSequence.CreateOrReuse(keyArraySequence0, var_key_array)), (levelsSequence0 = XmlQueryNodeSequence.CreateOrReuse(levelsSequence0, var_levels)), (structureSequence0 = XmlQueryNodeSequence.CreateOrReuse(structureSequence0, var_structure)), (extendSequence0 = XmlQueryNodeSequence.CreateOrReuse(extendSequence0, var_extend)));
        break;
      }
      case 1: {
        WriteCoveredCellRangeSourceNames(runtime, node, (emptySequence1 = XmlQueryItemSequence.CreateOrReuse(emptySequence1, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (keyArraySequence1 = XmlQueryNodeSequence.CreateOrReuse(keyArraySequence1, var_key_array)), (structureSequence1 = XmlQueryNodeSequence.CreateOrReuse(structureSequence1, var_structure)), (extendSequence1 = XmlQueryNodeSequence.CreateOrReuse(extendSequence1, var_extend)));
        break;
      }
      case 2: {
        WriteCellRangeSourceNames(runtime, node, (emptySequence2 = XmlQueryItemSequence.CreateOrReuse(emptySequence2, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (keyArraySequence2 = XmlQueryNodeSequence.CreateOrReuse(keyArraySequence2, var_key_array)), (structureSequence2 = XmlQueryNodeSequence.CreateOrReuse(structureSequence2, var_structure)), (extendSequence2 = XmlQueryNodeSequence.CreateOrReuse(extendSequence2, var_extend)));
        break;
      }
      default: {
        if ((508 & (1 << ((int) node.NodeType))) == 0) {
          contentIter.Create(node);
          while (contentIter.MoveNext()) {
            ApplyTemplatesRangeSourceChildren(runtime, contentIter.Current);
          }
        }
        else if ((395 & (1 << ((int) node.NodeType))) == 0) {
          output.WriteString(node.Value);
        }
        break;
      }
    }
  }
  
  private static void ApplyTemplatesRangeSourceNextCell(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator var_structure, XPathNavigator var_levels, XPathNavigator var_key_array, XPathNavigator var_extend) {
    
    XmlQueryOutput output = runtime.Output;
    XmlQueryNodeSequence levelsSequence0 = default(XmlQueryNodeSequence);
    XmlQueryItemSequence emptySequence0 = default(XmlQueryItemSequence);
    XmlQueryNodeSequence keyArraySequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence extendSequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence structureSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence levelsSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence keyArraySequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence extendSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence structureSequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence levelsSequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence keyArraySequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence extendSequence2 = default(XmlQueryNodeSequence);
    ContentIterator contentIter = default(ContentIterator);
    switch ((node.NodeType != XPathNodeType.Element) ? (-1) : (runtime.IsQNameEqual(node, 19, 10) ? (2) : (runtime.IsQNameEqual(node, 77, 10) ? (1) : (runtime.IsQNameEqual(node, 44, 10) ? (0) : (-1))))) {
      case 0: {
        WriteRowRangeSourceNames(runtime, node, (levelsSequence0 = XmlQueryNodeSequence.CreateOrReuse(levelsSequence0, var_levels)), (emptySequence0 = XmlQueryItemSequence.CreateOrReuse(emptySequence0, (XPathItem) XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (keyArraySequence0 = XmlQueryNodeSequence.CreateOrReuse(keyArraySequence0, var_key_array)), (extendSequence0 = XmlQueryNodeSequence.CreateOrReuse(extendSequence0, var_extend)));
        break;
      }
      case 1: {
        WriteCoveredCellRangeSourceNames(runtime, node, (structureSequence1 = XmlQueryNodeSequence.CreateOrReuse(structureSequence1, var_structure)), (levelsSequence1 = XmlQueryNodeSequence.CreateOrReuse(levelsSequence1, var_levels)), (keyArraySequence1 = XmlQueryNodeSequence.CreateOrReuse(keyArraySequence1, var_key_array)), (extendSequence1 = XmlQueryNodeSequence.CreateOrReuse(extendSequence1, var_extend)));
        break;
      }
      case 2: {
        WriteCellRangeSourceNames(runtime, node, (structureSequence2 = XmlQueryNodeSequence.CreateOrReuse(structureSequence2, var_structure)), (levelsSequence2 = XmlQueryNodeSequence.CreateOrReuse(levelsSequence2, var_levels)), (keyArraySequence2 = XmlQueryNodeSequence.CreateOrReuse(keyArraySequence2, var_key_array)), (extendSequence2 = XmlQueryNodeSequence.CreateOrReuse(extendSequence2, var_extend)));
        break;
      }
      default: {
        if ((508 & (1 << ((int) node.NodeType))) == 0) {
          contentIter.Create(node);
          while (contentIter.MoveNext()) {
            ApplyTemplatesRangeSourceChildren(runtime, contentIter.Current);
          }
        }
        else if ((395 & (1 << ((int) node.NodeType))) == 0) {
          output.WriteString(node.Value);
        }
        break;
      }
    }
  }
  
  private static void ApplyTemplatesRevisionLog(XmlQueryRuntime runtime, XPathNavigator node) {
    
    XmlQueryOutput output = runtime.Output;
    XmlQueryItemSequence oneSequence0 = default(XmlQueryItemSequence);
    XmlQueryItemSequence oneSequence1 = default(XmlQueryItemSequence);
    XmlQueryItemSequence oneSequence2 = default(XmlQueryItemSequence);
    XmlQueryItemSequence oneSequence3 = default(XmlQueryItemSequence);
    XmlQueryItemSequence oneSequence4 = default(XmlQueryItemSequence);
    ContentIterator contentIter = default(ContentIterator);
    switch ((node.NodeType != XPathNodeType.Element) ? (-1) : (runtime.IsQNameEqual(node, 376, 10) ? (4) : (runtime.IsQNameEqual(node, 42, 10) ? (3) : (runtime.IsQNameEqual(node, 375, 10) ? (2) : (runtime.IsQNameEqual(node, 377, 10) ? (1) : (-1)))))) {
      case 0: {
        WriteRevisionLogPart(runtime, node, (oneSequence0 = XmlQueryItemSequence.CreateOrReuse(oneSequence0, (XPathItem) XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime))));
        break;
      }
      case 1: {
        WriteRevisionLogPart(runtime, node, (oneSequence1 = XmlQueryItemSequence.CreateOrReuse(oneSequence1, (XPathItem) XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime))));
        break;
      }
      case 2: {
        WriteRevisionLogPart(runtime, node, (oneSequence2 = XmlQueryItemSequence.CreateOrReuse(oneSequence2, (XPathItem) XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime))));
        break;
      }
      case 3: {
        WriteRevisionLogPart(runtime, node, (oneSequence3 = XmlQueryItemSequence.CreateOrReuse(oneSequence3, (XPathItem) XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime))));
        break;
      }
      case 4: {
        WriteRevisionLogPart(runtime, node, (oneSequence4 = XmlQueryItemSequence.CreateOrReuse(oneSequence4, (XPathItem) XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime))));
        break;
      }
      default: {
        if ((508 & (1 << ((int) node.NodeType))) == 0) {
          contentIter.Create(node);
          while (contentIter.MoveNext()) {
            ApplyTemplatesRevisionLog(runtime, contentIter.Current);
          }
        }
        else if ((395 & (1 << ((int) node.NodeType))) == 0) {
          output.WriteString(node.Value);
        }
        break;
      }
    }
  }
  
  private static void ApplyTemplatesNextRevisionLog(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator var_offset) {
    
    XmlQueryOutput output = runtime.Output;
    XmlQueryNodeSequence offsetSequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence offsetSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence offsetSequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence offsetSequence3 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence offsetSequence4 = default(XmlQueryNodeSequence);
    ContentIterator contentIter = default(ContentIterator);
    switch ((node.NodeType != XPathNodeType.Element) ? (-1) : (runtime.IsQNameEqual(node, 376, 10) ? (4) : (runtime.IsQNameEqual(node, 42, 10) ? (3) : (runtime.IsQNameEqual(node, 375, 10) ? (2) : (runtime.IsQNameEqual(node, 377, 10) ? (1) : (-1)))))) {
      case 0: {
        WriteRevisionLogPart(runtime, node, (offsetSequence0 = XmlQueryNodeSequence.CreateOrReuse(offsetSequence0, var_offset)));
        break;
      }
      case 1: {
        WriteRevisionLogPart(runtime, node, (offsetSequence1 = XmlQueryNodeSequence.CreateOrReuse(offsetSequence1, var_offset)));
        break;
      }
      case 2: {
        WriteRevisionLogPart(runtime, node, (offsetSequence2 = XmlQueryNodeSequence.CreateOrReuse(offsetSequence2, var_offset)));
        break;
      }
      case 3: {
        WriteRevisionLogPart(runtime, node, (offsetSequence3 = XmlQueryNodeSequence.CreateOrReuse(offsetSequence3, var_offset)));
        break;
      }
      case 4: {
        WriteRevisionLogPart(runtime, node, (offsetSequence4 = XmlQueryNodeSequence.CreateOrReuse(offsetSequence4, var_offset)));
        break;
      }
      default: {
        if ((508 & (1 << ((int) node.NodeType))) == 0) {
          contentIter.Create(node);
          while (contentIter.MoveNext()) {
            ApplyTemplatesRevisionLog(runtime, contentIter.Current);
          }
        }
        else if ((395 & (1 << ((int) node.NodeType))) == 0) {
          output.WriteString(node.Value);
        }
        break;
      }
    }
  }
}
