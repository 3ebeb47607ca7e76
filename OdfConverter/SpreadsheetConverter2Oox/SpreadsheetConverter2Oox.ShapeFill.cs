using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the fill of the drawing part's shapes (part_relationships.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// The fill of a shape of the drawing part (WriteDrawingShapes, after its geometry), from the graphic style
    /// that the draw:frame's draw:style-name names among content.xml's automatic styles:
    /// draw:fill "solid" gives a solidFill of draw:fill-color; "gradient" a gradFill of the
    /// styles.xml draw:gradient that draw:fill-gradient-name names, from draw:start-color to
    /// draw:end-color along an a:lin at draw:angle for a linear or axial gradient, else along an
    /// a:path whose focus WriteGradientFillToRect sets from draw:cx and draw:cy. Each colour carries the style's
    /// draw:opacity as its a:alpha (WriteColorAlpha). Any other fill writes nothing.
    /// </summary>
    private static void FrameFill(XmlQueryRuntime runtime, XPathNavigator frame) {
        ElementContentIterator documentIterator = default(ElementContentIterator);
        ElementContentIterator stylesIterator = default(ElementContentIterator);
        ElementContentIterator styleIterator = default(ElementContentIterator);
        ElementContentIterator propertiesIterator = default(ElementContentIterator);
        XPathNavigator rootNav = null, attributeNav = null, properties = null, gradient = null;
        XmlQueryOutput output = runtime.Output;
        attributeNav = SyncToNavigator(attributeNav, frame);
        if (!attributeNav.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(53))) return;
        string styleName = attributeNav.Value;
        rootNav = SyncToNavigator(rootNav, frame);
        rootNav.MoveToRoot();
        documentIterator.Create(rootNav, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
        while (properties == null && documentIterator.MoveNext()) {
            stylesIterator.Create(documentIterator.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
            while (properties == null && stylesIterator.MoveNext()) {
                styleIterator.Create(stylesIterator.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(6));
                while (properties == null && styleIterator.MoveNext()) {
                    attributeNav = SyncToNavigator(attributeNav, styleIterator.Current);
                    if (!attributeNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) || !String.Equals(attributeNav.Value, styleName)) continue;
                    propertiesIterator.Create(styleIterator.Current, runtime.GetAtomizedName(446), runtime.GetAtomizedName(6));
                    if (propertiesIterator.MoveNext()) properties = propertiesIterator.Current.Clone();
                }
            }
        }
        if (properties == null) return;
        string fill = DrawAttribute(runtime, properties, 447);
        // "40%" gives the alpha of 40.
        string opacity = XsltFunctions.SubstringBefore(DrawAttribute(runtime, properties, 451), "%");
        if (String.Equals(fill, "solid")) {
            string color = DrawAttribute(runtime, properties, 448);
            if (!XsltFunctions.StartsWith(color, "#")) return;
            output.WriteStartElement("a", "solidFill", DrawingMainNamespace);
            WriteFillColor(runtime, color, opacity);
            output.WriteEndElement();
            return;
        }
        if (!String.Equals(fill, "gradient")) return;
        string gradientName = DrawAttribute(runtime, properties, 449);
        XPathNavigator styles = runtime.ExternalContext.GetDataSource("styles.xml", PartRelationshipsXslUri);
        if (styles == null) return;
        documentIterator.Create(styles, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
        while (gradient == null && documentIterator.MoveNext()) {
            stylesIterator.Create(documentIterator.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
            while (gradient == null && stylesIterator.MoveNext()) {
                styleIterator.Create(stylesIterator.Current, runtime.GetAtomizedName(450), runtime.GetAtomizedName(53));
                while (gradient == null && styleIterator.MoveNext()) {
                    if (String.Equals(DrawAttribute(runtime, styleIterator.Current, 12), gradientName)) gradient = styleIterator.Current.Clone();
                }
            }
        }
        if (gradient == null) return;
        string style = DrawAttribute(runtime, gradient, 17);
        string startColor = DrawAttribute(runtime, gradient, 452);
        string endColor = DrawAttribute(runtime, gradient, 453);
        bool linear = String.Equals(style, "linear") || String.Equals(style, "axial");
        output.WriteStartElement("a", "gradFill", DrawingMainNamespace);
        output.WriteStartElement("a", "gsLst", DrawingMainNamespace);
        // A linear gradient runs from the start colour to the end colour; an axial one from the
        // end colour to the start colour in its middle and back; a path gradient from the end
        // colour at its focus to the start colour at its border.
        string[] stops = String.Equals(style, "axial") ? new string[] { "0", endColor, "50000", startColor, "100000", endColor } : (linear ? new string[] { "0", startColor, "100000", endColor } : new string[] { "0", endColor, "100000", startColor });
        for (int index = 0; index < stops.Length; index += 2) {
            output.WriteStartElement("a", "gs", DrawingMainNamespace);
            output.WriteStartAttributeUnchecked("pos");
            output.WriteStringUnchecked(stops[index]);
            output.WriteEndAttributeUnchecked();
            WriteFillColor(runtime, stops[index + 1], opacity);
            output.WriteEndElement();
        }
        output.WriteEndElement();
        if (linear) {
            // draw:angle is in degrees ("30" or "30deg"), counterclockwise from a gradient that
            // runs downwards; a:lin's angle runs clockwise from one that runs to the right, in
            // 60000ths of a degree.
            string angle = DrawAttribute(runtime, gradient, 454);
            double degrees = XsltConvert.ToDouble(angle.EndsWith("deg") ? XsltFunctions.SubstringBefore(angle, "deg") : angle);
            if (double.IsNaN(degrees)) degrees = 0;
            output.WriteStartElement("a", "lin", DrawingMainNamespace);
            output.WriteStartAttributeUnchecked("ang");
            output.WriteStringUnchecked(XsltConvert.ToString(Math.Round(((90 - degrees) % 360 + 360) % 360 * 60000)));
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("scaled");
            output.WriteStringUnchecked("0");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
        }
        else {
            output.WriteStartElement("a", "path", DrawingMainNamespace);
            output.WriteStartAttributeUnchecked("path");
            output.WriteStringUnchecked(String.Equals(style, "square") || String.Equals(style, "rectangular") ? "rect" : "circle");
            output.WriteEndAttributeUnchecked();
            WriteGradientFillToRect(runtime, gradient);
            output.WriteEndElement();
        }
        output.WriteEndElement();
    }

    /// <summary>An a:srgbClr of an ODF colour ("#ff0000" gives "FF0000") with its alpha (WriteColorAlpha).</summary>
    private static void WriteFillColor(XmlQueryRuntime runtime, string color, string opacity) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("a", "srgbClr", DrawingMainNamespace);
        output.WriteStartAttributeUnchecked("val");
        output.WriteStringUnchecked(XsltFunctions.Translate(XsltFunctions.SubstringAfter(color, "#"), "abcdef", "ABCDEF"));
        output.WriteEndAttributeUnchecked();
        WriteColorAlpha(runtime, opacity);
        output.WriteEndElement();
    }

    /// <summary>The value of the draw attribute of local name index name, "" when absent.</summary>
    private static string DrawAttribute(XmlQueryRuntime runtime, XPathNavigator element, int name) {
        XPathNavigator attributeNav = null;
        attributeNav = SyncToNavigator(attributeNav, element);
        return attributeNav.MoveToAttribute(runtime.GetAtomizedName(name), runtime.GetAtomizedName(53)) ? attributeNav.Value : "";
    }
}
