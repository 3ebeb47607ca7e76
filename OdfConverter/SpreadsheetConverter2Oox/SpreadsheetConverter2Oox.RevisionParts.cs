using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Writes one revisionHeaders.xml package entry for each element reached by the four nested
    /// child-name steps in content.xml. If content.xml cannot be loaded, nothing is written.
    /// </summary>
    private static void WriteRevisionHeadersPart(XmlQueryRuntime runtime) {
        ElementContentIterator iter1 = new ElementContentIterator();
        ElementContentIterator iter3 = new ElementContentIterator();
        ElementContentIterator iter5 = new ElementContentIterator();
        ElementContentIterator iter7 = new ElementContentIterator();
        XmlQueryOutput output = runtime.Output;
        // GetDataSource returns null when the document cannot be resolved. The null check below is
        // the only guard against that.
        XPathNavigator node1 = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl");
        if (null != node1) {
            iter1.Create(node1, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (iter1.MoveNext()) {
                XPathNavigator node3 = iter1.Current;
                iter3.Create(node3, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (iter3.MoveNext()) {
                    XPathNavigator node5 = iter3.Current;
                    iter5.Create(node5, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (iter5.MoveNext()) {
                        XPathNavigator node7 = iter5.Current;
                        iter7.Create(node7, runtime.GetAtomizedName(63), runtime.GetAtomizedName(10));
                        while (iter7.MoveNext()) {
                            output.WriteStartElement("pzip", "entry", "urn:lanlebex:xmlns:post-processings:zip");
                            output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
                            output.WriteNamespaceDeclaration("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
                            output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
                            output.WriteStartAttributeUnchecked("pzip", "target", "urn:lanlebex:xmlns:post-processings:zip");
                            output.WriteStringUnchecked("xl/revisions/revisionHeaders.xml");
                            output.WriteEndAttributeUnchecked();
                            // The header body goes inside the entry element, so it must be written
                            // between the target attribute and WriteEndElement.
                            WriteRevisionHeaders(runtime);
                            output.WriteEndElement();
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Starts the revision-log chain at the first child node of each matched element.
    /// </summary>
    private static void WriteRevisionLogParts(XmlQueryRuntime runtime) {
        ElementContentIterator iter1 = new ElementContentIterator();
        ElementContentIterator iter3 = new ElementContentIterator();
        ElementContentIterator iter5 = new ElementContentIterator();
        ElementContentIterator iter7 = new ElementContentIterator();
        ContentIterator iter9 = new ContentIterator();
        XmlQueryOutput output = runtime.Output;
        XPathNavigator node1 = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl");
        if (null != node1) {
            iter1.Create(node1, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (iter1.MoveNext()) {
                XPathNavigator node3 = iter1.Current;
                iter3.Create(node3, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (iter3.MoveNext()) {
                    XPathNavigator node5 = iter3.Current;
                    iter5.Create(node5, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (iter5.MoveNext()) {
                        XPathNavigator node7 = iter5.Current;
                        iter7.Create(node7, runtime.GetAtomizedName(63), runtime.GetAtomizedName(10));
                        while (iter7.MoveNext()) {
                            XPathNavigator node9 = iter7.Current;
                            // Only the very first child node is examined, whatever its type. If
                            // that node is whitespace text or any other name, no revision log is
                            // produced for that element.
                            int seqNumber11 = 0;
                            iter9.Create(node9);
                            while (iter9.MoveNext()) {
                                XPathNavigator node11 = iter9.Current;
                                seqNumber11++;
                                if (seqNumber11 > 1) break;
                                if (seqNumber11 == 1) {
                                    // The name is compared as prefix:local-name. A change element
                                    // bound to a prefix other than "table" does not match.
                                    switch (node11.Prefix.Length == 0 ? node11.LocalName : node11.Prefix + ":" + node11.LocalName) {
                                    case "table:cell-content-change":
                                    case "table:deletion":
                                    case "table:movement":
                                    case "table:insertion":
                                        ApplyTemplatesRevisionLog(runtime, node11);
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
    /// Writes one revisionLog entry for the given change node. If the next sibling node is also a
    /// change, the same method is invoked for it with rId + 1, so consecutive changes are numbered
    /// 1, 2, 3 and so on.
    /// </summary>
    private static void WriteRevisionLogPart(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> rId) {
        FollowingSiblingIterator iter1 = new FollowingSiblingIterator();
        FollowingSiblingIterator iter3 = new FollowingSiblingIterator();
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("pzip", "entry", "urn:lanlebex:xmlns:post-processings:zip");
        output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
        output.WriteNamespaceDeclaration("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
        output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
        output.WriteStartAttributeUnchecked("pzip", "target", "urn:lanlebex:xmlns:post-processings:zip");
        // GenerateId gives a distinct id per node, so every change gets its own revisionLog file
        // name within the package.
        output.WriteStringUnchecked("xl/revisions/revisionLog" + runtime.GenerateId(node) + ".xml");
        output.WriteEndAttributeUnchecked();
        // The log body is written before the entry is closed. The recursion into the next change
        // happens only after the entry ends, so entries are never nested.
        WriteRevisionLog(runtime, node, runtime.TextRtfConstruction(XsltConvert.ToString(rId), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"));
        output.WriteEndElement();
        bool followedByChange = false;
        int seqNumber5 = 0;
        // Only the immediate following sibling node is checked, because the loop breaks after the
        // first one. A text node between two changes ends the chain.
        iter1.Create(node, runtime.GetTypeFilter(XPathNodeType.All));
        while (iter1.MoveNext()) {
            XPathNavigator node3 = iter1.Current;
            seqNumber5++;
            if (seqNumber5 > 1) break;
            if (seqNumber5 == 1) {
                string name3 = node3.Prefix.Length == 0 ? node3.LocalName : node3.Prefix + ":" + node3.LocalName;
                if (name3 == "table:cell-content-change" || name3 == "table:deletion" || name3 == "table:movement" || name3 == "table:insertion") {
                    followedByChange = true;
                    break;
                }
            }
        }
        if (followedByChange) {
            int seqNumber8 = 0;
            iter3.Create(node, runtime.GetTypeFilter(XPathNodeType.All));
            while (iter3.MoveNext()) {
                XPathNavigator node5 = iter3.Current;
                seqNumber8++;
                if (seqNumber8 > 1) break;
                if (seqNumber8 == 1) {
                    switch (node5.Prefix.Length == 0 ? node5.LocalName : node5.Prefix + ":" + node5.LocalName) {
                    case "table:cell-content-change":
                    case "table:deletion":
                    case "table:movement":
                    case "table:insertion":
                        // The id is advanced numerically. For example, rId "4" becomes 5 for the
                        // next change. A non-numeric rId yields NaN.
                        ApplyTemplatesNextRevisionLog(runtime, node5, runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(rId) + 1), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"));
                        break;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Writes userNames.xml with an empty users list. The count must stay "0" because no user
    /// elements are written.
    /// </summary>
    private static void WriteUserNamesPart(XmlQueryRuntime runtime) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("pzip", "entry", "urn:lanlebex:xmlns:post-processings:zip");
        output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
        output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
        output.WriteNamespaceDeclarationUnchecked("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
        output.WriteStartAttributeUnchecked("pzip", "target", "urn:lanlebex:xmlns:post-processings:zip");
        output.WriteStringUnchecked("xl/revisions/userNames.xml");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "users", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
        output.WriteStartAttributeUnchecked("count");
        output.WriteStringUnchecked("0");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        output.WriteEndElement();
    }
    
    /// <summary>
    /// Finds the table whose 1-based position among the matched children equals sheetId, then
    /// starts the cell search from its first matching child. Row and column both start at "0".
    /// </summary>
    private static void WriteSheetCellText(XmlQueryRuntime runtime, XPathNavigator sheetId, XPathNavigator SearchColNum, XPathNavigator SearchRowNum) {
        ElementContentIterator iter1 = new ElementContentIterator();
        ElementContentIterator iter3 = new ElementContentIterator();
        ElementContentIterator iter5 = new ElementContentIterator();
        ElementContentIterator iter7 = new ElementContentIterator();
        ElementContentIterator iter9 = new ElementContentIterator();
        XmlQueryOutput output = runtime.Output;
        XPathNavigator node1 = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl");
        if (null != node1) {
            iter1.Create(node1, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (iter1.MoveNext()) {
                XPathNavigator node3 = iter1.Current;
                iter3.Create(node3, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (iter3.MoveNext()) {
                    XPathNavigator node5 = iter3.Current;
                    iter5.Create(node5, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (iter5.MoveNext()) {
                        XPathNavigator node7 = iter5.Current;
                        int seqNumber9 = 0;
                        iter7.Create(node7, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10));
                        while (iter7.MoveNext()) {
                            XPathNavigator node9 = iter7.Current;
                            seqNumber9++;
                            // Both sides are compared as numbers, so a sheetId of "2" and "2.0"
                            // pick the same table. A non-numeric sheetId matches no table.
                            if (XsltConvert.ToDouble(sheetId.Value) == XsltConvert.ToDouble(seqNumber9)) {
                                int seqNumber11 = 0;
                                iter9.Create(node9, runtime.GetAtomizedName(44), runtime.GetAtomizedName(10));
                                while (iter9.MoveNext()) {
                                    XPathNavigator node11 = iter9.Current;
                                    seqNumber11++;
                                    // Only the first matching child of the chosen table is passed
                                    // on. The rest are reached by walking following siblings.
                                    if (seqNumber11 > 1) break;
                                    if (seqNumber11 == 1) {
                                        ApplyTemplatesCellSearch(runtime, node11, runtime.TextRtfConstruction("0", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction("0", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction(SearchColNum.Value, "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction(SearchRowNum.Value, "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"));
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
    /// Handles one row during the cell search. It scans the row's first cell, then possibly moves
    /// on to the next row.
    /// </summary>
    private static void SearchRowForCellText(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> rowNumber, IList<XPathItem> colNumber, IList<XPathItem> SearchColNum, IList<XPathItem> SearchRowNum) {
        ContentIterator iter1 = new ContentIterator();
        FollowingSiblingIterator iter3 = new FollowingSiblingIterator();
        FollowingSiblingIterator iter5 = new FollowingSiblingIterator();
        XPathNavigator node9 = null;
        XmlQueryOutput output = runtime.Output;
        int seqNumber1 = 0;
        iter1.Create(node);
        while (iter1.MoveNext()) {
            XPathNavigator node3 = iter1.Current;
            // Only the first table:table-cell child is handed to the cell walker, which then moves
            // across the row by following siblings.
            if ((node3.Prefix.Length == 0 ? node3.LocalName : node3.Prefix + ":" + node3.LocalName) == "table:table-cell") {
                seqNumber1++;
                if (seqNumber1 > 1) break;
                if (seqNumber1 == 1) {
                    ApplyTemplatesCellSearchFirstCell(runtime, node3, runtime.TextRtfConstruction("0", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), rowNumber, runtime.TextRtfConstruction(XsltConvert.ToString(SearchColNum), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(SearchRowNum), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"));
                }
            }
        }
        // The row walk continues only while this comparison between the searched row and the
        // current row number holds. Otherwise the recursion stops at this row.
        if (runtime.XsltFunctions.RelationalOperator(5, SearchRowNum, rowNumber)) {
            bool followedByRow = false;
            int seqNumber5 = 0;
            // Moving to the next row requires the immediate following sibling node to be a
            // table:table-row. Any other node in between stops the walk.
            iter3.Create(node, runtime.GetTypeFilter(XPathNodeType.All));
            while (iter3.MoveNext()) {
                XPathNavigator node5 = iter3.Current;
                seqNumber5++;
                if (seqNumber5 > 1) break;
                if (seqNumber5 == 1) {
                    if ((node5.Prefix.Length == 0 ? node5.LocalName : node5.Prefix + ":" + node5.LocalName) == "table:table-row") {
                        followedByRow = true;
                        break;
                    }
                }
            }
            if (followedByRow) {
                int seqNumber8 = 0;
                iter5.Create(node, runtime.GetNameFilter(27));
                while (iter5.MoveNext()) {
                    XPathNavigator node7 = iter5.Current;
                    seqNumber8++;
                    if (seqNumber8 > 1) break;
                    if (seqNumber8 == 1) {
                        string nextRowNumber;
                        node9 = SyncToNavigator(node9, node);
                        // The step is read from this row's attribute, not from the next row. A row
                        // repeated 4 times at row 3 makes the next row 7, and a missing attribute
                        // makes it 4.
                        if (node9.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(10))) {
                            nextRowNumber = XsltConvert.ToString(XsltConvert.ToDouble(rowNumber) + XsltConvert.ToDouble(node9.Value));
                        } else {
                            nextRowNumber = XsltConvert.ToString(XsltConvert.ToDouble(rowNumber) + 1);
                        }
                        ApplyTemplatesCellSearch(runtime, node7, runtime.TextRtfConstruction(nextRowNumber, "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction("0", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(SearchColNum), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(SearchRowNum), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"));
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Handles one cell during the search. When both coordinates match, it emits the cell's text.
    /// Otherwise it steps to the next cell.
    /// </summary>
    private static void SearchCellForCellText(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> colNumber, IList<XPathItem> rowNumber, IList<XPathItem> SearchColNum, IList<XPathItem> SearchRowNum) {
        ElementContentIterator iter1 = new ElementContentIterator();
        FollowingSiblingIterator iter3 = new FollowingSiblingIterator();
        FollowingSiblingIterator iter5 = new FollowingSiblingIterator();
        XPathNavigator node9 = null;
        XmlQueryOutput output = runtime.Output;
        // Both equality tests must hold, so a matching row with a different column writes nothing
        // here.
        if (runtime.XsltFunctions.EqualityOperator(0, rowNumber, SearchRowNum) && runtime.XsltFunctions.EqualityOperator(0, colNumber, SearchColNum)) {
            iter1.Create(node, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
            // Writes only the first matching child's value. An empty string is written when there
            // is none.
            output.WriteString(!iter1.MoveNext() ? "" : iter1.Current.Value);
        }
        if (runtime.XsltFunctions.RelationalOperator(5, SearchRowNum, rowNumber) && runtime.XsltFunctions.RelationalOperator(4, SearchColNum, colNumber)) {
            iter3.Create(node, runtime.GetNameFilter(9));
            if (iter3.MoveNext()) {
                int seqNumber5 = 0;
                iter5.Create(node, runtime.GetTypeFilter(XPathNodeType.All));
                while (iter5.MoveNext()) {
                    XPathNavigator node5 = iter5.Current;
                    string name5 = node5.Prefix.Length == 0 ? node5.LocalName : node5.Prefix + ":" + node5.LocalName;
                    // Covered cells are counted as positions, so merged areas do not shift the
                    // column numbers.
                    if (name5 == "table:table-cell" || name5 == "table:covered-table-cell") {
                        seqNumber5++;
                        if (seqNumber5 > 1) break;
                        if (seqNumber5 == 1) {
                            string nextColNumber;
                            node9 = SyncToNavigator(node9, node);
                            // An attribute that is present but empty is treated like a missing
                            // one. For example, column 2 with a value of 3 gives 5, and with no
                            // usable value gives 3.
                            if (node9.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) && node9.Value != "") {
                                nextColNumber = XsltConvert.ToString(XsltConvert.ToDouble(colNumber) + XsltConvert.ToDouble(node9.Value));
                            } else {
                                nextColNumber = XsltConvert.ToString(XsltConvert.ToDouble(colNumber) + 1);
                            }
                            ApplyTemplatesCellSearch(runtime, node5, runtime.TextRtfConstruction(XsltConvert.ToString(rowNumber), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction(nextColNumber, "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(SearchColNum), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(SearchRowNum), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"));
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Writes an oleObject reference for an embedded object and then handles the next sibling
    /// object.
    /// </summary>
    private static void WriteOleObject(XmlQueryRuntime runtime, XPathNavigator node, double page, IList<XPathItem> sheetId) {
        PrecedingSiblingDocOrderIterator iter1 = new PrecedingSiblingDocOrderIterator();
        ElementContentIterator iter3 = new ElementContentIterator();
        FollowingSiblingIterator iter5 = new FollowingSiblingIterator();
        FollowingSiblingIterator iter7 = new FollowingSiblingIterator();
        XPathNavigator node4 = null;
        StringConcat concat = new StringConcat();
        XmlQueryOutput output = runtime.Output;
        string objectNumber;
        node4 = SyncToNavigator(node4, node);
        // Objects anchored directly in a cell take their number from page. All other objects are
        // numbered by their position among preceding matching siblings.
        if (node4.MoveToParent() && (node4.Prefix.Length == 0 ? node4.LocalName : node4.Prefix + ":" + node4.LocalName) == "table:table-cell") {
            objectNumber = XsltConvert.ToString(page);
        } else {
            int count = 0;
            iter1.Create(node, runtime.GetNameFilter(30));
            while (iter1.MoveNext()) {
                count = count + 1;
            }
            // With 2 matching preceding siblings, the object number is 3, so numbering is 1-based.
            objectNumber = XsltConvert.ToString(XsltConvert.ToDouble(count) + 1);
        }
        XPathNavigator objectIndex = runtime.TextRtfConstruction(objectNumber, "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/ole_objects.xsl");
        output.WriteStartElement("", "oleObject", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
        output.WriteNamespaceDeclarationUnchecked("pzip", "urn:lanlebex:xmlns:post-processings:zip");
        output.WriteNamespaceDeclarationUnchecked("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
        output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
        output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
        output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
        output.WriteNamespaceDeclarationUnchecked("x", "urn:schemas-microsoft-com:office:excel");
        output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
        output.WriteStartAttributeUnchecked("progId");
        output.WriteStringUnchecked("opendocument.WriterDocument.1");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("oleUpdate");
        output.WriteStringUnchecked("OLEUPDATE_ALWAYS");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("link");
        // The link has the form "[n]!" followed by the quoted text, using the same object number
        // as shapeId.
        output.WriteStringUnchecked("[" + objectIndex.Value + "]!" + runtime.TextRtfConstruction("''''", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/ole_objects.xsl").Value);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("shapeId");
        // The shape id is built as sheetId * 1024 + object index. Sheet 2, object 3 gives 2051, so
        // indexes of 1024 or more collide with the next sheet's ids.
        output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(sheetId) * 1024 + XsltConvert.ToDouble(objectIndex.Value)));
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttribute("r", "id", RelationshipsNamespace);
        {
            concat.Clear();
            int seqNumber8 = 0;
            // The relationship id of the object's embedded package is the generate-id of the first
            // matching child. If there is none, the attribute value is empty.
            iter3.Create(node, runtime.GetAtomizedName(59), runtime.GetAtomizedName(53));
            while (iter3.MoveNext()) {
                XPathNavigator node6 = iter3.Current;
                seqNumber8++;
                if (seqNumber8 > 1) break;
                if (seqNumber8 == 1) {
                    concat.Concat(runtime.GenerateId(node6));
                }
            }
            output.WriteString(concat.GetResult());
        }
        output.WriteEndAttribute();
        output.WriteEndElement();
        // Recurses only into the next sibling frame that holds an object, giving it object index
        // + 1. The sequence number passed is always 1 here.
        iter5.Create(node, runtime.GetNameFilter(30));
        if (iter5.MoveNext()) {
            int seqNumber10 = 0;
            int seqNumber11 = 0;
            iter7.Create(node, runtime.GetNameFilter(30));
            while (iter7.MoveNext()) {
                XPathNavigator node10 = iter7.Current;
                if (FrameObject(runtime, node10) == null) continue;
                seqNumber11++;
                if (seqNumber11 > 1) break;
                if (seqNumber11 == 1) {
                    seqNumber10++;
                    ApplyTemplatesNextOleObject(runtime, node10, XsltConvert.ToDouble(seqNumber10), sheetId, runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(objectIndex.Value) + 1), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/ole_objects.xsl"));
                }
            }
        }
    }
}
