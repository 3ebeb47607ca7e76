public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Dispatches a node with five caller-supplied values. Three element names are forwarded to WriteRowOutlineLevel
    /// or SkipCellOutlineLevel, and any other node falls back to copying its text or walking its children.
    /// </summary>
    private static void ApplyTemplatesOutlineLevel(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, System.Xml.XPath.XPathNavigator param1, System.Xml.XPath.XPathNavigator param2, System.Xml.XPath.XPathNavigator param3, System.Xml.XPath.XPathNavigator param4, System.Xml.XPath.XPathNavigator param5)
    {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      System.Xml.Xsl.Runtime.XmlQueryNodeSequence case0Seq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence); System.Xml.Xsl.Runtime.XmlQueryNodeSequence case0Seq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence); System.Xml.Xsl.Runtime.XmlQueryNodeSequence case0Seq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence); System.Xml.Xsl.Runtime.XmlQueryNodeSequence case0Seq4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence); System.Xml.Xsl.Runtime.XmlQueryNodeSequence case0Seq5 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
      System.Xml.Xsl.Runtime.XmlQueryItemSequence case1Item = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
      System.Xml.Xsl.Runtime.XmlQueryNodeSequence case1Seq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence); System.Xml.Xsl.Runtime.XmlQueryNodeSequence case1Seq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence); System.Xml.Xsl.Runtime.XmlQueryNodeSequence case1Seq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence); System.Xml.Xsl.Runtime.XmlQueryNodeSequence case1Seq4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
      System.Xml.Xsl.Runtime.XmlQueryItemSequence case2Item = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
      System.Xml.Xsl.Runtime.XmlQueryNodeSequence case2Seq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence); System.Xml.Xsl.Runtime.XmlQueryNodeSequence case2Seq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence); System.Xml.Xsl.Runtime.XmlQueryNodeSequence case2Seq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence); System.Xml.Xsl.Runtime.XmlQueryNodeSequence case2Seq4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
      System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
      // Non-elements go straight to the default branch. Elements are tested against three names in
      // a fixed order, and the first match wins. Every branch returns, so nothing runs after the
      // switch.
      switch (context.NodeType != System.Xml.XPath.XPathNodeType.Element ? -1 : runtime.IsQNameEqual(context, 44, 10) ? 0 : runtime.IsQNameEqual(context, 77, 10) ? 1 : runtime.IsQNameEqual(context, 19, 10) ? 2 : -1) {
        case 0:
        {
          // The order of the arguments differs from the order of the parameters. WriteRowOutlineLevel receives
          // param1, param2, param4, param5 and then param3 last. Keep this mapping if a signature
          // changes.
          case0Seq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(case0Seq1, param1);
          case0Seq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(case0Seq2, param2);
          case0Seq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(case0Seq3, param4);
          case0Seq4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(case0Seq4, param5);
          case0Seq5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(case0Seq5, param3);
          // WriteRowOutlineLevel takes the arguments in the reordered sequence built above, not param1 to param5 in
          // order.
          WriteRowOutlineLevel(runtime, context, case0Seq1, case0Seq2, case0Seq3, case0Seq4, case0Seq5);
          return;
        }
        case 1:
        {
          // The first argument to SkipCellOutlineLevel is always an empty string here. It is followed by param1,
          // param4, param5 and then param3, so param2 never reaches SkipCellOutlineLevel.
          case1Item = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case1Item, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          case1Seq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(case1Seq1, param1);
          case1Seq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(case1Seq2, param4);
          case1Seq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(case1Seq3, param5);
          case1Seq4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(case1Seq4, param3);
          SkipCellOutlineLevel(runtime, context, case1Item, case1Seq1, case1Seq2, case1Seq3, case1Seq4);
          return;
        }
        case 2:
        {
          // This is the same call shape as the branch above. Both names lead to SkipCellOutlineLevel with identical
          // arguments.
          case2Item = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case2Item, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          case2Seq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(case2Seq1, param1);
          case2Seq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(case2Seq2, param4);
          case2Seq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(case2Seq3, param5);
          case2Seq4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(case2Seq4, param3);
          SkipCellOutlineLevel(runtime, context, case2Item, case2Seq1, case2Seq2, case2Seq3, case2Seq4);
          return;
        }
        default:
        {
          // Built-in rule for unmatched nodes. 508 sets bits 2 to 8 of XPathNodeType (Attribute
          // through Comment), so this test passes only for Root (0) and Element (1). Those are
          // walked child by child through ApplyTemplatesOutlineLevelChildren, not ApplyTemplatesOutlineLevel, so the caller's five parameters stop at this
          // level and deeper matches get empty defaults.
          if ((1 << (int)context.NodeType & 508) == 0) {
            children.Create(context);
            while (children.MoveNext()) {
              ApplyTemplatesOutlineLevelChildren(runtime, children.Current);
            }
          }
          else if ((1 << (int)context.NodeType & 395) == 0) {
            output.WriteString(context.Value);
          }
          return;
        }
      }
    }

    /// <summary>
    /// This is the parameterless counterpart of ApplyTemplatesOutlineLevel, used for descendants. The same three names are
    /// matched, but every argument is an empty string, so no value from an outer call is passed on.
    /// </summary>
    private static void ApplyTemplatesOutlineLevelChildren(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context)
    {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      System.Xml.Xsl.Runtime.XmlQueryItemSequence case0Item1 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence); System.Xml.Xsl.Runtime.XmlQueryItemSequence case0Item2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence); System.Xml.Xsl.Runtime.XmlQueryItemSequence case0Item3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence); System.Xml.Xsl.Runtime.XmlQueryItemSequence case0Item4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence); System.Xml.Xsl.Runtime.XmlQueryItemSequence case0Item5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
      System.Xml.Xsl.Runtime.XmlQueryItemSequence case1Item1 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence); System.Xml.Xsl.Runtime.XmlQueryItemSequence case1Item2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence); System.Xml.Xsl.Runtime.XmlQueryItemSequence case1Item3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence); System.Xml.Xsl.Runtime.XmlQueryItemSequence case1Item4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence); System.Xml.Xsl.Runtime.XmlQueryItemSequence case1Item5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
      System.Xml.Xsl.Runtime.XmlQueryItemSequence case2Item1 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence); System.Xml.Xsl.Runtime.XmlQueryItemSequence case2Item2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence); System.Xml.Xsl.Runtime.XmlQueryItemSequence case2Item3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence); System.Xml.Xsl.Runtime.XmlQueryItemSequence case2Item4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence); System.Xml.Xsl.Runtime.XmlQueryItemSequence case2Item5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
      System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
      switch (context.NodeType != System.Xml.XPath.XPathNodeType.Element ? -1 : runtime.IsQNameEqual(context, 44, 10) ? 0 : runtime.IsQNameEqual(context, 77, 10) ? 1 : runtime.IsQNameEqual(context, 19, 10) ? 2 : -1) {
        case 0:
        {
          // All five arguments are fresh empty strings. The cached sequences are reused across
          // calls only to avoid allocating new ones.
          case0Item1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case0Item1, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          case0Item2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case0Item2, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          case0Item3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case0Item3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          case0Item4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case0Item4, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          case0Item5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case0Item5, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          WriteRowOutlineLevel(runtime, context, case0Item1, case0Item2, case0Item3, case0Item4, case0Item5);
          return;
        }
        case 1:
        {
          case1Item1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case1Item1, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          case1Item2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case1Item2, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          case1Item3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case1Item3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          case1Item4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case1Item4, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          case1Item5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case1Item5, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          SkipCellOutlineLevel(runtime, context, case1Item1, case1Item2, case1Item3, case1Item4, case1Item5);
          return;
        }
        case 2:
        {
          case2Item1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case2Item1, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          case2Item2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case2Item2, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          case2Item3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case2Item3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          case2Item4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case2Item4, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          case2Item5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(case2Item5, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
          SkipCellOutlineLevel(runtime, context, case2Item1, case2Item2, case2Item3, case2Item4, case2Item5);
          return;
        }
        default:
        {
          // These are the same node-type masks as in ApplyTemplatesOutlineLevel. Root and Element recurse here, and
          // Attribute, Text and whitespace are copied as text.
          if ((1 << (int)context.NodeType & 508) == 0) {
            children.Create(context);
            while (children.MoveNext()) {
              ApplyTemplatesOutlineLevelChildren(runtime, children.Current);
            }
          }
          else if ((1 << (int)context.NodeType & 395) == 0) {
            output.WriteString(context.Value);
          }
          return;
        }
      }
    }

    /// <summary>
    /// Handles one name. A matching element is passed to WriteRowHidden with the caller's string, the number 0
    /// and an empty string. Any other node falls back to the built-in copy.
    /// </summary>
    private static void ApplyTemplatesRepeatedRowAttributes(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, string rowNumber)
    {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      System.Xml.Xsl.Runtime.XmlQueryItemSequence itemSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
      // The result is 0 only for an element with that name. Any other value, including
      // non-elements, takes the copy path.
      if ((context.NodeType != System.Xml.XPath.XPathNodeType.Element ? -1 : runtime.IsQNameEqual(context, 44, 10) ? 0 : -1) != 0) {
        System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
        if ((1 << (int)context.NodeType & 508) == 0) {
          children.Create(context);
          while (children.MoveNext()) {
            // Children are dispatched through ApplyTemplatesRowAttributesChildren, so rowNumber applies only when this node itself
            // matches. Matches found deeper receive an empty string instead.
            ApplyTemplatesRowAttributesChildren(runtime, children.Current);
          }
        }
        else if ((1 << (int)context.NodeType & 395) == 0) {
          // Text here is written with WriteStringUnchecked, while ApplyTemplatesRowAttributesChildren uses WriteString. This is the
          // only difference in the copy path between the two methods.
          output.WriteStringUnchecked(context.Value);
        }
      }
      else {
        double number = 0d;
        itemSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(itemSequence, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        // This forwards the caller's string. ApplyTemplatesRowAttributesChildren passes an empty string in the same position.
        WriteRowHidden(runtime, context, rowNumber, number, itemSequence);
      }
    }

    /// <summary>
    /// This is the recursive form of ApplyTemplatesRepeatedRowAttributes with no parameter. Matches found below the first level
    /// always call WriteRowHidden with an empty string and 0.
    /// </summary>
    private static void ApplyTemplatesRowAttributesChildren(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context)
    {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      System.Xml.Xsl.Runtime.XmlQueryItemSequence itemSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
      if ((context.NodeType != System.Xml.XPath.XPathNodeType.Element ? -1 : runtime.IsQNameEqual(context, 44, 10) ? 0 : -1) != 0) {
        System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
        if ((1 << (int)context.NodeType & 508) == 0) {
          children.Create(context);
          while (children.MoveNext()) {
            ApplyTemplatesRowAttributesChildren(runtime, children.Current);
          }
        }
        else if ((1 << (int)context.NodeType & 395) == 0) {
          output.WriteString(context.Value);
        }
      }
      else {
        // The value is empty because the parameter is not carried down from ApplyTemplatesRepeatedRowAttributes.
        string text = "";
        double number = 0d;
        itemSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(itemSequence, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        WriteRowHidden(runtime, context, text, number, itemSequence);
      }
    }

    /// <summary>
    /// This mirrors ApplyTemplatesRepeatedRowAttributes for a different element name, with WriteColumnAttributes in place of WriteRowHidden. The caller's string
    /// reaches WriteColumnAttributes only when this node itself matches.
    /// </summary>
    private static void ApplyTemplatesTrailingColumnAttributes(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, string columnNumber)
    {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      System.Xml.Xsl.Runtime.XmlQueryItemSequence itemSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
      // The same name test is repeated in ApplyTemplatesColumnAttributesChildren and ApplyTemplatesColumns. Change it in all three methods together.
      if ((context.NodeType != System.Xml.XPath.XPathNodeType.Element ? -1 : runtime.IsQNameEqual(context, 134, 10) ? 0 : -1) != 0) {
        System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
        if ((1 << (int)context.NodeType & 508) == 0) {
          children.Create(context);
          while (children.MoveNext()) {
            // Descendants go through ApplyTemplatesColumnAttributesChildren, which passes an empty string rather than columnNumber.
            ApplyTemplatesColumnAttributesChildren(runtime, children.Current);
          }
        }
        else if ((1 << (int)context.NodeType & 395) == 0) {
          // This is the unchecked write, as in ApplyTemplatesRepeatedRowAttributes. The recursive ApplyTemplatesColumnAttributesChildren uses WriteString.
          output.WriteStringUnchecked(context.Value);
        }
      }
      else {
        double number = 0d;
        itemSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(itemSequence, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        WriteColumnAttributes(runtime, context, columnNumber, number, itemSequence);
      }
    }

    /// <summary>
    /// This is the recursive form of ApplyTemplatesTrailingColumnAttributes. Any match below the first level calls WriteColumnAttributes with an empty
    /// string and 0.
    /// </summary>
    private static void ApplyTemplatesColumnAttributesChildren(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context)
    {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      System.Xml.Xsl.Runtime.XmlQueryItemSequence itemSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
      if ((context.NodeType != System.Xml.XPath.XPathNodeType.Element ? -1 : runtime.IsQNameEqual(context, 134, 10) ? 0 : -1) != 0) {
        System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
        if ((1 << (int)context.NodeType & 508) == 0) {
          children.Create(context);
          while (children.MoveNext()) {
            ApplyTemplatesColumnAttributesChildren(runtime, children.Current);
          }
        }
        else if ((1 << (int)context.NodeType & 395) == 0) {
          output.WriteString(context.Value);
        }
      }
      else {
        string text = "";
        double number = 0d;
        itemSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(itemSequence, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        WriteColumnAttributes(runtime, context, text, number, itemSequence);
      }
    }

    /// <summary>
    /// This matches the same name as ApplyTemplatesTrailingColumnAttributes and ApplyTemplatesColumnAttributesChildren but calls WriteColumn with no extra arguments. Other nodes
    /// are copied or walked through ApplyTemplatesColumns itself.
    /// </summary>
    private static void ApplyTemplatesColumns(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context)
    {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      if ((context.NodeType != System.Xml.XPath.XPathNodeType.Element ? -1 : runtime.IsQNameEqual(context, 134, 10) ? 0 : -1) != 0) {
        System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
        if ((1 << (int)context.NodeType & 508) == 0) {
          children.Create(context);
          while (children.MoveNext()) {
            // The recursion stays in ApplyTemplatesColumns, so every matching descendant also goes to WriteColumn.
            ApplyTemplatesColumns(runtime, children.Current);
          }
        }
        else if ((1 << (int)context.NodeType & 395) == 0) {
          output.WriteString(context.Value);
        }
      }
      else {
        WriteColumn(runtime, context);
      }
    }
}
