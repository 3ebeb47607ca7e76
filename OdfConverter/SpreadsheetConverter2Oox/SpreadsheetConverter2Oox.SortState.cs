using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the sort state of a sheet's database range (sortFilter.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Writes the sortState of the table: the first table:database-range of the spreadsheet's
    /// table:database-ranges that lies on this table (its target-range-address starts with the
    /// table's name, apostrophes aside) and holds a table:sort. A range with
    /// table:orientation="column" sorts columns (WriteColumnSortState), any other rows
    /// (WriteRowSortState). A table without such a range writes nothing.
    /// </summary>
    private static void InsertSortState(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        ElementContentIterator rangesIterator = default(ElementContentIterator);
        ElementContentIterator rangeIterator = default(ElementContentIterator);
        ElementContentIterator sortIterator = default(ElementContentIterator);
        XPathNavigator nameNav = null, addressNav = null, orientationNav = null;
        XmlQueryOutput output = runtime.Output;
        nameNav = SyncToNavigator(nameNav, contextNode);
        string tableName = nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10)) ? nameNav.Value : "";
        XPathNavigator spreadsheet = contextNode.Clone();
        if (!spreadsheet.MoveToParent()) return;
        rangesIterator.Create(spreadsheet, runtime.GetAtomizedName(389), runtime.GetAtomizedName(10));
        while (rangesIterator.MoveNext()) {
            rangeIterator.Create(rangesIterator.Current, runtime.GetAtomizedName(390), runtime.GetAtomizedName(10));
            while (rangeIterator.MoveNext()) {
                addressNav = SyncToNavigator(addressNav, rangeIterator.Current);
                string address = addressNav.MoveToAttribute(runtime.GetAtomizedName(60), runtime.GetAtomizedName(10)) ? addressNav.Value : "";
                if (!String.Equals(XsltFunctions.Translate(XsltFunctions.SubstringBefore(address, "."), "'", ""), tableName)) continue;
                sortIterator.Create(rangeIterator.Current, runtime.GetAtomizedName(349), runtime.GetAtomizedName(10));
                if (!sortIterator.MoveNext()) continue;
                orientationNav = SyncToNavigator(orientationNav, rangeIterator.Current);
                if (orientationNav.MoveToAttribute(runtime.GetAtomizedName(391), runtime.GetAtomizedName(10)) && String.Equals(orientationNav.Value, "column")) {
                    WriteColumnSortState(runtime, rangeIterator.Current);
                }
                else {
                    WriteRowSortState(runtime, rangeIterator.Current);
                }
                return;
            }
        }
    }

    /// <summary>
    /// Writes the one-based column number of column letters ("A" gives 1, "Z" 26, "AA" 27):
    /// number holds the value of the first position letters; the next letter is added to it and
    /// the template goes on with the one after, until no letter is left.
    /// </summary>
    private static void WriteColumnNumber(XmlQueryRuntime runtime, IList<XPathItem> colLetters, IList<XPathItem> position, double number) {
        XmlQueryOutput output = runtime.Output;
        string letters = XsltConvert.ToString(colLetters);
        double done = XsltConvert.ToDouble(position);
        if (done < letters.Length) {
            string letter = XsltFunctions.Substring(letters, done + 1, 1);
            double value = XsltFunctions.SubstringBefore("ABCDEFGHIJKLMNOPQRSTUVWXYZ", letter).Length + 1;
            WriteColumnNumber(runtime, colLetters, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(done + 1, 2, runtime)), number * 26 + value);
        }
        else {
            output.WriteStringUnchecked(XsltConvert.ToString(number));
        }
    }
}
