/*
 * Builds the whole output package as one pzip:archive element, writing its entries in a fixed
 * order: content types, package relationships, workbook, workbook relationships, styles,
 * worksheets, revision parts, document properties, sheet-side parts and shared strings.
 * WriteArchive walks content.xml down to its spreadsheet element several times. Every pass that
 * concerns sheets takes the same list of tables and numbers from SheetTables, so part names,
 * sheetIds and rIds stay in step. A flag set while the content types are written decides whether
 * the revision relationships and parts appear later, so the content types must come first. When
 * content.xml is missing, no sheet entries are written at all.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the main template (odf2oox.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Base URI against which both the content.xml lookup and the text fragments built for
    /// UniqueSheetName are resolved.
    /// </summary>
    private const string MainXslUri = "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/odf2oox.xsl";
    /// <summary>
    /// Namespace of the pzip elements; each pzip:entry names its path inside the package in its
    /// pzip:target attribute.
    /// </summary>
    private const string ZipNamespace = "urn:lanlebex:xmlns:post-processings:zip";
    private const string MainNamespace = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
    private const string RelationshipsNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
    private const string PackageRelationshipsNamespace = "http://schemas.openxmlformats.org/package/2006/relationships";

    /// <summary>
    /// The main template: writes the pzip:archive with the package's content types, its
    /// relationships, the workbook part listing one sheet per table:table of content.xml (named
    /// through UniqueSheetName), the workbook's relationships, the styles part, one worksheet part per sheet
    /// (whose cells refer to the content.xml cell styles by their count, cellFormats) and the shared
    /// strings the sheets' text cells refer to. A table that holds a table:scenario gets no sheet,
    /// but keeps its place in the sheet numbering.
    /// </summary>
    private static void WriteArchive(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        // These iterators are reused across passes: each Create call restarts one from a new
        // parent, so the same variables serve every walk below.
        ElementContentIterator documentIterator = default(ElementContentIterator);
        ElementContentIterator bodyIterator = default(ElementContentIterator);
        ElementContentIterator spreadsheetIterator = default(ElementContentIterator);
        ElementContentIterator tableIterator = default(ElementContentIterator);
        // Kept across loop turns so that SyncToNavigator can reposition this one navigator.
        // Otherwise MoveToAttribute below would move the stored table navigators onto an
        // attribute.
        XPathNavigator nameNav = null;
        ElementContentIterator changesIterator = default(ElementContentIterator);
        // Set only when a tracked-changes element is found during the content-types pass. The
        // workbook relationships and the revision parts further down read it, so that pass must
        // run first.
        bool trackedChanges = false;
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("pzip", "archive", ZipNamespace);

        // [Content_Types].xml
        output.WriteStartElement("pzip", "entry", ZipNamespace);
        output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
        output.WriteStringUnchecked("[Content_Types].xml");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "Types", "http://schemas.openxmlformats.org/package/2006/content-types");
        output.WriteStartElement("", "Default", "http://schemas.openxmlformats.org/package/2006/content-types");
        output.WriteStartAttributeUnchecked("Extension");
        output.WriteStringUnchecked("rels");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("ContentType");
        output.WriteStringUnchecked("application/vnd.openxmlformats-package.relationships+xml");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        output.WriteStartElement("", "Default", "http://schemas.openxmlformats.org/package/2006/content-types");
        output.WriteStartAttributeUnchecked("Extension");
        output.WriteStringUnchecked("xml");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("ContentType");
        output.WriteStringUnchecked("application/xml");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        output.WriteStartElement("", "Override", "http://schemas.openxmlformats.org/package/2006/content-types");
        output.WriteStartAttributeUnchecked("PartName");
        output.WriteStringUnchecked("/xl/workbook.xml");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("ContentType");
        output.WriteStringUnchecked("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        WriteSharedStringsContentType(runtime);
        WriteStylesContentType(runtime);
        // content.xml is fetched once through the external context and may be null; SheetTables
        // and every walk below check for that.
        XPathNavigator content = runtime.ExternalContext.GetDataSource("content.xml", MainXslUri);
        // One Override per sheet, numbered as in workbook.xml. For tables T1, T2 holding a
        // scenario, and T3, this writes /xl/worksheets/sheet1.xml and /xl/worksheets/sheet3.xml.
        foreach (KeyValuePair<int, XPathNavigator> sheet in SheetTables(runtime, content)) {
            output.WriteStartElement("", "Override", "http://schemas.openxmlformats.org/package/2006/content-types");
            output.WriteStartAttributeUnchecked("PartName");
            // The key goes through XPath number-to-string conversion, so 3 becomes "3" with no
            // decimal part.
            output.WriteStringUnchecked(String.Concat("/xl/worksheets/sheet", XsltConvert.ToString((double)sheet.Key), ".xml"));
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("ContentType");
            output.WriteStringUnchecked("application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
        }
        if (content != null) {
            documentIterator.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                bodyIterator.Create(documentIterator.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (bodyIterator.MoveNext()) {
                    spreadsheetIterator.Create(bodyIterator.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (spreadsheetIterator.MoveNext()) {
                        // Tracked changes (change_tracking.xsl): the revision headers, the user names
                        // and one revision log per change, named by its generated id as WriteRevisionLogPart and WriteRevisionHeadersRelationships do.
                        changesIterator.Create(spreadsheetIterator.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(10));
                        // For every tracked-changes element found, the two fixed overrides are
                        // written and the flag is raised.
                        while (changesIterator.MoveNext()) {
                            trackedChanges = true;
                            string[] revisionParts = { "/xl/revisions/revisionHeaders.xml", "revisionHeaders", "/xl/revisions/userNames.xml", "userNames" };
                            // revisionParts holds pairs of part name and content-type suffix,
                            // hence the stride of 2. For example, revisionHeaders yields
                            // application/vnd.openxmlformats-officedocument.spreadsheetml.revisionHeaders+xml.
                            for (int part = 0; part < revisionParts.Length; part += 2) {
                                output.WriteStartElement("", "Override", "http://schemas.openxmlformats.org/package/2006/content-types");
                                output.WriteStartAttributeUnchecked("PartName");
                                output.WriteStringUnchecked(revisionParts[part]);
                                output.WriteEndAttributeUnchecked();
                                output.WriteStartAttributeUnchecked("ContentType");
                                output.WriteStringUnchecked(String.Concat("application/vnd.openxmlformats-officedocument.spreadsheetml.", revisionParts[part + 1], "+xml"));
                                output.WriteEndAttributeUnchecked();
                                output.WriteEndElement();
                            }
                            // Mode ApplyTemplatesRevisionLogContentTypes: each change's revision log (WriteRevisionLogContentType).
                            ApplyTemplatesRevisionLogContentTypes(runtime, changesIterator.Current);
                        }
                    }
                }
            }
        }
        // The docProps parts (document properties of meta.xml).
        DocPropsContentTypes(runtime);
        // The comments, VML drawings and drawings beside the sheets.
        SheetPartsContentTypes(runtime);
        // Closes Types, then its entry.
        output.WriteEndElement();
        output.WriteEndElement();

        // _rels/.rels
        output.WriteStartElement("pzip", "entry", ZipNamespace);
        output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
        output.WriteStringUnchecked("_rels/.rels");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "Relationships", PackageRelationshipsNamespace);
        output.WriteStartElement("", "Relationship", PackageRelationshipsNamespace);
        output.WriteStartAttributeUnchecked("Id");
        output.WriteStringUnchecked("rId1");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("Type");
        output.WriteStringUnchecked("http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("Target");
        output.WriteStringUnchecked("xl/workbook.xml");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        DocPropsRelationships(runtime);
        output.WriteEndElement();
        output.WriteEndElement();

        // xl/workbook.xml and xl/_rels/workbook.xml.rels: sheet N is the Nth table, with r:id rIdN.
        output.WriteStartElement("pzip", "entry", ZipNamespace);
        output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
        output.WriteStringUnchecked("xl/workbook.xml");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "workbook", MainNamespace);
        // The r prefix is declared once on workbook, so the r:id attribute of every sheet below
        // uses it.
        output.WriteNamespaceDeclaration("r", RelationshipsNamespace);
        output.WriteStartElement("", "sheets", MainNamespace);
        // Same list and numbers as the content types and the workbook relationships: sheet N gets
        // sheetId N and r:id rIdN.
        foreach (KeyValuePair<int, XPathNavigator> sheet in SheetTables(runtime, content)) {
            string sheetNumber = XsltConvert.ToString((double)sheet.Key);
            nameNav = SyncToNavigator(nameNav, sheet.Value);
            // The name is cleaned and cut as Excel allows; UniqueSheetName then numbers duplicates.
            string sheetName = XsltFunctions.Substring(XsltFunctions.Translate(nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10)) ? nameNav.Value : "", @"*\/[]:'?", ""), 1, 31);
            output.WriteStartElement("", "sheet", MainNamespace);
            output.WriteStartAttributeUnchecked("name");
            // UniqueSheetName writes the attribute's text itself. It receives the cleaned name and
            // the sheet number as text fragments, along with the table navigator.
            UniqueSheetName(runtime, sheet.Value, runtime.TextRtfConstruction(sheetName, MainXslUri), runtime.TextRtfConstruction(sheetNumber, MainXslUri));
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("sheetId");
            output.WriteStringUnchecked(sheetNumber);
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("r", "id", RelationshipsNamespace);
            output.WriteStringUnchecked(String.Concat("rId", sheetNumber));
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
        }
        output.WriteEndElement();
        // definedNames (workbook.xsl): named ranges, print ranges and titles, cell-range sources.
        if (content != null) {
            documentIterator.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                bodyIterator.Create(documentIterator.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (bodyIterator.MoveNext()) {
                    spreadsheetIterator.Create(bodyIterator.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (spreadsheetIterator.MoveNext()) {
                        WriteDefinedNames(runtime, spreadsheetIterator.Current);
                    }
                }
            }
        }
        // Closes workbook, then its entry.
        output.WriteEndElement();
        output.WriteEndElement();

        output.WriteStartElement("pzip", "entry", ZipNamespace);
        output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
        output.WriteStringUnchecked("xl/_rels/workbook.xml.rels");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "Relationships", PackageRelationshipsNamespace);
        // rIdN targets worksheets/sheetN.xml relative to xl/, matching the
        // /xl/worksheets/sheetN.xml overrides written earlier.
        foreach (KeyValuePair<int, XPathNavigator> sheet in SheetTables(runtime, content)) {
            string sheetNumber = XsltConvert.ToString((double)sheet.Key);
            output.WriteStartElement("", "Relationship", PackageRelationshipsNamespace);
            output.WriteStartAttributeUnchecked("Id");
            output.WriteStringUnchecked(String.Concat("rId", sheetNumber));
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("Type");
            output.WriteStringUnchecked("http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("Target");
            output.WriteStringUnchecked(String.Concat("worksheets/sheet", sheetNumber, ".xml"));
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
        }
        // Tracked changes: the revision headers and the user names.
        if (trackedChanges) {
            // Triples of Id, relationship-type suffix and target, hence the stride of 3.
            string[] revisionRelationships = { "rIdRevisionHeaders", "revisionHeaders", "revisions/revisionHeaders.xml", "rIdUserNames", "usernames", "revisions/userNames.xml" };
            for (int relationship = 0; relationship < revisionRelationships.Length; relationship += 3) {
                output.WriteStartElement("", "Relationship", PackageRelationshipsNamespace);
                output.WriteStartAttributeUnchecked("Id");
                output.WriteStringUnchecked(revisionRelationships[relationship]);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("Type");
                output.WriteStringUnchecked(String.Concat("http://schemas.openxmlformats.org/officeDocument/2006/relationships/", revisionRelationships[relationship + 1]));
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("Target");
                output.WriteStringUnchecked(revisionRelationships[relationship + 2]);
                output.WriteEndAttributeUnchecked();
                output.WriteEndElement();
            }
        }
        WriteSharedStringsRelationship(runtime);
        WriteStylesRelationship(runtime);
        output.WriteEndElement();
        output.WriteEndElement();

        // The styles part is written before any worksheet entry.
        WriteStylesPart(runtime);

        // The sheets: InsertSheetContent writes the first table's sheet and goes on to the next.
        if (content != null) {
            documentIterator.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                bodyIterator.Create(documentIterator.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (bodyIterator.MoveNext()) {
                    spreadsheetIterator.Create(bodyIterator.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (spreadsheetIterator.MoveNext()) {
                        // An if rather than a while: InsertSheetContent is started once per
                        // spreadsheet, from its first table, and reaches the rest itself. A loop
                        // here would start the chain again from every later table.
                        tableIterator.Create(spreadsheetIterator.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10));
                        if (tableIterator.MoveNext()) {
                            // A single sequence holding the empty string fills six of the
                            // parameters.
                            IList<XPathItem> none = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                            // The remaining arguments are the numbers 0 and 1, the first table's
                            // generated id, and the count of content.xml cell styles that
                            // CellStyles returns.
                            InsertSheetContent(runtime, tableIterator.Current, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(0, 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(runtime.GenerateId(tableIterator.Current), 1, runtime)), none, none, none, none, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(CellStyles(runtime, false).Count, 2, runtime)), none, none);
                        }
                    }
                }
            }
        }
        // Tracked changes: xl/revisions/revisionHeaders.xml, one revisionLog per change, userNames.xml,
        // and the headers' relationships to their logs.
        if (trackedChanges) {
            // Written only when a tracked-changes element was seen, matching the overrides and
            // workbook relationships already emitted under the same flag.
            WriteRevisionHeadersPart(runtime);
            WriteRevisionLogParts(runtime);
            WriteUserNamesPart(runtime);
            WriteRevisionHeadersRelationshipsPart(runtime);
        }

        // docProps/app.xml, docProps/core.xml and docProps/custom.xml.
        DocPropsParts(runtime);
        // The comments, VML drawings and drawings beside the sheets, with the sheets' relationships.
        SheetParts(runtime);
        // The shared strings part is the last entry in the archive.
        WriteSharedStringsPart(runtime);
        // Closes pzip:archive.
        output.WriteEndElement();
    }

    /// <summary>
    /// The tables of content.xml's office:spreadsheet that get a sheet, with their sheet numbers: a
    /// table's number is its position among all the tables, so a table that holds a table:scenario
    /// gets no sheet but keeps its place. Empty when content.xml is missing.
    /// </summary>
    private static List<KeyValuePair<int, XPathNavigator>> SheetTables(XmlQueryRuntime runtime, XPathNavigator content) {
        ElementContentIterator documentIterator = default(ElementContentIterator);
        ElementContentIterator bodyIterator = default(ElementContentIterator);
        ElementContentIterator spreadsheetIterator = default(ElementContentIterator);
        ElementContentIterator tableIterator = default(ElementContentIterator);
        ElementContentIterator scenarioIterator = default(ElementContentIterator);
        // Each entry pairs a sheet number with a navigator on its table.
        List<KeyValuePair<int, XPathNavigator>> sheets = new List<KeyValuePair<int, XPathNavigator>>();
        // With no content.xml, every caller gets an empty list, so no sheet Override, sheet
        // element or worksheet relationship is written.
        if (content == null) return sheets;
        documentIterator.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
        while (documentIterator.MoveNext()) {
            bodyIterator.Create(documentIterator.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
            while (bodyIterator.MoveNext()) {
                spreadsheetIterator.Create(bodyIterator.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                while (spreadsheetIterator.MoveNext()) {
                    // position restarts for each spreadsheet element and counts every table,
                    // whether it holds a scenario or not. Tables T1, T2 (scenario) and T3
                    // therefore give (1, T1) and (3, T3).
                    int position = 0;
                    tableIterator.Create(spreadsheetIterator.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10));
                    while (tableIterator.MoveNext()) {
                        position++;
                        // The iterator looks only at the table's direct children, so only a
                        // table:scenario placed right under the table drops it.
                        scenarioIterator.Create(tableIterator.Current, runtime.GetAtomizedName(50), runtime.GetAtomizedName(10));
                        // Clone is required because the iterator moves its Current navigator on
                        // each MoveNext; without it, every stored entry would end up on the last
                        // table visited.
                        if (!scenarioIterator.MoveNext()) sheets.Add(new KeyValuePair<int, XPathNavigator>(position, tableIterator.Current.Clone()));
                    }
                }
            }
        }
        // Each call walks content.xml again; WriteArchive calls this three times and relies on
        // every walk giving the same list.
        return sheets;
    }
}
