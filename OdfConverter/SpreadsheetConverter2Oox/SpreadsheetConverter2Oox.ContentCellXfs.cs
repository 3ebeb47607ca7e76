public static partial class SpreadsheetConverter2Oox {

    /// <summary>
    /// Handles one node of the source tree. A cell style (style:style with style:family
    /// "table-cell") goes to the xf writer WriteCellXf (branch 3; branch 1, the fallback, repeats
    /// the same test and so is never taken), a number:boolean-style writes nothing, and every
    /// other node follows XSLT's built-in rules. The parameter position is the node's 1-based
    /// position among its parent's children, counted by the caller.
    /// </summary>
    private static void ApplyTemplatesContentCellXfsChildren(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator, double position) {
        // The attribute tests below move familyNavigator and fallbackFamilyNavigator rather than
        // navigator, so navigator stays on the node for the iterators and the WriteCellXf call
        // that follow.
        System.Xml.XPath.XPathNavigator familyNavigator = null;
        // The locals come in two parallel sets: the fallback-prefixed ones for case 1 and the
        // plain ones for case 3, each holding one argument for WriteCellXf. They are declared per
        // call, so a recursive call on a child builds its own sequences and cannot disturb the
        // ones built here.
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackNumStyleCount = null;
        System.Xml.XPath.XPathNavigator fallbackFamilyNavigator = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackStyleNumStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackPercentStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackStylePercentStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackCurrencyStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackStyleCurrencyStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackDateStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackStyleDateStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence numStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence styleNumStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence percentStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence stylePercentStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence currencyStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence styleCurrencyStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence dateStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence styleDateStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence timeStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fileName = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence attributeName = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence contentFontsCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence styleFontsCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence contentFillCount = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence postStyleName = null;
        // The iterator locals start as default values and are set up in place by their Create
        // calls below, once per use in this call.
        System.Xml.Xsl.Runtime.ElementContentIterator postStyleNameIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackHyperlink = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackHyperlinkId = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fallbackHypMultiLine = null;
        System.Xml.Xsl.Runtime.ElementContentIterator fallbackHypMultiLineIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence hyperlink = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence hyperlinkId = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence hypMultiLine = null;
        System.Xml.Xsl.Runtime.ElementContentIterator hypMultiLineIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackTimeStyleCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackFileName = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackAttributeName = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackContentFontsCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackStyleFontsCount = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackContentFillCount = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fallbackPostStyleName = null;
        System.Xml.Xsl.Runtime.ElementContentIterator fallbackPostStyleNameIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // childIterator is used only by the default case, to walk the children of a root or
        // element node that matched no rule.
        System.Xml.Xsl.Runtime.ContentIterator childIterator = default(System.Xml.Xsl.Runtime.ContentIterator);
        // output is read once here but is written to only when a text-like node reaches the
        // default case.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // The tests below leave branch at 3, 1, 2 or -1, and the switch dispatches on it; -1 lands
        // in default.
        int branch;
        // Only element nodes can reach cases 1 to 3; every other node type is sent to default.
        if (navigator.NodeType == System.Xml.XPath.XPathNodeType.Element) {
            // The element's name is compared with entries of the runtime's atomized name table by
            // index; ApplyTemplatesContentCellXfs uses the same index pair, and the two must
            // change together.
            if (runtime.IsQNameEqual(navigator, 17, 6)) {
                familyNavigator = SyncToNavigator(familyNavigator, navigator);
                // MoveToAttribute returns false when the attribute is absent, and the && then
                // skips the value test, so a style element without it goes to the else branch.
                // string.Equals here is ordinal and case-sensitive, so a value of "Table-cell" or
                // " table-cell" does not match.
                if (familyNavigator.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(familyNavigator.Value, "table-cell")) {
                    branch = 3;
                }
                else {
                    fallbackFamilyNavigator = SyncToNavigator(fallbackFamilyNavigator, navigator);
                    if (fallbackFamilyNavigator.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(fallbackFamilyNavigator.Value, "table-cell")) {
                        branch = 1;
                    }
                    else {
                        // A style element of any other family gets -1 and so reaches default,
                        // which walks its children instead of writing an xf.
                        branch = -1;
                    }
                }
            }
            else {
                // A number:boolean-style element gets selector 2. That case writes
                // nothing and does not visit the element's children, so its whole subtree is
                // dropped from the output.
                branch = !runtime.IsQNameEqual(navigator, 221, 22) ? -1 : 2;
            }
        }
        else {
            // Root, text, whitespace, comment and other non-element nodes all take the default
            // rules.
            branch = -1;
        }
        // Cases 1 and 3 end in return; cases 0, 2 and default end in break, which also leaves the
        // method because nothing follows the switch.
        switch (branch) {
        case 0: {
            break;
        }
        case 1: {
            // Fourteen positional sequences are built here, each holding one atomic item converted
            // from the same literal. None depends on the current node, so every cell style handled
            // by this case gets identical values in these positions.
            fallbackNumStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackNumStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackStyleNumStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackStyleNumStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackPercentStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackPercentStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackStylePercentStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackStylePercentStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackCurrencyStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackCurrencyStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackStyleCurrencyStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackStyleCurrencyStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackDateStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackDateStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackStyleDateStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackStyleDateStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackTimeStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackTimeStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackFileName = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackFileName, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackAttributeName = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackAttributeName, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackContentFontsCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackContentFontsCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackStyleFontsCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackStyleFontsCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackContentFillCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackContentFillCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            // fallbackPostStyleName ends up with copies of the child elements that match one
            // qualified name, in document order. With no such child the loop body never runs, and
            // an empty sequence is passed on.
            fallbackPostStyleName = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fallbackPostStyleName);
            // ElementContentIterator visits only element children with the given local name and
            // namespace, skipping text and other node types.
            fallbackPostStyleNameIterator.Create(navigator, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
            while (fallbackPostStyleNameIterator.MoveNext()) {
                // The loop adds a clone instead of the iterator's Current, because the iterator
                // reuses its current navigator on each step.
                fallbackPostStyleName.AddClone(fallbackPostStyleNameIterator.Current);
            }
            // Two more one-item sequences follow the first child collection, to keep the argument
            // order that WriteCellXf expects.
            fallbackHyperlink = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackHyperlink, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackHyperlinkId = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackHyperlinkId, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            // This second collection walks the same children under the same name indices as
            // fallbackPostStyleName, so both lists hold the same nodes, passed at different
            // argument positions.
            fallbackHypMultiLine = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fallbackHypMultiLine);
            fallbackHypMultiLineIterator.Create(navigator, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
            while (fallbackHypMultiLineIterator.MoveNext()) {
                fallbackHypMultiLine.AddClone(fallbackHypMultiLineIterator.Current);
            }
            // The argument order must match WriteCellXf exactly. Both the positional
            // sequences and the two child copies line up by position, not by name.
            WriteCellXf(runtime, navigator, position, fallbackNumStyleCount, fallbackStyleNumStyleCount, fallbackPercentStyleCount, fallbackStylePercentStyleCount, fallbackCurrencyStyleCount, fallbackStyleCurrencyStyleCount, fallbackDateStyleCount, fallbackStyleDateStyleCount, fallbackTimeStyleCount, fallbackFileName, fallbackAttributeName, fallbackContentFontsCount, fallbackStyleFontsCount, fallbackContentFillCount, fallbackPostStyleName, fallbackHyperlink, fallbackHyperlinkId, fallbackHypMultiLine);
            // Returning here skips the default block, so this method does not walk the children of
            // the matched style element.
            return;
        }
        case 2: {
            break;
        }
        case 3: {
            // Case 3 builds the same fourteen one-item sequences as case 1, from the same literal
            // and in the same order.
            numStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(numStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            styleNumStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(styleNumStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            percentStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(percentStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            stylePercentStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(stylePercentStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            currencyStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(currencyStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            styleCurrencyStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(styleCurrencyStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            dateStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(dateStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            styleDateStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(styleDateStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            timeStyleCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(timeStyleCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fileName = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fileName, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            attributeName = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(attributeName, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            contentFontsCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(contentFontsCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            styleFontsCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(styleFontsCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            contentFillCount = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(contentFillCount, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            // Same child collection as in the fallback case, also built twice.
            postStyleName = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(postStyleName);
            // These are the same name indices as in case 1, so postStyleName and hypMultiLine
            // receive copies of the same child elements.
            postStyleNameIterator.Create(navigator, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
            while (postStyleNameIterator.MoveNext()) {
                postStyleName.AddClone(postStyleNameIterator.Current);
            }
            // hyperlink and hyperlinkId sit between the two child collections in WriteCellXf's
            // argument list.
            hyperlink = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(hyperlink, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            hyperlinkId = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(hyperlinkId, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            hypMultiLine = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(hypMultiLine);
            hypMultiLineIterator.Create(navigator, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
            while (hypMultiLineIterator.MoveNext()) {
                hypMultiLine.AddClone(hypMultiLineIterator.Current);
            }
            // The argument order must match WriteCellXf. The method returns afterwards, so
            // the cell's children are handled only by that routine.
            WriteCellXf(runtime, navigator, position, numStyleCount, styleNumStyleCount, percentStyleCount, stylePercentStyleCount, currencyStyleCount, styleCurrencyStyleCount, dateStyleCount, styleDateStyleCount, timeStyleCount, fileName, attributeName, contentFontsCount, styleFontsCount, contentFillCount, postStyleName, hyperlink, hyperlinkId, hypMultiLine);
            return;
        }
        default: {
            // The mask test relies on the XPathNodeType numbering, and the shift binds tighter
            // than &. For Root (0), 1 & 508 is 0, and for Element (1), 2 & 508 is 0, so those two
            // walk their children. For Text (4), 16 & 508 is 16, so text goes to the else branch.
            if ((1 << (int) navigator.NodeType & 508) == 0) {
                // childPosition restarts at 0 for each parent and counts every child node, text
                // and comments included. For a parent whose children are text, an element, then
                // text, the element gets position 2.
                int childPosition = 0;
                // ContentIterator yields the child nodes of navigator in document order.
                // Attributes and namespaces are not children, so they are not visited.
                childIterator.Create(navigator);
                while (childIterator.MoveNext()) {
                    // The increment comes before the call, so the first child receives 1, matching
                    // the 1-based position the callee expects.
                    childPosition++;
                    // Recursion depth follows the document's nesting depth. Each child is
                    // classified again from scratch, so a cell style nested at any depth is still
                    // found.
                    ApplyTemplatesContentCellXfsChildren(runtime, childIterator.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(childPosition));
                }
            }
            else {
                // Second mask: for Text (4), 16 & 395 is 0, so the value is written, and the same
                // holds for SignificantWhitespace (5), Whitespace (6) and Attribute (2). For
                // Comment (8), 256 & 395 is 256, so nothing is written, and ProcessingInstruction
                // and Namespace nodes are dropped the same way.
                if ((1 << (int) navigator.NodeType & 395) == 0) {
                    // This method uses WriteString here, while ApplyTemplatesContentCellXfs uses
                    // WriteStringUnchecked at the matching point.
                    output.WriteString(navigator.Value);
                }
            }
            // The node has been fully handled here; break leaves the method.
            break;
        }
        }
    }


    /// <summary>
    /// Works like ApplyTemplatesContentCellXfsChildren, but it passes the thirteen supplied navigators into the
    /// property writers in place of some of the empty defaults. Each navigator becomes a one-node
    /// sequence.
    /// </summary>
    private static void ApplyTemplatesContentCellXfs(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator, double position, System.Xml.XPath.XPathNavigator numStyleCount, System.Xml.XPath.XPathNavigator styleNumStyleCount, System.Xml.XPath.XPathNavigator percentStyleCount, System.Xml.XPath.XPathNavigator stylePercentStyleCount, System.Xml.XPath.XPathNavigator currencyStyleCount, System.Xml.XPath.XPathNavigator styleCurrencyStyleCount, System.Xml.XPath.XPathNavigator dateStyleCount, System.Xml.XPath.XPathNavigator styleDateStyleCount, System.Xml.XPath.XPathNavigator timeStyleCount, System.Xml.XPath.XPathNavigator contentFontsCount, System.Xml.XPath.XPathNavigator styleFontsCount, System.Xml.XPath.XPathNavigator contentFillCount, System.Xml.XPath.XPathNavigator postStyleName) {
        // As in ApplyTemplatesContentCellXfsChildren, these navigators carry the family attribute
        // test, so navigator itself stays on the node.
        System.Xml.XPath.XPathNavigator familyNavigator = null;
        System.Xml.XPath.XPathNavigator fallbackFamilyNavigator = null;
        // Here the style-count, font, fill and postStyleName positions are XmlQueryNodeSequence
        // locals that wrap caller navigators, not item sequences built from a literal.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fallbackNumStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fallbackStyleNumStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fallbackPercentStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fallbackStylePercentStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fallbackCurrencyStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fallbackStyleCurrencyStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fallbackDateStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fallbackStyleDateStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fallbackTimeStyleCountSequence = null;
        // fileName, attributeName, hyperlink and hyperlinkId stay one-item item sequences, because
        // no parameter supplies them.
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackFileName = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackAttributeName = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fallbackContentFontsCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fallbackStyleFontsCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fallbackContentFillCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fallbackPostStyleNameSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackHyperlink = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fallbackHyperlinkId = null;
        // hypMultiLine is still collected from the node's own children, unlike postStyleName,
        // which comes from the caller.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fallbackHypMultiLine = null;
        System.Xml.Xsl.Runtime.ElementContentIterator fallbackHypMultiLineIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence numStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence styleNumStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence percentStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence stylePercentStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence currencyStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence styleCurrencyStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence dateStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence styleDateStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence timeStyleCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fileName = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence attributeName = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence contentFontsCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence styleFontsCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence contentFillCountSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence postStyleNameSequence = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence hyperlink = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence hyperlinkId = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence hypMultiLine = null;
        System.Xml.Xsl.Runtime.ElementContentIterator hypMultiLineIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // childIterator serves only the default case, and the children it yields are handed to
        // ApplyTemplatesContentCellXfsChildren.
        System.Xml.Xsl.Runtime.ContentIterator childIterator = default(System.Xml.Xsl.Runtime.ContentIterator);
        // output is written to only when a text-like node reaches the default case.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        int branch;
        // The classification here is the same as in ApplyTemplatesContentCellXfsChildren. Both methods must sort nodes
        // the same way, so a change to one test belongs in both.
        if (navigator.NodeType == System.Xml.XPath.XPathNodeType.Element) {
            if (runtime.IsQNameEqual(navigator, 17, 6)) {
                // The attribute test moves familyNavigator, leaving navigator on the element for
                // the iterator and the WriteCellXf call.
                familyNavigator = SyncToNavigator(familyNavigator, navigator);
                // This is the same ordinal, case-sensitive comparison as in
                // ApplyTemplatesContentCellXfsChildren, so only the exact value "table-cell"
                // selects case 3.
                if (familyNavigator.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(familyNavigator.Value, "table-cell")) {
                    branch = 3;
                }
                else {
                    fallbackFamilyNavigator = SyncToNavigator(fallbackFamilyNavigator, navigator);
                    if (fallbackFamilyNavigator.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(fallbackFamilyNavigator.Value, "table-cell")) {
                        branch = 1;
                    }
                    else {
                        // A style element of another family reaches default, and its descendants
                        // are then classified by ApplyTemplatesContentCellXfsChildren.
                        branch = -1;
                    }
                }
            }
            else {
                // A number:boolean-style element gets 2 here too, and that case writes nothing and
                // does not visit its children.
                branch = !runtime.IsQNameEqual(navigator, 221, 22) ? -1 : 2;
            }
        }
        else {
            // Non-element nodes go to default, where the node-type masks decide between walking
            // children and writing text.
            branch = -1;
        }
        // Cases 1 and 3 return after WriteCellXf; every other case ends in break and leaves the
        // method.
        switch (branch) {
        case 0: {
            break;
        }
        case 1: {
            // numStyleCount to timeStyleCount fill the fourth through twelfth argument positions of
            // the writer. Two positional defaults follow, then contentFontsCount to postStyleName.
            // Moving any of these shifts every later argument.
            fallbackNumStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fallbackNumStyleCountSequence, numStyleCount);
            // The caller's navigators decide these values. Two cell styles passed here with
            // different navigators reach WriteCellXf with different arguments, while a cell style
            // reached through ApplyTemplatesContentCellXfsChildren gets the literal defaults
            // instead.
            fallbackStyleNumStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fallbackStyleNumStyleCountSequence, styleNumStyleCount);
            fallbackPercentStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fallbackPercentStyleCountSequence, percentStyleCount);
            fallbackStylePercentStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fallbackStylePercentStyleCountSequence, stylePercentStyleCount);
            fallbackCurrencyStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fallbackCurrencyStyleCountSequence, currencyStyleCount);
            fallbackStyleCurrencyStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fallbackStyleCurrencyStyleCountSequence, styleCurrencyStyleCount);
            fallbackDateStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fallbackDateStyleCountSequence, dateStyleCount);
            fallbackStyleDateStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fallbackStyleDateStyleCountSequence, styleDateStyleCount);
            fallbackTimeStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fallbackTimeStyleCountSequence, timeStyleCount);
            // These two positions have no matching navigator parameter, so they get the same
            // one-item defaults that ApplyTemplatesContentCellXfsChildren uses.
            fallbackFileName = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackFileName, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackAttributeName = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackAttributeName, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            // contentFontsCount resumes the caller values after the two defaults, at the fifteenth
            // argument position counting runtime as the first.
            fallbackContentFontsCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fallbackContentFontsCountSequence, contentFontsCount);
            fallbackStyleFontsCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fallbackStyleFontsCountSequence, styleFontsCount);
            fallbackContentFillCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fallbackContentFillCountSequence, contentFillCount);
            // postStyleName comes from the caller, so no iterator over the node's children builds
            // it here, unlike case 1 of ApplyTemplatesContentCellXfsChildren.
            fallbackPostStyleNameSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fallbackPostStyleNameSequence, postStyleName);
            // hyperlink and hyperlinkId keep the one-item defaults, since no parameter supplies
            // them.
            fallbackHyperlink = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackHyperlink, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackHyperlinkId = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fallbackHyperlinkId, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            fallbackHypMultiLine = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fallbackHypMultiLine);
            // Only hypMultiLine is still gathered from the node's child elements, under the same
            // name indices as in the other method.
            fallbackHypMultiLineIterator.Create(navigator, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
            while (fallbackHypMultiLineIterator.MoveNext()) {
                fallbackHypMultiLine.AddClone(fallbackHypMultiLineIterator.Current);
            }
            // The argument list has the same shape as the calls in
            // ApplyTemplatesContentCellXfsChildren; only the source of positions 4 to 12 and 15 to
            // 18 differs.
            WriteCellXf(runtime, navigator, position, fallbackNumStyleCountSequence, fallbackStyleNumStyleCountSequence, fallbackPercentStyleCountSequence, fallbackStylePercentStyleCountSequence, fallbackCurrencyStyleCountSequence, fallbackStyleCurrencyStyleCountSequence, fallbackDateStyleCountSequence, fallbackStyleDateStyleCountSequence, fallbackTimeStyleCountSequence, fallbackFileName, fallbackAttributeName, fallbackContentFontsCountSequence, fallbackStyleFontsCountSequence, fallbackContentFillCountSequence, fallbackPostStyleNameSequence, fallbackHyperlink, fallbackHyperlinkId, fallbackHypMultiLine);
            // Returning skips the default block, so the children of the matched cell style are not
            // walked here.
            return;
        }
        case 2: {
            break;
        }
        case 3: {
            // This case maps numStyleCount to postStyleName into the same argument positions as the
            // fallback case above, so the two mappings stay parallel.
            numStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(numStyleCountSequence, numStyleCount);
            styleNumStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(styleNumStyleCountSequence, styleNumStyleCount);
            percentStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(percentStyleCountSequence, percentStyleCount);
            stylePercentStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(stylePercentStyleCountSequence, stylePercentStyleCount);
            currencyStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(currencyStyleCountSequence, currencyStyleCount);
            styleCurrencyStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(styleCurrencyStyleCountSequence, styleCurrencyStyleCount);
            dateStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(dateStyleCountSequence, dateStyleCount);
            styleDateStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(styleDateStyleCountSequence, styleDateStyleCount);
            timeStyleCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(timeStyleCountSequence, timeStyleCount);
            // These are the same two defaults as in case 1, at argument positions 13 and 14.
            fileName = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fileName, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            attributeName = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(attributeName, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            contentFontsCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(contentFontsCountSequence, contentFontsCount);
            styleFontsCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(styleFontsCountSequence, styleFontsCount);
            contentFillCountSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(contentFillCountSequence, contentFillCount);
            // postStyleName is again wrapped from the caller's navigator rather than collected
            // from the node's children.
            postStyleNameSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(postStyleNameSequence, postStyleName);
            hyperlink = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(hyperlink, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            hyperlinkId = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(hyperlinkId, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            hypMultiLine = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(hypMultiLine);
            // This collection uses the same name indices as case 1, so both cases fill
            // hypMultiLine the same way.
            hypMultiLineIterator.Create(navigator, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
            while (hypMultiLineIterator.MoveNext()) {
                hypMultiLine.AddClone(hypMultiLineIterator.Current);
            }
            // The order must match case 1 and the WriteCellXf signature, because each argument is
            // matched by position.
            WriteCellXf(runtime, navigator, position, numStyleCountSequence, styleNumStyleCountSequence, percentStyleCountSequence, stylePercentStyleCountSequence, currencyStyleCountSequence, styleCurrencyStyleCountSequence, dateStyleCountSequence, styleDateStyleCountSequence, timeStyleCountSequence, fileName, attributeName, contentFontsCountSequence, styleFontsCountSequence, contentFillCountSequence, postStyleNameSequence, hyperlink, hyperlinkId, hypMultiLine);
            return;
        }
        default: {
            // The rule for Root and Element is the same as in ApplyTemplatesContentCellXfsChildren.
            if ((1 << (int) navigator.NodeType & 508) == 0) {
                // Positions are counted as in the other method: each child of any node type takes
                // the next number, starting at 1.
                int childPosition = 0;
                childIterator.Create(navigator);
                while (childIterator.MoveNext()) {
                    childPosition++;
                    // Children are passed to ApplyTemplatesContentCellXfsChildren, not to this method.
                    // The supplied navigators numStyleCount to postStyleName therefore apply only to
                    // the node given here, and any descendant cell style gets the defaults.
                    ApplyTemplatesContentCellXfsChildren(runtime, childIterator.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(childPosition));
                }
            }
            else {
                // The rule for which node types are written as text is the same as in
                // ApplyTemplatesContentCellXfsChildren.
                if ((1 << (int) navigator.NodeType & 395) == 0) {
                    // If a caller passes an attribute node as navigator, 4 & 508 is nonzero and 4
                    // & 395 is 0, so its value is written, just as a text node's value is.
                    output.WriteStringUnchecked(navigator.Value);
                }
            }
            // The node has been fully handled here; break leaves the method.
            break;
        }
        }
    }
}
