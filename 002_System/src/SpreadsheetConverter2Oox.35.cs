using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the main template (odf2oox.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    private const string MainXslUri = "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/odf2oox.xsl";
    private const string ZipNamespace = "urn:lanlebex:xmlns:post-processings:zip";
    private const string MainNamespace = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
    private const string RelationshipsNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
    private const string PackageRelationshipsNamespace = "http://schemas.openxmlformats.org/package/2006/relationships";

    /// <summary>
    /// The main template: writes the pzip:archive with the package's content types, its
    /// relationships, the workbook part listing one sheet per table:table of content.xml (named
    /// through ng), the workbook's relationships, the styles part and one worksheet part per
    /// sheet, whose cells refer to the content.xml cell styles by their count (cellFormats). A
    /// table that holds a table:scenario gets no sheet, but keeps its place in the sheet numbering.
    /// </summary>
    private static void aq(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        ElementContentIterator documentIterator = default(ElementContentIterator);
        ElementContentIterator bodyIterator = default(ElementContentIterator);
        ElementContentIterator spreadsheetIterator = default(ElementContentIterator);
        ElementContentIterator tableIterator = default(ElementContentIterator);
        ElementContentIterator scenarioIterator = default(ElementContentIterator);
        XPathNavigator nameNav = null;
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
        WriteStylesContentType(runtime);
        XPathNavigator content = runtime.ExternalContext.GetDataSource("content.xml", MainXslUri);
        if (content != null) {
            documentIterator.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                bodyIterator.Create(documentIterator.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (bodyIterator.MoveNext()) {
                    spreadsheetIterator.Create(bodyIterator.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (spreadsheetIterator.MoveNext()) {
                        int position = 0;
                        tableIterator.Create(spreadsheetIterator.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10));
                        while (tableIterator.MoveNext()) {
                            position++;
                            scenarioIterator.Create(tableIterator.Current, runtime.GetAtomizedName(50), runtime.GetAtomizedName(10));
                            if (scenarioIterator.MoveNext()) continue;
                            output.WriteStartElement("", "Override", "http://schemas.openxmlformats.org/package/2006/content-types");
                            output.WriteStartAttributeUnchecked("PartName");
                            output.WriteStringUnchecked(String.Concat("/xl/worksheets/sheet", XsltConvert.ToString((double)position), ".xml"));
                            output.WriteEndAttributeUnchecked();
                            output.WriteStartAttributeUnchecked("ContentType");
                            output.WriteStringUnchecked("application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml");
                            output.WriteEndAttributeUnchecked();
                            output.WriteEndElement();
                        }
                    }
                }
            }
        }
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
        output.WriteEndElement();
        output.WriteEndElement();

        // xl/workbook.xml and xl/_rels/workbook.xml.rels: sheet N is the Nth table, with r:id rIdN.
        output.WriteStartElement("pzip", "entry", ZipNamespace);
        output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
        output.WriteStringUnchecked("xl/workbook.xml");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "workbook", MainNamespace);
        output.WriteNamespaceDeclaration("r", RelationshipsNamespace);
        output.WriteStartElement("", "sheets", MainNamespace);
        if (content != null) {
            documentIterator.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                bodyIterator.Create(documentIterator.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (bodyIterator.MoveNext()) {
                    spreadsheetIterator.Create(bodyIterator.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (spreadsheetIterator.MoveNext()) {
                        int position = 0;
                        tableIterator.Create(spreadsheetIterator.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10));
                        while (tableIterator.MoveNext()) {
                            position++;
                            scenarioIterator.Create(tableIterator.Current, runtime.GetAtomizedName(50), runtime.GetAtomizedName(10));
                            if (scenarioIterator.MoveNext()) continue;
                            string sheetNumber = XsltConvert.ToString((double)position);
                            nameNav = SyncToNavigator(nameNav, tableIterator.Current);
                            // The name is cleaned and cut as Excel allows; ng then numbers
                            // duplicates.
                            string sheetName = XsltFunctions.Substring(XsltFunctions.Translate(nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10)) ? nameNav.Value : "", @"*\/[]:'?", ""), 1, 31);
                            output.WriteStartElement("", "sheet", MainNamespace);
                            output.WriteStartAttributeUnchecked("name");
                            ng(runtime, tableIterator.Current, runtime.TextRtfConstruction(sheetName, MainXslUri), runtime.TextRtfConstruction(sheetNumber, MainXslUri));
                            output.WriteEndAttributeUnchecked();
                            output.WriteStartAttributeUnchecked("sheetId");
                            output.WriteStringUnchecked(sheetNumber);
                            output.WriteEndAttributeUnchecked();
                            output.WriteStartAttributeUnchecked("r", "id", RelationshipsNamespace);
                            output.WriteStringUnchecked(String.Concat("rId", sheetNumber));
                            output.WriteEndAttributeUnchecked();
                            output.WriteEndElement();
                        }
                    }
                }
            }
        }
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteEndElement();

        output.WriteStartElement("pzip", "entry", ZipNamespace);
        output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
        output.WriteStringUnchecked("xl/_rels/workbook.xml.rels");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "Relationships", PackageRelationshipsNamespace);
        if (content != null) {
            documentIterator.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                bodyIterator.Create(documentIterator.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (bodyIterator.MoveNext()) {
                    spreadsheetIterator.Create(bodyIterator.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (spreadsheetIterator.MoveNext()) {
                        int position = 0;
                        tableIterator.Create(spreadsheetIterator.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10));
                        while (tableIterator.MoveNext()) {
                            position++;
                            scenarioIterator.Create(tableIterator.Current, runtime.GetAtomizedName(50), runtime.GetAtomizedName(10));
                            if (scenarioIterator.MoveNext()) continue;
                            string sheetNumber = XsltConvert.ToString((double)position);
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
                    }
                }
            }
        }
        WriteStylesRelationship(runtime);
        output.WriteEndElement();
        output.WriteEndElement();

        WriteStylesPart(runtime);

        // The sheets: InsertSheetContent writes the first table's sheet and goes on to the next.
        if (content != null) {
            documentIterator.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                bodyIterator.Create(documentIterator.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (bodyIterator.MoveNext()) {
                    spreadsheetIterator.Create(bodyIterator.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (spreadsheetIterator.MoveNext()) {
                        tableIterator.Create(spreadsheetIterator.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10));
                        if (tableIterator.MoveNext()) {
                            IList<XPathItem> none = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                            InsertSheetContent(runtime, tableIterator.Current, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(0, 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1, 2, runtime)), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(runtime.GenerateId(tableIterator.Current), 1, runtime)), none, none, none, none, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(CellStyles(runtime, false).Count, 2, runtime)), none, none);
                        }
                    }
                }
            }
        }
        output.WriteEndElement();
    }

    // The styles part (SpreadsheetConverter2Oox.45.cs): its content type, its workbook
    // relationship and its entry. They join the build with the styles/shared-strings/package-parts
    // cycle; until then the calls above compile to nothing.
    static partial void WriteStylesContentType(XmlQueryRuntime runtime);
    static partial void WriteStylesRelationship(XmlQueryRuntime runtime);
    static partial void WriteStylesPart(XmlQueryRuntime runtime);
}
