/*
 * Dispatches nodes to handlers by element name, following XSLT template matching, for two passes:
 * range-source names from rows and cells, and revision-log parts. Each ApplyTemplates method
 * checks whether the node is an element with one of a few names, wraps its arguments as sequences
 * and calls the matching Write method. Any other node falls to the built-in rule, which descends
 * into children or copies text. The range-source variants differ only in which of their parameters
 * they pass on and which they replace with empty strings. Their built-in rule always continues
 * through ApplyTemplatesRangeSourceChildren, so descendants reached that way receive empty strings
 * only.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Oox {
  
  /// <summary>
  /// Handles the first row. A matched row element goes to WriteRowRangeSourceNames with rowNumber,
  /// cellNumber, sheetId and tableName in that order. The two other matched elements go to
  /// WriteCoveredCellRangeSourceNames and WriteCellRangeSourceNames with an empty string first,
  /// followed by rowNumber, sheetId and tableName. tableName is a list of navigators here and is
  /// converted to items as a whole.
  /// </summary>
  private static void ApplyTemplatesRangeSourceFirstRow(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator rowNumber, XPathNavigator cellNumber, XPathNavigator sheetId, IList<XPathNavigator> tableName) {
    
    // The output writer is used only by the built-in rule, which copies the values of text-like
    // nodes.
    XmlQueryOutput output = runtime.Output;
    XmlQueryNodeSequence rowNumberSequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence cellNumberSequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence sheetIdSequence0 = default(XmlQueryNodeSequence);
    XmlQueryItemSequence emptySequence1 = default(XmlQueryItemSequence);
    XmlQueryNodeSequence rowNumberSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence sheetIdSequence1 = default(XmlQueryNodeSequence);
    XmlQueryItemSequence emptySequence2 = default(XmlQueryItemSequence);
    XmlQueryNodeSequence rowNumberSequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence sheetIdSequence2 = default(XmlQueryNodeSequence);
    ContentIterator contentIter = default(ContentIterator);
    // The selector is 2, 1 or 0 for the three element names, tested in that order, and −1 for
    // non-elements or any other name.
    switch ((node.NodeType != XPathNodeType.Element) ? (-1) : (runtime.IsQNameEqual(node, 19, 10) ? (2) : (runtime.IsQNameEqual(node, 77, 10) ? (1) : (runtime.IsQNameEqual(node, 44, 10) ? (0) : (-1))))) {
      case 0: {
        // Each argument is wrapped by CreateOrReuse on a local that belongs to this case alone, so
        // each branch builds its own sequence objects.
        WriteRowRangeSourceNames(runtime, node, (rowNumberSequence0 = XmlQueryNodeSequence.CreateOrReuse(rowNumberSequence0, rowNumber)), (cellNumberSequence0 = XmlQueryNodeSequence.CreateOrReuse(cellNumberSequence0, cellNumber)), (sheetIdSequence0 = XmlQueryNodeSequence.CreateOrReuse(sheetIdSequence0, sheetId)), XmlILStorageConverter.NavigatorsToItems(tableName));
        break;
      }
      case 1: {
        // An empty string occupies the first argument, so WriteCoveredCellRangeSourceNames gets no
        // column value from this pass.
        WriteCoveredCellRangeSourceNames(runtime, node, (emptySequence1 = XmlQueryItemSequence.CreateOrReuse(emptySequence1, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (rowNumberSequence1 = XmlQueryNodeSequence.CreateOrReuse(rowNumberSequence1, rowNumber)), (sheetIdSequence1 = XmlQueryNodeSequence.CreateOrReuse(sheetIdSequence1, sheetId)), XmlILStorageConverter.NavigatorsToItems(tableName));
        break;
      }
      case 2: {
        // The same layout as the previous case is used for WriteCellRangeSourceNames: an empty
        // string first, then rowNumber, sheetId and tableName.
        WriteCellRangeSourceNames(runtime, node, (emptySequence2 = XmlQueryItemSequence.CreateOrReuse(emptySequence2, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (rowNumberSequence2 = XmlQueryNodeSequence.CreateOrReuse(rowNumberSequence2, rowNumber)), (sheetIdSequence2 = XmlQueryNodeSequence.CreateOrReuse(sheetIdSequence2, sheetId)), XmlILStorageConverter.NavigatorsToItems(tableName));
        break;
      }
      // This is the built-in rule for unmatched nodes. Bit n of 508 is set for XPathNodeType
      // values 2 to 8, so the first test holds only for Root (0) and Element (1), whose children
      // are processed. Bit n of 395 is set for 0, 1, 3, 7 and 8, so the second test holds for
      // Attribute, Text, SignificantWhitespace and Whitespace, whose value is copied. Namespace,
      // ProcessingInstruction and Comment nodes produce nothing.
      default: {
        if ((508 & (1 << ((int) node.NodeType))) == 0) {
          contentIter.Create(node);
          while (contentIter.MoveNext()) {
            // Children go to ApplyTemplatesRangeSourceChildren rather than back here, so
            // rowNumber, cellNumber, sheetId and tableName are not passed on to descendants found
            // this way.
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
  
  /// <summary>
  /// Handles nodes reached without parameters. Every matched row or cell element is handled with
  /// four empty strings, so the Write methods see empty values in every position that the other
  /// variants fill.
  /// </summary>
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
    // Uses the same selection as ApplyTemplatesRangeSourceFirstRow: 2, 1 or 0 for the three
    // element names, and −1 otherwise.
    switch ((node.NodeType != XPathNodeType.Element) ? (-1) : (runtime.IsQNameEqual(node, 19, 10) ? (2) : (runtime.IsQNameEqual(node, 77, 10) ? (1) : (runtime.IsQNameEqual(node, 44, 10) ? (0) : (-1))))) {
      case 0: {
        // All four arguments are freshly built empty-string sequences; no value from the caller
        // reaches the row handler.
        WriteRowRangeSourceNames(runtime, node, (firstSequence0 = XmlQueryItemSequence.CreateOrReuse(firstSequence0, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (secondSequence0 = XmlQueryItemSequence.CreateOrReuse(secondSequence0, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (thirdSequence0 = XmlQueryItemSequence.CreateOrReuse(thirdSequence0, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (fourthSequence0 = XmlQueryItemSequence.CreateOrReuse(fourthSequence0, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
        break;
      }
      case 1: {
        WriteCoveredCellRangeSourceNames(runtime, node, (firstSequence1 = XmlQueryItemSequence.CreateOrReuse(firstSequence1, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (secondSequence1 = XmlQueryItemSequence.CreateOrReuse(secondSequence1, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (thirdSequence1 = XmlQueryItemSequence.CreateOrReuse(thirdSequence1, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (fourthSequence1 = XmlQueryItemSequence.CreateOrReuse(fourthSequence1, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
        break;
      }
      case 2: {
        WriteCellRangeSourceNames(runtime, node, (firstSequence2 = XmlQueryItemSequence.CreateOrReuse(firstSequence2, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (secondSequence2 = XmlQueryItemSequence.CreateOrReuse(secondSequence2, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (thirdSequence2 = XmlQueryItemSequence.CreateOrReuse(thirdSequence2, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (fourthSequence2 = XmlQueryItemSequence.CreateOrReuse(fourthSequence2, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
        break;
      }
      default: {
        // Unmatched root and element nodes recurse into this same method, so their whole subtree
        // is handled with empty parameters; text-like nodes are copied as in the other variants.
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
  
  /// <summary>
  /// Handles the first cell of a row. A row element gets rowNumber first and an empty string in the
  /// second slot. Both cell handlers get colNumber first, then rowNumber, sheetId and tableName.
  /// Unlike the first-row variant, rowNumber is already an item list and tableName is a single
  /// navigator.
  /// </summary>
  private static void ApplyTemplatesRangeSourceFirstCell(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator colNumber, IList<XPathItem> rowNumber, XPathNavigator sheetId, XPathNavigator tableName) {
    
    XmlQueryOutput output = runtime.Output;
    XmlQueryItemSequence emptySequence0 = default(XmlQueryItemSequence);
    XmlQueryNodeSequence sheetIdSequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence tableNameSequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence colNumberSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence sheetIdSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence tableNameSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence colNumberSequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence sheetIdSequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence tableNameSequence2 = default(XmlQueryNodeSequence);
    ContentIterator contentIter = default(ContentIterator);
    switch ((node.NodeType != XPathNodeType.Element) ? (-1) : (runtime.IsQNameEqual(node, 19, 10) ? (2) : (runtime.IsQNameEqual(node, 77, 10) ? (1) : (runtime.IsQNameEqual(node, 44, 10) ? (0) : (-1))))) {
      case 0: {
        // rowNumber is passed without wrapping because it is already an IList<XPathItem>; only the
        // navigator arguments need sequences.
        WriteRowRangeSourceNames(runtime, node, rowNumber, (emptySequence0 = XmlQueryItemSequence.CreateOrReuse(emptySequence0, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (sheetIdSequence0 = XmlQueryNodeSequence.CreateOrReuse(sheetIdSequence0, sheetId)), (tableNameSequence0 = XmlQueryNodeSequence.CreateOrReuse(tableNameSequence0, tableName)));
        break;
      }
      case 1: {
        // The covered-cell handler receives the real colNumber here, whereas the row variants give
        // it an empty string in that position.
        WriteCoveredCellRangeSourceNames(runtime, node, (colNumberSequence1 = XmlQueryNodeSequence.CreateOrReuse(colNumberSequence1, colNumber)), rowNumber, (sheetIdSequence1 = XmlQueryNodeSequence.CreateOrReuse(sheetIdSequence1, sheetId)), (tableNameSequence1 = XmlQueryNodeSequence.CreateOrReuse(tableNameSequence1, tableName)));
        break;
      }
      case 2: {
        WriteCellRangeSourceNames(runtime, node, (colNumberSequence2 = XmlQueryNodeSequence.CreateOrReuse(colNumberSequence2, colNumber)), rowNumber, (sheetIdSequence2 = XmlQueryNodeSequence.CreateOrReuse(sheetIdSequence2, sheetId)), (tableNameSequence2 = XmlQueryNodeSequence.CreateOrReuse(tableNameSequence2, tableName)));
        break;
      }
      default: {
        // This built-in rule is the same as in ApplyTemplatesRangeSourceFirstRow; descendants
        // again lose all parameters.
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
  
  /// <summary>
  /// Handles later rows, with the same argument layout as ApplyTemplatesRangeSourceFirstRow. The
  /// only difference is that tableName is a single navigator wrapped as a one-node sequence, not a
  /// list converted to items.
  /// </summary>
  private static void ApplyTemplatesRangeSourceNextRow(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator rowNumber, XPathNavigator cellNumber, XPathNavigator sheetId, XPathNavigator tableName) {
    
    XmlQueryOutput output = runtime.Output;
    XmlQueryNodeSequence rowNumberSequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence cellNumberSequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence sheetIdSequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence tableNameSequence0 = default(XmlQueryNodeSequence);
    XmlQueryItemSequence emptySequence1 = default(XmlQueryItemSequence);
    XmlQueryNodeSequence rowNumberSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence sheetIdSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence tableNameSequence1 = default(XmlQueryNodeSequence);
    XmlQueryItemSequence emptySequence2 = default(XmlQueryItemSequence);
    XmlQueryNodeSequence rowNumberSequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence sheetIdSequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence tableNameSequence2 = default(XmlQueryNodeSequence);
    ContentIterator contentIter = default(ContentIterator);
    switch ((node.NodeType != XPathNodeType.Element) ? (-1) : (runtime.IsQNameEqual(node, 19, 10) ? (2) : (runtime.IsQNameEqual(node, 77, 10) ? (1) : (runtime.IsQNameEqual(node, 44, 10) ? (0) : (-1))))) {
      case 0: {
        // The row handler is the only one that receives cellNumber in this variant; it comes
        // second, after rowNumber.
        WriteRowRangeSourceNames(runtime, node, (rowNumberSequence0 = XmlQueryNodeSequence.CreateOrReuse(rowNumberSequence0, rowNumber)), (cellNumberSequence0 = XmlQueryNodeSequence.CreateOrReuse(cellNumberSequence0, cellNumber)), (sheetIdSequence0 = XmlQueryNodeSequence.CreateOrReuse(sheetIdSequence0, sheetId)), (tableNameSequence0 = XmlQueryNodeSequence.CreateOrReuse(tableNameSequence0, tableName)));
        break;
      }
      case 1: {
        // The cell handlers again receive an empty string first, so no column value reaches them
        // from a row pass.
        WriteCoveredCellRangeSourceNames(runtime, node, (emptySequence1 = XmlQueryItemSequence.CreateOrReuse(emptySequence1, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (rowNumberSequence1 = XmlQueryNodeSequence.CreateOrReuse(rowNumberSequence1, rowNumber)), (sheetIdSequence1 = XmlQueryNodeSequence.CreateOrReuse(sheetIdSequence1, sheetId)), (tableNameSequence1 = XmlQueryNodeSequence.CreateOrReuse(tableNameSequence1, tableName)));
        break;
      }
      case 2: {
        WriteCellRangeSourceNames(runtime, node, (emptySequence2 = XmlQueryItemSequence.CreateOrReuse(emptySequence2, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (rowNumberSequence2 = XmlQueryNodeSequence.CreateOrReuse(rowNumberSequence2, rowNumber)), (sheetIdSequence2 = XmlQueryNodeSequence.CreateOrReuse(sheetIdSequence2, sheetId)), (tableNameSequence2 = XmlQueryNodeSequence.CreateOrReuse(tableNameSequence2, tableName)));
        break;
      }
      default: {
        // Unmatched root and element nodes descend through ApplyTemplatesRangeSourceChildren, so
        // the row-level values stop at this node.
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
  
  /// <summary>
  /// Handles later cells. The row handler gets rowNumber and an empty string in the second slot.
  /// Both cell handlers receive colNumber and rowNumber, the same layout as
  /// ApplyTemplatesRangeSourceFirstCell except that rowNumber arrives as a navigator and is wrapped
  /// here.
  /// </summary>
  private static void ApplyTemplatesRangeSourceNextCell(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator colNumber, XPathNavigator rowNumber, XPathNavigator sheetId, XPathNavigator tableName) {
    
    XmlQueryOutput output = runtime.Output;
    XmlQueryNodeSequence rowNumberSequence0 = default(XmlQueryNodeSequence);
    XmlQueryItemSequence emptySequence0 = default(XmlQueryItemSequence);
    XmlQueryNodeSequence sheetIdSequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence tableNameSequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence colNumberSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence rowNumberSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence sheetIdSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence tableNameSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence colNumberSequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence rowNumberSequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence sheetIdSequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence tableNameSequence2 = default(XmlQueryNodeSequence);
    ContentIterator contentIter = default(ContentIterator);
    switch ((node.NodeType != XPathNodeType.Element) ? (-1) : (runtime.IsQNameEqual(node, 19, 10) ? (2) : (runtime.IsQNameEqual(node, 77, 10) ? (1) : (runtime.IsQNameEqual(node, 44, 10) ? (0) : (-1))))) {
      case 0: {
        // The empty string is second here, after rowNumber, in the position where
        // ApplyTemplatesRangeSourceNextRow passes cellNumber.
        WriteRowRangeSourceNames(runtime, node, (rowNumberSequence0 = XmlQueryNodeSequence.CreateOrReuse(rowNumberSequence0, rowNumber)), (emptySequence0 = XmlQueryItemSequence.CreateOrReuse(emptySequence0, XmlILStorageConverter.StringToAtomicValue("", 1, runtime))), (sheetIdSequence0 = XmlQueryNodeSequence.CreateOrReuse(sheetIdSequence0, sheetId)), (tableNameSequence0 = XmlQueryNodeSequence.CreateOrReuse(tableNameSequence0, tableName)));
        break;
      }
      case 1: {
        WriteCoveredCellRangeSourceNames(runtime, node, (colNumberSequence1 = XmlQueryNodeSequence.CreateOrReuse(colNumberSequence1, colNumber)), (rowNumberSequence1 = XmlQueryNodeSequence.CreateOrReuse(rowNumberSequence1, rowNumber)), (sheetIdSequence1 = XmlQueryNodeSequence.CreateOrReuse(sheetIdSequence1, sheetId)), (tableNameSequence1 = XmlQueryNodeSequence.CreateOrReuse(tableNameSequence1, tableName)));
        break;
      }
      case 2: {
        // Both colNumber and rowNumber are wrapped as one-node sequences, so the cell handler sees
        // both node values.
        WriteCellRangeSourceNames(runtime, node, (colNumberSequence2 = XmlQueryNodeSequence.CreateOrReuse(colNumberSequence2, colNumber)), (rowNumberSequence2 = XmlQueryNodeSequence.CreateOrReuse(rowNumberSequence2, rowNumber)), (sheetIdSequence2 = XmlQueryNodeSequence.CreateOrReuse(sheetIdSequence2, sheetId)), (tableNameSequence2 = XmlQueryNodeSequence.CreateOrReuse(tableNameSequence2, tableName)));
        break;
      }
      default: {
        // This built-in rule is the same as in the other range-source variants: children of root
        // and element nodes continue with empty parameters, and text-like values are copied.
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
  
  /// <summary>
  /// Handles revision-log elements. Four element names each lead to WriteRevisionLogPart with the
  /// number 1 as the extra argument. Other nodes follow the built-in rule and stay in this method,
  /// so matching elements anywhere below an unmatched root or element are still found.
  /// </summary>
  private static void ApplyTemplatesRevisionLog(XmlQueryRuntime runtime, XPathNavigator node) {
    
    XmlQueryOutput output = runtime.Output;
    XmlQueryItemSequence oneSequence0 = default(XmlQueryItemSequence);
    XmlQueryItemSequence oneSequence1 = default(XmlQueryItemSequence);
    XmlQueryItemSequence oneSequence2 = default(XmlQueryItemSequence);
    XmlQueryItemSequence oneSequence3 = default(XmlQueryItemSequence);
    XmlQueryItemSequence oneSequence4 = default(XmlQueryItemSequence);
    ContentIterator contentIter = default(ContentIterator);
    // Selector values 4, 3, 2 and 1 correspond to the names tested in that order; a non-element or
    // any other name gives −1.
    switch ((node.NodeType != XPathNodeType.Element) ? (-1) : (runtime.IsQNameEqual(node, 376, 10) ? (4) : (runtime.IsQNameEqual(node, 42, 10) ? (3) : (runtime.IsQNameEqual(node, 375, 10) ? (2) : (runtime.IsQNameEqual(node, 377, 10) ? (1) : (-1)))))) {
      case 0: {
        WriteRevisionLogPart(runtime, node, (oneSequence0 = XmlQueryItemSequence.CreateOrReuse(oneSequence0, XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime))));
        break;
      }
      case 1: {
        // The 1 is passed as a double atomic value, not as text.
        WriteRevisionLogPart(runtime, node, (oneSequence1 = XmlQueryItemSequence.CreateOrReuse(oneSequence1, XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime))));
        break;
      }
      case 2: {
        WriteRevisionLogPart(runtime, node, (oneSequence2 = XmlQueryItemSequence.CreateOrReuse(oneSequence2, XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime))));
        break;
      }
      case 3: {
        WriteRevisionLogPart(runtime, node, (oneSequence3 = XmlQueryItemSequence.CreateOrReuse(oneSequence3, XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime))));
        break;
      }
      case 4: {
        WriteRevisionLogPart(runtime, node, (oneSequence4 = XmlQueryItemSequence.CreateOrReuse(oneSequence4, XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime))));
        break;
      }
      default: {
        // Uses the same node-type masks as the range-source variants: children of root and element
        // nodes are processed, and text-like values are copied.
        if ((508 & (1 << ((int) node.NodeType))) == 0) {
          contentIter.Create(node);
          while (contentIter.MoveNext()) {
            // Recursion stays in this method, so every matched descendant also receives the number
            // 1.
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
  
  /// <summary>
  /// Dispatches like ApplyTemplatesRevisionLog, but a matched element receives rId, wrapped as a
  /// one-node sequence, instead of the number 1.
  /// </summary>
  private static void ApplyTemplatesNextRevisionLog(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator rId) {
    
    XmlQueryOutput output = runtime.Output;
    XmlQueryNodeSequence rIdSequence0 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence rIdSequence1 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence rIdSequence2 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence rIdSequence3 = default(XmlQueryNodeSequence);
    XmlQueryNodeSequence rIdSequence4 = default(XmlQueryNodeSequence);
    ContentIterator contentIter = default(ContentIterator);
    switch ((node.NodeType != XPathNodeType.Element) ? (-1) : (runtime.IsQNameEqual(node, 376, 10) ? (4) : (runtime.IsQNameEqual(node, 42, 10) ? (3) : (runtime.IsQNameEqual(node, 375, 10) ? (2) : (runtime.IsQNameEqual(node, 377, 10) ? (1) : (-1)))))) {
      case 0: {
        WriteRevisionLogPart(runtime, node, (rIdSequence0 = XmlQueryNodeSequence.CreateOrReuse(rIdSequence0, rId)));
        break;
      }
      case 1: {
        WriteRevisionLogPart(runtime, node, (rIdSequence1 = XmlQueryNodeSequence.CreateOrReuse(rIdSequence1, rId)));
        break;
      }
      case 2: {
        WriteRevisionLogPart(runtime, node, (rIdSequence2 = XmlQueryNodeSequence.CreateOrReuse(rIdSequence2, rId)));
        break;
      }
      case 3: {
        WriteRevisionLogPart(runtime, node, (rIdSequence3 = XmlQueryNodeSequence.CreateOrReuse(rIdSequence3, rId)));
        break;
      }
      case 4: {
        WriteRevisionLogPart(runtime, node, (rIdSequence4 = XmlQueryNodeSequence.CreateOrReuse(rIdSequence4, rId)));
        break;
      }
      default: {
        // Unmatched nodes fall back to ApplyTemplatesRevisionLog, so elements found below them get
        // the number 1 rather than rId; only the node passed in directly can receive rId.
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
