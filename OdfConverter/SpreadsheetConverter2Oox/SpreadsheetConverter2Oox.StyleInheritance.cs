/*
 * Resolves one style property through style inheritance and writes the value to the transform
 * output. Each method first looks for the value on the given style. If it is not there, the method
 * follows the style's parent name and repeats the search on each parent it finds. Parents are
 * found with three name lookups in the current document. Only when all three find nothing is the
 * name searched in a styles document loaded as a data source. The second method reads the value
 * from styles named by a reference on the property children, not from those children.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Writes the value from the nearest style in the parent chain that carries it. For example, a
    /// style without the attribute whose parent name is B writes B's value. A style whose parent
    /// name is missing, empty or Default writes nothing.
    /// </summary>
    private static void WriteInheritedStyleProperty(XmlQueryRuntime runtime, XPathNavigator styleElement) {
        XmlQueryOutput output = runtime.Output;
        ElementContentIterator properties = default;
        XPathNavigator property = null;
        properties.Create(styleElement, runtime.GetAtomizedName(82), runtime.GetAtomizedName(6));
        while (properties.MoveNext()) {
            // Repositions the reused navigator on each element before testing, because the
            // previous MoveToAttribute call may have left it on an attribute.
            property = SyncToNavigator(property, properties.Current);
            if (property.MoveToAttribute(runtime.GetAtomizedName(95), runtime.GetAtomizedName(75))) {
                output.WriteString(property.Value);
                // The first property element carrying the attribute wins, and neither later
                // elements nor the parent chain are consulted.
                return;
            }
        }

        XPathNavigator parentStyleName = null;
        parentStyleName = SyncToNavigator(parentStyleName, styleElement);
        // Stops without output when there is no parent name, when it is empty, or when it names
        // Default, so the chain ends there.
        if (!parentStyleName.MoveToAttribute(runtime.GetAtomizedName(234), runtime.GetAtomizedName(6))
            || string.Equals(parentStyleName.Value, "")
            || string.Equals(parentStyleName.Value, "Default")) {
            return;
        }
        string parentName = parentStyleName.Value;

        XmlQueryNodeSequence parentStyles = new XmlQueryNodeSequence();
        // The three lookups of the style's parent name in its own document are combined into one
        // sequence so that a name found in any of them counts as a local hit.
        foreach (IList<XPathNavigator> styles in new IList<XPathNavigator>[] {
            stylesContext_at_odf2oox_styles(runtime, styleElement, parentName),
            stylespageContext_at_odf2oox_styles(runtime, styleElement, parentName),
            graphicsDefaultContext_at_odf2oox_styles(runtime, styleElement, parentName) }) {
            foreach (XPathNavigator style in styles) {
                parentStyles.AddClone(style);
            }
        }

        // DocOrderDistinct removes a node returned by more than one lookup, so each parent is
        // visited once and in document order.
        IList<XPathNavigator> parents = runtime.DocOrderDistinct(parentStyles);
        if (parents.Count == 0) {
            // Reached only when the parent name matches no style in the three lookups; the name is
            // then searched in the styles document loaded as a data source.
            XPathNavigator stylesDocument = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
            // A null data source ends the search with nothing written.
            if (stylesDocument != null) {
                ElementContentIterator documents = default, groups = default, elements = default;
                XPathNavigator nameAttribute = null;
                // Walks two levels of elements below the document and then the elements under
                // them, comparing each one's name attribute with the parent name.
                documents.Create(stylesDocument, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
                while (documents.MoveNext()) {
                    groups.Create(documents.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                    while (groups.MoveNext()) {
                        elements.Create(groups.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(6));
                        while (elements.MoveNext()) {
                            nameAttribute = SyncToNavigator(nameAttribute, elements.Current);
                            if (nameAttribute.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))
                                && string.Equals(nameAttribute.Value, parentName)) {
                                // Every matching element is recursed into, so several styles with
                                // the same name can each write a value.
                                WriteInheritedStyleProperty(runtime, elements.Current);
                            }
                        }
                    }
                }
            }
        }
        else {
            foreach (XPathNavigator style in parents) {
                // Each parent resolves the property the same way, climbing further until a value
                // is written or the chain ends.
                WriteInheritedStyleProperty(runtime, style);
            }
        }
    }

    /// <summary>
    /// Same inheritance walk as WriteInheritedStyleProperty, except that the value comes from
    /// styles named by a reference attribute on the property children.
    /// </summary>
    private static void WriteInheritedReferencedStyleProperty(XmlQueryRuntime runtime, XPathNavigator styleElement) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryNodeSequence referencedStyles = new XmlQueryNodeSequence();
        ElementContentIterator properties = default;
        XPathNavigator reference = null;
        properties.Create(styleElement, runtime.GetAtomizedName(82), runtime.GetAtomizedName(6));
        while (properties.MoveNext()) {
            reference = SyncToNavigator(reference, properties.Current);
            if (!reference.MoveToAttribute(runtime.GetAtomizedName(99), runtime.GetAtomizedName(6))) {
                continue;
            }
            string referenceName = reference.Value;
            // References from all property children are gathered before any is tested, using two
            // lookups per name.
            foreach (XPathNavigator style in referencedStylesContext_at_odf2oox_styles(runtime, styleElement, referenceName)) {
                referencedStyles.AddClone(style);
            }
            foreach (XPathNavigator style in referencedStylespageContext_at_odf2oox_styles(runtime, styleElement, referenceName)) {
                referencedStyles.AddClone(style);
            }
        }

        XPathNavigator property = null;
        // The first referenced style in document order that has the attribute supplies the value.
        // If none has it, the parent chain is tried.
        foreach (XPathNavigator style in runtime.DocOrderDistinct(referencedStyles)) {
            property = SyncToNavigator(property, style);
            if (property.MoveToAttribute(runtime.GetAtomizedName(98), runtime.GetAtomizedName(67))) {
                output.WriteString(property.Value);
                return;
            }
        }

        XPathNavigator parentStyleName = null;
        parentStyleName = SyncToNavigator(parentStyleName, styleElement);
        // Same parent-chain handling as the method above, but it recurses into this method so the
        // referenced-style lookup repeats at each level.
        if (!parentStyleName.MoveToAttribute(runtime.GetAtomizedName(234), runtime.GetAtomizedName(6))
            || string.Equals(parentStyleName.Value, "")
            || string.Equals(parentStyleName.Value, "Default")) {
            return;
        }
        string parentName = parentStyleName.Value;

        XmlQueryNodeSequence parentStyles = new XmlQueryNodeSequence();
        foreach (IList<XPathNavigator> styles in new IList<XPathNavigator>[] {
            stylesContext_at_odf2oox_styles(runtime, styleElement, parentName),
            stylespageContext_at_odf2oox_styles(runtime, styleElement, parentName),
            graphicsDefaultContext_at_odf2oox_styles(runtime, styleElement, parentName) }) {
            foreach (XPathNavigator style in styles) {
                parentStyles.AddClone(style);
            }
        }

        IList<XPathNavigator> parents = runtime.DocOrderDistinct(parentStyles);
        // Falls back to the loaded styles document as above, and writes nothing when that document
        // is unavailable or holds no style with the parent name.
        if (parents.Count == 0) {
            XPathNavigator stylesDocument = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
            if (stylesDocument != null) {
                ElementContentIterator documents = default, groups = default, elements = default;
                XPathNavigator nameAttribute = null;
                documents.Create(stylesDocument, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
                while (documents.MoveNext()) {
                    groups.Create(documents.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                    while (groups.MoveNext()) {
                        elements.Create(groups.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(6));
                        while (elements.MoveNext()) {
                            nameAttribute = SyncToNavigator(nameAttribute, elements.Current);
                            if (nameAttribute.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))
                                && string.Equals(nameAttribute.Value, parentName)) {
                                WriteInheritedReferencedStyleProperty(runtime, elements.Current);
                            }
                        }
                    }
                }
            }
        }
        else {
            foreach (XPathNavigator style in parents) {
                WriteInheritedReferencedStyleProperty(runtime, style);
            }
        }
    }
}
