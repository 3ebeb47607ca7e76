/*
 * Dispatches XPath nodes to the spreadsheet converter's writer methods by element name, following
 * XSLT apply-templates rules for several modes. Each dispatcher checks whether the node is an
 * element whose name matches an entry in the runtime's name table. A matching node is forwarded
 * with its parameters wrapped as one-item sequences. Any other node falls back to the built-in
 * rules: roots and elements recurse into their content, attributes and text are copied as text,
 * and comments, processing instructions and namespaces produce nothing. Recursion into content
 * passes no parameters, so only the starting node sees the caller's values and deeper matches
 * receive empty-string defaults.
 */
using System.Collections;
using System.IO;
using System.Runtime;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.CodeDom.Compiler;
using System.Collections.Generic;

public static partial class SpreadsheetConverter2Oox
 {
    /// <summary>
    /// Handles one node in the text-style mode when the parent style, default style and hyperlink
    /// are all supplied. Name 82/6 is tested before 17/6, so case 3 wins if both ever matched. Each
    /// navigator is wrapped by CreateOrReuse with a null target, which builds a new one-item
    /// sequence for the callee.
    /// </summary>
    private static void ApplyTemplatesTextStyleWithHyperlink(XmlQueryRuntime runtime,
      XPathNavigator _input, XPathNavigator parentCellStyleName,
      XPathNavigator defaultCellStyleName, XPathNavigator hyperlink)
    {
      XmlQueryOutput output = runtime.Output;
      // The key is -1 for every non-element and for every element matching neither name, which
      // sends the node to the built-in fallback below.
      switch (_input.NodeType == XPathNodeType.Element
        ? (runtime.IsQNameEqual(_input, 82, 6) ? 3
          : (runtime.IsQNameEqual(_input, 17, 6) ? 2 : -1))
        : -1)
      {
        case 2: {
          WriteStyleRunProperties(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, parentCellStyleName), XmlQueryNodeSequence.CreateOrReuse(null, defaultCellStyleName), XmlQueryNodeSequence.CreateOrReuse(null, hyperlink));
          return;
        }
        case 3: {
          // The run-text path never receives the hyperlink; an empty string takes its place as the
          // third argument.
          ConvertRunTextProperties(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, parentCellStyleName), XmlQueryNodeSequence.CreateOrReuse(null, defaultCellStyleName), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
          return;
        }
        default: {
          // Bit n of each mask stands for XPathNodeType value n. 508 covers Attribute through
          // Comment, so a zero result means Root or Element, whose content is walked (Element is
          // 1, 1<<1 is 2, 2 & 508 is 0). In the else branch, 395 covers Root, Element, Namespace,
          // ProcessingInstruction and Comment. So only Attribute, Text and the whitespace kinds
          // write their value (Text is 4, 16 & 395 is 0), and the rest emit nothing.
          if (0 == ((1 << (int)_input.NodeType) & 508))
          {
            ContentIterator children = new ContentIterator();
            // Children go to ApplyTemplatesTextStyleChildren without the style and hyperlink
            // arguments, so descendants lose the caller's values.
            children.Create(_input);
            while (children.MoveNext())
              ApplyTemplatesTextStyleChildren(runtime, children.Current);
          }
          else if (0 == ((1 << (int)_input.NodeType) & 395))
              output.WriteString(_input.Value);
          break;
        }
      }
    }
    
    /// <summary>
    /// Same dispatch as ApplyTemplatesTextStyleWithHyperlink, but only the default style is
    /// supplied. The parent style becomes an empty string on both paths. On the style-properties
    /// path the hyperlink becomes the string "false" rather than an empty string.
    /// </summary>
    private static void ApplyTemplatesTextStyleDefaultOnly(XmlQueryRuntime runtime,
      XPathNavigator _input, XPathNavigator defaultCellStyleName)
    {
      XmlQueryOutput output = runtime.Output;
      switch (_input.NodeType == XPathNodeType.Element
        ? (runtime.IsQNameEqual(_input, 82, 6) ? 3
          : (runtime.IsQNameEqual(_input, 17, 6) ? 2 : -1))
        : -1)
      {
        case 2: {
          WriteStyleRunProperties(runtime, _input, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), XmlQueryNodeSequence.CreateOrReuse(null, defaultCellStyleName), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("false", 1, runtime)));
          return;
        }
        case 3: {
          ConvertRunTextProperties(runtime, _input, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), XmlQueryNodeSequence.CreateOrReuse(null, defaultCellStyleName), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
          return;
        }
        default: {
          // Same built-in fallback and mask meaning as in ApplyTemplatesTextStyleWithHyperlink.
          if (0 == ((1 << (int)_input.NodeType) & 508))
          {
            ContentIterator children = new ContentIterator();
            children.Create(_input);
            while (children.MoveNext())
              ApplyTemplatesTextStyleChildren(runtime, children.Current);
          }
          else if (0 == ((1 << (int)_input.NodeType) & 395))
              output.WriteString(_input.Value);
          break;
        }
      }
    }
    
    /// <summary>
    /// Variant with a default style and a hyperlink but no parent style, which is replaced by an
    /// empty string on both paths. The hyperlink reaches WriteStyleRunProperties unchanged but is
    /// dropped on the ConvertRunTextProperties path, as in the other variants.
    /// </summary>
    private static void ApplyTemplatesTextStyleDefaultHyperlink(XmlQueryRuntime runtime,
      XPathNavigator _input, XPathNavigator defaultCellStyleName,
      XPathNavigator hyperlink)
    {
      XmlQueryOutput output = runtime.Output;
      switch (_input.NodeType == XPathNodeType.Element
        ? (runtime.IsQNameEqual(_input, 82, 6) ? 3
          : (runtime.IsQNameEqual(_input, 17, 6) ? 2 : -1))
        : -1)
      {
        case 2: {
          WriteStyleRunProperties(runtime, _input, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), XmlQueryNodeSequence.CreateOrReuse(null, defaultCellStyleName), XmlQueryNodeSequence.CreateOrReuse(null, hyperlink));
          return;
        }
        case 3: {
          ConvertRunTextProperties(runtime, _input, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), XmlQueryNodeSequence.CreateOrReuse(null, defaultCellStyleName), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
          return;
        }
        default: {
          if (0 == ((1 << (int)_input.NodeType) & 508))
          {
            ContentIterator children = new ContentIterator();
            children.Create(_input);
            while (children.MoveNext())
              ApplyTemplatesTextStyleChildren(runtime, children.Current);
          }
          else if (0 == ((1 << (int)_input.NodeType) & 395))
              output.WriteString(_input.Value);
          break;
        }
      }
    }
    
    /// <summary>
    /// Merge-cells mode: elements named 44/10 go to WriteRowMergeCells with the caller's row
    /// number, and anything else takes the built-in fallback.
    /// </summary>
    private static void ApplyTemplatesMergeCells(XmlQueryRuntime runtime,
      XPathNavigator _input, XPathNavigator rowNumber)
    {
      XmlQueryOutput output = runtime.Output;
      if (_input.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(_input, 44, 10))
        WriteRowMergeCells(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, rowNumber));
      else 
      {
        // Recursion switches to ApplyTemplatesMergeCellsChildren, so a matching element found
        // below the starting node gets an empty-string row number instead of rowNumber.
        if (0 == ((1 << (int)_input.NodeType) & 508))
        {
          ContentIterator children = new ContentIterator();
          children.Create(_input);
          while (children.MoveNext())
            ApplyTemplatesMergeCellsChildren(runtime, children.Current);
        }
        else if (0 == ((1 << (int)_input.NodeType) & 395))
            output.WriteString(_input.Value);
      }
    }
    
    /// <summary>
    /// Parameterless counterpart used during recursion. It substitutes an empty string for the row
    /// number and keeps re-entering itself, so every matching descendant is handled the same way.
    /// </summary>
    private static void ApplyTemplatesMergeCellsChildren(XmlQueryRuntime runtime,
      XPathNavigator _input)
    {
      XmlQueryOutput output = runtime.Output;
      if (_input.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(_input, 44, 10))
        WriteRowMergeCells(runtime, _input, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
      else 
      {
        if (0 == ((1 << (int)_input.NodeType) & 508))
        {
          ContentIterator children = new ContentIterator();
          children.Create(_input);
          while (children.MoveNext())
            ApplyTemplatesMergeCellsChildren(runtime, children.Current);
        }
        else if (0 == ((1 << (int)_input.NodeType) & 395))
            output.WriteString(_input.Value);
      }
    }
    
    /// <summary>
    /// Mirrors ApplyTemplatesMergeCells with the same name pair 44/10, but routes matching elements
    /// to WriteRowMergeCellsDuplicate; the two modes differ only in which writer receives the row.
    /// </summary>
    private static void ApplyTemplatesMergeDuplicate(XmlQueryRuntime runtime,
      XPathNavigator _input, XPathNavigator rowNumber)
    {
      XmlQueryOutput output = runtime.Output;
      if (_input.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(_input, 44, 10))
        WriteRowMergeCellsDuplicate(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, rowNumber));
      else 
      {
        // Descendants lose rowNumber here, just as in the merge-cells mode.
        if (0 == ((1 << (int)_input.NodeType) & 508))
        {
          ContentIterator children = new ContentIterator();
          children.Create(_input);
          while (children.MoveNext())
            ApplyTemplatesMergeDuplicateChildren(runtime, children.Current);
        }
        else if (0 == ((1 << (int)_input.NodeType) & 395))
            output.WriteString(_input.Value);
      }
    }
    
    /// <summary>
    /// Recursive counterpart that passes an empty-string row number to every matching descendant.
    /// </summary>
    private static void ApplyTemplatesMergeDuplicateChildren(XmlQueryRuntime runtime,
      XPathNavigator _input)
    {
      XmlQueryOutput output = runtime.Output;
      if (_input.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(_input, 44, 10))
        WriteRowMergeCellsDuplicate(runtime, _input, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
      else 
      {
        if (0 == ((1 << (int)_input.NodeType) & 508))
        {
          ContentIterator children = new ContentIterator();
          children.Create(_input);
          while (children.MoveNext())
            ApplyTemplatesMergeDuplicateChildren(runtime, children.Current);
        }
        else if (0 == ((1 << (int)_input.NodeType) & 395))
            output.WriteString(_input.Value);
      }
    }
    
    /// <summary>
    /// Pivot-cell mode entered with a column and a pivot flag. Elements named 19/10 are checked as
    /// cells with every argument; elements named 44/10 are checked as rows with only the row number
    /// and the cell bounds. rowNumber, cellStart and cellEnd already arrive as sequences and pass
    /// through unchanged, while the single navigators are wrapped.
    /// </summary>
    private static void ApplyTemplatesPivotCellsNextCell(XmlQueryRuntime runtime,
      XPathNavigator _input, IList<XPathItem> rowNumber, XPathNavigator colNumber, IList<XPathItem> cellStart, IList<XPathItem> cellEnd, XPathNavigator isInPivotTable)
    {
      XmlQueryOutput output = runtime.Output;
      // For non-elements, mask 112 covers Text, SignificantWhitespace and Whitespace (values 4, 5,
      // 6), which map to key 0; other non-elements get -1. Example: Text gives 1<<4 = 16, and 16 &
      // 112 = 16 is non-zero, so the key is 0.
      switch (_input.NodeType == XPathNodeType.Element
        ? (runtime.IsQNameEqual(_input, 19, 10) ? 2 : (runtime.IsQNameEqual(_input, 44, 10) ? 1 : -1))
        : ((1 << (int)_input.NodeType) & 112) == 0 ? -1 : 0)
      {
        // Text and whitespace emit nothing in this mode, unlike the built-in rule, so cell text
        // never reaches the output here.
        case 0:
          break;
        case 1: {
          CheckPivotRangeRow(runtime, _input, rowNumber, cellStart, cellEnd);
          break;
        }
        case 2: {
          CheckPivotRangeCell(runtime, _input, rowNumber, XmlQueryNodeSequence.CreateOrReuse(null, colNumber), cellStart, cellEnd, XmlQueryNodeSequence.CreateOrReuse(null, isInPivotTable));
          break;
        }
        // Only roots, attributes, comments, processing instructions, namespaces and unmatched
        // elements reach this branch. Roots and elements recurse through
        // ApplyTemplatesPivotCellsChildren without arguments, and attributes have their value
        // written.
        default: {
          if (0 == ((1 << (int)_input.NodeType) & 508))
          {
            ContentIterator children = new ContentIterator();
            children.Create(_input);
            while (children.MoveNext())
              ApplyTemplatesPivotCellsChildren(runtime, children.Current);
          }
          else if (0 == ((1 << (int)_input.NodeType) & 395))
            output.WriteString(_input.Value);
          break;
        }
      }
    }
    
    /// <summary>
    /// Row-level entry: a matching row gets rowNumber wrapped as a sequence plus the bounds. A
    /// matching cell gets empty strings for both the column and the pivot flag, since this entry
    /// has neither.
    /// </summary>
    private static void ApplyTemplatesPivotCellsNextRow(XmlQueryRuntime runtime,
      XPathNavigator _input, XPathNavigator rowNumber, IList<XPathItem> cellStart, IList<XPathItem> cellEnd)
    {
      XmlQueryOutput output = runtime.Output;
      switch (_input.NodeType == XPathNodeType.Element
        ? (runtime.IsQNameEqual(_input, 19, 10) ? 2 : (runtime.IsQNameEqual(_input, 44, 10) ? 1 : -1))
        : ((1 << (int)_input.NodeType) & 112) == 0 ? -1 : 0)
      {
        case 0:
          break;
        case 1: {
          CheckPivotRangeRow(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, rowNumber), cellStart, cellEnd);
          break;
        }
        case 2: {
          CheckPivotRangeCell(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, rowNumber), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), cellStart, cellEnd, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
          break;
        }
        default: {
          if (0 == ((1 << (int)_input.NodeType) & 508))
          {
            ContentIterator children = new ContentIterator();
            children.Create(_input);
            while (children.MoveNext())
              ApplyTemplatesPivotCellsChildren(runtime, children.Current);
          }
          else if (0 == ((1 << (int)_input.NodeType) & 395))
            output.WriteString(_input.Value);
          break;
        }
      }
    }
    
    /// <summary>
    /// Revision-log-relationship mode: the three names 42/10, 375/10 and 376/10 all go to
    /// WriteRevisionLogRelationship. The separate cases keep the matching order but act
    /// identically.
    /// </summary>
    private static void ApplyTemplatesRevisionLogRelationship(XmlQueryRuntime runtime,
      XPathNavigator _input)
    {
      XmlQueryOutput output = runtime.Output;
      switch (_input.NodeType == XPathNodeType.Element
        ? (runtime.IsQNameEqual(_input, 42, 10) ? 2
          : (runtime.IsQNameEqual(_input, 375, 10) ? 1 : (runtime.IsQNameEqual(_input, 376, 10) ? 3 : -1)))
        : -1)
      {
        case 1: {
          WriteRevisionLogRelationship(runtime, _input);
          return;
        }
        case 2: {
          WriteRevisionLogRelationship(runtime, _input);
          return;
        }
        case 3: {
          WriteRevisionLogRelationship(runtime, _input);
          return;
        }
        default: {
          // Without parameters to drop, recursion re-enters this same method, so matching
          // descendants at any depth are written.
          if (0 == ((1 << (int)_input.NodeType) & 508))
          {
            ContentIterator children = new ContentIterator();
            children.Create(_input);
            while (children.MoveNext())
              ApplyTemplatesRevisionLogRelationship(runtime, children.Current);
          }
          else if (0 == ((1 << (int)_input.NodeType) & 395))
              output.WriteString(_input.Value);
          break;
        }
      }
    }
    
    /// <summary>
    /// Revision-header mode: the four names 376, 42, 377 and 375 (all with 10) are tested in that
    /// order, and each sends the node to WriteRevisionHeader with the caller's position.
    /// </summary>
    private static void ApplyTemplatesRevisionHeader(XmlQueryRuntime runtime,
      XPathNavigator _input, XPathNavigator position)
    {
      XmlQueryOutput output = runtime.Output;
      switch (_input.NodeType == XPathNodeType.Element
        ? (runtime.IsQNameEqual(_input, 376, 10) ? 3
          : (runtime.IsQNameEqual(_input, 42, 10) ? 2 : (runtime.IsQNameEqual(_input, 377, 10) ? 1 : (runtime.IsQNameEqual(_input, 375, 10) ? 0 : -1))))
        : -1)
      {
        case 0: {
          WriteRevisionHeader(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, position));
          return;
        }
        case 1: {
          WriteRevisionHeader(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, position));
          return;
        }
        case 2: {
          WriteRevisionHeader(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, position));
          return;
        }
        case 3: {
          WriteRevisionHeader(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, position));
          return;
        }
        default: {
          // Content goes to ApplyTemplatesRevisionHeaderChildren, which receives no position, so
          // only the starting node keeps the caller's value.
          if (0 == ((1 << (int)_input.NodeType) & 508))
          {
            ContentIterator children = new ContentIterator();
            children.Create(_input);
            while (children.MoveNext())
              ApplyTemplatesRevisionHeaderChildren(runtime, children.Current);
          }
          else if (0 == ((1 << (int)_input.NodeType) & 395))
              output.WriteString(_input.Value);
          break;
        }
      }
    }
  }
