/*
 * Turns the text content of spreadsheet cells and annotations into shared-string runs in
 * MainNamespace. WriteSpanRun decides whether a span becomes a run, and WriteTextRun writes an r
 * element: style templates first, then a t element that keeps spaces and holds the node's
 * children. Those children go through ApplyTemplatesPlainText, which covers text, escaped text and
 * space nodes. Helpers find styles by name, read attributes from ancestors or the node, and name a
 * node's ancestors, with the runtime output shared by all writers.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Oox {
    private static void WriteSpanRun(XmlQueryRuntime runtime, XPathNavigator node) {
        XPathNavigator text = runtime.TextRtfConstruction(node.Value, SharedStringsXslUri);
        // A span counts as having content if its value is non-empty, or failing that if it has a
        // matching child element.
        bool hasContent = !string.Equals(text.Value, "");
        if (!hasContent) {
            ElementContentIterator children = default(ElementContentIterator);
            children.Create(node, runtime.GetAtomizedName(80), runtime.GetAtomizedName(30));
            hasContent = children.MoveNext();
        }
        // A span inside an annotation is found by checking both its parent and its grandparent.
        bool inAnnotation = string.Equals(GetAncestorName(node, 2), "office:annotation")
            || string.Equals(GetAncestorName(node, 1), "office:annotation");

        // A span inside an annotation with only child elements and empty text writes nothing.
        // Outside annotations, such a span still becomes a run.
        if (hasContent && !inAnnotation) {
            WriteTextRun(runtime, node, HasLinkDescendantOrParent(runtime, node));
        } else if (!string.Equals(text.Value, "") && inAnnotation) {
            WriteTextRun(runtime, node, false);
        }
    }

    private static void WriteEscapedTextNode(XmlQueryRuntime runtime, XPathNavigator node) {
        XmlQueryOutput output = runtime.Output;
        string parentName = GetAncestorName(node, 1);
        // Text under any other parent writes nothing here.
        if (string.Equals(parentName, "text:p") || string.Equals(parentName, "text:a") || string.Equals(parentName, "text:span") || string.Equals(parentName, "office:annotation")) {
            XPathNavigator text = runtime.TextRtfConstruction(node.Value, SharedStringsXslUri);
            // Text containing "_x" goes through WriteEscapedHexCodes with an empty string argument. All other text
            // is written verbatim.
            if (XsltFunctions.Contains(text.Value, "_x")) {
                XPathNavigator escapedText = runtime.TextRtfConstruction(text.Value, SharedStringsXslUri);
                XmlQueryItemSequence arguments = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                WriteEscapedHexCodes(runtime, escapedText, arguments);
            } else {
                output.WriteString(text.Value);
            }
        }
    }

    /// <summary>
    /// With text:c="3" the count runs from "1" to "3", giving three spaces.
    /// </summary>
    private static void WriteTextSpaces(XmlQueryRuntime runtime, XPathNavigator node) {
        // The spaces are counted from "1" up to text:c, the space count of text:s. A missing
        // text:c gives an empty count, and a single space is written.
        XPathNavigator start = runtime.TextRtfConstruction("1", SharedStringsXslUri);
        WriteRepeatedSpaces(runtime, start, runtime.TextRtfConstruction(SpaceCount(runtime, node), SharedStringsXslUri));
    }

    /// <summary>
    /// Takes the same path as WriteTextSpaces: it counts from "1" to SpaceCount of this node.
    /// </summary>
    private static void WriteTabAsSpace(XmlQueryRuntime runtime, XPathNavigator node) {
        XPathNavigator start = runtime.TextRtfConstruction("1", SharedStringsXslUri);
        WriteRepeatedSpaces(runtime, start, runtime.TextRtfConstruction(SpaceCount(runtime, node), SharedStringsXslUri));
    }

    private static void WriteTextRun(XmlQueryRuntime runtime, XPathNavigator node, bool useExtendedStyles) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "r", MainNamespace);
        // The pzip and office prefixes are declared on each run element.
        output.WriteNamespaceDeclaration("pzip", ZipNamespace);
        output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");

        // With no style attribute FindRunStyles is empty, so no run properties are written before
        // t.
        foreach (XPathNavigator style in FindRunStyles(runtime, node)) {
            // Both values come from ancestors and are an empty string when no ancestor has the
            // attribute. They are passed to every style template along with the style.
            XPathNavigator cellStyle = runtime.TextRtfConstruction(FindAncestorAttributeValue(runtime, node, 9, 20, 10), SharedStringsXslUri);
            XPathNavigator defaultCellStyle = runtime.TextRtfConstruction(FindAncestorAttributeValue(runtime, node, 42, 133, 10), SharedStringsXslUri);
            if (useExtendedStyles) {
                ApplyTemplatesTextStyleWithHyperlink(runtime, style, cellStyle, defaultCellStyle, runtime.TextRtfConstruction("true", SharedStringsXslUri));
            } else {
                ApplyTemplatesTextStyleNoHyperlink(runtime, style, cellStyle, defaultCellStyle);
            }
        }

        output.WriteStartElement("", "t", MainNamespace);
        // xml:space="preserve" stops leading, trailing and repeated spaces from the space writers
        // being collapsed.
        output.WriteStartAttributeUnchecked("xml", "space", "http://www.w3.org/XML/1998/namespace");
        output.WriteStringUnchecked("preserve");
        output.WriteEndAttributeUnchecked();
        ContentIterator content = default(ContentIterator);
        content.Create(node);
        // Every child node, text or element, goes through ApplyTemplatesPlainText in document
        // order.
        while (content.MoveNext()) {
            ApplyTemplatesPlainText(runtime, content.Current);
        }
        output.WriteEndElement();
        output.WriteEndElement();
    }

    private static bool HasLinkDescendantOrParent(XmlQueryRuntime runtime, XPathNavigator node) {
        DescendantIterator descendants = default(DescendantIterator);
        // Descendants are checked first, and the parent only when no descendant matches.
        descendants.Create(node, runtime.GetNameFilter(17), false);
        if (descendants.MoveNext()) {
            return true;
        }
        ParentIterator parent = default(ParentIterator);
        parent.Create(node, runtime.GetNameFilter(17));
        return parent.MoveNext();
    }

    private static IList<XPathNavigator> FindRunStyles(XmlQueryRuntime runtime, XPathNavigator node) {
        XmlQueryNodeSequence styles = XmlQueryNodeSequence.CreateOrReuse(null);
        XPathNavigator attribute = node.Clone();
        // The style name is read from the node's own attribute, and the same name is looked up in
        // all three keys.
        if (attribute.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(30))) {
            string styleName = attribute.Value;
            foreach (XPathNavigator style in KeyStyleByName(runtime, node, styleName)) {
                styles.AddClone(style);
            }
            foreach (XPathNavigator style in KeyStyleByNameSecond(runtime, node, styleName)) {
                styles.AddClone(style);
            }
            foreach (XPathNavigator style in KeyStyleByNameThird(runtime, node, styleName)) {
                styles.AddClone(style);
            }
        }
        // Duplicates from the three lookups are removed and the result is put in document order,
        // so a style is applied once.
        return runtime.DocOrderDistinct(styles);
    }

    private static string FindAncestorAttributeValue(XmlQueryRuntime runtime, XPathNavigator node, int nameFilter, int localName, int namespaceUri) {
        AncestorDocOrderIterator ancestors = default(AncestorDocOrderIterator);
        // Ancestors come in document order, outermost first. So the value returned is from the
        // outermost ancestor that has the attribute, not the nearest.
        ancestors.Create(node, runtime.GetNameFilter(nameFilter), false);
        XPathNavigator attribute = null;
        while (ancestors.MoveNext()) {
            // SyncToNavigator reuses one navigator instead of cloning for each ancestor.
            attribute = SyncToNavigator(attribute, ancestors.Current);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(localName), runtime.GetAtomizedName(namespaceUri))) {
                return attribute.Value;
            }
        }
        return "";
    }

    private static string SpaceCount(XmlQueryRuntime runtime, XPathNavigator node) {
        XPathNavigator attribute = node.Clone();
        // An absent attribute gives an empty string, not "1".
        return attribute.MoveToAttribute(runtime.GetAtomizedName(83), runtime.GetAtomizedName(30)) ? attribute.Value : "";
    }

    /// <summary>
    /// With levels 2 on a text node inside text:span inside text:p, the result is "text:p". If the
    /// root is passed first, the result is an empty string.
    /// </summary>
    private static string GetAncestorName(XPathNavigator node, int levels) {
        XPathNavigator ancestor = node.Clone();
        for (int level = 0; level < levels; level++) {
            if (!ancestor.MoveToParent()) {
                return "";
            }
        }
        // A name with a prefix is built as prefix:local, so a match depends on the prefix in the
        // document and not on the namespace URI.
        return ancestor.Prefix.Length != 0 ? string.Concat(ancestor.Prefix, ":", ancestor.LocalName) : ancestor.LocalName;
    }
}
