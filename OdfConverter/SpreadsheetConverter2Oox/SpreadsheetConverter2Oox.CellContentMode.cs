public static partial class SpreadsheetConverter2Oox {
    
    /// <summary>
    /// Handles one node of cell content together with the column and row navigators supplied by the
    /// caller. Each node falls into one of three cases. A matching element is converted by
    /// ConvertNote, which gets both navigators. A root or other element has its children walked.
    /// Any other node kind either writes its string value or produces no output.
    /// </summary>
    private static void ApplyTemplatesCellContent(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator colNumber, System.Xml.XPath.XPathNavigator rowNumber) {
        // The output writer is only used in the default branch, where an attribute's value is
        // written as text.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence lowColNumber = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence lowRowNumber = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence midColNumber = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence midRowNumber = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence noteColNumber = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence noteRowNumber = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        // This iterator is only set up in the default branch, by calling Create on the current
        // node, before MoveNext is first called.
        System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
        
        // The selector yields only 4, 5 or -1. Text, significant-whitespace and whitespace nodes
        // (mask 112, bits 4 to 6) give 4 and produce nothing. An element whose name matches QName
        // 55 in namespace 1 gives 5 and goes to ConvertNote. Every other node gives -1.
        switch (current.NodeType != System.Xml.XPath.XPathNodeType.Element ? (1 << (int) current.NodeType & 112) == 0 ? -1 : 4 : !runtime.IsQNameEqual(current, 55, 1) ? -1 : 5) {
            case 0:
            break;
            case 1:
            {
                lowColNumber = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(lowColNumber, colNumber);
                lowRowNumber = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(lowRowNumber, rowNumber);
                ConvertNoteLowPrecedence(runtime, current, lowColNumber, lowRowNumber);
                return;
            }
            case 2:
            break;
            case 3:
            {
                midColNumber = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(midColNumber, colNumber);
                midRowNumber = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(midRowNumber, rowNumber);
                ConvertNoteMidPrecedence(runtime, current, midColNumber, midRowNumber);
                return;
            }
            case 4:
            break;
            case 5:
            {
                // Both navigator parameters are wrapped as node sequences because ConvertNote takes
                // sequences. The locals start as default on every call, so CreateOrReuse has
                // nothing to reuse here.
                noteColNumber = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(noteColNumber, colNumber);
                noteRowNumber = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(noteRowNumber, rowNumber);
                ConvertNote(runtime, current, noteColNumber, noteRowNumber);
                return;
            }
            default:
            {
                // Mask 508 covers XPathNodeType bits 2 to 8, Attribute through Comment, so a zero
                // result means a Root or Element node. For example, a non-matching element gives 1
                // << 1 = 2, and 2 & 508 = 0, so its children are walked.
                if ((1 << (int) current.NodeType & 508) == 0) {
                    // After Create the iterator sits before the first child, so MoveNext must
                    // succeed before Current is read.
                    children.Create(current);
                    for (;;) {
                        if ((!children.MoveNext())) {
                            break;
                        }
                        // Children go through ApplyTemplatesCellContentChildren rather than ApplyTemplatesCellContent, so colNumber and rowNumber are
                        // not carried below this node. ApplyTemplatesCellContentChildren passes its own atomic values to the
                        // templates instead.
                        ApplyTemplatesCellContentChildren(runtime, children.Current);
                    }
                    // The element itself writes nothing; only what its children produce reaches
                    // the output.
                    break;
                }
                // Mask 395 covers Root, Element, Namespace, ProcessingInstruction and Comment, so
                // a zero result means Attribute or one of the text kinds. Text kinds are already
                // taken by case 4, so here only attributes write their value. For example, an
                // attribute gives 1 << 2 = 4, and 4 & 395 = 0, so its value is written. Namespace,
                // processing-instruction and comment nodes add nothing.
                if ((1 << (int) current.NodeType & 395) == 0) {
                    output.WriteString(current.Value);
                }
                break;
            }
        }
    }
    
    /// <summary>
    /// Same dispatch as ApplyTemplatesCellContent, used when no parameters are supplied: matched templates get atomic
    /// values built in place of the navigator parameters. Descendants recurse through ApplyTemplatesCellContentChildren again, so
    /// the parameterless form holds for the whole subtree.
    /// </summary>
    private static void ApplyTemplatesCellContentChildren(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current) {
        // As in ApplyTemplatesCellContent, the output writer is only used in the default branch.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence lowColNumber = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence lowRowNumber = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence midColNumber = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence midRowNumber = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence noteColNumber = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence noteRowNumber = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        // Each recursive call gets its own iterator, so walking one subtree never disturbs the
        // parent's position among its siblings.
        System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
        
        // Same selector as in ApplyTemplatesCellContent: 4 for text and whitespace nodes (skipped), 5 for the matching
        // element, -1 otherwise.
        switch (current.NodeType != System.Xml.XPath.XPathNodeType.Element ? (1 << (int) current.NodeType & 112) == 0 ? -1 : 4 : !runtime.IsQNameEqual(current, 55, 1) ? -1 : 5) {
            case 0:
            break;
            case 1:
            {
                // Each parameter gets its own single-item sequence from StringToAtomicValue. The
                // locals are default on entry, so every call creates new sequences instead of
                // reusing earlier ones.
                lowColNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(lowColNumber, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                lowRowNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(lowRowNumber, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                ConvertNoteLowPrecedence(runtime, current, lowColNumber, lowRowNumber);
                return;
            }
            case 2:
            break;
            case 3:
            {
                midColNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(midColNumber, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                midRowNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(midRowNumber, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                ConvertNoteMidPrecedence(runtime, current, midColNumber, midRowNumber);
                return;
            }
            case 4:
            break;
            case 5:
            {
                // The note parameters are built in the same way as the low- and mid-precedence
                // ones, so ConvertNote receives atomic values here rather than the navigators that
                // ApplyTemplatesCellContent passes.
                noteColNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(noteColNumber, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                noteRowNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(noteRowNumber, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                ConvertNote(runtime, current, noteColNumber, noteRowNumber);
                return;
            }
            default:
            {
                // Same test as in ApplyTemplatesCellContent: a zero result means a Root or
                // non-matching Element, whose children are visited in document order.
                if ((1 << (int) current.NodeType & 508) == 0) {
                    children.Create(current);
                    for (;;) {
                        if ((!children.MoveNext())) {
                            break;
                        }
                        // The recursion goes as deep as the subtree. It stops at each matching
                        // element, because that element is handed to ConvertNote and its children
                        // are not walked here.
                        ApplyTemplatesCellContentChildren(runtime, children.Current);
                    }
                    break;
                }
                // Same attribute-only test as in ApplyTemplatesCellContent. An attribute reaches
                // this point only if the caller passed one in, because walking an element's
                // children with the content iterator does not visit its attributes.
                if ((1 << (int) current.NodeType & 395) == 0) {
                    // The value is written as text to whatever output is currently open in the
                    // runtime.
                    output.WriteString(current.Value);
                }
                break;
            }
        }
    }
}
