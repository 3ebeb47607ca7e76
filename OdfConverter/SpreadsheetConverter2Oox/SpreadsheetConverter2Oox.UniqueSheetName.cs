using System;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
using System.CodeDom.Compiler;

public static partial class SpreadsheetConverter2Oox {
  private static void UniqueSheetName(XmlQueryRuntime runtime, XPathNavigator cur_by, XPathNavigator var_name, XPathNavigator var_sheetNumber) {
    ElementContentIterator loop357 = default(ElementContentIterator);
    ElementContentIterator loop359 = default(ElementContentIterator);
    ElementContentIterator loop364 = default(ElementContentIterator);
    ElementContentIterator loop365 = default(ElementContentIterator);
    int _i360;
    ElementContentIterator loop361 = default(ElementContentIterator);
    int _i343;
    ElementContentIterator loop344 = default(ElementContentIterator);
    ElementContentIterator loop349 = default(ElementContentIterator);
    ElementContentIterator loop350 = default(ElementContentIterator);
    int _i351;
    ElementContentIterator loop352 = default(ElementContentIterator);
    ElementContentIterator loop368 = default(ElementContentIterator);
    XPathNavigator ctx354_ctxt = null;
    ElementContentIterator loop367 = default(ElementContentIterator);
    XPathNavigator ctx346_ctxt = null;
    ElementContentIterator loop340 = default(ElementContentIterator);
    XmlQueryOutput v14_output = runtime.Output;
    XmlQueryOutput parm345_output = v14_output;
    bool duplicate362 = false;
    XPathNavigator root355 = runtime.ExternalContext.GetDataSource(@"content.xml", @"file:///d:/Alex/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");
    // If the data source cannot be loaded, no duplicate is detected and the name is left
    // unchanged.
    if (root355 != null) {
      for (
      loop357.Create(root355, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1)); !duplicate362 && loop357.MoveNext(); ) {
        for (
        loop359.Create(loop357.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1)); !duplicate362 && loop359.MoveNext(); ) {
          for (
          loop364.Create(loop359.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1)); !duplicate362 && loop364.MoveNext(); ) {
            // The match count restarts for each enclosing element, so only names that repeat under
            // the same parent count as duplicates.
            _i360 = 0;
            for (
            loop365.Create(loop364.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10)); loop365.MoveNext(); ) {
              string var363 = var_name.Value;
              ctx354_ctxt = SyncToNavigator(ctx354_ctxt, loop365.Current);
              // A child with no such attribute is compared as the empty string after cleaning.
              // Matching is exact and case-sensitive on at most 31 characters.
              if (System.String.Equals((var363), XsltFunctions.Substring(XsltFunctions.Translate((!ctx354_ctxt.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10)) ? @"" : ctx354_ctxt.Value), @"*\/[]:'?", @""), 1 , 31 ))) {
                ++ _i360;
                // A second match is enough to call the name a duplicate. Setting the flag also
                // stops the three outer loops through their !duplicate362 conditions.
                if (_i360 > 2) break;
                if (_i360 == 2) {
                  duplicate362 = true;
                  break;
                }
              }
            }
          }
        }
      }
    }
    // This is the default result when the name is unique: var_name as given, with no suffix.
    string _nameStr341 = var_name.Value;
    if (duplicate362) {
      runtime.StartRtfConstruction(@"file:///d:/Alex/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl", out v14_output);
      XPathNavigator root363 = runtime.ExternalContext.GetDataSource(@"content.xml", @"file:///d:/Alex/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");
      if (root363 != null) {
        for (
        loop367.Create(root363, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1)); loop367.MoveNext(); ) {
          for (
          loop349.Create(loop367.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1)); loop349.MoveNext(); ) {
            for (
            loop344.Create(loop349.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1)); loop344.MoveNext(); ) {
              _i343 = 0;
              for (
              loop350.Create(loop344.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10)); loop350.MoveNext(); ) {
                _i343 = _i343 + 1;
                // Positions are 1-based and compared as doubles, so a non-numeric var_sheetNumber
                // never matches. In that case the fragment stays empty and line 110 works on NaN.
                if (XsltConvert.ToDouble(var_sheetNumber.Value) == XsltConvert.ToDouble(_i343)) {
                  XmlQueryOutput parm348_output = v14_output;
                  int _i366 = 0;
                  XPathNavigator root356 = runtime.ExternalContext.GetDataSource(@"content.xml", @"file:///d:/Alex/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/workbook.xsl");
                  if (root356 != null) {
                    for (
                    loop352.Create(root356, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1)); loop352.MoveNext(); ) {
                      for (
                      loop361.Create(loop352.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1)); loop361.MoveNext(); ) {
                        for (
                        loop340.Create(loop361.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1)); loop340.MoveNext(); ) {
                          _i351 = 0;
                          for (
                          loop368.Create(loop340.Current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(10)); loop368.MoveNext(); ) {
                            _i351 = _i351 + 1;
                            string var366 = var_name.Value;
                            ctx346_ctxt = SyncToNavigator(ctx346_ctxt, loop368.Current);
                            if (System.String.Equals((var366), XsltFunctions.Substring(XsltFunctions.Translate((!ctx346_ctxt.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10)) ? @"" : ctx346_ctxt.Value), @"*\/[]:'?", @""), 1 , 31 ))) {
                              // Only sheets at a lower position than var_sheetNumber are counted,
                              // so the first occurrence gets suffix 1 and later ones get 2, 3 and
                              // so on.
                              if (XsltConvert.ToDouble(var_sheetNumber.Value) > XsltConvert.ToDouble(_i351)) {
                                _i366 = _i366 + 1;
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                  // This is the number of sheets before this one whose cleaned name equals
                  // var_name. It is written as text into the result tree fragment, and line 110
                  // parses it back as a number.
                  parm348_output.WriteStringUnchecked((XsltConvert.ToString(XsltConvert.ToDouble(_i366))));
                }
              }
            }
          }
        }
      }
      XPathNavigator parmRtf354 = runtime.EndRtfConstruction(out v14_output);
      ctx354_ctxt = SyncToNavigator(ctx354_ctxt, cur_by);
      // The name is rebuilt from cur_by's own attribute rather than from var_name, using the same
      // character removal. The prefix keeps 29 minus the digit count of n characters, where n is
      // the earlier-match count plus one. For n = 3, that gives 28 characters, then "_3", for 30
      // in all.
      _nameStr341 = System.String.Concat(XsltFunctions.Substring(XsltFunctions.Translate((!ctx354_ctxt.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10)) ? @"" : ctx354_ctxt.Value), @"*\/[]:'?", @""), 1 , 29 - XsltConvert.ToDouble((XsltConvert.ToString(XsltConvert.ToDouble(parmRtf354.Value) + 1)).Length)), @"_", XsltConvert.ToString(XsltConvert.ToDouble(parmRtf354.Value) + 1));
    }
    // parm345_output holds the output taken before the fragment redirection, so the final name
    // goes to the caller's output and not into the fragment.
    parm345_output.WriteString((_nameStr341));
  }
}
