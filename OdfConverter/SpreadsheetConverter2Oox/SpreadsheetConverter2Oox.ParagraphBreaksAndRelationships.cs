    /*
     * Turns nodes of an OpenDocument spreadsheet into pieces of Office Open XML, writing
     * everything through the shared runtime.Output, so each method adds its markup wherever the
     * caller's output currently stands. Two methods end a paragraph with a carriage return, one
     * inside a styled run and one as bare text, and then pass the paragraph's children to
     * rich-text or plain-text templates. Two more write package relationships of the revisionLog
     * type. Their Id and Target both come from GenerateId of one change node, so a node and its
     * part name stay paired. The last method rewrites a link target recursively, one character per
     * call.
     */
    using System.Xml.Xsl.Runtime;
    using System;
    using System.Xml.Schema;
    using System.Xml;
    using System.Xml.XPath;
    using System.Collections;
    using System.Collections.Generic;
    
    
    public static partial class SpreadsheetConverter2Oox {
        /// <summary>
        /// Builds one shared-string run element for the context node. Only the first text:span child
        /// element feeds the formatting step; then a text element holding a single carriage return
        /// is written and the run is closed. After that, the context's children are processed only
        /// if some text exists at one of three depths.
        /// </summary>
        private static void WriteStyledParagraphBreakCopy(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context ) {
            // Every iterator is a struct declared up front and set up with Create just before use,
            // so one variable can serve several nodes in turn.
            ElementContentIterator childElements = default(ElementContentIterator);
            UnionIterator union = default(UnionIterator);
            DescendantIterator descendants = default(DescendantIterator);
            ParentIterator parents = default(ParentIterator);
            XmlQueryNodeSequence keyNodes = default(XmlQueryNodeSequence);
            XPathNavigator keyAttribute = null;
            AncestorDocOrderIterator cellAncestors = default(AncestorDocOrderIterator);
            XPathNavigator cellStyleAttribute = null;
            AncestorDocOrderIterator columnAncestors = default(AncestorDocOrderIterator);
            XPathNavigator defaultStyleAttribute = null;
            NodeKindContentIterator textChildren = default(NodeKindContentIterator);
            ElementContentIterator textElements = default(ElementContentIterator);
            NodeKindContentIterator textElementTexts = default(NodeKindContentIterator);
            NodeKindContentIterator elementChildren = default(NodeKindContentIterator);
            DescendantIterator descendantTexts = default(DescendantIterator);
            ContentIterator children = default(ContentIterator);
            XmlQueryOutput output = runtime.Output;
            // The run is opened here and stays open through the formatting calls below, so
            // whatever the text-style templates write lands inside it, ahead of the t element.
            output.WriteStartElement("", "r", MainNamespace);
            output.WriteNamespaceDeclaration("pzip", ZipNamespace);
            output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
            // position counts matching child elements so that only the first one is used, and the
            // second match breaks out. With no match, the run gets no formatting but still
            // receives its carriage return.
            int position = 0;
            childElements.Create(context, runtime.GetAtomizedName(81), runtime.GetAtomizedName(30));
            while (childElements.MoveNext()) {
                position = (position + 1);
                if ((position > 1)) {
                    break;
                }
                if ((position == 1)) {
                    // This union only answers whether the element has a text:a below it or as its
                    // parent (name filter 17). It never walks the full union.
                    union.Create(runtime);
                    // Descendants of the element, without the element itself, form the left side
                    // of the union. Its parent, if it passes the same name filter, forms the right
                    // side.
                    descendants.Create(childElements.Current, runtime.GetNameFilter(17), false);
                    // The first left node is fetched before the loop because MoveNext takes the
                    // current candidate. A null candidate marks that side as exhausted.
                    XPathNavigator candidate = descendants.MoveNext() ? descendants.Current : null;
                    bool hasLink = false;
                    bool unionDone = false;
                    while (!unionDone) {
                        switch (union.MoveNext(candidate)) {
                            case SetIteratorResult.InitRightIterator:
                                parents.Create(childElements.Current, runtime.GetNameFilter(17));
                                candidate = parents.MoveNext() ? parents.Current : null;
                                break;
                            case SetIteratorResult.NeedLeftNode:
                                candidate = descendants.MoveNext() ? descendants.Current : null;
                                break;
                            case SetIteratorResult.NeedRightNode:
                                candidate = parents.MoveNext() ? parents.Current : null;
                                break;
                            case SetIteratorResult.NoMoreNodes:
                                unionDone = true;
                                break;
                            default:
                                hasLink = true;
                                unionDone = true;
                                break;
                        }
                    }
                    keyNodes = XmlQueryNodeSequence.CreateOrReuse(keyNodes);
                    keyAttribute = SyncToNavigator(keyAttribute, childElements.Current);
                    // The value of this attribute is the key for all three lookups. If the
                    // attribute is absent, keyNodes gets no entries and the loop below makes no
                    // formatting call at all.
                    if (keyAttribute.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(30))) {
                        String keyValue = keyAttribute.Value;
                        IList<XPathNavigator> found = KeyStyleByName(runtime, childElements.Current, keyValue);
                        for (int index = 0; index < found.Count; index++) {
                            keyNodes.AddClone(found[index]);
                        }
                        found = KeyStyleByNameSecond(runtime, childElements.Current, keyValue);
                        for (int index = 0; index < found.Count; index++) {
                            keyNodes.AddClone(found[index]);
                        }
                        found = KeyStyleByNameThird(runtime, childElements.Current, keyValue);
                        for (int index = 0; index < found.Count; index++) {
                            keyNodes.AddClone(found[index]);
                        }
                    }
                    // Three lookups can return the same node more than once. DocOrderDistinct
                    // drops repeats and sorts the rest, so each style node is formatted once, in
                    // document order. For example, a node returned by both the first and third
                    // lookups is passed on a single time.
                    IList<XPathNavigator> orderedNodes = runtime.DocOrderDistinct(keyNodes);
                    for (int index = 0; index < orderedNodes.Count; index++) {
                        XPathNavigator keyNode = orderedNodes[index];
                        // Cell and column style names are searched from the child element, not
                        // from keyNode, so they come out the same for every style node in this
                        // loop.
                        String cellStyleName = "";
                        // Ancestors come in document order, outermost first, so the outermost
                        // table:table-cell ancestor carrying table:style-name wins, and the search
                        // stops there. If no ancestor has it, an empty string is passed on.
                        cellAncestors.Create(childElements.Current, runtime.GetNameFilter(9), false);
                        while (cellAncestors.MoveNext()) {
                            cellStyleAttribute = SyncToNavigator(cellStyleAttribute, cellAncestors.Current);
                            if (cellStyleAttribute.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(10))) {
                                cellStyleName = cellStyleAttribute.Value;
                                break;
                            }
                        }
                        // TextRtfConstruction wraps the plain string as a text fragment, which is
                        // the form the formatting templates take their parameters in.
                        XPathNavigator cellStyleFragment = runtime.TextRtfConstruction(cellStyleName, "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/sharedStrings.xsl");
                        String defaultCellStyleName = "";
                        // The table:default-cell-style-name of a table:table-column ancestor is
                        // found the same way and also defaults to an empty string.
                        columnAncestors.Create(childElements.Current, runtime.GetNameFilter(42), false);
                        while (columnAncestors.MoveNext()) {
                            defaultStyleAttribute = SyncToNavigator(defaultStyleAttribute, columnAncestors.Current);
                            if (defaultStyleAttribute.MoveToAttribute(runtime.GetAtomizedName(133), runtime.GetAtomizedName(10))) {
                                defaultCellStyleName = defaultStyleAttribute.Value;
                                break;
                            }
                        }
                        XPathNavigator defaultCellStyleFragment = runtime.TextRtfConstruction(defaultCellStyleName, "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/sharedStrings.xsl");
                        // Both branches receive the same two inherited values. The only difference
                        // is the extra "true" fragment that ApplyTemplatesTextStyleWithHyperlink gets when a related node was found.
                        if (hasLink) {
                            ApplyTemplatesTextStyleWithHyperlink(runtime, keyNode, cellStyleFragment, defaultCellStyleFragment, runtime.TextRtfConstruction("true", "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/sharedStrings.xsl"));
                        }
                        else {
                            ApplyTemplatesTextStyleNoHyperlink(runtime, keyNode, cellStyleFragment, defaultCellStyleFragment);
                        }
                    }
                }
            }
            // The t element is written after every formatting call, so inside the run any
            // properties written above come before the text.
            output.WriteStartElement("", "t", MainNamespace);
            // xml:space="preserve" marks the lone carriage return as significant content, so a
            // reader does not drop it as ignorable whitespace.
            output.WriteStartAttributeUnchecked("xml", "space", "http://www.w3.org/XML/1998/namespace");
            output.WriteStringUnchecked("preserve");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("\r");
            output.WriteEndElement();
            // This closes the run itself. Anything the rich-text templates write below follows it
            // as a sibling, not inside it.
            output.WriteEndElement();
            // Text is looked for in three places, from shallowest to deepest: direct text
            // children, text inside the text:span child elements, and text anywhere below any child
            // element. The search stops at the first hit.
            bool hasText = false;
            // Direct text children are tested first. A single one is enough and skips both deeper
            // searches.
            textChildren.Create(context, XPathNodeType.Text);
            if (textChildren.MoveNext()) {
                hasText = true;
            }
            else {
                textElements.Create(context, runtime.GetAtomizedName(81), runtime.GetAtomizedName(30));
                // These are the same child elements the formatting loop matched. Because hasText
                // is in the loop condition, the scan stops at the first one that has a text child.
                while (!hasText && textElements.MoveNext()) {
                    textElementTexts.Create(textElements.Current, XPathNodeType.Text);
                    hasText = textElementTexts.MoveNext();
                }
                if (!hasText) {
                    elementChildren.Create(context, XPathNodeType.Element);
                    while (!hasText && elementChildren.MoveNext()) {
                        // The descendant search leaves out the child element itself and looks at
                        // every depth below it.
                        descendantTexts.Create(elementChildren.Current, runtime.GetTypeFilter(XPathNodeType.Text), false);
                        hasText = descendantTexts.MoveNext();
                    }
                }
            }
            // When no text turns up at any of the three depths, output ends with the run, so the
            // paragraph contributes only its break.
            if (hasText) {
                // Every child node, elements included, goes to ApplyTemplatesRichText in document
                // order.
                children.Create(context);
                while (children.MoveNext()) {
                    ApplyTemplatesRichText(runtime, children.Current);
                }
            }
        }
        
        /// <summary>
        /// Writes a carriage return first and then hands every child node, of any kind, to ApplyTemplatesPlainText in
        /// document order.
        /// </summary>
        private static void WritePlainParagraphBreakCopy(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context ) {
            XmlQueryOutput output = runtime.Output;
            // The break is bare text with no enclosing element, and it is written before any child
            // content, so the paragraph's own text follows it.
            output.WriteString("\r");
            ContentIterator children = default(ContentIterator);
            children.Create(context);
            while (children.MoveNext()) {
                ApplyTemplatesPlainText(runtime, children.Current);
            }
        }
        
        /// <summary>
        /// Writes one complete Relationships element listing a revisionLog relationship for each
        /// change node of four kinds: cell-content-change, deletion, movement and insertion.
        /// </summary>
        private static void WriteRevisionHeadersRelationships(XmlQueryRuntime runtime) {
            ElementContentIterator documents = default(ElementContentIterator);
            ElementContentIterator bodies = default(ElementContentIterator);
            ElementContentIterator spreadsheets = default(ElementContentIterator);
            ElementContentIterator changeContainers = default(ElementContentIterator);
            ContentIterator changes = default(ContentIterator);
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElement("", "Relationships", PackageRelationshipsNamespace);
            output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
            output.WriteNamespaceDeclarationUnchecked("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
            // content.xml is read as a separate document, so this method needs no context node. If
            // GetDataSource returns null, the nested search is skipped and an empty Relationships
            // element is closed.
            System.Xml.XPath.XPathNavigator content = runtime.ExternalContext.GetDataSource("content.xml", PartRelationshipsXslUri);
            if ((content != null)) {
                // Four nested loops descend one named child level at a time. Every match at each
                // level is visited, so more than one container can add entries.
                documents.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
                while (documents.MoveNext()) {
                    bodies.Create(documents.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                    while (bodies.MoveNext()) {
                        spreadsheets.Create(bodies.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                        while (spreadsheets.MoveNext()) {
                            changeContainers.Create(spreadsheets.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(10));
                            while (changeContainers.MoveNext()) {
                                changes.Create(changeContainers.Current);
                                while (changes.MoveNext()) {
                                    // The tested name is prefix:local-name as written in the
                                    // source, so a node matches only when it uses the table
                                    // prefix. Any other child of the container reaches continue
                                    // and is skipped.
                                    if (!(string.Equals((changes.Current.Prefix.Length != 0) ? string.Concat(changes.Current.Prefix, ":", changes.Current.LocalName) : changes.Current.LocalName, "table:cell-content-change"))) {
                                        if (!(string.Equals((changes.Current.Prefix.Length != 0) ? string.Concat(changes.Current.Prefix, ":", changes.Current.LocalName) : changes.Current.LocalName, "table:deletion"))) {
                                            if (!(string.Equals((changes.Current.Prefix.Length != 0) ? string.Concat(changes.Current.Prefix, ":", changes.Current.LocalName) : changes.Current.LocalName, "table:movement"))) {
                                                if (!(string.Equals((changes.Current.Prefix.Length != 0) ? string.Concat(changes.Current.Prefix, ":", changes.Current.LocalName) : changes.Current.LocalName, "table:insertion"))) {
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                    // Id and Target share one GenerateId value. For a node whose
                                    // id is X, the entry reads Id="X" and
                                    // Target="revisionLogX.xml".
                                    output.WriteStartElement("", "Relationship", PackageRelationshipsNamespace);
                                    output.WriteStartAttributeUnchecked("Id");
                                    output.WriteStringUnchecked(runtime.GenerateId(changes.Current));
                                    output.WriteEndAttributeUnchecked();
                                    output.WriteStartAttributeUnchecked("Type");
                                    output.WriteStringUnchecked("http://schemas.openxmlformats.org/officeDocument/2006/relationships/revisionLog");
                                    output.WriteEndAttributeUnchecked();
                                    output.WriteStartAttributeUnchecked("Target");
                                    output.WriteStringUnchecked(string.Concat("revisionLog", runtime.GenerateId(changes.Current), ".xml"));
                                    output.WriteEndAttributeUnchecked();
                                    output.WriteEndElement();
                                }
                            }
                        }
                    }
                }
            }
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Writes the relationship for one change node. If the node right after it is also a
        /// change, that sibling is then handed to ApplyTemplatesRevisionLogRelationship.
        /// </summary>
        private static void WriteRevisionLogRelationship(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context ) {
            FollowingSiblingIterator siblings = default(FollowingSiblingIterator);
            FollowingSiblingIterator nextSiblings = default(FollowingSiblingIterator);
            XmlQueryOutput output = runtime.Output;
            // This Relationship has no Relationships wrapper of its own. It lands inside whatever
            // element the caller has open at this point.
            output.WriteStartElement("", "Relationship", PackageRelationshipsNamespace);
            output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
            output.WriteNamespaceDeclarationUnchecked("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
            output.WriteStartAttributeUnchecked("Id");
            output.WriteStringUnchecked(runtime.GenerateId(context));
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("Type");
            output.WriteStringUnchecked("http://schemas.openxmlformats.org/officeDocument/2006/relationships/revisionLog");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("Target");
            output.WriteStringUnchecked(string.Concat("revisionLog", runtime.GenerateId(context), ".xml"));
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            // Only the first following sibling is examined, because position stops the loop on the
            // second. The filter accepts every node kind, so a text or comment node directly after
            // the change counts as that sibling and ends the chain.
            int position = 0;
            bool followedByChange = false;
            siblings.Create(context, runtime.GetTypeFilter(XPathNodeType.All));
            while (siblings.MoveNext()) {
                position = (position + 1);
                if ((position > 1)) {
                    break;
                }
                if ((position == 1)) {
                    // Only cell-content-change and deletion set followedByChange. Any other next
                    // sibling, movement and insertion included, ends the chain with this node.
                    if (string.Equals((siblings.Current.Prefix.Length != 0) ? string.Concat(siblings.Current.Prefix, ":", siblings.Current.LocalName) : siblings.Current.LocalName, "table:cell-content-change")) {
                        followedByChange = true;
                        break;
                    }
                    if (string.Equals((siblings.Current.Prefix.Length != 0) ? string.Concat(siblings.Current.Prefix, ":", siblings.Current.LocalName) : siblings.Current.LocalName, "table:deletion")) {
                        followedByChange = true;
                        break;
                    }
                }
            }
            if (followedByChange) {
                int nextPosition = 0;
                nextSiblings.Create(context, runtime.GetTypeFilter(XPathNodeType.All));
                while (nextSiblings.MoveNext()) {
                    nextPosition = (nextPosition + 1);
                    if ((nextPosition > 1)) {
                        break;
                    }
                    // The same next sibling is checked again. When it is a change, it goes to ApplyTemplatesRevisionLogRelationship,
                    // which carries the chain forward one node at a time.
                    if ((nextPosition == 1)) {
                        if (!(string.Equals((nextSiblings.Current.Prefix.Length != 0) ? string.Concat(nextSiblings.Current.Prefix, ":", nextSiblings.Current.LocalName) : nextSiblings.Current.LocalName, "table:cell-content-change"))) {
                            if (!(string.Equals((nextSiblings.Current.Prefix.Length != 0) ? string.Concat(nextSiblings.Current.Prefix, ":", nextSiblings.Current.LocalName) : nextSiblings.Current.LocalName, "table:deletion"))) {
                                if (!(string.Equals((nextSiblings.Current.Prefix.Length != 0) ? string.Concat(nextSiblings.Current.Prefix, ":", nextSiblings.Current.LocalName) : nextSiblings.Current.LocalName, "table:movement"))) {
                                    continue;
                                }
                            }
                        }
                        ApplyTemplatesRevisionLogRelationship(runtime, nextSiblings.Current);
                    }
                }
            }
        }
        
        /// <summary>
        /// Rewrites a link target one character per call, then writes the finished string. Spaces
        /// are removed first, then each '&lt;' becomes %3C, then each '&gt;' becomes %3E. Only the
        /// string value of target is used. For "a b&lt;c", the next call sees "ab&lt;c" and the one
        /// after sees "ab%3Cc". That value holds none of the three characters and is written as it
        /// stands.
        /// </summary>
        private static void WriteEscapedLinkTarget(XmlQueryRuntime runtime, IList<System.Xml.XPath.XPathItem> target) {
            XmlQueryOutput output = runtime.Output;
            XmlQueryItemSequence leadingSpaceRest = default(XmlQueryItemSequence);
            XmlQueryItemSequence spaceJoined = default(XmlQueryItemSequence);
            XmlQueryItemSequence leadingLessThanRest = default(XmlQueryItemSequence);
            XmlQueryItemSequence lessThanEscaped = default(XmlQueryItemSequence);
            XmlQueryItemSequence leadingGreaterThanRest = default(XmlQueryItemSequence);
            XmlQueryItemSequence greaterThanEscaped = default(XmlQueryItemSequence);
            // Spaces take priority. While any space remains, '<' and '>' are left alone, because
            // the else branches are reached only when the value has no space.
            if (XsltFunctions.Contains(XsltConvert.ToString(target), " ")) {
                // A leading space is dropped by recursing on what follows it, so " x" becomes "x".
                if (string.Equals(XsltFunctions.SubstringBefore(XsltConvert.ToString(target), " "), "")) {
                    leadingSpaceRest = XmlQueryItemSequence.CreateOrReuse(leadingSpaceRest, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.SubstringAfter(XsltConvert.ToString(target), " "), 1, runtime));
                    WriteEscapedLinkTarget(runtime, leadingSpaceRest);
                    return;
                }
                else {
                    // Otherwise the first space is cut out by joining the text before and after
                    // it. "a b c" becomes "ab c", and the next call turns that into "abc".
                    if (!(string.Equals(XsltFunctions.SubstringBefore(XsltConvert.ToString(target), " "), ""))) {
                        spaceJoined = XmlQueryItemSequence.CreateOrReuse(spaceJoined, XmlILStorageConverter.StringToAtomicValue(string.Concat(XsltFunctions.SubstringBefore(XsltConvert.ToString(target), " "), XsltFunctions.SubstringAfter(XsltConvert.ToString(target), " ")), 1, runtime));
                        WriteEscapedLinkTarget(runtime, spaceJoined);
                        return;
                    }
                }
            }
            else {
                // Both '<' branches put %3C where the first '<' stood. The leading case simply has
                // no text before it to keep, so "<a" becomes "%3Ca".
                if (XsltFunctions.Contains(XsltConvert.ToString(target), "<")) {
                    if (string.Equals(XsltFunctions.SubstringBefore(XsltConvert.ToString(target), "<"), "")) {
                        leadingLessThanRest = XmlQueryItemSequence.CreateOrReuse(leadingLessThanRest, XmlILStorageConverter.StringToAtomicValue(string.Concat("%3C", XsltFunctions.SubstringAfter(XsltConvert.ToString(target), "<")), 1, runtime));
                        WriteEscapedLinkTarget(runtime, leadingLessThanRest);
                        return;
                    }
                    else {
                        if (!(string.Equals(XsltFunctions.SubstringBefore(XsltConvert.ToString(target), "<"), ""))) {
                            lessThanEscaped = XmlQueryItemSequence.CreateOrReuse(lessThanEscaped, XmlILStorageConverter.StringToAtomicValue(string.Concat(XsltFunctions.SubstringBefore(XsltConvert.ToString(target), "<"), "%3C", XsltFunctions.SubstringAfter(XsltConvert.ToString(target), "<")), 1, runtime));
                            WriteEscapedLinkTarget(runtime, lessThanEscaped);
                            return;
                        }
                    }
                }
                else {
                    // '>' is handled the same way once no space or '<' is left. %3C and %3E
                    // contain none of the three characters, so each call removes one of them. The
                    // recursion ends after as many calls as the value has such characters.
                    if (XsltFunctions.Contains(XsltConvert.ToString(target), ">")) {
                        if (string.Equals(XsltFunctions.SubstringBefore(XsltConvert.ToString(target), ">"), "")) {
                            leadingGreaterThanRest = XmlQueryItemSequence.CreateOrReuse(leadingGreaterThanRest, XmlILStorageConverter.StringToAtomicValue(string.Concat("%3E", XsltFunctions.SubstringAfter(XsltConvert.ToString(target), ">")), 1, runtime));
                            WriteEscapedLinkTarget(runtime, leadingGreaterThanRest);
                            return;
                        }
                        else {
                            if (!(string.Equals(XsltFunctions.SubstringBefore(XsltConvert.ToString(target), ">"), ""))) {
                                greaterThanEscaped = XmlQueryItemSequence.CreateOrReuse(greaterThanEscaped, XmlILStorageConverter.StringToAtomicValue(string.Concat(XsltFunctions.SubstringBefore(XsltConvert.ToString(target), ">"), "%3E", XsltFunctions.SubstringAfter(XsltConvert.ToString(target), ">")), 1, runtime));
                                WriteEscapedLinkTarget(runtime, greaterThanEscaped);
                                return;
                            }
                        }
                    }
                    else {
                        // This is the only place the method writes output, so nothing appears
                        // until every replacement has been made.
                        output.WriteString(XsltConvert.ToString(target));
                    }
                }
            }
        }
    }
