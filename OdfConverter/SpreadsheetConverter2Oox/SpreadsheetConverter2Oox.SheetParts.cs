using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the parts beside a sheet (part_relationships.xsl): its comments part
// and VML drawing (the notes), its drawing part (the draw:frame shapes), their content types, the
// sheet's relationships and its references to the drawings
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    private const string VmlNamespace = "urn:schemas-microsoft-com:vml";
    private const string VmlOfficeNamespace = "urn:schemas-microsoft-com:office:office";
    private const string VmlExcelNamespace = "urn:schemas-microsoft-com:office:excel";

    /// <summary>
    /// The content types of the parts beside the sheets: for sheet N (the Nth table:table, as WriteArchive
    /// numbers them) with notes, xl/commentsN.xml and xl/drawings/vmlDrawingN.vml; with draw:frame
    /// shapes, xl/drawings/drawingN.xml.
    /// </summary>
    private static void SheetPartsContentTypes(XmlQueryRuntime runtime) {
        XPathNavigator content = runtime.ExternalContext.GetDataSource("content.xml", PartRelationshipsXslUri);
        foreach (KeyValuePair<int, XPathNavigator> sheet in SheetTables(runtime, content)) {
            string sheetNumber = XsltConvert.ToString((double)sheet.Key);
            bool objects = OleObjectStarts(runtime, sheet.Value).Count != 0;
            if (HasNotes(runtime, sheet.Value)) {
                WriteOverride(runtime, String.Concat("/xl/comments", sheetNumber, ".xml"), "application/vnd.openxmlformats-officedocument.spreadsheetml.comments+xml");
            }
            if (HasNotes(runtime, sheet.Value) || objects) {
                WriteOverride(runtime, String.Concat("/xl/drawings/vmlDrawing", sheetNumber, ".vml"), "application/vnd.openxmlformats-officedocument.vmlDrawing");
            }
            if (HasFrames(runtime, sheet.Value)) {
                WriteOverride(runtime, String.Concat("/xl/drawings/drawing", sheetNumber, ".xml"), "application/vnd.openxmlformats-officedocument.drawing+xml");
            }
            if (objects) {
                WriteOleObjectParts(runtime, sheet.Value, true);
            }
        }
    }

    /// <summary>
    /// The parts beside each sheet N that has notes or draw:frame shapes: its relationships
    /// (xl/worksheets/_rels/sheetN.xml.rels), for notes the comments part (WriteCommentsPart), the VML drawing
    /// of their shapes and its relationships (WriteVmlDrawingRelationshipsPart), for shapes the drawing part (WriteDrawingPart) and its
    /// relationships (WriteDrawingRelationshipsPart).
    /// </summary>
    private static void SheetParts(XmlQueryRuntime runtime) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator content = runtime.ExternalContext.GetDataSource("content.xml", PartRelationshipsXslUri);
        foreach (KeyValuePair<int, XPathNavigator> sheet in SheetTables(runtime, content)) {
            XPathNavigator table = sheet.Value;
            bool notes = HasNotes(runtime, table);
            bool frames = HasFrames(runtime, table);
            bool links = HasExternalLinks(runtime, table);
            bool objects = OleObjectStarts(runtime, table).Count != 0;
            if (!notes && !frames && !links && !objects) continue;
            string sheetNumber = XsltConvert.ToString((double)sheet.Key);
            output.WriteStartElement("pzip", "entry", ZipNamespace);
            output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
            output.WriteStringUnchecked(String.Concat("xl/worksheets/_rels/sheet", sheetNumber, ".xml.rels"));
            output.WriteEndAttributeUnchecked();
            output.WriteStartElement("", "Relationships", PackageRelationshipsNamespace);
            if (notes) {
                WriteRelationship(runtime, "rIdComments", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/comments", String.Concat("../comments", sheetNumber, ".xml"));
            }
            if (notes || objects) {
                WriteRelationship(runtime, "rIdVmlDrawing", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/vmlDrawing", String.Concat("../drawings/vmlDrawing", sheetNumber, ".vml"));
            }
            if (frames) {
                WriteRelationship(runtime, "rIdDrawing", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/drawing", String.Concat("../drawings/drawing", sheetNumber, ".xml"));
            }
            // A sheet with external links has their relationships too.
            if (links) {
                WriteLinkRelationships(runtime, table);
            }
            if (objects) {
                WriteOleObjectRelationships(runtime, table);
            }
            output.WriteEndElement();
            output.WriteEndElement();
            if (notes || objects) {
                WriteVmlDrawingPart(runtime, table, (double)sheet.Key);
            }
            if (objects) {
                WriteOleObjectParts(runtime, table, false);
            }
            if (notes) {
                WriteCommentsPart(runtime, (double)sheet.Key);
                WriteVmlDrawingRelationshipsPart(runtime, table, (double)sheet.Key, runtime.TextRtfConstruction(sheetNumber, PartRelationshipsXslUri));
            }
            if (frames) {
                WriteDrawingPart(runtime, table, (double)sheet.Key);
                WriteDrawingRelationshipsPart(runtime, table, (double)sheet.Key);
            }
        }
    }

    /// <summary>
    /// The VML drawing of sheet sheetId's notes and OLE objects: the layout (shape ids of block
    /// sheetId), the text-box shape type that note shapes use and the objects' shapes. The notes'
    /// shapes come from their drawing marks (InsertCommentMarks), which the program's
    /// post-processing moves here from the sheet.
    /// </summary>
    private static void WriteVmlDrawingPart(XmlQueryRuntime runtime, XPathNavigator table, double sheetId) {
        XmlQueryOutput output = runtime.Output;
        string sheetNumber = XsltConvert.ToString(sheetId);
        output.WriteStartElement("pzip", "entry", ZipNamespace);
        output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
        output.WriteStringUnchecked(String.Concat("xl/drawings/vmlDrawing", sheetNumber, ".vml"));
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "xml", "");
        output.WriteNamespaceDeclaration("v", VmlNamespace);
        output.WriteNamespaceDeclaration("o", VmlOfficeNamespace);
        output.WriteNamespaceDeclaration("x", VmlExcelNamespace);
        output.WriteStartElement("o", "shapelayout", VmlOfficeNamespace);
        output.WriteStartAttribute("v", "ext", VmlNamespace);
        output.WriteString("edit");
        output.WriteEndAttribute();
        output.WriteStartElement("o", "idmap", VmlOfficeNamespace);
        output.WriteStartAttribute("v", "ext", VmlNamespace);
        output.WriteString("edit");
        output.WriteEndAttribute();
        output.WriteStartAttributeUnchecked("data");
        output.WriteStringUnchecked(sheetNumber);
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteStartElement("v", "shapetype", VmlNamespace);
        output.WriteStartAttributeUnchecked("id");
        output.WriteStringUnchecked("_x0000_t202");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("coordsize");
        output.WriteStringUnchecked("21600,21600");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttribute("o", "spt", VmlOfficeNamespace);
        output.WriteString("202");
        output.WriteEndAttribute();
        output.WriteStartAttributeUnchecked("path");
        output.WriteStringUnchecked("m,l,21600r21600,l21600,xe");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        WriteOleObjectShapes(runtime, table, sheetId);
        output.WriteEndElement();
        output.WriteEndElement();
    }

    /// <summary>
    /// The sheet's references to its drawings, after its other children: drawing for draw:frame
    /// shapes, legacyDrawing for the VML drawing of notes and OLE objects (the ids of SheetParts' relationships).
    /// </summary>
    private static void InsertDrawingReferences(XmlQueryRuntime runtime, XPathNavigator table) {
        XmlQueryOutput output = runtime.Output;
        if (HasFrames(runtime, table)) {
            output.WriteStartElement("", "drawing", MainNamespace);
            output.WriteStartAttribute("r", "id", RelationshipsNamespace);
            output.WriteString("rIdDrawing");
            output.WriteEndAttribute();
            output.WriteEndElement();
        }
        if (HasNotes(runtime, table) || OleObjectStarts(runtime, table).Count != 0) {
            output.WriteStartElement("", "legacyDrawing", MainNamespace);
            output.WriteStartAttribute("r", "id", RelationshipsNamespace);
            output.WriteString("rIdVmlDrawing");
            output.WriteEndAttribute();
            output.WriteEndElement();
        }
    }

    /// <summary>A table has notes when one of its cells holds an office:annotation (as WriteSheetComments lists them).</summary>
    private static bool HasNotes(XmlQueryRuntime runtime, XPathNavigator table) {
        DescendantIterator cellIterator = default(DescendantIterator);
        ElementContentIterator noteIterator = default(ElementContentIterator);
        cellIterator.Create(table, runtime.GetNameFilter(9), false);
        while (cellIterator.MoveNext()) {
            noteIterator.Create(cellIterator.Current, runtime.GetAtomizedName(55), runtime.GetAtomizedName(1));
            if (noteIterator.MoveNext()) return true;
        }
        return false;
    }

    /// <summary>A table has shapes when it holds a draw:frame (as WriteDrawingShapes draws them).</summary>
    private static bool HasFrames(XmlQueryRuntime runtime, XPathNavigator table) {
        DescendantIterator frameIterator = default(DescendantIterator);
        frameIterator.Create(table, runtime.GetNameFilter(30), false);
        return frameIterator.MoveNext();
    }
}
