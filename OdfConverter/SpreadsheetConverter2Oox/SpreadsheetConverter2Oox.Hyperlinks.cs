using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the hyperlinks of a sheet (worksheets.xsl) and the relationships of
// their external targets (part_relationships.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Writes the hyperlinks of a table (WriteWorksheet, after conditionalFormatting): one
    /// hyperlink for each cell whose text holds a text:a, for its first link, at the cell (the
    /// range of its column and row repetitions). A target in the document ("#Sheet2.A1") becomes
    /// its location ("Sheet2!A1"); any other refers to the external relationship SheetParts writes
    /// for it (LinkOwner). A table without links writes nothing.
    /// </summary>
    private static void InsertHyperlinks(XmlQueryRuntime runtime, XPathNavigator table) {
        DescendantIterator cellIterator = default(DescendantIterator);
        XmlQueryOutput output = runtime.Output;
        bool started = false;
        cellIterator.Create(table, runtime.GetNameFilter(9), false);
        while (cellIterator.MoveNext()) {
            XPathNavigator link = CellLink(runtime, cellIterator.Current);
            if (link == null) continue;
            string reference = CellRange(runtime, cellIterator.Current);
            if (!started) {
                output.WriteStartElement("", "hyperlinks", MainNamespace);
                started = true;
            }
            output.WriteStartElement("", "hyperlink", MainNamespace);
            output.WriteStartAttributeUnchecked("ref");
            output.WriteStringUnchecked(reference);
            output.WriteEndAttributeUnchecked();
            string href = LinkTarget(runtime, link);
            if (XsltFunctions.StartsWith(href, "#")) {
                // A quoted sheet name ends at its closing quote; a name without a sheet (a named
                // range) is kept as it is.
                string target = XsltFunctions.SubstringAfter(href, "#");
                string sheet = XsltFunctions.StartsWith(target, "'") ? String.Concat("'", XsltFunctions.SubstringBefore(target.Substring(1), "'."), "'") : XsltFunctions.SubstringBefore(target, ".");
                output.WriteStartAttributeUnchecked("location");
                output.WriteStringUnchecked(sheet.Length == 0 || String.Equals(sheet, "''") ? target : String.Concat(sheet, "!", XsltFunctions.SubstringAfter(target, String.Concat(sheet, "."))));
                output.WriteEndAttributeUnchecked();
            }
            else {
                output.WriteStartAttribute("r", "id", RelationshipsNamespace);
                output.WriteString(String.Concat("rId", runtime.GenerateId(LinkOwner(runtime, table, link, href))));
                output.WriteEndAttribute();
            }
            output.WriteEndElement();
        }
        if (started) {
            output.WriteEndElement();
        }
    }

    /// <summary>
    /// The hyperlink relationships of a table (SheetParts, in xl/worksheets/_rels/sheetN.xml.rels):
    /// one external relationship for each external target of its cells' links, written at the
    /// first link to it (LinkOwner), whose target WriteEscapedLinkTarget writes.
    /// </summary>
    private static void WriteLinkRelationships(XmlQueryRuntime runtime, XPathNavigator table) {
        DescendantIterator cellIterator = default(DescendantIterator);
        XmlQueryOutput output = runtime.Output;
        cellIterator.Create(table, runtime.GetNameFilter(9), false);
        while (cellIterator.MoveNext()) {
            XPathNavigator link = CellLink(runtime, cellIterator.Current);
            if (link == null) continue;
            string href = LinkTarget(runtime, link);
            if (XsltFunctions.StartsWith(href, "#") || !LinkOwner(runtime, table, link, href).IsSamePosition(link)) continue;
            output.WriteStartElement("", "Relationship", PackageRelationshipsNamespace);
            output.WriteStartAttributeUnchecked("Id");
            output.WriteStringUnchecked(String.Concat("rId", runtime.GenerateId(link)));
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("Type");
            output.WriteStringUnchecked("http://schemas.openxmlformats.org/officeDocument/2006/relationships/hyperlink");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("Target");
            WriteEscapedLinkTarget(runtime, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(href, 1, runtime)));
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("TargetMode");
            output.WriteStringUnchecked("External");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
        }
    }

    /// <summary>A table has external links when a cell's link targets something outside the document.</summary>
    private static bool HasExternalLinks(XmlQueryRuntime runtime, XPathNavigator table) {
        DescendantIterator cellIterator = default(DescendantIterator);
        cellIterator.Create(table, runtime.GetNameFilter(9), false);
        while (cellIterator.MoveNext()) {
            XPathNavigator link = CellLink(runtime, cellIterator.Current);
            if (link != null && !XsltFunctions.StartsWith(LinkTarget(runtime, link), "#")) return true;
        }
        return false;
    }

    /// <summary>
    /// The link of a cell: the first text:a in its paragraphs (not in its notes or shapes); null
    /// when it has none.
    /// </summary>
    private static XPathNavigator CellLink(XmlQueryRuntime runtime, XPathNavigator cell) {
        ElementContentIterator paragraphIterator = default(ElementContentIterator);
        DescendantIterator linkIterator = default(DescendantIterator);
        paragraphIterator.Create(cell, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
        while (paragraphIterator.MoveNext()) {
            linkIterator.Create(paragraphIterator.Current, runtime.GetNameFilter(17), false);
            if (linkIterator.MoveNext()) return linkIterator.Current.Clone();
        }
        return null;
    }

    private static string LinkTarget(XmlQueryRuntime runtime, XPathNavigator link) {
        XPathNavigator hrefNav = null;
        hrefNav = SyncToNavigator(hrefNav, link);
        return hrefNav.MoveToAttribute(runtime.GetAtomizedName(31), runtime.GetAtomizedName(32)) ? hrefNav.Value : "";
    }

    /// <summary>
    /// The link whose relationship a cell's link to href shares: the first one in the table, in
    /// document order, among the text:a elements of that xlink:href (the key "hyperlink", KeyLinkByHref and
    /// KeyLinkByHrefSecond) that are the link of their cell (CellLink). Its generate-id names the relationship.
    /// </summary>
    private static XPathNavigator LinkOwner(XmlQueryRuntime runtime, XPathNavigator table, XPathNavigator link, string href) {
        XmlQueryNodeSequence keyNodes = XmlQueryNodeSequence.CreateOrReuse(null);
        IList<XPathNavigator> found = KeyLinkByHref(runtime, link, href);
        for (int index = 0; index < found.Count; index++) {
            keyNodes.AddClone(found[index]);
        }
        found = KeyLinkByHrefSecond(runtime, link, href);
        for (int index = 0; index < found.Count; index++) {
            keyNodes.AddClone(found[index]);
        }
        IList<XPathNavigator> orderedNodes = runtime.DocOrderDistinct(keyNodes);
        for (int index = 0; index < orderedNodes.Count; index++) {
            XPathNavigator cell = orderedNodes[index].Clone();
            if (!table.IsDescendant(cell)) continue;
            while (cell.MoveToParent() && !(cell.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(cell, 19, 10))) { }
            if (cell.NodeType != XPathNodeType.Element) continue;
            XPathNavigator cellLink = CellLink(runtime, cell);
            if (cellLink != null && cellLink.IsSamePosition(orderedNodes[index])) return cellLink;
        }
        return link;
    }

    /// <summary>
    /// The reference of a cell, as WriteComment finds its column (the cells before it, with their
    /// repetitions) and its row (the rows of its table up to its row): "B2", or the range of its
    /// repetitions ("B2:D3").
    /// </summary>
    private static string CellRange(XmlQueryRuntime runtime, XPathNavigator cell) {
        XPathNavigator repeatNav = null;
        XmlQueryOutput output = runtime.Output;
        XPathNavigator row = cell.Clone();
        row.MoveToParent();
        double column = 0;
        XPathNavigator before = NextCellOfRow(runtime, row, true);
        while (before != null && !before.IsSamePosition(cell)) {
            column += ColumnsRepeated(runtime, before);
            before = NextCellOfRow(runtime, before, false);
        }
        double rowNumber = 1;
        XPathNavigator table = row.Clone();
        while (table.MoveToParent() && !(table.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(table, 11, 10))) { }
        XPathNavigator rowBefore = NextRowOfTable(runtime, table, table);
        while (rowBefore != null && !rowBefore.IsSamePosition(row)) {
            repeatNav = SyncToNavigator(repeatNav, rowBefore);
            rowNumber += repeatNav.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(10)) ? XsltConvert.ToDouble(repeatNav.Value) : 1;
            rowBefore = NextRowOfTable(runtime, rowBefore, table);
        }
        repeatNav = SyncToNavigator(repeatNav, row);
        double rows = repeatNav.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(10)) ? XsltConvert.ToDouble(repeatNav.Value) : 1;
        double columns = ColumnsRepeated(runtime, cell);
        runtime.StartRtfConstruction(WorksheetsXslUri, out output);
        WriteColumnLetters(runtime, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(column, 2, runtime)));
        string first = String.Concat(runtime.EndRtfConstruction(out output).Value, XsltConvert.ToString(rowNumber));
        if (columns <= 1 && rows <= 1) {
            return first;
        }
        runtime.StartRtfConstruction(WorksheetsXslUri, out output);
        WriteColumnLetters(runtime, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(column + columns - 1, 2, runtime)));
        return String.Concat(first, ":", runtime.EndRtfConstruction(out output).Value, XsltConvert.ToString(rowNumber + rows - 1));
    }
}
