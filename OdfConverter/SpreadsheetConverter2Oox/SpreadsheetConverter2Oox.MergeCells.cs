using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the worksheet's merge ranges (merge_cell.xsl) and the fonts of
// hyperlinked cell text in the styles part (styles.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Writes the mergeCells of a table (WriteWorksheet, after sortState): the mergeCell that
    /// WriteMergeCellsOfTable's walk over the rows records for each cell with table:number-columns-spanned, with their
    /// count. A table that records none writes nothing.
    /// </summary>
    private static void InsertMergeCells(XmlQueryRuntime runtime, XPathNavigator table) {
        ContentIterator merges = default(ContentIterator);
        XmlQueryOutput output = runtime.Output;
        runtime.StartRtfConstruction(MergeCellXslUri, out output);
        WriteMergeCellsOfTable(runtime, table);
        XPathNavigator ranges = runtime.EndRtfConstruction(out output);
        double count = 0;
        merges.Create(XsltConvert.ToNode(ranges));
        while (merges.MoveNext()) {
            count++;
        }
        if (count == 0) {
            return;
        }
        output.WriteStartElement("", "mergeCells", MainNamespace);
        output.WriteStartAttributeUnchecked("count");
        output.WriteStringUnchecked(XsltConvert.ToString(count));
        output.WriteEndAttributeUnchecked();
        output.XsltCopyOf(ranges);
        output.WriteEndElement();
    }

    /// <summary>
    /// The fonts of hyperlinked text (WriteStylesPart, after the cell styles' fonts): WriteCellHyperlinkFonts's font for
    /// each text:a of each content.xml table cell, in document order, written into a tree whose
    /// font elements the styles part counts and copies.
    /// </summary>
    private static XPathNavigator HyperlinkFonts(XmlQueryRuntime runtime) {
        ElementContentIterator documents = default(ElementContentIterator), bodies = default(ElementContentIterator);
        DescendantIterator cells = default(DescendantIterator), links = default(DescendantIterator);
        XmlQueryOutput output = runtime.Output;
        runtime.StartRtfConstruction(StylesPartXslUri, out output);
        XPathNavigator content = runtime.ExternalContext.GetDataSource("content.xml", StylesPartXslUri);
        if (content != null) {
            documents.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documents.MoveNext()) {
                bodies.Create(documents.Current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                while (bodies.MoveNext()) {
                    cells.Create(bodies.Current, runtime.GetNameFilter(9), false);
                    while (cells.MoveNext()) {
                        links.Create(cells.Current, runtime.GetNameFilter(17), false);
                        if (links.MoveNext()) {
                            WriteCellHyperlinkFonts(runtime, cells.Current);
                        }
                    }
                }
            }
        }
        return runtime.EndRtfConstruction(out output);
    }
}
