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
    private static void ApplyTemplatesRevisionHeaderChildren(XmlQueryRuntime runtime, XPathNavigator context_) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryItemSequence seq27 = null, seq28 = null, seq29 = null, seq30 = null;
        ContentIterator cursor25 = default(ContentIterator);
        // The tested names are matched in the order 376, 42, 377, 375, and each maps to its own
        // case 0 to 3. Non-elements always get -1 and fall through to the built-in text-copy or
        // recurse behaviour.
        switch ((context_.NodeType != XPathNodeType.Element) ? -1 :
                    (!(runtime.IsQNameEqual(context_, 376, 10))) ? (!(runtime.IsQNameEqual(context_, 42, 10))) ? (!(runtime.IsQNameEqual(context_, 377, 10))) ? (!(runtime.IsQNameEqual(context_, 375, 10))) ? -1 : 0 : 1 : 2 : 3) {

        case 0:
            // Every matched element is passed to WriteRevisionHeader with a one-item sequence holding an empty
            // atomic string. The four cases differ only in which reusable sequence slot they fill.
            seq27 = XmlQueryItemSequence.CreateOrReuse(seq27, (XPathItem)
                XmlILStorageConverter.StringToAtomicValue(string.Empty, 1, runtime)
            );
            WriteRevisionHeader(runtime, context_, seq27);
            break;

        case 1:
            seq28 = XmlQueryItemSequence.CreateOrReuse(seq28, (XPathItem)
                XmlILStorageConverter.StringToAtomicValue(string.Empty, 1, runtime)
            );
            WriteRevisionHeader(runtime, context_, seq28);
            break;

        case 2:
            seq29 = XmlQueryItemSequence.CreateOrReuse(seq29, (XPathItem)
                XmlILStorageConverter.StringToAtomicValue(string.Empty, 1, runtime)
            );
            WriteRevisionHeader(runtime, context_, seq29);
            break;

        case 3:
            seq30 = XmlQueryItemSequence.CreateOrReuse(seq30, (XPathItem)
                XmlILStorageConverter.StringToAtomicValue(string.Empty, 1, runtime)
            );
            WriteRevisionHeader(runtime, context_, seq30);
            break;

        default: 
            // This bitmask test selects node kinds that can have children, namely Root and
            // Element. Only those are recursed into, and each child is dispatched back through
            // this same method so the mode is kept.
            if (0 == ((1 << (int) context_.NodeType) & (
                  (1<<(int)XPathNodeType.Attribute)
                | (1<<(int)XPathNodeType.Namespace)
                | (1<<(int)XPathNodeType.Text)
                | (1<<(int)XPathNodeType.SignificantWhitespace)
                | (1<<(int)XPathNodeType.Whitespace)
                | (1<<(int)XPathNodeType.ProcessingInstruction)
                | (1<<(int)XPathNodeType.Comment))
                )) {
                cursor25.Create(context_);
                while (cursor25.MoveNext()) {
                    ApplyTemplatesRevisionHeaderChildren(runtime, cursor25.Current);
                }
            }
            else {
                // This branch keeps only Text, SignificantWhitespace, Whitespace and Attribute,
                // whose string values are copied to output. Namespace, processing-instruction and
                // comment nodes produce nothing.
                if (0 == ((1 << (int) context_.NodeType) & (
                          (1<<(int)XPathNodeType.Root)
                        | (1<<(int)XPathNodeType.Element)
                        | (1<<(int)XPathNodeType.Namespace)
                        | (1<<(int)XPathNodeType.ProcessingInstruction)
                        | (1<<(int)XPathNodeType.Comment)))) {
                    output.WriteString(context_.Value);
                }
            }
            break;
        }
    }


    /// <summary>
    /// This mode's dispatcher maps property fields and cell-position elements to their templates.
    /// Unmatched nodes recurse in this same mode, so templates below them still apply.
    /// </summary>
    private static void ApplyTemplatesCoreProperties(XmlQueryRuntime runtime, XPathNavigator context_) {
        XPathNavigator tmpNav1682 = null;
        XPathNavigator tmpNav = null;
        XPathNavigator tmpNav1684 = null;
        XPathNavigator tmpNav1683 = null;
        ContentIterator cursor26 = default(ContentIterator);
        XmlQueryOutput output = runtime.Output;
        int match;
        if (context_.NodeType == XPathNodeType.Element) {
            // A name-3 element matches only by the value of attribute name 12, and "Content
            // Status" is checked before "Category". An element without that attribute, or with any
            // other value, falls to -1 and is walked by default.
            if (runtime.IsQNameEqual(context_, 3, 4)) {
                tmpNav1682 = SyncToNavigator(tmpNav1682, context_);
                if (tmpNav1682.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && string.Equals(tmpNav1682.Value, "Content Status")) {
                    match = 15;
                }
                else {
                    tmpNav = SyncToNavigator(tmpNav, context_);
                    if (tmpNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) && string.Equals(tmpNav.Value, "Category")) {
                        match = 14;
                    }
                    else {
                        match = -1;
                    }
                }
            }
            else if (runtime.IsQNameEqual(context_, 2, 1)) {
                match = -1;
                tmpNav1684 = SyncToNavigator(tmpNav1684, context_);
                if (tmpNav1684.MoveToParent() && tmpNav1684.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(tmpNav1684, 0, 1)) {
                    tmpNav1683 = SyncToNavigator(tmpNav1683, tmpNav1684);
                    if (tmpNav1683.MoveToParent() && tmpNav1683.NodeType == XPathNodeType.Root) {
                        match = 13;
                    }
                }
            }
            else {
                // The chain tests the names from the innermost condition outward. A match on 274
                // gives 0, a match on 273 gives 12, and the first name that matches decides the
                // result.
                match = (!runtime.IsQNameEqual(context_, 273, 4)) ? (!runtime.IsQNameEqual(context_, 272, 4)) ? (!runtime.IsQNameEqual(context_, 144, 270)) ? (!runtime.IsQNameEqual(context_, 280, 270)) ? (!runtime.IsQNameEqual(context_, 279, 4)) ? (!runtime.IsQNameEqual(context_, 271, 270)) ? (!runtime.IsQNameEqual(context_, 278, 4)) ? (!runtime.IsQNameEqual(context_, 269, 270)) ? (!runtime.IsQNameEqual(context_, 207, 270)) ? (!runtime.IsQNameEqual(context_, 277, 270)) ? (!runtime.IsQNameEqual(context_, 276, 270)) ? (!runtime.IsQNameEqual(context_, 275, 4)) ? (!runtime.IsQNameEqual(context_, 274, 4)) ? -1 : 0 : 1 : 2 : 3 : 4 : 5 : 6 : 7 : 8 : 9 : 10 : 11 : 12;
            }
        }
        else {
            match = -1;
        }
        switch (match) {

        case 0:
            WriteCoreCreated(runtime, context_);
            break;

        case 1:
            WriteCoreCreator(runtime, context_);
            break;

        case 2:
            WriteCoreDescription(runtime, context_);
            break;

        case 3:
            WriteCoreIdentifier(runtime, context_);
            break;

        case 4:
            WriteCoreLanguage(runtime, context_);
            break;

        case 5:
            WriteCoreLastModifiedBy(runtime, context_);
            break;

        case 6:
            WriteCoreLastPrinted(runtime, context_);
            break;

        case 7:
            WriteCoreModified(runtime, context_);
            break;

        case 8:
            WriteCoreRevision(runtime, context_);
            break;

        case 9:
            WriteCoreSubject(runtime, context_);
            break;

        case 10:
            WriteCoreTitle(runtime, context_);
            break;

        case 11:
            // Case 11 ignores the context node. It writes every node that CoreKeywords returns, in order,
            // and an empty result writes nothing.
            int ForEachPosition1035=-1;
            IList<XPathItem> ForEach1035 = XmlILStorageConverter.NavigatorsToItems(CoreKeywords(runtime));
            do {
                ForEachPosition1035++;
                if (ForEachPosition1035 >= ForEach1035.Count)
                    break;
                XPathItem item = ForEach1035[ForEachPosition1035];
                output.WriteItem(item);
            } while (true);
            break;

        case 12:
            // Case 12 works the same way with the nodes from CoreVersion, so the output does not depend on
            // where the matched element sits.
            int ForEachPosition1317=-1;
            IList<XPathItem> ForEach1317 = XmlILStorageConverter.NavigatorsToItems(CoreVersion(runtime));
            do {
                ForEachPosition1317++;
                if (ForEachPosition1317 >= ForEach1317.Count)
                    break;
                XPathItem listItem = ForEach1317[ForEachPosition1317];
                output.WriteItem(listItem);
            } while (true);
            break;

        case 13:
            WriteCoreProperties(runtime, context_);
            break;

        case 14:
            WriteCoreCategory(runtime, context_);
            break;

        case 15:
            WriteCoreContentStatus(runtime, context_);
            break;

        default: 
            if (0 == ((1 << (int) context_.NodeType) & (
                  (1<<(int)XPathNodeType.Attribute)
                | (1<<(int)XPathNodeType.Namespace)
                | (1<<(int)XPathNodeType.Text)
                | (1<<(int)XPathNodeType.SignificantWhitespace)
                | (1<<(int)XPathNodeType.Whitespace)
                | (1<<(int)XPathNodeType.ProcessingInstruction)
                | (1<<(int)XPathNodeType.Comment))
                )) {
                cursor26.Create(context_);
                while (cursor26.MoveNext()) {
                    ApplyTemplatesCoreProperties(runtime, cursor26.Current);
                }
            }
            else {
                if (0 == ((1 << (int) context_.NodeType) & (
                          (1<<(int)XPathNodeType.Root)
                        | (1<<(int)XPathNodeType.Element)
                        | (1<<(int)XPathNodeType.Namespace)
                        | (1<<(int)XPathNodeType.ProcessingInstruction)
                        | (1<<(int)XPathNodeType.Comment)))) {
                    output.WriteString(context_.Value);
                }
            }
            break;
        }
    }


    /// <summary>
    /// This mode's dispatcher has a single rule. The top-level name-2 element under a root-level
    /// name-0 parent goes to WriteCustomProperties, and every other node gets the default walk in this mode.
    /// </summary>
    private static void ApplyTemplatesCustomProperties(XmlQueryRuntime runtime, XPathNavigator context_) {
        XPathNavigator tmpNav13 = null;
        XPathNavigator tmpNav12 = null;
        ContentIterator cursor28 = default(ContentIterator);
        XmlQueryOutput output = runtime.Output;
        int match = -1;
        if (context_.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(context_, 2, 1)) {
            tmpNav13 = SyncToNavigator(tmpNav13, context_);
            if (tmpNav13.MoveToParent() && tmpNav13.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(tmpNav13, 0, 1)) {
                tmpNav12 = SyncToNavigator(tmpNav12, tmpNav13);
                if (tmpNav12.MoveToParent() && tmpNav12.NodeType == XPathNodeType.Root) {
                    match = 0;
                }
            }
        }
        switch (match) {

        case 0:
            WriteCustomProperties(runtime, context_);
            break;

        default: 
            if (0 == ((1 << (int) context_.NodeType) & (
                  (1<<(int)XPathNodeType.Attribute)
                | (1<<(int)XPathNodeType.Namespace)
                | (1<<(int)XPathNodeType.Text)
                | (1<<(int)XPathNodeType.SignificantWhitespace)
                | (1<<(int)XPathNodeType.Whitespace)
                | (1<<(int)XPathNodeType.ProcessingInstruction)
                | (1<<(int)XPathNodeType.Comment))
                )) {
                cursor28.Create(context_);
                while (cursor28.MoveNext()) {
                    ApplyTemplatesCustomProperties(runtime, cursor28.Current);
                }
            }
            else {
                if (0 == ((1 << (int) context_.NodeType) & (
                          (1<<(int)XPathNodeType.Root)
                        | (1<<(int)XPathNodeType.Element)
                        | (1<<(int)XPathNodeType.Namespace)
                        | (1<<(int)XPathNodeType.ProcessingInstruction)
                        | (1<<(int)XPathNodeType.Comment)))) {
                    output.WriteString(context_.Value);
                }
            }
            break;
        }
    }


    /// <summary>
    /// This mode's dispatcher recognises the same four names as ApplyTemplatesRevisionHeaderChildren, but all four are sent to WriteRevisionLogContentType
    /// with no extra argument.
    /// </summary>
    private static void ApplyTemplatesRevisionLogContentTypes(XmlQueryRuntime runtime, XPathNavigator context_) {
        XmlQueryOutput output = runtime.Output;
        ContentIterator cursor29 = default(ContentIterator);
        switch ((context_.NodeType != XPathNodeType.Element) ? -1 :
                    (!(runtime.IsQNameEqual(context_, 376, 10))) ? (!(runtime.IsQNameEqual(context_, 42, 10))) ? (!(runtime.IsQNameEqual(context_, 377, 10))) ? (!(runtime.IsQNameEqual(context_, 375, 10))) ? -1 : 0 : 1 : 2 : 3) {

        case 0:
            WriteRevisionLogContentType(runtime, context_);
            break;

        case 1:
            WriteRevisionLogContentType(runtime, context_);
            break;

        case 2:
            WriteRevisionLogContentType(runtime, context_);
            break;

        case 3:
            WriteRevisionLogContentType(runtime, context_);
            break;

        default: 
            if (0 == ((1 << (int) context_.NodeType) & (
                  (1<<(int)XPathNodeType.Attribute)
                | (1<<(int)XPathNodeType.Namespace)
                | (1<<(int)XPathNodeType.Text)
                | (1<<(int)XPathNodeType.SignificantWhitespace)
                | (1<<(int)XPathNodeType.Whitespace)
                | (1<<(int)XPathNodeType.ProcessingInstruction)
                | (1<<(int)XPathNodeType.Comment))
                )) {
                cursor29.Create(context_);
                while (cursor29.MoveNext()) {
                    ApplyTemplatesRevisionLogContentTypes(runtime, cursor29.Current);
                }
            }
            else {
                if (0 == ((1 << (int) context_.NodeType) & (
                          (1<<(int)XPathNodeType.Root)
                        | (1<<(int)XPathNodeType.Element)
                        | (1<<(int)XPathNodeType.Namespace)
                        | (1<<(int)XPathNodeType.ProcessingInstruction)
                        | (1<<(int)XPathNodeType.Comment)))) {
                    output.WriteString(context_.Value);
                }
            }
            break;
        }
    }

}
