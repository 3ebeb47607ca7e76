using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the shared-strings part (sharedStrings.xsl) and the text-style mode
// that gives its runs their properties
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// The content type of the shared-strings part, in [Content_Types].xml.
    /// </summary>
    private static void WriteSharedStringsContentType(XmlQueryRuntime runtime) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "Override", "http://schemas.openxmlformats.org/package/2006/content-types");
        output.WriteStartAttributeUnchecked("PartName");
        output.WriteStringUnchecked("/xl/sharedStrings.xml");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("ContentType");
        output.WriteStringUnchecked("application/vnd.openxmlformats-officedocument.spreadsheetml.sharedStrings+xml");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
    }

    /// <summary>
    /// The workbook's relationship to the shared-strings part. The sheets take rId1, rId2 and so on,
    /// so this one has an Id of its own.
    /// </summary>
    private static void WriteSharedStringsRelationship(XmlQueryRuntime runtime) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "Relationship", PackageRelationshipsNamespace);
        output.WriteStartAttributeUnchecked("Id");
        output.WriteStringUnchecked("rIdSharedStrings");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("Type");
        output.WriteStringUnchecked("http://schemas.openxmlformats.org/officeDocument/2006/relationships/sharedStrings");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("Target");
        output.WriteStringUnchecked("sharedStrings.xml");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes the xl/sharedStrings.xml entry: one si per text cell that InsertSheetContent counts
    /// (IsSharedStringCell, booleans included), over the tables in document order, so that the
    /// running count a sheet cell carries is the position of its si. A cell whose text has a
    /// text:span becomes rich text: its paragraphs go through mode ApplyTemplatesRichText, which writes runs. Any other
    /// cell gets one t, its paragraphs going through mode ApplyTemplatesPlainText; a paragraph after the first starts
    /// with a line break in both modes.
    /// </summary>
    private static void WriteSharedStringsPart(XmlQueryRuntime runtime) {
        ElementContentIterator documentIterator = default(ElementContentIterator);
        ElementContentIterator bodyIterator = default(ElementContentIterator);
        ElementContentIterator spreadsheetIterator = default(ElementContentIterator);
        ElementContentIterator tableIterator = default(ElementContentIterator);
        DescendantIterator cellIterator = default(DescendantIterator);
        DescendantIterator spanIterator = default(DescendantIterator);
        ElementContentIterator paragraphIterator = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("pzip", "entry", ZipNamespace);
        output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
        output.WriteStringUnchecked("xl/sharedStrings.xml");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "sst", MainNamespace);
        // Without content.xml the part holds an empty sst, as no sheet then refers to it.
        XPathNavigator content = runtime.ExternalContext.GetDataSource("content.xml", SharedStringsXslUri);
        if (content != null) {
            documentIterator.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                bodyIterator.Create(documentIterator.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (bodyIterator.MoveNext()) {
                    spreadsheetIterator.Create(bodyIterator.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (spreadsheetIterator.MoveNext()) {
                        // Scenario tables get no sheet, but InsertSheetContent counts their cells
                        // all the same, so they keep their strings here.
                        tableIterator.Create(spreadsheetIterator.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10));
                        while (tableIterator.MoveNext()) {
                            cellIterator.Create(tableIterator.Current, runtime.GetNameFilter(9), false);
                            while (cellIterator.MoveNext()) {
                                if (!IsSharedStringCell(runtime, cellIterator.Current)) {
                                    continue;
                                }
                                bool rich = false;
                                spanIterator.Create(cellIterator.Current, runtime.GetTypeFilter(XPathNodeType.Element), false);
                                while (!rich && spanIterator.MoveNext()) {
                                    rich = runtime.IsQNameEqual(spanIterator.Current, 81, 30);
                                }
                                output.WriteStartElement("", "si", MainNamespace);
                                // Only the paragraphs are converted; an annotation in the cell
                                // belongs to the comments part.
                                if (rich) {
                                    paragraphIterator.Create(cellIterator.Current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
                                    while (paragraphIterator.MoveNext()) {
                                        ApplyTemplatesRichText(runtime, paragraphIterator.Current);
                                    }
                                }
                                else {
                                    output.WriteStartElement("", "t", MainNamespace);
                                    output.WriteStartAttributeUnchecked("xml", "space", "http://www.w3.org/XML/1998/namespace");
                                    output.WriteStringUnchecked("preserve");
                                    output.WriteEndAttributeUnchecked();
                                    paragraphIterator.Create(cellIterator.Current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
                                    while (paragraphIterator.MoveNext()) {
                                        ApplyTemplatesPlainText(runtime, paragraphIterator.Current);
                                    }
                                    output.WriteEndElement();
                                }
                                output.WriteEndElement();
                            }
                        }
                    }
                }
            }
        }
        output.WriteEndElement();
        output.WriteEndElement();
    }

    /// <summary>
    /// The span template of mode ApplyTemplatesRichText: a run for the span, as WriteSpanRun writes it.
    /// </summary>
    private static void WriteSpanRunTemplate(XmlQueryRuntime runtime, XPathNavigator node) {
        WriteSpanRun(runtime, node);
    }

    /// <summary>
    /// The text template of mode ApplyTemplatesRichText: text whose parent is a paragraph, link, span or annotation
    /// becomes a run of its own without run properties, its text written (and escaped) by WriteParagraphText.
    /// Text anywhere else writes nothing.
    /// </summary>
    private static void WriteParagraphTextRun(XmlQueryRuntime runtime, XPathNavigator node) {
        XmlQueryOutput output = runtime.Output;
        string parentName = ParentQualifiedName(node);
        if (!string.Equals(parentName, "text:p") && !string.Equals(parentName, "text:a") && !string.Equals(parentName, "text:span") && !string.Equals(parentName, "office:annotation")) {
            return;
        }
        output.WriteStartElement("", "r", MainNamespace);
        output.WriteNamespaceDeclaration("pzip", ZipNamespace);
        output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
        output.WriteStartElement("", "t", MainNamespace);
        // xml:space="preserve" keeps the spaces around the words next to the other runs.
        output.WriteStartAttributeUnchecked("xml", "space", "http://www.w3.org/XML/1998/namespace");
        output.WriteStringUnchecked("preserve");
        output.WriteEndAttributeUnchecked();
        WriteParagraphText(runtime, node);
        output.WriteEndElement();
        output.WriteEndElement();
    }

    /// <summary>
    /// A paragraph after the first in mode ApplyTemplatesRichText: the line-break run, as WriteStyledParagraphBreak writes it.
    /// </summary>
    private static void WriteShadowedStyledParagraphBreak(XmlQueryRuntime runtime, XPathNavigator node) {
        WriteStyledParagraphBreak(runtime, node);
    }

    /// <summary>
    /// A paragraph after the first in mode ApplyTemplatesPlainText: a line break and the paragraph, as WritePlainParagraphBreak writes them.
    /// </summary>
    private static void WriteShadowedPlainParagraphBreak(XmlQueryRuntime runtime, XPathNavigator node) {
        WritePlainParagraphBreak(runtime, node);
    }

    /// <summary>
    /// A paragraph after the first in mode ApplyTemplatesRichText: the line-break run of WriteParagraphBreakRun.
    /// </summary>
    private static void WriteShadowedParagraphBreakRun(XmlQueryRuntime runtime, XPathNavigator node) {
        WriteParagraphBreakRun(runtime, node);
    }

    /// <summary>
    /// A paragraph after the first in mode ApplyTemplatesPlainText: the line break of WriteLineBreak.
    /// </summary>
    private static void WriteShadowedLineBreak(XmlQueryRuntime runtime, XPathNavigator node) {
        WriteLineBreak(runtime, node);
    }

    /// <summary>
    /// Writes "true" when code is four hexadecimal digits, so that WriteEscapedHexCodes escapes the "_xHHHH_" it
    /// came from. One character is checked per call and carried over to result: "00E9" gives
    /// "true", while "00G9" or "12" write nothing.
    /// </summary>
    private static void IsHexCode(XmlQueryRuntime runtime, XPathNavigator code, IList<XPathItem> result) {
        XmlQueryOutput output = runtime.Output;
        if (string.Equals(code.Value, "")) {
            if (XsltConvert.ToString(result).Length == 4) {
                output.WriteString("true");
            }
            return;
        }
        string first = XsltFunctions.Substring(code.Value, 1d, 1d);
        if (XsltFunctions.Contains("0123456789ABCDEFabcdef", first)) {
            XmlQueryItemSequence checkedSequence = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(string.Concat(XsltConvert.ToString(result), first), 1, runtime));
            IsHexCode(runtime, runtime.TextRtfConstruction(XsltFunctions.Substring(code.Value, 2d), SharedStringsXslUri), checkedSequence);
        }
    }

    /// <summary>
    /// The "style" key: the style:style elements of the context's document whose style:name is
    /// styleName. The index is built on first use for this root and cached under id 1.
    /// </summary>
    private static IList<XPathNavigator> KeyStyleByName(XmlQueryRuntime runtime, XPathNavigator root, string styleName) {
        XmlILIndex index;
        if (!runtime.FindIndex(root, 1, out index)) {
            DescendantIterator styleIterator = default(DescendantIterator);
            XPathNavigator nav = default(XPathNavigator), attrNav = default(XPathNavigator);
            nav = SyncToNavigator(nav, root);
            nav.MoveToRoot();
            styleIterator.Create(nav, runtime.GetNameFilter(8), false);
            while (styleIterator.MoveNext()) {
                attrNav = SyncToNavigator(attrNav, styleIterator.Current);
                if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
                    index.Add(attrNav.Value, styleIterator.Current);
                }
            }
            runtime.AddNewIndex(root, 1, index);
        }
        return index.Lookup(styleName);
    }

    /// <summary>
    /// Same definition as KeyStyleByName, whose index serves it.
    /// </summary>
    private static IList<XPathNavigator> KeyStyleByNameSecond(XmlQueryRuntime runtime, XPathNavigator root, string styleName) {
        return KeyStyleByName(runtime, root, styleName);
    }

    /// <summary>
    /// Same definition as KeyStyleByName, whose index serves it.
    /// </summary>
    private static IList<XPathNavigator> KeyStyleByNameThird(XmlQueryRuntime runtime, XPathNavigator root, string styleName) {
        return KeyStyleByName(runtime, root, styleName);
    }

    /// <summary>
    /// The text-style mode (as ApplyTemplatesTextStyleWithHyperlink) with the cell's style name and default cell style name only: a
    /// style:style goes to WriteStyleRunProperties with hyperlink "false", its text-properties to ConvertRunTextProperties.
    /// </summary>
    private static void ApplyTemplatesTextStyleNoHyperlink(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator cellStyleName, XPathNavigator defaultCellStyleName) {
        XmlQueryOutput output = runtime.Output;
        switch (current.NodeType == XPathNodeType.Element
          ? (runtime.IsQNameEqual(current, 82, 6) ? 3
            : (runtime.IsQNameEqual(current, 17, 6) ? 2 : -1))
          : -1)
        {
            case 2: {
                WriteStyleRunProperties(runtime, current, XmlQueryNodeSequence.CreateOrReuse(null, cellStyleName), XmlQueryNodeSequence.CreateOrReuse(null, defaultCellStyleName), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("false", 1, runtime)));
                return;
            }
            case 3: {
                ConvertRunTextProperties(runtime, current, XmlQueryNodeSequence.CreateOrReuse(null, cellStyleName), XmlQueryNodeSequence.CreateOrReuse(null, defaultCellStyleName), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
                return;
            }
            default: {
                if (0 == ((1 << (int)current.NodeType) & 508)) {
                    ContentIterator children = new ContentIterator();
                    children.Create(current);
                    while (children.MoveNext())
                        ApplyTemplatesTextStyleChildren(runtime, children.Current);
                }
                else if (0 == ((1 << (int)current.NodeType) & 395))
                    output.WriteString(current.Value);
                break;
            }
        }
    }

    /// <summary>
    /// The parameterless form of the text-style mode, for nodes that the built-in rules reach:
    /// every parameter takes its default.
    /// </summary>
    private static void ApplyTemplatesTextStyleChildren(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        switch (current.NodeType == XPathNodeType.Element
          ? (runtime.IsQNameEqual(current, 82, 6) ? 3
            : (runtime.IsQNameEqual(current, 17, 6) ? 2 : -1))
          : -1)
        {
            case 2: {
                WriteStyleRunProperties(runtime, current, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("false", 1, runtime)));
                return;
            }
            case 3: {
                ConvertRunTextProperties(runtime, current, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
                return;
            }
            default: {
                if (0 == ((1 << (int)current.NodeType) & 508)) {
                    ContentIterator children = new ContentIterator();
                    children.Create(current);
                    while (children.MoveNext())
                        ApplyTemplatesTextStyleChildren(runtime, children.Current);
                }
                else if (0 == ((1 << (int)current.NodeType) & 395))
                    output.WriteString(current.Value);
                break;
            }
        }
    }

    /// <summary>
    /// The style:style template of the text-style mode: a run's rPr, whose properties come from the
    /// style's text-properties (ConvertRunTextProperties), applied in the same mode with the same parameters.
    /// </summary>
    private static void WriteStyleRunProperties(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathItem> parentCellStyleName, IList<XPathItem> defaultCellStyleName, IList<XPathItem> hyperlink) {
        ElementContentIterator properties = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "rPr", MainNamespace);
        properties.Create(context, runtime.GetAtomizedName(82), runtime.GetAtomizedName(6));
        while (properties.MoveNext()) {
            ApplyTemplatesTextStyleWithHyperlink(runtime, properties.Current, runtime.TextRtfConstruction(XsltConvert.ToString(parentCellStyleName), StylesPartXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(defaultCellStyleName), StylesPartXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(hyperlink), StylesPartXslUri));
        }
        output.WriteEndElement();
    }

    /// <summary>
    /// The style:text-properties template of the text-style mode: the run properties that WriteTextStyleRunProperties
    /// writes (WriteFontProperties under "textstyles").
    /// </summary>
    private static void ConvertRunTextProperties(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathItem> parentCellStyleName, IList<XPathItem> defaultCellStyleName, IList<XPathItem> hyperlink) {
        WriteTextStyleRunProperties(runtime, context, parentCellStyleName, defaultCellStyleName, hyperlink);
    }
}
