using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Collections;
using System.Collections.Generic;

using Msxsl = System.Xml.Xsl.Runtime.XsltLibrary;

public static partial class SpreadsheetConverter2Oox {

    /// <summary>
    /// This mode's dispatcher forwards the four recognised elements to WriteRevisionHeader with an empty string
    /// argument. Any other node gets the default behaviour of recursing into children and copying
    /// text.
    /// </summary>
    private static void ApplyTemplatesRevisionHeaderChildren(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryItemSequence seq27 = null, seq28 = null, seq29 = null, seq30 = null;
        ContentIterator children = default(ContentIterator);
        // The four changes of table:tracked-changes: table:deletion is case 3,
        // table:cell-content-change 2, table:insertion 1 and table:movement 0. Non-elements always
        // get -1 and fall through to the built-in text-copy or recurse behaviour.
        switch ((context.NodeType != XPathNodeType.Element) ? -1 :
                    (!(runtime.IsQNameEqual(context, 376, 10))) ? (!(runtime.IsQNameEqual(context, 42, 10))) ? (!(runtime.IsQNameEqual(context, 377, 10))) ? (!(runtime.IsQNameEqual(context, 375, 10))) ? -1 : 0 : 1 : 2 : 3) {

        case 0:
            // Every matched element is passed to WriteRevisionHeader with a one-item sequence holding an empty
            // atomic string. The four cases differ only in which reusable sequence slot they fill.
            seq27 = XmlQueryItemSequence.CreateOrReuse(seq27,
                XmlILStorageConverter.StringToAtomicValue(string.Empty, 1, runtime)
            );
            WriteRevisionHeader(runtime, context, seq27);
            break;

        case 1:
            seq28 = XmlQueryItemSequence.CreateOrReuse(seq28,
                XmlILStorageConverter.StringToAtomicValue(string.Empty, 1, runtime)
            );
            WriteRevisionHeader(runtime, context, seq28);
            break;

        case 2:
            seq29 = XmlQueryItemSequence.CreateOrReuse(seq29,
                XmlILStorageConverter.StringToAtomicValue(string.Empty, 1, runtime)
            );
            WriteRevisionHeader(runtime, context, seq29);
            break;

        case 3:
            seq30 = XmlQueryItemSequence.CreateOrReuse(seq30,
                XmlILStorageConverter.StringToAtomicValue(string.Empty, 1, runtime)
            );
            WriteRevisionHeader(runtime, context, seq30);
            break;

        default: 
            // This bitmask test selects node kinds that can have children, namely Root and
            // Element. Only those are recursed into, and each child is dispatched back through
            // this same method so the mode is kept.
            if (0 == ((1 << (int) context.NodeType) & (
                  (1<<(int)XPathNodeType.Attribute)
                | (1<<(int)XPathNodeType.Namespace)
                | (1<<(int)XPathNodeType.Text)
                | (1<<(int)XPathNodeType.SignificantWhitespace)
                | (1<<(int)XPathNodeType.Whitespace)
                | (1<<(int)XPathNodeType.ProcessingInstruction)
                | (1<<(int)XPathNodeType.Comment))
                )) {
                children.Create(context);
                while (children.MoveNext()) {
                    ApplyTemplatesRevisionHeaderChildren(runtime, children.Current);
                }
            }
            else {
                // This branch keeps only Text, SignificantWhitespace, Whitespace and Attribute,
                // whose string values are copied to output. Namespace, processing-instruction and
                // comment nodes produce nothing.
                if (0 == ((1 << (int) context.NodeType) & (
                          (1<<(int)XPathNodeType.Root)
                        | (1<<(int)XPathNodeType.Element)
                        | (1<<(int)XPathNodeType.Namespace)
                        | (1<<(int)XPathNodeType.ProcessingInstruction)
                        | (1<<(int)XPathNodeType.Comment)))) {
                    output.WriteString(context.Value);
                }
            }
            break;
        }
    }


