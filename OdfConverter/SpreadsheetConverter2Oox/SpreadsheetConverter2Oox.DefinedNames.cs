using System;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;
using System.Collections.Generic;

public static partial class SpreadsheetConverter2Oox
{
  /// <summary>
  /// Rewrites one defined-name reference list into the target's quoted, sheet-qualified absolute
  /// form. Each call handles only the first space-separated range, then recurses on the rest.
  /// definedNameLocalSheetId carries the text built so far, and refersTo carries the ranges still
  /// to do.
  /// </summary>
  private static void ConvertRangeAddressList(XmlQueryRuntime runtime, XPathNavigator contextNode, Double definedNameIndex, IList<XPathItem> definedNameLocalSheetId, IList<XPathNavigator> refersTo)
  {
    XmlQueryItemSequence item = null;
    XmlQueryNodeSequence node = null;
    XPathNavigator navigator = null;
    ElementContentIterator iterator = new ElementContentIterator();
    StringConcat concat = new StringConcat();
    StringConcat concat1 = new StringConcat();
    StringConcat concat2 = new StringConcat();
    StringConcat concat3 = new StringConcat();
    XmlQueryNodeSequence node1 = null;
    XmlQueryItemSequence item1 = null;
    XmlQueryNodeSequence node2 = null;
    XPathNavigator xPathNavigator = null;
    XmlQueryItemSequence item2 = null;
    StringConcat concat4 = new StringConcat();
    StringConcat concat5 = new StringConcat();
    StringConcat concat6 = new StringConcat();
    XmlQueryNodeSequence node3 = null;
    XmlQueryItemSequence item3 = null;
    XmlQueryNodeSequence node4 = null;
    XmlQueryOutput output = runtime.Output;
    runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
    // An empty refersTo acts like an empty reference string, so every substring test below yields
    // "" instead of failing.
    String firstRef = (refersTo.Count > 0) ? refersTo[0].Value : "";
    Boolean b;

    // When the part after the sheet dot still holds a space, several ranges are listed. Only the
    // first one is taken here, and the rest is left for the recursive call.
    if (XsltFunctions.Contains(XsltFunctions.SubstringAfter(firstRef, "."), " "))
    {
      output.WriteStringUnchecked(String.Concat(XsltFunctions.SubstringBefore(firstRef, "."), ".", XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(firstRef, "."), " ")));
    }
    else
    {
      b = false;
      foreach (XPathNavigator refNode in refersTo)
      {
        if (!String.Equals(refNode.Value, ""))
        {
          b = true;
          break;
        }
      }

      if (b)
      {
        output.WriteStringUnchecked(firstRef);
      }
    }

