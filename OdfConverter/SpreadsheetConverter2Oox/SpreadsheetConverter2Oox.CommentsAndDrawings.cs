/*
 * Builds the parts of a spreadsheet package that come from a sheet's notes and frames: the
 * comments part, the drawing part, their empty relationship lists, and the header and content-type
 * entry of each tracked change. WriteSheetComments finds the requested table in content.xml and
 * lists one author per note. It then sends each cell that holds a note through
 * ApplyTemplatesDefault, which reaches WriteCellComments and then WriteComment for every note of
 * the cell. A comment's author index is its note's rank among the notes of its table, so the
 * authors list and that count must walk the notes in the same order. WriteDrawingShapes turns
 * every frame into an absolutely placed rectangle, with lengths converted by LengthToEmu.
 * WriteRevisionHeader and WriteRevisionLogContentType build their identifiers from generate-id of
 * the change node, so they stay in step with any other name built from the same node.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the notes of a sheet (the comments part), the drawing part and the
// relationships of both (part_relationships.xsl), and the revision-header modes of the tracked
// changes (change_tracking.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Base URI handed both to GetDataSource, when content.xml is loaded, and to
    /// StartRtfConstruction, when the cell reference is assembled.
    /// </summary>
    private const string PartRelationshipsXslUri = "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/part_relationships.xsl";
    private const string SpreadsheetDrawingNamespace = "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing";
    private const string DrawingMainNamespace = "http://schemas.openxmlformats.org/drawingml/2006/main";

    // ---- the comments part ----

    /// <summary>
    /// The comments part of sheet sheetId (the sheetId-th table:table of content.xml): one author
    /// per note (its dc:creator), then the default mode over the sheet's cells that hold a note,
    /// whose template writes the comments.
    /// </summary>
    private static void WriteSheetComments(XmlQueryRuntime runtime, double sheetId) {
        // These iterators are value types, and each Create call resets the same variable, so one
        // variable per nesting level is enough even inside loops.
        ElementContentIterator documentIterator = default(ElementContentIterator);
        ElementContentIterator bodyIterator = default(ElementContentIterator);
        ElementContentIterator spreadsheetIterator = default(ElementContentIterator);
        ElementContentIterator tableIterator = default(ElementContentIterator);
        DescendantIterator noteIterator = default(DescendantIterator);
        ElementContentIterator creatorIterator = default(ElementContentIterator);
        DescendantIterator cellIterator = default(DescendantIterator);
        ElementContentIterator cellNoteIterator = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        // The comments element, with its authors and commentList children, is always written, even
        // when content.xml is unavailable or no table matches sheetId; both lists are then empty.
        output.WriteStartElement("", "comments", MainNamespace);
        XPathNavigator table = null;
        XPathNavigator content = runtime.ExternalContext.GetDataSource("content.xml", PartRelationshipsXslUri);
        if (content != null) {
            documentIterator.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                bodyIterator.Create(documentIterator.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (bodyIterator.MoveNext()) {
                    spreadsheetIterator.Create(bodyIterator.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (spreadsheetIterator.MoveNext()) {
                        // The counter restarts for every spreadsheet element, and a later match
                        // overwrites an earlier one, so with several such elements the last table
                        // at place sheetId wins.
                        int position = 0;
                        tableIterator.Create(spreadsheetIterator.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10));
                        while (tableIterator.MoveNext()) {
                            position++;
                            // Current moves on with the next MoveNext, so the match is cloned to
                            // keep it. With sheetId 2 the second table is kept; a sheetId of 0 or
                            // 2.5 matches nothing and table stays null.
                            if (XsltConvert.ToDouble(position) == sheetId) table = tableIterator.Current.Clone();
                        }
                    }
                }
            }
        }
        // Authors are written in the descendant order of the notes, so the n-th note's author sits
        // at index n-1, which is the value WriteCellComments later computes for that note.
        output.WriteStartElement("", "authors", MainNamespace);
        if (table != null) {
            // This name filter must stay the same as the one WriteCellComments uses for its
            // preceding count, or authorId values would point at the wrong authors.
            noteIterator.Create(table, runtime.GetNameFilter(28), false);
            while (noteIterator.MoveNext()) {
                creatorIterator.Create(noteIterator.Current, runtime.GetAtomizedName(269), runtime.GetAtomizedName(270));
                output.WriteStartElement("", "author", MainNamespace);
                // A note without a creator still gets an empty author element, so later indices
                // stay aligned with the notes.
                output.WriteString(creatorIterator.MoveNext() ? creatorIterator.Current.Value : "");
                output.WriteEndElement();
            }
        }
        output.WriteEndElement();
        output.WriteStartElement("", "commentList", MainNamespace);
        if (table != null) {
            // Only cells that pass the note test below advance the counter, so the position given
            // to the default mode is the cell's rank among the cells that hold notes.
            int position = 0;
            cellIterator.Create(table, runtime.GetNameFilter(9), false);
            while (cellIterator.MoveNext()) {
                cellNoteIterator.Create(cellIterator.Current, runtime.GetAtomizedName(55), runtime.GetAtomizedName(1));
                if (cellNoteIterator.MoveNext()) {
                    position++;
                    // The default mode picks the template from the node's name; for a table cell
                    // that is WriteCellComments.
                    ApplyTemplatesDefault(runtime, cellIterator.Current, XsltConvert.ToDouble(position));
                }
            }
        }
        output.WriteEndElement();
        // This closes the comments root opened at the start.
        output.WriteEndElement();
    }

    /// <summary>
    /// table:table-cell in the default mode: the comment of each office:annotation of the cell,
    /// whose author is the note's place among the notes of its table (the authors of WriteSheetComments).
    /// </summary>
    private static void WriteCellComments(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        ElementContentIterator noteIterator = default(ElementContentIterator);
        XPathPrecedingDocOrderIterator precedingIterator = default(XPathPrecedingDocOrderIterator);
        XPathNavigator table = contextNode.Clone();
        // Climbs to the nearest enclosing table ancestor. If there is none, the loop stops at the
        // root, and notes anywhere in the document then count toward the author index.
        while (table.MoveToParent() && !(table.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(table, 11, 10))) { }
        // Every note child of the cell becomes its own comment, each with its own author index.
        noteIterator.Create(contextNode, runtime.GetAtomizedName(55), runtime.GetAtomizedName(1));
        while (noteIterator.MoveNext()) {
            int authorId = 0;
            // Preceding notes in document order, which skips the note's own ancestors, and
            // IsDescendant keeps only those in the same table. The third note of a table therefore
            // gets authorId 2, its zero-based place in the authors list.
            precedingIterator.Create(noteIterator.Current, runtime.GetNameFilter(28));
            while (precedingIterator.MoveNext()) {
                if (table.IsDescendant(precedingIterator.Current)) authorId++;
            }
            // The count becomes a number string, 2 becoming "2", wrapped as a one-item sequence
            // because WriteComment takes its author as a sequence.
            WriteComment(runtime, noteIterator.Current, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(XsltConvert.ToString(XsltConvert.ToDouble(authorId)), 1, runtime)));
        }
    }

    /// <summary>
    /// office:annotation: one comment at the reference of its cell (the columns of the cells
    /// before it, the rows of its table up to its row, both with their repetitions), by author
    /// authorId. Its text is the default mode over its paragraphs, one line each.
    /// </summary>
    private static void WriteComment(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> authorId) {
        ElementContentIterator paragraphIterator = default(ElementContentIterator);
        XPathNavigator repeatNav = null;
        XmlQueryOutput output = runtime.Output;
        // The note's parent is taken as the cell and the cell's parent as the row, so the note
        // must be a direct child of a cell that is a direct child of a row.
        XPathNavigator cell = contextNode.Clone();
        cell.MoveToParent();
        XPathNavigator row = cell.Clone();
        row.MoveToParent();
        // column counts the columns covered by the cells before this one, repetitions included. If
        // the cells before it repeat 2 and 1 times, column is 3.
        double column = 0;
        XPathNavigator before = NextCellOfRow(runtime, row, true);
        // The walk stops at the note's own cell. If that cell is never reached, every cell of the
        // row is counted.
        while (before != null && !before.IsSamePosition(cell)) {
            column += ColumnsRepeated(runtime, before);
            before = NextCellOfRow(runtime, before, false);
        }
        // The row number is 1-based. Each earlier row adds its repeat count, or 1 when it has
        // none, so earlier rows repeating 3 and 1 times give row 5.
        double rowNumber = 1;
        XPathNavigator table = row.Clone();
        while (table.MoveToParent() && !(table.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(table, 11, 10))) { }
        XPathNavigator rowBefore = NextRowOfTable(runtime, table, table);
        while (rowBefore != null && !rowBefore.IsSamePosition(row)) {
            // MoveToAttribute leaves the navigator on the attribute, so it is moved back onto the
            // current row before every lookup.
            repeatNav = SyncToNavigator(repeatNav, rowBefore);
            rowNumber += repeatNav.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(10)) ? XsltConvert.ToDouble(repeatNav.Value) : 1;
            rowBefore = NextRowOfTable(runtime, rowBefore, table);
        }
        output.WriteStartElement("", "comment", MainNamespace);
        output.WriteStartAttributeUnchecked("ref");
        // refOutput keeps the writer whose ref attribute is open, while output is redirected into
        // a temporary tree for the column letters.
        XmlQueryOutput refOutput = output;
        runtime.StartRtfConstruction(PartRelationshipsXslUri, out output);
        // WriteColumnLetters writes into that temporary tree through the runtime, not onto the
        // open attribute.
        WriteColumnLetters(runtime, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(column, 2, runtime)));
        // The temporary tree's string value, which is the letters, is joined with the row number,
        // so column 3 and row 5 give the letters for 3 followed by "5". EndRtfConstruction also
        // hands back the normal output, and the remaining writes depend on that.
        refOutput.WriteStringUnchecked(String.Concat(runtime.EndRtfConstruction(out output).Value, XsltConvert.ToString(rowNumber)));
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("authorId");
        // The author is the string of the first item of the sequence. It is "" when the note
        // arrives through the default mode directly rather than through WriteCellComments.
        output.WriteStringUnchecked(XsltConvert.ToString(authorId));
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "text", MainNamespace);
        output.WriteStartElement("", "t", MainNamespace);
        // xml:space="preserve" keeps the newline separators and any leading or trailing spaces of
        // the paragraphs.
        output.WriteStartAttribute("xml", "space", "http://www.w3.org/XML/1998/namespace");
        output.WriteString("preserve");
        output.WriteEndAttribute();
        int position = 0;
        paragraphIterator.Create(contextNode, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
        while (paragraphIterator.MoveNext()) {
            position++;
            // A newline goes only between paragraphs, never before the first, so paragraphs "a"
            // and "b" give "a\nb".
            if (position > 1) output.WriteString("\n");
            // Each paragraph's content goes through the default mode, which for plain text copies
            // its value into t.
            ApplyTemplatesDefault(runtime, paragraphIterator.Current, XsltConvert.ToDouble(position));
        }
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteEndElement();
    }

    /// <summary>
    /// The relationships of the VML drawing of sheet sheetNum: its note shapes refer to no other
    /// part, so the list is empty.
    /// </summary>
    private static void WriteEmptyVmlDrawingRelationships(XmlQueryRuntime runtime, XPathNavigator root, XPathNavigator sheetNum) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "Relationships", PackageRelationshipsNamespace);
        output.WriteEndElement();
    }

    // ---- the drawing part ----

    /// <summary>
    /// The drawing of a table (root): one absolutely anchored rectangle per draw:frame of the
    /// table, at the frame's svg:x and svg:y with its svg:width and svg:height, named by draw:name
    /// and holding the frame's text.
    /// </summary>
    private static void WriteDrawingShapes(XmlQueryRuntime runtime, XPathNavigator root) {
        DescendantIterator frameIterator = default(DescendantIterator);
        DescendantIterator paragraphIterator = default(DescendantIterator);
        XPathNavigator attributeNav = null;
        XmlQueryOutput output = runtime.Output;
        // The a prefix is declared once on the root, so every nested DrawingML element can reuse
        // it.
        output.WriteStartElement("xdr", "wsDr", SpreadsheetDrawingNamespace);
        output.WriteNamespaceDeclaration("a", DrawingMainNamespace);
        int position = 0;
        // Frames are found at any depth under root, in document order, and position counts them
        // from 1.
        frameIterator.Create(root, runtime.GetNameFilter(30), false);
        while (frameIterator.MoveNext()) {
            position++;
            XPathNavigator frame = frameIterator.Current;
            output.WriteStartElement("xdr", "absoluteAnchor", SpreadsheetDrawingNamespace);
            output.WriteStartElement("xdr", "pos", SpreadsheetDrawingNamespace);
            // The navigator is reset to the frame before each attribute read, because a successful
            // MoveToAttribute leaves it on an attribute, where the next lookup would find nothing.
            attributeNav = SyncToNavigator(attributeNav, frame);
            output.WriteStartAttributeUnchecked("x");
            // A missing attribute becomes "", which LengthToEmu turns into "0", so the anchor is
            // always complete.
            output.WriteStringUnchecked(LengthToEmu(attributeNav.MoveToAttribute(runtime.GetAtomizedName(394), runtime.GetAtomizedName(67)) ? attributeNav.Value : ""));
            output.WriteEndAttributeUnchecked();
            attributeNav = SyncToNavigator(attributeNav, frame);
            output.WriteStartAttributeUnchecked("y");
            output.WriteStringUnchecked(LengthToEmu(attributeNav.MoveToAttribute(runtime.GetAtomizedName(395), runtime.GetAtomizedName(67)) ? attributeNav.Value : ""));
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            output.WriteStartElement("xdr", "ext", SpreadsheetDrawingNamespace);
            attributeNav = SyncToNavigator(attributeNav, frame);
            output.WriteStartAttributeUnchecked("cx");
            output.WriteStringUnchecked(LengthToEmu(attributeNav.MoveToAttribute(runtime.GetAtomizedName(396), runtime.GetAtomizedName(67)) ? attributeNav.Value : ""));
            output.WriteEndAttributeUnchecked();
            attributeNav = SyncToNavigator(attributeNav, frame);
            output.WriteStartAttributeUnchecked("cy");
            output.WriteStringUnchecked(LengthToEmu(attributeNav.MoveToAttribute(runtime.GetAtomizedName(397), runtime.GetAtomizedName(67)) ? attributeNav.Value : ""));
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            output.WriteStartElement("xdr", "sp", SpreadsheetDrawingNamespace);
            output.WriteStartElement("xdr", "nvSpPr", SpreadsheetDrawingNamespace);
            output.WriteStartElement("xdr", "cNvPr", SpreadsheetDrawingNamespace);
            output.WriteStartAttributeUnchecked("id");
            // The shape id is one more than the frame's place: the first frame gets id 2 and the
            // second id 3.
            output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(position + 1)));
            output.WriteEndAttributeUnchecked();
            attributeNav = SyncToNavigator(attributeNav, frame);
            output.WriteStartAttributeUnchecked("name");
            // A frame without a name is called by its place, for example "Frame 1".
            output.WriteString(attributeNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(53)) ? attributeNav.Value : String.Concat("Frame ", XsltConvert.ToString(XsltConvert.ToDouble(position))));
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            output.WriteStartElement("xdr", "cNvSpPr", SpreadsheetDrawingNamespace);
            output.WriteEndElement();
            output.WriteEndElement();
            output.WriteStartElement("xdr", "spPr", SpreadsheetDrawingNamespace);
            output.WriteStartElement("a", "prstGeom", DrawingMainNamespace);
            output.WriteStartAttributeUnchecked("prst");
            output.WriteStringUnchecked("rect");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            // Whatever FrameFill writes lands inside spPr, after the preset geometry.
            FrameFill(runtime, frame);
            output.WriteEndElement();
            output.WriteStartElement("xdr", "txBody", SpreadsheetDrawingNamespace);
            output.WriteStartElement("a", "bodyPr", DrawingMainNamespace);
            output.WriteEndElement();
            int paragraphs = 0;
            // Every paragraph under the frame, nested ones included, becomes one a:p with a single
            // run holding its whole string value, so character formatting is not carried over.
            paragraphIterator.Create(frame, runtime.GetNameFilter(35), false);
            while (paragraphIterator.MoveNext()) {
                paragraphs++;
                output.WriteStartElement("a", "p", DrawingMainNamespace);
                output.WriteStartElement("a", "r", DrawingMainNamespace);
                output.WriteStartElement("a", "t", DrawingMainNamespace);
                output.WriteString(paragraphIterator.Current.Value);
                output.WriteEndElement();
                output.WriteEndElement();
                output.WriteEndElement();
            }
            // A text body holds at least one paragraph.
            if (paragraphs == 0) {
                output.WriteStartElement("a", "p", DrawingMainNamespace);
                output.WriteEndElement();
            }
            output.WriteEndElement();
            output.WriteEndElement();
            // Each anchor ends with an empty clientData after its shape.
            output.WriteStartElement("xdr", "clientData", SpreadsheetDrawingNamespace);
            output.WriteEndElement();
            output.WriteEndElement();
        }
        output.WriteEndElement();
    }

    /// <summary>
    /// The relationships of drawing drawingNumber: its shapes refer to no other part, so the list is
    /// empty.
    /// </summary>
    private static void WriteEmptyDrawingRelationships(XmlQueryRuntime runtime, XPathNavigator root, double drawingNumber) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "Relationships", PackageRelationshipsNamespace);
        output.WriteEndElement();
    }

    /// <summary>
    /// An ODF length (a number with cm, mm, in, pt or pc) in English Metric Units; "0" for
    /// anything else.
    /// </summary>
    private static string LengthToEmu(string length) {
        // Units per English Metric Unit factor, chosen by the two-letter suffix: "2.5cm" gives 2.5
        // × 360000 = 900000 and "1in" gives 914400. An unknown suffix, such as "12px", or an empty
        // string gives factor 0 and the result "0".
        double perUnit = length.EndsWith("cm") ? 360000 : (length.EndsWith("mm") ? 36000 : (length.EndsWith("in") ? 914400 : (length.EndsWith("pt") ? 12700 : (length.EndsWith("pc") ? 152400 : 0))));
        // Every listed unit has two letters, so cutting two characters leaves the number. A part
        // that is not a number, as in "abccm", becomes NaN.
        double value = perUnit == 0 ? 0 : XsltConvert.ToDouble(length.Substring(0, length.Length - 2)) * perUnit;
        // NaN is reported as "0". Math.Round rounds halves to the even neighbour, so 0.5 becomes
        // 0.
        return double.IsNaN(value) ? "0" : XsltConvert.ToString(Math.Round(value));
    }

    // ---- the revision headers of the tracked changes ----

    /// <summary>
    /// A tracked change in modes ApplyTemplatesRevisionHeader and ApplyTemplatesRevisionHeaderChildren: its header in revisionHeaders.xml. The header's guid
    /// carries position, its relationship id is the change's generate-id (the one WriteRevisionHeadersRelationships gives its
    /// revision log), its author and time come from office:change-info, and its sheet map holds
    /// the sheets that WriteArchive writes (no scenario tables), with their place among the tables as id.
    /// </summary>
    private static void WriteRevisionHeader(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> position) {
        ElementContentIterator infoIterator = default(ElementContentIterator);
        ElementContentIterator valueIterator = default(ElementContentIterator);
        ElementContentIterator documentIterator = default(ElementContentIterator);
        ElementContentIterator bodyIterator = default(ElementContentIterator);
        ElementContentIterator spreadsheetIterator = default(ElementContentIterator);
        ElementContentIterator tableIterator = default(ElementContentIterator);
        ElementContentIterator scenarioIterator = default(ElementContentIterator);
        XPathNavigator rootNav = null;
        XmlQueryOutput output = runtime.Output;
        string creator = "";
        string date = "";
        // Without a change-info child, creator and date stay "", and the userName and dateTime
        // attributes are written empty.
        infoIterator.Create(contextNode, runtime.GetAtomizedName(393), runtime.GetAtomizedName(1));
        if (infoIterator.MoveNext()) {
            valueIterator.Create(infoIterator.Current, runtime.GetAtomizedName(269), runtime.GetAtomizedName(270));
            if (valueIterator.MoveNext()) creator = valueIterator.Current.Value;
            valueIterator.Create(infoIterator.Current, runtime.GetAtomizedName(271), runtime.GetAtomizedName(270));
            if (valueIterator.MoveNext()) date = valueIterator.Current.Value;
        }
        int sheetCount = 0;
        List<string> sheetIds = new List<string>();
        // The tables are counted in the document that holds the change, reached through its root,
        // not in a separately loaded content.xml.
        rootNav = SyncToNavigator(rootNav, contextNode);
        rootNav.MoveToRoot();
        documentIterator.Create(rootNav, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
        while (documentIterator.MoveNext()) {
            bodyIterator.Create(documentIterator.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
            while (bodyIterator.MoveNext()) {
                spreadsheetIterator.Create(bodyIterator.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                while (spreadsheetIterator.MoveNext()) {
                    tableIterator.Create(spreadsheetIterator.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10));
                    while (tableIterator.MoveNext()) {
                        // Every table advances the count, scenario tables included, so ids keep
                        // each table's place. For tables A, B (scenario) and C, the map holds 1
                        // and 3.
                        sheetCount++;
                        scenarioIterator.Create(tableIterator.Current, runtime.GetAtomizedName(50), runtime.GetAtomizedName(10));
                        if (!scenarioIterator.MoveNext()) sheetIds.Add(XsltConvert.ToString(XsltConvert.ToDouble(sheetCount)));
                    }
                }
            }
        }
        // position is padded with twelve zeros and only the last twelve characters are kept, so 7
        // gives the guid {00000000-0000-0000-0000-000000000007}. A longer value keeps only its
        // rightmost twelve characters.
        string number = String.Concat("000000000000", XsltConvert.ToString(position));
        output.WriteStartElement("", "header", MainNamespace);
        output.WriteStartAttributeUnchecked("guid");
        output.WriteStringUnchecked(String.Concat("{00000000-0000-0000-0000-", number.Substring(number.Length - 12), "}"));
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("dateTime");
        output.WriteString(date);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("maxSheetId");
        // maxSheetId is one past the number of tables, scenario ones included: three tables give
        // 4.
        output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(sheetCount + 1)));
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("userName");
        output.WriteString(creator);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("r", "id", RelationshipsNamespace);
        // generate-id returns the same id for the same node within one transformation, which lets
        // other parts built from this change name the same relationship.
        output.WriteStringUnchecked(runtime.GenerateId(contextNode));
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "sheetIdMap", MainNamespace);
        output.WriteStartAttributeUnchecked("count");
        // The count equals the number of sheetId children written below, so the two always agree.
        output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(sheetIds.Count)));
        output.WriteEndAttributeUnchecked();
        foreach (string sheetId in sheetIds) {
            output.WriteStartElement("", "sheetId", MainNamespace);
            output.WriteStartAttributeUnchecked("val");
            output.WriteStringUnchecked(sheetId);
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
        }
        output.WriteEndElement();
        output.WriteEndElement();
    }

    /// <summary>
    /// A tracked change in mode ApplyTemplatesRevisionLogContentTypes: the content type of its revision log,
    /// xl/revisions/revisionLog{generate-id}.xml as WriteRevisionHeadersRelationships and WriteRevisionLogPart name it.
    /// </summary>
    private static void WriteRevisionLogContentType(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "Override", "http://schemas.openxmlformats.org/package/2006/content-types");
        output.WriteStartAttributeUnchecked("PartName");
        // The part name starts with "/" because content-type overrides name parts by absolute
        // path. It is built from generate-id of the same node as the header's relationship id.
        output.WriteStringUnchecked(String.Concat("/xl/revisions/revisionLog", runtime.GenerateId(contextNode), ".xml"));
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("ContentType");
        output.WriteStringUnchecked("application/vnd.openxmlformats-officedocument.spreadsheetml.revisionLog+xml");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
    }
}
