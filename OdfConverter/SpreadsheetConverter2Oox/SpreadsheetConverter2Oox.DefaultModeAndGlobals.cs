#pragma warning disable 1570, 1591

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Oox {
    
    /// <summary>
    /// Default-mode dispatch for a caller that passes the comment argument as a plain string.
    /// position is the node's place among the nodes being processed, and only the custom-property
    /// template uses it.
    /// </summary>
    private static void ApplyTemplatesDefaultWithComment(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator contextNode, double position, string commonComment) {
        System.Xml.XPath.XPathNavigator nameNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator companyNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator managerNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator hyperlinkBaseNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator categoryNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator contentStatusNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator parentNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator grandParentNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator rootNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator parentCheckNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator parentRecheckNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence commentSequence = default (System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence emptySequence = default (System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.ContentIterator contentIterator = default (System.Xml.Xsl.Runtime.ContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        int templateIndex;
        // Elements are matched by qualified name. Among the other kinds, only attributes can match
        // a template; everything else goes to the built-in rule.
        if ((contextNode.NodeType == System.Xml.XPath.XPathNodeType.Element)) {
            // The tests run in this order and the first match decides, so an element that could
            // satisfy two tests gets the earlier one.
            if (runtime.IsQNameEqual(contextNode, 271, 270)) {
                templateIndex = 13;
            } else if (runtime.IsQNameEqual(contextNode, 55, 1)) {
                templateIndex = 12;
            } else if (runtime.IsQNameEqual(contextNode, 3, 4)) {
                // The index starts at -1, so any failed test in the chain below sends the element
                // to the built-in rule instead of WriteCustomProperty.
                templateIndex = -1;
                nameNav = SyncToNavigator(nameNav, contextNode);
                // Each level re-reads the same attribute through a fresh navigator synced to the
                // element. The attribute must exist and its value must be none of "", "Company",
                // "Manager", "HyperlinkBase", "Category" and "Content Status".
                if ((nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(nameNav.Value, "") == false))) {
                    companyNav = SyncToNavigator(companyNav, contextNode);
                    if ((companyNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(companyNav.Value, "Company") == false))) {
                        managerNav = SyncToNavigator(managerNav, contextNode);
                        if ((managerNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(managerNav.Value, "Manager") == false))) {
                            hyperlinkBaseNav = SyncToNavigator(hyperlinkBaseNav, contextNode);
                            if ((hyperlinkBaseNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(hyperlinkBaseNav.Value, "HyperlinkBase") == false))) {
                                categoryNav = SyncToNavigator(categoryNav, contextNode);
                                if ((categoryNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(categoryNav.Value, "Category") == false))) {
                                    contentStatusNav = SyncToNavigator(contentStatusNav, contextNode);
                                    if ((contentStatusNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(contentStatusNav.Value, "Content Status") == false))) {
                                        parentNav = SyncToNavigator(parentNav, contextNode);
                                        // The parent and grandparent must carry the two given
                                        // names, and the grandparent's parent must be the document
                                        // root, so only elements exactly three levels below the
                                        // root qualify.
                                        if ((parentNav.MoveToParent() && ((parentNav.NodeType == System.Xml.XPath.XPathNodeType.Element) && runtime.IsQNameEqual(parentNav, 2, 1)))) {
                                            grandParentNav = SyncToNavigator(grandParentNav, parentNav);
                                            if ((grandParentNav.MoveToParent() && ((grandParentNav.NodeType == System.Xml.XPath.XPathNodeType.Element) && runtime.IsQNameEqual(grandParentNav, 0, 1)))) {
                                                rootNav = SyncToNavigator(rootNav, grandParentNav);
                                                if ((rootNav.MoveToParent() && (rootNav.NodeType == System.Xml.XPath.XPathNodeType.Root))) {
                                                    templateIndex = 11;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            } else if (runtime.IsQNameEqual(contextNode, 64, 4)) {
                templateIndex = 8;
            } else if (runtime.IsQNameEqual(contextNode, 360, 361)) {
                // An element with this name placed directly under the document root goes to
                // WriteArchive.
                parentCheckNav = SyncToNavigator(parentCheckNav, contextNode);
                if ((parentCheckNav.MoveToParent() && (parentCheckNav.NodeType == System.Xml.XPath.XPathNodeType.Root))) {
                    templateIndex = 14;
                } else {
                    parentRecheckNav = SyncToNavigator(parentRecheckNav, contextNode);
                    if ((parentRecheckNav.MoveToParent() && (parentRecheckNav.NodeType == System.Xml.XPath.XPathNodeType.Root))) {
                        templateIndex = 4;
                    } else {
                        templateIndex = -1;
                    }
                }
            } else {
                // The remaining element names map to the filter-column, body, notes and cell
                // templates; any other element gets -1.
                templateIndex = (runtime.IsQNameEqual(contextNode, 19, 10) ? 3 : (runtime.IsQNameEqual(contextNode, 48, 1) ? 2 : (runtime.IsQNameEqual(contextNode, 47, 1) ? 1 : (runtime.IsQNameEqual(contextNode, 265, 10) ? 0 : -1))));
            }
        } else {
            // Attributes in namespace 4 map to the application-statistics writers. Any node that
            // is neither an element nor an attribute gets -1.
            templateIndex = ((contextNode.NodeType == System.Xml.XPath.XPathNodeType.Attribute) ? (runtime.IsQNameEqual(contextNode, 283, 4) ? 10 : (runtime.IsQNameEqual(contextNode, 362, 4) ? 9 : (runtime.IsQNameEqual(contextNode, 363, 4) ? 7 : (runtime.IsQNameEqual(contextNode, 364, 4) ? 6 : (runtime.IsQNameEqual(contextNode, 365, 4) ? 5 : -1))))) : -1);
        }
        switch (templateIndex) {
            case 0:
                // The string is wrapped as a one-item sequence because WriteFilterColumn takes its
                // comment as a sequence.
                commentSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(commentSequence, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(commonComment, 1, runtime));
                WriteFilterColumn(runtime, contextNode, commentSequence);
                break;
            case 1:
                ConvertBody(runtime, contextNode);
                break;
            case 2:
                ConvertSpreadsheetNotes(runtime, contextNode);
                break;
            case 3:
                WriteCellComments(runtime, contextNode);
                break;
            case 4:
                WriteEmptyArchive(runtime);
                break;
            case 5:
                WriteAppPages(runtime, contextNode);
                break;
            case 6:
                WriteAppWords(runtime, contextNode);
                break;
            case 7:
                WriteAppCharacters(runtime, contextNode);
                break;
            case 8:
                WriteDocumentStatistics(runtime, contextNode);
                break;
            case 9:
                WriteAppParagraphs(runtime, contextNode);
                break;
            case 10:
                WriteAppHeadingPairs(runtime, contextNode);
                break;
            case 11:
                // The custom property gets the caller's position, not a recount, so its numbering
                // follows the order in which the caller processes the nodes.
                WriteCustomProperty(runtime, contextNode, position);
                break;
            case 12:
                // A note reached directly, not through WriteCellComments, gets an empty author, so
                // its authorId attribute is written as "".
                emptySequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(emptySequence, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                WriteComment(runtime, contextNode, emptySequence);
                break;
            // This template writes nothing; without it, the built-in rule would copy the element's
            // text into the output.
            case 13:
                break;
            case 14:
                WriteArchive(runtime, contextNode);
                break;
            default:
                // NodeType is used as a bit position: Root 0, Element 1, Attribute 2, Namespace 3,
                // Text 4, SignificantWhitespace 5, Whitespace 6, ProcessingInstruction 7, Comment
                // 8. The mask 508 sets bits 2 to 8, so this branch is taken only for the root and
                // elements, whose children are processed one by one.
                if (((1 << ((int)(contextNode.NodeType))) & 508) == 0) {
                    int childPosition = 0;
                    contentIterator.Create(contextNode);
                    while (contentIterator.MoveNext()) {
                        childPosition++;
                        // Children are numbered from 1 and go through ApplyTemplatesDefault, so
                        // the comment argument is not passed down to them.
                        ApplyTemplatesDefault(runtime, contentIterator.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(childPosition));
                    }
                } else if (((1 << ((int)(contextNode.NodeType))) & 395) == 0) {
                    output.WriteString(contextNode.Value);
                }
                break;
        }
    }
    
    /// <summary>
    /// Same selection and cases as the string version. The comment argument arrives as a ready
    /// sequence and is handed on as it is.
    /// </summary>
    private static void ApplyTemplatesDefaultWithCommentList(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator contextNode, double position, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> commonComment) {
        System.Xml.XPath.XPathNavigator nameNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator companyNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator managerNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator hyperlinkBaseNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator categoryNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator contentStatusNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator parentNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator grandParentNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator rootNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator parentCheckNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator parentRecheckNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence emptySequence = default (System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.ContentIterator contentIterator = default (System.Xml.Xsl.Runtime.ContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        int templateIndex;
        // The tests match ApplyTemplatesDefaultWithComment test for test. A change to the
        // selection has to be made in all three methods, or the same node would reach different
        // templates depending on the caller.
        if ((contextNode.NodeType == System.Xml.XPath.XPathNodeType.Element)) {
            if (runtime.IsQNameEqual(contextNode, 271, 270)) {
                templateIndex = 13;
            } else if (runtime.IsQNameEqual(contextNode, 55, 1)) {
                templateIndex = 12;
            } else if (runtime.IsQNameEqual(contextNode, 3, 4)) {
                templateIndex = -1;
                nameNav = SyncToNavigator(nameNav, contextNode);
                if ((nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(nameNav.Value, "") == false))) {
                    companyNav = SyncToNavigator(companyNav, contextNode);
                    if ((companyNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(companyNav.Value, "Company") == false))) {
                        managerNav = SyncToNavigator(managerNav, contextNode);
                        if ((managerNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(managerNav.Value, "Manager") == false))) {
                            hyperlinkBaseNav = SyncToNavigator(hyperlinkBaseNav, contextNode);
                            if ((hyperlinkBaseNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(hyperlinkBaseNav.Value, "HyperlinkBase") == false))) {
                                categoryNav = SyncToNavigator(categoryNav, contextNode);
                                if ((categoryNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(categoryNav.Value, "Category") == false))) {
                                    contentStatusNav = SyncToNavigator(contentStatusNav, contextNode);
                                    if ((contentStatusNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(contentStatusNav.Value, "Content Status") == false))) {
                                        parentNav = SyncToNavigator(parentNav, contextNode);
                                        if ((parentNav.MoveToParent() && ((parentNav.NodeType == System.Xml.XPath.XPathNodeType.Element) && runtime.IsQNameEqual(parentNav, 2, 1)))) {
                                            grandParentNav = SyncToNavigator(grandParentNav, parentNav);
                                            if ((grandParentNav.MoveToParent() && ((grandParentNav.NodeType == System.Xml.XPath.XPathNodeType.Element) && runtime.IsQNameEqual(grandParentNav, 0, 1)))) {
                                                rootNav = SyncToNavigator(rootNav, grandParentNav);
                                                if ((rootNav.MoveToParent() && (rootNav.NodeType == System.Xml.XPath.XPathNodeType.Root))) {
                                                    templateIndex = 11;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            } else if (runtime.IsQNameEqual(contextNode, 64, 4)) {
                templateIndex = 8;
            } else if (runtime.IsQNameEqual(contextNode, 360, 361)) {
                parentCheckNav = SyncToNavigator(parentCheckNav, contextNode);
                if ((parentCheckNav.MoveToParent() && (parentCheckNav.NodeType == System.Xml.XPath.XPathNodeType.Root))) {
                    templateIndex = 14;
                } else {
                    parentRecheckNav = SyncToNavigator(parentRecheckNav, contextNode);
                    if ((parentRecheckNav.MoveToParent() && (parentRecheckNav.NodeType == System.Xml.XPath.XPathNodeType.Root))) {
                        templateIndex = 4;
                    } else {
                        templateIndex = -1;
                    }
                }
            } else {
                templateIndex = (runtime.IsQNameEqual(contextNode, 19, 10) ? 3 : (runtime.IsQNameEqual(contextNode, 48, 1) ? 2 : (runtime.IsQNameEqual(contextNode, 47, 1) ? 1 : (runtime.IsQNameEqual(contextNode, 265, 10) ? 0 : -1))));
            }
        } else {
            templateIndex = ((contextNode.NodeType == System.Xml.XPath.XPathNodeType.Attribute) ? (runtime.IsQNameEqual(contextNode, 283, 4) ? 10 : (runtime.IsQNameEqual(contextNode, 362, 4) ? 9 : (runtime.IsQNameEqual(contextNode, 363, 4) ? 7 : (runtime.IsQNameEqual(contextNode, 364, 4) ? 6 : (runtime.IsQNameEqual(contextNode, 365, 4) ? 5 : -1))))) : -1);
        }
        switch (templateIndex) {
            case 0:
                // The list goes to WriteFilterColumn unchanged, with no wrapping.
                WriteFilterColumn(runtime, contextNode, commonComment);
                break;
            case 1:
                ConvertBody(runtime, contextNode);
                break;
            case 2:
                ConvertSpreadsheetNotes(runtime, contextNode);
                break;
            case 3:
                WriteCellComments(runtime, contextNode);
                break;
            case 4:
                WriteEmptyArchive(runtime);
                break;
            case 5:
                WriteAppPages(runtime, contextNode);
                break;
            case 6:
                WriteAppWords(runtime, contextNode);
                break;
            case 7:
                WriteAppCharacters(runtime, contextNode);
                break;
            case 8:
                WriteDocumentStatistics(runtime, contextNode);
                break;
            case 9:
                WriteAppParagraphs(runtime, contextNode);
                break;
            case 10:
                WriteAppHeadingPairs(runtime, contextNode);
                break;
            case 11:
                WriteCustomProperty(runtime, contextNode, position);
                break;
            case 12:
                emptySequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(emptySequence, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                // As in the string version, the note gets an empty author sequence.
                WriteComment(runtime, contextNode, emptySequence);
                break;
            case 13:
                break;
            case 14:
                WriteArchive(runtime, contextNode);
                break;
            default:
                if (((1 << ((int)(contextNode.NodeType))) & 508) == 0) {
                    int childPosition = 0;
                    contentIterator.Create(contextNode);
                    while (contentIterator.MoveNext()) {
                        childPosition++;
                        // Here too the comment list is not passed on to child nodes.
                        ApplyTemplatesDefault(runtime, contentIterator.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(childPosition));
                    }
                } else if (((1 << ((int)(contextNode.NodeType))) & 395) == 0) {
                    output.WriteString(contextNode.Value);
                }
                break;
        }
    }
    
    /// <summary>
    /// Variant whose comment argument is a single node. Selection and cases match the other two
    /// methods; only case 0 differs.
    /// </summary>
    private static void ApplyTemplatesDefaultWithCommentNode(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator contextNode, double position, System.Xml.XPath.XPathNavigator commonComment) {
        System.Xml.XPath.XPathNavigator nameNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator companyNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator managerNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator hyperlinkBaseNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator categoryNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator contentStatusNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator parentNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator grandParentNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator rootNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator parentCheckNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator parentRecheckNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence commentSequence = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence emptySequence = default (System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.ContentIterator contentIterator = default (System.Xml.Xsl.Runtime.ContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        int templateIndex;
        if ((contextNode.NodeType == System.Xml.XPath.XPathNodeType.Element)) {
            if (runtime.IsQNameEqual(contextNode, 271, 270)) {
                templateIndex = 13;
            } else if (runtime.IsQNameEqual(contextNode, 55, 1)) {
                templateIndex = 12;
            } else if (runtime.IsQNameEqual(contextNode, 3, 4)) {
                templateIndex = -1;
                nameNav = SyncToNavigator(nameNav, contextNode);
                if ((nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(nameNav.Value, "") == false))) {
                    companyNav = SyncToNavigator(companyNav, contextNode);
                    if ((companyNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(companyNav.Value, "Company") == false))) {
                        managerNav = SyncToNavigator(managerNav, contextNode);
                        if ((managerNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(managerNav.Value, "Manager") == false))) {
                            hyperlinkBaseNav = SyncToNavigator(hyperlinkBaseNav, contextNode);
                            if ((hyperlinkBaseNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(hyperlinkBaseNav.Value, "HyperlinkBase") == false))) {
                                categoryNav = SyncToNavigator(categoryNav, contextNode);
                                if ((categoryNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(categoryNav.Value, "Category") == false))) {
                                    contentStatusNav = SyncToNavigator(contentStatusNav, contextNode);
                                    if ((contentStatusNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && (string.Equals(contentStatusNav.Value, "Content Status") == false))) {
                                        parentNav = SyncToNavigator(parentNav, contextNode);
                                        if ((parentNav.MoveToParent() && ((parentNav.NodeType == System.Xml.XPath.XPathNodeType.Element) && runtime.IsQNameEqual(parentNav, 2, 1)))) {
                                            grandParentNav = SyncToNavigator(grandParentNav, parentNav);
                                            if ((grandParentNav.MoveToParent() && ((grandParentNav.NodeType == System.Xml.XPath.XPathNodeType.Element) && runtime.IsQNameEqual(grandParentNav, 0, 1)))) {
                                                rootNav = SyncToNavigator(rootNav, grandParentNav);
                                                if ((rootNav.MoveToParent() && (rootNav.NodeType == System.Xml.XPath.XPathNodeType.Root))) {
                                                    templateIndex = 11;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            } else if (runtime.IsQNameEqual(contextNode, 64, 4)) {
                templateIndex = 8;
            } else if (runtime.IsQNameEqual(contextNode, 360, 361)) {
                parentCheckNav = SyncToNavigator(parentCheckNav, contextNode);
                if ((parentCheckNav.MoveToParent() && (parentCheckNav.NodeType == System.Xml.XPath.XPathNodeType.Root))) {
                    templateIndex = 14;
                } else {
                    parentRecheckNav = SyncToNavigator(parentRecheckNav, contextNode);
                    if ((parentRecheckNav.MoveToParent() && (parentRecheckNav.NodeType == System.Xml.XPath.XPathNodeType.Root))) {
                        templateIndex = 4;
                    } else {
                        templateIndex = -1;
                    }
                }
            } else {
                templateIndex = (runtime.IsQNameEqual(contextNode, 19, 10) ? 3 : (runtime.IsQNameEqual(contextNode, 48, 1) ? 2 : (runtime.IsQNameEqual(contextNode, 47, 1) ? 1 : (runtime.IsQNameEqual(contextNode, 265, 10) ? 0 : -1))));
            }
        } else {
            templateIndex = ((contextNode.NodeType == System.Xml.XPath.XPathNodeType.Attribute) ? (runtime.IsQNameEqual(contextNode, 283, 4) ? 10 : (runtime.IsQNameEqual(contextNode, 362, 4) ? 9 : (runtime.IsQNameEqual(contextNode, 363, 4) ? 7 : (runtime.IsQNameEqual(contextNode, 364, 4) ? 6 : (runtime.IsQNameEqual(contextNode, 365, 4) ? 5 : -1))))) : -1);
        }
        switch (templateIndex) {
            case 0:
                // The node is wrapped as a one-node sequence so WriteFilterColumn receives a node
                // list rather than a string.
                commentSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(commentSequence, commonComment);
                WriteFilterColumn(runtime, contextNode, commentSequence);
                break;
            case 1:
                ConvertBody(runtime, contextNode);
                break;
            case 2:
                ConvertSpreadsheetNotes(runtime, contextNode);
                break;
            case 3:
                WriteCellComments(runtime, contextNode);
                break;
            case 4:
                WriteEmptyArchive(runtime);
                break;
            case 5:
                WriteAppPages(runtime, contextNode);
                break;
            case 6:
                WriteAppWords(runtime, contextNode);
                break;
            case 7:
                WriteAppCharacters(runtime, contextNode);
                break;
            case 8:
                WriteDocumentStatistics(runtime, contextNode);
                break;
            case 9:
                WriteAppParagraphs(runtime, contextNode);
                break;
            case 10:
                WriteAppHeadingPairs(runtime, contextNode);
                break;
            case 11:
                WriteCustomProperty(runtime, contextNode, position);
                break;
            case 12:
                emptySequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(emptySequence, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                WriteComment(runtime, contextNode, emptySequence);
                break;
            case 13:
                break;
            case 14:
                WriteArchive(runtime, contextNode);
                break;
            default:
                // The built-in rule works as in the string version: the root and elements recurse,
                // while attributes, text and whitespace are copied.
                if (((1 << ((int)(contextNode.NodeType))) & 508) == 0) {
                    int childPosition = 0;
                    contentIterator.Create(contextNode);
                    while (contentIterator.MoveNext()) {
                        childPosition++;
                        ApplyTemplatesDefault(runtime, contentIterator.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(childPosition));
                    }
                } else if (((1 << ((int)(contextNode.NodeType))) & 395) == 0) {
                    output.WriteString(contextNode.Value);
                }
                break;
        }
    }
    
    /// <summary>
    /// Header-footer field mode. Named field elements are replaced by their writers, text under an
    /// element that passes name filter 35 is escaped, and anything else follows the built-in rule.
    /// </summary>
    private static void ApplyTemplatesHeaderFooterField(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator contextNode) {
        System.Xml.Xsl.Runtime.ParentIterator parentIterator = default (System.Xml.Xsl.Runtime.ParentIterator);
        System.Xml.Xsl.Runtime.ContentIterator contentIterator = default (System.Xml.Xsl.Runtime.ContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        int templateIndex;
        if ((contextNode.NodeType == System.Xml.XPath.XPathNodeType.Element)) {
            // Element names in namespace 30 are tested in this order, giving indices 7 down to 0;
            // any other element gets -1 and is walked through.
            templateIndex = (runtime.IsQNameEqual(contextNode, 378, 30) ? 7 : (runtime.IsQNameEqual(contextNode, 379, 30) ? 6 : (runtime.IsQNameEqual(contextNode, 271, 30) ? 5 : (runtime.IsQNameEqual(contextNode, 365, 30) ? 4 : (runtime.IsQNameEqual(contextNode, 380, 30) ? 3 : (runtime.IsQNameEqual(contextNode, 381, 30) ? 2 : (runtime.IsQNameEqual(contextNode, 144, 30) ? 1 : (runtime.IsQNameEqual(contextNode, 81, 30) ? 0 : -1))))))));
        } else if (((1 << ((int)(contextNode.NodeType))) & 112) != 0) {
            // ParentIterator yields the parent only when it passes name filter 35. Text whose
            // parent fails the filter gets -1 and is copied without escaping.
            parentIterator.Create(contextNode, runtime.GetNameFilter(35));
            templateIndex = (parentIterator.MoveNext() ? 8 : -1);
        } else {
            templateIndex = -1;
        }
        switch (templateIndex) {
            case 0:
                ConvertHeaderFooterSpan(runtime, contextNode);
                break;
            case 1:
                WriteTitleField(runtime);
                break;
            case 2:
                WriteSheetNameField(runtime);
                break;
            case 3:
                WritePageNumberField(runtime);
                break;
            case 4:
                WritePageCountField(runtime);
                break;
            case 5:
                WriteDateField(runtime);
                break;
            case 6:
                WriteTimeField(runtime);
                break;
            case 7:
                WriteFileNameField(runtime);
                break;
            case 8:
                // Only text nodes reach this case, and each is handed over whole.
                WriteEscapedHeaderFooterText(runtime, contextNode);
                break;
            default:
                // As in the default mode, the root and elements recurse and their children stay in
                // this mode; no position is tracked here.
                if (((1 << ((int)(contextNode.NodeType))) & 508) == 0) {
                    contentIterator.Create(contextNode);
                    while (contentIterator.MoveNext()) {
                        ApplyTemplatesHeaderFooterField(runtime, contentIterator.Current);
                    }
                } else if (((1 << ((int)(contextNode.NodeType))) & 395) == 0) {
                    // The value is written as it is, with no escaping.
                    output.WriteString(contextNode.Value);
                }
                break;
        }
    }
    
    /// <summary>
    /// Slot 1 holds a text-only tree whose string value is "1.00". It is built on the first call
    /// and shared by every later one.
    /// </summary>
    private static System.Xml.XPath.XPathNavigator ConverterVersion(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(1) == false)) {
            runtime.SetGlobalValue(1, runtime.TextRtfConstruction("1.00", "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/odf2oox.xsl"));
        }
        return ((System.Xml.XPath.XPathNavigator)(runtime.GetGlobalValue(1)));
    }
    
    /// <summary>
    /// Slot 2 holds "1" when meta.xml has at least one matching element with a non-empty string
    /// value, and "0" otherwise, including when meta.xml cannot be loaded.
    /// </summary>
    private static System.Xml.XPath.XPathNavigator HasCustomProperties(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        System.Xml.Xsl.Runtime.ElementContentIterator documentIterator = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator metaIterator = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator userDefinedIterator = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        if ((runtime.IsGlobalComputed(2) == false)) {
            bool found = false;
            System.Xml.XPath.XPathNavigator metaDocument = runtime.ExternalContext.GetDataSource("meta.xml", "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/odf2oox.xsl");
            if ((metaDocument != null)) {
                documentIterator.Create(metaDocument, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
                // The found flag ends the outer loops once a match is seen, because the break
                // below only leaves the innermost loop.
                while (!found && documentIterator.MoveNext()) {
                    metaIterator.Create(documentIterator.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                    while (!found && metaIterator.MoveNext()) {
                        userDefinedIterator.Create(metaIterator.Current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(4));
                        while (userDefinedIterator.MoveNext()) {
                            // This test checks the element's whole string value, not any attribute
                            // of it.
                            if ((string.Equals(userDefinedIterator.Current.Value, "") == false)) {
                                found = true;
                                break;
                            }
                        }
                    }
                }
            }
            // The flag is stored as text, so callers compare its string value with "1" or "0".
            string flag = (found ? "1" : "0");
            runtime.SetGlobalValue(2, runtime.TextRtfConstruction(flag, "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/odf2oox.xsl"));
        }
        return ((System.Xml.XPath.XPathNavigator)(runtime.GetGlobalValue(2)));
    }
    
    /// <summary>
    /// Slot 3 caches the value of the given attribute read from the node reached by MoveToRoot on
    /// the default source, or "" when MoveToAttribute finds nothing there.
    /// </summary>
    private static System.Xml.XPath.XPathNavigator StyleApplyStyleName(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        System.Xml.XPath.XPathNavigator rootNav = default (System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator sourceNav = default (System.Xml.XPath.XPathNavigator);
        if ((runtime.IsGlobalComputed(3) == false)) {
            // The default source is copied into a separate navigator before MoveToRoot, so the
            // runtime's own navigator is not moved.
            sourceNav = SyncToNavigator(sourceNav, runtime.ExternalContext.DefaultDataSource);
            sourceNav.MoveToRoot();
            rootNav = SyncToNavigator(rootNav, sourceNav);
            runtime.SetGlobalValue(3, runtime.TextRtfConstruction((!rootNav.MoveToAttribute(runtime.GetAtomizedName(5), runtime.GetAtomizedName(6)) ? "" : rootNav.Value), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl"));
        }
        return ((System.Xml.XPath.XPathNavigator)(runtime.GetGlobalValue(3)));
    }
    
    /// <summary>
    /// Each formatter getter registers one decimal format and caches its returned index, which
    /// later number formatting uses. "#" gives whole numbers, so 3.7 gives "4".
    /// </summary>
    private static double WholeNumberFormatterSlot4(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(4) == false)) {
            // The last argument lists the format's special characters: point as decimal separator,
            // comma for grouping, and minus for negatives.
            runtime.SetGlobalValue(4, runtime.XsltFunctions.RegisterDecimalFormatter("#", "Infinity", "NaN", ".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(4)));
    }
    
    /// <summary>
    /// The picture is the same as in slot 4, but this slot holds its own registration and index.
    /// </summary>
    private static double WholeNumberFormatterSlot5(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(5) == false)) {
            runtime.SetGlobalValue(5, runtime.XsltFunctions.RegisterDecimalFormatter("#", "Infinity", "NaN", ".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(5)));
    }
    
    private static double TwoDecimalsFormatterSlot6(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(6) == false)) {
            // "#.##" keeps at most two decimals and drops trailing zeros, so 3.14159 gives "3.14"
            // and 2.5 gives "2.5".
            runtime.SetGlobalValue(6, runtime.XsltFunctions.RegisterDecimalFormatter("#.##", "Infinity", "NaN", ".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(6)));
    }
    
    /// <summary>
    /// Slot 7 registers a whole-number format of the same kind as slots 4 and 5.
    /// </summary>
    private static double AlphaValueFormatter(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(7) == false)) {
            runtime.SetGlobalValue(7, runtime.XsltFunctions.RegisterDecimalFormatter("#", "Infinity", "NaN", ".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(7)));
    }
    
    /// <summary>
    /// Slots 8 to 11 each register the same two-decimal picture as slot 6, each with its own index.
    /// </summary>
    private static double TwoDecimalsFormatterSlot8(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(8) == false)) {
            runtime.SetGlobalValue(8, runtime.XsltFunctions.RegisterDecimalFormatter("#.##", "Infinity", "NaN", ".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(8)));
    }
    
    private static double TwoDecimalsFormatterSlot9(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(9) == false)) {
            runtime.SetGlobalValue(9, runtime.XsltFunctions.RegisterDecimalFormatter("#.##", "Infinity", "NaN", ".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(9)));
    }
    
    private static double TwoDecimalsFormatterSlot10(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(10) == false)) {
            runtime.SetGlobalValue(10, runtime.XsltFunctions.RegisterDecimalFormatter("#.##", "Infinity", "NaN", ".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(10)));
    }
    
    private static double TwoDecimalsFormatterSlot11(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(11) == false)) {
            runtime.SetGlobalValue(11, runtime.XsltFunctions.RegisterDecimalFormatter("#.##", "Infinity", "NaN", ".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(11)));
    }
    
    /// <summary>
    /// Slot 0 caches the outputFile parameter as a sequence of items.
    /// </summary>
    private static System.Collections.Generic.IList<System.Xml.XPath.XPathItem> outputFile(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        object value;
        if ((runtime.IsGlobalComputed(0) == false)) {
            System.Xml.Xsl.Runtime.XmlQueryItemSequence defaultValue = default (System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // The parameter is looked up in the empty namespace; a null result means the caller
            // did not supply it.
            value = runtime.ExternalContext.GetParameter("outputFile", "");
            if ((value != null)) {
                // A supplied value is converted to the type stored for global 0 before it is
                // cached.
                runtime.SetGlobalValue(0, runtime.ChangeTypeXsltResult(0, value));
            } else {
                // Without the parameter, the value is a one-item sequence holding "".
                defaultValue = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(defaultValue, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                runtime.SetGlobalValue(0, defaultValue);
            }
        }
        // Later calls return the cached sequence, so a parameter value is read only once per
        // runtime.
        return ((System.Collections.Generic.IList<System.Xml.XPath.XPathItem>)(runtime.GetGlobalValue(0)));
    }
}
