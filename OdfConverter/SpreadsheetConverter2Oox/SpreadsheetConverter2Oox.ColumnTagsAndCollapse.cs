using System;
using System.Collections;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.IO;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Handles one column element at navLow. colNumber is its first column number. It either
    /// reports collapse, hands on to the next column definition, or writes result when nothing
    /// follows.
    /// </summary>
    private static void IsColumn256Collapsed(XmlQueryRuntime runtime, XPathNavigator navLow, IList<XPathItem> colNumber, IList<XPathItem> result) {
        XPathNavigator navRepeatNum = null, navRepeatNum_S0 = null, nav_S0 = null, nav_S0_S0 = null, nav_S0_S2 = null;
        XPathNavigator nav_S0_S0_S0_S0 = null, nav_S0_S0_S0_S1 = null, nav_S0_S0_S1_S0 = null, nav_S0_S0_S1_S1 = null, nav_S0_S1_S0 = null, nav_S0_S1_S1 = null;
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime_0 = runtime;
        // Each navigator is synced to navLow before it moves. The attribute moves below would
        // otherwise start from a node left over from an earlier step.
        navRepeatNum = SyncToNavigator(navRepeatNum, navLow);
        string repeatNum;
        // When the attribute looked up by names 128/10 is present, its value is added to
        // colNumber. Without it the element spans only colNumber itself.
        if (navRepeatNum.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10))) {
          double dbl = XsltConvert.ToDouble(colNumber);
          navRepeatNum_S0 = SyncToNavigator(navRepeatNum_S0, navLow);
          // This is the last column the element covers, start plus count minus one. For example,
          // colNumber 5 with an attribute value of 3 gives 5 + 3 - 1 = 7. An empty or non-numeric
          // value converts to NaN, and the result becomes "NaN".
          repeatNum = XsltConvert.ToString((dbl + XsltConvert.ToDouble((!navRepeatNum_S0.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? @"" : navRepeatNum_S0.Value)) - 1));
        } else {
          // Without the attribute the single column is also the last one. So the collapse check
          // below compares colNumber directly.
          repeatNum = XsltConvert.ToString(colNumber);
        }
        // The collapse answer is given only when the last covered column is exactly 256. The
        // number is compared as its XPath string form, so "256" matches only a whole-number
        // result.
        if (string.Equals(runtime_0.TextRtfConstruction(repeatNum, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl").Value, @"256")) {
          nav_S0_S0 = SyncToNavigator(nav_S0_S0, navLow);
          // Both conditions must hold before "true" is written and the method ends. Any other
          // value falls through to the hand-on steps below.
          if (nav_S0_S0.MoveToAttribute(runtime.GetAtomizedName(129), runtime.GetAtomizedName(10)) && string.Equals(nav_S0_S0.Value, @"collapse")) {
            output.WriteString(@"true");
            return;
          }
        }

        bool columnFollows = false;
        FollowingSiblingIterator iterFollowingSibling_var_3 = new FollowingSiblingIterator();
        iterFollowingSibling_var_3.Create(navLow, runtime.GetTypeFilter(XPathNodeType.All));
        // Only the first following sibling node of any type is examined, not the first element. A
        // text or comment node in between makes this test false.
        if (iterFollowingSibling_var_3.MoveNext()) {
          columnFollows = string.Equals(iterFollowingSibling_var_3.Current.Prefix.Length != 0 ? iterFollowingSibling_var_3.Current.Prefix + @":" + iterFollowingSibling_var_3.Current.LocalName : iterFollowingSibling_var_3.Current.LocalName, @"table:table-column");
        }
        // The next column continues from the first column after this one. That start is colNumber
        // plus the attribute value, without the minus one used above.
        if (columnFollows) {
          FollowingSiblingIterator iterFollowingSibling_var_23 = new FollowingSiblingIterator();
          iterFollowingSibling_var_23.Create(navLow, runtime.GetNameFilter(42));
          if (iterFollowingSibling_var_23.MoveNext()) {
            XmlQueryRuntime runtime_11 = runtime;
            XPathNavigator navEnd_1 = iterFollowingSibling_var_23.Current;
            XmlQueryRuntime runtime_12 = runtime;
            nav_S0_S1_S0 = SyncToNavigator(nav_S0_S1_S0, navLow);
            string repeatNum_2_S0;
            if (nav_S0_S1_S0.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10))) {
              double dbl_2 = XsltConvert.ToDouble(colNumber);
              nav_S0_S1_S1 = SyncToNavigator(nav_S0_S1_S1, navLow);
              // For example, colNumber 5 with an attribute value of 3 passes 8 on. An attribute
              // whose value is not a number passes "NaN".
              repeatNum_2_S0 = XsltConvert.ToString((dbl_2 + XsltConvert.ToDouble((!nav_S0_S1_S1.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? @"" : nav_S0_S1_S1.Value))));
            } else {
              // A column without the attribute covers one column, so the next one starts at
              // colNumber + 1.
              repeatNum_2_S0 = XsltConvert.ToString((XsltConvert.ToDouble(colNumber) + 1));
            }
            // The fixed "false" argument goes along with the computed start column. The return
            // below skips writing result on this path, even when no following match was found.
            IsColumn256Collapsed(runtime_11, navEnd_1, XmlQueryNodeSequence.CreateOrReuse(null, runtime_12.TextRtfConstruction(repeatNum_2_S0, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"false", @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")));
          }
          return;
        }

        bool headerColumnsFollow = false;
        FollowingSiblingIterator iterFollowingSibling_var_4 = new FollowingSiblingIterator();
        iterFollowingSibling_var_4.Create(navLow, runtime.GetTypeFilter(XPathNodeType.All));
        if (iterFollowingSibling_var_4.MoveNext()) {
          headerColumnsFollow = string.Equals(iterFollowingSibling_var_4.Current.Prefix.Length != 0 ? iterFollowingSibling_var_4.Current.Prefix + @":" + iterFollowingSibling_var_4.Current.LocalName : iterFollowingSibling_var_4.Current.LocalName, @"table:table-header-columns");
        }
        // When a header-columns group follows, the first matching child inside that group takes
        // the next start column.
        if (headerColumnsFollow) {
          FollowingSiblingIterator iterFollowingSibling_var_15 = new FollowingSiblingIterator();
          iterFollowingSibling_var_15.Create(navLow, runtime.GetTypeFilter(XPathNodeType.All));
          if (iterFollowingSibling_var_15.MoveNext()) {
            ElementContentIterator iterElementContent_var_19 = new ElementContentIterator();
            // Only the first matching child of the group is used. If the group has none, nothing
            // is passed on, and the return still suppresses result.
            iterElementContent_var_19.Create(iterFollowingSibling_var_15.Current, runtime.GetAtomizedName(134), runtime.GetAtomizedName(10));
            if (iterElementContent_var_19.MoveNext()) {
              XmlQueryRuntime runtime_7 = runtime;
              XPathNavigator navEnd_0 = iterElementContent_var_19.Current;
              XmlQueryRuntime runtime_8 = runtime;
              nav_S0_S0_S1_S0 = SyncToNavigator(nav_S0_S0_S1_S0, navLow);
              string repeatNum_1_S0;
              if (nav_S0_S0_S1_S0.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10))) {
                double dbl_1 = XsltConvert.ToDouble(colNumber);
                nav_S0_S0_S1_S1 = SyncToNavigator(nav_S0_S0_S1_S1, navLow);
                repeatNum_1_S0 = XsltConvert.ToString((dbl_1 + XsltConvert.ToDouble((!nav_S0_S0_S1_S1.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? @"" : nav_S0_S0_S1_S1.Value))));
              } else {
                repeatNum_1_S0 = XsltConvert.ToString((XsltConvert.ToDouble(colNumber) + 1));
              }
              IsColumn256Collapsed(runtime_7, navEnd_0, XmlQueryNodeSequence.CreateOrReuse(null, runtime_8.TextRtfConstruction(repeatNum_1_S0, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"false", @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")));
            }
          }
          return;
        }

        bool columnFollows_0 = false;
        FollowingSiblingIterator iterFollowingSibling_var_5 = new FollowingSiblingIterator();
        iterFollowingSibling_var_5.Create(navLow, runtime.GetTypeFilter(XPathNodeType.All));
        if (iterFollowingSibling_var_5.MoveNext()) {
          columnFollows_0 = string.Equals(iterFollowingSibling_var_5.Current.Prefix.Length != 0 ? iterFollowingSibling_var_5.Current.Prefix + @":" + iterFollowingSibling_var_5.Current.LocalName : iterFollowingSibling_var_5.Current.LocalName, @"table:table-column");
        }
        // This branch applies only when this element is the last column inside a header-columns
        // group. In that case the search moves up to the group and continues among the group's
        // following siblings.
        if (!columnFollows_0) {
          nav_S0 = SyncToNavigator(nav_S0, navLow);
          if (nav_S0.MoveToParent() && string.Equals(nav_S0.Prefix.Length != 0 ? nav_S0.Prefix + @":" + nav_S0.LocalName : nav_S0.LocalName, @"table:table-header-columns")) {
            nav_S0_S2 = SyncToNavigator(nav_S0_S2, navLow);
            if (nav_S0_S2.MoveToParent()) {
              FollowingSiblingIterator iterFollowingSibling_var_12 = new FollowingSiblingIterator();
              iterFollowingSibling_var_12.Create(nav_S0_S2, runtime.GetNameFilter(42));
              if (iterFollowingSibling_var_12.MoveNext()) {
                XmlQueryRuntime runtime_3 = runtime;
                XPathNavigator navEnd = iterFollowingSibling_var_12.Current;
                XmlQueryRuntime runtime_4 = runtime;
                nav_S0_S0_S0_S0 = SyncToNavigator(nav_S0_S0_S0_S0, navLow);
                string repeatNum_0_S0;
                if (nav_S0_S0_S0_S0.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10))) {
                  double dbl_0 = XsltConvert.ToDouble(colNumber);
                  nav_S0_S0_S0_S1 = SyncToNavigator(nav_S0_S0_S0_S1, navLow);
                  repeatNum_0_S0 = XsltConvert.ToString((dbl_0 + XsltConvert.ToDouble((!nav_S0_S0_S0_S1.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? @"" : nav_S0_S0_S0_S1.Value))));
                } else {
                  repeatNum_0_S0 = XsltConvert.ToString((XsltConvert.ToDouble(colNumber) + 1));
                }
                IsColumn256Collapsed(runtime_3, navEnd, XmlQueryNodeSequence.CreateOrReuse(null, runtime_4.TextRtfConstruction(repeatNum_0_S0, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"false", @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")));
              }
            }
            // Returns whenever the parent is a header-columns group, even if the group has no
            // matching following sibling. In that case nothing is written.
            return;
          }
        }
        // Reached only when none of the branches above apply. The caller's result is then written
        // as a string.
        output.WriteString(XsltConvert.ToString(result));
    }
    
    /// <summary>
    /// Builds this column's style output into a fragment. It then either hands that fragment to the
    /// next column definition through WriteColumnTagEntries itself, or writes it when no column follows.
    /// </summary>
    private static void WriteColumnTagEntries(XmlQueryRuntime runtime, XPathNavigator navLow, double iterPos, IList<XPathItem> colNumber, IList<XPathItem> Tag) {
        XPathNavigator navRepeatNum = null, navRepeatNum_0 = null, cond_0_S0 = null, cond_0_S1 = null, navCondRepeat = null, navStyleName = null;
        XPathNavigator obj = null, nav_S0_S2 = null, navColsBefore_1_S0 = null;
        XmlQueryNodeSequence ns_0 = null;
        XPathNavigator navAttributePatterns_conditional_0 = null;
        XmlQueryOutput output = runtime.Output;
        // The end tag name is "Tag" followed by iterPos. For example, position 3 gives "Tag3".
        XPathNavigator endTag = runtime.TextRtfConstruction(@"Tag" + XsltConvert.ToString(iterPos), @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl");
        XmlQueryRuntime runtime_10 = runtime;
        navRepeatNum = SyncToNavigator(navRepeatNum, navLow);
        string repeatNum;
        if (navRepeatNum.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10))) {
          double dbl = XsltConvert.ToDouble(colNumber);
          navRepeatNum_0 = SyncToNavigator(navRepeatNum_0, navLow);
          repeatNum = XsltConvert.ToString((dbl + XsltConvert.ToDouble((!navRepeatNum_0.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? @"" : navRepeatNum_0.Value))));
        } else {
          // repeatNum here is the next start column, not the last covered one. For example,
          // colNumber 5 with a value of 3 gives 8, and no attribute gives 6.
          repeatNum = XsltConvert.ToString((XsltConvert.ToDouble(colNumber) + 1));
        }
        XPathNavigator repeatNum_1_S0 = runtime_10.TextRtfConstruction(repeatNum, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl");
        // Everything written from here until EndRtfConstruction goes into the fragment "end", not
        // into the real output. The output variable is swapped by the out parameter, so both calls
        // must stay paired.
        runtime.StartRtfConstruction(@"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl", out output);
        bool customStyle = false;
        navCondRepeat = SyncToNavigator(navCondRepeat, navLow);
        // The conditional-style path needs both attributes. Name 128 must be present and name 133
        // must be present with a value other than "Default". A missing 128 sends even non-default
        // styles to the else branch.
        if (navCondRepeat.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10))) {
          cond_0_S0 = SyncToNavigator(cond_0_S0, navLow);
          customStyle = cond_0_S0.MoveToAttribute(runtime.GetAtomizedName(133), runtime.GetAtomizedName(10)) && !string.Equals(cond_0_S0.Value, @"Default");
        }
        if (customStyle) {
          XmlQueryRuntime runtime_13 = runtime;
          XPathNavigator navLow_0 = navLow;
          XmlQueryRuntime runtime_14 = runtime;
          cond_0_S1 = SyncToNavigator(cond_0_S1, navLow);
          // The raw attribute value is passed as text, not the computed start column.
          XPathNavigator navWhenTrue = runtime_14.TextRtfConstruction((!cond_0_S1.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? @"" : cond_0_S1.Value), @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl");
          ns_0 = XmlQueryNodeSequence.CreateOrReuse(ns_0, runtime.TextRtfConstruction(XsltConvert.ToString(colNumber), @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl"));
          WriteRepeatedColumnTag(runtime_13, navLow_0, navWhenTrue, ns_0, runtime.TextRtfConstruction(endTag.Value, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(Tag), @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl"), 1);
        } else {
          navAttributePatterns_conditional_0 = SyncToNavigator(navAttributePatterns_conditional_0, navLow);
          if (navAttributePatterns_conditional_0.MoveToAttribute(runtime.GetAtomizedName(133), runtime.GetAtomizedName(10)) && string.Equals(navAttributePatterns_conditional_0.Value, @"Default")) {
            WriteDefaultColumnTag(runtime, navLow, runtime.TextRtfConstruction(XsltConvert.ToString(colNumber), @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl"), runtime.TextRtfConstruction(endTag.Value, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(Tag), @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl"), runtime.TextRtfConstruction(@"1", @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl"));
          } else {
            // Used when the style attribute is absent or not "Default" and no conditional path
            // applies. For example, colNumber 4, style "ce1" and Tag "x" write "K4:ce1;x". A
            // missing style attribute leaves the name part empty.
            string colPrefix = XsltConvert.ToString(colNumber) + @":";
            navStyleName = SyncToNavigator(navStyleName, navLow);
            output.WriteStringUnchecked(@"K" + colPrefix + (!navStyleName.MoveToAttribute(runtime.GetAtomizedName(133), runtime.GetAtomizedName(10)) ? @"" : navStyleName.Value) + @";" + XsltConvert.ToString(Tag));
          }
        }
        XPathNavigator end = runtime.EndRtfConstruction(out output);

        // This uses the same first-sibling tests as IsColumn256Collapsed, but these branches pass the fragment on
        // instead of writing it.
        bool columnFollows = false;
        FollowingSiblingIterator iterFollowingSibling_var_42 = new FollowingSiblingIterator();
        iterFollowingSibling_var_42.Create(navLow, runtime.GetTypeFilter(XPathNodeType.All));
        if (iterFollowingSibling_var_42.MoveNext()) {
          columnFollows = string.Equals(iterFollowingSibling_var_42.Current.Prefix.Length != 0 ? iterFollowingSibling_var_42.Current.Prefix + @":" + iterFollowingSibling_var_42.Current.LocalName : iterFollowingSibling_var_42.Current.LocalName, @"table:table-column");
        }
        if (columnFollows) {
          // The counter is incremented once before the single call, so the position argument is
          // always 1.
          int forEachVar_B1 = 0;
          FollowingSiblingIterator iterFollowingSibling_var_336 = new FollowingSiblingIterator();
          iterFollowingSibling_var_336.Create(navLow, runtime.GetNameFilter(42));
          if (iterFollowingSibling_var_336.MoveNext()) {
            forEachVar_B1++;
            // The fragment's text and the next start column are passed as new text fragments. Only
            // string values move on, not the navigators themselves.
            WriteColumnTagEntries(runtime, iterFollowingSibling_var_336.Current, XsltConvert.ToDouble(forEachVar_B1), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(repeatNum_1_S0.Value, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(end.Value, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")));
          }
          return;
        }

        bool headerColumnsFollow = false;
        FollowingSiblingIterator iterFollowingSibling_var_314 = new FollowingSiblingIterator();
        iterFollowingSibling_var_314.Create(navLow, runtime.GetTypeFilter(XPathNodeType.All));
        if (iterFollowingSibling_var_314.MoveNext()) {
          headerColumnsFollow = string.Equals(iterFollowingSibling_var_314.Current.Prefix.Length != 0 ? iterFollowingSibling_var_314.Current.Prefix + @":" + iterFollowingSibling_var_314.Current.LocalName : iterFollowingSibling_var_314.Current.LocalName, @"table:table-header-columns");
        }
        if (headerColumnsFollow) {
          int forEachVar_D = 0;
          FollowingSiblingIterator iterFollowingSibling_var_322 = new FollowingSiblingIterator();
          iterFollowingSibling_var_322.Create(navLow, runtime.GetTypeFilter(XPathNodeType.All));
          if (iterFollowingSibling_var_322.MoveNext()) {
            ElementContentIterator iterElementContent_var_326 = new ElementContentIterator();
            iterElementContent_var_326.Create(iterFollowingSibling_var_322.Current, runtime.GetAtomizedName(134), runtime.GetAtomizedName(10));
            if (iterElementContent_var_326.MoveNext()) {
              forEachVar_D++;
              WriteColumnTagEntries(runtime, iterElementContent_var_326.Current, XsltConvert.ToDouble(forEachVar_D), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(repeatNum_1_S0.Value, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(end.Value, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")));
            }
          }
          return;
        }

        bool columnFollows_0 = false;
        FollowingSiblingIterator iterFollowingSibling_var_315 = new FollowingSiblingIterator();
        iterFollowingSibling_var_315.Create(navLow, runtime.GetTypeFilter(XPathNodeType.All));
        if (iterFollowingSibling_var_315.MoveNext()) {
          columnFollows_0 = string.Equals(iterFollowingSibling_var_315.Current.Prefix.Length != 0 ? iterFollowingSibling_var_315.Current.Prefix + @":" + iterFollowingSibling_var_315.Current.LocalName : iterFollowingSibling_var_315.Current.LocalName, @"table:table-column");
        }
        // The last column inside a header-columns group continues with the group's following
        // sibling. The call below is made from the group parent again, so it reaches the same
        // element tested just above.
        if (!columnFollows_0) {
          obj = SyncToNavigator(obj, navLow);
          if (obj.MoveToParent() && string.Equals(obj.Prefix.Length != 0 ? obj.Prefix + @":" + obj.LocalName : obj.LocalName, @"table:table-header-columns")) {
            nav_S0_S2 = SyncToNavigator(nav_S0_S2, navLow);
            if (nav_S0_S2.MoveToParent()) {
              FollowingSiblingIterator iterFollowingSibling_var_317 = new FollowingSiblingIterator();
              iterFollowingSibling_var_317.Create(nav_S0_S2, runtime.GetNameFilter(42));
              if (iterFollowingSibling_var_317.MoveNext()) {
                int forEachVar = 0;
                navColsBefore_1_S0 = SyncToNavigator(navColsBefore_1_S0, navLow);
                if (navColsBefore_1_S0.MoveToParent()) {
                  FollowingSiblingIterator iterFollowingSibling_var_320 = new FollowingSiblingIterator();
                  iterFollowingSibling_var_320.Create(navColsBefore_1_S0, runtime.GetNameFilter(42));
                  if (iterFollowingSibling_var_320.MoveNext()) {
                    forEachVar++;
                    WriteColumnTagEntries(runtime, iterFollowingSibling_var_320.Current, XsltConvert.ToDouble(forEachVar), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(repeatNum_1_S0.Value, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(end.Value, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")));
                  }
                }
                // Returning here drops "end" without writing it. The fragment survives only
                // through the recursive WriteColumnTagEntries call.
                return;
              }
            }
          }
        }
        // Reached when no later column definition exists. The built style text is then written as
        // the final output.
        output.WriteString(end.Value);
    }
}
