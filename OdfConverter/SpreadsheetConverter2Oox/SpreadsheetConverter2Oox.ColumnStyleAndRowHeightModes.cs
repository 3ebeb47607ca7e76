using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Oox
{
    /// <summary>
    /// Dispatches one node. Only an element matching name 134 in namespace 10 gets the rule WriteColumnStyle.
    /// Every other node gets the built-in fallback: walk children, or copy text.
    /// </summary>
    private static void ApplyTemplatesColumnStyle(XmlQueryRuntime runtime, XPathNavigator navBPara, double mode, XPathNavigator navR, XPathNavigator navT)
    {
        XmlQueryOutput output = runtime.Output;
        XmlQueryNodeSequence seqR = null;
        XmlQueryItemSequence seq = null;

        // A non-element node maps to -1, so only elements reach the name test. Any unmatched
        // element still falls to default and has its children processed.
        switch ((navBPara.NodeType != XPathNodeType.Element) ? -1 :
                (runtime.IsQNameEqual(navBPara, 134, 10)) ? 2 : -1)
        {
            case 2:
                {
                    // WriteColumnStyle takes its context as sequences. CreateOrReuse wraps navR as a one-item
                    // sequence, and the second argument is a one-item literal string.
                    seqR = XmlQueryNodeSequence.CreateOrReuse(seqR, navR);
                    seq = XmlQueryItemSequence.CreateOrReuse(seq,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    WriteColumnStyle(runtime, navBPara, mode, seqR, seq);
                    break;
                }
            default:
                {
                    // 0x1fc covers node types 2 through 8 (Attribute to Comment). A zero result
                    // means Root or Element, the only kinds whose children are walked.
                    if ((1 << (int) navBPara.NodeType & 0x1fc) == 0)
                    {
                        int i = 0;
                        ContentIterator children = new ContentIterator();
                        children.Create(navBPara);
                        while (children.MoveNext())
                        {
                            // Incremented before the call, so ApplyTemplatesColumnStyleNoParams receives 1-based positions. For
                            // three children it sees 1, 2 and 3, as position() would.
                            i++;
                            ApplyTemplatesColumnStyleNoParams(runtime, children.Current, XsltConvert.ToDouble(i));
                        }
                    }
                    else
                    {
                        // 0x18b covers Root, Element, Namespace, ProcessingInstruction and
                        // Comment. So only Attribute, Text and both whitespace kinds have their
                        // value copied. Namespace, PI and comment nodes write nothing.
                        if ((1 << (int) navBPara.NodeType & 0x18b) == 0)
                        {
                            output.WriteStringUnchecked(navBPara.Value);
                        }
                    }

                    break;
                }
        }
    }

    /// <summary>
    /// Dispatches a node by element name to WriteRowHeight, SkipCoveredCellHeight or SkipCellHeight, passing the surrounding context nodes as
    /// one-item sequences. The three names are tested in order 19, 77, 44, and the first match
    /// wins.
    /// </summary>
    private static void ApplyTemplatesRowHeight(XmlQueryRuntime runtime, XPathNavigator navP, XPathNavigator navB, XPathNavigator navPStyle, XPathNavigator navPr, XPathNavigator navRPr, XPathNavigator navDel)
    {
        XmlQueryOutput output = runtime.Output;

        switch ((navP.NodeType != XPathNodeType.Element) ? -1 :
                (runtime.IsQNameEqual(navP, 19, 10)) ? 5 :
                (runtime.IsQNameEqual(navP, 77, 10)) ? 4 :
                (runtime.IsQNameEqual(navP, 44, 10)) ? 3 : -1)
        {
            case 3:
                {
                    // WriteRowHeight takes no literal string argument. The order here is b, pStyle, rPr, del,
                    // then pPr last, and it must match WriteRowHeight's parameter order.
                    XmlQueryNodeSequence seqB = XmlQueryNodeSequence.CreateOrReuse(null, navB);
                    XmlQueryNodeSequence seqPStyle = XmlQueryNodeSequence.CreateOrReuse(null, navPStyle);
                    XmlQueryNodeSequence seqRPr = XmlQueryNodeSequence.CreateOrReuse(null, navRPr);
                    XmlQueryNodeSequence seqDel = XmlQueryNodeSequence.CreateOrReuse(null, navDel);
                    WriteRowHeight(runtime, navP, seqB, seqPStyle, seqRPr, seqDel, XmlQueryNodeSequence.CreateOrReuse(null, navPr));
                    break;
                }
            case 4:
                {
                    // SkipCoveredCellHeight and SkipCellHeight take no pStyle context. A literal string stands in as their first
                    // sequence argument instead.
                    XmlQueryItemSequence seq = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    XmlQueryNodeSequence seqB = XmlQueryNodeSequence.CreateOrReuse(null, navB);
                    XmlQueryNodeSequence seqRPr = XmlQueryNodeSequence.CreateOrReuse(null, navRPr);
                    XmlQueryNodeSequence seqDel = XmlQueryNodeSequence.CreateOrReuse(null, navDel);
                    SkipCoveredCellHeight(runtime, navP, seq, seqB, seqRPr, seqDel, XmlQueryNodeSequence.CreateOrReuse(null, navPr));
                    break;
                }
            case 5:
                {
                    XmlQueryItemSequence seq = XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime));
                    XmlQueryNodeSequence seqB = XmlQueryNodeSequence.CreateOrReuse(null, navB);
                    XmlQueryNodeSequence seqRPr = XmlQueryNodeSequence.CreateOrReuse(null, navRPr);
                    XmlQueryNodeSequence seqDel = XmlQueryNodeSequence.CreateOrReuse(null, navDel);
                    XmlQueryNodeSequence seqPr = XmlQueryNodeSequence.CreateOrReuse(null, navPr);
                    // SkipCellHeight alone takes an extra literal string sequence and a trailing number,
                    // passed here as 1.
                    SkipCellHeight(runtime, navP, seq, seqB, seqRPr, seqDel, seqPr, XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime)), 1.00000000000000000000e+000);
                    break;
                }
            default:
                {
                    // Same Root/Element test as in ApplyTemplatesColumnStyle. Children are handed to ApplyTemplatesRowHeightChildren, not ApplyTemplatesRowHeight, so navB,
                    // navPStyle, navPr, navRPr and navDel are not carried below this node.
                    if ((1 << (int) navP.NodeType & 0x1fc) == 0)
                    {
                        ContentIterator children = new ContentIterator();
                        children.Create(navP);
                        while (children.MoveNext())
                        {
                            ApplyTemplatesRowHeightChildren(runtime, children.Current);
                        }
                    }
                    else
                    {
                        if ((1 << (int) navP.NodeType & 0x18b) == 0)
                        {
                            output.WriteString(navP.Value);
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
    private static void ApplyTemplatesRowHeightChildren(XmlQueryRuntime runtime, XPathNavigator navPPr)
    {
        XmlQueryOutput output = runtime.Output;
        switch ((navPPr.NodeType != XPathNodeType.Element) ? -1 :
                (runtime.IsQNameEqual(navPPr, 19, 10)) ? 5 :
                (runtime.IsQNameEqual(navPPr, 77, 10)) ? 4 :
                (runtime.IsQNameEqual(navPPr, 44, 10)) ? 3 : -1)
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
                    WriteRowHeight(runtime, navPPr, seq1, seq2, seq3, seq4, XmlQueryItemSequence.CreateOrReuse(null,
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
                    SkipCoveredCellHeight(runtime, navPPr, seq1, seq2, seq3, seq4, XmlQueryItemSequence.CreateOrReuse(null,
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
                    SkipCellHeight(runtime, navPPr, seq1, seq2, seq3, seq4, seq5, XmlQueryItemSequence.CreateOrReuse(null,
                        XmlILStorageConverter.StringToAtomicValue(@"", 1, runtime)), 1.00000000000000000000e+000);
                    break;
                }
            default:
                {
                    // Recursion stays in ApplyTemplatesRowHeightChildren, so descendants of an unmatched element are matched
                    // against the same three names with literal context.
                    if ((1 << (int) navPPr.NodeType & 0x1fc) == 0)
                    {
                        ContentIterator children = new ContentIterator();
                        children.Create(navPPr);
                        while (children.MoveNext())
                        {
                            ApplyTemplatesRowHeightChildren(runtime, children.Current);
                        }
                    }
                    else
                    {
                        // Only Attribute, Text and whitespace nodes reach this write. Comments,
                        // PIs and namespace nodes are dropped.
                        if ((1 << (int) navPPr.NodeType & 0x18b) == 0)
                        {
                            output.WriteString(navPPr.Value);
                        }
                    }

                    break;
                }
        }
    }
}
