/*
 * Turns space-separated ODF cell and range addresses into comma-joined, quoted, sheet-qualified
 * references, and writes one print-title definedName per sheet that needs it.
 * ConvertRangeAddressList builds each piece inside temporary result-tree fragments that open with
 * StartRtfConstruction and close with EndRtfConstruction. It converts one range, joins it to the
 * text built so far, and recurses on the rest of the list. Only the final call in that chain
 * writes to the caller's output. WritePrintTitles writes definedName elements straight to the
 * runtime output and leaves their text to PrintTitleColumnsRange and PrintTitleRowsRange.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;
using System.Collections.Generic;

public static partial class SpreadsheetConverter2Oox
{
  /// <summary>
  /// Rewrites one defined-name reference list into the target's quoted, sheet-qualified absolute
  /// form. Each call handles only the first space-separated range, then recurses on the rest.
  /// convertedRanges carries the text built so far, and remainingRanges carries the ranges still
  /// to do. table is the sheet the ranges belong to and sheetNumber its 1-based position.
  /// </summary>
  private static void ConvertRangeAddressList(XmlQueryRuntime runtime, XPathNavigator table, Double sheetNumber, IList<XPathItem> convertedRanges, IList<XPathNavigator> remainingRanges)
  {
    // These sequences and builders are reused through CreateOrReuse and Clear within this one call
    // only, because each recursive call declares its own set.
    XmlQueryItemSequence startCellSequence = null;
    XmlQueryNodeSequence endCellSequence = null;
    XPathNavigator nameNav = null;
    ElementContentIterator refersToIterator = new ElementContentIterator();
    StringConcat startRowReference = new StringConcat();
    StringConcat relativeRangeReference = new StringConcat();
    StringConcat refersToRangeReference = new StringConcat();
    StringConcat absoluteRangeReference = new StringConcat();
    XmlQueryNodeSequence rangeConverted = null;
    XmlQueryItemSequence rangeEmptyString = null;
    XmlQueryNodeSequence rangeRemaining = null;
    XPathNavigator cellNameNav = null;
    XmlQueryItemSequence cellSequence = null;
    StringConcat relativeCellReference = new StringConcat();
    StringConcat absoluteCellRangeReference = new StringConcat();
    StringConcat absoluteCellReference = new StringConcat();
    XmlQueryNodeSequence cellConverted = null;
    XmlQueryItemSequence cellEmptyString = null;
    XmlQueryNodeSequence cellRemaining = null;
    // Each StartRtfConstruction swaps output for a fragment writer, and the matching
    // EndRtfConstruction gives the earlier writer back. Starts and ends must therefore pair and
    // nest exactly, or text lands in the wrong fragment.
    XmlQueryOutput output = runtime.Output;
    runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
    // An empty remainingRanges acts like an empty reference string, so every substring test
    // below yields "" instead of failing.
    String firstRef = (remainingRanges.Count > 0) ? remainingRanges[0].Value : "";
    Boolean hasText;

    // Isolates the first range. For "Sheet1.A1:Sheet1.B2 Sheet1.C3", the text after the first dot
    // contains a space, so "Sheet1.A1:Sheet1.B2" is written.
    if (XsltFunctions.Contains(XsltFunctions.SubstringAfter(firstRef, "."), " "))
    {
      output.WriteStringUnchecked(String.Concat(XsltFunctions.SubstringBefore(firstRef, "."), ".", XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(firstRef, "."), " ")));
    }
    else
    {
      // Here the first reference has no later range, so it is written whole if any node in
      // remainingRanges has text. An empty list leaves firstRange empty, which leads to the final
      // output step.
      hasText = false;
      foreach (XPathNavigator refNode in remainingRanges)
      {
        if (!String.Equals(refNode.Value, ""))
        {
          hasText = true;
          break;
        }
      }

      if (hasText)
      {
        output.WriteStringUnchecked(firstRef);
      }
    }

    // firstRange now decides which branch runs: a ':' means a range, other non-empty text means a
    // single cell, and empty text means the list is finished.
    XPathNavigator firstRange = runtime.EndRtfConstruction(out output);
    if (XsltFunctions.Contains(firstRange.Value, ":"))
    {
      runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
      // The start cell is the text between the first dot and the ':', for example "A1" from
      // "Sheet1.A1:Sheet1.B2". WriteAddressRowNumber splits it, and its result becomes startRow.
      startCellSequence = XmlQueryItemSequence.CreateOrReuse(startCellSequence, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(firstRef, "."), ":"), 1, runtime));
      WriteAddressRowNumber(runtime, startCellSequence);
      XPathNavigator startRow = runtime.EndRtfConstruction(out output);
      runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);

      // Same isolation as at the top, except that the text is cut at the first space and no sheet
      // name is rebuilt. In the example this gives "Sheet1.A1:Sheet1.B2".
      if (XsltFunctions.Contains(XsltFunctions.SubstringAfter(firstRef, "."), " "))
      {
        output.WriteStringUnchecked(XsltFunctions.SubstringBefore(firstRef, " "));
      }
      else
      {
        hasText = false;
        foreach (XPathNavigator refNode in remainingRanges)
        {
          if (!String.Equals(refNode.Value, ""))
          {
            hasText = true;
            break;
          }
        }

        if (hasText)
        {
          output.WriteStringUnchecked(firstRef);
        }
      }

      XPathNavigator rangeText = runtime.EndRtfConstruction(out output);
      // sheetPart is the sheet name before the first dot of the range, "Sheet1" in the example.
      // The sameSheet test below compares against it.
      XPathNavigator sheetPart = runtime.TextRtfConstruction(XsltFunctions.SubstringBefore(rangeText.Value, "."), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");
      runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
      // sameSheet is true when the end part after ':' repeats the sheet name or leaves it out
      // (".$B$2"). In that case the end cell follows a second dot. Otherwise the end cell follows
      // the ':' directly.
      Boolean sameSheet = XsltFunctions.Contains(XsltFunctions.SubstringAfter(rangeText.Value, ":"), sheetPart.Value) || XsltFunctions.StartsWith(XsltFunctions.SubstringAfter(rangeText.Value, ":"), ".");
      // In the example, the text after the first dot is "A1:Sheet1.B2 Sheet1.C3", so the
      // same-sheet path takes what follows the second dot: "B2 Sheet1.C3".
      String endRef = sameSheet
        ? XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(firstRef, "."), ".")
        : XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(firstRef, "."), ":");
      // Any following ranges are cut off, so "B2 Sheet1.C3" becomes "B2" before it goes to
      // WriteAddressRowNumber.
      String text = XsltFunctions.Contains(endRef, " ") ? XsltFunctions.SubstringBefore(endRef, " ") : endRef;
      endCellSequence = XmlQueryNodeSequence.CreateOrReuse(endCellSequence, runtime.TextRtfConstruction(text, "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
      WriteAddressRowNumber(runtime, endCellSequence);
      XPathNavigator endRow = runtime.EndRtfConstruction(out output);
      // endColumn is the column letters of the end cell: the end text up to the part returned by
      // WriteAddressRowNumber in endRow.
      XPathNavigator endColumn = runtime.TextRtfConstruction(XsltFunctions.SubstringBefore(endRef, endRow.Value), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");

      runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
      output.WriteStringUnchecked("'");
      // The sheet name is the table's attribute with the characters *\/[]:'? removed and cut to
      // its first 31 characters. A missing attribute gives "". UniqueSheetName then receives it
      // together with sheetNumber, and its result is wrapped in single quotes.
      nameNav = SyncToNavigator(nameNav, table);
      UniqueSheetName(runtime, table, runtime.TextRtfConstruction(XsltFunctions.Substring(XsltFunctions.Translate(!nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10)) ? "" : nameNav.Value, "*\\/[]:'?", ""), 1d, 31d), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(sheetNumber), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
      output.WriteStringUnchecked("'");
      XPathNavigator quotedSheetName = runtime.EndRtfConstruction(out output);

      // Fragment that holds this range's converted text. The '$' test and its opposite below are
      // exclusive, so exactly one form is written into it.
      runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
      // Addresses without '$' get '$' signs added before each column and row, so the result is
      // absolute.
      if (!XsltFunctions.Contains(firstRef, "$"))
      {
        // Checks whether any refersToIterator child of the table has text. Only the outcome of
        // this test picks between the two relative forms below.
        refersToIterator.Create(table, runtime.GetAtomizedName(289), runtime.GetAtomizedName(290));
        hasText = false;
        while (refersToIterator.MoveNext())
        {
          if (!String.Equals(refersToIterator.Current.Value, ""))
          {
            hasText = true;
            break;
          }
        }

        // This branch is taken only when no refersTo child has text. Here the
        // start cell's split decides whether the full $col$row:$col$row form is possible.
        if (!hasText)
        {
          runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
          // When startRow contains a dot, startRowPart is the text before it if that text is
          // non-empty, and otherwise the text after it. Without a dot, startRowPart stays empty.
          if (XsltFunctions.Contains(startRow.Value, "."))
          {
            if (!String.Equals(XsltFunctions.SubstringBefore(startRow.Value, "."), ""))
            {
              output.WriteStringUnchecked(XsltFunctions.SubstringBefore(startRow.Value, "."));
            }
            else if (!String.Equals(XsltFunctions.SubstringAfter(startRow.Value, "."), ""))
            {
              output.WriteStringUnchecked(XsltFunctions.SubstringAfter(startRow.Value, "."));
            }
          }

          XPathNavigator startRowPart = runtime.EndRtfConstruction(out output);

          // When startRowPart is not empty, it alone becomes the start part and is written as
          // "'Sheet'!$x:$end". The two tests are exclusive, so exactly one form is written.
          if (!String.Equals(startRowPart.Value, ""))
          {
            startRowReference.Clear();
            startRowReference.Concat(quotedSheetName.Value);
            startRowReference.Concat("!$");
            startRowReference.Concat(startRowPart.Value);
            startRowReference.Concat(":");
            startRowReference.Concat("$");
            startRowReference.Concat(endRow.Value);
            output.WriteStringUnchecked(startRowReference.GetResult());
          }

          if (String.Equals(startRowPart.Value, ""))
          {
            // Builds "'Sheet'!$col$row:$col$row". The start column is the text between the first
            // dot and startRow, and the end column comes from endColumn.
            relativeRangeReference.Clear();
            relativeRangeReference.Concat(quotedSheetName.Value);
            relativeRangeReference.Concat("!$");
            relativeRangeReference.Concat(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(firstRef, "."), startRow.Value));
            relativeRangeReference.Concat("$");
            relativeRangeReference.Concat(startRow.Value);
            relativeRangeReference.Concat(":");
            relativeRangeReference.Concat("$");
            relativeRangeReference.Concat(endColumn.Value);
            relativeRangeReference.Concat("$");
            relativeRangeReference.Concat(endRow.Value);
            output.WriteStringUnchecked(relativeRangeReference.GetResult());
          }
        }
        else
        {
          // Same layout as the relative form above, written whenever a refersToIterator child has
          // text, whatever startRow holds.
          refersToRangeReference.Clear();
          refersToRangeReference.Concat(quotedSheetName.Value);
          refersToRangeReference.Concat("!$");
          refersToRangeReference.Concat(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(firstRef, "."), startRow.Value));
          refersToRangeReference.Concat("$");
          refersToRangeReference.Concat(startRow.Value);
          refersToRangeReference.Concat(":");
          refersToRangeReference.Concat("$");
          refersToRangeReference.Concat(endColumn.Value);
          refersToRangeReference.Concat("$");
          refersToRangeReference.Concat(endRow.Value);
          output.WriteStringUnchecked(refersToRangeReference.GetResult());
        }
      }

      // Addresses that already carry '$' are copied with their own signs. Only the quoted sheet
      // name and '!' are put in front of the start and end parts.
      if (XsltFunctions.Contains(firstRef, "$"))
      {
        absoluteRangeReference.Clear();
        absoluteRangeReference.Concat(quotedSheetName.Value);
        absoluteRangeReference.Concat("!");
        absoluteRangeReference.Concat(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(firstRef, "."), startRow.Value));
        absoluteRangeReference.Concat("");
        absoluteRangeReference.Concat(startRow.Value);
        absoluteRangeReference.Concat(":");
        absoluteRangeReference.Concat("");
        absoluteRangeReference.Concat(endColumn.Value);
        absoluteRangeReference.Concat("");
        absoluteRangeReference.Concat(endRow.Value);
        output.WriteStringUnchecked(absoluteRangeReference.GetResult());
      }

      XPathNavigator convertedRange = runtime.EndRtfConstruction(out output);
      rangeEmptyString = XmlQueryItemSequence.CreateOrReuse(rangeEmptyString, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
      // On the first range convertedRanges compares equal to "", so the new text stands alone.
      // Later ranges are appended after a comma, for example "'S'!$A$1:$B$2,'S'!$C$3".
      rangeConverted = XmlQueryNodeSequence.CreateOrReuse(rangeConverted, runtime.TextRtfConstruction(!runtime.XsltFunctions.EqualityOperator(1d, convertedRanges, rangeEmptyString) ? convertedRange.Value : String.Concat(XsltConvert.ToString(convertedRanges), ",", convertedRange.Value), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
      // The rest of the list is the text after the first space that follows the first dot. In the
      // example this is "Sheet1.C3", and for the last range it is "".
      rangeRemaining = XmlQueryNodeSequence.CreateOrReuse(rangeRemaining, runtime.TextRtfConstruction(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(firstRef, "."), " "), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
      // Recursion is what walks multiple ranges. rangeRemaining holds the text after the first space
      // following the sheet dot, so each call consumes exactly one range and the chain ends when
      // nothing is left.
      ConvertRangeAddressList(runtime, table, sheetNumber, rangeConverted, rangeRemaining);
      return;
    }

    // A non-empty firstRange without ':' is a single cell. It is converted the same way and also
    // recurses on the rest of the list.
    if (!String.Equals(firstRange.Value, ""))
    {
      runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
      output.WriteStringUnchecked("'");
      cellNameNav = SyncToNavigator(cellNameNav, table);
      UniqueSheetName(runtime, table, runtime.TextRtfConstruction(XsltFunctions.Substring(XsltFunctions.Translate(!cellNameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10)) ? "" : cellNameNav.Value, "*\\/[]:'?", ""), 1d, 31d), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(sheetNumber), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
      output.WriteStringUnchecked("'");
      XPathNavigator cellQuotedSheetName = runtime.EndRtfConstruction(out output);

      runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
      // The cell is the text after the dot of firstRange, for example "C3" from "Sheet1.C3".
      // WriteAddressRowNumber splits it into cellRow.
      cellSequence = XmlQueryItemSequence.CreateOrReuse(cellSequence, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.SubstringAfter(firstRange.Value, "."), 1, runtime));
      WriteAddressRowNumber(runtime, cellSequence);
      XPathNavigator cellRow = runtime.EndRtfConstruction(out output);

      runtime.StartRtfConstruction("file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
      // A relative cell becomes "'Sheet'!$col$row". The column is the cell text in front of
      // cellRow.
      if (!XsltFunctions.Contains(firstRange.Value, "$"))
      {
        relativeCellReference.Clear();
        relativeCellReference.Concat(cellQuotedSheetName.Value);
        relativeCellReference.Concat("!$");
        relativeCellReference.Concat(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(firstRange.Value, "."), cellRow.Value));
        relativeCellReference.Concat("$");
        relativeCellReference.Concat(cellRow.Value);
        output.WriteStringUnchecked(relativeCellReference.GetResult());
      }

      // Both inner branches build the same "'Sheet'!" plus column plus row text from the original
      // '$' signs, so the ':' test changes nothing in the result.
      if (XsltFunctions.Contains(firstRange.Value, "$"))
      {
        String absoluteCell;
        if (XsltFunctions.Contains(firstRange.Value, ":"))
        {
          absoluteCellRangeReference.Clear();
          absoluteCellRangeReference.Concat(cellQuotedSheetName.Value);
          absoluteCellRangeReference.Concat("!");
          absoluteCellRangeReference.Concat(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(firstRange.Value, "."), cellRow.Value));
          absoluteCellRangeReference.Concat("");
          absoluteCellRangeReference.Concat(cellRow.Value);
          absoluteCell = absoluteCellRangeReference.GetResult();
        }
        else
        {
          absoluteCellReference.Clear();
          absoluteCellReference.Concat(cellQuotedSheetName.Value);
          absoluteCellReference.Concat("!");
          absoluteCellReference.Concat(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(firstRange.Value, "."), cellRow.Value));
          absoluteCellReference.Concat("");
          absoluteCellReference.Concat(cellRow.Value);
          absoluteCell = absoluteCellReference.GetResult();
        }

        output.WriteStringUnchecked(absoluteCell);
      }

      XPathNavigator convertedCell = runtime.EndRtfConstruction(out output);
      cellEmptyString = XmlQueryItemSequence.CreateOrReuse(cellEmptyString, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
      // Joined like a range. An empty convertedRanges gives the cell alone, and otherwise the cell
      // is appended after a comma.
      cellConverted = XmlQueryNodeSequence.CreateOrReuse(cellConverted, runtime.TextRtfConstruction(!runtime.XsltFunctions.EqualityOperator(1d, convertedRanges, cellEmptyString) ? convertedCell.Value : String.Concat(XsltConvert.ToString(convertedRanges), ",", convertedCell.Value), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
      // The remaining text comes from firstRef, not firstRange, so it continues after the first
      // space that follows the dot.
      cellRemaining = XmlQueryNodeSequence.CreateOrReuse(cellRemaining, runtime.TextRtfConstruction(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(firstRef, "."), " "), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl"));
      ConvertRangeAddressList(runtime, table, sheetNumber, cellConverted, cellRemaining);
      return;
    }

    // This is reached only when firstRange is empty, so no range is left. The text built over all
    // earlier calls is written to the caller's output.
    String result = XsltConvert.ToString(convertedRanges);
    // A single reference, with no comma, is written unchanged.
    if (XsltFunctions.Contains(result, ","))
    {
      // secondRangeEndRow keeps only the text after the second '$' of the end cell following the first
      // comma. If it is empty, that part has no row part, and only the text before the comma is
      // written.
      XPathNavigator secondRangeEnd = runtime.TextRtfConstruction(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(result, ","), ":"), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");
      // For "'S'!$A$1:$B$2,'S'!$C$3:$D$4", the text after the comma and ':' is "$D$4", which
      // leaves "4" after two '$'. For "'S'!$A$1:$B$2,'S'!$C$3", nothing follows ':' and the result
      // is "".
      XPathNavigator secondRangeEndRow = runtime.TextRtfConstruction(XsltFunctions.SubstringAfter(runtime.TextRtfConstruction(XsltFunctions.SubstringAfter(secondRangeEnd.Value, "$"), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl").Value, "$"), "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");

      // The two tests are exclusive: either the whole list or only its first entry is written.
      if (!String.Equals(secondRangeEndRow.Value, ""))
      {
        output.WriteString(result);
      }

      if (String.Equals(secondRangeEndRow.Value, ""))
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
  /// Writes one _xlnm.Print_Titles definedName for each sheet that has table:table-header-rows or
  /// table:table-header-columns (or both).
  /// </summary>
  private static void WritePrintTitles(XmlQueryRuntime runtime, XPathNavigator spreadsheet)
  {
    // Each header test below creates a new iterator, because MoveNext moves an iterator forward.
    // Reusing one iterator that has already moved would skip the child that the next test checks
    // for.
    ElementContentIterator tableIterator = new ElementContentIterator();
    ElementContentIterator headerRowsIterator = new ElementContentIterator();
    ElementContentIterator headerColumnsIterator = new ElementContentIterator();
    ElementContentIterator columnsOnlyHeaderColumns = new ElementContentIterator();
    ElementContentIterator columnsOnlyHeaderRows = new ElementContentIterator();
    ElementContentIterator rowsOnlyHeaderRows = new ElementContentIterator();
    ElementContentIterator rowsOnlyHeaderColumns = new ElementContentIterator();
    ElementContentIterator bothHeaderRows = new ElementContentIterator();
    ElementContentIterator bothHeaderColumns = new ElementContentIterator();
    XmlQueryOutput output = runtime.Output;
    Int32 sheetNumber = 0;
    // Walks the spreadsheet's table children in document order. Each one is counted as one sheet.
    tableIterator.Create(spreadsheet, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10));

    while (tableIterator.MoveNext())
    {
      // sheetNumber rises for every sheet, including skipped ones, so localSheetId
      // (sheetNumber - 1) stays equal to the sheet's zero-based position in the workbook. Moving
      // the increment after the skip would shift later ids.
      ++sheetNumber;
      headerRowsIterator.Create(tableIterator.Current, runtime.GetAtomizedName(14), runtime.GetAtomizedName(10));

      // A sheet passes on to the definedName when it has header rows, or when it lacks them but
      // has header columns.
      if (!headerRowsIterator.MoveNext())
      {
        headerColumnsIterator.Create(tableIterator.Current, runtime.GetAtomizedName(291), runtime.GetAtomizedName(10));

        // A sheet with neither kind of header gets no element at all, so the final else below never has to
        // handle that case.
        if (!headerColumnsIterator.MoveNext())
        {
          continue;
        }
      }

      // The element goes straight to the runtime output, not to a fragment. Namespace declarations
      // must come before any attribute is written.
      output.WriteStartElement("", "definedName", MainNamespace);
      output.WriteNamespaceDeclaration("r", RelationshipsNamespace);
      output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
      output.WriteStartAttributeUnchecked("name");
      output.WriteStringUnchecked("_xlnm.Print_Titles");
      output.WriteEndAttributeUnchecked();
      output.WriteStartAttributeUnchecked("localSheetId");
      // localSheetId is zero-based, while sheetNumber starts at 1. For example, the third sheet
      // gives sheetNumber 3 and writes "2".
      output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(sheetNumber) - 1d));
      output.WriteEndAttributeUnchecked();

      // The three tests below check the same two children again, which decides whether columns,
      // rows, or both go into the element.
      columnsOnlyHeaderColumns.Create(tableIterator.Current, runtime.GetAtomizedName(291), runtime.GetAtomizedName(10));
      columnsOnlyHeaderRows.Create(tableIterator.Current, runtime.GetAtomizedName(14), runtime.GetAtomizedName(10));

      // Only table:table-header-columns is present, so only PrintTitleColumnsRange writes a range.
      if (columnsOnlyHeaderColumns.MoveNext() && !columnsOnlyHeaderRows.MoveNext())
      {
        PrintTitleColumnsRange(runtime, tableIterator.Current, XsltConvert.ToDouble(sheetNumber));
      }
      else
      {
        rowsOnlyHeaderRows.Create(tableIterator.Current, runtime.GetAtomizedName(14), runtime.GetAtomizedName(10));
        rowsOnlyHeaderColumns.Create(tableIterator.Current, runtime.GetAtomizedName(291), runtime.GetAtomizedName(10));

        // Only table:table-header-rows is present, so only PrintTitleRowsRange writes a range.
        if (rowsOnlyHeaderRows.MoveNext() && !rowsOnlyHeaderColumns.MoveNext())
        {
          PrintTitleRowsRange(runtime, tableIterator.Current, XsltConvert.ToDouble(sheetNumber));
        }
        else
        {
          bothHeaderRows.Create(tableIterator.Current, runtime.GetAtomizedName(14), runtime.GetAtomizedName(10));
          bothHeaderColumns.Create(tableIterator.Current, runtime.GetAtomizedName(291), runtime.GetAtomizedName(10));

          // When both kinds of header are present, the two ranges go into one definedName as a
          // comma-separated list, and the PrintTitleColumnsRange part always comes first.
          if (bothHeaderRows.MoveNext() && bothHeaderColumns.MoveNext())
          {
            PrintTitleColumnsRange(runtime, tableIterator.Current, XsltConvert.ToDouble(sheetNumber));
            output.WriteString(",");
            PrintTitleRowsRange(runtime, tableIterator.Current, XsltConvert.ToDouble(sheetNumber));
          }
        }
      }

      // Every sheet that reaches the start of a definedName closes it here, including one that
      // gets no range text.
      output.WriteEndElement();
    }
  }
}
