/*
 * Produces text for pivot-table handling in an XSLT-driven spreadsheet conversion. It writes lists
 * of "column:row;" coordinate pairs for a rectangular range, flattens the text content of cells,
 * and checks whether a range closes cleanly by walking sibling rows and cells. The coordinate
 * writers recurse once per row and once per column, and stop only when the value equals the end
 * value. CheckPivotRangeRow captures into a temporary result tree what CheckPivotRangeCell reports
 * for a row's first cell. It then passes on "true" or "false", or moves to the next row.
 * CheckPivotRangeCell walks the following sibling cells and carries the column number and an
 * in-range flag as strings, while CellColumnLetters supplies the column-letter part of the end
 * reference.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Permissions;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Oox
{
    /// <summary>
    /// Writes every coordinate pair of the range, row by row. Each call emits the full column run
    /// for `row` through WriteRowCellCoordinates, then recurses with row + 1 until row equals
    /// rowEnd. Example: row 3, rowEnd 4, colStart 1, colEnd 2 writes "1:3;2:3;1:4;2:4;". The only
    /// stop is equality, so row must reach rowEnd in whole steps of one, starting from a value not
    /// above it.
    /// </summary>
    private static void WriteRangeCellCoordinates(XmlQueryRuntime queryRuntime, XPathNavigator rowStart, XPathNavigator rowEnd, XPathNavigator colStart, XPathNavigator colEnd, IList<XPathItem> row)
    {
        XmlQueryOutput output = queryRuntime.Output;
        XmlQueryNodeSequence colStartSequence = null;
        // colStart is wrapped as a sequence so that every row's column run starts from the same
        // first column.
        colStartSequence = XmlQueryNodeSequence.CreateOrReuse(colStartSequence, colStart);
        WriteRowCellCoordinates(queryRuntime, row, colStart, colEnd, colStartSequence);
        XsltLibrary xsltFunctions = queryRuntime.XsltFunctions;
        // Operator code 1 selects the not-equal comparison in EqualityOperator, so the recursion
        // continues while row differs from rowEnd.
        double notEqual = 1.0;
        XmlQueryNodeSequence rowEndSequence = null;
        rowEndSequence = XmlQueryNodeSequence.CreateOrReuse(rowEndSequence, rowEnd);
        XmlQueryItemSequence nextRowSequence = null;
        if (xsltFunctions.EqualityOperator(notEqual, row, rowEndSequence))
        {
            nextRowSequence = XmlQueryItemSequence.CreateOrReuse(nextRowSequence, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(row) + 1.0, 2, queryRuntime));
            WriteRangeCellCoordinates(queryRuntime, rowStart, rowEnd, colStart, colEnd, nextRowSequence);
        }
    }

    /// <summary>
    /// Writes "column:row;" for the current column, then recurses with column + 1 until column
    /// equals colEnd, so the run includes both ends. Example: column 1, colEnd 3, row 7 gives
    /// "1:7;2:7;3:7;". The first column comes from the caller's `column` argument, and colStart is
    /// only passed along unchanged.
    /// </summary>
    private static void WriteRowCellCoordinates(XmlQueryRuntime queryRuntime, IList<XPathItem> row, XPathNavigator colStart, XPathNavigator colEnd, IList<XPathItem> column)
    {
        XmlQueryOutput output = queryRuntime.Output;
        // Column comes first, then row. A trailing ";" follows every pair, including the last one
        // of the range.
        output.WriteString(XsltConvert.ToString(column));
        output.WriteString(":");
        output.WriteString(XsltConvert.ToString(row));
        output.WriteString(";");
        XsltLibrary xsltFunctions = queryRuntime.XsltFunctions;
        double notEqual = 1.0;
        XmlQueryNodeSequence colEndSequence = null;
        colEndSequence = XmlQueryNodeSequence.CreateOrReuse(colEndSequence, colEnd);
        XmlQueryItemSequence nextColumnSequence = null;
        // Same not-equal operator code as in WriteRangeCellCoordinates: the recursion continues
        // while column differs from colEnd, so column must approach colEnd from below in steps of
        // one.
        if (xsltFunctions.EqualityOperator(notEqual, column, colEndSequence))
        {
            // The incremented column is built from the numeric value of the current column and
            // passed on as a double, like the row in WriteRangeCellCoordinates.
            nextColumnSequence = XmlQueryItemSequence.CreateOrReuse(nextColumnSequence, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(column) + 1.0, 2, queryRuntime));
            WriteRowCellCoordinates(queryRuntime, row, colStart, colEnd, nextColumnSequence);
        }
    }

    /// <summary>
    /// Writes the text of the node's children through ApplyTemplatesPivotCellText. When any
    /// preceding sibling matches the runtime name filter, one space goes first. As a result,
    /// consecutive matching siblings are joined by single spaces and the first one gets no leading
    /// space.
    /// </summary>
    private static void WritePivotParagraphText(XmlQueryRuntime queryRuntime, XPathNavigator contextNode)
    {
        PrecedingSiblingIterator precedingParagraphs = new PrecedingSiblingIterator();
        ContentIterator children = new ContentIterator();
        XmlQueryOutput output = queryRuntime.Output;
        // Only whether a match exists matters: MoveNext is called once, and the sibling itself is
        // never read.
        precedingParagraphs.Create(contextNode, queryRuntime.GetNameFilter(35));
        if (precedingParagraphs.MoveNext())
        {
            output.WriteString(" ");
        }
        children.Create(contextNode);
        while (children.MoveNext())
        {
            ApplyTemplatesPivotCellText(queryRuntime, children.Current);
        }
    }

    /// <summary>
    /// Adds nothing of its own; each child goes to ApplyTemplatesPivotCellText, so nested content
    /// is flattened to its text in document order.
    /// </summary>
    private static void WritePivotSpanText(XmlQueryRuntime queryRuntime, XPathNavigator contextNode)
    {
        ContentIterator iterator = new ContentIterator();
        XmlQueryOutput output = queryRuntime.Output;
        iterator.Create(contextNode);
        while (iterator.MoveNext())
        {
            ApplyTemplatesPivotCellText(queryRuntime, iterator.Current);
        }
    }

    /// <summary>
    /// Same flattening as WritePivotSpanText: the node contributes only what its children produce.
    /// </summary>
    private static void WritePivotLinkText(XmlQueryRuntime queryRuntime, XPathNavigator contextNode)
    {
        ContentIterator iterator = new ContentIterator();
        XmlQueryOutput output = queryRuntime.Output;
        iterator.Create(contextNode);
        while (iterator.MoveNext())
        {
            ApplyTemplatesPivotCellText(queryRuntime, iterator.Current);
        }
    }

    /// <summary>
    /// Emits repeated spaces through WriteRepeatedSpaces, with a start value of "1" and a count
    /// read from an attribute of the context node.
    /// </summary>
    private static void WritePivotSpaces(XmlQueryRuntime queryRuntime, XPathNavigator contextNode)
    {
        XmlQueryOutput output = queryRuntime.Output;
        XPathNavigator start = queryRuntime.TextRtfConstruction("1", "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl");
        XPathNavigator countAttribute = null;
        countAttribute = SyncToNavigator(countAttribute, contextNode);
        // When the attribute is missing, the count passed is an empty string rather than a number,
        // and its handling is left to WriteRepeatedSpaces.
        WriteRepeatedSpaces(queryRuntime, start, queryRuntime.TextRtfConstruction(!countAttribute.MoveToAttribute(queryRuntime.GetAtomizedName(83), queryRuntime.GetAtomizedName(30)) ? "" : countAttribute.Value, "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"));
    }

    /// <summary>
    /// Copies the node's string value to the output unchanged.
    /// </summary>
    private static void WritePivotTextNode(XmlQueryRuntime queryRuntime, XPathNavigator contextNode)
    {
        XmlQueryOutput output = queryRuntime.Output;
        output.WriteString(contextNode.Value);
    }

    /// <summary>
    /// Decides whether the range check closes in this row or a later one, and writes "true",
    /// "false" or nothing. The row's first matching child cell goes to
    /// ApplyTemplatesPivotCellsNextCell with column "0" and the in-range flag "false", so the flag
    /// starts fresh on every row. If that walk reports neither word, the next following sibling row
    /// is tried with an advanced row number.
    /// </summary>
    private static void CheckPivotRangeRow(XmlQueryRuntime queryRuntime, XPathNavigator contextNode, IList<XPathItem> rowNumber, IList<XPathItem> cellStart, IList<XPathItem> cellEnd)
    {
        ElementContentIterator cellIterator = new ElementContentIterator();
        FollowingSiblingIterator nextRowIterator = new FollowingSiblingIterator();
        XmlQueryOutput output = queryRuntime.Output;
        // Output is redirected into a temporary result tree so the cell walk's text can be
        // inspected before anything reaches the real output. EndRtfConstruction below puts the
        // outer writer back into `output`, and the writes after it rely on that order.
        queryRuntime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl", out output);
        cellIterator.Create(contextNode, queryRuntime.GetAtomizedName(19), queryRuntime.GetAtomizedName(10));
        // Only the first child cell is visited here; the per-cell handler moves on to the
        // following siblings by itself.
        if (cellIterator.MoveNext())
        {
            ApplyTemplatesPivotCellsNextCell(queryRuntime, cellIterator.Current, rowNumber, queryRuntime.TextRtfConstruction("0", "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"), cellStart, cellEnd, queryRuntime.TextRtfConstruction("false", "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"));
        }
        XPathNavigator cellsResult = queryRuntime.EndRtfConstruction(out output);
        // Only exact matches count. Any other captured text, such as an empty result after the row
        // ran out of cells, falls through to the next row.
        if (string.Equals(cellsResult.Value, "false"))
        {
            output.WriteString("false");
        }
        else if (string.Equals(cellsResult.Value, "true"))
        {
            output.WriteString("true");
        }
        else
        {
            // When there is no following sibling row, the method writes nothing, which its caller
            // sees as neither "true" nor "false".
            nextRowIterator.Create(contextNode, queryRuntime.GetNameFilter(27));
            if (nextRowIterator.MoveNext())
            {
                XPathNavigator nextRow = nextRowIterator.Current;
                XPathNavigator repeatCheck = null;
                repeatCheck = SyncToNavigator(repeatCheck, contextNode);
                double nextRowNumber;
                // The next row number adds the attribute's value before the usual step of one.
                // Example: row 5 with attribute value 3 gives 5 + 3 + 1 = 9, and without the
                // attribute it gives 6. A non-numeric attribute value makes the row number NaN.
                if (!repeatCheck.MoveToAttribute(queryRuntime.GetAtomizedName(136), queryRuntime.GetAtomizedName(10)))
                {
                    nextRowNumber = XsltConvert.ToDouble(rowNumber) + 1.0;
                }
                else
                {
                    double row = XsltConvert.ToDouble(rowNumber);
                    XPathNavigator repeatAttribute = null;
                    repeatAttribute = SyncToNavigator(repeatAttribute, contextNode);
                    nextRowNumber = (row + XsltConvert.ToDouble(!repeatAttribute.MoveToAttribute(queryRuntime.GetAtomizedName(136), queryRuntime.GetAtomizedName(10)) ? "" : repeatAttribute.Value)) + 1.0;
                }
                // The new row number is converted to text and wrapped as a text node, so the next
                // row's handlers read it through its string value.
                ApplyTemplatesPivotCellsNextRow(queryRuntime, nextRow, queryRuntime.TextRtfConstruction(XsltConvert.ToString(nextRowNumber), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"), cellStart, cellEnd);
            }
        }
    }

    /// <summary>
    /// Examines one cell of the row walk and builds its reference from the WriteColumnLetters
    /// output followed by the row number. Once isinPivotTable is "true", two outcomes end the walk.
    /// A cell without the attribute tested below whose column letters match cellEnd's writes
    /// "true", and a cell that has that attribute writes "false". Otherwise the next following
    /// sibling cell is handled with an advanced column number and the in-range flag. Running out of
    /// sibling cells writes nothing.
    /// </summary>
    private static void CheckPivotRangeCell(XmlQueryRuntime queryRuntime, XPathNavigator contextNode, IList<XPathItem> rowNumber, IList<XPathItem> colNumber, IList<XPathItem> cellStart, IList<XPathItem> cellEnd, IList<XPathItem> isinPivotTable)
    {
        XmlQueryItemSequence trueSequence = null;
        XPathNavigator repeatTest = null;
        FollowingSiblingIterator nextCellIterator = new FollowingSiblingIterator();
        XmlQueryNodeSequence cellReferenceSequence = null;
        XmlQueryOutput output = queryRuntime.Output;
        // WriteColumnLetters output is captured so that the letters can be joined with the row
        // number into one reference string; EndRtfConstruction restores the outer writer.
        queryRuntime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl", out output);
        WriteColumnLetters(queryRuntime, colNumber);
        XPathNavigator cellReference = queryRuntime.TextRtfConstruction(queryRuntime.EndRtfConstruction(out output).Value + XsltConvert.ToString(rowNumber), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl");
        XsltLibrary xsltFunctions = queryRuntime.XsltFunctions;
        // Operator code 0 selects equality in EqualityOperator.
        double equal = 0.0;
        trueSequence = XmlQueryItemSequence.CreateOrReuse(trueSequence, XmlILStorageConverter.StringToAtomicValue("true", 1, queryRuntime));
        // The flag arrives as text and is compared with the string "true"; any other value,
        // including an empty one, counts as not yet in range.
        if (xsltFunctions.EqualityOperator(equal, isinPivotTable, trueSequence))
        {
            repeatTest = SyncToNavigator(repeatTest, contextNode);
            // Inside the range, meeting a cell that carries this attribute ends the walk with
            // "false" in the else branch below.
            if (!repeatTest.MoveToAttribute(queryRuntime.GetAtomizedName(128), queryRuntime.GetAtomizedName(10)))
            {
                string reference = cellReference.Value;
                queryRuntime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl", out output);
                // CellColumnLetters starts searching at position 2, so the first character of
                // cellEnd is always treated as part of the letters. Both sides of the comparison
                // end with the same rowNumber, so this test compares column letters only: the walk
                // stops at the end column on whichever row is being scanned.
                CellColumnLetters(queryRuntime, queryRuntime.TextRtfConstruction(XsltConvert.ToString(cellEnd), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"), queryRuntime.TextRtfConstruction("2", "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"));
                if (string.Equals(reference, queryRuntime.TextRtfConstruction(queryRuntime.EndRtfConstruction(out output).Value + XsltConvert.ToString(rowNumber), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl").Value))
                {
                    output.WriteString("true");
                }
                else
                {
                    // Not yet at the end column, so the walk continues with the next following
                    // sibling cell. If there is none, nothing is written.
                    nextCellIterator.Create(contextNode, queryRuntime.GetNameFilter(9));
                    if (nextCellIterator.MoveNext())
                    {
                        XPathNavigator nextCell = nextCellIterator.Current;
                        XPathNavigator repeatCheck = null;
                        repeatCheck = SyncToNavigator(repeatCheck, contextNode);
                        double nextColumnNumber;
                        if (!repeatCheck.MoveToAttribute(queryRuntime.GetAtomizedName(128), queryRuntime.GetAtomizedName(10)))
                        {
                            nextColumnNumber = XsltConvert.ToDouble(colNumber) + 1.0;
                        }
                        else
                        {
                            double column = XsltConvert.ToDouble(colNumber);
                            XPathNavigator repeatAttribute = null;
                            repeatAttribute = SyncToNavigator(repeatAttribute, contextNode);
                            nextColumnNumber = (column + XsltConvert.ToDouble(!repeatAttribute.MoveToAttribute(queryRuntime.GetAtomizedName(128), queryRuntime.GetAtomizedName(10)) ? "" : repeatAttribute.Value)) + 1.0;
                        }
                        // The next column is passed as text, like the row number in
                        // CheckPivotRangeRow.
                        XPathNavigator nextColumn = queryRuntime.TextRtfConstruction(XsltConvert.ToString(nextColumnNumber), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl");
                        trueSequence = XmlQueryItemSequence.CreateOrReuse(trueSequence, XmlILStorageConverter.StringToAtomicValue("true", 1, queryRuntime));
                        string inPivotTable;
                        // This branch is only reached when isinPivotTable already equals "true",
                        // so the flag handed on is "true".
                        if (xsltFunctions.EqualityOperator(equal, isinPivotTable, trueSequence))
                        {
                            inPivotTable = "true";
                        }
                        else
                        {
                            cellReferenceSequence = XmlQueryNodeSequence.CreateOrReuse(cellReferenceSequence, cellReference);
                            inPivotTable = xsltFunctions.EqualityOperator(equal, cellReferenceSequence, cellStart) ? "true" : "false";
                        }
                        ApplyTemplatesPivotCellsNextCell(queryRuntime, nextCell, rowNumber, nextColumn, cellStart, cellEnd, queryRuntime.TextRtfConstruction(inPivotTable, "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"));
                    }
                }
            }
            else
            {
                output.WriteString("false");
            }
        }
        else
        {
            // Outside the range, the walk keeps moving across sibling cells until the start cell
            // has been seen.
            nextCellIterator.Create(contextNode, queryRuntime.GetNameFilter(9));
            if (nextCellIterator.MoveNext())
            {
                XPathNavigator nextCell = nextCellIterator.Current;
                XPathNavigator repeatCheck = null;
                repeatCheck = SyncToNavigator(repeatCheck, contextNode);
                double nextColumnNumber;
                // Columns are advanced past the attribute's value as well as by one. Example:
                // column 4 with attribute value 2 gives 4 + 2 + 1 = 7, and without the attribute
                // it gives 5.
                if (!repeatCheck.MoveToAttribute(queryRuntime.GetAtomizedName(128), queryRuntime.GetAtomizedName(10)))
                {
                    nextColumnNumber = XsltConvert.ToDouble(colNumber) + 1.0;
                }
                else
                {
                    double column = XsltConvert.ToDouble(colNumber);
                    XPathNavigator repeatAttribute = null;
                    repeatAttribute = SyncToNavigator(repeatAttribute, contextNode);
                    nextColumnNumber = (column + XsltConvert.ToDouble(!repeatAttribute.MoveToAttribute(queryRuntime.GetAtomizedName(128), queryRuntime.GetAtomizedName(10)) ? "" : repeatAttribute.Value)) + 1.0;
                }
                XPathNavigator nextColumn = queryRuntime.TextRtfConstruction(XsltConvert.ToString(nextColumnNumber), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl");
                trueSequence = XmlQueryItemSequence.CreateOrReuse(trueSequence, XmlILStorageConverter.StringToAtomicValue("true", 1, queryRuntime));
                string inPivotTable;
                if (xsltFunctions.EqualityOperator(equal, isinPivotTable, trueSequence))
                {
                    inPivotTable = "true";
                }
                else
                {
                    // The comparison uses this cell's reference, but its result goes to the next
                    // cell. So the flag is first "true" for the cell after the one whose reference
                    // equals cellStart, and the start cell itself is examined as outside.
                    cellReferenceSequence = XmlQueryNodeSequence.CreateOrReuse(cellReferenceSequence, cellReference);
                    inPivotTable = xsltFunctions.EqualityOperator(equal, cellReferenceSequence, cellStart) ? "true" : "false";
                }
                ApplyTemplatesPivotCellsNextCell(queryRuntime, nextCell, rowNumber, nextColumn, cellStart, cellEnd, queryRuntime.TextRtfConstruction(inPivotTable, "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"));
            }
        }
    }

    /// <summary>
    /// Writes the part of endCell's value that comes before the first digit found at or after the
    /// 1-based position `number`. Each call tests whether the substring from `number` begins with a
    /// digit 0 to 9. If it does, the first number − 1 characters are written; otherwise the call
    /// recurses with number + 1. Example: "AB12" from 2: "B12" fails, then "12" matches at 3, and
    /// "AB" is written. The value must contain a digit at or after the start position, because that
    /// is the only stop.
    /// </summary>
    private static void CellColumnLetters(XmlQueryRuntime queryRuntime, XPathNavigator endCell, XPathNavigator number)
    {
        XmlQueryOutput output = queryRuntime.Output;
        if (((XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "0") || XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "1")) || (XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "2") || XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "3"))) || ((XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "4") || XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "5")) || (XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "6") || XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "7"))) || (XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "8") || XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "9")))
        {
            // An XPath substring with start 0 and length n keeps positions 1 to n − 1, which are
            // exactly the characters before `number`.
            output.WriteString(XsltFunctions.Substring(endCell.Value, 0.0, XsltConvert.ToDouble(number.Value)));
        }
        else
        {
            // The next position is wrapped as a text node because `number` is read through its
            // string value.
            CellColumnLetters(queryRuntime, endCell, queryRuntime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(number.Value) + 1.0), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"));
        }
    }
}
#pragma warning restore 1591
