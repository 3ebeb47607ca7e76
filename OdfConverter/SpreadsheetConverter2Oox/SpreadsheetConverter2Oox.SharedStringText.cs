/*
 * Turns OpenDocument spreadsheet text nodes into shared-string text for an Office Open XML
 * workbook. It works as XSLT runtime helpers that write every result to the XmlQueryRuntime's
 * Output. Paragraph text is copied out directly, except that text containing "_x" goes through
 * WriteEscapedHexCodes, which escapes each underscore-delimited code that IsHexCode accepts. Space
 * elements become literal spaces. Paragraph breaks become a carriage return, either inside a
 * styled r/t run or as bare text, after which the paragraph's children go back to the rich-text or
 * plain-text template dispatch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class SpreadsheetConverter2Oox {

    private const string SharedStringsXslUri = "file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/sharedStrings.xsl";

    /// <summary>
    /// Writes text only when its parent is text:p, text:a, text:span or office:annotation; text
    /// under any other parent, or with no parent, produces no output.
    /// </summary>
    private static void WriteParagraphText(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;

        if (!string.Equals(ParentQualifiedName(current), "text:p")
            && !string.Equals(ParentQualifiedName(current), "text:a")
            && !string.Equals(ParentQualifiedName(current), "text:span")
            && !string.Equals(ParentQualifiedName(current), "office:annotation")) {
            return;
        }

        XPathNavigator text = runtime.TextRtfConstruction(current.Value, SharedStringsXslUri);
        // The accumulator passed here starts as an empty string, so the escaper's first pass has
        // nothing before the text it scans.
        if (XsltFunctions.Contains(text.Value, "_x")) {
            XmlQueryRuntime escapeRuntime = runtime;
            XPathNavigator value = runtime.TextRtfConstruction(text.Value, SharedStringsXslUri);
            XmlQueryItemSequence result = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            WriteEscapedHexCodes(escapeRuntime, value, result);
            return;
        }
        output.WriteString(text.Value);
    }

    private static void WritePlainTextSpaces(XmlQueryRuntime runtime, XPathNavigator current) {
        XPathNavigator start = runtime.TextRtfConstruction("1", SharedStringsXslUri);
        XPathNavigator attribute = SyncToNavigator(null, current);
        // The repeat count comes from an attribute of the space element. If the attribute is
        // missing, the empty string converts to NaN, the loop below never runs, and exactly one
        // space is written.
        string repeat = attribute.MoveToAttribute(runtime.GetAtomizedName(83), runtime.GetAtomizedName(30)) ? attribute.Value : "";
        WriteRepeatedSpaces(runtime, start, runtime.TextRtfConstruction(repeat, SharedStringsXslUri));
    }

    /// <summary>
    /// Same handling as WritePlainTextSpaces, reached from a different match.
    /// </summary>
    private static void WriteRichTextSpaces(XmlQueryRuntime runtime, XPathNavigator current) {
        XPathNavigator start = runtime.TextRtfConstruction("1", SharedStringsXslUri);
        XPathNavigator attribute = SyncToNavigator(null, current);
        string repeat = attribute.MoveToAttribute(runtime.GetAtomizedName(83), runtime.GetAtomizedName(30)) ? attribute.Value : "";
        WriteRepeatedSpaces(runtime, start, runtime.TextRtfConstruction(repeat, SharedStringsXslUri));
    }

    /// <summary>
    /// Always writes one space, then one more for each step from count up to limit. For example,
    /// count "1" and repeat "3" write a space, then loop at 1 and 2, giving three spaces.
    /// </summary>
    private static void WriteRepeatedSpaces(XmlQueryRuntime runtime, XPathNavigator count, XPathNavigator repeat) {
        XmlQueryOutput output = runtime.Output;
        double current = XsltConvert.ToDouble(count.Value);
        double limit = XsltConvert.ToDouble(repeat.Value);
        output.WriteString(" ");
        while (current < limit) {
            current = XsltConvert.ToDouble(XsltConvert.ToString(current + 1d));
            output.WriteString(" ");
        }
    }

    /// <summary>
    /// Builds an r element whose t child holds only a carriage return, with run properties taken
    /// from the text style templates when a styled child element exists.
    /// </summary>
    private static void WriteStyledParagraphBreak(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "r", MainNamespace);
        output.WriteNamespaceDeclaration("pzip", ZipNamespace);
        output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");

        ElementContentIterator children = new ElementContentIterator();
        // Only the first matching child element is used for styling; later ones are ignored here.
        children.Create(current, runtime.GetAtomizedName(81), runtime.GetAtomizedName(30));
        if (children.MoveNext()) {
            XPathNavigator element = children.Current;

            DescendantIterator descendants = new DescendantIterator();
            // The hyperlink variant of the style templates is chosen when the styled element has a
            // descendant matching this filter or, failing that, a parent matching it.
            descendants.Create(element, runtime.GetNameFilter(17), false);
            bool matched = descendants.MoveNext();
            if (!matched) {
                ParentIterator parent = new ParentIterator();
                parent.Create(element, runtime.GetNameFilter(17));
                matched = parent.MoveNext();
            }

            IList<XPathNavigator> styles = CollectStyleNodes(runtime, element);
            for (int i = 0; i < styles.Count; i++) {
                // Both style names are read from ancestors of the styled element and passed on for
                // every collected style node; a missing attribute yields an empty name.
                XPathNavigator cellStyleName = runtime.TextRtfConstruction(FirstAncestorAttributeValue(runtime, element, 9, 20), SharedStringsXslUri);
                XPathNavigator defaultCellStyleName = runtime.TextRtfConstruction(FirstAncestorAttributeValue(runtime, element, 42, 133), SharedStringsXslUri);
                if (matched) {
                    ApplyTemplatesTextStyleWithHyperlink(runtime, styles[i], cellStyleName, defaultCellStyleName, runtime.TextRtfConstruction("true", SharedStringsXslUri));
                } else {
                    ApplyTemplatesTextStyleNoHyperlink(runtime, styles[i], cellStyleName, defaultCellStyleName);
                }
            }
        }

        output.WriteStartElement("", "t", MainNamespace);
        // xml:space="preserve" keeps the lone carriage return from being dropped as insignificant
        // whitespace.
        output.WriteStartAttributeUnchecked("xml", "space", "http://www.w3.org/XML/1998/namespace");
        output.WriteStringUnchecked("preserve");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("\r");
        output.WriteEndElement();
        output.WriteEndElement();

        // Children are dispatched to the rich-text templates only after the break run is closed,
        // and only when some text exists beneath the paragraph.
        if (HasTextContent(runtime, current)) {
            ContentIterator content = new ContentIterator();
            content.Create(current);
            while (content.MoveNext()) {
                ApplyTemplatesRichText(runtime, content.Current);
            }
        }
    }

    /// <summary>
    /// Plain-mode counterpart of the styled break: a bare carriage return followed by every child
    /// through the plain-text templates, with no text check.
    /// </summary>
    private static void WritePlainParagraphBreak(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        output.WriteString("\r");
        ContentIterator content = new ContentIterator();
        content.Create(current);
        while (content.MoveNext()) {
            ApplyTemplatesPlainText(runtime, content.Current);
        }
    }

    /// <summary>
    /// Recursive scanner. Result holds the output text already built, and value holds the text not
    /// yet scanned. Each call handles the first "_x" in value and recurses on what follows its
    /// closing underscore.
    /// </summary>
    private static void WriteEscapedHexCodes(XmlQueryRuntime runtime, XPathNavigator value, IList<XPathItem> result) {
        XmlQueryOutput output = runtime.Output;
        string afterMarker = XsltFunctions.SubstringAfter(value.Value, "_x");
        // A code qualifies only if the underscore sits at XPath position 5 after the marker,
        // meaning exactly four characters lie between "_x" and "_". If this check fails, the whole
        // remaining value is written unchanged.
        if (string.Equals(XsltFunctions.Substring(afterMarker, 5d, 1d), "_")) {
            // Output is redirected into a temporary tree so that IsHexCode's verdict can be read
            // back as a string instead of being emitted.
            runtime.StartRtfConstruction(SharedStringsXslUri, out output);
            XPathNavigator code = runtime.TextRtfConstruction(XsltFunctions.SubstringBefore(afterMarker, "_"), SharedStringsXslUri);
            XmlQueryItemSequence codeResult = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            IsHexCode(runtime, code, codeResult);
            // IsHexCode writes "true" into the temporary tree when the four characters qualify; any other
            // output is treated as a non-escape.
            if (string.Equals(runtime.EndRtfConstruction(out output).Value, "true")) {
                XPathNavigator rest = runtime.TextRtfConstruction(XsltFunctions.SubstringAfter(afterMarker, "_"), SharedStringsXslUri);
                // For value "a_x0041_b" with an accepted code, the new result becomes
                // "a_x005F_x0041_". The next pass on "b" finds no marker and writes
                // "a_x005F_x0041_b".
                XmlQueryNodeSequence escaped = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(
                    string.Concat(XsltConvert.ToString(result),
                        string.Concat(string.Concat(string.Concat(XsltFunctions.SubstringBefore(value.Value, "_x"), "_x005F_x"), XsltFunctions.SubstringBefore(afterMarker, "_")), "_")),
                    SharedStringsXslUri));
                WriteEscapedHexCodes(runtime, rest, escaped);
                return;
            }
            // For a non-qualifying code, the text up to its closing underscore is carried over as
            // is, and scanning continues after it.
            XPathNavigator remainder = runtime.TextRtfConstruction(XsltFunctions.SubstringAfter(afterMarker, "_"), SharedStringsXslUri);
            XmlQueryNodeSequence kept = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(
                string.Concat(XsltConvert.ToString(result), XsltFunctions.SubstringBefore(value.Value, "_x"), "_x", XsltFunctions.SubstringBefore(afterMarker, "_"), "_"),
                SharedStringsXslUri));
            WriteEscapedHexCodes(runtime, remainder, kept);
            return;
        }
        // No further qualifying marker: the accumulated text and the unscanned remainder are
        // written together.
        output.WriteString(string.Concat(XsltConvert.ToString(result), value.Value));
    }

    private static string ParentQualifiedName(XPathNavigator current) {
        // Works on a separate navigator so the caller's position is left where it was.
        XPathNavigator parent = SyncToNavigator(null, current);
        if (!parent.MoveToParent()) {
            return "";
        }
        // Returns "prefix:local" when the parent has a prefix and the bare local name otherwise,
        // matching the literal names compared in WriteParagraphText.
        return parent.Prefix.Length != 0 ? string.Concat(parent.Prefix, ":", parent.LocalName) : parent.LocalName;
    }

    /// <summary>
    /// Gathers style nodes from KeyStyleByName, KeyStyleByNameSecond and KeyStyleByNameThird for the element's style name; duplicates are removed and
    /// results are in document order. Without the style attribute the list is empty.
    /// </summary>
    private static IList<XPathNavigator> CollectStyleNodes(XmlQueryRuntime runtime, XPathNavigator element) {
        XmlQueryNodeSequence nodes = XmlQueryNodeSequence.CreateOrReuse(null);
        XPathNavigator attribute = SyncToNavigator(null, element);
        if (attribute.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(30))) {
            string styleName = attribute.Value;
            foreach (XPathNavigator node in KeyStyleByName(runtime, element, styleName)) {
                nodes.AddClone(node);
            }
            foreach (XPathNavigator node in KeyStyleByNameSecond(runtime, element, styleName)) {
                nodes.AddClone(node);
            }
            foreach (XPathNavigator node in KeyStyleByNameThird(runtime, element, styleName)) {
                nodes.AddClone(node);
            }
        }
        return runtime.DocOrderDistinct(nodes);
    }

    /// <summary>
    /// Walks the ancestors that pass the name filter in document order, so the first one carrying
    /// the attribute nearest the root wins. Returns an empty string if none carries it.
    /// </summary>
    private static string FirstAncestorAttributeValue(XmlQueryRuntime runtime, XPathNavigator element, int ancestorFilter, int attributeName) {
        AncestorDocOrderIterator ancestors = new AncestorDocOrderIterator();
        ancestors.Create(element, runtime.GetNameFilter(ancestorFilter), false);
        while (ancestors.MoveNext()) {
            XPathNavigator attribute = SyncToNavigator(null, ancestors.Current);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(attributeName), runtime.GetAtomizedName(10))) {
                return attribute.Value;
            }
        }
        return "";
    }

    /// <summary>
    /// Returns true at the first text found in any of three places: directly under the node, under
    /// a child element matching the same name used for styling, or anywhere beneath any element
    /// child.
    /// </summary>
    private static bool HasTextContent(XmlQueryRuntime runtime, XPathNavigator current) {
        NodeKindContentIterator texts = new NodeKindContentIterator();
        texts.Create(current, XPathNodeType.Text);
        if (texts.MoveNext()) {
            return true;
        }

        ElementContentIterator children = new ElementContentIterator();
        children.Create(current, runtime.GetAtomizedName(81), runtime.GetAtomizedName(30));
        while (children.MoveNext()) {
            NodeKindContentIterator childTexts = new NodeKindContentIterator();
            childTexts.Create(children.Current, XPathNodeType.Text);
            if (childTexts.MoveNext()) {
                return true;
            }
        }

        NodeKindContentIterator elements = new NodeKindContentIterator();
        elements.Create(current, XPathNodeType.Element);
        while (elements.MoveNext()) {
            DescendantIterator descendantTexts = new DescendantIterator();
            descendantTexts.Create(elements.Current, runtime.GetTypeFilter(XPathNodeType.Text), false);
            if (descendantTexts.MoveNext()) {
                return true;
            }
        }
        return false;
    }
}