    /// <summary>
    /// This mode's dispatcher maps the meta.xml fields (meta:* and dc:* elements, and the
    /// meta:user-defined fields Category and Content Status) and office:meta itself to their
    /// core.xml templates. Unmatched nodes recurse in this same mode, so templates below them still
    /// apply.
    /// </summary>
    private static void ApplyTemplatesCoreProperties(XmlQueryRuntime runtime, XPathNavigator context) {
        XPathNavigator statusNameNav = null;
        XPathNavigator categoryNameNav = null;
        XPathNavigator parentNav = null;
        XPathNavigator grandparentNav = null;
        ContentIterator children = default(ContentIterator);
        XmlQueryOutput output = runtime.Output;
        int match;
        if (context.NodeType == XPathNodeType.Element) {
            // A meta:user-defined element matches only by the value of its meta:name, and "Content
            // Status" is checked before "Category". An element without that attribute, or with any
            // other value, falls to -1 and is walked by default.
            if (runtime.IsQNameEqual(context, 3, 4)) {
                statusNameNav = SyncToNavigator(statusNameNav, context);
                if (statusNameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && string.Equals(statusNameNav.Value, "Content Status")) {
                    match = 15;
                }
                else {
                    categoryNameNav = SyncToNavigator(categoryNameNav, context);
                    if (categoryNameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && string.Equals(categoryNameNav.Value, "Category")) {
                        match = 14;
                    }
                    else {
                        match = -1;
                    }
                }
            }
            else if (runtime.IsQNameEqual(context, 2, 1)) {
                match = -1;
                parentNav = SyncToNavigator(parentNav, context);
                if (parentNav.MoveToParent() && parentNav.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(parentNav, 0, 1)) {
                    grandparentNav = SyncToNavigator(grandparentNav, parentNav);
                    if (grandparentNav.MoveToParent() && grandparentNav.NodeType == XPathNodeType.Root) {
                        match = 13;
                    }
                }
            }
            else {
                // The chain tests the names from the outermost condition inward, and the first name
                // that matches decides the result: meta:generator gives 12, meta:keyword 11, dc:title
                // 10, and so on down to meta:creation-date, which gives 0.
                match = (!runtime.IsQNameEqual(context, 273, 4)) ? (!runtime.IsQNameEqual(context, 272, 4)) ? (!runtime.IsQNameEqual(context, 144, 270)) ? (!runtime.IsQNameEqual(context, 280, 270)) ? (!runtime.IsQNameEqual(context, 279, 4)) ? (!runtime.IsQNameEqual(context, 271, 270)) ? (!runtime.IsQNameEqual(context, 278, 4)) ? (!runtime.IsQNameEqual(context, 269, 270)) ? (!runtime.IsQNameEqual(context, 207, 270)) ? (!runtime.IsQNameEqual(context, 277, 270)) ? (!runtime.IsQNameEqual(context, 276, 270)) ? (!runtime.IsQNameEqual(context, 275, 4)) ? (!runtime.IsQNameEqual(context, 274, 4)) ? -1 : 0 : 1 : 2 : 3 : 4 : 5 : 6 : 7 : 8 : 9 : 10 : 11 : 12;
            }
        }
        else {
            match = -1;
        }
        switch (match) {

        case 0:
            WriteCoreCreated(runtime, context);
            break;

        case 1:
            WriteCoreCreator(runtime, context);
            break;

        case 2:
            WriteCoreDescription(runtime, context);
            break;

        case 3:
            WriteCoreIdentifier(runtime, context);
            break;

        case 4:
            WriteCoreLanguage(runtime, context);
            break;

        case 5:
            WriteCoreLastModifiedBy(runtime, context);
            break;

        case 6:
            WriteCoreLastPrinted(runtime, context);
            break;

        case 7:
            WriteCoreModified(runtime, context);
            break;

        case 8:
            WriteCoreRevision(runtime, context);
            break;

        case 9:
            WriteCoreSubject(runtime, context);
            break;

        case 10:
            WriteCoreTitle(runtime, context);
            break;

        case 11:
            // Case 11 ignores the context node. It writes every node that CoreKeywords returns, in order,
            // and an empty result writes nothing.
            int keywordPosition=-1;
            IList<XPathItem> keywords = XmlILStorageConverter.NavigatorsToItems(CoreKeywords(runtime));
            do {
                keywordPosition++;
                if (keywordPosition >= keywords.Count)
                    break;
                XPathItem item = keywords[keywordPosition];
                output.WriteItem(item);
            } while (true);
            break;

        case 12:
            // Case 12 works the same way with the nodes from CoreVersion, so the output does not depend on
            // where the matched element sits.
            int versionPosition=-1;
            IList<XPathItem> versions = XmlILStorageConverter.NavigatorsToItems(CoreVersion(runtime));
            do {
                versionPosition++;
                if (versionPosition >= versions.Count)
                    break;
                XPathItem listItem = versions[versionPosition];
                output.WriteItem(listItem);
            } while (true);
            break;

        case 13:
            WriteCoreProperties(runtime, context);
            break;

        case 14:
            WriteCoreCategory(runtime, context);
            break;

        case 15:
            WriteCoreContentStatus(runtime, context);
            break;

        default: 
            if (0 == ((1 << (int) context.NodeType) & (
                  (1<<(int)XPathNodeType.Attribute)
                | (1<<(int)XPathNodeType.Namespace)
                | (1<<(int)XPathNodeType.Text)
                | (1<<(int)XPathNodeType.SignificantWhitespace)
                | (1<<(int)XPathNodeType.Whitespace)
                | (1<<(int)XPathNodeType.ProcessingInstruction)
                | (1<<(int)XPathNodeType.Comment))
                )) {
                children.Create(context);
                while (children.MoveNext()) {
                    ApplyTemplatesCoreProperties(runtime, children.Current);
                }
            }
            else {
                if (0 == ((1 << (int) context.NodeType) & (
                          (1<<(int)XPathNodeType.Root)
                        | (1<<(int)XPathNodeType.Element)
                        | (1<<(int)XPathNodeType.Namespace)
                        | (1<<(int)XPathNodeType.ProcessingInstruction)
                        | (1<<(int)XPathNodeType.Comment)))) {
                    output.WriteString(context.Value);
                }
            }
            break;
        }
    }


