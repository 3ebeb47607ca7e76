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
    private static void WriteRangeCellCoordinates(XmlQueryRuntime queryRuntime, XPathNavigator rowStart, XPathNavigator rowEnd, XPathNavigator colStart, XPathNavigator colEnd, IList<XPathItem> _row)
    {
        XmlQueryOutput output = queryRuntime.Output;
        XmlQueryRuntime runtime = queryRuntime;
        IList<XPathItem> row = _row;
        XPathNavigator navigator = colStart;
        XPathNavigator navigator2 = colEnd;
        XmlQueryNodeSequence sequence = null;
        sequence = XmlQueryNodeSequence.CreateOrReuse(sequence, colStart);
        WriteRowCellCoordinates(runtime, row, navigator, navigator2, sequence);
        XsltLibrary xsltFunctions = queryRuntime.XsltFunctions;
        double num = 1.0;
        IList<XPathItem> list2 = _row;
        XmlQueryNodeSequence sequence2 = null;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2, rowEnd);
        XmlQueryItemSequence sequence3 = null;
        if (xsltFunctions.EqualityOperator(num, list2, sequence2))
        {
            XmlQueryRuntime runtime2 = queryRuntime;
            XPathNavigator navigator3 = rowStart;
            XPathNavigator navigator4 = rowEnd;
            XPathNavigator navigator5 = colStart;
            XPathNavigator navigator6 = colEnd;
            sequence3 = XmlQueryItemSequence.CreateOrReuse(sequence3, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(_row) + 1.0, 2, queryRuntime));
            WriteRangeCellCoordinates(runtime2, navigator3, navigator4, navigator5, navigator6, sequence3);
        }
    }

    private static void WriteRowCellCoordinates(XmlQueryRuntime queryRuntime, IList<XPathItem> _row, XPathNavigator colStart, XPathNavigator colEnd, IList<XPathItem> _column)
    {
        XmlQueryOutput output = queryRuntime.Output;
        output.WriteString(XsltConvert.ToString(_column));
        output.WriteString(":");
        output.WriteString(XsltConvert.ToString(_row));
        output.WriteString(";");
        XsltLibrary xsltFunctions = queryRuntime.XsltFunctions;
        double num = 1.0;
        IList<XPathItem> list2 = _column;
        XmlQueryNodeSequence sequence = null;
        sequence = XmlQueryNodeSequence.CreateOrReuse(sequence, colEnd);
        XmlQueryItemSequence sequence2 = null;
        if (xsltFunctions.EqualityOperator(num, list2, sequence))
        {
            XmlQueryRuntime runtime = queryRuntime;
            IList<XPathItem> row = _row;
            XPathNavigator navigator = colStart;
            XPathNavigator navigator2 = colEnd;
            sequence2 = XmlQueryItemSequence.CreateOrReuse(sequence2, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(_column) + 1.0, 2, queryRuntime));
            WriteRowCellCoordinates(runtime, row, navigator, navigator2, sequence2);
        }
    }

    private static void WritePivotParagraphText(XmlQueryRuntime queryRuntime, XPathNavigator contextNode)
    {
        PrecedingSiblingIterator iterator = new PrecedingSiblingIterator();
        ContentIterator iterator2 = new ContentIterator();
        XmlQueryOutput output = queryRuntime.Output;
        iterator.Create(contextNode, queryRuntime.GetNameFilter(35));
        if (iterator.MoveNext())
        {
            output.WriteString(" ");
        }
        iterator2.Create(contextNode);
        while (iterator2.MoveNext())
        {
            ApplyTemplatesPivotCellText(queryRuntime, iterator2.Current);
        }
    }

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

    private static void WritePivotSpaces(XmlQueryRuntime queryRuntime, XPathNavigator contextNode)
    {
        XmlQueryOutput output = queryRuntime.Output;
        XmlQueryRuntime runtime = queryRuntime;
        XPathNavigator navigator = queryRuntime.TextRtfConstruction("1", "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl");
        XmlQueryRuntime runtime2 = queryRuntime;
        XPathNavigator _node = null;
        _node = SyncToNavigator(_node, contextNode);
        WriteRepeatedSpaces(runtime, navigator, runtime2.TextRtfConstruction(!_node.MoveToAttribute(queryRuntime.GetAtomizedName(83), queryRuntime.GetAtomizedName(30)) ? "" : _node.Value, "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"));
    }

    private static void WritePivotTextNode(XmlQueryRuntime queryRuntime, XPathNavigator contextNode)
    {
        XmlQueryOutput output = queryRuntime.Output;
        output.WriteString(contextNode.Value);
    }

    private static void CheckPivotRangeRow(XmlQueryRuntime queryRuntime, XPathNavigator contextNode, IList<XPathItem> rowNumber, IList<XPathItem> cellStart, IList<XPathItem> cellEnd)
    {
        ElementContentIterator iterator = new ElementContentIterator();
        FollowingSiblingIterator iterator2 = new FollowingSiblingIterator();
        XmlQueryOutput output = queryRuntime.Output;
        queryRuntime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl", out output);
        iterator.Create(contextNode, queryRuntime.GetAtomizedName(19), queryRuntime.GetAtomizedName(10));
        if (iterator.MoveNext())
        {
            ApplyTemplatesPivotCellsNextCell(queryRuntime, iterator.Current, rowNumber, queryRuntime.TextRtfConstruction("0", "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"), cellStart, cellEnd, queryRuntime.TextRtfConstruction("false", "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"));
        }
        XPathNavigator navigator = queryRuntime.EndRtfConstruction(out output);
        if (string.Equals(navigator.Value, "false"))
        {
            output.WriteString("false");
        }
        else if (string.Equals(navigator.Value, "true"))
        {
            output.WriteString("true");
        }
        else
        {
            iterator2.Create(contextNode, queryRuntime.GetNameFilter(27));
            if (iterator2.MoveNext())
            {
                XmlQueryRuntime runtime = queryRuntime;
                XPathNavigator navigator2 = iterator2.Current;
                XmlQueryRuntime runtime2 = queryRuntime;
                XPathNavigator navigator3 = null;
                navigator3 = SyncToNavigator(navigator3, contextNode);
                double num3;
                if (!navigator3.MoveToAttribute(queryRuntime.GetAtomizedName(136), queryRuntime.GetAtomizedName(10)))
                {
                    num3 = XsltConvert.ToDouble(rowNumber) + 1.0;
                }
                else
                {
                    double num5 = XsltConvert.ToDouble(rowNumber);
                    XPathNavigator navigator4 = null;
                    navigator4 = SyncToNavigator(navigator4, contextNode);
                    num3 = (num5 + XsltConvert.ToDouble(!navigator4.MoveToAttribute(queryRuntime.GetAtomizedName(136), queryRuntime.GetAtomizedName(10)) ? "" : navigator4.Value)) + 1.0;
                }
                ApplyTemplatesPivotCellsNextRow(runtime, navigator2, runtime2.TextRtfConstruction(XsltConvert.ToString(num3), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"), cellStart, cellEnd);
            }
        }
    }

    private static void CheckPivotRangeCell(XmlQueryRuntime queryRuntime, XPathNavigator contextNode, IList<XPathItem> rowNumber, IList<XPathItem> colNumber, IList<XPathItem> cellStart, IList<XPathItem> cellEnd, IList<XPathItem> isinPivotTable)
    {
        XmlQueryItemSequence sequence = null;
        XPathNavigator navigator = null;
        FollowingSiblingIterator iterator = new FollowingSiblingIterator();
        XmlQueryNodeSequence nodeSequence = null;
        XmlQueryOutput output = queryRuntime.Output;
        XmlQueryRuntime runtime = queryRuntime;
        queryRuntime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl", out output);
        WriteColumnLetters(queryRuntime, colNumber);
        XPathNavigator navigator2 = runtime.TextRtfConstruction(queryRuntime.EndRtfConstruction(out output).Value + XsltConvert.ToString(rowNumber), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl");
        XsltLibrary xsltFunctions = queryRuntime.XsltFunctions;
        double num = 0.0;
        IList<XPathItem> list2 = isinPivotTable;
        sequence = XmlQueryItemSequence.CreateOrReuse(sequence, XmlILStorageConverter.StringToAtomicValue("true", 1, queryRuntime));
        if (xsltFunctions.EqualityOperator(num, list2, sequence))
        {
            navigator = SyncToNavigator(navigator, contextNode);
            if (!navigator.MoveToAttribute(queryRuntime.GetAtomizedName(128), queryRuntime.GetAtomizedName(10)))
            {
                string str = navigator2.Value;
                XmlQueryRuntime runtime2 = queryRuntime;
                queryRuntime.StartRtfConstruction("file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl", out output);
                CellColumnLetters(queryRuntime, queryRuntime.TextRtfConstruction(XsltConvert.ToString(cellEnd), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"), queryRuntime.TextRtfConstruction("2", "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"));
                if (string.Equals(str, runtime2.TextRtfConstruction(queryRuntime.EndRtfConstruction(out output).Value + XsltConvert.ToString(rowNumber), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl").Value))
                {
                    output.WriteString("true");
                }
                else
                {
                    iterator.Create(contextNode, queryRuntime.GetNameFilter(9));
                    if (iterator.MoveNext())
                    {
                        XmlQueryRuntime runtime3 = queryRuntime;
                        XPathNavigator navigator3 = iterator.Current;
                        IList<XPathItem> list3 = rowNumber;
                        XmlQueryRuntime runtime4 = queryRuntime;
                        XPathNavigator navigator4 = null;
                        navigator4 = SyncToNavigator(navigator4, contextNode);
                        double num3;
                        if (!navigator4.MoveToAttribute(queryRuntime.GetAtomizedName(128), queryRuntime.GetAtomizedName(10)))
                        {
                            num3 = XsltConvert.ToDouble(colNumber) + 1.0;
                        }
                        else
                        {
                            double num5 = XsltConvert.ToDouble(colNumber);
                            XPathNavigator navigator5 = null;
                            navigator5 = SyncToNavigator(navigator5, contextNode);
                            num3 = (num5 + XsltConvert.ToDouble(!navigator5.MoveToAttribute(queryRuntime.GetAtomizedName(128), queryRuntime.GetAtomizedName(10)) ? "" : navigator5.Value)) + 1.0;
                        }
                        XPathNavigator navigator6 = runtime4.TextRtfConstruction(XsltConvert.ToString(num3), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl");
                        IList<XPathItem> list4 = cellStart;
                        IList<XPathItem> list5 = cellEnd;
                        XmlQueryRuntime runtime5 = queryRuntime;
                        XsltLibrary library2 = queryRuntime.XsltFunctions;
                        double num6 = 0.0;
                        IList<XPathItem> list6 = isinPivotTable;
                        sequence = XmlQueryItemSequence.CreateOrReuse(sequence, XmlILStorageConverter.StringToAtomicValue("true", 1, queryRuntime));
                        string str2;
                        if (library2.EqualityOperator(num6, list6, sequence))
                        {
                            str2 = "true";
                        }
                        else
                        {
                            XsltLibrary library3 = queryRuntime.XsltFunctions;
                            double num7 = 0.0;
                            nodeSequence = XmlQueryNodeSequence.CreateOrReuse(nodeSequence, navigator2);
                            str2 = library3.EqualityOperator(num7, nodeSequence, cellStart) ? "true" : "false";
                        }
                        ApplyTemplatesPivotCellsNextCell(runtime3, navigator3, list3, navigator6, list4, list5, runtime5.TextRtfConstruction(str2, "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"));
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
            iterator.Create(contextNode, queryRuntime.GetNameFilter(9));
            if (iterator.MoveNext())
            {
                XmlQueryRuntime runtime6 = queryRuntime;
                XPathNavigator navigator7 = iterator.Current;
                IList<XPathItem> list7 = rowNumber;
                XmlQueryRuntime runtime7 = queryRuntime;
                XPathNavigator navigator8 = null;
                navigator8 = SyncToNavigator(navigator8, contextNode);
                double num9;
                if (!navigator8.MoveToAttribute(queryRuntime.GetAtomizedName(128), queryRuntime.GetAtomizedName(10)))
                {
                    num9 = XsltConvert.ToDouble(colNumber) + 1.0;
                }
                else
                {
                    double num11 = XsltConvert.ToDouble(colNumber);
                    XPathNavigator navigator9 = null;
                    navigator9 = SyncToNavigator(navigator9, contextNode);
                    num9 = (num11 + XsltConvert.ToDouble(!navigator9.MoveToAttribute(queryRuntime.GetAtomizedName(128), queryRuntime.GetAtomizedName(10)) ? "" : navigator9.Value)) + 1.0;
                }
                XPathNavigator navigator10 = runtime7.TextRtfConstruction(XsltConvert.ToString(num9), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl");
                IList<XPathItem> list8 = cellStart;
                IList<XPathItem> list9 = cellEnd;
                XmlQueryRuntime runtime8 = queryRuntime;
                XsltLibrary library4 = queryRuntime.XsltFunctions;
                double num12 = 0.0;
                IList<XPathItem> list10 = isinPivotTable;
                sequence = XmlQueryItemSequence.CreateOrReuse(sequence, XmlILStorageConverter.StringToAtomicValue("true", 1, queryRuntime));
                string str3;
                if (library4.EqualityOperator(num12, list10, sequence))
                {
                    str3 = "true";
                }
                else
                {
                    XsltLibrary library5 = queryRuntime.XsltFunctions;
                    double num13 = 0.0;
                    nodeSequence = XmlQueryNodeSequence.CreateOrReuse(nodeSequence, navigator2);
                    str3 = library5.EqualityOperator(num13, nodeSequence, cellStart) ? "true" : "false";
                }
                ApplyTemplatesPivotCellsNextCell(runtime6, navigator7, list7, navigator10, list8, list9, runtime8.TextRtfConstruction(str3, "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"));
            }
        }
    }

    private static void CellColumnLetters(XmlQueryRuntime queryRuntime, XPathNavigator endCell, XPathNavigator number)
    {
        XmlQueryOutput output = queryRuntime.Output;
        if (((XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "0") || XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "1")) || (XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "2") || XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "3"))) || ((XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "4") || XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "5")) || (XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "6") || XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "7"))) || (XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "8") || XsltFunctions.StartsWith(XsltFunctions.Substring(endCell.Value, XsltConvert.ToDouble(number.Value)), "9")))
        {
            output.WriteString(XsltFunctions.Substring(endCell.Value, 0.0, XsltConvert.ToDouble(number.Value)));
        }
        else
        {
            CellColumnLetters(queryRuntime, endCell, queryRuntime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(number.Value) + 1.0), "file:///d:/devuser/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/pivotTable.xsl"));
        }
    }
}
#pragma warning restore 1591
