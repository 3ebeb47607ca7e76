/*
 * Produces the Open XML package parts that describe a spreadsheet: the docProps content-type
 * overrides, package relationships and zip entries, plus the app.xml, core.xml and custom.xml
 * bodies built from meta.xml. DocPropsContentTypes, DocPropsRelationships and DocPropsParts apply
 * the same conditions, so the listed parts always match the written ones: app.xml always, core.xml
 * when meta.xml has an office:meta, and custom.xml when HasCustomProperties is "1". Each writer
 * reads meta.xml again through the runtime's data source, and keywords and version are computed
 * once into global slots. The rest handles default-mode templates for content.xml: comment cells,
 * autofilter conditions, and the header/footer field mode that turns text fields into "&" codes.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the document properties (odf2oox.xsl): the default mode ApplyTemplatesDefault and its
// templates, app.xml (WriteAppApplication, WriteAppUserDefinedFields and the statistics), core.xml (mode ApplyTemplatesCoreProperties), custom.xml (mode ApplyTemplatesCustomProperties), and
// the header/footer field mode ApplyTemplatesHeaderFooterField
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Namespace URIs of the docProps vocabularies. The writers below pass these URIs directly to
    /// WriteStartElement and WriteNamespaceDeclaration.
    /// </summary>
    private const string ExtendedPropertiesNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties";
    private const string CorePropertiesNamespace = "http://schemas.openxmlformats.org/package/2006/metadata/core-properties";
    private const string CustomPropertiesNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties";
    private const string VTypesNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes";
    private const string DcNamespace = "http://purl.org/dc/elements/1.1/";
    private const string DcTermsNamespace = "http://purl.org/dc/terms/";
    private const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

    /// <summary>
    /// The default mode without parameters: the same templates as ApplyTemplatesDefaultWithComment, where the filter-condition
    /// template gets its commonComment default, the empty string.
    /// </summary>
    private static void ApplyTemplatesDefault(XmlQueryRuntime runtime, XPathNavigator contextNode, double position) {
        // The comment argument is the empty string. Callers of this overload therefore never pass
        // a comment down.
        ApplyTemplatesDefaultWithComment(runtime, contextNode, position, "");
    }

    /// <summary>
    /// The shadowed root template of the imported stylesheet (the main template WriteArchive takes its
    /// match): an empty archive.
    /// </summary>
    private static void WriteEmptyArchive(XmlQueryRuntime runtime) {
        // Writes only the archive element with no entries, so the output is an empty zip
        // description.
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("pzip", "archive", ZipNamespace);
        output.WriteEndElement();
    }

    // ---- the docProps parts of the archive ----

    /// <summary>
    /// The content types of the docProps parts: app.xml always (WriteExtendedProperties writes it without meta.xml
    /// too), core.xml when meta.xml has office:meta, custom.xml too when it has user-defined
    /// fields (HasCustomProperties).
    /// </summary>
    private static void DocPropsContentTypes(XmlQueryRuntime runtime) {
        // Written before the meta.xml check because app.xml exists even when meta.xml is absent.
        // This must stay in step with the first entry in DocPropsParts.
        WriteOverride(runtime, "/docProps/app.xml", "application/vnd.openxmlformats-officedocument.extended-properties+xml");
        // With no office:meta, neither core.xml nor custom.xml is written, so neither gets an
        // override.
        if (DocumentMeta(runtime) == null) return;
        WriteOverride(runtime, "/docProps/core.xml", "application/vnd.openxmlformats-package.core-properties+xml");
        // custom.xml depends on core.xml's condition too. It is only reached when office:meta
        // exists and the flag's string value is exactly "1".
        if (String.Equals(HasCustomProperties(runtime).Value, "1")) {
            WriteOverride(runtime, "/docProps/custom.xml", "application/vnd.openxmlformats-officedocument.custom-properties+xml");
        }
    }

    /// <summary>The package relationships of the docProps parts that DocPropsContentTypes lists.</summary>
    private static void DocPropsRelationships(XmlQueryRuntime runtime) {
        // The Ids here are fixed strings, so each relationship appears at most once per package.
        WriteRelationship(runtime, "rIdExtendedProperties", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/extended-properties", "docProps/app.xml");
        // This early return mirrors DocPropsContentTypes and DocPropsParts. If the three
        // conditions differ, the package would list parts it lacks or hold parts it does not list.
        if (DocumentMeta(runtime) == null) return;
        WriteRelationship(runtime, "rIdCoreProperties", "http://schemas.openxmlformats.org/package/2006/relationships/metadata/core-properties", "docProps/core.xml");
        if (String.Equals(HasCustomProperties(runtime).Value, "1")) {
            WriteRelationship(runtime, "rIdCustomProperties", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/custom-properties", "docProps/custom.xml");
        }
    }

    /// <summary>
    /// The docProps parts: app.xml is the extended properties that WriteExtendedProperties writes, core.xml is mode ApplyTemplatesCoreProperties
    /// over office:meta, custom.xml mode ApplyTemplatesCustomProperties over it.
    /// </summary>
    private static void DocPropsParts(XmlQueryRuntime runtime) {
        XmlQueryOutput output = runtime.Output;
        // Each part is a pzip:entry whose target attribute is the path inside the archive. The
        // part's XML is written as the entry's content before the entry is closed.
        output.WriteStartElement("pzip", "entry", ZipNamespace);
        output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
        output.WriteStringUnchecked("docProps/app.xml");
        output.WriteEndAttributeUnchecked();
        WriteExtendedProperties(runtime);
        output.WriteEndElement();
        // Looked up once here and reused for both the core.xml and custom.xml entries below.
        XPathNavigator meta = DocumentMeta(runtime);
        if (meta == null) return;
        output.WriteStartElement("pzip", "entry", ZipNamespace);
        output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
        output.WriteStringUnchecked("docProps/core.xml");
        output.WriteEndAttributeUnchecked();
        ApplyTemplatesCoreProperties(runtime, meta);
        output.WriteEndElement();
        // Still inside the meta != null branch, so custom.xml never appears without core.xml.
        if (String.Equals(HasCustomProperties(runtime).Value, "1")) {
            output.WriteStartElement("pzip", "entry", ZipNamespace);
            output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
            output.WriteStringUnchecked("docProps/custom.xml");
            output.WriteEndAttributeUnchecked();
            ApplyTemplatesCustomProperties(runtime, meta);
            output.WriteEndElement();
        }
    }

    /// <summary>The office:meta of meta.xml's office:document-meta, or null.</summary>
    private static XPathNavigator DocumentMeta(XmlQueryRuntime runtime) {
        ElementContentIterator documentIterator = default(ElementContentIterator);
        ElementContentIterator metaIterator = default(ElementContentIterator);
        // meta.xml is loaded relative to MainXslUri. A null navigator means the data source gave
        // nothing back, and the method returns null.
        XPathNavigator metaDocument = runtime.ExternalContext.GetDataSource("meta.xml", MainXslUri);
        if (metaDocument == null) return null;
        // The search walks from the document's children to the office:document-meta element, then
        // to its office:meta child, using the atomized names of those steps.
        documentIterator.Create(metaDocument, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
        while (documentIterator.MoveNext()) {
            metaIterator.Create(documentIterator.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
            // Returns the first office:meta it finds. Any later ones are ignored, and the outer
            // loop only goes on while no office:meta has been found yet.
            if (metaIterator.MoveNext()) return metaIterator.Current;
        }
        // Reached when no office:document-meta has an office:meta child. Callers treat this null
        // as the signal to write no core.xml or custom.xml.
        return null;
    }

    /// <summary>
    /// Writes one content-types Override element for a part name and its MIME content type. It is
    /// used for each docProps part.
    /// </summary>
    private static void WriteOverride(XmlQueryRuntime runtime, string partName, string contentType) {
        XmlQueryOutput output = runtime.Output;
        // The element is unprefixed in the content-types namespace, so it uses the default
        // namespace of [Content_Types].xml.
        output.WriteStartElement("", "Override", "http://schemas.openxmlformats.org/package/2006/content-types");
        output.WriteStartAttributeUnchecked("PartName");
        output.WriteStringUnchecked(partName);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("ContentType");
        output.WriteStringUnchecked(contentType);
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes one package Relationship element with its Id, Type and Target attributes, in the
    /// order given.
    /// </summary>
    private static void WriteRelationship(XmlQueryRuntime runtime, string id, string type, string target) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "Relationship", PackageRelationshipsNamespace);
        output.WriteStartAttributeUnchecked("Id");
        output.WriteStringUnchecked(id);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("Type");
        output.WriteStringUnchecked(type);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("Target");
        output.WriteStringUnchecked(target);
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
    }

    // ---- app.xml ----

    /// <summary>
    /// The user-defined fields that are extended properties: Company, Manager and HyperlinkBase of
    /// meta.xml, each as the app.xml element of the same name.
    /// </summary>
    private static void WriteAppUserDefinedFields(XmlQueryRuntime runtime) {
        ElementContentIterator documentIterator = default(ElementContentIterator);
        ElementContentIterator metaIterator = default(ElementContentIterator);
        ElementContentIterator userDefinedIterator = default(ElementContentIterator);
        XPathNavigator nameNav = null;
        XmlQueryOutput output = runtime.Output;
        // With no meta.xml, nothing is written, and app.xml simply has no Company, Manager or
        // HyperlinkBase.
        XPathNavigator metaDocument = runtime.ExternalContext.GetDataSource("meta.xml", MainXslUri);
        if (metaDocument != null) {
            documentIterator.Create(metaDocument, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                metaIterator.Create(documentIterator.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                while (metaIterator.MoveNext()) {
                    userDefinedIterator.Create(metaIterator.Current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(4));
                    while (userDefinedIterator.MoveNext()) {
                        // nameNav, not Current, is moved to the attribute. Current is read again
                        // below for the field's value.
                        nameNav = SyncToNavigator(nameNav, userDefinedIterator.Current);
                        // A field without the attribute gets the empty name, and the empty name
                        // matches none of the three names below.
                        string name = nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) ? nameNav.Value : "";
                        // Only these three names go to app.xml. The same names are skipped by
                        // WriteCustomProperties, so no field lands in both parts.
                        if (String.Equals(name, "Company") || String.Equals(name, "Manager") || String.Equals(name, "HyperlinkBase")) {
                            output.WriteStartElement("", name, ExtendedPropertiesNamespace);
                            // The element name is the field name itself. For example, a field
                            // named Manager with text "Ann" gives a Manager element holding "Ann".
                            output.WriteString(userDefinedIterator.Current.Value);
                            output.WriteEndElement();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Application: the meta:generator of meta.xml, the program that wrote the document.
    /// </summary>
    private static void WriteAppApplication(XmlQueryRuntime runtime) {
        ElementContentIterator documentIterator = default(ElementContentIterator);
        ElementContentIterator metaIterator = default(ElementContentIterator);
        ElementContentIterator generatorIterator = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        // Every office:meta under every office:document-meta is visited, not just the first one
        // that DocumentMeta returns.
        XPathNavigator metaDocument = runtime.ExternalContext.GetDataSource("meta.xml", MainXslUri);
        if (metaDocument != null) {
            documentIterator.Create(metaDocument, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                metaIterator.Create(documentIterator.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                while (metaIterator.MoveNext()) {
                    generatorIterator.Create(metaIterator.Current, runtime.GetAtomizedName(273), runtime.GetAtomizedName(4));
                    // Each matching child writes its own Application element. With two such
                    // children, app.xml would hold two Application elements.
                    while (generatorIterator.MoveNext()) {
                        output.WriteStartElement("", "Application", ExtendedPropertiesNamespace);
                        output.WriteString(generatorIterator.Current.Value);
                        output.WriteEndElement();
                    }
                }
            }
        }
    }

    /// <summary>
    /// meta:document-statistic: applies the default mode to the statistics that app.xml keeps
    /// (page, word, character, paragraph and table counts); other statistics are left out.
    /// </summary>
    private static void WriteDocumentStatistics(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        AttributeIterator attributeIterator = default(AttributeIterator);
        int position = 0;
        attributeIterator.Create(contextNode);
        while (attributeIterator.MoveNext()) {
            XPathNavigator attribute = attributeIterator.Current;
            // Only attributes with these five qualified names are applied. All other statistic
            // attributes are passed over without output.
            if (runtime.IsQNameEqual(attribute, 365, 4) || runtime.IsQNameEqual(attribute, 364, 4) || runtime.IsQNameEqual(attribute, 363, 4) || runtime.IsQNameEqual(attribute, 362, 4) || runtime.IsQNameEqual(attribute, 283, 4)) {
                // position counts only the matched attributes. For example, if the first and
                // fourth attributes match, they get positions 1 and 2.
                position++;
                ApplyTemplatesDefault(runtime, attribute, XsltConvert.ToDouble(position));
            }
        }
    }

    /// <summary>@meta:page-count: Pages.</summary>
    private static void WriteAppPages(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "Pages", ExtendedPropertiesNamespace);
        output.WriteString(contextNode.Value);
        output.WriteEndElement();
    }

    /// <summary>@meta:word-count: Words.</summary>
    private static void WriteAppWords(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "Words", ExtendedPropertiesNamespace);
        output.WriteString(contextNode.Value);
        output.WriteEndElement();
    }

    /// <summary>@meta:character-count: Characters.</summary>
    private static void WriteAppCharacters(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "Characters", ExtendedPropertiesNamespace);
        output.WriteString(contextNode.Value);
        output.WriteEndElement();
    }

    /// <summary>@meta:paragraph-count: Paragraphs.</summary>
    private static void WriteAppParagraphs(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "Paragraphs", ExtendedPropertiesNamespace);
        output.WriteString(contextNode.Value);
        output.WriteEndElement();
    }

    /// <summary>
    /// @meta:table-count: HeadingPairs, the one heading "Worksheets" with the number of sheets.
    /// </summary>
    private static void WriteAppHeadingPairs(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "HeadingPairs", ExtendedPropertiesNamespace);
        output.WriteStartElement("vt", "vector", VTypesNamespace);
        // size is "2" because the vector below holds exactly two variants: the heading text and
        // its count.
        output.WriteStartAttributeUnchecked("size");
        output.WriteStringUnchecked("2");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("baseType");
        output.WriteStringUnchecked("variant");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("vt", "variant", VTypesNamespace);
        output.WriteStartElement("vt", "lpstr", VTypesNamespace);
        output.WriteString("Worksheets");
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteStartElement("vt", "variant", VTypesNamespace);
        output.WriteStartElement("vt", "i4", VTypesNamespace);
        // The count is copied as text into vt:i4. For a table count of "3", the heading pair reads
        // Worksheets, 3.
        output.WriteString(contextNode.Value);
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteEndElement();
    }

    // ---- custom.xml ----

    /// <summary>
    /// /office:document-meta/office:meta in mode ApplyTemplatesCustomProperties: the custom-properties root, with the default
    /// mode applied to each user-defined field that is not one of the app.xml or core.xml fields.
    /// The position among the fields numbers the property.
    /// </summary>
    private static void WriteCustomProperties(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        ElementContentIterator userDefinedIterator = default(ElementContentIterator);
        XPathNavigator nameNav = null;
        XmlQueryOutput output = runtime.Output;
        // The vt prefix is declared on the root so every vt:r8, vt:bool or vt:lpwstr written by
        // WriteCustomProperty can use it.
        output.WriteStartElement("", "Properties", CustomPropertiesNamespace);
        output.WriteNamespaceDeclaration("vt", VTypesNamespace);
        int position = 0;
        userDefinedIterator.Create(contextNode, runtime.GetAtomizedName(3), runtime.GetAtomizedName(4));
        while (userDefinedIterator.MoveNext()) {
            // position grows before the skip test, so skipped fields still take a number. For
            // fields Company, Budget, the field Budget gets position 2 and therefore pid 3.
            position++;
            nameNav = SyncToNavigator(nameNav, userDefinedIterator.Current);
            string name = nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) ? nameNav.Value : "";
            // These are the fields that either have no name or are written elsewhere: three to
            // app.xml and two to core.xml.
            if (String.Equals(name, "") || String.Equals(name, "Company") || String.Equals(name, "Manager") || String.Equals(name, "HyperlinkBase") || String.Equals(name, "Category") || String.Equals(name, "Content Status")) continue;
            // The default mode is expected to pick the user-defined-field template,
            // WriteCustomProperty, which turns position into the pid.
            ApplyTemplatesDefault(runtime, userDefinedIterator.Current, XsltConvert.ToDouble(position));
        }
        output.WriteEndElement();
    }

    /// <summary>
    /// A meta:user-defined field of custom.xml: a property numbered position + 1 (pid 1 is
    /// reserved), named by meta:name, typed by meta:value-type (float a vt:r8, boolean a vt:bool,
    /// anything else a vt:lpwstr).
    /// </summary>
    private static void WriteCustomProperty(XmlQueryRuntime runtime, XPathNavigator contextNode, double position) {
        XPathNavigator nameNav = null;
        XPathNavigator typeNav = null;
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "property", CustomPropertiesNamespace);
        output.WriteStartAttributeUnchecked("fmtid");
        // The fmtid is the same fixed value for every property written here.
        output.WriteStringUnchecked("{D5CDD505-2E9C-101B-9397-08002B2CF9AE}");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("pid");
        // pid is position + 1 as text. For example, position 1.0 gives "2", so the first field
        // gets pid 2.
        output.WriteStringUnchecked(XsltConvert.ToString(position + 1));
        output.WriteEndAttributeUnchecked();
        nameNav = SyncToNavigator(nameNav, contextNode);
        output.WriteStartAttributeUnchecked("name");
        // When the attribute is missing, the name is written as the empty string.
        // WriteCustomProperties already skips such fields before reaching here.
        output.WriteString(nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) ? nameNav.Value : "");
        output.WriteEndAttributeUnchecked();
        typeNav = SyncToNavigator(typeNav, contextNode);
        // A separate navigator is used for the type attribute, so the name lookup above does not
        // affect this one.
        string valueType = typeNav.MoveToAttribute(runtime.GetAtomizedName(140), runtime.GetAtomizedName(4)) ? typeNav.Value : "";
        // Only "float" and "boolean" get their own types. For example, "date" or a missing type
        // becomes vt:lpwstr, holding the value as text.
        string vtName = String.Equals(valueType, "float") ? "r8" : (String.Equals(valueType, "boolean") ? "bool" : "lpwstr");
        output.WriteStartElement("vt", vtName, VTypesNamespace);
        output.WriteString(contextNode.Value);
        output.WriteEndElement();
        output.WriteEndElement();
    }

    // ---- core.xml ----

    /// <summary>
    /// /office:document-meta/office:meta in mode ApplyTemplatesCoreProperties: the core-properties root. Mode ApplyTemplatesCoreProperties goes to the
    /// children that have a core property: every dc element, the meta elements of the core
    /// templates, the first meta:keyword (which writes all keywords) and the Category and Content
    /// Status fields. Other children (more keywords, printed-by, editing-duration, other fields)
    /// would only leave their text.
    /// </summary>
    private static void WriteCoreProperties(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        ContentIterator childIterator = default(ContentIterator);
        XPathNavigator nameNav = null;
        XmlQueryOutput output = runtime.Output;
        // The root declares dc, dcterms and xsi so the child templates can write dc:*, dcterms:*
        // and xsi:type without declaring them again.
        output.WriteStartElement("cp", "coreProperties", CorePropertiesNamespace);
        output.WriteNamespaceDeclaration("dc", DcNamespace);
        output.WriteNamespaceDeclaration("dcterms", DcTermsNamespace);
        output.WriteNamespaceDeclaration("xsi", XsiNamespace);
        // Tracks whether a keyword element has already been applied, so only the first one goes
        // through the keyword template.
        bool keywordSeen = false;
        childIterator.Create(contextNode);
        while (childIterator.MoveNext()) {
            XPathNavigator child = childIterator.Current;
            bool apply;
            // Text, comments and other non-element children are never applied. Otherwise their
            // text would fall through to the output.
            if (child.NodeType != XPathNodeType.Element) {
                apply = false;
            }
            else if (runtime.IsQNameEqual(child, 272, 4)) {
                // Only the first keyword element is applied; every later one sets apply to false.
                // For three keywords, the template runs once, and CoreKeywords joins all three.
                apply = !keywordSeen;
                keywordSeen = true;
            }
            else if (runtime.IsQNameEqual(child, 3, 4)) {
                nameNav = SyncToNavigator(nameNav, child);
                // A field without the attribute gets the empty name, so it is not applied.
                string name = nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(4)) ? nameNav.Value : "";
                // Only Category and Content Status become core properties. Other fields are left
                // to custom.xml or app.xml.
                apply = String.Equals(name, "Category") || String.Equals(name, "Content Status");
            }
            else {
                // Applies elements in the namespace of atomized name 270, and the five meta
                // elements named by these qualified names. All other children are passed over.
                apply = String.Equals(child.NamespaceURI, runtime.GetAtomizedName(270)) || runtime.IsQNameEqual(child, 274, 4) || runtime.IsQNameEqual(child, 275, 4) || runtime.IsQNameEqual(child, 278, 4) || runtime.IsQNameEqual(child, 279, 4) || runtime.IsQNameEqual(child, 273, 4);
            }
            // The core-properties mode picks the template for each child, such as WriteCoreCreated
            // or WriteCoreTitle.
            if (apply) ApplyTemplatesCoreProperties(runtime, child);
        }
        output.WriteEndElement();
    }

    /// <summary>meta:creation-date: dcterms:created.</summary>
    private static void WriteCoreCreated(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        WriteCoreDate(runtime, "dcterms", "created", DcTermsNamespace, contextNode.Value, true);
    }

    /// <summary>meta:initial-creator: dc:creator.</summary>
    private static void WriteCoreCreator(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        WriteCoreProperty(runtime, "dc", "creator", DcNamespace, contextNode.Value);
    }

    /// <summary>dc:description: dc:description.</summary>
    private static void WriteCoreDescription(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        WriteCoreProperty(runtime, "dc", "description", DcNamespace, contextNode.Value);
    }

    /// <summary>dc:identifier: dc:identifier.</summary>
    private static void WriteCoreIdentifier(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        WriteCoreProperty(runtime, "dc", "identifier", DcNamespace, contextNode.Value);
    }

    /// <summary>dc:language: dc:language.</summary>
    private static void WriteCoreLanguage(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        WriteCoreProperty(runtime, "dc", "language", DcNamespace, contextNode.Value);
    }

    /// <summary>dc:creator, the last author: cp:lastModifiedBy.</summary>
    private static void WriteCoreLastModifiedBy(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        WriteCoreProperty(runtime, "cp", "lastModifiedBy", CorePropertiesNamespace, contextNode.Value);
    }

    /// <summary>meta:print-date: cp:lastPrinted.</summary>
    private static void WriteCoreLastPrinted(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        WriteCoreDate(runtime, "cp", "lastPrinted", CorePropertiesNamespace, contextNode.Value, false);
    }

    /// <summary>dc:date: dcterms:modified.</summary>
    private static void WriteCoreModified(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        WriteCoreDate(runtime, "dcterms", "modified", DcTermsNamespace, contextNode.Value, true);
    }

    /// <summary>meta:editing-cycles: cp:revision.</summary>
    private static void WriteCoreRevision(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        WriteCoreProperty(runtime, "cp", "revision", CorePropertiesNamespace, contextNode.Value);
    }

    /// <summary>dc:subject: dc:subject.</summary>
    private static void WriteCoreSubject(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        WriteCoreProperty(runtime, "dc", "subject", DcNamespace, contextNode.Value);
    }

    /// <summary>dc:title: dc:title.</summary>
    private static void WriteCoreTitle(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        WriteCoreProperty(runtime, "dc", "title", DcNamespace, contextNode.Value);
    }

    /// <summary>The user-defined field Category: cp:category.</summary>
    private static void WriteCoreCategory(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        WriteCoreProperty(runtime, "cp", "category", CorePropertiesNamespace, contextNode.Value);
    }

    /// <summary>The user-defined field Content Status: cp:contentStatus.</summary>
    private static void WriteCoreContentStatus(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        WriteCoreProperty(runtime, "cp", "contentStatus", CorePropertiesNamespace, contextNode.Value);
    }

    /// <summary>
    /// Global: cp:keywords, the meta:keyword values of meta.xml joined by ", " (no node without
    /// keywords). The keyword template writes it, so one element holds every keyword.
    /// </summary>
    private static IList<XPathNavigator> CoreKeywords(XmlQueryRuntime runtime) {
        ElementContentIterator documentIterator = default(ElementContentIterator);
        ElementContentIterator metaIterator = default(ElementContentIterator);
        ElementContentIterator keywordIterator = default(ElementContentIterator);
        XmlQueryOutput output;
        // Slot 12 is computed once per runtime. Later calls return the stored node set without
        // reading meta.xml again.
        if (runtime.IsGlobalComputed(12) == false) {
            string keywords = null;
            XPathNavigator metaDocument = runtime.ExternalContext.GetDataSource("meta.xml", MainXslUri);
            if (metaDocument != null) {
                documentIterator.Create(metaDocument, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
                while (documentIterator.MoveNext()) {
                    metaIterator.Create(documentIterator.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                    while (metaIterator.MoveNext()) {
                        keywordIterator.Create(metaIterator.Current, runtime.GetAtomizedName(272), runtime.GetAtomizedName(4));
                        while (keywordIterator.MoveNext()) {
                            // The first keyword starts the string, and later ones are added after
                            // ", ". For keywords "sales" and "2024 plan", the result is "sales,
                            // 2024 plan".
                            keywords = keywords == null ? keywordIterator.Current.Value : String.Concat(keywords, ", ", keywordIterator.Current.Value);
                        }
                    }
                }
            }
            // The element is built into a sequence and not into the main output, so it can be
            // stored as the global value and copied where needed.
            runtime.StartSequenceConstruction(out output);
            // keywords stays null when meta.xml or every keyword is missing. In that case, the
            // stored sequence is empty and no cp:keywords element is written.
            if (keywords != null) {
                output.WriteStartElement("cp", "keywords", CorePropertiesNamespace);
                output.WriteString(keywords);
                output.WriteEndElement();
            }
            // The constructed sequence is stored as a node set in slot 12. The cast on return
            // relies on this.
            runtime.SetGlobalValue(12, XsltConvert.EnsureNodeSet(runtime.EndSequenceConstruction(out output)));
        }
        return (IList<XPathNavigator>)runtime.GetGlobalValue(12);
    }

    /// <summary>
    /// Global: cp:version, the converter's version ConverterVersion. The meta:generator template writes it.
    /// </summary>
    private static IList<XPathNavigator> CoreVersion(XmlQueryRuntime runtime) {
        XmlQueryOutput output;
        // Cached like CoreKeywords, but in slot 13, so ConverterVersion is read at most once per
        // runtime.
        if (runtime.IsGlobalComputed(13) == false) {
            runtime.StartSequenceConstruction(out output);
            output.WriteStartElement("cp", "version", CorePropertiesNamespace);
            // The element holds the string value of ConverterVersion's result.
            output.WriteString(ConverterVersion(runtime).Value);
            output.WriteEndElement();
            runtime.SetGlobalValue(13, XsltConvert.EnsureNodeSet(runtime.EndSequenceConstruction(out output)));
        }
        return (IList<XPathNavigator>)runtime.GetGlobalValue(13);
    }

    /// <summary>Writes one core property element holding value.</summary>
    private static void WriteCoreProperty(XmlQueryRuntime runtime, string prefix, string localName, string ns, string value) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement(prefix, localName, ns);
        output.WriteString(value);
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes one date core property: the ODF date-time cut to seconds, in UTC ("Z"), typed
    /// dcterms:W3CDTF when typed is true. A date alone gets midnight.
    /// </summary>
    private static void WriteCoreDate(XmlQueryRuntime runtime, string prefix, string localName, string ns, string value, bool typed) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement(prefix, localName, ns);
        if (typed) {
            // The xsi:type attribute is added for created and modified, which pass true.
            // lastPrinted passes false and gets no attribute.
            output.WriteStartAttribute("xsi", "type", XsiNamespace);
            output.WriteString("dcterms:W3CDTF");
            output.WriteEndAttribute();
        }
        // XPath substring is 1-based, so this keeps the first 19 characters. For example,
        // "2008-03-15T10:20:30.45" becomes "2008-03-15T10:20:30".
        string dateTime = XsltFunctions.Substring(value, 1, 19);
        // A 10-character value is taken as a date only. For example, "2008-03-15" becomes
        // "2008-03-15T00:00:00Z". Any other length just gets "Z" appended to the cut text.
        output.WriteString(String.Concat(dateTime.Length == 10 ? String.Concat(dateTime, "T00:00:00") : dateTime, "Z"));
        output.WriteEndElement();
    }

    // ---- the default mode over content.xml ----

    /// <summary>office:body in the default mode: goes on to office:spreadsheet.</summary>
    private static void ConvertBody(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        ElementContentIterator spreadsheetIterator = default(ElementContentIterator);
        int position = 0;
        // Only office:spreadsheet children are applied. Their position counts among those children
        // alone.
        spreadsheetIterator.Create(contextNode, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
        while (spreadsheetIterator.MoveNext()) {
            position++;
            ApplyTemplatesDefault(runtime, spreadsheetIterator.Current, XsltConvert.ToDouble(position));
        }
    }

    /// <summary>
    /// office:spreadsheet in the default mode: the cells that hold a note, whose template writes
    /// the note's comment.
    /// </summary>
    private static void ConvertSpreadsheetNotes(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        DescendantIterator cellIterator = default(DescendantIterator);
        ElementContentIterator noteIterator = default(ElementContentIterator);
        int position = 0;
        // Walks all descendants that pass name filter 9, in document order, at any depth below
        // office:spreadsheet.
        cellIterator.Create(contextNode, runtime.GetNameFilter(9), false);
        while (cellIterator.MoveNext()) {
            noteIterator.Create(cellIterator.Current, runtime.GetAtomizedName(55), runtime.GetAtomizedName(1));
            // A cell is applied once if it has at least one child with atomized name 55, however
            // many such children it has.
            if (noteIterator.MoveNext()) {
                // position counts only the applied cells. For example, the third cell with a note
                // gets position 3 even if many cells come before it.
                position++;
                ApplyTemplatesDefault(runtime, cellIterator.Current, XsltConvert.ToDouble(position));
            }
        }
    }

    // ---- sortFilter.xsl ----

    /// <summary>
    /// table:filter-condition in the default mode: the autoFilter column of table:field-number
    /// with one custom filter, table:operator as its operator (equal when it is none of the six
    /// comparisons) and table:value as its value.
    /// </summary>
    private static void WriteFilterColumn(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> commonComment) {
        XPathNavigator fieldNav = null;
        XPathNavigator operatorNav = null;
        XPathNavigator valueNav = null;
        XmlQueryOutput output = runtime.Output;
        // Each attribute gets its own navigator synced to the condition, so moving one to its
        // attribute does not shift the others.
        fieldNav = SyncToNavigator(fieldNav, contextNode);
        operatorNav = SyncToNavigator(operatorNav, contextNode);
        valueNav = SyncToNavigator(valueNav, contextNode);
        string comparison = operatorNav.MoveToAttribute(runtime.GetAtomizedName(392), runtime.GetAtomizedName(10)) ? operatorNav.Value : "";
        // Maps the six comparison strings in order. For example, "<=" gives lessThanOrEqual, while
        // "=", a missing operator or any other text gives equal.
        string filterOperator = String.Equals(comparison, "!=") ? "notEqual" : (String.Equals(comparison, "<") ? "lessThan" : (String.Equals(comparison, "<=") ? "lessThanOrEqual" : (String.Equals(comparison, ">") ? "greaterThan" : (String.Equals(comparison, ">=") ? "greaterThanOrEqual" : "equal"))));
        output.WriteStartElement("", "filterColumn", MainNamespace);
        output.WriteStartAttributeUnchecked("colId");
        // colId is copied unchanged from the field-number attribute. A missing attribute gives an
        // empty colId.
        output.WriteString(fieldNav.MoveToAttribute(runtime.GetAtomizedName(266), runtime.GetAtomizedName(10)) ? fieldNav.Value : "");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "customFilters", MainNamespace);
        output.WriteStartElement("", "customFilter", MainNamespace);
        output.WriteStartAttributeUnchecked("operator");
        output.WriteStringUnchecked(filterOperator);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("val");
        // val is the condition's value attribute as text. It is written with WriteString and not
        // WriteStringUnchecked, unlike the fixed operator value above.
        output.WriteString(valueNav.MoveToAttribute(runtime.GetAtomizedName(382), runtime.GetAtomizedName(10)) ? valueNav.Value : "");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteEndElement();
    }

    // ---- the header/footer field mode ApplyTemplatesHeaderFooterField ----

    /// <summary>Text of a paragraph: its characters, with "&amp;" doubled as header codes need.</summary>
    private static void WriteEscapedHeaderFooterText(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        XmlQueryOutput output = runtime.Output;
        // A single "&" starts a header/footer code, so literal ampersands are doubled. For
        // example, "R&D" becomes "R&&D", keeping it from being read as a code.
        output.WriteString(contextNode.Value.Replace("&", "&&"));
    }

    /// <summary>text:span: its content in the same mode.</summary>
    private static void ConvertHeaderFooterSpan(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        ContentIterator contentIterator = default(ContentIterator);
        contentIterator.Create(contextNode);
        while (contentIterator.MoveNext()) {
            // Every child node of the span, text included, goes back through the same mode. Nested
            // spans are flattened into the header text this way.
            ApplyTemplatesHeaderFooterField(runtime, contentIterator.Current);
        }
    }

    /// <summary>text:title: the document's dc:title from meta.xml, as text.</summary>
    private static void WriteTitleField(XmlQueryRuntime runtime) {
        ElementContentIterator documentIterator = default(ElementContentIterator);
        ElementContentIterator metaIterator = default(ElementContentIterator);
        ElementContentIterator titleIterator = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        XPathNavigator metaDocument = runtime.ExternalContext.GetDataSource("meta.xml", MainXslUri);
        if (metaDocument != null) {
            documentIterator.Create(metaDocument, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                metaIterator.Create(documentIterator.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                while (metaIterator.MoveNext()) {
                    // Reads the title children of each office:meta using atomized name 144 in the
                    // same namespace name (270) that WriteCoreProperties tests for.
                    titleIterator.Create(metaIterator.Current, runtime.GetAtomizedName(144), runtime.GetAtomizedName(270));
                    while (titleIterator.MoveNext()) {
                        // The title is escaped like paragraph text, so an "&" in the title does
                        // not start a code. With several title elements, their texts are written
                        // one after another.
                        output.WriteString(titleIterator.Current.Value.Replace("&", "&&"));
                    }
                }
            }
        }
    }

    /// <summary>text:sheet-name: the code of the sheet name.</summary>
    private static void WriteSheetNameField(XmlQueryRuntime runtime) {
        // The field codes below are fixed two-character strings. They are written as they are,
        // without the escaping applied to paragraph text.
        runtime.Output.WriteString("&A");
    }

    /// <summary>text:page-number: the code of the page number.</summary>
    private static void WritePageNumberField(XmlQueryRuntime runtime) {
        runtime.Output.WriteString("&P");
    }

    /// <summary>text:page-count: the code of the number of pages.</summary>
    private static void WritePageCountField(XmlQueryRuntime runtime) {
        runtime.Output.WriteString("&N");
    }

    /// <summary>text:date: the code of the date.</summary>
    private static void WriteDateField(XmlQueryRuntime runtime) {
        runtime.Output.WriteString("&D");
    }

    /// <summary>text:time: the code of the time.</summary>
    private static void WriteTimeField(XmlQueryRuntime runtime) {
        runtime.Output.WriteString("&T");
    }

    /// <summary>text:file-name: the code of the file name.</summary>
    private static void WriteFileNameField(XmlQueryRuntime runtime) {
        runtime.Output.WriteString("&F");
    }
}