    /// <summary>
    /// This mode's dispatcher has a single rule. The office:meta element under the root
    /// office:document-meta goes to WriteCustomProperties, and every other node gets the default walk in this mode.
    /// </summary>
    private static void ApplyTemplatesCustomProperties(XmlQueryRuntime runtime, XPathNavigator context) {
        XPathNavigator parentNav = null;
        XPathNavigator grandparentNav = null;
        ContentIterator children = default(ContentIterator);
        XmlQueryOutput output = runtime.Output;
        int match = -1;
        if (context.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(context, 2, 1)) {
            parentNav = SyncToNavigator(parentNav, context);
            if (parentNav.MoveToParent() && parentNav.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(parentNav, 0, 1)) {
                grandparentNav = SyncToNavigator(grandparentNav, parentNav);
                if (grandparentNav.MoveToParent() && grandparentNav.NodeType == XPathNodeType.Root) {
                    match = 0;
                }
            }
        }
        switch (match) {

        case 0:
            WriteCustomProperties(runtime, context);
            break;

        default: 
            if (0 == ((1 << (int) context.NodeType) & (
                  (1<<(int)XPathNodeType.Attribute)
                | (1<<(int)XPathNodeType.Namespace)
                | (1<<(int)XPathNodeType.Text)
                | (1<<(int)XPathNodeType.SignificantWhitespace)
                | (1<<(int)XPathNodeType.Whitespace)
                | (1<<(int)XPathNodeType.ProcessingInstruction)
                | (1<<(int)XPathNodeType.Comment))
                )) {
                children.Create(context);
                while (children.MoveNext()) {
                    ApplyTemplatesCustomProperties(runtime, children.Current);
                }
            }
            else {
                if (0 == ((1 << (int) context.NodeType) & (
                          (1<<(int)XPathNodeType.Root)
                        | (1<<(int)XPathNodeType.Element)
                        | (1<<(int)XPathNodeType.Namespace)
                        | (1<<(int)XPathNodeType.ProcessingInstruction)
                        | (1<<(int)XPathNodeType.Comment)))) {
                    output.WriteString(context.Value);
                }
            }
            break;
        }
    }


    /// <summary>
    /// This mode's dispatcher recognises the same four names as ApplyTemplatesRevisionHeaderChildren, but all four are sent to WriteRevisionLogContentType
    /// with no extra argument.
    /// </summary>
    private static void ApplyTemplatesRevisionLogContentTypes(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        ContentIterator children = default(ContentIterator);
        switch ((context.NodeType != XPathNodeType.Element) ? -1 :
                    (!(runtime.IsQNameEqual(context, 376, 10))) ? (!(runtime.IsQNameEqual(context, 42, 10))) ? (!(runtime.IsQNameEqual(context, 377, 10))) ? (!(runtime.IsQNameEqual(context, 375, 10))) ? -1 : 0 : 1 : 2 : 3) {

        case 0:
            WriteRevisionLogContentType(runtime, context);
            break;

        case 1:
            WriteRevisionLogContentType(runtime, context);
            break;

        case 2:
            WriteRevisionLogContentType(runtime, context);
            break;

        case 3:
            WriteRevisionLogContentType(runtime, context);
            break;

        default: 
            if (0 == ((1 << (int) context.NodeType) & (
                  (1<<(int)XPathNodeType.Attribute)
                | (1<<(int)XPathNodeType.Namespace)
                | (1<<(int)XPathNodeType.Text)
                | (1<<(int)XPathNodeType.SignificantWhitespace)
                | (1<<(int)XPathNodeType.Whitespace)
                | (1<<(int)XPathNodeType.ProcessingInstruction)
                | (1<<(int)XPathNodeType.Comment))
                )) {
                children.Create(context);
                while (children.MoveNext()) {
                    ApplyTemplatesRevisionLogContentTypes(runtime, children.Current);
                }
            }
            else {
                if (0 == ((1 << (int) context.NodeType) & (
                          (1<<(int)XPathNodeType.Root)
                        | (1<<(int)XPathNodeType.Element)
                        | (1<<(int)XPathNodeType.Namespace)
                        | (1<<(int)XPathNodeType.ProcessingInstruction)
                        | (1<<(int)XPathNodeType.Comment)))) {
                    output.WriteString(context.Value);
                }
            }
            break;
        }
    }

}
