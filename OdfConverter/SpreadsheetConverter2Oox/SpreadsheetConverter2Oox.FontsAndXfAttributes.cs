using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the style lookups, the font children and the cell formats of the
// styles part (styles.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    private const string StylesPartXslUri = "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl";
    private const string NumberFormatXslUri = "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/number.xsl";

    /// <summary>
    /// The style:style elements of root's document whose style:name is name: the "style" key KeyStyleByName,
    /// whose index serves it.
    /// </summary>
    private static IList<XPathNavigator> stylesContext_at_odf2oox_styles(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        return KeyStyleByName(runtime, root, name);
    }

    /// <summary>
    /// The page styles (filter 24) of root's document whose style:name is name, under index id 33.
    /// </summary>
    private static IList<XPathNavigator> stylespageContext_at_odf2oox_styles(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        XmlILIndex ind;
        if (!runtime.FindIndex(root, 33, out ind)) {
            DescendantIterator descendants = default(DescendantIterator);
            XPathNavigator nav = null, attrNav = null;
            nav = SyncToNavigator(nav, root);
            nav.MoveToRoot();
            descendants.Create(nav, runtime.GetNameFilter(24), false);
            while (descendants.MoveNext()) {
                attrNav = SyncToNavigator(attrNav, descendants.Current);
                if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
                    ind.Add(attrNav.Value, descendants.Current);
                }
            }
            runtime.AddNewIndex(root, 33, ind);
        }
        return ind.Lookup(name);
    }

    /// <summary>
    /// The style:default-style elements (filter 69) of root's document whose style:family is family,
    /// under index id 34.
    /// </summary>
    private static IList<XPathNavigator> graphicsDefaultContext_at_odf2oox_styles(XmlQueryRuntime runtime, XPathNavigator root, string family) {
        XmlILIndex ind;
        if (!runtime.FindIndex(root, 34, out ind)) {
            DescendantIterator descendants = default(DescendantIterator);
            XPathNavigator nav = null, attrNav = null;
            nav = SyncToNavigator(nav, root);
            nav.MoveToRoot();
            descendants.Create(nav, runtime.GetNameFilter(69), false);
            while (descendants.MoveNext()) {
                attrNav = SyncToNavigator(attrNav, descendants.Current);
                if (attrNav.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6))) {
                    ind.Add(attrNav.Value, descendants.Current);
                }
            }
            runtime.AddNewIndex(root, 34, ind);
        }
        return ind.Lookup(family);
    }

    /// <summary>
    /// The style:font-face elements (filter 16) of root's document whose style:name is name, the
    /// fonts that style:font-name refers to, under index id 35.
    /// </summary>
    private static IList<XPathNavigator> referencedStylesContext_at_odf2oox_styles(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        XmlILIndex ind;
        if (!runtime.FindIndex(root, 35, out ind)) {
            DescendantIterator descendants = default(DescendantIterator);
            XPathNavigator nav = null, attrNav = null;
            nav = SyncToNavigator(nav, root);
            nav.MoveToRoot();
            descendants.Create(nav, runtime.GetNameFilter(16), false);
            while (descendants.MoveNext()) {
                attrNav = SyncToNavigator(attrNav, descendants.Current);
                if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
                    ind.Add(attrNav.Value, descendants.Current);
                }
            }
            runtime.AddNewIndex(root, 35, ind);
        }
        return ind.Lookup(name);
    }

    /// <summary>
    /// Same definition as referencedStylesContext_at_odf2oox_styles, whose index serves it.
    /// </summary>
    private static IList<XPathNavigator> referencedStylespageContext_at_odf2oox_styles(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        return referencedStylesContext_at_odf2oox_styles(runtime, root, name);
    }

    /// <summary>
    /// Writes the children of a font (category "fonts") or of a rich-text run's properties
    /// ("textstyles", whose font name is rFont) for a style:text-properties element: b, i, u, sz,
    /// color and the font name. Bold, italic, underline and colour are the element's own; the size
    /// (fo:font-size in points) and the font name (the svg:font-family of the style:font-name's
    /// font face) are inherited through the parent styles of the style that holds the element,
    /// and, when that chain has none, taken from the style named parentCellStyleName, then from
    /// defaultCellStyleName. A hyperlink ("true") is underlined in the hyperlink colour.
    /// </summary>
    private static void WriteFontProperties(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator category, IList<XPathItem> parentCellStyleName, IList<XPathItem> defaultCellStyleName, IList<XPathItem> hyperlink) {
        XPathNavigator attributeNav = null, styleNav = null;
        XmlQueryOutput output = runtime.Output;
        bool isHyperlink = String.Equals(XsltConvert.ToString(hyperlink), "true");
        attributeNav = SyncToNavigator(attributeNav, context);
        if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(429), runtime.GetAtomizedName(75)) && String.Equals(attributeNav.Value, "bold")) {
            output.WriteStartElement("", "b", MainNamespace);
            output.WriteEndElement();
        }
        attributeNav = SyncToNavigator(attributeNav, context);
        if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(430), runtime.GetAtomizedName(75)) && String.Equals(attributeNav.Value, "italic")) {
            output.WriteStartElement("", "i", MainNamespace);
            output.WriteEndElement();
        }
        attributeNav = SyncToNavigator(attributeNav, context);
        if (isHyperlink || (attributeNav.MoveToAttribute(runtime.GetAtomizedName(432), runtime.GetAtomizedName(6)) && !String.Equals(attributeNav.Value, "none"))) {
            output.WriteStartElement("", "u", MainNamespace);
            output.WriteStartAttributeUnchecked("val");
            output.WriteStringUnchecked("single");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
        }
        // The size and the name are read from the style that holds the properties, and from the
        // named cell styles when its parent chain gives none.
        styleNav = SyncToNavigator(styleNav, context);
        styleNav.MoveToParent();
        string size = InheritedStyleText(runtime, styleNav, false);
        string fontName = InheritedStyleText(runtime, styleNav, true);
        foreach (string fallback in new string[] { XsltConvert.ToString(parentCellStyleName), XsltConvert.ToString(defaultCellStyleName) }) {
            if (fallback.Length == 0 || (size.Length != 0 && fontName.Length != 0)) continue;
            foreach (XPathNavigator style in stylesContext_at_odf2oox_styles(runtime, context, fallback)) {
                if (size.Length == 0) size = InheritedStyleText(runtime, style, false);
                if (fontName.Length == 0) fontName = InheritedStyleText(runtime, style, true);
            }
        }
        // "14pt" gives 14; a size in other units is left out.
        string points = XsltFunctions.SubstringBefore(size, "pt");
        if (points.Length != 0) {
            output.WriteStartElement("", "sz", MainNamespace);
            output.WriteStartAttributeUnchecked("val");
            output.WriteStringUnchecked(points);
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
        }
        attributeNav = SyncToNavigator(attributeNav, context);
        if (isHyperlink) {
            output.WriteStartElement("", "color", MainNamespace);
            output.WriteStartAttributeUnchecked("theme");
            output.WriteStringUnchecked("10");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
        }
        else if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(431), runtime.GetAtomizedName(75)) && XsltFunctions.StartsWith(attributeNav.Value, "#")) {
            // "#ff0000" gives the ARGB "FFFF0000".
            output.WriteStartElement("", "color", MainNamespace);
            output.WriteStartAttributeUnchecked("rgb");
            output.WriteStringUnchecked(String.Concat("FF", XsltFunctions.Translate(XsltFunctions.SubstringAfter(attributeNav.Value, "#"), "abcdef", "ABCDEF")));
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
        }
        // Font families with spaces come quoted: "'Liberation Sans'" gives "Liberation Sans".
        fontName = XsltFunctions.Translate(fontName, "'", "");
        if (fontName.Length != 0) {
            output.WriteStartElement("", String.Equals(category.Value, "textstyles") ? "rFont" : "name", MainNamespace);
            output.WriteStartAttributeUnchecked("val");
            output.WriteStringUnchecked(fontName);
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
        }
    }

    /// <summary>
    /// The text WriteInheritedStyleProperty (the font size) or, when referenced is true,
    /// WriteInheritedReferencedStyleProperty (the font name) writes for a style.
    /// </summary>
    private static string InheritedStyleText(XmlQueryRuntime runtime, XPathNavigator style, bool referenced) {
        XmlQueryOutput output;
        runtime.StartRtfConstruction(StylesPartXslUri, out output);
        if (referenced) WriteInheritedReferencedStyleProperty(runtime, style);
        else WriteInheritedStyleProperty(runtime, style);
        return runtime.EndRtfConstruction(out output).Value;
    }

    /// <summary>
    /// Adds the font and the fill of the style at contextNode to the xf that WriteCellXf has open: fontId
    /// and fillId (this fillId replaces the "0" WriteCellXf wrote), with applyFont and applyFill when they
    /// are not the defaults. The fonts are the default font 0, one per content.xml cell style with
    /// text properties (contentFontsCount of them), then one per styles.xml cell style with text
    /// properties; the fills are none, gray125, one per content.xml cell style with cell properties
    /// (contentFillCount of them), then the styles.xml ones. FileName "styles" says the style is a
    /// styles.xml one. A content.xml style without properties of its own takes those of its parent
    /// style in styles.xml.
    /// </summary>
    private static void WriteXfFontAndFill(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> multiLine, IList<XPathItem> FileName, IList<XPathItem> contentFontsCount, IList<XPathItem> styleFonts, IList<XPathItem> contentFillCount, IList<XPathItem> hyperlink, IList<XPathItem> hyperlinkId) {
        XmlQueryOutput output = runtime.Output;
        bool named = String.Equals(XsltConvert.ToString(FileName), "styles");
        XPathNavigator parent = named ? null : ParentNamedStyle(runtime, contextNode);
        double fontId = StylePosition(runtime, contextNode, 82);
        if (fontId > 0) {
            if (named) fontId = fontId + XsltConvert.ToDouble(contentFontsCount);
        }
        else if (parent != null && StylePosition(runtime, parent, 82) > 0) {
            fontId = XsltConvert.ToDouble(contentFontsCount) + StylePosition(runtime, parent, 82);
        }
        double fillId = StylePosition(runtime, contextNode, 214);
        if (fillId > 0) {
            fillId = fillId + 1 + (named ? XsltConvert.ToDouble(contentFillCount) : 0);
        }
        else if (parent != null && StylePosition(runtime, parent, 214) > 0) {
            fillId = 1 + XsltConvert.ToDouble(contentFillCount) + StylePosition(runtime, parent, 214);
        }
        output.WriteStartAttribute("", "fontId", "");
        output.WriteString(XsltConvert.ToString(fontId));
        output.WriteEndAttribute();
        output.WriteStartAttribute("", "fillId", "");
        output.WriteString(XsltConvert.ToString(fillId));
        output.WriteEndAttribute();
        if (fontId != 0) {
            output.WriteStartAttribute("", "applyFont", "");
            output.WriteString("1");
            output.WriteEndAttribute();
        }
        if (fillId != 0) {
            output.WriteStartAttribute("", "applyFill", "");
            output.WriteString("1");
            output.WriteEndAttribute();
        }
    }

    /// <summary>
    /// Writes the xfId of a content.xml cell style: the place of its parent style among the
    /// styles.xml cell styles, which follow entry 0 of cellStyleXfs; 0 when it has none.
    /// </summary>
    private static void WriteXfId(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator parent = ParentNamedStyle(runtime, contextNode);
        output.WriteStringUnchecked(XsltConvert.ToString(parent == null ? 0 : StylePosition(runtime, parent, -1)));
    }

    /// <summary>
    /// Writes the numFmtId of the style at contextNode: 0 without a style:data-style-name, 49 (the
    /// text format) for a number:text-style, else the id WriteNumberFormats gave the number style of that name.
    /// WriteNumberFormats numbers the number, percentage, currency, date and time styles in that order, each kind
    /// first in content.xml then in styles.xml, so a style's id is its place among the styles of
    /// its kind and file plus the counts of all that come before. FileName "styles" looks the
    /// style up in styles.xml only, otherwise content.xml comes first.
    /// </summary>
    private static void WriteNumFmtId(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> FileName, IList<XPathItem> numStyleCount, IList<XPathItem> styleNumStyleCount, IList<XPathItem> percentStyleCount, IList<XPathItem> stylePercentStyleCount, IList<XPathItem> currencyStyleCount, IList<XPathItem> styleCurrencyStyleCount, IList<XPathItem> dateStyleCount, IList<XPathItem> styleDateStyleCount, IList<XPathItem> timeStyleCount) {
        ElementContentIterator documents = default(ElementContentIterator), containers = default(ElementContentIterator), styles = default(ElementContentIterator);
        XPathNavigator nameNav = null;
        XmlQueryOutput output = runtime.Output;
        double[] counts = { XsltConvert.ToDouble(numStyleCount), XsltConvert.ToDouble(styleNumStyleCount), XsltConvert.ToDouble(percentStyleCount), XsltConvert.ToDouble(stylePercentStyleCount), XsltConvert.ToDouble(currencyStyleCount), XsltConvert.ToDouble(styleCurrencyStyleCount), XsltConvert.ToDouble(dateStyleCount), XsltConvert.ToDouble(styleDateStyleCount), XsltConvert.ToDouble(timeStyleCount) };
        int[] kinds = { 21, 24, 25, 26, 27 };
        nameNav = SyncToNavigator(nameNav, contextNode);
        string dataStyleName = nameNav.MoveToAttribute(runtime.GetAtomizedName(18), runtime.GetAtomizedName(6)) ? nameNav.Value : "";
        string id = "0";
        for (int file = String.Equals(XsltConvert.ToString(FileName), "styles") ? 1 : 0; dataStyleName.Length != 0 && file < 2 && String.Equals(id, "0"); file++) {
            XPathNavigator document = runtime.ExternalContext.GetDataSource(file == 0 ? "content.xml" : "styles.xml", StylesPartXslUri);
            if (document == null) continue;
            documents.Create(document, runtime.GetAtomizedName(file == 0 ? 46 : 120), runtime.GetAtomizedName(1));
            while (documents.MoveNext()) {
                containers.Create(documents.Current, runtime.GetAtomizedName(file == 0 ? 16 : 121), runtime.GetAtomizedName(1));
                while (containers.MoveNext()) {
                    styles.Create(containers.Current, runtime.GetAtomizedName(23), runtime.GetAtomizedName(22));
                    while (styles.MoveNext()) {
                        nameNav = SyncToNavigator(nameNav, styles.Current);
                        if (nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) && String.Equals(nameNav.Value, dataStyleName)) id = "49";
                    }
                    // offset sums the counts of the kinds before this one, in both files.
                    double offset = 0;
                    for (int kind = 0; kind < kinds.Length; kind++) {
                        double start = offset + (file == 1 ? counts[2 * kind] : 0);
                        double position = 0;
                        styles.Create(containers.Current, runtime.GetAtomizedName(kinds[kind]), runtime.GetAtomizedName(22));
                        while (styles.MoveNext()) {
                            position++;
                            nameNav = SyncToNavigator(nameNav, styles.Current);
                            if (nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) && String.Equals(nameNav.Value, dataStyleName)) id = XsltConvert.ToString(start + position);
                        }
                        offset = offset + counts[2 * kind] + (2 * kind + 1 < counts.Length ? counts[2 * kind + 1] : 0);
                    }
                }
            }
        }
        output.WriteStringUnchecked(id);
    }

    /// <summary>
    /// The hyperlink form of the cell-format mode of ApplyTemplatesContentCellXfsChildren: a table-cell style:style
    /// goes to WriteCellXf with the number-style, font and fill counts, the mark postStyleName and the
    /// hyperlink flag; a number:boolean-style writes nothing; other nodes follow the built-in rules
    /// through ApplyTemplatesContentCellXfsChildren.
    /// </summary>
    private static void ApplyTemplatesHyperlinkXf(XmlQueryRuntime runtime, XPathNavigator node, double position, XPathNavigator numStyleCount, XPathNavigator styleNumStyleCount, XPathNavigator percentStyleCount, XPathNavigator stylePercentStyleCount, XPathNavigator currencyStyleCount, XPathNavigator styleCurrencyStyleCount, XPathNavigator dateStyleCount, XPathNavigator styleDateStyleCount, XPathNavigator timeStyleCount, XPathNavigator contentFontsCount, XPathNavigator styleFontsCount, XPathNavigator contentFillCount, XPathNavigator postStyleName, XPathNavigator hyperlink) {
        XPathNavigator familyNav = null;
        ElementContentIterator children = default(ElementContentIterator);
        ContentIterator content = default(ContentIterator);
        XmlQueryOutput output = runtime.Output;
        if (node.NodeType == XPathNodeType.Element) {
            if (runtime.IsQNameEqual(node, 17, 6)) {
                familyNav = SyncToNavigator(familyNav, node);
                if (familyNav.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && String.Equals(familyNav.Value, "table-cell")) {
                    IList<XPathItem> empty = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                    XmlQueryNodeSequence multiLine = XmlQueryNodeSequence.CreateOrReuse(null);
                    children.Create(node, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
                    while (children.MoveNext()) {
                        multiLine.AddClone(children.Current);
                    }
                    WriteCellXf(runtime, node, position, XmlQueryNodeSequence.CreateOrReuse(null, numStyleCount), XmlQueryNodeSequence.CreateOrReuse(null, styleNumStyleCount), XmlQueryNodeSequence.CreateOrReuse(null, percentStyleCount), XmlQueryNodeSequence.CreateOrReuse(null, stylePercentStyleCount), XmlQueryNodeSequence.CreateOrReuse(null, currencyStyleCount), XmlQueryNodeSequence.CreateOrReuse(null, styleCurrencyStyleCount), XmlQueryNodeSequence.CreateOrReuse(null, dateStyleCount), XmlQueryNodeSequence.CreateOrReuse(null, styleDateStyleCount), XmlQueryNodeSequence.CreateOrReuse(null, timeStyleCount), empty, empty, XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount), XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount), XmlQueryNodeSequence.CreateOrReuse(null, contentFillCount), XmlQueryNodeSequence.CreateOrReuse(null, postStyleName), XmlQueryNodeSequence.CreateOrReuse(null, hyperlink), empty, multiLine);
                    return;
                }
            }
            else if (runtime.IsQNameEqual(node, 221, 22)) {
                return;
            }
        }
        if ((1 << (int)node.NodeType & 508) == 0) {
            int childPosition = 0;
            content.Create(node);
            while (content.MoveNext()) {
                childPosition++;
                ApplyTemplatesContentCellXfsChildren(runtime, content.Current, XsltConvert.ToDouble(childPosition));
            }
        }
        else if ((1 << (int)node.NodeType & 395) == 0) {
            output.WriteStringUnchecked(node.Value);
        }
    }

    /// <summary>
    /// The mode WriteHyperlinkCellXfs walks the cells with: a table:table-cell goes to WriteHyperlinkCellXfs with the counts, the
    /// hyperlink mark as postStyleName and hyperlinkId; other nodes follow the built-in rules in
    /// this mode.
    /// </summary>
    private static void ApplyTemplatesHyperlinkCell(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator numStyleCount, XPathNavigator styleNumStyleCount, XPathNavigator percentStyleCount, XPathNavigator stylePercentStyleCount, XPathNavigator currencyStyleCount, XPathNavigator styleCurrencyStyleCount, XPathNavigator dateStyleCount, XPathNavigator styleDateStyleCount, XPathNavigator timeStyleCount, XPathNavigator contentFontsCount, XPathNavigator styleFontsCount, XPathNavigator contentFillCount, XPathNavigator isHyperlink, XPathNavigator hyperlinkId) {
        ContentIterator content = default(ContentIterator);
        XmlQueryOutput output = runtime.Output;
        if (node.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(node, 19, 10)) {
            WriteHyperlinkCellXfs(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numStyleCount), XmlQueryNodeSequence.CreateOrReuse(null, styleNumStyleCount), XmlQueryNodeSequence.CreateOrReuse(null, percentStyleCount), XmlQueryNodeSequence.CreateOrReuse(null, stylePercentStyleCount), XmlQueryNodeSequence.CreateOrReuse(null, currencyStyleCount), XmlQueryNodeSequence.CreateOrReuse(null, styleCurrencyStyleCount), XmlQueryNodeSequence.CreateOrReuse(null, dateStyleCount), XmlQueryNodeSequence.CreateOrReuse(null, styleDateStyleCount), XmlQueryNodeSequence.CreateOrReuse(null, timeStyleCount), "", "", XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount), XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount), XmlQueryNodeSequence.CreateOrReuse(null, contentFillCount), XmlQueryNodeSequence.CreateOrReuse(null, isHyperlink), XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkId));
            return;
        }
        if ((1 << (int)node.NodeType & 508) == 0) {
            content.Create(node);
            while (content.MoveNext()) {
                ApplyTemplatesHyperlinkCell(runtime, content.Current, numStyleCount, styleNumStyleCount, percentStyleCount, stylePercentStyleCount, currencyStyleCount, styleCurrencyStyleCount, dateStyleCount, styleDateStyleCount, timeStyleCount, contentFontsCount, styleFontsCount, contentFillCount, isHyperlink, hyperlinkId);
            }
        }
        else if ((1 << (int)node.NodeType & 395) == 0) {
            output.WriteStringUnchecked(node.Value);
        }
    }

    /// <summary>A style:style of style:family "table-cell".</summary>
    private static bool IsCellStyle(XmlQueryRuntime runtime, XPathNavigator node) {
        XPathNavigator familyNav = null;
        if (node.NodeType != XPathNodeType.Element || !runtime.IsQNameEqual(node, 17, 6)) return false;
        familyNav = SyncToNavigator(familyNav, node);
        return familyNav.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && String.Equals(familyNav.Value, "table-cell");
    }

    /// <summary>
    /// The cell styles of content.xml's office:automatic-styles (named is false) or of styles.xml's
    /// office:styles (named is true), in document order.
    /// </summary>
    private static IList<XPathNavigator> CellStyles(XmlQueryRuntime runtime, bool named) {
        ElementContentIterator documents = default(ElementContentIterator), containers = default(ElementContentIterator), styles = default(ElementContentIterator);
        XmlQueryNodeSequence found = new XmlQueryNodeSequence();
        XPathNavigator document = runtime.ExternalContext.GetDataSource(named ? "styles.xml" : "content.xml", StylesPartXslUri);
        if (document == null) return found;
        documents.Create(document, runtime.GetAtomizedName(named ? 120 : 46), runtime.GetAtomizedName(1));
        while (documents.MoveNext()) {
            containers.Create(documents.Current, runtime.GetAtomizedName(named ? 121 : 16), runtime.GetAtomizedName(1));
            while (containers.MoveNext()) {
                styles.Create(containers.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(6));
                while (styles.MoveNext()) {
                    if (IsCellStyle(runtime, styles.Current)) found.AddClone(styles.Current);
                }
            }
        }
        return found;
    }

    /// <summary>
    /// The place (from 1) of a cell style among the cell styles of its container that have a
    /// style-namespace child named childName (text-properties 82, table-cell-properties 214), or
    /// among all of them when childName is -1; 0 when the style itself lacks that child.
    /// </summary>
    private static double StylePosition(XmlQueryRuntime runtime, XPathNavigator style, int childName) {
        ElementContentIterator children = default(ElementContentIterator);
        PrecedingSiblingIterator siblings = default(PrecedingSiblingIterator);
        if (childName >= 0) {
            children.Create(style, runtime.GetAtomizedName(childName), runtime.GetAtomizedName(6));
            if (!children.MoveNext()) return 0;
        }
        double position = 1;
        siblings.Create(style, runtime.GetNameFilter(8));
        while (siblings.MoveNext()) {
            if (!IsCellStyle(runtime, siblings.Current)) continue;
            if (childName >= 0) {
                children.Create(siblings.Current, runtime.GetAtomizedName(childName), runtime.GetAtomizedName(6));
                if (!children.MoveNext()) continue;
            }
            position++;
        }
        return position;
    }

    /// <summary>The styles.xml cell style that a style's style:parent-style-name names, or null.</summary>
    private static XPathNavigator ParentNamedStyle(XmlQueryRuntime runtime, XPathNavigator style) {
        XPathNavigator parentNav = null, nameNav = null;
        parentNav = SyncToNavigator(parentNav, style);
        if (!parentNav.MoveToAttribute(runtime.GetAtomizedName(234), runtime.GetAtomizedName(6))) return null;
        foreach (XPathNavigator named in CellStyles(runtime, true)) {
            nameNav = SyncToNavigator(nameNav, named);
            if (nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) && String.Equals(nameNav.Value, parentNav.Value)) return named;
        }
        return null;
    }

    /// <summary>
    /// The cellXfs entry of the cell style named styleName: the cell formats are the default 0,
    /// one per content.xml cell style, then one per styles.xml cell style (after cellFormats
    /// content ones); 0 when no cell style has that name.
    /// </summary>
    private static double CellFormatIndex(XmlQueryRuntime runtime, string styleName, double cellFormats) {
        XPathNavigator nameNav = null;
        if (styleName.Length == 0) return 0;
        for (int named = 0; named < 2; named++) {
            IList<XPathNavigator> styles = CellStyles(runtime, named == 1);
            for (int index = 0; index < styles.Count; index++) {
                nameNav = SyncToNavigator(nameNav, styles[index]);
                if (nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) && String.Equals(nameNav.Value, styleName)) {
                    return (named == 1 ? cellFormats : 0) + index + 1;
                }
            }
        }
        return 0;
    }
}