    XPathNavigator navigator1 = runtime.EndRtfConstruction(out output);
    // A ':' means a start:end range, which needs both corners rewritten. Otherwise the value is a
    // single cell, handled further down.
    if (XsltFunctions.Contains(navigator1.Value, ":"))
    {
      runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
      item = XmlQueryItemSequence.CreateOrReuse(item, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(firstRef, "."), ":"), 1, runtime));
      WriteAddressRowNumber(runtime, item);
      XPathNavigator navigator2 = runtime.EndRtfConstruction(out output);
      runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);

      if (XsltFunctions.Contains(XsltFunctions.SubstringAfter(firstRef, "."), " "))
      {
        output.WriteStringUnchecked(XsltFunctions.SubstringBefore(firstRef, " "));
      }
      else
      {
        b = false;
        foreach (XPathNavigator refNode in refersTo)
        {
          if (!String.Equals(refNode.Value, ""))
          {
            b = true;
            break;
          }
        }

        if (b)
        {
          output.WriteStringUnchecked(firstRef);
        }
      }

      XPathNavigator navigator3 = runtime.EndRtfConstruction(out output);
      XPathNavigator navigator4 = runtime.TextRtfConstruction(XsltFunctions.SubstringBefore(navigator3.Value, "."), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");
      runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
      // sameSheet is true when the end part after ':' repeats the sheet name or leaves it out
      // (".$B$2"). In that case the end cell follows a second dot. Otherwise the end cell follows
      // the ':' directly.
      Boolean sameSheet = XsltFunctions.Contains(XsltFunctions.SubstringAfter(navigator3.Value, ":"), navigator4.Value) || XsltFunctions.StartsWith(XsltFunctions.SubstringAfter(navigator3.Value, ":"), ".");
      String endRef = sameSheet
        ? XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(firstRef, "."), ".")
        : XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(firstRef, "."), ":");
      // Any further ranges after a space are cut off so that only this range's end cell is split.
      String text = XsltFunctions.Contains(endRef, " ") ? XsltFunctions.SubstringBefore(endRef, " ") : endRef;
      node = XmlQueryNodeSequence.CreateOrReuse(node, runtime.TextRtfConstruction(text, "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
      WriteAddressRowNumber(runtime, node);
      XPathNavigator navigator5 = runtime.EndRtfConstruction(out output);
      // navigator6 is the column letters of the end cell: the end text up to the part returned by
      // WriteAddressRowNumber in navigator5.
      XPathNavigator navigator6 = runtime.TextRtfConstruction(XsltFunctions.SubstringBefore(endRef, navigator5.Value), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");

      runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
      output.WriteStringUnchecked("'");
      navigator = SyncToNavigator(navigator, contextNode);
      // Characters that sheet names may not hold are stripped, and the name is cut to 31
      // characters. It is then wrapped in single quotes so names with spaces still parse.
      UniqueSheetName(runtime, contextNode, runtime.TextRtfConstruction(XsltFunctions.Substring(XsltFunctions.Translate(!navigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10)) ? "" : navigator.Value, "*\\/[]:'?", ""), 1d, 31d), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(definedNameIndex), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
      output.WriteStringUnchecked("'");
      XPathNavigator navigator7 = runtime.EndRtfConstruction(out output);

      runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
      // References without '$' are relative and get '$' put before column and row. References that
      // already hold '$' are copied with empty separators so no second '$' is added.
      if (!XsltFunctions.Contains(firstRef, "$"))
      {
        iterator.Create(contextNode, runtime.GetAtomizedName(289), runtime.GetAtomizedName(290));
        b = false;
        while (iterator.MoveNext())
        {
          if (!String.Equals(iterator.Current.Value, ""))
          {
            b = true;
            break;
          }
        }

        // This branch is taken only when no child of the kind tested above has text. Here the
        // start cell's split decides whether the full $col$row:$col$row form is possible.
        if (!b)
        {
          runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
          if (XsltFunctions.Contains(navigator2.Value, "."))
          {
            if (!String.Equals(XsltFunctions.SubstringBefore(navigator2.Value, "."), ""))
            {
              output.WriteStringUnchecked(XsltFunctions.SubstringBefore(navigator2.Value, "."));
            }
            else if (!String.Equals(XsltFunctions.SubstringAfter(navigator2.Value, "."), ""))
            {
              output.WriteStringUnchecked(XsltFunctions.SubstringAfter(navigator2.Value, "."));
            }
          }

          XPathNavigator navigator8 = runtime.EndRtfConstruction(out output);

          // When navigator8 is not empty, it alone becomes the start part and is written as
          // "'Sheet'!$x:$end". The two tests are exclusive, so exactly one form is written.
          if (!String.Equals(navigator8.Value, ""))
          {
            concat.Clear();
            concat.Concat(navigator7.Value);
            concat.Concat("!$");
            concat.Concat(navigator8.Value);
            concat.Concat(":");
            concat.Concat("$");
            concat.Concat(navigator5.Value);
            output.WriteStringUnchecked(concat.GetResult());
          }

          if (String.Equals(navigator8.Value, ""))
          {
            concat1.Clear();
            concat1.Concat(navigator7.Value);
            concat1.Concat("!$");
            concat1.Concat(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(firstRef, "."), navigator2.Value));
            concat1.Concat("$");
            concat1.Concat(navigator2.Value);
            concat1.Concat(":");
            concat1.Concat("$");
            concat1.Concat(navigator6.Value);
            concat1.Concat("$");
            concat1.Concat(navigator5.Value);
            output.WriteStringUnchecked(concat1.GetResult());
          }
        }
        else
        {
          concat2.Clear();
          concat2.Concat(navigator7.Value);
          concat2.Concat("!$");
          concat2.Concat(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(firstRef, "."), navigator2.Value));
          concat2.Concat("$");
          concat2.Concat(navigator2.Value);
          concat2.Concat(":");
          concat2.Concat("$");
          concat2.Concat(navigator6.Value);
          concat2.Concat("$");
          concat2.Concat(navigator5.Value);
          output.WriteStringUnchecked(concat2.GetResult());
        }
      }

      if (XsltFunctions.Contains(firstRef, "$"))
      {
        concat3.Clear();
        concat3.Concat(navigator7.Value);
        concat3.Concat("!");
        concat3.Concat(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(firstRef, "."), navigator2.Value));
        concat3.Concat("");
        concat3.Concat(navigator2.Value);
        concat3.Concat(":");
        concat3.Concat("");
        concat3.Concat(navigator6.Value);
        concat3.Concat("");
        concat3.Concat(navigator5.Value);
        output.WriteStringUnchecked(concat3.GetResult());
      }

      XPathNavigator navigator9 = runtime.EndRtfConstruction(out output);
      item1 = XmlQueryItemSequence.CreateOrReuse(item1, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
      // The new range is placed either alone or after the accumulated text with a comma, depending
      // on how the accumulator compares with the empty string.
      node1 = XmlQueryNodeSequence.CreateOrReuse(node1, runtime.TextRtfConstruction(!runtime.XsltFunctions.EqualityOperator(1d, definedNameLocalSheetId, item1) ? navigator9.Value : String.Concat(XsltConvert.ToString(definedNameLocalSheetId), ",", navigator9.Value), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
      node2 = XmlQueryNodeSequence.CreateOrReuse(node2, runtime.TextRtfConstruction(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(firstRef, "."), " "), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
      // Recursion is what walks multiple ranges. node2 holds the text after the first space
      // following the sheet dot, so each call consumes exactly one range and the chain ends when
      // nothing is left.
      ConvertRangeAddressList(runtime, contextNode, definedNameIndex, node1, node2);
      return;
    }

    if (!String.Equals(navigator1.Value, ""))
    {
      runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
      output.WriteStringUnchecked("'");
      xPathNavigator = SyncToNavigator(xPathNavigator, contextNode);
      // Same sheet-name cleaning as the range branch: invalid characters dropped, 31-character
      // limit, single quotes around the name.
      UniqueSheetName(runtime, contextNode, runtime.TextRtfConstruction(XsltFunctions.Substring(XsltFunctions.Translate(!xPathNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10)) ? "" : xPathNavigator.Value, "*\\/[]:'?", ""), 1d, 31d), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(definedNameIndex), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
      output.WriteStringUnchecked("'");
      XPathNavigator navigator10 = runtime.EndRtfConstruction(out output);

      runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
      item2 = XmlQueryItemSequence.CreateOrReuse(item2, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.SubstringAfter(navigator1.Value, "."), 1, runtime));
      WriteAddressRowNumber(runtime, item2);
      XPathNavigator navigator11 = runtime.EndRtfConstruction(out output);

      runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
      // A single cell without '$' becomes '$col$row'. A cell that already has '$' is copied
      // unchanged after the sheet prefix.
      if (!XsltFunctions.Contains(navigator1.Value, "$"))
      {
        concat4.Clear();
        concat4.Concat(navigator10.Value);
        concat4.Concat("!$");
        concat4.Concat(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(navigator1.Value, "."), navigator11.Value));
        concat4.Concat("$");
        concat4.Concat(navigator11.Value);
        output.WriteStringUnchecked(concat4.GetResult());
      }

      if (XsltFunctions.Contains(navigator1.Value, "$"))
      {
        String s;
        if (XsltFunctions.Contains(navigator1.Value, ":"))
        {
          concat5.Clear();
          concat5.Concat(navigator10.Value);
          concat5.Concat("!");
          concat5.Concat(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(navigator1.Value, "."), navigator11.Value));
          concat5.Concat("");
          concat5.Concat(navigator11.Value);
          s = concat5.GetResult();
        }
        else
        {
          concat6.Clear();
          concat6.Concat(navigator10.Value);
          concat6.Concat("!");
          concat6.Concat(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(navigator1.Value, "."), navigator11.Value));
          concat6.Concat("");
          concat6.Concat(navigator11.Value);
          s = concat6.GetResult();
        }

        output.WriteStringUnchecked(s);
      }

      XPathNavigator navigator12 = runtime.EndRtfConstruction(out output);
      item3 = XmlQueryItemSequence.CreateOrReuse(item3, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
      node3 = XmlQueryNodeSequence.CreateOrReuse(node3, runtime.TextRtfConstruction(!runtime.XsltFunctions.EqualityOperator(1d, definedNameLocalSheetId, item3) ? navigator12.Value : String.Concat(XsltConvert.ToString(definedNameLocalSheetId), ",", navigator12.Value), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
      node4 = XmlQueryNodeSequence.CreateOrReuse(node4, runtime.TextRtfConstruction(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(firstRef, "."), " "), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
      // Same recursion as the range branch: the single-cell result becomes the new accumulator and
      // the remaining ranges are passed on.
      ConvertRangeAddressList(runtime, contextNode, definedNameIndex, node3, node4);
      return;
    }

    // Base case: no range is left, so the accumulated text is written out once and nothing else is
    // emitted.
    String result = XsltConvert.ToString(definedNameLocalSheetId);
    if (XsltFunctions.Contains(result, ","))
    {
      // navigator14 keeps only the text after the second '$' of the end cell following the first
      // comma. If it is empty, that part has no row part, and only the text before the comma is
      // written.
      XPathNavigator navigator13 = runtime.TextRtfConstruction(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(result, ","), ":"), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");
      XPathNavigator navigator14 = runtime.TextRtfConstruction(XsltFunctions.SubstringAfter(runtime.TextRtfConstruction(XsltFunctions.SubstringAfter(navigator13.Value, "$"), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl").Value, "$"), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");

      if (!String.Equals(navigator14.Value, ""))
      {
        output.WriteString(result);
      }

      if (String.Equals(navigator14.Value, ""))
      {
        output.WriteString(XsltFunctions.SubstringBefore(result, ","));
      }
    }
    else
    {
      output.WriteString(result);
    }
  }

  /// <summary>
  /// Writes one _xlnm.Print_Titles definedName for each sheet that has at least one of the two
  /// child kinds tested below.
  /// </summary>
  private static void WritePrintTitles(XmlQueryRuntime runtime, XPathNavigator contextNode)
  {
    ElementContentIterator iterator = new ElementContentIterator();
    ElementContentIterator iterator1 = new ElementContentIterator();
    ElementContentIterator iterator2 = new ElementContentIterator();
    ElementContentIterator iterator3 = new ElementContentIterator();
    ElementContentIterator iterator4 = new ElementContentIterator();
    ElementContentIterator iterator5 = new ElementContentIterator();
    ElementContentIterator iterator6 = new ElementContentIterator();
    ElementContentIterator iterator7 = new ElementContentIterator();
    ElementContentIterator iterator8 = new ElementContentIterator();
    XmlQueryOutput output = runtime.Output;
    Int32 idx = 0;
    iterator.Create(contextNode, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10));

    while (iterator.MoveNext())
    {
      // idx rises for every sheet, including skipped ones, so localSheetId (idx - 1) stays equal
      // to the sheet's zero-based position in the workbook. Moving the increment after the skip
      // would shift later ids.
      ++idx;
      iterator1.Create(iterator.Current, runtime.GetAtomizedName(14), runtime.GetAtomizedName(10));

      if (!iterator1.MoveNext())
      {
        iterator2.Create(iterator.Current, runtime.GetAtomizedName(291), runtime.GetAtomizedName(10));

        // A sheet with neither child gets no element at all, so the final else below never has to
        // handle that case.
        if (!iterator2.MoveNext())
        {
          continue;
        }
      }

      output.WriteStartElement("", "definedName", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
      output.WriteNamespaceDeclaration("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
      output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
      output.WriteStartAttributeUnchecked("name");
      output.WriteStringUnchecked("_xlnm.Print_Titles");
      output.WriteEndAttributeUnchecked();
      output.WriteStartAttributeUnchecked("localSheetId");
      // localSheetId is zero-based, while idx starts at 1. For example, the third sheet gives idx
      // 3 and writes "2".
      output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(idx) - 1d));
      output.WriteEndAttributeUnchecked();

      iterator3.Create(iterator.Current, runtime.GetAtomizedName(291), runtime.GetAtomizedName(10));
      iterator4.Create(iterator.Current, runtime.GetAtomizedName(14), runtime.GetAtomizedName(10));

      // Only the child kind tested by iterator3 is present, so only PrintTitleColumnsRange writes a range.
      if (iterator3.MoveNext() && !iterator4.MoveNext())
      {
        PrintTitleColumnsRange(runtime, iterator.Current, XsltConvert.ToDouble(idx));
      }
      else
      {
        iterator5.Create(iterator.Current, runtime.GetAtomizedName(14), runtime.GetAtomizedName(10));
        iterator6.Create(iterator.Current, runtime.GetAtomizedName(291), runtime.GetAtomizedName(10));

        // Only the child kind tested by iterator5 is present, so only PrintTitleRowsRange writes a range.
        if (iterator5.MoveNext() && !iterator6.MoveNext())
        {
          PrintTitleRowsRange(runtime, iterator.Current, XsltConvert.ToDouble(idx));
        }
        else
        {
          iterator7.Create(iterator.Current, runtime.GetAtomizedName(14), runtime.GetAtomizedName(10));
          iterator8.Create(iterator.Current, runtime.GetAtomizedName(291), runtime.GetAtomizedName(10));

          // When both child kinds are present, the two ranges go into one definedName as a
          // comma-separated list, and the PrintTitleColumnsRange part always comes first.
          if (iterator7.MoveNext() && iterator8.MoveNext())
          {
            PrintTitleColumnsRange(runtime, iterator.Current, XsltConvert.ToDouble(idx));
            output.WriteString(",");
            PrintTitleRowsRange(runtime, iterator.Current, XsltConvert.ToDouble(idx));
          }
        }
      }

      // The element is closed for every sheet that reached WriteStartElement, whichever branch
      // wrote its content.
      output.WriteEndElement();
    }
  }
}
