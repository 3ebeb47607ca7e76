/*
 * Turns the sheets of a spreadsheet package into ODF tables. ConvertSheet walks the workbook's
 * sheet elements one after another, loads each sheet part through the relationships part, and
 * hands its root to the sheet mode, where WriteSheetTable writes a table:table. Rows then flow
 * through WriteTableRows and WriteTableRow, cells through WriteTableCell, and charts in a sheet's
 * drawing become frames in WriteChartFrames. Gaps in row and column numbers are filled with
 * repeated empty rows and cells, so output positions match the sheet's references. Chart objects
 * are numbered across the whole workbook from a running count that ConvertSheet carries from one
 * sheet to the next.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Odf: sheets, rows, cells and drawings (oox2odf.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Odf {
    /// <summary>
    /// The namespace URIs bound to the table, text, draw, svg and xlink prefixes of the elements
    /// and attributes written below.
    /// </summary>
    private const string TableNamespace = "urn:oasis:names:tc:opendocument:xmlns:table:1.0";
    private const string TextNamespace = "urn:oasis:names:tc:opendocument:xmlns:text:1.0";
    private const string DrawNamespace = "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0";
    private const string SvgNamespace = "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0";
    private const string XlinkNamespace = "http://www.w3.org/1999/xlink";

    /// <summary>
    /// Key lookup over the Relationship elements of a relationships part by their Id (index 0):
    /// the index is built once per document of rels and gives the relationships whose Id is id.
    /// </summary>
    private static IList<XPathNavigator> KeyRelationshipById(XmlQueryRuntime runtime, XPathNavigator rels, string id) {
        // On a cache miss, the loop below fills index from a full scan and registers it under
        // (rels, 0), so later calls with the same document skip the scan.
        XmlILIndex index;
        if (!runtime.FindIndex(rels, 0, out index)) {
            DescendantIterator relationshipIterator = default(DescendantIterator);
            XPathNavigator documentNavigator = default(XPathNavigator), idNavigator = default(XPathNavigator);
            documentNavigator = SyncToNavigator(documentNavigator, rels);
            // The scan starts at the document root, so every matching element in the part is
            // keyed, not only those under the node passed in.
            documentNavigator.MoveToRoot();
            relationshipIterator.Create(documentNavigator, runtime.GetNameFilter(3), false);
            while (relationshipIterator.MoveNext()) {
                idNavigator = SyncToNavigator(idNavigator, relationshipIterator.Current);
                // Elements without the key attribute are left out of the index and so can never be
                // returned by a lookup.
                if (idNavigator.MoveToAttribute(runtime.GetAtomizedName(389), runtime.GetAtomizedName(18))) {
                    // Duplicate keys are all kept; every caller in this class reads only the first
                    // match, in document order.
                    index.Add(idNavigator.Value, relationshipIterator.Current);
                }
            }
            runtime.AddNewIndex(rels, 0, index);
        }
        // An id with no match yields an empty list, which is why callers check Count before
        // reading element 0.
        return index.Lookup(id);
    }

    /// <summary>
    /// Template for e:sheet of xl/workbook.xml in the sheet mode (ApplyTemplatesSheetWithRels/ApplyTemplatesSheetChildren/ApplyTemplatesSheetWithNumbering/ApplyTemplatesSheetWithRelsAndNumbering). rels is the
    /// workbook's relationships part, number the sheet's place (1 for the first) and objects the
    /// number of chart objects in the sheets before it ('' before the first). The root of the
    /// sheet's part goes to the mode with number and objects (WriteSheetTable writes the table); then the next
    /// e:sheet gets number + 1 and objects plus the charts of this sheet's drawing, so that the
    /// objects are numbered through the workbook as WriteChartObjectEntries numbers them.
    /// </summary>
    private static void ConvertSheet(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathItem> rels, IList<XPathItem> number, IList<XPathItem> objects) {
        XPathNavigator idNavigator = default(XPathNavigator);
        XPathNavigator targetNavigator = default(XPathNavigator);
        XPathNavigator drawingIdNavigator = default(XPathNavigator);
        XPathNavigator drawingTargetNavigator = default(XPathNavigator);
        ContentIterator rootIterator = default(ContentIterator);
        ElementContentIterator drawingIterator = default(ElementContentIterator);
        FollowingSiblingIterator nextIterator = default(FollowingSiblingIterator);
        XmlQueryOutput output = runtime.Output;

        // objects arrives as a text fragment; for the first sheet it is empty and counts as zero,
        // so '' gives 0 and '2' gives 2.
        string objectsText = XsltConvert.ToString(objects);
        double objectsBefore = String.Equals(objectsText, "") ? 0d : XsltConvert.ToDouble(objectsText);
        double sheetNumber = XsltConvert.ToDouble(number);
        XPathNavigator relsNode = XsltConvert.ToNode(rels);
        idNavigator = SyncToNavigator(idNavigator, context);
        string target = "";
        // The sheet's relationship attribute selects the workbook relationship whose Target names
        // the sheet part; when the attribute is absent or unmatched, target stays empty.
        IList<XPathNavigator> relationships = KeyRelationshipById(runtime, relsNode, idNavigator.MoveToAttribute(runtime.GetAtomizedName(385), runtime.GetAtomizedName(384)) ? idNavigator.Value : "");
        if (relationships.Count > 0) {
            targetNavigator = SyncToNavigator(targetNavigator, relationships[0]);
            target = targetNavigator.MoveToAttribute(runtime.GetAtomizedName(390), runtime.GetAtomizedName(18)) ? targetNavigator.Value : "";
        }
        // $charts: the anchors with a c:chart (ChartAnchors) in the drawing of the sheet part.
        double charts = 0d;
        // The part name is the target taken relative to the workbook's folder:
        // 'worksheets/sheet1.xml' beside 'xl/_rels/workbook.xml.rels' gives
        // 'xl/worksheets/sheet1.xml'.
        string sheetName = PartName(relsNode, target);
        XPathNavigator sheetPart = runtime.ExternalContext.GetDataSource(sheetName, MainXslUri);
        // A missing sheet part writes no table and adds no charts, but the chain below still moves
        // on to the next sheet.
        if (sheetPart != null) {
            XPathNavigator sheetRels = runtime.ExternalContext.GetDataSource(RelsName(sheetName), MainXslUri);
            rootIterator.Create(sheetPart);
            while (rootIterator.MoveNext()) {
                // Only the root element is searched, and without the sheet's own relationships
                // part no drawing can be resolved, so charts stays 0.
                if (rootIterator.Current.NodeType != XPathNodeType.Element || sheetRels == null) continue;
                drawingIterator.Create(rootIterator.Current, runtime.GetAtomizedName(41), runtime.GetAtomizedName(14));
                while (drawingIterator.MoveNext()) {
                    drawingIdNavigator = SyncToNavigator(drawingIdNavigator, drawingIterator.Current);
                    IList<XPathNavigator> drawingRelationships = KeyRelationshipById(runtime, sheetRels, drawingIdNavigator.MoveToAttribute(runtime.GetAtomizedName(385), runtime.GetAtomizedName(384)) ? drawingIdNavigator.Value : "");
                    // A drawing whose relationship is absent, or whose part cannot be loaded, adds
                    // nothing to the count.
                    if (drawingRelationships.Count == 0) continue;
                    drawingTargetNavigator = SyncToNavigator(drawingTargetNavigator, drawingRelationships[0]);
                    string drawingTarget = drawingTargetNavigator.MoveToAttribute(runtime.GetAtomizedName(390), runtime.GetAtomizedName(18)) ? drawingTargetNavigator.Value : "";
                    XPathNavigator drawingPart = runtime.ExternalContext.GetDataSource(PartName(sheetRels, drawingTarget), MainXslUri);
                    if (drawingPart == null) continue;
                    // The count uses the same ChartAnchors filter that WriteChartFrames iterates,
                    // so it equals the number of objects that sheet will number; two chart anchors
                    // add 2.
                    charts = (charts + (double)ChartAnchors(runtime, drawingPart).Count);
                }
            }
            // document($path)/*: the part's root element, position 1.
            rootIterator.Create(sheetPart);
            while (rootIterator.MoveNext()) {
                if (rootIterator.Current.NodeType == XPathNodeType.Element) {
                    // number and objectsBefore travel as text fragments that the called mode
                    // converts back; WriteSheetTable uses number to find the sheet's name again.
                    ApplyTemplatesSheetWithNumbering(runtime, rootIterator.Current, 1d, runtime.TextRtfConstruction(XsltConvert.ToString(sheetNumber), MainXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(objectsBefore), MainXslUri));
                }
            }
        }
        // following-sibling::e:sheet[1]
        nextIterator.Create(context, runtime.GetNameFilter(0));
        // Each sheet converts its successor, so the whole workbook is handled by one recursive
        // chain, one call deeper per following sheet. The last sheet finds no sibling, and the
        // chain ends there.
        if (nextIterator.MoveNext()) {
            // Worked numbers: sheet 1 with objects '' and two charts passes on number 2 and
            // objects 2, so the first chart of sheet 2 becomes 'Object 3'.
            ApplyTemplatesSheetWithRelsAndNumbering(runtime, nextIterator.Current, 1d, relsNode, runtime.TextRtfConstruction(XsltConvert.ToString((sheetNumber + 1d)), MainXslUri), runtime.TextRtfConstruction(XsltConvert.ToString((objectsBefore + charts)), MainXslUri));
        }
    }

    /// <summary>
    /// Template for the root of a sheet part, e:worksheet or e:chartsheet, in the sheet mode:
    /// writes the table:table of the number-th e:sheet of the workbook, named after it, with the
    /// charts of its e:drawing (WriteChartFrames, the objects numbered on from objects), a table:table-column
    /// repeated over the columns of e:dimension and the rows of e:sheetData (WriteTableRows) with the shared
    /// strings. A part without e:sheetData gets one empty row, as a table needs one.
    /// </summary>
    private static void WriteSheetTable(XmlQueryRuntime runtime, XPathNavigator context, double position, IList<XPathItem> number, IList<XPathItem> objects) {
        ElementContentIterator workbookIterator = default(ElementContentIterator);
        ElementContentIterator sheetsIterator = default(ElementContentIterator);
        ElementContentIterator sheetIterator = default(ElementContentIterator);
        ElementContentIterator drawingIterator = default(ElementContentIterator);
        ElementContentIterator dimensionIterator = default(ElementContentIterator);
        ElementContentIterator sheetDataIterator = default(ElementContentIterator);
        XPathNavigator sheetNavigator = default(XPathNavigator);
        XPathNavigator targetNavigator = default(XPathNavigator);
        XPathNavigator dimensionNavigator = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;

        // The workbook and its relationships are loaded here because the context is the sheet
        // part's root, which holds neither the sheet's name nor its place.
        XPathNavigator workbook = runtime.ExternalContext.GetDataSource("xl/workbook.xml", MainXslUri);
        XPathNavigator rels = runtime.ExternalContext.GetDataSource("xl/_rels/workbook.xml.rels", MainXslUri);
        double sheetNumber = XsltConvert.ToDouble(number);
        string name = "";
        string target = "";
        // document('xl/workbook.xml')/e:workbook/e:sheets/e:sheet[$number]
        int sheetPosition = 0;
        workbookIterator.Create(workbook, runtime.GetAtomizedName(391), runtime.GetAtomizedName(14));
        while (workbookIterator.MoveNext()) {
            sheetsIterator.Create(workbookIterator.Current, runtime.GetAtomizedName(392), runtime.GetAtomizedName(14));
            while (sheetsIterator.MoveNext()) {
                sheetIterator.Create(sheetsIterator.Current, runtime.GetAtomizedName(235), runtime.GetAtomizedName(14));
                while (sheetIterator.MoveNext()) {
                    sheetPosition = (sheetPosition + 1);
                    // Only the number-th sheet supplies name and target; when number exceeds the
                    // sheet count, both stay empty and the table gets an empty name.
                    if (((double)sheetPosition) != sheetNumber) continue;
                    sheetNavigator = SyncToNavigator(sheetNavigator, sheetIterator.Current);
                    name = sheetNavigator.MoveToAttribute(runtime.GetAtomizedName(393), runtime.GetAtomizedName(18)) ? sheetNavigator.Value : "";
                    sheetNavigator = SyncToNavigator(sheetNavigator, sheetIterator.Current);
                    IList<XPathNavigator> relationships = KeyRelationshipById(runtime, rels, sheetNavigator.MoveToAttribute(runtime.GetAtomizedName(385), runtime.GetAtomizedName(384)) ? sheetNavigator.Value : "");
                    if (relationships.Count > 0) {
                        targetNavigator = SyncToNavigator(targetNavigator, relationships[0]);
                        target = targetNavigator.MoveToAttribute(runtime.GetAtomizedName(390), runtime.GetAtomizedName(18)) ? targetNavigator.Value : "";
                    }
                }
            }
        }
        // This is the sheet part's own relationships part, such as
        // 'xl/worksheets/_rels/sheet1.xml.rels'; it resolves the drawing ids for WriteChartFrames.
        XPathNavigator sheetRels = (rels != null) ? runtime.ExternalContext.GetDataSource(RelsName(PartName(rels, target)), MainXslUri) : null;
        // When the shared strings part is missing, an empty text fragment is passed on instead, so
        // shared-string cells get empty text.
        XPathNavigator strings = runtime.ExternalContext.GetDataSource("xl/sharedStrings.xml", MainXslUri);

        // The last cell of e:dimension/@ref ("A1:C3" gives C3) gives the number of columns.
        string reference = "";
        dimensionIterator.Create(context, runtime.GetAtomizedName(400), runtime.GetAtomizedName(14));
        if (dimensionIterator.MoveNext()) {
            dimensionNavigator = SyncToNavigator(dimensionNavigator, dimensionIterator.Current);
            reference = dimensionNavigator.MoveToAttribute(runtime.GetAtomizedName(401), runtime.GetAtomizedName(18)) ? dimensionNavigator.Value : "";
        }
        // Digits are dropped from the part after ':' (or from the whole ref when there is no ':'),
        // leaving the column letters: 'A1:C3' gives 'C' and 'B2:AB40' gives 'AB'.
        string letters = XsltFunctions.Translate((XsltFunctions.Contains(reference, ":") ? XsltFunctions.SubstringAfter(reference, ":") : reference), "0123456789", "");
        double length = (double)letters.Length;
        // Letters are read from the right as base-26 digits, each worth its index in '@ABC…Z',
        // where '@' makes A equal 1. An out-of-range XPath substring gives '', whose index is 0.
        // So 'C' gives 3, 'AB' gives 1*26 + 2 = 28, and an empty ref gives 0; only the last three
        // letters count.
        double columns = ((((double)XsltFunctions.SubstringBefore("@ABCDEFGHIJKLMNOPQRSTUVWXYZ", XsltFunctions.Substring(letters, (length - 2d), 1d)).Length * 676d) + ((double)XsltFunctions.SubstringBefore("@ABCDEFGHIJKLMNOPQRSTUVWXYZ", XsltFunctions.Substring(letters, (length - 1d), 1d)).Length * 26d)) + (double)XsltFunctions.SubstringBefore("@ABCDEFGHIJKLMNOPQRSTUVWXYZ", XsltFunctions.Substring(letters, length, 1d)).Length);

        output.WriteStartElement("table", "table", TableNamespace);
        output.WriteStartAttribute("table", "name", TableNamespace);
        output.WriteString(name);
        output.WriteEndAttribute();
        // Chart frames are written right after the table name and before the column and rows;
        // every drawing child gets the same starting object number.
        drawingIterator.Create(context, runtime.GetAtomizedName(41), runtime.GetAtomizedName(14));
        while (drawingIterator.MoveNext()) {
            // Without a sheet relationships part, an empty text fragment is passed; no
            // relationship is found in it, so WriteChartFrames returns without output.
            ApplyTemplatesDrawing(runtime, drawingIterator.Current, runtime.TextRtfConstruction(XsltConvert.ToString(objects), MainXslUri), (sheetRels != null) ? sheetRels : runtime.TextRtfConstruction("", MainXslUri));
        }
        output.WriteStartElement("table", "table-column", TableNamespace);
        // One table:table-column covers the sheet's width; the repeat count is written only above
        // 1, so 0 or 1 columns give a single plain column.
        if (columns > 1d) {
            output.WriteStartAttribute("table", "number-columns-repeated", TableNamespace);
            output.WriteStringUnchecked(XsltConvert.ToString(columns));
            output.WriteEndAttribute();
        }
        output.WriteEndElement();
        sheetDataIterator.Create(context, runtime.GetAtomizedName(33), runtime.GetAtomizedName(14));
        // Only the first sheetData is converted; columns goes along so that an empty sheetData can
        // still span the sheet's width.
        if (sheetDataIterator.MoveNext()) {
            ApplyTemplatesSheetData(runtime, sheetDataIterator.Current, (strings != null) ? strings : runtime.TextRtfConstruction("", MainXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(columns), MainXslUri));
        } else {
            // With no sheetData, a single empty row with one cell still gives the table content.
            output.WriteStartElement("table", "table-row", TableNamespace);
            output.WriteStartElement("table", "table-cell", TableNamespace);
            output.WriteEndElement();
            output.WriteEndElement();
        }
        output.WriteEndElement();
    }

    /// <summary>
    /// Template for e:sheetData (mode ApplyTemplatesSheetData/ApplyTemplatesSheetDataChildren): applies the row mode (ApplyTemplatesRow) to each e:row with the
    /// shared strings. Without rows it writes one empty table:table-row across the sheet's columns.
    /// </summary>
    private static void WriteTableRows(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathItem> strings, IList<XPathItem> columns) {
        ElementContentIterator rowIterator = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        bool hasRow = false;
        // Rows are applied in document order, and each measures its gap against its preceding
        // sibling row, so the filler rows depend on this order.
        rowIterator.Create(context, runtime.GetAtomizedName(40), runtime.GetAtomizedName(14));
        while (rowIterator.MoveNext()) {
            hasRow = true;
            ApplyTemplatesRow(runtime, rowIterator.Current, XsltConvert.ToNode(strings));
        }
        // Unlike the fallback in WriteSheetTable, this empty row's single cell repeats across the
        // column count: columns 3 gives number-columns-repeated 3.
        if (!hasRow) {
            output.WriteStartElement("table", "table-row", TableNamespace);
            output.WriteStartElement("table", "table-cell", TableNamespace);
            if (XsltConvert.ToDouble(columns) > 1d) {
                output.WriteStartAttribute("table", "number-columns-repeated", TableNamespace);
                output.WriteStringUnchecked(XsltConvert.ToString(columns));
                output.WriteEndAttribute();
            }
            output.WriteEndElement();
            output.WriteEndElement();
        }
    }

    /// <summary>
    /// Template for e:row (mode ApplyTemplatesRow/ApplyTemplatesRowChildren): the rows missing between the previous e:row (or the top of
    /// the sheet) and this one become one repeated empty table:table-row; then this row's
    /// table:table-row holds its e:c elements through the cell mode (ApplyTemplatesCell) with the shared strings
    /// and the row number. A row without cells gets one empty cell.
    /// </summary>
    private static void WriteTableRow(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathItem> strings) {
        XPathNavigator rowNavigator = default(XPathNavigator);
        XPathNavigator previousNavigator = default(XPathNavigator);
        PrecedingSiblingIterator previousIterator = default(PrecedingSiblingIterator);
        ElementContentIterator cellIterator = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;

        rowNavigator = SyncToNavigator(rowNavigator, context);
        // The row's number attribute is kept as text; each cell uses its length to strip the row
        // digits from the cell reference.
        string row = rowNavigator.MoveToAttribute(runtime.GetAtomizedName(394), runtime.GetAtomizedName(18)) ? rowNavigator.Value : "";
        double previous = 0d;
        // preceding-sibling::e:row[1]/@r
        previousIterator.Create(context, runtime.GetNameFilter(1));
        // Only the nearest preceding row counts; for the first row, previous stays 0, so the gap
        // is measured from the top of the sheet.
        if (previousIterator.MoveNext()) {
            previousNavigator = SyncToNavigator(previousNavigator, previousIterator.Current);
            previous = XsltConvert.ToDouble(previousNavigator.MoveToAttribute(runtime.GetAtomizedName(394), runtime.GetAtomizedName(18)) ? previousNavigator.Value : "");
        }
        // Example: r=5 after r=2 gives gap 2, one filler row repeated twice; a first row r=1 gives
        // 0 and no filler. A missing or non-numeric r makes gap NaN, which fails the test below,
        // so no filler is written.
        double gap = ((XsltConvert.ToDouble(row) - previous) - 1d);
        if (gap > 0d) {
            output.WriteStartElement("table", "table-row", TableNamespace);
            output.WriteStartAttribute("table", "number-rows-repeated", TableNamespace);
            output.WriteStringUnchecked(XsltConvert.ToString(gap));
            output.WriteEndAttribute();
            output.WriteStartElement("table", "table-cell", TableNamespace);
            output.WriteEndElement();
            output.WriteEndElement();
        }
        output.WriteStartElement("table", "table-row", TableNamespace);
        XPathNavigator stringsNode = XsltConvert.ToNode(strings);
        // The row number is wrapped once as a text fragment and shared by all cells of the row.
        XPathNavigator rowNumber = runtime.TextRtfConstruction(row, MainXslUri);
        // The six slots after the row number all receive this one empty fragment.
        XPathNavigator emptyText = runtime.TextRtfConstruction("", MainXslUri);
        int cellPosition = 0;
        cellIterator.Create(context, runtime.GetAtomizedName(190), runtime.GetAtomizedName(14));
        while (cellIterator.MoveNext()) {
            // cellPosition counts cells from 1, and the cell template looks back to a previous
            // cell only when its position is not 1.
            cellPosition = (cellPosition + 1);
            ApplyTemplatesCell(runtime, cellIterator.Current, XsltConvert.ToDouble(cellPosition), stringsNode, rowNumber, emptyText, emptyText, emptyText, emptyText, emptyText, emptyText);
        }
        // A row with no cells still gets one empty table:table-cell.
        if (cellPosition == 0) {
            output.WriteStartElement("table", "table-cell", TableNamespace);
            output.WriteEndElement();
        }
        output.WriteEndElement();
    }

    /// <summary>
    /// Template for e:c (mode ApplyTemplatesCell/ApplyTemplatesCellChildren): the columns missing between the previous e:c of the row
    /// (none before the first, by position) and this one become one repeated empty
    /// table:table-cell; then the cell: t="s" is the string of the e:si of index e:v in strings,
    /// t="inlineStr" the string of e:is, t="b" a boolean, no t or t="n" a float with e:v as
    /// office:value, any other t the string of e:v; a cell without a value is empty. The column
    /// comes from the letters of @r before rowNumber. The slots after rowNumber carry nothing in
    /// this conversion (WriteTableRow passes '').
    /// </summary>
    private static void WriteTableCell(XmlQueryRuntime runtime, XPathNavigator context, double position, IList<XPathItem> strings, IList<XPathItem> rowNumber, IList<XPathItem> slot3, IList<XPathItem> slot4, IList<XPathItem> slot5, string slot6, IList<XPathItem> slot7, IList<XPathItem> slot8, IList<XPathItem> slot9) {
        XPathNavigator cellNavigator = default(XPathNavigator);
        XPathNavigator previousNavigator = default(XPathNavigator);
        PrecedingSiblingIterator previousIterator = default(PrecedingSiblingIterator);
        ElementContentIterator valueIterator = default(ElementContentIterator);
        ElementContentIterator sstIterator = default(ElementContentIterator);
        ElementContentIterator siIterator = default(ElementContentIterator);
        ElementContentIterator textIterator = default(ElementContentIterator);
        ContentIterator runIterator = default(ContentIterator);
        ElementContentIterator runTextIterator = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;

        string row = XsltConvert.ToString(rowNumber);
        cellNavigator = SyncToNavigator(cellNavigator, context);
        string reference = cellNavigator.MoveToAttribute(runtime.GetAtomizedName(394), runtime.GetAtomizedName(18)) ? cellNavigator.Value : "";
        // The column letters are the reference minus as many trailing characters as the row number
        // has: 'AB12' with row '12' keeps 'AB'. This relies on @r ending in the row number passed
        // in.
        string letters = XsltFunctions.Substring(reference, 1d, ((double)reference.Length - (double)row.Length));
        double length = (double)letters.Length;
        // This uses the same base-26 reading as the dimension in WriteSheetTable: 'C' gives 3 and
        // 'AB' gives 28.
        double column = ((((double)XsltFunctions.SubstringBefore("@ABCDEFGHIJKLMNOPQRSTUVWXYZ", XsltFunctions.Substring(letters, (length - 2d), 1d)).Length * 676d) + ((double)XsltFunctions.SubstringBefore("@ABCDEFGHIJKLMNOPQRSTUVWXYZ", XsltFunctions.Substring(letters, (length - 1d), 1d)).Length * 26d)) + (double)XsltFunctions.SubstringBefore("@ABCDEFGHIJKLMNOPQRSTUVWXYZ", XsltFunctions.Substring(letters, length, 1d)).Length);
        double previous = 0d;
        // The first cell of a row never looks back, so previous stays 0 and any leading empty
        // columns become filler; a first cell in column C gives gap 2.
        if (position != 1d) {
            // preceding-sibling::e:c[1]/@r
            previousIterator.Create(context, runtime.GetNameFilter(2));
            if (previousIterator.MoveNext()) {
                previousNavigator = SyncToNavigator(previousNavigator, previousIterator.Current);
                string previousReference = previousNavigator.MoveToAttribute(runtime.GetAtomizedName(394), runtime.GetAtomizedName(18)) ? previousNavigator.Value : "";
                // The previous cell lies in the same row, so the same row length strips its
                // digits.
                string previousLetters = XsltFunctions.Substring(previousReference, 1d, ((double)previousReference.Length - (double)row.Length));
                double previousLength = (double)previousLetters.Length;
                previous = ((((double)XsltFunctions.SubstringBefore("@ABCDEFGHIJKLMNOPQRSTUVWXYZ", XsltFunctions.Substring(previousLetters, (previousLength - 2d), 1d)).Length * 676d) + ((double)XsltFunctions.SubstringBefore("@ABCDEFGHIJKLMNOPQRSTUVWXYZ", XsltFunctions.Substring(previousLetters, (previousLength - 1d), 1d)).Length * 26d)) + (double)XsltFunctions.SubstringBefore("@ABCDEFGHIJKLMNOPQRSTUVWXYZ", XsltFunctions.Substring(previousLetters, previousLength, 1d)).Length);
            }
        }
        // Example: B after A gives gap 0 and no filler, while E after B gives 2, one
        // table:table-cell repeated twice. Gaps of 0 or less write nothing.
        double gap = ((column - previous) - 1d);
        if (gap > 0d) {
            output.WriteStartElement("table", "table-cell", TableNamespace);
            output.WriteStartAttribute("table", "number-columns-repeated", TableNamespace);
            output.WriteStringUnchecked(XsltConvert.ToString(gap));
            output.WriteEndAttribute();
            output.WriteEndElement();
        }

        cellNavigator = SyncToNavigator(cellNavigator, context);
        // An absent type attribute gives '', which the branches below treat as a number.
        string type = cellNavigator.MoveToAttribute(runtime.GetAtomizedName(397), runtime.GetAtomizedName(18)) ? cellNavigator.Value : "";
        bool hasValue = false;
        string value = "";
        // Only the first value child is read; hasValue tells an absent value apart from an empty
        // one.
        valueIterator.Create(context, runtime.GetAtomizedName(398), runtime.GetAtomizedName(14));
        if (valueIterator.MoveNext()) {
            hasValue = true;
            value = valueIterator.Current.Value;
        }
        output.WriteStartElement("table", "table-cell", TableNamespace);
        string text = "";
        // String types always get a text paragraph, even without a value, so an unmatched
        // shared-string index yields an empty paragraph.
        if (String.Equals(type, "s") || String.Equals(type, "inlineStr")) {
            // The e:t of the string, or of each e:r run: $strings/e:sst/e:si[$v + 1], or e:is.
            XPathNavigator item = null;
            if (String.Equals(type, "s")) {
                // index counts items across all shared-string tables from 1, so value 0 selects
                // the first item: index 1 equals 0 + 1.
                double index = 0d;
                sstIterator.Create(XsltConvert.ToNode(strings), runtime.GetAtomizedName(395), runtime.GetAtomizedName(14));
                // The scan stops once item is set; an index past the end or a non-numeric value
                // leaves item null.
                while (item == null && sstIterator.MoveNext()) {
                    siIterator.Create(sstIterator.Current, runtime.GetAtomizedName(396), runtime.GetAtomizedName(14));
                    while (item == null && siIterator.MoveNext()) {
                        index = (index + 1d);
                        if (index == (XsltConvert.ToDouble(value) + 1d)) {
                            // The match is cloned so that item stays on the found node while the
                            // iterator moves on.
                            item = siIterator.Current.Clone();
                        }
                    }
                }
            } else {
                // An inline string takes its text from the cell's first inline string child rather
                // than from the shared table.
                siIterator.Create(context, runtime.GetAtomizedName(399), runtime.GetAtomizedName(14));
                if (siIterator.MoveNext()) {
                    item = siIterator.Current.Clone();
                }
            }
            if (item != null) {
                // Only direct element children in the spreadsheet namespace count: one name
                // contributes its own text, and the other contributes the text of its matching
                // children. Everything else is skipped, and the pieces join in document order, so
                // a string split over several runs comes out whole.
                runIterator.Create(item);
                while (runIterator.MoveNext()) {
                    if (runIterator.Current.NodeType != XPathNodeType.Element || !String.Equals(runIterator.Current.NamespaceURI, runtime.GetAtomizedName(14))) continue;
                    if (String.Equals(runIterator.Current.LocalName, runtime.GetAtomizedName(397))) {
                        text = String.Concat(text, runIterator.Current.Value);
                    } else if (String.Equals(runIterator.Current.LocalName, runtime.GetAtomizedName(394))) {
                        runTextIterator.Create(runIterator.Current, runtime.GetAtomizedName(397), runtime.GetAtomizedName(14));
                        while (runTextIterator.MoveNext()) {
                            text = String.Concat(text, runTextIterator.Current.Value);
                        }
                    }
                }
            }
            // A string cell carries only the value type; its content goes into the text:p written
            // below.
            output.WriteStartAttribute("office", "value-type", OfficeNamespace);
            output.WriteStringUnchecked("string");
            output.WriteEndAttribute();
        } else if (hasValue) {
            if (String.Equals(type, "b")) {
                output.WriteStartAttribute("office", "value-type", OfficeNamespace);
                output.WriteStringUnchecked("boolean");
                output.WriteEndAttribute();
                output.WriteStartAttribute("office", "boolean-value", OfficeNamespace);
                // Only a value equal to 1 is true; '0', any other number, or non-numeric text
                // gives false.
                output.WriteStringUnchecked((XsltConvert.ToDouble(value) == 1d) ? "true" : "false");
                output.WriteEndAttribute();
                text = (XsltConvert.ToDouble(value) == 1d) ? "TRUE" : "FALSE";
            } else if (String.Equals(type, "") || String.Equals(type, "n")) {
                output.WriteStartAttribute("office", "value-type", OfficeNamespace);
                output.WriteStringUnchecked("float");
                output.WriteEndAttribute();
                output.WriteStartAttribute("office", "value", OfficeNamespace);
                output.WriteString(value);
                output.WriteEndAttribute();
                text = value;
            } else {
                output.WriteStartAttribute("office", "value-type", OfficeNamespace);
                output.WriteStringUnchecked("string");
                output.WriteEndAttribute();
                text = value;
            }
        }
        // A cell with neither a string type nor a value gets no text:p and no value type, so it is
        // written as an empty cell.
        if (String.Equals(type, "s") || String.Equals(type, "inlineStr") || hasValue) {
            output.WriteStartElement("text", "p", TextNamespace);
            output.WriteString(text);
            output.WriteEndElement();
        }
        output.WriteEndElement();
    }

    /// <summary>
    /// Template for e:drawing (mode ApplyTemplatesDrawing/ApplyTemplatesDrawingChildren): in the drawing part that its r:id names in sheetRels,
    /// each anchor holding a c:chart (ChartAnchors) becomes a draw:frame placed by its xdr:from
    /// and xdr:to cells (at the default column width 2.258cm and row height 0.452cm, plus the
    /// offsets in EMU; a oneCellAnchor's size is its xdr:ext) with a draw:object for "Object N", N counting on from objects. The frames stand in
    /// one table:shapes; a drawing without charts writes nothing.
    /// </summary>
    private static void WriteChartFrames(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathItem> objects, IList<XPathItem> sheetRels) {
        XPathNavigator idNavigator = default(XPathNavigator);
        XPathNavigator targetNavigator = default(XPathNavigator);
        ElementContentIterator fromIterator = default(ElementContentIterator);
        ElementContentIterator toIterator = default(ElementContentIterator);
        ElementContentIterator cellIterator = default(ElementContentIterator);
        ElementContentIterator extIterator = default(ElementContentIterator);
        XPathNavigator extNavigator = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;

        idNavigator = SyncToNavigator(idNavigator, context);
        // The drawing's relationship id is looked up in the sheet's relationships; an unresolved
        // id or a missing drawing part writes nothing at all, not even table:shapes.
        IList<XPathNavigator> relationships = KeyRelationshipById(runtime, XsltConvert.ToNode(sheetRels), idNavigator.MoveToAttribute(runtime.GetAtomizedName(385), runtime.GetAtomizedName(384)) ? idNavigator.Value : "");
        if (relationships.Count == 0) return;
        targetNavigator = SyncToNavigator(targetNavigator, relationships[0]);
        string target = targetNavigator.MoveToAttribute(runtime.GetAtomizedName(390), runtime.GetAtomizedName(18)) ? targetNavigator.Value : "";
        // Targets are taken relative to the sheet's folder: '../drawings/drawing1.xml' from
        // 'xl/worksheets/' gives 'xl/drawings/drawing1.xml'.
        XPathNavigator drawingPart = runtime.ExternalContext.GetDataSource(PartName(XsltConvert.ToNode(sheetRels), target), MainXslUri);
        if (drawingPart == null) return;
        // The first chart in this drawing becomes object objectsBefore + 1.
        double objectsBefore = XsltConvert.ToDouble(objects);
        double number = 0d;
        foreach (XPathNavigator anchor in ChartAnchors(runtime, drawingPart)) {
            number = (number + 1d);
            // table:shapes is opened only at the first chart, so a drawing without charts leaves
            // no empty element; it is closed after the loop only when number is above 0.
            if (number == 1d) {
                output.WriteStartElement("table", "shapes", TableNamespace);
            }
            // xdr:from and xdr:to: col, colOff, row, rowOff.
            double fromColumn = 0d, fromColumnOffset = 0d, fromRow = 0d, fromRowOffset = 0d;
            double toColumn = 0d, toColumnOffset = 0d, toRow = 0d, toRowOffset = 0d;
            // Missing from or to children, or missing fields, leave 0; a oneCellAnchor therefore
            // has an all-zero 'to' until its ext overrides the size below.
            fromIterator.Create(anchor, runtime.GetAtomizedName(405), runtime.GetAtomizedName(402));
            if (fromIterator.MoveNext()) {
                cellIterator.Create(fromIterator.Current, runtime.GetAtomizedName(407), runtime.GetAtomizedName(402));
                fromColumn = cellIterator.MoveNext() ? XsltConvert.ToDouble(cellIterator.Current.Value) : 0d;
                cellIterator.Create(fromIterator.Current, runtime.GetAtomizedName(408), runtime.GetAtomizedName(402));
                fromColumnOffset = cellIterator.MoveNext() ? XsltConvert.ToDouble(cellIterator.Current.Value) : 0d;
                cellIterator.Create(fromIterator.Current, runtime.GetAtomizedName(40), runtime.GetAtomizedName(402));
                fromRow = cellIterator.MoveNext() ? XsltConvert.ToDouble(cellIterator.Current.Value) : 0d;
                cellIterator.Create(fromIterator.Current, runtime.GetAtomizedName(409), runtime.GetAtomizedName(402));
                fromRowOffset = cellIterator.MoveNext() ? XsltConvert.ToDouble(cellIterator.Current.Value) : 0d;
            }
            toIterator.Create(anchor, runtime.GetAtomizedName(406), runtime.GetAtomizedName(402));
            if (toIterator.MoveNext()) {
                cellIterator.Create(toIterator.Current, runtime.GetAtomizedName(407), runtime.GetAtomizedName(402));
                toColumn = cellIterator.MoveNext() ? XsltConvert.ToDouble(cellIterator.Current.Value) : 0d;
                cellIterator.Create(toIterator.Current, runtime.GetAtomizedName(408), runtime.GetAtomizedName(402));
                toColumnOffset = cellIterator.MoveNext() ? XsltConvert.ToDouble(cellIterator.Current.Value) : 0d;
                cellIterator.Create(toIterator.Current, runtime.GetAtomizedName(40), runtime.GetAtomizedName(402));
                toRow = cellIterator.MoveNext() ? XsltConvert.ToDouble(cellIterator.Current.Value) : 0d;
                cellIterator.Create(toIterator.Current, runtime.GetAtomizedName(409), runtime.GetAtomizedName(402));
                toRowOffset = cellIterator.MoveNext() ? XsltConvert.ToDouble(cellIterator.Current.Value) : 0d;
            }
            // Cells count at a fixed 2.258cm wide and 0.452cm high, and offsets are in EMU at
            // 360000 per cm. Example: from column 1 with offset 0 to column 4 with offset 180000
            // gives 3 * 2.258 + 0.5 = 7.274cm.
            double width = (((toColumn - fromColumn) * 2.258d) + ((toColumnOffset - fromColumnOffset) / 360000d));
            double height = (((toRow - fromRow) * 0.452d) + ((toRowOffset - fromRowOffset) / 360000d));
            // xdr:oneCellAnchor: its size is xdr:ext/@cx and @cy in EMU.
            extIterator.Create(anchor, runtime.GetAtomizedName(419), runtime.GetAtomizedName(402));
            // Only when the anchor has this child does its size replace the from/to size; cx
            // 3600000 gives 10cm.
            if (extIterator.MoveNext()) {
                extNavigator = SyncToNavigator(extNavigator, extIterator.Current);
                width = (XsltConvert.ToDouble(extNavigator.MoveToAttribute(runtime.GetAtomizedName(420), runtime.GetAtomizedName(18)) ? extNavigator.Value : "") / 360000d);
                extNavigator = SyncToNavigator(extNavigator, extIterator.Current);
                height = (XsltConvert.ToDouble(extNavigator.MoveToAttribute(runtime.GetAtomizedName(421), runtime.GetAtomizedName(18)) ? extNavigator.Value : "") / 360000d);
            }
            // Lengths in cm through the "##.###cm" formats.
            output.WriteStartElement("draw", "frame", DrawNamespace);
            output.WriteStartAttribute("svg", "width", SvgNamespace);
            output.WriteStringUnchecked(runtime.XsltFunctions.FormatNumberStatic(width, HorizontalCentimetreFormat(runtime)));
            output.WriteEndAttribute();
            output.WriteStartAttribute("svg", "height", SvgNamespace);
            output.WriteStringUnchecked(runtime.XsltFunctions.FormatNumberStatic(height, VerticalCentimetreFormat(runtime)));
            output.WriteEndAttribute();
            output.WriteStartAttribute("svg", "x", SvgNamespace);
            // The position is the from cell's corner plus its offsets: column 1 and row 2 with no
            // offsets give x 2.258cm and y 0.904cm.
            output.WriteStringUnchecked(runtime.XsltFunctions.FormatNumberStatic(((fromColumn * 2.258d) + (fromColumnOffset / 360000d)), HorizontalCentimetreFormat(runtime)));
            output.WriteEndAttribute();
            output.WriteStartAttribute("svg", "y", SvgNamespace);
            output.WriteStringUnchecked(runtime.XsltFunctions.FormatNumberStatic(((fromRow * 0.452d) + (fromRowOffset / 360000d)), VerticalCentimetreFormat(runtime)));
            output.WriteEndAttribute();
            output.WriteStartElement("draw", "object", DrawNamespace);
            output.WriteStartAttribute("xlink", "href", XlinkNamespace);
            // Example: objectsBefore 2 and the first chart here give './Object 3'. The numbers
            // must stay in step with the count ConvertSheet carries between sheets.
            output.WriteString(String.Concat("./Object ", XsltConvert.ToString((objectsBefore + number))));
            output.WriteEndAttribute();
            output.WriteStartAttribute("xlink", "type", XlinkNamespace);
            output.WriteStringUnchecked("simple");
            output.WriteEndAttribute();
            output.WriteStartAttribute("xlink", "show", XlinkNamespace);
            output.WriteStringUnchecked("embed");
            output.WriteEndAttribute();
            output.WriteStartAttribute("xlink", "actuate", XlinkNamespace);
            output.WriteStringUnchecked("onLoad");
            output.WriteEndAttribute();
            output.WriteEndElement();
            output.WriteEndElement();
        }
        if (number > 0d) {
            output.WriteEndElement();
        }
    }

    /// <summary>
    /// The package name of the part that a Relationship's target names, rels being the
    /// relationships part (its document, named by what follows "oox2odf/" in its URI): a target
    /// starting with "/" names it from the package root; any other is relative to the folder of
    /// the part that owns rels ("xl/" for "xl/_rels/workbook.xml.rels"), each "../" one folder up.
    /// </summary>
    private static string PartName(XPathNavigator rels, string target) {
        // A target from the package root loses its leading slash: '/xl/workbook.xml' becomes
        // 'xl/workbook.xml'.
        if (target.StartsWith("/", StringComparison.Ordinal)) return target.Substring(1);
        // The base URI is unescaped first, so escaped characters such as a space written as %20
        // compare as they appear in the package name.
        string uri = Uri.UnescapeDataString(rels.BaseURI);
        // Everything up to and including 'oox2odf/' is dropped; a URI without it gives an empty
        // folder, so names then start at the package root.
        string folder = XsltFunctions.SubstringAfter(uri, "oox2odf/");
        // The folder is the path before '_rels/': 'xl/_rels/workbook.xml.rels' gives 'xl/', and a
        // path without '_rels/' gives '' through the Math.Max guard.
        folder = folder.Substring(0, Math.Max(folder.LastIndexOf("_rels/", StringComparison.Ordinal), 0));
        // Each '../' removes one trailing folder: 'xl/worksheets/' with '../drawings/d.xml'
        // becomes 'xl/' and 'drawings/d.xml'. Going above the root leaves ''.
        for (; target.StartsWith("../", StringComparison.Ordinal); target = target.Substring(3)) {
            folder = folder.Substring(0, folder.TrimEnd('/').LastIndexOf('/') + 1);
        }
        return String.Concat(folder, target);
    }

    /// <summary>
    /// The name of the relationships part of a part: "xl/worksheets/_rels/sheet1.xml.rels" for
    /// "xl/worksheets/sheet1.xml".
    /// </summary>
    private static string RelsName(string part) {
        // A name without '/' gives -1 here, so the result is '_rels/' plus the whole name plus
        // '.rels'.
        int slash = part.LastIndexOf('/');
        return String.Concat(part.Substring(0, slash + 1), "_rels/", part.Substring(slash + 1), ".rels");
    }

    /// <summary>
    /// The anchors of a drawing part, xdr:wsDr/xdr:twoCellAnchor or xdr:oneCellAnchor, that hold a
    /// c:chart, in document order.
    /// </summary>
    private static List<XPathNavigator> ChartAnchors(XmlQueryRuntime runtime, XPathNavigator drawingPart) {
        ElementContentIterator wsDrIterator = default(ElementContentIterator);
        XPathNavigator anchor = default(XPathNavigator);
        List<XPathNavigator> anchors = new List<XPathNavigator>();
        wsDrIterator.Create(drawingPart, runtime.GetAtomizedName(403), runtime.GetAtomizedName(402));
        while (wsDrIterator.MoveNext()) {
            // One navigator moves across the root's children, so each match is cloned before it is
            // stored; without the clone, every list entry would follow the last move.
            anchor = SyncToNavigator(anchor, wsDrIterator.Current);
            for (bool more = anchor.MoveToFirstChild(); more; more = anchor.MoveToNext()) {
                // Two anchor names qualify, and only anchors in which AnchorChart finds a chart
                // are kept, so anchors holding other content are never counted or numbered.
                if ((runtime.IsQNameEqual(anchor, 404, 402) || runtime.IsQNameEqual(anchor, 418, 402)) && AnchorChart(runtime, anchor) != null) {
                    anchors.Add(anchor.Clone());
                }
            }
        }
        // ConvertSheet's count and WriteChartFrames' numbering both come from this list, so they
        // agree on which anchors are charts.
        return anchors;
    }

    /// <summary>
    /// The c:chart of an anchor (xdr:graphicFrame/a:graphic/a:graphicData/c:chart), or
    /// null when the anchor holds no chart.
    /// </summary>
    private static XPathNavigator AnchorChart(XmlQueryRuntime runtime, XPathNavigator anchor) {
        ElementContentIterator frameIterator = default(ElementContentIterator);
        ElementContentIterator graphicIterator = default(ElementContentIterator);
        ElementContentIterator dataIterator = default(ElementContentIterator);
        ElementContentIterator chartIterator = default(ElementContentIterator);
        // The nested loops try each frame, graphic and graphicData in turn and return at the first
        // chart found, so an anchor is judged by its first chart path alone.
        frameIterator.Create(anchor, runtime.GetAtomizedName(410), runtime.GetAtomizedName(402));
        while (frameIterator.MoveNext()) {
            graphicIterator.Create(frameIterator.Current, runtime.GetAtomizedName(411), runtime.GetAtomizedName(54));
            while (graphicIterator.MoveNext()) {
                dataIterator.Create(graphicIterator.Current, runtime.GetAtomizedName(412), runtime.GetAtomizedName(54));
                while (dataIterator.MoveNext()) {
                    chartIterator.Create(dataIterator.Current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(5));
                    // The result is cloned so it stays on the chart node independently of the
                    // iterator that found it.
                    if (chartIterator.MoveNext()) return chartIterator.Current.Clone();
                }
            }
        }
        return null;
    }
}
