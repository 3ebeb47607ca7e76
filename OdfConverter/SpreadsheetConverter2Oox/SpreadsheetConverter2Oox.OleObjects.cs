using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: a sheet's OLE objects (ole_objects.xsl): the oleObjects element that WriteOleObject
// writes, the embedded object each one names, and its shape in the sheet's VML drawing
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    private const string OleObjectsXslUri = "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/ole_objects.xsl";

    /// <summary>
    /// The table's oleObjects, after legacyDrawing: ApplyTemplatesOleObject gets the first draw:frame holding a
    /// draw:object in each parent (table:shapes or a cell), numbered from 1 in document order,
    /// and WriteOleObject goes on through the frames that follow it.
    /// </summary>
    private static void InsertOleObjects(XmlQueryRuntime runtime, XPathNavigator table, IList<XPathItem> sheetId) {
        XmlQueryOutput output = runtime.Output;
        List<XPathNavigator> starts = OleObjectStarts(runtime, table);
        if (starts.Count == 0) return;
        output.WriteStartElement("", "oleObjects", MainNamespace);
        for (int position = 0; position < starts.Count; position++) {
            ApplyTemplatesOleObject(runtime, starts[position], position + 1, sheetId);
        }
        output.WriteEndElement();
    }

    /// <summary>
    /// The frames where a table's OLE objects start: each draw:frame that holds a draw:object and
    /// follows no sibling draw:frame that holds one.
    /// </summary>
    private static List<XPathNavigator> OleObjectStarts(XmlQueryRuntime runtime, XPathNavigator table) {
        DescendantIterator frameIterator = default(DescendantIterator);
        PrecedingSiblingDocOrderIterator siblingIterator = new PrecedingSiblingDocOrderIterator();
        List<XPathNavigator> starts = new List<XPathNavigator>();
        frameIterator.Create(table, runtime.GetNameFilter(30), false);
        while (frameIterator.MoveNext()) {
            if (FrameObject(runtime, frameIterator.Current) == null) continue;
            bool first = true;
            siblingIterator.Create(frameIterator.Current, runtime.GetNameFilter(30));
            while (first && siblingIterator.MoveNext()) {
                first = FrameObject(runtime, siblingIterator.Current) == null;
            }
            if (first) starts.Add(frameIterator.Current.Clone());
        }
        return starts;
    }

    /// <summary>
    /// The frames that WriteOleObject writes an oleObject for, by the object number it gives them: from each
    /// start on through the draw:frame siblings that follow it and hold a draw:object. In a cell,
    /// the start takes its position among the starts and each following frame 1; elsewhere a
    /// frame is numbered by its position among its draw:frame siblings.
    /// </summary>
    private static List<KeyValuePair<int, XPathNavigator>> OleObjectFrames(XmlQueryRuntime runtime, XPathNavigator table) {
        FollowingSiblingIterator siblingIterator = new FollowingSiblingIterator();
        PrecedingSiblingDocOrderIterator precedingIterator = new PrecedingSiblingDocOrderIterator();
        List<KeyValuePair<int, XPathNavigator>> frames = new List<KeyValuePair<int, XPathNavigator>>();
        List<XPathNavigator> starts = OleObjectStarts(runtime, table);
        for (int position = 0; position < starts.Count; position++) {
            XPathNavigator parent = starts[position].Clone();
            parent.MoveToParent();
            bool inCell = runtime.IsQNameEqual(parent, 19, 10);
            XPathNavigator frame = starts[position];
            int number = position + 1;
            while (true) {
                if (!inCell) {
                    number = 1;
                    precedingIterator.Create(frame, runtime.GetNameFilter(30));
                    while (precedingIterator.MoveNext()) number++;
                }
                frames.Add(new KeyValuePair<int, XPathNavigator>(number, frame));
                siblingIterator.Create(frame, runtime.GetNameFilter(30));
                frame = null;
                while (frame == null && siblingIterator.MoveNext()) {
                    if (FrameObject(runtime, siblingIterator.Current) != null) frame = siblingIterator.Current.Clone();
                }
                if (frame == null) break;
                number = 1;
            }
        }
        return frames;
    }

    /// <summary>A frame's draw:object (the one whose generate-id WriteOleObject gives as r:id); null when it has none.</summary>
    private static XPathNavigator FrameObject(XmlQueryRuntime runtime, XPathNavigator frame) {
        ElementContentIterator objectIterator = default(ElementContentIterator);
        objectIterator.Create(frame, runtime.GetAtomizedName(59), runtime.GetAtomizedName(53));
        return objectIterator.MoveNext() ? objectIterator.Current.Clone() : null;
    }

    /// <summary>
    /// The relationships of a table's OLE objects (SheetParts): each r:id that WriteOleObject writes names the
    /// object's embedded package, xl/embeddings/ID.odt.
    /// </summary>
    private static void WriteOleObjectRelationships(XmlQueryRuntime runtime, XPathNavigator table) {
        foreach (KeyValuePair<int, XPathNavigator> frame in OleObjectFrames(runtime, table)) {
            string id = runtime.GenerateId(FrameObject(runtime, frame.Value));
            WriteRelationship(runtime, id, "http://schemas.openxmlformats.org/officeDocument/2006/relationships/package", String.Concat("../embeddings/", id, ".odt"));
        }
    }

    /// <summary>
    /// The embedded packages of a table's OLE objects: an entry xl/embeddings/ID.odt whose
    /// pzip:source names the object's folder in the .ods (its xlink:href, without "./") and
    /// pzip:media-type its type (ObjectMediaType), which the program packs into the entry; with
    /// contentTypes, their content types instead.
    /// </summary>
    private static void WriteOleObjectParts(XmlQueryRuntime runtime, XPathNavigator table, bool contentTypes) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator attributeNav = null;
        foreach (KeyValuePair<int, XPathNavigator> frame in OleObjectFrames(runtime, table)) {
            XPathNavigator embedded = FrameObject(runtime, frame.Value);
            string part = String.Concat("xl/embeddings/", runtime.GenerateId(embedded), ".odt");
            attributeNav = SyncToNavigator(attributeNav, embedded);
            string folder = attributeNav.MoveToAttribute(runtime.GetAtomizedName(31), runtime.GetAtomizedName(32)) ? attributeNav.Value : "";
            folder = XsltFunctions.StartsWith(folder, "./") ? folder.Substring(2) : folder;
            string mediaType = ObjectMediaType(runtime, folder);
            if (contentTypes) {
                WriteOverride(runtime, "/" + part, mediaType);
                continue;
            }
            output.WriteStartElement("pzip", "entry", ZipNamespace);
            output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
            output.WriteStringUnchecked(part);
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("pzip", "source", ZipNamespace);
            output.WriteStringUnchecked(folder);
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("pzip", "media-type", ZipNamespace);
            output.WriteStringUnchecked(mediaType);
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
        }
    }

    /// <summary>
    /// The media type that the .ods manifest (META-INF/manifest.xml) gives an object's folder, as
    /// its manifest:file-entry "folder/" names it; a text document (as WriteOleObject's progId says) when it
    /// gives none.
    /// </summary>
    private static string ObjectMediaType(XmlQueryRuntime runtime, string folder) {
        DescendantIterator entryIterator = default(DescendantIterator);
        XPathNavigator attributeNav = null;
        XPathNavigator manifest = runtime.ExternalContext.GetDataSource("META-INF/manifest.xml", OleObjectsXslUri);
        if (manifest != null) {
            entryIterator.Create(manifest, runtime.GetNameFilter(70), false);
            while (entryIterator.MoveNext()) {
                attributeNav = SyncToNavigator(attributeNav, entryIterator.Current);
                if (!attributeNav.MoveToAttribute(runtime.GetAtomizedName(457), runtime.GetAtomizedName(456)) || attributeNav.Value != String.Concat(folder, "/")) continue;
                attributeNav = SyncToNavigator(attributeNav, entryIterator.Current);
                if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(458), runtime.GetAtomizedName(456)) && attributeNav.Value != "") return attributeNav.Value;
            }
        }
        return "application/vnd.oasis.opendocument.text";
    }

    /// <summary>
    /// The shapes of a table's OLE objects in its VML drawing: one per oleObject, whose id is the
    /// shapeId WriteOleObject gives it (sheetId * 1024 + object number), at the frame's svg:x and svg:y with
    /// its svg:width and svg:height.
    /// </summary>
    private static void WriteOleObjectShapes(XmlQueryRuntime runtime, XPathNavigator table, double sheetId) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator attributeNav = null;
        foreach (KeyValuePair<int, XPathNavigator> frame in OleObjectFrames(runtime, table)) {
            output.WriteStartElement("v", "shape", VmlNamespace);
            output.WriteStartAttributeUnchecked("id");
            output.WriteStringUnchecked(String.Concat("_x0000_s", XsltConvert.ToString(sheetId * 1024 + frame.Key)));
            output.WriteEndAttributeUnchecked();
            string style = "position:absolute";
            string[] properties = { "margin-left", "margin-top", "width", "height" };
            for (int property = 0; property < properties.Length; property++) {
                attributeNav = SyncToNavigator(attributeNav, frame.Value);
                if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(394 + property), runtime.GetAtomizedName(67))) {
                    style = String.Concat(style, ";", properties[property], ":", attributeNav.Value);
                }
            }
            output.WriteStartAttributeUnchecked("style");
            output.WriteStringUnchecked(style);
            output.WriteEndAttributeUnchecked();
            output.WriteStartElement("x", "ClientData", VmlExcelNamespace);
            output.WriteStartAttributeUnchecked("ObjectType");
            output.WriteStringUnchecked("Pict");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            output.WriteEndElement();
        }
    }
}
