/*
 * Walks a sheet's column definitions in document order, making one nested call per definition and
 * carrying the running start column number along. IsColumn256Collapsed works out the last column
 * each definition covers. It writes "true" as soon as one ends exactly at column 256 and has the
 * collapse value; otherwise it writes its result argument once nothing follows.
 * WriteColumnTagEntries builds a text entry for each definition in a temporary tree and passes the
 * text gathered so far to the next definition as Tag. Only the last call in the chain writes the
 * whole string. Both methods move on using the same order of tests: first a next
 * table:table-column sibling, then a matching child of a following table:table-header-columns
 * group, and finally, for the last column inside such a group, the column after the group.
 */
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
    /// Handles one column element, column. colNumber is its first column number. It either
    /// reports collapse, hands on to the next column definition, or writes result when nothing
    /// follows.
    /// </summary>
    private static void IsColumn256Collapsed(XmlQueryRuntime runtime, XPathNavigator column, IList<XPathItem> colNumber, IList<XPathItem> result) {
        XPathNavigator repeatedNav = null, repeatedValueNav = null, parentNav = null, visibilityNav = null, groupNav = null;
        XPathNavigator groupRepeatedNav = null, groupRepeatedValueNav = null, headerRepeatedNav = null, headerRepeatedValueNav = null, columnRepeatedNav = null, columnRepeatedValueNav = null;
        // This writer receives at most one string across the whole chain of calls: "true", the
        // result argument, or nothing.
        XmlQueryOutput output = runtime.Output;
        // Each navigator is synced to column before it moves. The attribute moves below would
        // otherwise start from a node left over from an earlier step.
        repeatedNav = SyncToNavigator(repeatedNav, column);
        string lastColumn;
        // lastColumn is the last column this definition covers, which is the start plus the count
        // minus one. For example, colNumber 250 with a value of 7 gives 256; without the
        // attribute, a definition covers only colNumber itself.
        if (repeatedNav.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10))) {
          double firstColumn = XsltConvert.ToDouble(colNumber);
          repeatedValueNav = SyncToNavigator(repeatedValueNav, column);
          // A non-numeric value converts to NaN under XPath number rules, which makes lastColumn
          // "NaN", so the 256 test below fails.
          lastColumn = XsltConvert.ToString((firstColumn + XsltConvert.ToDouble((!repeatedValueNav.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? @"" : repeatedValueNav.Value)) - 1));
        } else {
          lastColumn = XsltConvert.ToString(colNumber);
        }
        // This is an exact string match on the last covered column. A definition running past 256,
        // say 250 with a value of 10 ending at 259, does not count, even though it includes column
        // 256.
        if (string.Equals(runtime.TextRtfConstruction(lastColumn, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl").Value, @"256")) {
          visibilityNav = SyncToNavigator(visibilityNav, column);
          // Only a value of "collapse" on the attribute with atomized name 129 stops the walk
          // here; any other value, or a missing attribute, falls through to the next definition.
          if (visibilityNav.MoveToAttribute(runtime.GetAtomizedName(129), runtime.GetAtomizedName(10)) && string.Equals(visibilityNav.Value, @"collapse")) {
            output.WriteString(@"true");
            return;
          }
        }

        bool columnFollows = false;
        FollowingSiblingIterator columnTestIterator = new FollowingSiblingIterator();
        // Only the very first following sibling of any node type is tested. Its name is compared
        // as prefix:local-name text, so the match depends on the literal prefix "table".
        columnTestIterator.Create(column, runtime.GetTypeFilter(XPathNodeType.All));
        if (columnTestIterator.MoveNext()) {
          columnFollows = string.Equals(columnTestIterator.Current.Prefix.Length != 0 ? columnTestIterator.Current.Prefix + @":" + columnTestIterator.Current.LocalName : columnTestIterator.Current.LocalName, @"table:table-column");
        }
        if (columnFollows) {
          FollowingSiblingIterator nextColumnIterator = new FollowingSiblingIterator();
          // This iterator takes the first following sibling that passes name filter 42, which need
          // not be the node tested just above.
          nextColumnIterator.Create(column, runtime.GetNameFilter(42));
          if (nextColumnIterator.MoveNext()) {
            XPathNavigator nextColumn = nextColumnIterator.Current;
            columnRepeatedNav = SyncToNavigator(columnRepeatedNav, column);
            string nextStart;
            // Unlike lastColumn, the next start column has no minus one: 250 with a value of 7
            // gives 257, and no attribute gives 251.
            if (columnRepeatedNav.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10))) {
              double firstColumn = XsltConvert.ToDouble(colNumber);
              columnRepeatedValueNav = SyncToNavigator(columnRepeatedValueNav, column);
              nextStart = XsltConvert.ToString((firstColumn + XsltConvert.ToDouble((!columnRepeatedValueNav.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? @"" : columnRepeatedValueNav.Value))));
            } else {
              nextStart = XsltConvert.ToString((XsltConvert.ToDouble(colNumber) + 1));
            }
            // Every nested call passes "false" as result, so the caller's own result is written
            // only when the first definition handled is also the last one. Further down the chain,
            // a plain end writes "false".
            IsColumn256Collapsed(runtime, nextColumn, XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(nextStart, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"false", @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")));
          }
          // This level writes nothing. Whatever reaches output comes from the nested call, and if
          // no sibling passed the filter, nothing is written at all.
          return;
        }

        bool headerColumnsFollow = false;
        FollowingSiblingIterator headerTestIterator = new FollowingSiblingIterator();
        headerTestIterator.Create(column, runtime.GetTypeFilter(XPathNodeType.All));
        if (headerTestIterator.MoveNext()) {
          headerColumnsFollow = string.Equals(headerTestIterator.Current.Prefix.Length != 0 ? headerTestIterator.Current.Prefix + @":" + headerTestIterator.Current.LocalName : headerTestIterator.Current.LocalName, @"table:table-header-columns");
        }
        if (headerColumnsFollow) {
          FollowingSiblingIterator headerGroupIterator = new FollowingSiblingIterator();
          headerGroupIterator.Create(column, runtime.GetTypeFilter(XPathNodeType.All));
          if (headerGroupIterator.MoveNext()) {
            ElementContentIterator headerColumnIterator = new ElementContentIterator();
            // The walk continues into the first child of the header group with atomized name 134,
            // with the start column moved past this definition.
            headerColumnIterator.Create(headerGroupIterator.Current, runtime.GetAtomizedName(134), runtime.GetAtomizedName(10));
            if (headerColumnIterator.MoveNext()) {
              XPathNavigator headerColumn = headerColumnIterator.Current;
              headerRepeatedNav = SyncToNavigator(headerRepeatedNav, column);
              string nextStart;
              if (headerRepeatedNav.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10))) {
                double firstColumn = XsltConvert.ToDouble(colNumber);
                headerRepeatedValueNav = SyncToNavigator(headerRepeatedValueNav, column);
                nextStart = XsltConvert.ToString((firstColumn + XsltConvert.ToDouble((!headerRepeatedValueNav.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? @"" : headerRepeatedValueNav.Value))));
              } else {
                nextStart = XsltConvert.ToString((XsltConvert.ToDouble(colNumber) + 1));
              }
              IsColumn256Collapsed(runtime, headerColumn, XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(nextStart, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"false", @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")));
            }
          }
          // As above, a group without such a child ends the walk with no output.
          return;
        }

        bool columnFollowsRetest = false;
        FollowingSiblingIterator columnRetestIterator = new FollowingSiblingIterator();
        columnRetestIterator.Create(column, runtime.GetTypeFilter(XPathNodeType.All));
        if (columnRetestIterator.MoveNext()) {
          columnFollowsRetest = string.Equals(columnRetestIterator.Current.Prefix.Length != 0 ? columnRetestIterator.Current.Prefix + @":" + columnRetestIterator.Current.LocalName : columnRetestIterator.Current.LocalName, @"table:table-column");
        }
        if (!columnFollowsRetest) {
          parentNav = SyncToNavigator(parentNav, column);
          // This handles the last column inside a table:table-header-columns group. With no column
          // sibling left, the walk steps out to the group and resumes at the group's first
          // following sibling that passes name filter 42.
          if (parentNav.MoveToParent() && string.Equals(parentNav.Prefix.Length != 0 ? parentNav.Prefix + @":" + parentNav.LocalName : parentNav.LocalName, @"table:table-header-columns")) {
            groupNav = SyncToNavigator(groupNav, column);
            if (groupNav.MoveToParent()) {
              FollowingSiblingIterator groupNextColumnIterator = new FollowingSiblingIterator();
              groupNextColumnIterator.Create(groupNav, runtime.GetNameFilter(42));
              if (groupNextColumnIterator.MoveNext()) {
                XPathNavigator groupNextColumn = groupNextColumnIterator.Current;
                // The start column handed on still comes from this column's own count, not from
                // anything on the group.
                groupRepeatedNav = SyncToNavigator(groupRepeatedNav, column);
                string nextStart;
                if (groupRepeatedNav.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10))) {
                  double firstColumn = XsltConvert.ToDouble(colNumber);
                  groupRepeatedValueNav = SyncToNavigator(groupRepeatedValueNav, column);
                  nextStart = XsltConvert.ToString((firstColumn + XsltConvert.ToDouble((!groupRepeatedValueNav.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? @"" : groupRepeatedValueNav.Value))));
                } else {
                  nextStart = XsltConvert.ToString((XsltConvert.ToDouble(colNumber) + 1));
                }
                IsColumn256Collapsed(runtime, groupNextColumn, XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(nextStart, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(@"false", @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")));
              }
            }
            return;
          }
        }
        // Reached when none of the tests finds a further definition, either at the top level or
        // outside a header group; result is converted to its string value and written.
        output.WriteString(XsltConvert.ToString(result));
    }
    
    /// <summary>
    /// Builds this column's style output into a fragment. It then either hands that fragment to the
    /// next column definition through WriteColumnTagEntries itself, or writes it when no column follows.
    /// </summary>
    private static void WriteColumnTagEntries(XmlQueryRuntime runtime, XPathNavigator column, double position, IList<XPathItem> colNumber, IList<XPathItem> Tag) {
        // Each call handles one column definition and adds its entry to the text carried in Tag,
        // so the string grows by one entry per definition along the chain of nested calls.
        XPathNavigator repeatedNav = null, repeatedValueNav = null, customStyleNav = null, customRepeatedValueNav = null, customRepeatedNav = null, navStyleName = null;
        XPathNavigator parentNav = null, groupNav = null, secondGroupNav = null;
        XmlQueryNodeSequence colNumberSequence = null;
        XPathNavigator defaultStyleNav = null;
        XmlQueryOutput output = runtime.Output;
        // The end tag name is "Tag" followed by position. For example, position 3 gives "Tag3".
        XPathNavigator endTag = runtime.TextRtfConstruction(@"Tag" + XsltConvert.ToString(position), @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl");
        repeatedNav = SyncToNavigator(repeatedNav, column);
        string nextStart;
        if (repeatedNav.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10))) {
          double firstColumn = XsltConvert.ToDouble(colNumber);
          repeatedValueNav = SyncToNavigator(repeatedValueNav, column);
          nextStart = XsltConvert.ToString((firstColumn + XsltConvert.ToDouble((!repeatedValueNav.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? @"" : repeatedValueNav.Value))));
        } else {
          // nextStart here is the next start column, not the last covered one. For example,
          // colNumber 5 with a value of 3 gives 8, and no attribute gives 6.
          nextStart = XsltConvert.ToString((XsltConvert.ToDouble(colNumber) + 1));
        }
        // nextStartTree holds the next start column as a text tree. Its Value is read after the
        // fragment is finished and becomes colNumber for the next call.
        XPathNavigator nextStartTree = runtime.TextRtfConstruction(nextStart, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl");
        // Everything written from here until EndRtfConstruction goes into fragment, not
        // into the real output. The output variable is swapped by the out parameter, so both calls
        // must stay paired.
        runtime.StartRtfConstruction(@"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl", out output);
        // customStyle holds only when attribute 128 is present and attribute 133 is present with a
        // value other than "Default"; a missing attribute 133 makes it false.
        bool customStyle = false;
        customRepeatedNav = SyncToNavigator(customRepeatedNav, column);
        if (customRepeatedNav.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10))) {
          customStyleNav = SyncToNavigator(customStyleNav, column);
          customStyle = customStyleNav.MoveToAttribute(runtime.GetAtomizedName(133), runtime.GetAtomizedName(10)) && !string.Equals(customStyleNav.Value, @"Default");
        }
        if (customStyle) {
          customRepeatedValueNav = SyncToNavigator(customRepeatedValueNav, column);
          // The raw value of attribute 128 is handed on as text, with no numeric conversion, so
          // WriteRepeatedColumnTag receives it as written in the source.
          XPathNavigator repeat = runtime.TextRtfConstruction((!customRepeatedValueNav.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? @"" : customRepeatedValueNav.Value), @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl");
          colNumberSequence = XmlQueryNodeSequence.CreateOrReuse(colNumberSequence, runtime.TextRtfConstruction(XsltConvert.ToString(colNumber), @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl"));
          // WriteRepeatedColumnTag receives the end tag built from position, the carried Tag text
          // and a final 1. Its output lands in the fragment being built, not in the real output.
          WriteRepeatedColumnTag(runtime, column, repeat, colNumberSequence, runtime.TextRtfConstruction(endTag.Value, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(Tag), @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl"), 1);
        } else {
          // A "Default" value of attribute 133 takes this branch whether or not attribute 128 is
          // present.
          defaultStyleNav = SyncToNavigator(defaultStyleNav, column);
          if (defaultStyleNav.MoveToAttribute(runtime.GetAtomizedName(133), runtime.GetAtomizedName(10)) && string.Equals(defaultStyleNav.Value, @"Default")) {
            WriteDefaultColumnTag(runtime, column, runtime.TextRtfConstruction(XsltConvert.ToString(colNumber), @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl"), runtime.TextRtfConstruction(endTag.Value, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl"), runtime.TextRtfConstruction(XsltConvert.ToString(Tag), @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl"), runtime.TextRtfConstruction(@"1", @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl"));
          } else {
            // Every remaining case writes the entry directly: "K", the start column, a colon, the
            // value of attribute 133 (or nothing when it is missing), a semicolon, then the
            // carried Tag text. For example, colNumber 4, value "co2" and Tag "K1:co1;" give
            // "K4:co2;K1:co1;", with the newest entry first.
            string colPrefix = XsltConvert.ToString(colNumber) + @":";
            navStyleName = SyncToNavigator(navStyleName, column);
            output.WriteStringUnchecked(@"K" + colPrefix + (!navStyleName.MoveToAttribute(runtime.GetAtomizedName(133), runtime.GetAtomizedName(10)) ? @"" : navStyleName.Value) + @";" + XsltConvert.ToString(Tag));
          }
        }
        // EndRtfConstruction gives back the writer that was in use before the fragment began, so
        // the final write below goes to the real output rather than into the fragment.
        XPathNavigator fragment = runtime.EndRtfConstruction(out output);

        // This uses the same first-sibling tests as IsColumn256Collapsed, but these branches pass the fragment on
        // instead of writing it.
        bool columnFollows = false;
        FollowingSiblingIterator columnTestIterator = new FollowingSiblingIterator();
        columnTestIterator.Create(column, runtime.GetTypeFilter(XPathNodeType.All));
        if (columnTestIterator.MoveNext()) {
          columnFollows = string.Equals(columnTestIterator.Current.Prefix.Length != 0 ? columnTestIterator.Current.Prefix + @":" + columnTestIterator.Current.LocalName : columnTestIterator.Current.LocalName, @"table:table-column");
        }
        if (columnFollows) {
          // nextPosition starts at 0 and is raised once, so every nested call receives position 1
          // and builds the end tag "Tag1", whatever position this call had.
          int nextPosition = 0;
          FollowingSiblingIterator nextColumnIterator = new FollowingSiblingIterator();
          nextColumnIterator.Create(column, runtime.GetNameFilter(42));
          if (nextColumnIterator.MoveNext()) {
            nextPosition++;
            // fragment.Value, the string of all entries so far, becomes the next call's Tag, and
            // nextStartTree.Value becomes its colNumber.
            WriteColumnTagEntries(runtime, nextColumnIterator.Current, XsltConvert.ToDouble(nextPosition), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(nextStartTree.Value, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(fragment.Value, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")));
          }
          // This level writes nothing. The gathered text is written by the last call in the chain,
          // or never written if no sibling passes name filter 42.
          return;
        }

        bool headerColumnsFollow = false;
        FollowingSiblingIterator headerTestIterator = new FollowingSiblingIterator();
        headerTestIterator.Create(column, runtime.GetTypeFilter(XPathNodeType.All));
        if (headerTestIterator.MoveNext()) {
          headerColumnsFollow = string.Equals(headerTestIterator.Current.Prefix.Length != 0 ? headerTestIterator.Current.Prefix + @":" + headerTestIterator.Current.LocalName : headerTestIterator.Current.LocalName, @"table:table-header-columns");
        }
        if (headerColumnsFollow) {
          int nextPosition = 0;
          FollowingSiblingIterator headerGroupIterator = new FollowingSiblingIterator();
          headerGroupIterator.Create(column, runtime.GetTypeFilter(XPathNodeType.All));
          if (headerGroupIterator.MoveNext()) {
            ElementContentIterator headerColumnIterator = new ElementContentIterator();
            // As in IsColumn256Collapsed, the walk enters the header group through its first child
            // with atomized name 134, carrying the fragment text along.
            headerColumnIterator.Create(headerGroupIterator.Current, runtime.GetAtomizedName(134), runtime.GetAtomizedName(10));
            if (headerColumnIterator.MoveNext()) {
              nextPosition++;
              WriteColumnTagEntries(runtime, headerColumnIterator.Current, XsltConvert.ToDouble(nextPosition), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(nextStartTree.Value, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(fragment.Value, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")));
            }
          }
          return;
        }

        bool columnFollowsRetest = false;
        FollowingSiblingIterator columnRetestIterator = new FollowingSiblingIterator();
        columnRetestIterator.Create(column, runtime.GetTypeFilter(XPathNodeType.All));
        if (columnRetestIterator.MoveNext()) {
          columnFollowsRetest = string.Equals(columnRetestIterator.Current.Prefix.Length != 0 ? columnRetestIterator.Current.Prefix + @":" + columnRetestIterator.Current.LocalName : columnRetestIterator.Current.LocalName, @"table:table-column");
        }
        if (!columnFollowsRetest) {
          parentNav = SyncToNavigator(parentNav, column);
          // For the last column of a header group, the walk resumes after the group, at the
          // group's first following sibling that passes name filter 42.
          if (parentNav.MoveToParent() && string.Equals(parentNav.Prefix.Length != 0 ? parentNav.Prefix + @":" + parentNav.LocalName : parentNav.LocalName, @"table:table-header-columns")) {
            groupNav = SyncToNavigator(groupNav, column);
            if (groupNav.MoveToParent()) {
              FollowingSiblingIterator groupNextColumnIterator = new FollowingSiblingIterator();
              groupNextColumnIterator.Create(groupNav, runtime.GetNameFilter(42));
              if (groupNextColumnIterator.MoveNext()) {
                int nextPosition = 0;
                // secondGroupNav moves to the same parent as groupNav, so the call below starts
                // from the sibling that the test above already found.
                secondGroupNav = SyncToNavigator(secondGroupNav, column);
                if (secondGroupNav.MoveToParent()) {
                  FollowingSiblingIterator groupNextColumnCallIterator = new FollowingSiblingIterator();
                  groupNextColumnCallIterator.Create(secondGroupNav, runtime.GetNameFilter(42));
                  if (groupNextColumnCallIterator.MoveNext()) {
                    nextPosition++;
                    WriteColumnTagEntries(runtime, groupNextColumnCallIterator.Current, XsltConvert.ToDouble(nextPosition), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(nextStartTree.Value, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(fragment.Value, @"file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")));
                  }
                }
                // Returning here drops fragment without writing it. The fragment survives only
                // through the recursive WriteColumnTagEntries call.
                return;
              }
            }
          }
        }
        // Only the last definition in the chain gets here, and it writes the full gathered text to
        // the output given back by EndRtfConstruction.
        output.WriteString(fragment.Value);
    }
}
