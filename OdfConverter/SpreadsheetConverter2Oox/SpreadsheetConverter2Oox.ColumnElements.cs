using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the column modes of the sheet (cell.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// The attribute template of the column modes (ApplyTemplatesColumnAttributes, ApplyTemplatesTrailingColumnAttributes, ApplyTemplatesColumnAttributesChildren), the columns'
    /// counterpart of WriteRowHidden: writes on the open col element the width of the column's style
    /// (style:table-column-properties/@style:column-width in characters, with customWidth),
    /// hidden for table:visibility="collapse" and outlineLevel for the table:table-column-group
    /// elements around the column. Everything comes from the column itself.
    /// </summary>
    private static void WriteColumnAttributes(XmlQueryRuntime runtime, XPathNavigator contextNode, string firstColumn, double repeatCount, IList<XPathItem> table) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator styleNameNav = null, root = null, nameNav = null, familyNav = null, widthNav = null, visibilityNav = null, ancestor = null;
        ElementContentIterator contentIterator = default(ElementContentIterator);
        ElementContentIterator stylesIterator = default(ElementContentIterator);
        ElementContentIterator styleIterator = default(ElementContentIterator);
        ElementContentIterator propertiesIterator = default(ElementContentIterator);
        double width = double.NaN;
        styleNameNav = SyncToNavigator(styleNameNav, contextNode);
        if (styleNameNav.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(10))) {
            // The column style: office:document-content/office:automatic-styles/style:style of
            // family table-column with the column's table:style-name.
            root = SyncToNavigator(root, contextNode);
            root.MoveToRoot();
            contentIterator.Create(root, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (double.IsNaN(width) && contentIterator.MoveNext()) {
                stylesIterator.Create(contentIterator.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                while (double.IsNaN(width) && stylesIterator.MoveNext()) {
                    styleIterator.Create(stylesIterator.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(6));
                    while (double.IsNaN(width) && styleIterator.MoveNext()) {
                        nameNav = SyncToNavigator(nameNav, styleIterator.Current);
                        familyNav = SyncToNavigator(familyNav, styleIterator.Current);
                        if (nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) && String.Equals(nameNav.Value, styleNameNav.Value) && familyNav.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && String.Equals(familyNav.Value, "table-column")) {
                            propertiesIterator.Create(styleIterator.Current, runtime.GetAtomizedName(387), runtime.GetAtomizedName(6));
                            while (double.IsNaN(width) && propertiesIterator.MoveNext()) {
                                widthNav = SyncToNavigator(widthNav, propertiesIterator.Current);
                                if (widthNav.MoveToAttribute(runtime.GetAtomizedName(388), runtime.GetAtomizedName(6))) width = ColumnWidth(widthNav.Value);
                            }
                        }
                    }
                }
            }
        }
        if (!double.IsNaN(width)) {
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked(XsltConvert.ToString(width));
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("customWidth");
            output.WriteStringUnchecked("1");
            output.WriteEndAttributeUnchecked();
        }
        visibilityNav = SyncToNavigator(visibilityNav, contextNode);
        if (visibilityNav.MoveToAttribute(runtime.GetAtomizedName(129), runtime.GetAtomizedName(10)) && String.Equals(visibilityNav.Value, "collapse")) {
            output.WriteStartAttributeUnchecked("hidden");
            output.WriteStringUnchecked("1");
            output.WriteEndAttributeUnchecked();
        }
        // The outline level is the number of column groups between the column and its table.
        int level = 0;
        ancestor = SyncToNavigator(ancestor, contextNode);
        while (ancestor.MoveToParent() && !(ancestor.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(ancestor, 11, 10))) {
            if (ancestor.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(ancestor, 386, 10)) level++;
        }
        if (level > 0) {
            output.WriteStartAttributeUnchecked("outlineLevel");
            output.WriteStringUnchecked(XsltConvert.ToString((double)level));
            output.WriteEndAttributeUnchecked();
        }
    }

    /// <summary>
    /// The column template of the column walk (ApplyTemplatesColumns): writes the col element of one
    /// table:table-column, min and max the one-based first and last column it covers
    /// (table:number-columns-repeated), and applies the attribute mode (ApplyTemplatesColumnAttributes) to
    /// the column with its first column and repeat count.
    /// </summary>
    private static void WriteColumn(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator table = null;
        table = SyncToNavigator(table, contextNode);
        while (table.MoveToParent() && !(table.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(table, 11, 10))) { }
        double first = ColumnsBefore(runtime, table, contextNode) + 1;
        double repeat = ColumnsRepeated(runtime, contextNode);
        output.WriteStartElement("", "col", MainNamespace);
        output.WriteStartAttributeUnchecked("min");
        output.WriteStringUnchecked(XsltConvert.ToString(first));
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("max");
        output.WriteStringUnchecked(XsltConvert.ToString(first + repeat - 1));
        output.WriteEndAttributeUnchecked();
        ApplyTemplatesColumnAttributes(runtime, contextNode, XsltConvert.ToString(first), repeat, table);
        // The column's default cell style (ApplyTemplatesColumnStyle): cellFormats is the number of content.xml cell styles.
        ApplyTemplatesColumnStyle(runtime, contextNode, CellStyles(runtime, false).Count, runtime.TextRtfConstruction("", CellXslUri), runtime.TextRtfConstruction("", CellXslUri));
        output.WriteEndElement();
    }
}
