/*
 * Turns gradient position values and opacity values into DrawingML elements, writing a:fillToRect
 * and a:alpha straight to the XmlQueryOutput of a running XSLT query. WriteGradientFillToRect
 * reads two percentage attributes from a gradient node and picks one of five fixed rectangles. It
 * writes a bare element when either attribute is absent, and writes nothing when the pair fits no
 * case. WriteColorAlpha scales an opacity number by 1000 and formats it, or writes "0" directly.
 * Neither method returns a value: each writes at most one element to runtime.Output, at whatever
 * position the caller's output has reached.
 */
using System;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox
//--------------------------
public static partial class SpreadsheetConverter2Oox {
  /// <summary>
  /// Writes an a:fillToRect element for the gradient node, based on two attributes (atomized names
  /// 202 and 203). Each value is read as a number by cutting it at the first "%", so "100%" is read
  /// as 100. The rectangle offsets are in thousandths of a percent, so 50000 means 50% and 100000
  /// means 100%.
  /// </summary>
  private static void WriteGradientFillToRect(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator gradient) {
    // Each comparison below uses its own navigator variable. Each starts as null and is set by
    // SyncToNavigator to the gradient node just before use, because MoveToAttribute moves a
    // navigator onto the attribute, and the next test must start again from the gradient element.
    XPathNavigator node = null, node0 = null, node1 = null, node2 = null;
    XPathNavigator node3 = null, node4 = null, node5 = null;
    XPathNavigator node6 = null, node7 = null, node8 = null, node9 = null;
    XPathNavigator node10 = null;
    // The output is taken from the runtime once, and every element and attribute in this method is
    // written to it in order: start element, namespace declarations, attributes, end element.
    XmlQueryOutput output = runtime.Output;
    node = SyncToNavigator(node, gradient);
    // These two outer tests only check that both attributes exist, both looked up in the namespace
    // with atomized name 53. If either is missing, control skips every branch and reaches the bare
    // default element at the end of the method.
    if (node.MoveToAttribute(runtime.GetAtomizedName(202), runtime.GetAtomizedName(53))) {
      node0 = SyncToNavigator(node0, gradient);
      if (node0.MoveToAttribute(runtime.GetAtomizedName(203), runtime.GetAtomizedName(53))) {
        // Inside, each value is read again for every test. A value with no "%" at all gives an
        // empty string from SubstringBefore, which converts to NaN. So "50" with no sign matches
        // no branch and nothing is written, while "50.5%" is read as 50.5.
        node1 = SyncToNavigator(node1, gradient);
        // The branches are tested in order, and the first match returns. This 100/100 pair is
        // tested before the general "both above zero" branch, so it gets its own corner.
        if (XsltConvert.ToDouble(XsltFunctions.SubstringBefore((node1.MoveToAttribute(runtime.GetAtomizedName(202), runtime.GetAtomizedName(53)) ? node1.Value : ""), "%")) == 100.0) {
          node2 = SyncToNavigator(node2, gradient);
          if (XsltConvert.ToDouble(XsltFunctions.SubstringBefore((node2.MoveToAttribute(runtime.GetAtomizedName(203), runtime.GetAtomizedName(53)) ? node2.Value : ""), "%")) == 100.0) {
            // The same twelve namespace declarations are written on every element this file emits,
            // so a change to one list should be made to all of them.
            output.WriteStartElement("a", "fillToRect", DrawingMainNamespace);
            output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
            output.WriteNamespaceDeclarationUnchecked("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
            output.WriteNamespaceDeclarationUnchecked("chart", "urn:oasis:names:tc:opendocument:xmlns:chart:1.0");
            output.WriteNamespaceDeclarationUnchecked("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
            output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
            output.WriteNamespaceDeclarationUnchecked("c", "http://schemas.openxmlformats.org/drawingml/2006/chart");
            output.WriteNamespaceDeclarationUnchecked("r", RelationshipsNamespace);
            output.WriteNamespaceDeclarationUnchecked("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
            output.WriteNamespaceDeclarationUnchecked("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
            output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
            output.WriteNamespaceDeclarationUnchecked("v", VmlNamespace);
            output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
            // For a 100/100 pair, l and t are set to 100000, which puts the fill rectangle at the
            // bottom-right corner.
            output.WriteStartAttributeUnchecked("l");
            output.WriteStringUnchecked("100000");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("t");
            output.WriteStringUnchecked("100000");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("r");
            output.WriteStringUnchecked("0");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("b");
            output.WriteStringUnchecked("0");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            return;
          }
        }
        // Reached when the pair is not 100/100, including the case where the first value is 100
        // but the second is not. For example, 100/50 fails here and in the next two tests, and
        // ends in the "both above zero" branch.
        node3 = SyncToNavigator(node3, gradient);
        if (XsltConvert.ToDouble(XsltFunctions.SubstringBefore((node3.MoveToAttribute(runtime.GetAtomizedName(202), runtime.GetAtomizedName(53)) ? node3.Value : ""), "%")) == 0.0) {
          node4 = SyncToNavigator(node4, gradient);
          if (XsltConvert.ToDouble(XsltFunctions.SubstringBefore((node4.MoveToAttribute(runtime.GetAtomizedName(203), runtime.GetAtomizedName(53)) ? node4.Value : ""), "%")) == 0.0) {
            output.WriteStartElement("a", "fillToRect", DrawingMainNamespace);
            output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
            output.WriteNamespaceDeclarationUnchecked("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
            output.WriteNamespaceDeclarationUnchecked("chart", "urn:oasis:names:tc:opendocument:xmlns:chart:1.0");
            output.WriteNamespaceDeclarationUnchecked("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
            output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
            output.WriteNamespaceDeclarationUnchecked("c", "http://schemas.openxmlformats.org/drawingml/2006/chart");
            output.WriteNamespaceDeclarationUnchecked("r", RelationshipsNamespace);
            output.WriteNamespaceDeclarationUnchecked("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
            output.WriteNamespaceDeclarationUnchecked("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
            output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
            output.WriteNamespaceDeclarationUnchecked("v", VmlNamespace);
            output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
            // For a 0/0 pair only r and b are written, both as 100000. The l and t attributes are
            // left out of the element entirely.
            output.WriteStartAttributeUnchecked("r");
            output.WriteStringUnchecked("100000");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("b");
            output.WriteStringUnchecked("100000");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            return;
          }
        }
        node5 = SyncToNavigator(node5, gradient);
        // A 100/0 pair is the mirror case: l and b are set to 100000, and r and t are omitted.
        if (XsltConvert.ToDouble(XsltFunctions.SubstringBefore((node5.MoveToAttribute(runtime.GetAtomizedName(202), runtime.GetAtomizedName(53)) ? node5.Value : ""), "%")) == 100.0) {
          node6 = SyncToNavigator(node6, gradient);
          if (XsltConvert.ToDouble(XsltFunctions.SubstringBefore((node6.MoveToAttribute(runtime.GetAtomizedName(203), runtime.GetAtomizedName(53)) ? node6.Value : ""), "%")) == 0.0) {
            output.WriteStartElement("a", "fillToRect", DrawingMainNamespace);
            output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
            output.WriteNamespaceDeclarationUnchecked("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
            output.WriteNamespaceDeclarationUnchecked("chart", "urn:oasis:names:tc:opendocument:xmlns:chart:1.0");
            output.WriteNamespaceDeclarationUnchecked("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
            output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
            output.WriteNamespaceDeclarationUnchecked("c", "http://schemas.openxmlformats.org/drawingml/2006/chart");
            output.WriteNamespaceDeclarationUnchecked("r", RelationshipsNamespace);
            output.WriteNamespaceDeclarationUnchecked("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
            output.WriteNamespaceDeclarationUnchecked("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
            output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
            output.WriteNamespaceDeclarationUnchecked("v", VmlNamespace);
            output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
            output.WriteStartAttributeUnchecked("l");
            output.WriteStringUnchecked("100000");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("b");
            output.WriteStringUnchecked("100000");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            return;
          }
        }
        node7 = SyncToNavigator(node7, gradient);
        // A 0/100 pair sets r and t to 100000 and omits l and b. With this test, both one-zero
        // combinations are handled before the positive catch-all.
        if (XsltConvert.ToDouble(XsltFunctions.SubstringBefore((node7.MoveToAttribute(runtime.GetAtomizedName(202), runtime.GetAtomizedName(53)) ? node7.Value : ""), "%")) == 0.0) {
          node8 = SyncToNavigator(node8, gradient);
          if (XsltConvert.ToDouble(XsltFunctions.SubstringBefore((node8.MoveToAttribute(runtime.GetAtomizedName(203), runtime.GetAtomizedName(53)) ? node8.Value : ""), "%")) == 100.0) {
            output.WriteStartElement("a", "fillToRect", DrawingMainNamespace);
            output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
            output.WriteNamespaceDeclarationUnchecked("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
            output.WriteNamespaceDeclarationUnchecked("chart", "urn:oasis:names:tc:opendocument:xmlns:chart:1.0");
            output.WriteNamespaceDeclarationUnchecked("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
            output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
            output.WriteNamespaceDeclarationUnchecked("c", "http://schemas.openxmlformats.org/drawingml/2006/chart");
            output.WriteNamespaceDeclarationUnchecked("r", RelationshipsNamespace);
            output.WriteNamespaceDeclarationUnchecked("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
            output.WriteNamespaceDeclarationUnchecked("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
            output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
            output.WriteNamespaceDeclarationUnchecked("v", VmlNamespace);
            output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
            output.WriteStartAttributeUnchecked("r");
            output.WriteStringUnchecked("100000");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("t");
            output.WriteStringUnchecked("100000");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            return;
          }
        }
        node9 = SyncToNavigator(node9, gradient);
        // Catches every positive pair not matched above, such as 50/50, 100/50 or 30/100. A pair
        // with a zero cannot get here unless it failed every earlier test, and then it fails this
        // one too, because zero is not greater than zero.
        if (XsltConvert.ToDouble(XsltFunctions.SubstringBefore((node9.MoveToAttribute(runtime.GetAtomizedName(202), runtime.GetAtomizedName(53)) ? node9.Value : ""), "%")) > 0.0) {
          node10 = SyncToNavigator(node10, gradient);
          if (XsltConvert.ToDouble(XsltFunctions.SubstringBefore((node10.MoveToAttribute(runtime.GetAtomizedName(203), runtime.GetAtomizedName(53)) ? node10.Value : ""), "%")) > 0.0) {
            output.WriteStartElement("a", "fillToRect", DrawingMainNamespace);
            output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
            output.WriteNamespaceDeclarationUnchecked("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
            output.WriteNamespaceDeclarationUnchecked("chart", "urn:oasis:names:tc:opendocument:xmlns:chart:1.0");
            output.WriteNamespaceDeclarationUnchecked("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
            output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
            output.WriteNamespaceDeclarationUnchecked("c", "http://schemas.openxmlformats.org/drawingml/2006/chart");
            output.WriteNamespaceDeclarationUnchecked("r", RelationshipsNamespace);
            output.WriteNamespaceDeclarationUnchecked("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
            output.WriteNamespaceDeclarationUnchecked("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
            output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
            output.WriteNamespaceDeclarationUnchecked("v", VmlNamespace);
            output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
            // All four sides are written as 100000 whatever the actual positive values are. The
            // input percentages are never copied into the output; they only decide which fixed
            // rectangle is chosen.
            output.WriteStartAttributeUnchecked("l");
            output.WriteStringUnchecked("100000");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("t");
            output.WriteStringUnchecked("100000");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("r");
            output.WriteStringUnchecked("100000");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("b");
            output.WriteStringUnchecked("100000");
            output.WriteEndAttributeUnchecked();
            // This branch has no return of its own. Control leaves through the shared return that
            // follows, which also keeps the default element from being written after this one.
            output.WriteEndElement();
          }
        }
        // When both attributes are present but no branch matched, nothing is written at all. This
        // happens when a value is negative or NaN, or when a 0 is paired with anything but 0 or 100.
        // Returning here also keeps the default element below from being written.
        return;
      }
    }
    // Reached only when at least one of the two attributes is absent. The element is written with
    // its namespace declarations but no l, t, r or b attributes.
    output.WriteStartElement("a", "fillToRect", DrawingMainNamespace);
    output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
    output.WriteNamespaceDeclarationUnchecked("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
    output.WriteNamespaceDeclarationUnchecked("chart", "urn:oasis:names:tc:opendocument:xmlns:chart:1.0");
    output.WriteNamespaceDeclarationUnchecked("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
    output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
    output.WriteNamespaceDeclarationUnchecked("c", "http://schemas.openxmlformats.org/drawingml/2006/chart");
    output.WriteNamespaceDeclarationUnchecked("r", RelationshipsNamespace);
    output.WriteNamespaceDeclarationUnchecked("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
    output.WriteNamespaceDeclarationUnchecked("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
    output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
    output.WriteNamespaceDeclarationUnchecked("v", VmlNamespace);
    output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
    output.WriteEndElement();
  } // WriteGradientFillToRect
  /// <summary>
  /// Writes an a:alpha element from an opacity value. An empty string writes nothing.
  /// </summary>
  private static void WriteColorAlpha(XmlQueryRuntime runtime, string opacity) {
    // The opacity text is compared as a string before any number conversion, so the result depends
    // on the exact characters passed in.
    XmlQueryOutput output = runtime.Output;
    // Only the exact text "0" takes this shortcut, which writes val="0" without formatting. Text
    // such as "0.0" or "00" goes to the formatted branch instead, where 0 * 1000 = 0 is formatted
    // with the format returned by AlphaValueFormatter.
    if (string.Equals(opacity, "0")) {
      output.WriteStartElement("a", "alpha", DrawingMainNamespace);
      output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
      output.WriteNamespaceDeclarationUnchecked("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
      output.WriteNamespaceDeclarationUnchecked("chart", "urn:oasis:names:tc:opendocument:xmlns:chart:1.0");
      output.WriteNamespaceDeclarationUnchecked("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
      output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
      output.WriteNamespaceDeclarationUnchecked("c", "http://schemas.openxmlformats.org/drawingml/2006/chart");
      output.WriteNamespaceDeclarationUnchecked("r", RelationshipsNamespace);
      output.WriteNamespaceDeclarationUnchecked("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
      output.WriteNamespaceDeclarationUnchecked("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
      output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
      output.WriteNamespaceDeclarationUnchecked("v", VmlNamespace);
      output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
      // The val attribute holds the literal "0" here, so this path does not depend on
      // AlphaValueFormatter at all.
      output.WriteStartAttributeUnchecked("val");
      output.WriteStringUnchecked("0");
      output.WriteEndAttributeUnchecked();
      output.WriteEndElement();
    }
    else if (!string.Equals(opacity, "")) {
      // Reached for any text other than "0" and the empty string. This includes non-numeric text,
      // which still produces an a:alpha element whose val is the formatted NaN described below.
      output.WriteStartElement("a", "alpha", DrawingMainNamespace);
      output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
      output.WriteNamespaceDeclarationUnchecked("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
      output.WriteNamespaceDeclarationUnchecked("chart", "urn:oasis:names:tc:opendocument:xmlns:chart:1.0");
      output.WriteNamespaceDeclarationUnchecked("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
      output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
      output.WriteNamespaceDeclarationUnchecked("c", "http://schemas.openxmlformats.org/drawingml/2006/chart");
      output.WriteNamespaceDeclarationUnchecked("r", RelationshipsNamespace);
      output.WriteNamespaceDeclarationUnchecked("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
      output.WriteNamespaceDeclarationUnchecked("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
      output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
      output.WriteNamespaceDeclarationUnchecked("v", VmlNamespace);
      output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
      output.WriteStartAttributeUnchecked("val");
      // The value is multiplied by 1000 and then formatted with the format returned by AlphaValueFormatter. For
      // example, "50" becomes 50000 before formatting. Text that is not a number converts to NaN,
      // which is then formatted as it is.
      output.WriteStringUnchecked(runtime.XsltFunctions.FormatNumberStatic(XsltConvert.ToDouble(opacity) * 1000, SpreadsheetConverter2Oox.AlphaValueFormatter(runtime)));
      // The attribute and the element are closed in this order, so that a:alpha is written as a
      // complete element with a single val attribute.
      output.WriteEndAttributeUnchecked();
      output.WriteEndElement();
    }
  } // WriteColorAlpha
}
