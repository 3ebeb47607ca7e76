using System;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
using System.CodeDom.Compiler;

public static partial class SpreadsheetConverter2Oox {
  private static void UniqueSheetName(XmlQueryRuntime runtime, XPathNavigator table, XPathNavigator sheetName, XPathNavigator sheetNumber) {
    ElementContentIterator contentIterator = default(ElementContentIterator);
    ElementContentIterator bodyIterator = default(ElementContentIterator);
    ElementContentIterator spreadsheetIterator = default(ElementContentIterator);
    ElementContentIterator tableIterator = default(ElementContentIterator);
    int matchCount;
    ElementContentIterator earlierBodyIterator = default(ElementContentIterator);
    int tablePosition;
    ElementContentIterator positionSpreadsheetIterator = default(ElementContentIterator);
    ElementContentIterator positionBodyIterator = default(ElementContentIterator);
    ElementContentIterator positionTableIterator = default(ElementContentIterator);
    int earlierPosition;
    ElementContentIterator earlierContentIterator = default(ElementContentIterator);
    ElementContentIterator earlierTableIterator = default(ElementContentIterator);
    XPathNavigator nameNavigator = null;
    ElementContentIterator positionContentIterator = default(ElementContentIterator);
    XPathNavigator earlierNameNavigator = null;
    ElementContentIterator earlierSpreadsheetIterator = default(ElementContentIterator);
    XmlQueryOutput output = runtime.Output;
    XmlQueryOutput callerOutput = output;
    bool isDuplicate = false;
    XPathNavigator content = runtime.ExternalContext.GetDataSource(@"content.xml", @"file:///d:/Alex/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");
    // If the data source cannot be loaded, no duplicate is detected and the name is left
    // unchanged.
    if (content != null) {
      for (
      contentIterator.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1)); !isDuplicate && contentIterator.MoveNext(); ) {
        for (
        bodyIterator.Create(contentIterator.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1)); !isDuplicate && bodyIterator.MoveNext(); ) {
          for (
          spreadsheetIterator.Create(bodyIterator.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1)); !isDuplicate && spreadsheetIterator.MoveNext(); ) {
            // The match count restarts for each enclosing element, so only names that repeat under
            // the same parent count as duplicates.
            matchCount = 0;
            for (
            tableIterator.Create(spreadsheetIterator.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10)); tableIterator.MoveNext(); ) {
              nameNavigator = SyncToNavigator(nameNavigator, tableIterator.Current);
              // A child with no such attribute is compared as the empty string after cleaning.
              // Matching is exact and case-sensitive on at most 31 characters.
              if (System.String.Equals(sheetName.Value, XsltFunctions.Substring(XsltFunctions.Translate((!nameNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10)) ? @"" : nameNavigator.Value), @"*\/[]:'?", @""), 1 , 31 ))) {
                ++ matchCount;
                // A second match is enough to call the name a duplicate. Setting the flag also
                // stops the three outer loops through their !isDuplicate conditions.
                if (matchCount > 2) break;
                if (matchCount == 2) {
                  isDuplicate = true;
                  break;
                }
              }
            }
          }
        }
      }
    }
    // This is the default result when the name is unique: sheetName as given, with no suffix.
    string uniqueName = sheetName.Value;
    if (isDuplicate) {
      runtime.StartRtfConstruction(@"file:///d:/Alex/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out output);
      XPathNavigator positionContent = runtime.ExternalContext.GetDataSource(@"content.xml", @"file:///d:/Alex/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");
      if (positionContent != null) {
        for (
        positionContentIterator.Create(positionContent, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1)); positionContentIterator.MoveNext(); ) {
          for (
          positionBodyIterator.Create(positionContentIterator.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1)); positionBodyIterator.MoveNext(); ) {
            for (
            positionSpreadsheetIterator.Create(positionBodyIterator.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1)); positionSpreadsheetIterator.MoveNext(); ) {
              tablePosition = 0;
              for (
              positionTableIterator.Create(positionSpreadsheetIterator.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10)); positionTableIterator.MoveNext(); ) {
                tablePosition = tablePosition + 1;
                // Positions are 1-based and compared as doubles, so a non-numeric sheetNumber
                // never matches. In that case the fragment stays empty and the suffix build below
                // works on NaN.
                if (XsltConvert.ToDouble(sheetNumber.Value) == XsltConvert.ToDouble(tablePosition)) {
                  int earlierMatchCount = 0;
                  XPathNavigator earlierContent = runtime.ExternalContext.GetDataSource(@"content.xml", @"file:///d:/Alex/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");
                  if (earlierContent != null) {
                    for (
                    earlierContentIterator.Create(earlierContent, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1)); earlierContentIterator.MoveNext(); ) {
                      for (
                      earlierBodyIterator.Create(earlierContentIterator.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1)); earlierBodyIterator.MoveNext(); ) {
                        for (
                        earlierSpreadsheetIterator.Create(earlierBodyIterator.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1)); earlierSpreadsheetIterator.MoveNext(); ) {
                          earlierPosition = 0;
                          for (
                          earlierTableIterator.Create(earlierSpreadsheetIterator.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10)); earlierTableIterator.MoveNext(); ) {
                            earlierPosition = earlierPosition + 1;
                            earlierNameNavigator = SyncToNavigator(earlierNameNavigator, earlierTableIterator.Current);
                            if (System.String.Equals(sheetName.Value, XsltFunctions.Substring(XsltFunctions.Translate((!earlierNameNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10)) ? @"" : earlierNameNavigator.Value), @"*\/[]:'?", @""), 1 , 31 ))) {
                              // Only sheets at a lower position than sheetNumber are counted,
                              // so the first occurrence gets suffix 1 and later ones get 2, 3 and
                              // so on.
                              if (XsltConvert.ToDouble(sheetNumber.Value) > XsltConvert.ToDouble(earlierPosition)) {
                                earlierMatchCount = earlierMatchCount + 1;
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                  // This is the number of sheets before this one whose cleaned name equals
                  // sheetName. It is written as text into the result tree fragment, and the suffix
                  // build below parses it back as a number.
                  output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(earlierMatchCount)));
                }
              }
            }
          }
        }
      }
      XPathNavigator earlierCountFragment = runtime.EndRtfConstruction(out output);
      nameNavigator = SyncToNavigator(nameNavigator, table);
      // The name is rebuilt from the table's own attribute rather than from sheetName, using the same
      // character removal. The prefix keeps 29 minus the digit count of n characters, where n is
      // the earlier-match count plus one. For n = 3, that gives 28 characters, then "_3", for 30
      // in all.
      uniqueName = System.String.Concat(XsltFunctions.Substring(XsltFunctions.Translate((!nameNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10)) ? @"" : nameNavigator.Value), @"*\/[]:'?", @""), 1 , 29 - XsltConvert.ToDouble((XsltConvert.ToString(XsltConvert.ToDouble(earlierCountFragment.Value) + 1)).Length)), @"_", XsltConvert.ToString(XsltConvert.ToDouble(earlierCountFragment.Value) + 1));
    }
    // callerOutput holds the output taken before the fragment redirection, so the final name
    // goes to the caller's output and not into the fragment.
    callerOutput.WriteString(uniqueName);
  }
}
