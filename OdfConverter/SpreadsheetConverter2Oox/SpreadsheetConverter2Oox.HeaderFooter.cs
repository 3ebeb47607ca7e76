using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the sheet's header and footer from its page style (worksheets.xsl),
// written through the header/footer field mode ApplyTemplatesHeaderFooterField
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// The table's headerFooter: the style:header and style:footer of its page style, the
    /// style:master-page of styles.xml (key "pageStyle", KeyMasterPageByName) that the style:master-page-name of
    /// its table style (key "tableMasterPage", KeyTableStyleByName) names, as oddHeader and oddFooter. Writes
    /// nothing when neither has text.
    /// </summary>
    private static void InsertHeaderFooter(XmlQueryRuntime runtime, XPathNavigator table) {
        XPathNavigator styleNameNav = null, pageNameNav = null;
        XmlQueryOutput output = runtime.Output;
        styleNameNav = SyncToNavigator(styleNameNav, table);
        if (!styleNameNav.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(10))) return;
        string pageName = "";
        foreach (XPathNavigator style in KeyTableStyleByName(runtime, table, styleNameNav.Value)) {
            pageNameNav = SyncToNavigator(pageNameNav, style);
            if (pageNameNav.MoveToAttribute(runtime.GetAtomizedName(439), runtime.GetAtomizedName(6))) {
                pageName = pageNameNav.Value;
                break;
            }
        }
        XPathNavigator stylesDocument = runtime.ExternalContext.GetDataSource("styles.xml", WorksheetsXslUri);
        if (pageName.Length == 0 || stylesDocument == null) return;
        IList<XPathNavigator> pages = KeyMasterPageByName(runtime, stylesDocument, pageName);
        if (pages.Count == 0) return;
        string header = HeaderFooterText(runtime, pages[0], 440);
        string footer = HeaderFooterText(runtime, pages[0], 441);
        if (header.Length == 0 && footer.Length == 0) return;
        output.WriteStartElement("", "headerFooter", MainNamespace);
        if (header.Length != 0) {
            output.WriteStartElement("", "oddHeader", MainNamespace);
            output.WriteString(header);
            output.WriteEndElement();
        }
        if (footer.Length != 0) {
            output.WriteStartElement("", "oddFooter", MainNamespace);
            output.WriteString(footer);
            output.WriteEndElement();
        }
        output.WriteEndElement();
    }

    /// <summary>
    /// The text of the page style's style:header (part 440) or style:footer (441): its own
    /// paragraphs, then each of its style:region-left, -center and -right with text after its
    /// section code (&amp;L, &amp;C, &amp;R). Empty when the page style lacks the part or its
    /// style:display is "false".
    /// </summary>
    private static string HeaderFooterText(XmlQueryRuntime runtime, XPathNavigator page, int part) {
        ElementContentIterator partIterator = default(ElementContentIterator);
        ElementContentIterator regionIterator = default(ElementContentIterator);
        XPathNavigator displayNav = null;
        XmlQueryOutput output = runtime.Output;
        partIterator.Create(page, runtime.GetAtomizedName(part), runtime.GetAtomizedName(6));
        if (!partIterator.MoveNext()) return "";
        displayNav = SyncToNavigator(displayNav, partIterator.Current);
        if (displayNav.MoveToAttribute(runtime.GetAtomizedName(445), runtime.GetAtomizedName(6)) && String.Equals(displayNav.Value, "false")) return "";
        string text = HeaderFooterParagraphs(runtime, partIterator.Current);
        string[] codes = { "&L", "&C", "&R" };
        for (int region = 0; region < codes.Length; region++) {
            regionIterator.Create(partIterator.Current, runtime.GetAtomizedName(442 + region), runtime.GetAtomizedName(6));
            if (regionIterator.MoveNext()) {
                string regionText = HeaderFooterParagraphs(runtime, regionIterator.Current);
                if (regionText.Length != 0) text = String.Concat(text, codes[region], regionText);
            }
        }
        return text;
    }

    /// <summary>
    /// The text:p children of a header, footer or region, one line each: their content through
    /// mode ApplyTemplatesHeaderFooterField (fields as their codes), a text:s as its text:c spaces (1 without it), which ApplyTemplatesHeaderFooterField
    /// has no template for.
    /// </summary>
    private static string HeaderFooterParagraphs(XmlQueryRuntime runtime, XPathNavigator node) {
        ElementContentIterator paragraphIterator = default(ElementContentIterator);
        ContentIterator contentIterator = default(ContentIterator);
        XPathNavigator countNav = null;
        XmlQueryOutput output = runtime.Output;
        runtime.StartRtfConstruction(WorksheetsXslUri, out output);
        int position = 0;
        paragraphIterator.Create(node, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
        while (paragraphIterator.MoveNext()) {
            position++;
            if (position > 1) output.WriteString("\n");
            contentIterator.Create(paragraphIterator.Current);
            while (contentIterator.MoveNext()) {
                if (contentIterator.Current.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(contentIterator.Current, 80, 30)) {
                    countNav = SyncToNavigator(countNav, contentIterator.Current);
                    WriteRepeatedSpaces(runtime, runtime.TextRtfConstruction("1", WorksheetsXslUri), runtime.TextRtfConstruction(countNav.MoveToAttribute(runtime.GetAtomizedName(83), runtime.GetAtomizedName(30)) ? countNav.Value : "", WorksheetsXslUri));
                }
                else {
                    ApplyTemplatesHeaderFooterField(runtime, contentIterator.Current);
                }
            }
        }
        return runtime.EndRtfConstruction(out output).Value;
    }
}
