using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the columns of a sheet, the cols element and the column tags (cell.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Writes the cols element of a table's worksheet, before its sheetData: the column walk (ApplyTemplatesColumns)
    /// over the table's table:table-column, table:table-header-columns and
    /// table:table-column-group children gives one col per column. When the columns reach column
    /// 256 with a collapsed one (IsColumn256Collapsed), the columns after the table's last, up to 16384, take the
    /// last column's attributes (ApplyTemplatesTrailingColumnAttributes). A table without columns writes nothing.
    /// </summary>
    private static void InsertColumns(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        XmlQueryOutput output = runtime.Output;
        ContentIterator childIterator = default(ContentIterator);
        DescendantIterator columnIterator = default(DescendantIterator);
        XPathNavigator firstColumn = FirstColumnOfTable(runtime, contextNode);
        if (firstColumn == null) return;
        runtime.StartRtfConstruction(CellXslUri, out output);
        IsColumn256Collapsed(runtime, firstColumn, XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("1", CellXslUri)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("false", CellXslUri)));
        XPathNavigator lastCollapsed = runtime.EndRtfConstruction(out output);
        output.WriteStartElement("", "cols", MainNamespace);
        childIterator.Create(contextNode);
        while (childIterator.MoveNext()) {
            XPathNavigator child = childIterator.Current;
            if (child.NodeType == XPathNodeType.Element && (runtime.IsQNameEqual(child, 134, 10) || runtime.IsQNameEqual(child, 291, 10) || runtime.IsQNameEqual(child, 386, 10))) {
                ApplyTemplatesColumns(runtime, child);
            }
        }
        if (String.Equals(lastCollapsed.Value, "true")) {
            double total = 0;
            XPathNavigator lastColumn = null;
            columnIterator.Create(contextNode, runtime.GetNameFilter(42), false);
            while (columnIterator.MoveNext()) {
                total += ColumnsRepeated(runtime, columnIterator.Current);
                lastColumn = SyncToNavigator(lastColumn, columnIterator.Current);
            }
            if (total < 16384) {
                output.WriteStartElement("", "col", MainNamespace);
                output.WriteStartAttributeUnchecked("min");
                output.WriteStringUnchecked(XsltConvert.ToString(total + 1));
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("max");
                output.WriteStringUnchecked("16384");
                output.WriteEndAttributeUnchecked();
                ApplyTemplatesTrailingColumnAttributes(runtime, lastColumn, XsltConvert.ToString(total + 1));
                output.WriteEndElement();
            }
        }
        output.WriteEndElement();
    }

    /// <summary>
    /// The column tags of a table (TableColumnTagNum), which its rows carry down to the cells:
    /// WriteColumnTagEntries's entries "K&lt;first column&gt;:&lt;default cell style&gt;;", one-based, from the
    /// table's first column on. Empty for a table without columns.
    /// </summary>
    private static XPathNavigator ColumnTags(XmlQueryRuntime runtime, XPathNavigator contextNode) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator firstColumn = FirstColumnOfTable(runtime, contextNode);
        runtime.StartRtfConstruction(CellXslUri, out output);
        if (firstColumn != null) {
            WriteColumnTagEntries(runtime, firstColumn, 1, XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("1", CellXslUri)), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("", CellXslUri)));
        }
        return runtime.EndRtfConstruction(out output);
    }

    /// <summary>
    /// The column tag of a repeated column with a default cell style of its own (WriteColumnTagEntries): one entry at
    /// its first column, "K&lt;colNumber&gt;:&lt;style&gt;;", before the tags of the columns before
    /// it (Tag). The entry stands for every column up to the next entry, so the repetitions take no
    /// entries of their own.
    /// </summary>
    private static void WriteRepeatedColumnTag(XmlQueryRuntime runtime, XPathNavigator column, XPathNavigator repeat, IList<XPathItem> colNumber, XPathNavigator endTag, XPathNavigator Tag, double position) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator navStyleName = null;
        navStyleName = SyncToNavigator(navStyleName, column);
        output.WriteStringUnchecked("K" + XsltConvert.ToString(colNumber) + ":" + (navStyleName.MoveToAttribute(runtime.GetAtomizedName(133), runtime.GetAtomizedName(10)) ? navStyleName.Value : "") + ";" + Tag.Value);
    }

    /// <summary>
    /// The column tag of a column whose default cell style is "Default" (WriteColumnTagEntries): its cells take the
    /// sheet's default format, so its entry "K&lt;colNumber&gt;:;" names no style; it still ends
    /// the style of the columns before it (Tag).
    /// </summary>
    private static void WriteDefaultColumnTag(XmlQueryRuntime runtime, XPathNavigator column, XPathNavigator colNumber, XPathNavigator endTag, XPathNavigator Tag, XPathNavigator position) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStringUnchecked("K" + colNumber.Value + ":;" + Tag.Value);
    }

    /// <summary>The first table:table-column of a table (in header columns and groups too), or null.</summary>
    private static XPathNavigator FirstColumnOfTable(XmlQueryRuntime runtime, XPathNavigator table) {
        DescendantIterator columnIterator = default(DescendantIterator);
        columnIterator.Create(table, runtime.GetNameFilter(42), false);
        return columnIterator.MoveNext() ? columnIterator.Current.Clone() : null;
    }

    /// <summary>The number of columns (table:number-columns-repeated) that come before column in table.</summary>
    private static double ColumnsBefore(XmlQueryRuntime runtime, XPathNavigator table, XPathNavigator column) {
        DescendantIterator columnIterator = default(DescendantIterator);
        double count = 0;
        columnIterator.Create(table, runtime.GetNameFilter(42), false);
        while (columnIterator.MoveNext() && !columnIterator.Current.IsSamePosition(column)) {
            count += ColumnsRepeated(runtime, columnIterator.Current);
        }
        return count;
    }

    /// <summary>
    /// A style:column-width (a number with the unit in, cm, mm, pt, pc or px) as the width of a
    /// col element: pixels at 96 per inch over a maximum digit width of 7 pixels, truncated to
    /// 1/256, as SpreadsheetML counts widths with the cell padding in. NaN for other text.
    /// </summary>
    private static double ColumnWidth(string length) {
        int unitStart = length.Length;
        while (unitStart > 0 && Char.IsLetter(length[unitStart - 1])) unitStart--;
        double inches = XsltConvert.ToDouble(length.Substring(0, unitStart));
        switch (length.Substring(unitStart)) {
            case "in": break;
            case "cm": inches = inches / 2.54; break;
            case "mm": inches = inches / 25.4; break;
            case "pt": inches = inches / 72; break;
            case "pc": inches = inches / 6; break;
            case "px": inches = inches / 96; break;
            default: return double.NaN;
        }
        return Math.Truncate(inches * 96 / 7 * 256) / 256;
    }
}
