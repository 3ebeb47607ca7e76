/*
 * Builds the text of workbook defined-name references from spreadsheet tables read through XPath
 * navigators. PrintTitleRowsRange and PrintTitleColumnsRange each produce one quoted-sheet
 * absolute range. To do so they capture helper output, such as a start position, a cleaned sheet
 * name or a header count, into temporary result trees and read it back as text or as a number.
 * RowNumberAfterSiblingRows and ColumnNumberAfterSiblingColumns find a start position by recursing
 * along following siblings and summing repeat attributes. The range-source methods walk a table
 * row by row and cell by cell, passing running column and row numbers as text through
 * ApplyTemplates calls. WriteCellRangeSourceNames emits a definedName element for each range child
 * of a cell.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Writes a row range "'Sheet'!$first:$last" to the caller's output. first comes from
    /// RowNumberAfterSiblingRows, and last is first plus the number captured from
    /// WriteHeaderRowCount minus one. Example: first 3 and count 2 give "'Sheet'!$3:$4".
    /// </summary>
    private static void PrintTitleRowsRange(XmlQueryRuntime runtime, XPathNavigator table, double sheetNumber) {
        DescendantIterator rowIterator = default(DescendantIterator);
        StringConcat reference = default(StringConcat);
        XPathNavigator nameAttribute = default(XPathNavigator);
        ElementContentIterator headerRowsIterator = default(ElementContentIterator), headerRowIterator = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        // Holds on to the caller's writer. Each StartRtfConstruction below repoints output at a
        // temporary tree, so the finished reference is written through resultOutput instead.
        XmlQueryOutput resultOutput = output;
        // Captures whatever RowNumberAfterSiblingRows writes as text, instead of sending it to the
        // result.
        runtime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
        int rowCount = 0;
        // Only the first table:table-row descendant is used; the loop stops as soon as a second one
        // appears, so later matches never reach RowNumberAfterSiblingRows.
        rowIterator.Create(table, runtime.GetNameFilter(27), false);
        while (true) {
            if (! rowIterator.MoveNext()) {
                break;
            }
            rowCount = rowCount + 1;
            if (rowCount > 1) {
                break;
            }
            if (rowCount == 1) {
                // The sum starts at 0. If the matched node's qualified name is not
                // table:table-row, the callee writes 1 at once. If it is a row with no following
                // sibling, the callee writes nothing.
                RowNumberAfterSiblingRows(runtime, rowIterator.Current, 0d);
            }
        }
        XPathNavigator startRowRtf = runtime.EndRtfConstruction(out output);
        // An empty capture, as from a row with no following sibling, falls back to row 1.
        XPathNavigator startRow = runtime.TextRtfConstruction((!string.Equals(startRowRtf.Value, "")) ? startRowRtf.Value : "1", "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");
        // reference is a reused struct, so it is cleared before the pieces below are appended.
        reference.Clear();
        runtime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
        // The sheet part is wrapped in single quotes so it stays one token in the reference even
        // when the name holds spaces.
        output.WriteStringUnchecked("\'");
        // nameAttribute is repositioned on the table before MoveToAttribute is tried. A table
        // without the attribute yields an empty name before cleanup.
        nameAttribute = SyncToNavigator(nameAttribute, table);
        // The sheet name has the characters * \ / [ ] : ' ? removed and is cut to at most 31
        // characters before UniqueSheetName sees it, so the quoted name matches the name limits of the target
        // workbook format.
        UniqueSheetName(runtime, table, runtime.TextRtfConstruction(XsltFunctions.Substring(XsltFunctions.Translate((! nameAttribute.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10))) ? "" : nameAttribute.Value, "*\\/[]:\'?", ""), 1d, 31d), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(sheetNumber), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
        output.WriteStringUnchecked("\'");
        // Ending the capture puts output back to the writer in use before it started. The captured
        // text, quotes included, becomes the sheet part of the reference.
        reference.Concat(runtime.EndRtfConstruction(out output).Value);
        // The dollar signs make both row numbers absolute.
        reference.Concat("!$");
        reference.Concat(startRow.Value);
        reference.Concat(":$");
        // Parsed here so the end row can be computed after the header count is captured. startRow
        // is not empty at this point because of the fallback above.
        double firstRow = XsltConvert.ToDouble(startRow.Value);
        // This capture collects the text of every WriteHeaderRowCount call made by the nested
        // loops below.
        runtime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
        // The nested loops hand WriteHeaderRowCount only the first table:table-row of each table:table-header-rows;
        // the text WriteHeaderRowCount writes across every group is read as a single number below.
        headerRowsIterator.Create(table, runtime.GetAtomizedName(14), runtime.GetAtomizedName(10));
        while (headerRowsIterator.MoveNext()) {
            // The position counter restarts for each outer match, so each outer match leads to at
            // most one WriteHeaderRowCount call.
            int headerRowPosition = 0;
            headerRowIterator.Create(headerRowsIterator.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(10));
            while (headerRowIterator.MoveNext()) {
                headerRowPosition = headerRowPosition + 1;
                if (headerRowPosition > 1) {
                    break;
                }
                if (headerRowPosition == 1) {
                    WriteHeaderRowCount(runtime, headerRowIterator.Current, 0d);
                }
            }
        }
        // If nothing was captured, the empty text converts to NaN under XPath number rules, and
        // that carries into the written end row. Example: first 1 and count 4 give 4.
        reference.Concat(XsltConvert.ToString(firstRow + XsltConvert.ToDouble(runtime.EndRtfConstruction(out output).Value) - 1d));
        // The finished string goes to the writer saved before any capture began.
        resultOutput.WriteString(reference.GetResult());
    }

    /// <summary>
    /// Builds a column range reference "'Sheet'!$X:$Y" for the table. Unlike PrintTitleRowsRange, it does not fall
    /// back to a default when nothing is captured.
    /// </summary>
    private static void PrintTitleColumnsRange(XmlQueryRuntime runtime, XPathNavigator table, double sheetNumber) {
        ContentIterator childIterator = default(ContentIterator);
        StringConcat reference = default(StringConcat);
        XPathNavigator nameAttribute = default(XPathNavigator);
        XmlQueryItemSequence startSequence = default(XmlQueryItemSequence), endSequence = default(XmlQueryItemSequence);
        ElementContentIterator headerColumnsIterator = default(ElementContentIterator), headerColumnIterator = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        output.StartElementContentUnchecked();
        // Same reason as in PrintTitleRowsRange: later captures repoint output, so the result
        // writer is saved here.
        XmlQueryOutput resultOutput = output;
        runtime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
        int childCount = 0;
        // Children of every node kind are visited. A text node ahead of the first column has an
        // empty qualified name, so it is passed on and gives start column 1.
        childIterator.Create(table);
        while (true) {
            if (! childIterator.MoveNext()) {
                break;
            }
            // Only the first child that is not office:forms is passed to ColumnNumberAfterSiblingColumns, so a leading forms
            // element does not move the start column.
            if (! string.Equals(((childIterator.Current.Prefix.Length != 0) ? string.Concat(childIterator.Current.Prefix, ":", childIterator.Current.LocalName) : childIterator.Current.LocalName), "office:forms")) {
                childCount = childCount + 1;
                if (childCount > 1) {
                    break;
                }
                if (childCount == 1) {
                    ColumnNumberAfterSiblingColumns(runtime, childIterator.Current, 0d);
                }
            }
        }
        // startColumnRtf is read twice below: once shifted down by one for the start letters, and
        // once unshifted as firstColumn for the end sum.
        XPathNavigator startColumnRtf = runtime.EndRtfConstruction(out output);
        reference.Clear();
        runtime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
        output.WriteStringUnchecked("\'");
        nameAttribute = SyncToNavigator(nameAttribute, table);
        // Same cleanup and 31-character cut as in PrintTitleRowsRange, so both ranges name the
        // sheet the same way for the same table and sheetNumber.
        UniqueSheetName(runtime, table, runtime.TextRtfConstruction(XsltFunctions.Substring(XsltFunctions.Translate((! nameAttribute.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10))) ? "" : nameAttribute.Value, "*\\/[]:\'?", ""), 1d, 31d), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(sheetNumber), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
        output.WriteStringUnchecked("\'");
        reference.Concat(runtime.EndRtfConstruction(out output).Value);
        // Only column letters follow each dollar sign and no row numbers are written, so the
        // reference spans whole columns.
        reference.Concat("!$");
        runtime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
        // WriteColumnLetters gets a zero-based value, so one is subtracted from the one-based start column.
        // Example: start column 1 is passed as 0.
        startSequence = XmlQueryItemSequence.CreateOrReuse(startSequence, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(startColumnRtf.Value) - 1d, 2, runtime));
        WriteColumnLetters(runtime, startSequence);
        // The letters for the start column close this capture and become the first half of the
        // range.
        reference.Concat(runtime.EndRtfConstruction(out output).Value);
        reference.Concat(":$");
        runtime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
        // firstColumn keeps the one-based start for the end-column sum below.
        double firstColumn = XsltConvert.ToDouble(startColumnRtf.Value);
        runtime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
        // Header column counts are gathered the same way as header row counts: at most one
        // WriteHeaderColumnCount call per outer match, all written into one capture.
        headerColumnsIterator.Create(table, runtime.GetAtomizedName(291), runtime.GetAtomizedName(10));
        while (headerColumnsIterator.MoveNext()) {
            int headerColumnPosition = 0;
            headerColumnIterator.Create(headerColumnsIterator.Current, runtime.GetAtomizedName(134), runtime.GetAtomizedName(10));
            while (headerColumnIterator.MoveNext()) {
                headerColumnPosition = headerColumnPosition + 1;
                if (headerColumnPosition > 1) {
                    break;
                }
                if (headerColumnPosition == 1) {
                    WriteHeaderColumnCount(runtime, headerColumnIterator.Current, 0d);
                }
            }
        }
        // The end column is first + count - 2. The -1 is the zero-based shift for WriteColumnLetters, and the
        // other -1 makes the range inclusive. Example: first 2 and count 3 give 3 before WriteColumnLetters.
        endSequence = XmlQueryItemSequence.CreateOrReuse(endSequence, XmlILStorageConverter.DoubleToAtomicValue(firstColumn + XsltConvert.ToDouble(runtime.EndRtfConstruction(out output).Value) - 2d, 2, runtime));
        WriteColumnLetters(runtime, endSequence);
        // The text of the outer capture, which holds the end column letters, completes the
        // reference.
        reference.Concat(runtime.EndRtfConstruction(out output).Value);
        resultOutput.WriteStringUnchecked(reference.GetResult());
    }

    /// <summary>
    /// Recursively walks siblings starting at node, adding each row's repeat count to rowCount, and
    /// writes rowCount + 1 when it reaches a node that is not a row. Example: rows repeated 2 and then
    /// 3, followed by a non-row, give 6. Recursion depth grows with the number of siblings.
    /// </summary>
    private static void RowNumberAfterSiblingRows(XmlQueryRuntime runtime, XPathNavigator node, double rowCount) {
        FollowingSiblingIterator siblingIterator = default(FollowingSiblingIterator);
        XPathNavigator repeatCheck = default(XPathNavigator), repeatAttribute = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;
        // The test compares the literal prefix and local name. A row written with a different
        // prefix for the same namespace counts as a non-row and ends the walk.
        if (string.Equals(((node.Prefix.Length != 0) ? string.Concat(node.Prefix, ":", node.LocalName) : node.LocalName), "table:table-row")) {
            int siblingCount = 0;
            // The type filter admits every following sibling node kind, so the next node tested
            // may be a text or comment node rather than an element.
            siblingIterator.Create(node, runtime.GetTypeFilter(XPathNodeType.All));
            while (true) {
                if (! siblingIterator.MoveNext()) {
                    break;
                }
                siblingCount = siblingCount + 1;
                if (siblingCount > 1) {
                    break;
                }
                if (siblingCount == 1) {
                    XPathNavigator nextSibling = siblingIterator.Current;
                    repeatCheck = SyncToNavigator(repeatCheck, node);
                    string repeated;
                    // The attribute is tested once to choose the branch and then read through a
                    // second navigator. An absent attribute counts as one row.
                    if (repeatCheck.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(10))) {
                        repeatAttribute = SyncToNavigator(repeatAttribute, node);
                        repeated = (! repeatAttribute.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(10))) ? "" : repeatAttribute.Value;
                    } else {
                        repeated = "1";
                    }
                    // The step passes through a text tree and is parsed back as a number. Example:
                    // rowCount 0 and a row repeating 4 recurse with 4.
                    RowNumberAfterSiblingRows(runtime, nextSibling, rowCount + XsltConvert.ToDouble(runtime.TextRtfConstruction(repeated, "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl").Value));
                    // Returning right after the recursive call means exactly one sibling is
                    // followed at each level.
                    return;
                }
            }
        } else {
            // Reached on the first non-row node. A row with no following sibling leaves the loop
            // without writing, so the caller captures empty text.
            output.WriteString(XsltConvert.ToString(rowCount + 1d));
        }
    }

    /// <summary>
    /// Works the same way as RowNumberAfterSiblingRows but for table:table-column with its own repeat attribute, giving
    /// the one-based column just past the last column element.
    /// </summary>
    private static void ColumnNumberAfterSiblingColumns(XmlQueryRuntime runtime, XPathNavigator node, double columnCount) {
        FollowingSiblingIterator siblingIterator = default(FollowingSiblingIterator);
        XPathNavigator repeatCheck = default(XPathNavigator), repeatAttribute = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;
        // Uses the same literal-prefix test as the row walk, applied to table:table-column.
        if (string.Equals(((node.Prefix.Length != 0) ? string.Concat(node.Prefix, ":", node.LocalName) : node.LocalName), "table:table-column")) {
            int siblingCount = 0;
            siblingIterator.Create(node, runtime.GetTypeFilter(XPathNodeType.All));
            while (true) {
                if (! siblingIterator.MoveNext()) {
                    break;
                }
                siblingCount = siblingCount + 1;
                if (siblingCount > 1) {
                    break;
                }
                if (siblingCount == 1) {
                    XPathNavigator nextSibling = siblingIterator.Current;
                    repeatCheck = SyncToNavigator(repeatCheck, node);
                    string repeated;
                    // The step is read from the attribute with atomized name 128, the same one the
                    // cell methods read, and is one when that attribute is absent.
                    if (repeatCheck.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10))) {
                        repeatAttribute = SyncToNavigator(repeatAttribute, node);
                        repeated = (! repeatAttribute.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10))) ? "" : repeatAttribute.Value;
                    } else {
                        repeated = "1";
                    }
                    // Example: columnCount 0 and a column repeating 3, followed by a non-column
                    // sibling, end with 4 written.
                    ColumnNumberAfterSiblingColumns(runtime, nextSibling, columnCount + XsltConvert.ToDouble(runtime.TextRtfConstruction(repeated, "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl").Value));
                    return;
                }
            }
        } else {
            // Like the row walk, this writes nothing when the last column has no following
            // sibling.
            output.WriteString(XsltConvert.ToString(columnCount + 1d));
        }
    }

    /// <summary>
    /// Passes the first table:table-row on to ApplyTemplatesRangeSourceFirstRow, together with the constants "1" and "0",
    /// sheetNumber - 1, and the table's name attribute if it exists. If the table has no row, nothing is output.
    /// </summary>
    private static void WriteTableRangeSourceNames(XmlQueryRuntime runtime, XPathNavigator table, double sheetNumber) {
        int rowCount = 0;
        ElementContentIterator rowIterator = default(ElementContentIterator);
        // Only element children with atomized name 44 are candidates. The loop hands over the
        // first one and returns, so at most one row is handled directly.
        rowIterator.Create(table, runtime.GetAtomizedName(44), runtime.GetAtomizedName(10));
        XmlQueryNodeSequence nameSequence = default(XmlQueryNodeSequence);
        XPathNavigator nameAttribute = default(XPathNavigator);
        while (true) {
            if (! rowIterator.MoveNext()) {
                break;
            }
            rowCount = rowCount + 1;
            if (rowCount > 1) {
                break;
            }
            if (rowCount == 1) {
                XPathNavigator row = rowIterator.Current;
                XPathNavigator one = runtime.TextRtfConstruction("1", "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");
                XPathNavigator zero = runtime.TextRtfConstruction("0", "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");
                // Example: sheetNumber 3 passes previous as "2".
                XPathNavigator previous = runtime.TextRtfConstruction(runtime.TextRtfConstruction(XsltConvert.ToString(sheetNumber - 1d), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl").Value, "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");
                nameSequence = XmlQueryNodeSequence.CreateOrReuse(nameSequence);
                nameAttribute = SyncToNavigator(nameAttribute, table);
                if (nameAttribute.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10))) {
                    // The sequence holds the name attribute only when it exists, so ApplyTemplatesRangeSourceFirstRow gets an
                    // empty sequence for a table with no name.
                    nameSequence.AddClone(nameAttribute);
                }
                // All values travel as text trees. The method returns right after this call, so
                // any later rows are not visited by this loop.
                ApplyTemplatesRangeSourceFirstRow(runtime, row, one, zero, previous, nameSequence);
                return;
            }
        }
    }

    /// <summary>
    /// Handles the first cell of row, starting its column count at 0, and then moves on to the
    /// next row with the row number increased by this row's repeat count.
    /// </summary>
    private static void WriteRowRangeSourceNames(XmlQueryRuntime runtime, XPathNavigator row, IList<XPathItem> rowNumber, IList<XPathItem> cellNumber, IList<XPathItem> sheetId, IList<XPathItem> tableName) {
        ContentIterator cellIterator = default(ContentIterator);
        FollowingSiblingIterator nextRowCheck = default(FollowingSiblingIterator), nextRowIterator = default(FollowingSiblingIterator);
        XPathNavigator repeatCheck = default(XPathNavigator), repeatAttribute = default(XPathNavigator);
        int cellCount = 0;
        cellIterator.Create(row);
        while (true) {
            if (! cellIterator.MoveNext()) {
                break;
            }
            // Children whose literal qualified name is neither table:table-cell nor
            // table:covered-table-cell are skipped and do not count toward the first-cell test.
            if (! string.Equals(((cellIterator.Current.Prefix.Length != 0) ? string.Concat(cellIterator.Current.Prefix, ":", cellIterator.Current.LocalName) : cellIterator.Current.LocalName), "table:table-cell")) {
                if (! string.Equals(((cellIterator.Current.Prefix.Length != 0) ? string.Concat(cellIterator.Current.Prefix, ":", cellIterator.Current.LocalName) : cellIterator.Current.LocalName), "table:covered-table-cell")) {
                    continue;
                }
            }
            cellCount = cellCount + 1;
            if (cellCount > 1) {
                break;
            }
            if (cellCount == 1) {
                // The column starts at "0" for the row's first cell. sheetId and tableName are
                // turned into text before being passed on.
                ApplyTemplatesRangeSourceFirstCell(runtime, cellIterator.Current, runtime.TextRtfConstruction("0", "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), rowNumber, runtime.TextRtfConstruction(XsltConvert.ToString(sheetId), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(tableName), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
            }
        }
        // This first iterator only tests whether any following sibling passes name filter 27. A
        // fresh iterator then takes the first such sibling.
        nextRowCheck.Create(row, runtime.GetNameFilter(27));
        if (nextRowCheck.MoveNext()) {
            int rowCount = 0;
            nextRowIterator.Create(row, runtime.GetNameFilter(27));
            while (true) {
                if (! nextRowIterator.MoveNext()) {
                    break;
                }
                rowCount = rowCount + 1;
                if (rowCount > 1) {
                    break;
                }
                if (rowCount == 1) {
                    XPathNavigator nextRow = nextRowIterator.Current;
                    repeatCheck = SyncToNavigator(repeatCheck, row);
                    string nextRowNumber;
                    // With the repeat attribute present, the next row number is rowNumber plus its
                    // value. Example: row 4 repeating 3 makes the next row 7, and without the
                    // attribute it would be 5.
                    if (repeatCheck.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(10))) {
                        double currentRow = XsltConvert.ToDouble(rowNumber);
                        repeatAttribute = SyncToNavigator(repeatAttribute, row);
                        nextRowNumber = XsltConvert.ToString(currentRow + XsltConvert.ToDouble((! repeatAttribute.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(10))) ? "" : repeatAttribute.Value));
                    } else {
                        nextRowNumber = XsltConvert.ToString(XsltConvert.ToDouble(rowNumber) + 1d);
                    }
                    // The column number restarts at "0" for the next row. The return right after
                    // means one sibling row is handed on per call.
                    ApplyTemplatesRangeSourceNextRow(runtime, nextRow, runtime.TextRtfConstruction(nextRowNumber, "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), runtime.TextRtfConstruction("0", "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(sheetId), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(tableName), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Writes nothing for the covered cell itself. It only moves the column number past this cell
    /// and hands the next cell on through ApplyTemplatesRangeSourceNextCell, with the row number,
    /// sheet id and table name unchanged.
    /// </summary>
    private static void WriteCoveredCellRangeSourceNames(XmlQueryRuntime runtime, XPathNavigator cell, IList<XPathItem> colNumber, IList<XPathItem> rowNumber, IList<XPathItem> sheetId, IList<XPathItem> tableName) {
        FollowingSiblingIterator nextCellCheck = default(FollowingSiblingIterator), siblingIterator = default(FollowingSiblingIterator);
        XPathNavigator repeatCheck = default(XPathNavigator), repeatAttribute = default(XPathNavigator);
        // The name-filter check only tests that some following sibling exists. The cell chosen
        // below is picked by qualified name, so when no sibling is a cell, no call is made.
        nextCellCheck.Create(cell, runtime.GetNameFilter(9));
        if (nextCellCheck.MoveNext()) {
            int cellCount = 0;
            siblingIterator.Create(cell, runtime.GetTypeFilter(XPathNodeType.All));
            while (true) {
                if (! siblingIterator.MoveNext()) {
                    break;
                }
                if (! string.Equals(((siblingIterator.Current.Prefix.Length != 0) ? string.Concat(siblingIterator.Current.Prefix, ":", siblingIterator.Current.LocalName) : siblingIterator.Current.LocalName), "table:table-cell")) {
                    if (! string.Equals(((siblingIterator.Current.Prefix.Length != 0) ? string.Concat(siblingIterator.Current.Prefix, ":", siblingIterator.Current.LocalName) : siblingIterator.Current.LocalName), "table:covered-table-cell")) {
                        continue;
                    }
                }
                cellCount = cellCount + 1;
                if (cellCount > 1) {
                    break;
                }
                if (cellCount == 1) {
                    XPathNavigator nextCell = siblingIterator.Current;
                    repeatCheck = SyncToNavigator(repeatCheck, cell);
                    string nextColumnNumber;
                    // A repeat attribute that is present but empty is treated as absent, so the
                    // column moves by one. Example: colNumber 2 with a repeat of 4 gives 6, and
                    // without one it gives 3.
                    if (repeatCheck.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) && ! string.Equals(repeatCheck.Value, "")) {
                        double currentColumn = XsltConvert.ToDouble(colNumber);
                        repeatAttribute = SyncToNavigator(repeatAttribute, cell);
                        nextColumnNumber = XsltConvert.ToString(currentColumn + XsltConvert.ToDouble((! repeatAttribute.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10))) ? "" : repeatAttribute.Value));
                    } else {
                        nextColumnNumber = XsltConvert.ToString(XsltConvert.ToDouble(colNumber) + 1d);
                    }
                    // Only the column changes. rowNumber, sheetId and tableName go on as text
                    // unchanged.
                    ApplyTemplatesRangeSourceNextCell(runtime, nextCell, runtime.TextRtfConstruction(nextColumnNumber, "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(rowNumber), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(sheetId), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(tableName), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Writes one sheet-scoped definedName for each table:cell-range-source child of the cell, then
    /// continues to the next cell in the same way as WriteCoveredCellRangeSourceNames.
    /// </summary>
    private static void WriteCellRangeSourceNames(XmlQueryRuntime runtime, XPathNavigator cell, IList<XPathItem> colNumber, IList<XPathItem> rowNumber, IList<XPathItem> sheetId, IList<XPathItem> tableName) {
        ElementContentIterator rangeIterator = default(ElementContentIterator);
        StringConcat reference = default(StringConcat);
        XmlQueryNodeSequence startColumnSequence = default(XmlQueryNodeSequence), endColumnSequence = default(XmlQueryNodeSequence);
        XPathNavigator columnSpan = default(XPathNavigator), rowSpan = default(XPathNavigator);
        FollowingSiblingIterator nextCellCheck = default(FollowingSiblingIterator), siblingIterator = default(FollowingSiblingIterator);
        XPathNavigator repeatCheck = default(XPathNavigator), repeatAttribute = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;
        // Each child with atomized name 49 yields one definedName element. A cell with none writes
        // no element and only advances.
        rangeIterator.Create(cell, runtime.GetAtomizedName(49), runtime.GetAtomizedName(10));
        while (true) {
            if (! rangeIterator.MoveNext()) {
                break;
            }
            // The element is written in MainNamespace, and the r and draw namespace declarations
            // are repeated on every definedName.
            output.WriteStartElement("", "definedName", MainNamespace);
            output.WriteNamespaceDeclarationUnchecked("r", RelationshipsNamespace);
            output.WriteNamespaceDeclarationUnchecked("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
            output.WriteStartAttributeUnchecked("name");
            // GenerateId gives each range child its own identifier, so names written for different
            // children differ.
            output.WriteStringUnchecked(runtime.GenerateId(rangeIterator.Current));
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("localSheetId");
            // localSheetId scopes the name to the sheet identified by sheetId.
            output.WriteStringUnchecked(XsltConvert.ToString(sheetId));
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // Saved because each StartRtfConstruction below repoints output, while the finished
            // reference text must go into this element.
            XmlQueryOutput elementOutput = output;
            reference.Clear();
            // The table name is used as passed, without the quotes that the print title ranges add
            // around the sheet part.
            reference.Concat(XsltConvert.ToString(tableName));
            reference.Concat("!$");
            runtime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
            // WriteColumnLetters receives the column as it stands here. It is zero-based, because WriteRowRangeSourceNames starts it at
            // "0": the same base as PrintTitleColumnsRange's start column after its - 1.
            startColumnSequence = XmlQueryNodeSequence.CreateOrReuse(startColumnSequence, runtime.TextRtfConstruction(XsltConvert.ToString(colNumber), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
            WriteColumnLetters(runtime, startColumnSequence);
            reference.Concat(runtime.EndRtfConstruction(out output).Value);
            reference.Concat("$");
            // rowNumber is written as text without conversion, after the dollar sign that makes it
            // absolute.
            reference.Concat(XsltConvert.ToString(rowNumber));
            reference.Concat(":$");
            runtime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
            double firstColumn = XsltConvert.ToDouble(colNumber);
            columnSpan = SyncToNavigator(columnSpan, rangeIterator.Current);
            // The end column is start plus column span minus one, kept on the same base as the
            // start. Example: column 0 spanning 3 passes 2 to WriteColumnLetters.
            endColumnSequence = XmlQueryNodeSequence.CreateOrReuse(endColumnSequence, runtime.TextRtfConstruction(XsltConvert.ToString(firstColumn + XsltConvert.ToDouble((! columnSpan.MoveToAttribute(runtime.GetAtomizedName(292), runtime.GetAtomizedName(10))) ? "" : columnSpan.Value) - 1d), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
            WriteColumnLetters(runtime, endColumnSequence);
            reference.Concat(runtime.EndRtfConstruction(out output).Value);
            reference.Concat("$");
            double firstRow = XsltConvert.ToDouble(rowNumber);
            rowSpan = SyncToNavigator(rowSpan, rangeIterator.Current);
            // The end row is start plus row span minus one. Example: row 5 spanning 2 gives 6, so
            // the range covers rows 5 and 6.
            reference.Concat(XsltConvert.ToString(firstRow + XsltConvert.ToDouble((! rowSpan.MoveToAttribute(runtime.GetAtomizedName(293), runtime.GetAtomizedName(10))) ? "" : rowSpan.Value) - 1d));
            // The whole reference is written once, as the element's text, after both captures have
            // closed.
            elementOutput.WriteStringUnchecked(reference.GetResult());
            // output is the element's writer again here, because each EndRtfConstruction restored
            // the writer active before its matching start.
            output.WriteEndElement();
        }
        // Moving to the next cell works as in WriteCoveredCellRangeSourceNames, and happens only
        // after every definedName for this cell has been written.
        nextCellCheck.Create(cell, runtime.GetNameFilter(9));
        if (nextCellCheck.MoveNext()) {
            int cellCount = 0;
            siblingIterator.Create(cell, runtime.GetTypeFilter(XPathNodeType.All));
            while (true) {
                if (! siblingIterator.MoveNext()) {
                    break;
                }
                if (! string.Equals(((siblingIterator.Current.Prefix.Length != 0) ? string.Concat(siblingIterator.Current.Prefix, ":", siblingIterator.Current.LocalName) : siblingIterator.Current.LocalName), "table:table-cell")) {
                    if (! string.Equals(((siblingIterator.Current.Prefix.Length != 0) ? string.Concat(siblingIterator.Current.Prefix, ":", siblingIterator.Current.LocalName) : siblingIterator.Current.LocalName), "table:covered-table-cell")) {
                        continue;
                    }
                }
                cellCount = cellCount + 1;
                if (cellCount > 1) {
                    break;
                }
                if (cellCount == 1) {
                    XPathNavigator nextCell = siblingIterator.Current;
                    repeatCheck = SyncToNavigator(repeatCheck, cell);
                    string nextColumnNumber;
                    // Example: colNumber 0 with a repeat of 5 makes the next cell's column 5. An
                    // empty or missing repeat gives 1.
                    if (repeatCheck.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) && ! string.Equals(repeatCheck.Value, "")) {
                        double currentColumn = XsltConvert.ToDouble(colNumber);
                        repeatAttribute = SyncToNavigator(repeatAttribute, cell);
                        nextColumnNumber = XsltConvert.ToString(currentColumn + XsltConvert.ToDouble((! repeatAttribute.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10))) ? "" : repeatAttribute.Value));
                    } else {
                        nextColumnNumber = XsltConvert.ToString(XsltConvert.ToDouble(colNumber) + 1d);
                    }
                    // Returning right after this call means one next cell is handed on per call,
                    // with rowNumber, sheetId and tableName unchanged.
                    ApplyTemplatesRangeSourceNextCell(runtime, nextCell, runtime.TextRtfConstruction(nextColumnNumber, "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(rowNumber), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(sheetId), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(tableName), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
                    return;
                }
            }
        }
    }
}
