using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Oox
{
    /// <summary>
    /// Dispatches one node. Only an element matching name 134 in namespace 10 gets the rule WriteColumnStyle.
    /// Every other node gets the built-in fallback: walk children, or copy text. cellFormats is the number
    /// of content.xml cell styles; both callers pass empty values as firstEmpty and secondEmpty.
    /// </summary>
    private static void ApplyTemplatesColumnStyle(XmlQueryRuntime runtime, XPathNavigator node, double cellFormats, XPathNavigator firstEmpty, XPathNavigator secondEmpty)
    {
        XmlQueryOutput output = runtime.Output;
        XmlQueryNodeSequence firstEmptySequence = null;
        XmlQueryItemSequence emptyStringSequence = null;

        // A non-element node maps to -1, so only elements reach the name test. Any unmatched
        // element still falls to default and has its children processed.
        switch ((node.NodeType != XPathNodeType.Element) ? -1 :
                (runtime.IsQNameEqual(node, 134, 10)) ? 2 : -1)
        {
            case 2:
                {
                    // WriteColumnStyle takes these values as sequences. CreateOrReuse wraps firstEmpty as a one-item
                    // sequence; secondEmpty is not passed on, a one-item literal string goes in its place.
                    firstEmptySequence = XmlQueryNodeSequence.CreateOrReuse(firstEmptySequence, firstEmpty);
                    emptyStringSequence = XmlQueryItemSequence.CreateOrReuse(emptyStringSequence,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    WriteColumnStyle(runtime, node, cellFormats, firstEmptySequence, emptyStringSequence);
                    break;
                }
            default:
                {
                    // 0x1fc covers node types 2 through 8 (Attribute to Comment). A zero result
                    // means Root or Element, the only kinds whose children are walked.
                    if ((1 << (int) node.NodeType & 0x1fc) == 0)
                    {
                        int position = 0;
                        ContentIterator children = new ContentIterator();
                        children.Create(node);
                        while (children.MoveNext())
                        {
                            // Incremented before the call, so ApplyTemplatesColumnStyleNoParams receives 1-based positions. For
                            // three children it sees 1, 2 and 3, as position() would.
                            position++;
                            ApplyTemplatesColumnStyleNoParams(runtime, children.Current, XsltConvert.ToDouble(position));
                        }
                    }
                    else
                    {
                        // 0x18b covers Root, Element, Namespace, ProcessingInstruction and
                        // Comment. So only Attribute, Text and both whitespace kinds have their
                        // value copied. Namespace, PI and comment nodes write nothing.
                        if ((1 << (int) node.NodeType & 0x18b) == 0)
                        {
                            output.WriteStringUnchecked(node.Value);
                        }
                    }

                    break;
                }
        }
    }

    /// <summary>
    /// Dispatches a node by element name to WriteRowHeight, SkipCoveredCellHeight or SkipCellHeight, passing the five values after
    /// the node (empty values from the caller) as one-item sequences. The three names are tested in order 19, 77, 44, and
    /// the first match wins.
    /// </summary>
    private static void ApplyTemplatesRowHeight(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator firstEmpty, XPathNavigator secondEmpty, XPathNavigator thirdEmpty, XPathNavigator fourthEmpty, XPathNavigator fifthEmpty)
    {
        XmlQueryOutput output = runtime.Output;

        switch ((node.NodeType != XPathNodeType.Element) ? -1 :
                (runtime.IsQNameEqual(node, 19, 10)) ? 5 :
                (runtime.IsQNameEqual(node, 77, 10)) ? 4 :
                (runtime.IsQNameEqual(node, 44, 10)) ? 3 : -1)
        {
            case 3:
                {
                    // WriteRowHeight takes no literal string argument. The order here is the first, second, fourth
                    // and fifth value, then the third last, and it must match WriteRowHeight's parameter order.
                    XmlQueryNodeSequence firstSequence = XmlQueryNodeSequence.CreateOrReuse(null, firstEmpty);
                    XmlQueryNodeSequence secondSequence = XmlQueryNodeSequence.CreateOrReuse(null, secondEmpty);
                    XmlQueryNodeSequence fourthSequence = XmlQueryNodeSequence.CreateOrReuse(null, fourthEmpty);
                    XmlQueryNodeSequence fifthSequence = XmlQueryNodeSequence.CreateOrReuse(null, fifthEmpty);
                    WriteRowHeight(runtime, node, firstSequence, secondSequence, fourthSequence, fifthSequence, XmlQueryNodeSequence.CreateOrReuse(null, thirdEmpty));
                    break;
                }
            case 4:
                {
                    // SkipCoveredCellHeight and SkipCellHeight do not take the second value. A literal string stands in as their first
                    // sequence argument instead.
                    XmlQueryItemSequence emptyStringSequence = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    XmlQueryNodeSequence firstSequence = XmlQueryNodeSequence.CreateOrReuse(null, firstEmpty);
                    XmlQueryNodeSequence fourthSequence = XmlQueryNodeSequence.CreateOrReuse(null, fourthEmpty);
                    XmlQueryNodeSequence fifthSequence = XmlQueryNodeSequence.CreateOrReuse(null, fifthEmpty);
                    SkipCoveredCellHeight(runtime, node, emptyStringSequence, firstSequence, fourthSequence, fifthSequence, XmlQueryNodeSequence.CreateOrReuse(null, thirdEmpty));
                    break;
                }
            case 5:
                {
                    XmlQueryItemSequence emptyStringSequence = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    XmlQueryNodeSequence firstSequence = XmlQueryNodeSequence.CreateOrReuse(null, firstEmpty);
                    XmlQueryNodeSequence fourthSequence = XmlQueryNodeSequence.CreateOrReuse(null, fourthEmpty);
                    XmlQueryNodeSequence fifthSequence = XmlQueryNodeSequence.CreateOrReuse(null, fifthEmpty);
                    XmlQueryNodeSequence thirdSequence = XmlQueryNodeSequence.CreateOrReuse(null, thirdEmpty);
                    // SkipCellHeight alone takes an extra literal string sequence and a trailing number,
                    // passed here as 1.
                    SkipCellHeight(runtime, node, emptyStringSequence, firstSequence, fourthSequence, fifthSequence, thirdSequence, XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime)), 1.00000000000000000000e+000);
                    break;
                }
            default:
                {
                    // Same Root/Element test as in ApplyTemplatesColumnStyle. Children are handed to ApplyTemplatesRowHeightChildren, not ApplyTemplatesRowHeight, so firstEmpty,
                    // secondEmpty, thirdEmpty, fourthEmpty and fifthEmpty are not carried below this node.
                    if ((1 << (int) node.NodeType & 0x1fc) == 0)
                    {
                        ContentIterator children = new ContentIterator();
                        children.Create(node);
                        while (children.MoveNext())
                        {
                            ApplyTemplatesRowHeightChildren(runtime, children.Current);
                        }
                    }
                    else
                    {
                        if ((1 << (int) node.NodeType & 0x18b) == 0)
                        {
                            output.WriteString(node.Value);
                        }
                    }

                    break;
                }
        }
    }

    /// <summary>
    /// Same name dispatch as ApplyTemplatesRowHeight, but used where no context nodes exist. Each sequence parameter of
    /// WriteRowHeight, SkipCoveredCellHeight and SkipCellHeight is filled with a literal string item instead of a node.
    /// </summary>
    private static void ApplyTemplatesRowHeightChildren(XmlQueryRuntime runtime, XPathNavigator node)
    {
        XmlQueryOutput output = runtime.Output;
        switch ((node.NodeType != XPathNodeType.Element) ? -1 :
                (runtime.IsQNameEqual(node, 19, 10)) ? 5 :
                (runtime.IsQNameEqual(node, 77, 10)) ? 4 :
                (runtime.IsQNameEqual(node, 44, 10)) ? 3 : -1)
        {
            case 3:
                {
                    XmlQueryItemSequence seq1 = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    XmlQueryItemSequence seq2 = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    XmlQueryItemSequence seq3 = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    XmlQueryItemSequence seq4 = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    // The argument count differs per rule: five sequences for WriteRowHeight and SkipCoveredCellHeight, and six
                    // plus a number for SkipCellHeight. Adding a parameter to a rule means updating both ApplyTemplatesRowHeight
                    // and ApplyTemplatesRowHeightChildren.
                    WriteRowHeight(runtime, node, seq1, seq2, seq3, seq4, XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime)));
                    break;
                }
            case 4:
                {
                    XmlQueryItemSequence seq1 = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    XmlQueryItemSequence seq2 = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    XmlQueryItemSequence seq3 = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    XmlQueryItemSequence seq4 = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    SkipCoveredCellHeight(runtime, node, seq1, seq2, seq3, seq4, XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime)));
                    break;
                }
            case 5:
                {
                    XmlQueryItemSequence seq1 = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    XmlQueryItemSequence seq2 = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    XmlQueryItemSequence seq3 = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    XmlQueryItemSequence seq4 = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    XmlQueryItemSequence seq5 = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    SkipCellHeight(runtime, node, seq1, seq2, seq3, seq4, seq5, XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime)), 1.00000000000000000000e+000);
                    break;
                }
            default:
                {
                    // Recursion stays in ApplyTemplatesRowHeightChildren, so descendants of an unmatched element are matched
                    // against the same three names with literal context.
                    if ((1 << (int) node.NodeType & 0x1fc) == 0)
                    {
                        ContentIterator children = new ContentIterator();
                        children.Create(node);
                        while (children.MoveNext())
                        {
                            ApplyTemplatesRowHeightChildren(runtime, children.Current);
                        }
                    }
                    else
                    {
                        // Only Attribute, Text and whitespace nodes reach this write. Comments,
                        // PIs and namespace nodes are dropped.
                        if ((1 << (int) node.NodeType & 0x18b) == 0)
                        {
                            output.WriteString(node.Value);
                        }
                    }

                    break;
                }
        }
    }
}
