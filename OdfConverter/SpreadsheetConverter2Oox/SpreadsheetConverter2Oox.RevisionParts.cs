/*
 * Writes the change-tracking package entries of an OpenDocument spreadsheet conversion: revision
 * headers, a chain of revision logs and an empty user-names part. It also holds a cell-text lookup
 * and an oleObject writer that are used during that conversion. Every method writes straight into
 * runtime.Output, and each package part is a pzip:entry element whose pzip:target names the path
 * inside the package. Revision logs form a chain: WriteRevisionLogParts starts at the first
 * tracked change, and each WriteRevisionLogPart writes its own part and passes the next sibling
 * change on with rId raised by one. The cell lookup walks rows and cells, keeping running row and
 * column numbers (raised by repeat attributes) until they equal SearchRowNum and SearchColNum.
 * Methods share no fields; each creates its own iterators, and runtime is the only state passed
 * between them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Writes one revisionHeaders.xml package entry for each table:tracked-changes of
    /// office:document-content/office:body/office:spreadsheet in content.xml. If content.xml cannot
    /// be loaded, nothing is written.
    /// </summary>
    private static void WriteRevisionHeadersPart(XmlQueryRuntime runtime) {
        // Each nesting level has its own iterator because an inner iterator is re-created for
        // every node of the level above while the outer iterators keep their place; reusing one
        // iterator across levels would restart the outer walk.
        ElementContentIterator documentIterator = new ElementContentIterator();
        ElementContentIterator bodyIterator = new ElementContentIterator();
        ElementContentIterator spreadsheetIterator = new ElementContentIterator();
        ElementContentIterator changesIterator = new ElementContentIterator();
        XmlQueryOutput output = runtime.Output;
        // content.xml is requested with the same name and base URI as in the other methods of this
        // file, and a null result skips all output.
        XPathNavigator content = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl");
        if (null != content) {
            // Each Create call takes an atomized local name and namespace, so each loop level
            // moves down one element name along the path given in the summary.
            documentIterator.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                XPathNavigator document = documentIterator.Current;
                bodyIterator.Create(document, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (bodyIterator.MoveNext()) {
                    XPathNavigator body = bodyIterator.Current;
                    spreadsheetIterator.Create(body, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (spreadsheetIterator.MoveNext()) {
                        XPathNavigator spreadsheet = spreadsheetIterator.Current;
                        changesIterator.Create(spreadsheet, runtime.GetAtomizedName(63), runtime.GetAtomizedName(10));
                        while (changesIterator.MoveNext()) {
                            // Each match opens its own entry with the same fixed target, so two
                            // matching tracked-changes elements would give two entries for
                            // xl/revisions/revisionHeaders.xml.
                            output.WriteStartElement("pzip", "entry", ZipNamespace);
                            // xlink, text and draw are declared on the entry element, which puts
                            // those prefixes in scope for the content written inside it.
                            output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
                            output.WriteNamespaceDeclaration("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
                            output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
                            output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
                            output.WriteStringUnchecked("xl/revisions/revisionHeaders.xml");
                            output.WriteEndAttributeUnchecked();
                            // The header content is written between the end of the target
                            // attribute and WriteEndElement, so the entry is closed only after
                            // WriteRevisionHeaders returns.
                            WriteRevisionHeaders(runtime);
                            output.WriteEndElement();
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Starts the revision-log chain at the first child node of each table:tracked-changes of
    /// content.xml.
    /// </summary>
    private static void WriteRevisionLogParts(XmlQueryRuntime runtime) {
        ElementContentIterator documentIterator = new ElementContentIterator();
        ElementContentIterator bodyIterator = new ElementContentIterator();
        ElementContentIterator spreadsheetIterator = new ElementContentIterator();
        ElementContentIterator changesIterator = new ElementContentIterator();
        // ContentIterator visits every child node, not only elements. If the first child is a text
        // node, the switch below matches nothing and no chain starts for that tracked-changes
        // element.
        ContentIterator childIterator = new ContentIterator();
        XmlQueryOutput output = runtime.Output;
        XPathNavigator content = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl");
        if (null != content) {
            documentIterator.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                XPathNavigator document = documentIterator.Current;
                bodyIterator.Create(document, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (bodyIterator.MoveNext()) {
                    XPathNavigator body = bodyIterator.Current;
                    spreadsheetIterator.Create(body, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (spreadsheetIterator.MoveNext()) {
                        XPathNavigator spreadsheet = spreadsheetIterator.Current;
                        changesIterator.Create(spreadsheet, runtime.GetAtomizedName(63), runtime.GetAtomizedName(10));
                        while (changesIterator.MoveNext()) {
                            XPathNavigator trackedChanges = changesIterator.Current;
                            // childCount limits the loop to the first child, which it exits at the
                            // second. So at most one chain starts per tracked-changes element, and
                            // later changes are reached only through WriteRevisionLogPart.
                            int childCount = 0;
                            childIterator.Create(trackedChanges);
                            while (childIterator.MoveNext()) {
                                XPathNavigator firstChild = childIterator.Current;
                                childCount++;
                                if (childCount > 1) break;
                                if (childCount == 1) {
                                    // The qualified name is built from prefix and local name, so a
                                    // change element must use the table prefix literally; the same
                                    // namespace under another prefix is not matched.
                                    switch (firstChild.Prefix.Length == 0 ? firstChild.LocalName : firstChild.Prefix + ":" + firstChild.LocalName) {
                                    case "table:cell-content-change":
                                    case "table:deletion":
                                    case "table:movement":
                                    case "table:insertion":
                                        // Only the first change is handed to the template here;
                                        // the rest of the chain continues from that call one
                                        // sibling at a time.
                                        ApplyTemplatesRevisionLog(runtime, firstChild);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Writes the xl/revisions/revisionLogN.xml entry for one tracked change, where N is the
    /// generated id of node, and passes rId to WriteRevisionLog as the revision id. When the very
    /// next sibling is another change, it goes on to that change with rId + 1.
    /// </summary>
    private static void WriteRevisionLogPart(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> rId) {
        FollowingSiblingIterator siblingCheck = new FollowingSiblingIterator();
        FollowingSiblingIterator siblingIterator = new FollowingSiblingIterator();
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("pzip", "entry", ZipNamespace);
        output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
        output.WriteNamespaceDeclaration("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
        output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
        output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
        // GenerateId gives each node its own id within the run, so each change in the chain gets a
        // separate file name.
        output.WriteStringUnchecked("xl/revisions/revisionLog" + runtime.GenerateId(node) + ".xml");
        output.WriteEndAttributeUnchecked();
        // rId arrives as an item sequence. It is flattened to its string value and wrapped in a
        // text result-tree fragment, because WriteRevisionLog takes a navigator.
        WriteRevisionLog(runtime, node, runtime.TextRtfConstruction(XsltConvert.ToString(rId), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"));
        output.WriteEndElement();
        // followedByChange is set only from the immediate next sibling node of any type. A text or
        // comment node between two changes therefore ends the chain at this part.
        bool followedByChange = false;
        int siblingCount = 0;
        siblingCheck.Create(node, runtime.GetTypeFilter(XPathNodeType.All));
        while (siblingCheck.MoveNext()) {
            XPathNavigator sibling = siblingCheck.Current;
            siblingCount++;
            if (siblingCount > 1) break;
            if (siblingCount == 1) {
                string siblingName = sibling.Prefix.Length == 0 ? sibling.LocalName : sibling.Prefix + ":" + sibling.LocalName;
                if (siblingName == "table:cell-content-change" || siblingName == "table:deletion" || siblingName == "table:movement" || siblingName == "table:insertion") {
                    followedByChange = true;
                    break;
                }
            }
        }
        if (followedByChange) {
            int nextCount = 0;
            // This second pass reads that same first sibling again, to obtain a navigator on it
            // for the call.
            siblingIterator.Create(node, runtime.GetTypeFilter(XPathNodeType.All));
            while (siblingIterator.MoveNext()) {
                XPathNavigator nextChange = siblingIterator.Current;
                nextCount++;
                if (nextCount > 1) break;
                if (nextCount == 1) {
                    switch (nextChange.Prefix.Length == 0 ? nextChange.LocalName : nextChange.Prefix + ":" + nextChange.LocalName) {
                    case "table:cell-content-change":
                    case "table:deletion":
                    case "table:movement":
                    case "table:insertion":
                        // The id is raised as a number: rId "3" gives 3 + 1 = 4, written back as
                        // "4". A non-numeric rId converts to NaN, and NaN + 1 stays NaN.
                        ApplyTemplatesNextRevisionLog(runtime, nextChange, runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(rId) + 1), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"));
                        break;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Writes xl/revisions/userNames.xml holding a users element with count fixed at "0" and no
    /// children. The method reads no input, so this part is the same for every document.
    /// </summary>
    private static void WriteUserNamesPart(XmlQueryRuntime runtime) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("pzip", "entry", ZipNamespace);
        output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
        output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
        output.WriteNamespaceDeclarationUnchecked("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
        output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
        output.WriteStringUnchecked("xl/revisions/userNames.xml");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "users", MainNamespace);
        output.WriteStartAttributeUnchecked("count");
        output.WriteStringUnchecked("0");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        output.WriteEndElement();
    }
    
    /// <summary>
    /// Starts the search for one cell's text. It finds the sheet whose 1-based position among the
    /// matched children of the spreadsheet equals sheetId, then hands that sheet's first matched
    /// row to the cell search. SearchColNum and SearchRowNum are carried unchanged through every
    /// later step.
    /// </summary>
    private static void WriteSheetCellText(XmlQueryRuntime runtime, XPathNavigator sheetId, XPathNavigator SearchColNum, XPathNavigator SearchRowNum) {
        ElementContentIterator documentIterator = new ElementContentIterator();
        ElementContentIterator bodyIterator = new ElementContentIterator();
        ElementContentIterator spreadsheetIterator = new ElementContentIterator();
        ElementContentIterator tableIterator = new ElementContentIterator();
        ElementContentIterator rowIterator = new ElementContentIterator();
        XmlQueryOutput output = runtime.Output;
        XPathNavigator content = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl");
        if (null != content) {
            documentIterator.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                XPathNavigator document = documentIterator.Current;
                bodyIterator.Create(document, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (bodyIterator.MoveNext()) {
                    XPathNavigator body = bodyIterator.Current;
                    spreadsheetIterator.Create(body, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (spreadsheetIterator.MoveNext()) {
                        XPathNavigator spreadsheet = spreadsheetIterator.Current;
                        // tablePosition counts only the children this iterator matches, so it is
                        // the sheet's ordinal: sheetId "2" selects the second one.
                        int tablePosition = 0;
                        tableIterator.Create(spreadsheet, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10));
                        while (tableIterator.MoveNext()) {
                            XPathNavigator sheet = tableIterator.Current;
                            tablePosition++;
                            // Both sides are compared as numbers, so "2" and "2.0" pick the same
                            // sheet. A non-numeric sheetId becomes NaN, equals no position and
                            // produces no output.
                            if (XsltConvert.ToDouble(sheetId.Value) == XsltConvert.ToDouble(tablePosition)) {
                                int rowCount = 0;
                                rowIterator.Create(sheet, runtime.GetAtomizedName(44), runtime.GetAtomizedName(10));
                                while (rowIterator.MoveNext()) {
                                    XPathNavigator firstRow = rowIterator.Current;
                                    rowCount++;
                                    // rowCount exits at the second row, so the search always
                                    // enters at the first matched row and later rows are reached
                                    // by stepping from row to row.
                                    if (rowCount > 1) break;
                                    if (rowCount == 1) {
                                        // The arguments are node, current row, current column,
                                        // searched column and searched row. Row and column both
                                        // start at 0 for the first row and its first cell.
                                        ApplyTemplatesCellSearch(runtime, firstRow, runtime.TextRtfConstruction("0", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction("0", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction(SearchColNum.Value, "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction(SearchRowNum.Value, "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Handles one row of the cell search. It passes the row's first table:table-cell to the
    /// first-cell template with column "0" and the current row number. When the relational test of
    /// SearchRowNum against rowNumber holds, it then moves to the next row with the row number
    /// raised. This method takes rowNumber before colNumber, the reverse of SearchCellForCellText.
    /// </summary>
    private static void SearchRowForCellText(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> rowNumber, IList<XPathItem> colNumber, IList<XPathItem> SearchColNum, IList<XPathItem> SearchRowNum) {
        ContentIterator cellIterator = new ContentIterator();
        FollowingSiblingIterator siblingCheck = new FollowingSiblingIterator();
        FollowingSiblingIterator nextRowIterator = new FollowingSiblingIterator();
        XPathNavigator repeatAttribute = null;
        XmlQueryOutput output = runtime.Output;
        int cellCount = 0;
        // All child nodes are visited; the name test skips everything but table:table-cell, and
        // cellCount stops after the first such cell, so each row starts only one cell chain.
        cellIterator.Create(node);
        while (cellIterator.MoveNext()) {
            XPathNavigator cell = cellIterator.Current;
            if ((cell.Prefix.Length == 0 ? cell.LocalName : cell.Prefix + ":" + cell.LocalName) == "table:table-cell") {
                cellCount++;
                if (cellCount > 1) break;
                if (cellCount == 1) {
                    ApplyTemplatesCellSearchFirstCell(runtime, cell, runtime.TextRtfConstruction("0", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), rowNumber, runtime.TextRtfConstruction(XsltConvert.ToString(SearchColNum), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(SearchRowNum), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"));
                }
            }
        }
        // This test runs after the row's cell chain has already been written, so any cell text
        // from this row comes before the output of later rows.
        if (runtime.XsltFunctions.RelationalOperator(5, SearchRowNum, rowNumber)) {
            bool followedByRow = false;
            int siblingCount = 0;
            // Again only the immediate next sibling node of any type is tested, and the walk
            // continues only if that node is a table:table-row.
            siblingCheck.Create(node, runtime.GetTypeFilter(XPathNodeType.All));
            while (siblingCheck.MoveNext()) {
                XPathNavigator sibling = siblingCheck.Current;
                siblingCount++;
                if (siblingCount > 1) break;
                if (siblingCount == 1) {
                    if ((sibling.Prefix.Length == 0 ? sibling.LocalName : sibling.Prefix + ":" + sibling.LocalName) == "table:table-row") {
                        followedByRow = true;
                        break;
                    }
                }
            }
            if (followedByRow) {
                int nextRowCount = 0;
                // The next row itself is then taken as the first following sibling accepted by the
                // name filter.
                nextRowIterator.Create(node, runtime.GetNameFilter(27));
                while (nextRowIterator.MoveNext()) {
                    XPathNavigator nextRow = nextRowIterator.Current;
                    nextRowCount++;
                    if (nextRowCount > 1) break;
                    if (nextRowCount == 1) {
                        string nextRowNumber;
                        // repeatAttribute is synced to node, so the repeat value comes from the
                        // current row, not from the next one.
                        repeatAttribute = SyncToNavigator(repeatAttribute, node);
                        if (repeatAttribute.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(10))) {
                            // A repeated row spans several row numbers: rowNumber 4 with a repeat
                            // value of "3" gives 4 + 3 = 7 for the next row. Without the attribute
                            // it is 4 + 1 = 5.
                            nextRowNumber = XsltConvert.ToString(XsltConvert.ToDouble(rowNumber) + XsltConvert.ToDouble(repeatAttribute.Value));
                        } else {
                            nextRowNumber = XsltConvert.ToString(XsltConvert.ToDouble(rowNumber) + 1);
                        }
                        // The next row starts again at column "0", with the same searched
                        // coordinates.
                        ApplyTemplatesCellSearch(runtime, nextRow, runtime.TextRtfConstruction(nextRowNumber, "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction("0", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(SearchColNum), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(SearchRowNum), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"));
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Handles one cell. It writes the cell's text when both counters equal the searched
    /// coordinates. Then, while the relational tests on row and column hold, it steps to the next
    /// cell with the column number raised. colNumber comes before rowNumber in this signature.
    /// </summary>
    private static void SearchCellForCellText(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> colNumber, IList<XPathItem> rowNumber, IList<XPathItem> SearchColNum, IList<XPathItem> SearchRowNum) {
        ElementContentIterator paragraphIterator = new ElementContentIterator();
        FollowingSiblingIterator nextCellCheck = new FollowingSiblingIterator();
        FollowingSiblingIterator siblingIterator = new FollowingSiblingIterator();
        XPathNavigator repeatAttribute = null;
        XmlQueryOutput output = runtime.Output;
        // Both equality tests must hold, so a matching column in another row writes nothing.
        if (runtime.XsltFunctions.EqualityOperator(0, rowNumber, SearchRowNum) && runtime.XsltFunctions.EqualityOperator(0, colNumber, SearchColNum)) {
            paragraphIterator.Create(node, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
            // Only the string value of the first child found by paragraphIterator is written. A
            // cell without one writes an empty string, and later paragraphs of the same cell are
            // left out.
            output.WriteString(!paragraphIterator.MoveNext() ? "" : paragraphIterator.Current.Value);
        }
        // This runs after the text is written, so a match does not by itself stop the walk; going
        // on depends only on these two comparisons.
        if (runtime.XsltFunctions.RelationalOperator(5, SearchRowNum, rowNumber) && runtime.XsltFunctions.RelationalOperator(4, SearchColNum, colNumber)) {
            // nextCellCheck only tests that some following sibling passes the name filter. The
            // loop below then takes the first sibling that is a table:table-cell or
            // table:covered-table-cell, skipping other nodes such as whitespace text, so covered
            // cells count as columns.
            nextCellCheck.Create(node, runtime.GetNameFilter(9));
            if (nextCellCheck.MoveNext()) {
                int cellCount = 0;
                siblingIterator.Create(node, runtime.GetTypeFilter(XPathNodeType.All));
                while (siblingIterator.MoveNext()) {
                    XPathNavigator sibling = siblingIterator.Current;
                    string siblingName = sibling.Prefix.Length == 0 ? sibling.LocalName : sibling.Prefix + ":" + sibling.LocalName;
                    if (siblingName == "table:table-cell" || siblingName == "table:covered-table-cell") {
                        cellCount++;
                        if (cellCount > 1) break;
                        if (cellCount == 1) {
                            string nextColNumber;
                            repeatAttribute = SyncToNavigator(repeatAttribute, node);
                            // The current cell's repeat attribute raises the column: colNumber 2
                            // with a value of "4" gives 6. A missing or empty value raises it by
                            // 1.
                            if (repeatAttribute.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) && repeatAttribute.Value != "") {
                                nextColNumber = XsltConvert.ToString(XsltConvert.ToDouble(colNumber) + XsltConvert.ToDouble(repeatAttribute.Value));
                            } else {
                                nextColNumber = XsltConvert.ToString(XsltConvert.ToDouble(colNumber) + 1);
                            }
                            // rowNumber is passed on unchanged, since the walk stays in the same
                            // row.
                            ApplyTemplatesCellSearch(runtime, sibling, runtime.TextRtfConstruction(XsltConvert.ToString(rowNumber), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction(nextColNumber, "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(SearchColNum), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(SearchRowNum), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"));
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Writes one oleObject element for a frame node and then goes on to a later sibling frame that
    /// holds an object. The object index comes from page when the frame's parent is a
    /// table:table-cell. Otherwise it comes from the frame's position among preceding sibling
    /// frames. That index feeds both the link text and shapeId.
    /// </summary>
    private static void WriteOleObject(XmlQueryRuntime runtime, XPathNavigator node, double page, IList<XPathItem> sheetId) {
        PrecedingSiblingDocOrderIterator precedingFrames = new PrecedingSiblingDocOrderIterator();
        ElementContentIterator objectIterator = new ElementContentIterator();
        FollowingSiblingIterator nextFrameCheck = new FollowingSiblingIterator();
        FollowingSiblingIterator nextFrameIterator = new FollowingSiblingIterator();
        XPathNavigator parentNav = null;
        StringConcat concat = new StringConcat();
        XmlQueryOutput output = runtime.Output;
        string objectNumber;
        parentNav = SyncToNavigator(parentNav, node);
        // MoveToParent moves parentNav, not node. If node has no parent, or its parent is not a
        // cell, the counting branch is used.
        if (parentNav.MoveToParent() && (parentNav.Prefix.Length == 0 ? parentNav.LocalName : parentNav.Prefix + ":" + parentNav.LocalName) == "table:table-cell") {
            objectNumber = XsltConvert.ToString(page);
        } else {
            int count = 0;
            // count includes every preceding sibling that passes the name filter, whether or not
            // it holds an object: two such siblings give object number 3.
            precedingFrames.Create(node, runtime.GetNameFilter(30));
            while (precedingFrames.MoveNext()) {
                count = count + 1;
            }
            objectNumber = XsltConvert.ToString(XsltConvert.ToDouble(count) + 1);
        }
        // objectIndex is a text fragment. Its Value is used as a string in link and is converted
        // back to a number for shapeId and for the next frame's index.
        XPathNavigator objectIndex = runtime.TextRtfConstruction(objectNumber, OleObjectsXslUri);
        output.WriteStartElement("", "oleObject", MainNamespace);
        output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
        output.WriteNamespaceDeclarationUnchecked("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
        output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
        output.WriteNamespaceDeclarationUnchecked("v", VmlNamespace);
        output.WriteNamespaceDeclarationUnchecked("o", VmlOfficeNamespace);
        output.WriteNamespaceDeclarationUnchecked("x", VmlExcelNamespace);
        output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
        output.WriteStartAttributeUnchecked("progId");
        output.WriteStringUnchecked("opendocument.WriterDocument.1");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("oleUpdate");
        output.WriteStringUnchecked("OLEUPDATE_ALWAYS");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("link");
        // link is the bracketed index followed by "!" and the text of a fixed string fragment;
        // index 3 starts the value with "[3]!".
        output.WriteStringUnchecked("[" + objectIndex.Value + "]!" + runtime.TextRtfConstruction("''''", OleObjectsXslUri).Value);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("shapeId");
        // shapeId gives each sheet a block of 1024 ids: sheetId 2 with object index 3 gives 2 *
        // 1024 + 3 = 2051. An index of 1024 or more would reach the next sheet's block.
        output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(sheetId) * 1024 + XsltConvert.ToDouble(objectIndex.Value)));
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttribute("r", "id", RelationshipsNamespace);
        {
            // concat is cleared before the r:id value is built. The result is written with
            // WriteString between WriteStartAttribute and WriteEndAttribute, so it becomes the
            // attribute value.
            concat.Clear();
            int objectCount = 0;
            // The relationship id of the object's embedded package is the generate-id of the first
            // matching child. If there is none, the attribute value is empty.
            objectIterator.Create(node, runtime.GetAtomizedName(59), runtime.GetAtomizedName(53));
            while (objectIterator.MoveNext()) {
                XPathNavigator embeddedObject = objectIterator.Current;
                objectCount++;
                if (objectCount > 1) break;
                if (objectCount == 1) {
                    concat.Concat(runtime.GenerateId(embeddedObject));
                }
            }
            output.WriteString(concat.GetResult());
        }
        output.WriteEndAttribute();
        output.WriteEndElement();
        // Recurses only into the next sibling frame that holds an object, giving it object index
        // + 1. The sequence number passed is always 1 here.
        nextFrameCheck.Create(node, runtime.GetNameFilter(30));
        if (nextFrameCheck.MoveNext()) {
            int framePosition = 0;
            int frameCount = 0;
            // nextFrameCheck only shows that some following frame exists; this second iterator
            // walks those frames in order to find one with an object.
            nextFrameIterator.Create(node, runtime.GetNameFilter(30));
            while (nextFrameIterator.MoveNext()) {
                XPathNavigator nextFrame = nextFrameIterator.Current;
                // Frames for which FrameObject returns null are skipped without being counted, so
                // the call goes to the first later frame that has an object, which need not be the
                // next frame.
                if (FrameObject(runtime, nextFrame) == null) continue;
                frameCount++;
                if (frameCount > 1) break;
                if (frameCount == 1) {
                    framePosition++;
                    ApplyTemplatesNextOleObject(runtime, nextFrame, XsltConvert.ToDouble(framePosition), sheetId, runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(objectIndex.Value) + 1), OleObjectsXslUri));
                }
            }
        }
    }
}
