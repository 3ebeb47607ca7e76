/*
 * Turns the tracked changes in content.xml into the XML of spreadsheet revision parts.
 * WriteRevisionHeaders walks document, body and spreadsheet and counts the tracked changes to fill
 * the headers element's attributes. It then walks the same changes again and passes each one, with
 * its 1-based place, to ApplyTemplatesRevisionHeader. WriteRevisionLog writes one revisions
 * element for a single change node and picks rcc, rm or rrc by the node's name. Both methods write
 * through runtime.Output. WriteRevisionLog briefly sends that output to a fragment so that
 * WriteColumnLetters can produce column letters, which means each StartRtfConstruction must be
 * ended before anything else is written.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Writes the body of xl/revisions/revisionHeaders.xml: one header per tracked change of
    /// content.xml (cell-content-change, deletion, movement, insertion), in document order, that
    /// mode ApplyTemplatesRevisionHeader writes (WriteRevisionHeader) from the change's place. The guids count the changes: the first header
    /// is "{00000000-0000-0000-0000-000000000001}", and headers carries the last one.
    /// </summary>
    private static void WriteRevisionHeaders(XmlQueryRuntime runtime) {
        // The iterators are structs that are reused. Each Create call resets one onto a new parent
        // element, so one variable can serve every level and both passes.
        ElementContentIterator documentIterator = default(ElementContentIterator), bodyIterator = default(ElementContentIterator), spreadsheetIterator = default(ElementContentIterator);
        ElementContentIterator changesIterator = default(ElementContentIterator);
        ContentIterator changeIterator = default(ContentIterator);
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "headers", MainNamespace);
        output.WriteNamespaceDeclaration("r", RelationshipsNamespace);
        // When content.xml gives no navigator, nothing inside this block runs, and an empty
        // headers element with no guid or count attributes is written.
        XPathNavigator content = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl");
        if (null != content) {
            documentIterator.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                bodyIterator.Create(documentIterator.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (bodyIterator.MoveNext()) {
                    spreadsheetIterator.Create(bodyIterator.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (spreadsheetIterator.MoveNext()) {
                        // The count starts again for each spreadsheet element. It counts only the
                        // four change element names tested below, not every child of the changes
                        // container.
                        int changeCount = 0;
                        changesIterator.Create(spreadsheetIterator.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(10));
                        while (changesIterator.MoveNext()) {
                            // ContentIterator visits every child node, including text and
                            // whitespace, so the test below checks for an element before it
                            // compares names.
                            changeIterator.Create(changesIterator.Current);
                            while (changeIterator.MoveNext()) {
                                if (changeIterator.Current.NodeType == XPathNodeType.Element && (runtime.IsQNameEqual(changeIterator.Current, 42, 10) || runtime.IsQNameEqual(changeIterator.Current, 376, 10) || runtime.IsQNameEqual(changeIterator.Current, 375, 10) || runtime.IsQNameEqual(changeIterator.Current, 377, 10))) {
                                    changeCount++;
                                }
                            }
                        }
                        // XPath number-to-string conversion writes a whole number without a
                        // fraction, so 12 changes gives "12" and not "12.0".
                        string count = XsltConvert.ToString((double)changeCount);
                        output.WriteStartAttributeUnchecked("guid");
                        // The count is padded to twelve digits by adding twelve zeros in front and
                        // keeping everything from XPath position count.Length + 1, which is
                        // 1-based. For count "7" the string "0000000000007" becomes
                        // "000000000007", so the guid is {00000000-0000-0000-0000-000000000007}.
                        // With no changes the count "0" gives all zeros.
                        output.WriteStringUnchecked(String.Concat("{00000000-0000-0000-0000-", XsltFunctions.Substring(String.Concat("000000000000", count), (double)count.Length + 1d), "}"));
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("diskRevisions");
                        output.WriteStringUnchecked("1");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("revisionId");
                        // revisionId equals the change count, which is the place of the last
                        // header written below. The two stay equal only while both passes use the
                        // same filter.
                        output.WriteStringUnchecked(count);
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("version");
                        output.WriteStringUnchecked("2");
                        output.WriteEndAttributeUnchecked();
                        // Each change in mode ApplyTemplatesRevisionHeader: its header (WriteRevisionHeader), numbered by its place.
                        int position = 0;
                        // The second pass reads the same changes container again. Its name test
                        // must match the one in the first pass, or the places would no longer
                        // reach the count written in guid and revisionId.
                        changesIterator.Create(spreadsheetIterator.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(10));
                        while (changesIterator.MoveNext()) {
                            changeIterator.Create(changesIterator.Current);
                            while (changeIterator.MoveNext()) {
                                XPathNavigator change = changeIterator.Current;
                                if (! (change.NodeType == XPathNodeType.Element && (runtime.IsQNameEqual(change, 42, 10) || runtime.IsQNameEqual(change, 376, 10) || runtime.IsQNameEqual(change, 375, 10) || runtime.IsQNameEqual(change, 377, 10)))) {
                                    continue;
                                }
                                position++;
                                // The place is given as a text fragment node because the callee
                                // reads it as a node value. The first change gets "1", which
                                // matches the guid ending in 000000000001.
                                ApplyTemplatesRevisionHeader(runtime, change, runtime.TextRtfConstruction(XsltConvert.ToString((double)position), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl"));
                            }
                        }
                    }
                }
            }
        }
        // Closes headers after every spreadsheet element has been processed, or right away when
        // there is no content.
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes the body of one revision log: revisions with the record of the change node, numbered
    /// rId. A cell-content-change gives an rcc whose oc holds the cell's old content (the number of
    /// a float, percentage or currency of table:previous, else its first text:p) and whose nc
    /// holds its current text, found by WriteSheetCellText. An insertion or
    /// deletion of rows or columns gives an rrc over the whole rows or columns, and a movement an rm
    /// from its source range to its target range. ODF counts sheets, rows and columns from 0:
    /// table:table="0" is sheet 1, and column 1, row 4 is cell B5.
    /// </summary>
    private static void WriteRevisionLog(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator rId) {
        ElementContentIterator addressIterator = default(ElementContentIterator), previousIterator = default(ElementContentIterator), cellIterator = default(ElementContentIterator);
        ElementContentIterator paragraphIterator = default(ElementContentIterator), rangeIterator = default(ElementContentIterator);
        XPathNavigator attribute = default(XPathNavigator);
        XmlQueryItemSequence columnSequence = default(XmlQueryItemSequence);
        StringConcat reference = default(StringConcat);
        XmlQueryOutput output = runtime.Output;
        // The revisions element is always written. It stays empty for a node that matches no
        // branch, and for an insertion or deletion whose type is neither row nor column.
        output.WriteStartElement("", "revisions", MainNamespace);
        output.WriteNamespaceDeclaration("r", RelationshipsNamespace);
        // This branch handles the change kind that becomes an rcc.
        if (runtime.IsQNameEqual(node, 42, 10)) {
            int addressCount = 0;
            // The counter lets the loop body run only for the first address child. A second
            // address breaks out of the loop, so only one rcc is ever written.
            addressIterator.Create(node, runtime.GetAtomizedName(403), runtime.GetAtomizedName(10));
            while (addressIterator.MoveNext()) {
                addressCount = addressCount + 1;
                if (addressCount > 1) {
                    break;
                }
                XPathNavigator address = addressIterator.Current;
                // SyncToNavigator puts the one reusable navigator back on the address before every
                // MoveToAttribute, because a successful move leaves it on the attribute. A missing
                // attribute reads as "".
                attribute = SyncToNavigator(attribute, address);
                XPathNavigator column = runtime.TextRtfConstruction(attribute.MoveToAttribute(runtime.GetAtomizedName(404), runtime.GetAtomizedName(10)) ? attribute.Value : "", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl");
                attribute = SyncToNavigator(attribute, address);
                XPathNavigator row = runtime.TextRtfConstruction(attribute.MoveToAttribute(runtime.GetAtomizedName(405), runtime.GetAtomizedName(10)) ? attribute.Value : "", "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl");
                attribute = SyncToNavigator(attribute, address);
                // The sheet index is shifted by one here. A missing table attribute turns "" into
                // NaN, so sId becomes "NaN".
                XPathNavigator sheet = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(attribute.MoveToAttribute(runtime.GetAtomizedName(11), runtime.GetAtomizedName(10)) ? attribute.Value : "") + 1d), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl");
                // From here until EndRtfConstruction, output is a fragment builder.
                // WriteColumnLetters writes the letters into it, and ending the fragment gives
                // output back and returns the letters as the fragment's value.
                runtime.StartRtfConstruction("file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl", out output);
                columnSequence = XmlQueryItemSequence.CreateOrReuse(columnSequence, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(column.Value), 2, runtime));
                WriteColumnLetters(runtime, columnSequence);
                // Column letters are joined to the 0-based row plus one. Column "0" with row "0"
                // gives "A1".
                XPathNavigator cellReference = runtime.TextRtfConstruction(String.Concat(runtime.EndRtfConstruction(out output).Value, XsltConvert.ToString(XsltConvert.ToDouble(row.Value) + 1d)), "file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl");
                output.WriteStartElement("", "rcc", MainNamespace);
                output.WriteStartAttributeUnchecked("rId");
                output.WriteStringUnchecked(rId.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("sId");
                output.WriteStringUnchecked(sheet.Value);
                output.WriteEndAttributeUnchecked();
                // The old cell: table:previous/table:change-track-table-cell. A float, percentage
                // or currency keeps its office:value as a number; other cells their first text:p.
                string previousText = "", previousValue = "";
                // With no previous element, or no cell inside it, previousText and previousValue
                // both stay "". The oc is then written as an empty inline string.
                previousIterator.Create(node, runtime.GetAtomizedName(406), runtime.GetAtomizedName(10));
                if (previousIterator.MoveNext()) {
                    cellIterator.Create(previousIterator.Current, runtime.GetAtomizedName(407), runtime.GetAtomizedName(10));
                    if (cellIterator.MoveNext()) {
                        paragraphIterator.Create(cellIterator.Current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
                        // Only the string value of the first paragraph is kept. Any later
                        // paragraphs of the old cell are dropped.
                        previousText = ! paragraphIterator.MoveNext() ? "" : paragraphIterator.Current.Value;
                        attribute = SyncToNavigator(attribute, cellIterator.Current);
                        if (IsNumberValueType(attribute.MoveToAttribute(runtime.GetAtomizedName(140), runtime.GetAtomizedName(1)) ? attribute.Value : "")) {
                            attribute = SyncToNavigator(attribute, cellIterator.Current);
                            // A numeric type with no value attribute leaves previousValue as "".
                            // The old cell then falls back to its paragraph text as an inline
                            // string.
                            previousValue = attribute.MoveToAttribute(runtime.GetAtomizedName(382), runtime.GetAtomizedName(1)) ? attribute.Value : "";
                        }
                    }
                }
                // oc and nc differ only in where the content comes from, so one loop writes both.
                for (int cellCount = 0; cellCount < 2; cellCount++) {
                    // Only the old cell can be numeric. The new cell is always written as an
                    // inline string, whatever its content.
                    bool number = (cellCount == 0) && previousValue.Length != 0;
                    output.WriteStartElement("", (cellCount == 0) ? "oc" : "nc", MainNamespace);
                    output.WriteStartAttributeUnchecked("r");
                    output.WriteStringUnchecked(cellReference.Value);
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("t");
                    output.WriteStringUnchecked(number ? "n" : "inlineStr");
                    output.WriteEndAttributeUnchecked();
                    if (number) {
                        output.WriteStartElement("", "v", MainNamespace);
                        output.WriteString(previousValue);
                        output.WriteEndElement();
                        // These two calls close v and then oc. They are needed because continue
                        // skips the shared closing calls at the end of the loop body.
                        output.WriteEndElement();
                        continue;
                    }
                    output.WriteStartElement("", "is", MainNamespace);
                    output.WriteStartElement("", "t", MainNamespace);
                    if (cellCount == 0) {
                        output.WriteString(previousText);
                    } else {
                        // The current text is looked up from the already 1-based sheet and the raw
                        // 0-based column and row fragments, and it is written straight into this t
                        // element.
                        WriteSheetCellText(runtime, sheet, column, row);
                    }
                    // These three calls close t, is and then the oc or nc element.
                    output.WriteEndElement();
                    output.WriteEndElement();
                    output.WriteEndElement();
                }
                // Closes the rcc, which is still open on the shared output after both cells are
                // written.
                output.WriteEndElement();
            }
        } else if (runtime.IsQNameEqual(node, 375, 10)) {
            // This branch handles a movement and writes it as an rm element.
            output.WriteStartElement("", "rm", MainNamespace);
            output.WriteStartAttributeUnchecked("rId");
            output.WriteStringUnchecked(rId.Value);
            output.WriteEndAttributeUnchecked();
            // The first pass writes the source range, the second the target range and its sheet.
            for (int rangeCount = 0; rangeCount < 2; rangeCount++) {
                // Pass 0 reads the source range element and pass 1 the target. A missing element
                // is skipped, so the rm then lacks its source or destination attribute.
                rangeIterator.Create(node, runtime.GetAtomizedName((rangeCount == 0) ? 395 : 60), runtime.GetAtomizedName(10));
                if (! rangeIterator.MoveNext()) {
                    continue;
                }
                XPathNavigator range = rangeIterator.Current;
                // The StringConcat is shared by both passes and must be cleared, or the target
                // reference would follow on from the source reference.
                reference.Clear();
                // Start corner from table:column and table:row, end corner from table:end-column
                // and table:end-row: column 0, row 0 to column 1, row 2 give "A1:B3".
                for (int corner = 0; corner < 2; corner++) {
                    if (corner == 1) {
                        reference.Concat(":");
                    }
                    attribute = SyncToNavigator(attribute, range);
                    runtime.StartRtfConstruction("file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl", out output);
                    // Corner 0 reads the start column and corner 1 the end column. A missing
                    // attribute becomes NaN before it reaches WriteColumnLetters.
                    columnSequence = XmlQueryItemSequence.CreateOrReuse(columnSequence, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(attribute.MoveToAttribute(runtime.GetAtomizedName((corner == 0) ? 388 : 396), runtime.GetAtomizedName(10)) ? attribute.Value : ""), 2, runtime));
                    WriteColumnLetters(runtime, columnSequence);
                    reference.Concat(runtime.EndRtfConstruction(out output).Value);
                    attribute = SyncToNavigator(attribute, range);
                    reference.Concat(XsltConvert.ToString(XsltConvert.ToDouble(attribute.MoveToAttribute(runtime.GetAtomizedName((corner == 0) ? 389 : 397), runtime.GetAtomizedName(10)) ? attribute.Value : "") + 1d));
                }
                // sheetId comes only from the target range and is written before destination. The
                // source range's sheet is never written.
                if (rangeCount == 1) {
                    attribute = SyncToNavigator(attribute, range);
                    output.WriteStartAttributeUnchecked("sheetId");
                    output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(attribute.MoveToAttribute(runtime.GetAtomizedName(11), runtime.GetAtomizedName(10)) ? attribute.Value : "") + 1d));
                    output.WriteEndAttributeUnchecked();
                }
                output.WriteStartAttributeUnchecked((rangeCount == 0) ? "source" : "destination");
                output.WriteStringUnchecked(reference.GetResult());
                output.WriteEndAttributeUnchecked();
            }
            output.WriteEndElement();
        } else {
            attribute = SyncToNavigator(attribute, node);
            // The type attribute decides whether the change covers rows, columns or something
            // else. A missing attribute gives "" and no record.
            string type = attribute.MoveToAttribute(runtime.GetAtomizedName(408), runtime.GetAtomizedName(10)) ? attribute.Value : "";
            // Only rows and columns have a record here; a whole table inserted or deleted has none.
            if (string.Equals(type, "row") || string.Equals(type, "column")) {
                attribute = SyncToNavigator(attribute, node);
                // The position is 0-based, and a missing attribute gives NaN, which then spreads
                // into every part of the reference.
                double position = XsltConvert.ToDouble(attribute.MoveToAttribute(runtime.GetAtomizedName(409), runtime.GetAtomizedName(10)) ? attribute.Value : "");
                attribute = SyncToNavigator(attribute, node);
                // A deletion has no count and takes one row or column, as does an insertion without it.
                double count = attribute.MoveToAttribute(runtime.GetAtomizedName(410), runtime.GetAtomizedName(10)) ? XsltConvert.ToDouble(attribute.Value) : 1d;
                reference.Clear();
                if (string.Equals(type, "row")) {
                    // Rows 4 and 5 (position 3, count 2) give "A4:XFD5".
                    reference.Concat("A");
                    // The end row is position + count, which is the same as (position + 1) + count
                    // − 1.
                    reference.Concat(XsltConvert.ToString(position + 1d));
                    reference.Concat(":XFD");
                    reference.Concat(XsltConvert.ToString(position + count));
                } else {
                    // Column C (position 2, count 1) gives "C1:C1048576".
                    runtime.StartRtfConstruction("file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl", out output);
                    columnSequence = XmlQueryItemSequence.CreateOrReuse(columnSequence, XmlILStorageConverter.DoubleToAtomicValue(position, 2, runtime));
                    WriteColumnLetters(runtime, columnSequence);
                    reference.Concat(runtime.EndRtfConstruction(out output).Value);
                    reference.Concat("1:");
                    runtime.StartRtfConstruction("file:///d:/dev/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/change_tracking.xsl", out output);
                    // The last column is position + count − 1. Position 2 with count 3 gives
                    // columns C to E and the reference "C1:E1048576".
                    columnSequence = XmlQueryItemSequence.CreateOrReuse(columnSequence, XmlILStorageConverter.DoubleToAtomicValue(position + count - 1d, 2, runtime));
                    WriteColumnLetters(runtime, columnSequence);
                    reference.Concat(runtime.EndRtfConstruction(out output).Value);
                    reference.Concat("1048576");
                }
                output.WriteStartElement("", "rrc", MainNamespace);
                output.WriteStartAttributeUnchecked("rId");
                output.WriteStringUnchecked(rId.Value);
                output.WriteEndAttributeUnchecked();
                attribute = SyncToNavigator(attribute, node);
                output.WriteStartAttributeUnchecked("sId");
                // sId is the change node's own table attribute plus one, so a value of "0" gives
                // sheet 1.
                output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(attribute.MoveToAttribute(runtime.GetAtomizedName(11), runtime.GetAtomizedName(10)) ? attribute.Value : "") + 1d));
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("ref");
                output.WriteStringUnchecked(reference.GetResult());
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("action");
                // The name that marks an insertion gives "insertRow" or "insertCol". Any other
                // change that reaches this point gives "deleteRow" or "deleteCol".
                output.WriteStringUnchecked(String.Concat(runtime.IsQNameEqual(node, 377, 10) ? "insert" : "delete", string.Equals(type, "row") ? "Row" : "Col"));
                output.WriteEndAttributeUnchecked();
                output.WriteEndElement();
            }
        }
        // Closes the revisions element, whichever branch ran, including when none wrote anything.
        output.WriteEndElement();
    }
}
