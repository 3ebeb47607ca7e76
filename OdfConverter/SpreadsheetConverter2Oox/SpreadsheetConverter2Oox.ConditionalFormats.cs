using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the conditional formats of a sheet (conditional.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    private const string ConditionalXslUri = "file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/conditional.xsl";

    /// <summary>
    /// Writes the conditionalFormatting of the table when the document has styles with
    /// style:map children (styleFile, the "name|name|" list InsertSheetContent builds, is not
    /// empty): the first cell of each row goes to the conditional cell template WriteCellConditionalFormatting, at column 0
    /// and the row's number (rows counted with their table:number-rows-repeated).
    /// </summary>
    private static void InsertConditionalFormatting(XmlQueryRuntime runtime, XPathNavigator contextNode, XPathNavigator styleFile) {
        XPathNavigator nameNav = null, repeatNav = null;
        XmlQueryOutput output = runtime.Output;
        if (styleFile.Value.Length == 0) return;
        nameNav = SyncToNavigator(nameNav, contextNode);
        IList<XPathItem> tableName = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10)) ? nameNav.Value : "", 1, runtime));
        IList<XPathItem> empty = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("", ConditionalXslUri));
        IList<XPathItem> columnTags = XmlQueryNodeSequence.CreateOrReuse(null, ColumnTags(runtime, contextNode));
        double rowNumber = 1;
        XPathNavigator row = NextRowOfTable(runtime, contextNode, contextNode);
        while (row != null) {
            XPathNavigator firstCell = NextCellOfRow(runtime, row, true);
            if (firstCell != null) {
                WriteCellConditionalFormatting(runtime, firstCell, runtime.TextRtfConstruction("0", ConditionalXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(rowNumber), ConditionalXslUri), columnTags, empty, tableName);
            }
            repeatNav = SyncToNavigator(repeatNav, row);
            rowNumber += repeatNav.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(10)) ? XsltConvert.ToDouble(repeatNav.Value) : 1;
            row = NextRowOfTable(runtime, row, contextNode);
        }
    }

    /// <summary>
    /// The cell template of the conditional mode. A cell whose table:style-name (for a cell with
    /// content and no style, its column's default cell style) names an automatic style with
    /// style:map children gets one conditionalFormatting over the cells it stands for
    /// (from colNumber, zero-based, over its table:number-columns-repeated columns, and from
    /// rowNumber over its row's table:number-rows-repeated rows), with one cfRule per style:map in
    /// map order (priority 1, 2, …): type "cellIs" with the operator of the style:condition
    /// ("expression" for is-true-formula), the dxfId of its style:apply-style-name (the place of
    /// that name in ConditionStyles) and the formulas that WriteConditionFormulas writes. Then the walk goes on
    /// to the next cell of the row (ProcessNextCell).
    /// </summary>
    private static void WriteCellConditionalFormatting(XmlQueryRuntime runtime, XPathNavigator contextNode, XPathNavigator colNumber, XPathNavigator rowNumber, IList<XPathItem> columnTags, IList<XPathItem> mergeCell, IList<XPathItem> tableName) {
        ElementContentIterator contentIterator = default(ElementContentIterator);
        ElementContentIterator stylesIterator = default(ElementContentIterator);
        ElementContentIterator styleIterator = default(ElementContentIterator);
        ElementContentIterator mapIterator = default(ElementContentIterator);
        XPathNavigator styleNameNav = null, nameNav = null, repeatNav = null, conditionNav = null;
        XmlQueryOutput output = runtime.Output;
        styleNameNav = SyncToNavigator(styleNameNav, contextNode);
        string styleName = styleNameNav.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(10)) ? styleNameNav.Value : "";
        if (styleName.Length == 0 && HasCellContent(runtime, contextNode)) {
            // A cell without a style of its own takes its column's default cell style (the column tags).
            runtime.StartRtfConstruction(ConditionalXslUri, out output);
            WriteColumnTagStyle(runtime, colNumber, 1, 1, runtime.TextRtfConstruction(XsltConvert.ToString(columnTags), ConditionalXslUri));
            styleName = runtime.EndRtfConstruction(out output).Value;
        }
        XPathNavigator cellStyle = null;
        if (styleName.Length != 0) {
            XPathNavigator root = contextNode.Clone();
            root.MoveToRoot();
            contentIterator.Create(root, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (cellStyle == null && contentIterator.MoveNext()) {
                stylesIterator.Create(contentIterator.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                while (cellStyle == null && stylesIterator.MoveNext()) {
                    styleIterator.Create(stylesIterator.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(6));
                    while (styleIterator.MoveNext()) {
                        nameNav = SyncToNavigator(nameNav, styleIterator.Current);
                        if (nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) && String.Equals(nameNav.Value, styleName)) {
                            cellStyle = styleIterator.Current.Clone();
                            break;
                        }
                    }
                }
            }
        }
        if (cellStyle != null) {
            mapIterator.Create(cellStyle, runtime.GetAtomizedName(41), runtime.GetAtomizedName(6));
            if (mapIterator.MoveNext()) {
                double column = XsltConvert.ToDouble(colNumber.Value);
                double row = XsltConvert.ToDouble(rowNumber.Value);
                XPathNavigator rowNode = contextNode.Clone();
                rowNode.MoveToParent();
                repeatNav = SyncToNavigator(repeatNav, rowNode);
                double lastRow = row + (repeatNav.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(10)) ? XsltConvert.ToDouble(repeatNav.Value) : 1) - 1;
                double lastColumn = column + ColumnsRepeated(runtime, contextNode) - 1;
                runtime.StartRtfConstruction(ConditionalXslUri, out output);
                WriteColumnLetters(runtime, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(column, 2, runtime)));
                XPathNavigator firstLetters = runtime.EndRtfConstruction(out output);
                runtime.StartRtfConstruction(ConditionalXslUri, out output);
                WriteColumnLetters(runtime, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(lastColumn, 2, runtime)));
                XPathNavigator lastLetters = runtime.EndRtfConstruction(out output);
                string sqref = String.Concat(firstLetters.Value, XsltConvert.ToString(row));
                if (lastColumn != column || lastRow != row) {
                    sqref = String.Concat(sqref, ":", lastLetters.Value, XsltConvert.ToString(lastRow));
                }
                output.WriteStartElement("", "conditionalFormatting", MainNamespace);
                output.WriteStartAttributeUnchecked("sqref");
                output.WriteStringUnchecked(sqref);
                output.WriteEndAttributeUnchecked();
                int priority = 0;
                List<string> dxfNames = ConditionStyles(runtime);
                mapIterator.Create(cellStyle, runtime.GetAtomizedName(41), runtime.GetAtomizedName(6));
                while (mapIterator.MoveNext()) {
                    priority++;
                    conditionNav = SyncToNavigator(conditionNav, mapIterator.Current);
                    string condition = conditionNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? conditionNav.Value : "";
                    // The signs are tested in WriteConditionFormulas's order, so "<=" is not read as "<" nor "!=" as "=".
                    string type = "cellIs";
                    string conditionOperator = "";
                    if (XsltFunctions.Contains(condition, "is-true-formula")) type = "expression";
                    else if (XsltFunctions.Contains(condition, "<=")) conditionOperator = "lessThanOrEqual";
                    else if (XsltFunctions.Contains(condition, "<")) conditionOperator = "lessThan";
                    else if (XsltFunctions.Contains(condition, ">=")) conditionOperator = "greaterThanOrEqual";
                    else if (XsltFunctions.Contains(condition, ">")) conditionOperator = "greaterThan";
                    else if (XsltFunctions.Contains(condition, "!=")) conditionOperator = "notEqual";
                    else if (XsltFunctions.Contains(condition, "=")) conditionOperator = "equal";
                    else if (XsltFunctions.Contains(condition, "not-between")) conditionOperator = "notBetween";
                    else if (XsltFunctions.Contains(condition, "between")) conditionOperator = "between";
                    output.WriteStartElement("", "cfRule", MainNamespace);
                    output.WriteStartAttributeUnchecked("type");
                    output.WriteStringUnchecked(type);
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("priority");
                    output.WriteStringUnchecked(XsltConvert.ToString((double)priority));
                    output.WriteEndAttributeUnchecked();
                    if (conditionOperator.Length != 0) {
                        output.WriteStartAttributeUnchecked("operator");
                        output.WriteStringUnchecked(conditionOperator);
                        output.WriteEndAttributeUnchecked();
                    }
                    // The dxf of the style the condition applies (WriteDxfs).
                    conditionNav = SyncToNavigator(conditionNav, mapIterator.Current);
                    int dxfId = dxfNames.IndexOf(conditionNav.MoveToAttribute(runtime.GetAtomizedName(5), runtime.GetAtomizedName(6)) ? conditionNav.Value : "");
                    if (dxfId >= 0) {
                        output.WriteStartAttributeUnchecked("dxfId");
                        output.WriteStringUnchecked(XsltConvert.ToString((double)dxfId));
                        output.WriteEndAttributeUnchecked();
                    }
                    WriteConditionFormulas(runtime, mapIterator.Current, runtime.TextRtfConstruction(XsltConvert.ToString(tableName), ConditionalXslUri));
                    output.WriteEndElement();
                }
                output.WriteEndElement();
            }
        }
        ProcessNextCell(runtime, contextNode, XmlQueryNodeSequence.CreateOrReuse(null, colNumber), XmlQueryNodeSequence.CreateOrReuse(null, rowNumber), columnTags, mergeCell, tableName);
    }

    /// <summary>
    /// The names of the cell styles that the style:map children of content.xml's automatic cell
    /// styles apply (style:apply-style-name), each once, in document order: dxf n of styles.xml is
    /// the format of the n-th (from 0).
    /// </summary>
    private static List<string> ConditionStyles(XmlQueryRuntime runtime) {
        ElementContentIterator mapIterator = default(ElementContentIterator);
        XPathNavigator nameNav = null;
        List<string> names = new List<string>();
        foreach (XPathNavigator style in CellStyles(runtime, false)) {
            mapIterator.Create(style, runtime.GetAtomizedName(41), runtime.GetAtomizedName(6));
            while (mapIterator.MoveNext()) {
                nameNav = SyncToNavigator(nameNav, mapIterator.Current);
                string name = nameNav.MoveToAttribute(runtime.GetAtomizedName(5), runtime.GetAtomizedName(6)) ? nameNav.Value : "";
                if (!names.Contains(name)) names.Add(name);
            }
        }
        return names;
    }

    /// <summary>
    /// Writes the dxfs of styles.xml (WriteStylesPart), when a condition applies a style: one dxf
    /// per name of ConditionStyles with the font (ApplyTemplatesFonts) of the style's style:text-properties and the
    /// fill (ApplyTemplatesFills) of its style:table-cell-properties, the style being the cell style of that name in
    /// styles.xml, else in content.xml's automatic styles.
    /// </summary>
    private static void WriteDxfs(XmlQueryRuntime runtime) {
        ElementContentIterator properties = default(ElementContentIterator);
        XPathNavigator nameNav = null;
        XmlQueryOutput output = runtime.Output;
        List<string> names = ConditionStyles(runtime);
        if (names.Count == 0) return;
        List<XPathNavigator> styles = new List<XPathNavigator>(CellStyles(runtime, true));
        styles.AddRange(CellStyles(runtime, false));
        output.WriteStartElement("", "dxfs", MainNamespace);
        output.WriteStartAttributeUnchecked("count");
        output.WriteStringUnchecked(XsltConvert.ToString((double)names.Count));
        output.WriteEndAttributeUnchecked();
        foreach (string name in names) {
            output.WriteStartElement("", "dxf", MainNamespace);
            foreach (XPathNavigator style in styles) {
                nameNav = SyncToNavigator(nameNav, style);
                if (!nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) || !String.Equals(nameNav.Value, name)) continue;
                properties.Create(style, runtime.GetAtomizedName(82), runtime.GetAtomizedName(6));
                if (properties.MoveNext()) ApplyTemplatesFonts(runtime, properties.Current);
                properties.Create(style, runtime.GetAtomizedName(214), runtime.GetAtomizedName(6));
                if (properties.MoveNext()) ApplyTemplatesFills(runtime, properties.Current);
                break;
            }
            output.WriteEndElement();
        }
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes a condition operand as a formula, after result (the part already translated): a
    /// bracketed cell reference loses its brackets, and its sheet part (without "$") becomes a
    /// "Sheet!" prefix unless it is empty or names tableName, so "[$Sheet1.$A$1]" on Sheet1 gives
    /// "$A$1" and "['Other'.B2]" gives "'Other'!B2". Text around references, such as a number or
    /// a quoted string, is copied.
    /// </summary>
    private static void ConvertConditionOperand(XmlQueryRuntime runtime, XPathNavigator contextNode, string value, string result, IList<XPathItem> tableName) {
        XmlQueryOutput output = runtime.Output;
        if (!XsltFunctions.Contains(value, "[")) {
            output.WriteString(String.Concat(result, value));
            return;
        }
        string reference = XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(value, "["), "]");
        string sheet = XsltFunctions.Translate(XsltFunctions.SubstringBefore(reference, "."), "$", "");
        string cell = XsltFunctions.SubstringAfter(reference, ".");
        string translated = sheet.Length == 0 || String.Equals(XsltFunctions.Translate(sheet, "'", ""), XsltConvert.ToString(tableName)) ? cell : String.Concat(sheet, "!", cell);
        ConvertConditionOperand(runtime, contextNode, XsltFunctions.SubstringAfter(value, "]"), String.Concat(result, XsltFunctions.SubstringBefore(value, "["), translated), tableName);
    }
}
