public static partial class SpreadsheetConverter2Oox {
    
    private static void ApplyTemplatesCellContent(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator firstParam, System.Xml.XPath.XPathNavigator secondParam) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence qcFirst = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence qcSecond = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence ovFirst = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence ovSecond = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence dgFirst = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence dgSecond = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
        
        // The selector yields only 4, 5 or -1. Text, significant-whitespace and whitespace nodes
        // (mask 112, bits 4 to 6) give 4 and produce nothing. An element whose name matches QName
        // 55 in namespace 1 gives 5 and goes to ConvertNote. Every other node gives -1.
        switch (current.NodeType != System.Xml.XPath.XPathNodeType.Element ? (1 << (int) current.NodeType & 112) == 0 ? -1 : 4 : !runtime.IsQNameEqual(current, 55, 1) ? -1 : 5) {
            case 0:
            break;
            case 1:
            {
                System.Xml.Xsl.Runtime.XmlQueryRuntime qcRuntime = runtime;
                System.Xml.XPath.XPathNavigator qcNode = current;
                qcFirst = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(qcFirst, firstParam);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence qcArg = qcFirst;
                qcSecond = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(qcSecond, secondParam);
                ConvertNoteLowPrecedence(qcRuntime, qcNode, qcArg, qcSecond);
                return;
            }
            case 2:
            break;
            case 3:
            {
                System.Xml.Xsl.Runtime.XmlQueryRuntime ovRuntime = runtime;
                System.Xml.XPath.XPathNavigator ovNode = current;
                ovFirst = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ovFirst, firstParam);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ovArg = ovFirst;
                ovSecond = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ovSecond, secondParam);
                ConvertNoteMidPrecedence(ovRuntime, ovNode, ovArg, ovSecond);
                return;
            }
            case 4:
            break;
            case 5:
            {
                System.Xml.Xsl.Runtime.XmlQueryRuntime dgRuntime = runtime;
                System.Xml.XPath.XPathNavigator dgNode = current;
                // Both navigator parameters are wrapped as node sequences because ConvertNote takes
                // sequences. The locals start as default on every call, so CreateOrReuse has
                // nothing to reuse here.
                dgFirst = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(dgFirst, firstParam);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence dgArg = dgFirst;
                dgSecond = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(dgSecond, secondParam);
                ConvertNote(dgRuntime, dgNode, dgArg, dgSecond);
                return;
            }
            default:
            {
                // Mask 508 covers node types 2 to 8 (attribute, namespace, the three text kinds,
                // processing instruction, comment). If the type is not one of those, the node is
                // the root or a non-matching element, and only its children are walked.
                if ((1 << (int) current.NodeType & 508) == 0) {
                    children.Create(current);
                    for (;;) {
                        if ((!children.MoveNext())) {
                            break;
                        }
                        // Children go through ApplyTemplatesCellContentChildren rather than ApplyTemplatesCellContent, so firstParam and secondParam are
                        // not carried below this node. ApplyTemplatesCellContentChildren passes its own atomic values to the
                        // templates instead.
                        ApplyTemplatesCellContentChildren(runtime, children.Current);
                    }
                    break;
                }
                // Mask 395 covers root, element, namespace, processing instruction and comment.
                // Root and element never reach this line, and text kinds were taken by case 4. So
                // in practice only attribute values are written; namespace, processing-instruction
                // and comment nodes produce no output.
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
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence qcFirst = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence qcSecond = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence ovFirst = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence ovSecond = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence dgFirst = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence dgSecond = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
        
        // Same selector as in ApplyTemplatesCellContent: 4 for text and whitespace nodes (skipped), 5 for the matching
        // element, -1 otherwise.
        switch (current.NodeType != System.Xml.XPath.XPathNodeType.Element ? (1 << (int) current.NodeType & 112) == 0 ? -1 : 4 : !runtime.IsQNameEqual(current, 55, 1) ? -1 : 5) {
            case 0:
            break;
            case 1:
            {
                System.Xml.Xsl.Runtime.XmlQueryRuntime qcRuntime = runtime;
                System.Xml.XPath.XPathNavigator qcNode = current;
                qcFirst = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(qcFirst, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence qcArg = qcFirst;
                qcSecond = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(qcSecond, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                ConvertNoteLowPrecedence(qcRuntime, qcNode, qcArg, qcSecond);
                return;
            }
            case 2:
            break;
            case 3:
            {
                System.Xml.Xsl.Runtime.XmlQueryRuntime ovRuntime = runtime;
                System.Xml.XPath.XPathNavigator ovNode = current;
                ovFirst = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(ovFirst, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence ovArg = ovFirst;
                ovSecond = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(ovSecond, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                ConvertNoteMidPrecedence(ovRuntime, ovNode, ovArg, ovSecond);
                return;
            }
            case 4:
            break;
            case 5:
            {
                System.Xml.Xsl.Runtime.XmlQueryRuntime dgRuntime = runtime;
                System.Xml.XPath.XPathNavigator dgNode = current;
                // Each parameter is a fresh single-item sequence built with StringToAtomicValue,
                // since no caller value exists on this path.
                dgFirst = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(dgFirst, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence dgArg = dgFirst;
                dgSecond = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(dgSecond, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                ConvertNote(dgRuntime, dgNode, dgArg, dgSecond);
                return;
            }
            default:
            {
                // Only the root and non-matching elements recurse; mask 508 excludes every other
                // node type.
                if ((1 << (int) current.NodeType & 508) == 0) {
                    children.Create(current);
                    for (;;) {
                        if ((!children.MoveNext())) {
                            break;
                        }
                        ApplyTemplatesCellContentChildren(runtime, children.Current);
                    }
                    break;
                }
                // Only attribute nodes reach the write. Namespace, processing-instruction and
                // comment nodes fall through with no output.
                if ((1 << (int) current.NodeType & 395) == 0) {
                    output.WriteString(current.Value);
                }
                break;
            }
        }
    }
}
