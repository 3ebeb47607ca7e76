using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the numFmts mode and its format codes (number.xsl), fills and fonts
// of the styles part and the styles part itself (styles.xsl), merge ranges (merge_cell.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// The numFmts mode as WriteNumberFormats applies it, with numId and styleName: the templates ApplyTemplatesNumFmtsConditional calls, with an
    /// empty format. Children of other nodes go to ApplyTemplatesNumFmtsChildren.
    /// </summary>
    private static void ApplyTemplatesNumFmtsWithId(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator numId, string styleName) {
        XmlQueryOutput output = runtime.Output;
        ContentIterator children = default(ContentIterator);
        IList<XPathItem> format = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        IList<XPathItem> name = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(styleName, 1, runtime));
        switch (node.NodeType != XPathNodeType.Element ? -1 : !runtime.IsQNameEqual(node, 27, 22) ? !runtime.IsQNameEqual(node, 26, 22) ? !runtime.IsQNameEqual(node, 25, 22) ? !runtime.IsQNameEqual(node, 24, 22) ? !runtime.IsQNameEqual(node, 23, 22) ? !runtime.IsQNameEqual(node, 21, 22) ? -1 : 6 : 7 : 8 : 9 : 4 : 5) {
        case 0:
            WriteShadowedNumberNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId), format, name);
            break;
        case 1:
            SkipShadowedTextNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId), name);
            break;
        case 2:
            WriteShadowedPercentNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId), format, name);
            break;
        case 3:
            WriteCurrencyNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId), format, name);
            break;
        case 4:
            WriteDateStyleNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId));
            break;
        case 5:
            WriteTimeStyleNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId));
            break;
        case 6:
            WriteNumberStyleNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId), format, name);
            break;
        case 7:
            SkipTextStyleNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId), name);
            break;
        case 8:
            WritePercentageStyleNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId), format, name);
            break;
        case 9:
            WriteCurrencyStyleNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId), format, name);
            break;
        default:
            if (((1 << (int)node.NodeType) & 508) == 0) {
                children.Create(node);
                while (children.MoveNext()) {
                    ApplyTemplatesNumFmtsChildren(runtime, children.Current);
                }
            }
            else if (((1 << (int)node.NodeType) & 395) == 0) {
                output.WriteString(node.Value);
            }
            break;
        }
    }

    /// <summary>
    /// The numFmts mode without parameters: the templates ApplyTemplatesNumFmtsConditional calls, each parameter empty.
    /// </summary>
    private static void ApplyTemplatesNumFmtsChildren(XmlQueryRuntime runtime, XPathNavigator node) {
        XmlQueryOutput output = runtime.Output;
        ContentIterator children = default(ContentIterator);
        IList<XPathItem> empty = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        switch (node.NodeType != XPathNodeType.Element ? -1 : !runtime.IsQNameEqual(node, 27, 22) ? !runtime.IsQNameEqual(node, 26, 22) ? !runtime.IsQNameEqual(node, 25, 22) ? !runtime.IsQNameEqual(node, 24, 22) ? !runtime.IsQNameEqual(node, 23, 22) ? !runtime.IsQNameEqual(node, 21, 22) ? -1 : 6 : 7 : 8 : 9 : 4 : 5) {
        case 0:
            WriteShadowedNumberNumFmt(runtime, node, empty, empty, empty);
            break;
        case 1:
            SkipShadowedTextNumFmt(runtime, node, empty, empty);
            break;
        case 2:
            WriteShadowedPercentNumFmt(runtime, node, empty, empty, empty);
            break;
        case 3:
            WriteCurrencyNumFmt(runtime, node, empty, empty, empty);
            break;
        case 4:
            WriteDateStyleNumFmt(runtime, node, empty);
            break;
        case 5:
            WriteTimeStyleNumFmt(runtime, node, empty);
            break;
        case 6:
            WriteNumberStyleNumFmt(runtime, node, empty, empty, empty);
            break;
        case 7:
            SkipTextStyleNumFmt(runtime, node, empty, empty);
            break;
        case 8:
            WritePercentageStyleNumFmt(runtime, node, empty, empty, empty);
            break;
        case 9:
            WriteCurrencyStyleNumFmt(runtime, node, empty, empty, empty);
            break;
        default:
            if (((1 << (int)node.NodeType) & 508) == 0) {
                children.Create(node);
                while (children.MoveNext()) {
                    ApplyTemplatesNumFmtsChildren(runtime, children.Current);
                }
            }
            else if (((1 << (int)node.NodeType) & 395) == 0) {
                output.WriteString(node.Value);
            }
            break;
        }
    }

    /// <summary>
    /// The numFmts mode as the templates hand on to the next style of their kind: numId, the
    /// format carried so far and styleName go to the templates ApplyTemplatesNumFmtsConditional calls. Children of other nodes
    /// go to ApplyTemplatesNumFmtsChildren.
    /// </summary>
    private static void ApplyTemplatesNumFmtsWithFormat(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator numId, XPathNavigator format, string styleName) {
        XmlQueryOutput output = runtime.Output;
        ContentIterator children = default(ContentIterator);
        IList<XPathItem> name = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(styleName, 1, runtime));
        switch (node.NodeType != XPathNodeType.Element ? -1 : !runtime.IsQNameEqual(node, 27, 22) ? !runtime.IsQNameEqual(node, 26, 22) ? !runtime.IsQNameEqual(node, 25, 22) ? !runtime.IsQNameEqual(node, 24, 22) ? !runtime.IsQNameEqual(node, 23, 22) ? !runtime.IsQNameEqual(node, 21, 22) ? -1 : 6 : 7 : 8 : 9 : 4 : 5) {
        case 0:
            WriteShadowedNumberNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId), XmlQueryNodeSequence.CreateOrReuse(null, format), name);
            break;
        case 1:
            SkipShadowedTextNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId), name);
            break;
        case 2:
            WriteShadowedPercentNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId), XmlQueryNodeSequence.CreateOrReuse(null, format), name);
            break;
        case 3:
            WriteCurrencyNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId), XmlQueryNodeSequence.CreateOrReuse(null, format), name);
            break;
        case 4:
            WriteDateStyleNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId));
            break;
        case 5:
            WriteTimeStyleNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId));
            break;
        case 6:
            WriteNumberStyleNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId), XmlQueryNodeSequence.CreateOrReuse(null, format), name);
            break;
        case 7:
            SkipTextStyleNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId), name);
            break;
        case 8:
            WritePercentageStyleNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId), XmlQueryNodeSequence.CreateOrReuse(null, format), name);
            break;
        case 9:
            WriteCurrencyStyleNumFmt(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, numId), XmlQueryNodeSequence.CreateOrReuse(null, format), name);
            break;
        default:
            if (((1 << (int)node.NodeType) & 508) == 0) {
                children.Create(node);
                while (children.MoveNext()) {
                    ApplyTemplatesNumFmtsChildren(runtime, children.Current);
                }
            }
            else if (((1 << (int)node.NodeType) & 395) == 0) {
                output.WriteString(node.Value);
            }
            break;
        }
    }

    /// <summary>
    /// The number:text-style template of the numFmts mode: a text format is Excel's built-in text
    /// format 49, which WriteNumFmtId gives the cells, so it writes no numFmt entry.
    /// </summary>
    private static void SkipTextStyleNumFmt(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> numId, IList<XPathItem> styleName) {
    }

    /// <summary>
    /// The number:currency-style template of the numFmts mode: it converts as WriteCurrencyNumFmt does, the
    /// currency symbol coded by WriteCurrencySymbolCode.
    /// </summary>
    private static void WriteCurrencyStyleNumFmt(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> numId, IList<XPathItem> format, IList<XPathItem> styleName) {
        WriteCurrencyNumFmt(runtime, current, numId, format, styleName);
    }

    /// <summary>Rules of the numFmts mode that no name test selects; they convert as WriteNumberStyleNumFmt does.</summary>
    private static void WriteShadowedNumberNumFmt(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> numId, IList<XPathItem> format, IList<XPathItem> styleName) {
        WriteNumberStyleNumFmt(runtime, current, numId, format, styleName);
    }

    /// <summary>Rules of the numFmts mode that no name test selects; they convert as SkipTextStyleNumFmt does.</summary>
    private static void SkipShadowedTextNumFmt(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> numId, IList<XPathItem> styleName) {
        SkipTextStyleNumFmt(runtime, current, numId, styleName);
    }

    /// <summary>Rules of the numFmts mode that no name test selects; they convert as WritePercentageStyleNumFmt does.</summary>
    private static void WriteShadowedPercentNumFmt(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> numId, IList<XPathItem> format, IList<XPathItem> styleName) {
        WritePercentageStyleNumFmt(runtime, current, numId, format, styleName);
    }

    /// <summary>
    /// The number:date-style template: writes the numFmt entry numId with the code WriteNumberFormatCode builds, for
    /// example "DD.MM.YYYY", then goes on to the next date style with numId + 1.
    /// </summary>
    private static void WriteDateStyleNumFmt(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> numId) {
        WriteStyleNumFmt(runtime, current, numId, 14);
    }

    /// <summary>
    /// The number:time-style template: writes the numFmt entry numId with the code WriteNumberFormatCode builds, for
    /// example "HH:MM:SS", then goes on to the next time style with numId + 1.
    /// </summary>
    private static void WriteTimeStyleNumFmt(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> numId) {
        WriteStyleNumFmt(runtime, current, numId, 15);
    }

    /// <summary>
    /// The numFmt entry numId of a date or time style (WriteDateStyleNumFmt, WriteTimeStyleNumFmt), with the code WriteNumberFormatCode builds, then the
    /// next style of name filter filter after it, with numId + 1.
    /// </summary>
    private static void WriteStyleNumFmt(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> numId, int filter) {
        FollowingSiblingIterator siblings = default(FollowingSiblingIterator);
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "numFmt", MainNamespace);
        output.WriteStartAttributeUnchecked("numFmtId");
        output.WriteStringUnchecked(XsltConvert.ToString(numId));
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("formatCode");
        XmlQueryOutput attrOutput = output;
        runtime.StartRtfConstruction(NumberFormatXslUri, out output);
        WriteNumberFormatCode(runtime, current, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
        attrOutput.WriteStringUnchecked(runtime.EndRtfConstruction(out output).Value);
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        siblings.Create(current, runtime.GetNameFilter(filter));
        if (siblings.MoveNext()) {
            ApplyTemplatesNumFmtsWithId(runtime, siblings.Current, runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(numId) + 1), NumberFormatXslUri), "");
        }
    }

    /// <summary>
    /// Writes the format code of a number style from its children, in order: number:number gives
    /// the digits ("#,##0.00" from grouping, min-integer-digits and decimal-places; "General"
    /// without decimal-places), number:scientific-number "0.00E+00" (min-integer-digits,
    /// decimal-places, min-exponent-digits), number:text
    /// its text (quoted unless it is only spaces, signs and separators; in a percentage style the
    /// "%" is left to WritePercentageStyleNumFmt), number:currency-symbol the symbol code in currency (as WriteCurrencySymbolCode built it) or
    /// else the quoted symbol, number:text-content "@", and number:day, month, year, day-of-week,
    /// hours, minutes, seconds and am-pm their date and time codes, long or short after
    /// number:style ("DD" or "D").
    /// </summary>
    private static void WriteNumberFormatCode(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> currency) {
        ContentIterator children = default(ContentIterator);
        XPathNavigator attributeNav = null;
        XmlQueryOutput output = runtime.Output;
        const string zeros = "000000000000000";
        string code = "";
        children.Create(current);
        while (children.MoveNext()) {
            XPathNavigator part = children.Current;
            if (part.NodeType != XPathNodeType.Element) continue;
            attributeNav = SyncToNavigator(attributeNav, part);
            bool isLong = attributeNav.MoveToAttribute(runtime.GetAtomizedName(17), runtime.GetAtomizedName(22)) && String.Equals(attributeNav.Value, "long");
            attributeNav = SyncToNavigator(attributeNav, part);
            double decimals = attributeNav.MoveToAttribute(runtime.GetAtomizedName(415), runtime.GetAtomizedName(22)) ? XsltConvert.ToDouble(attributeNav.Value) : 0;
            string fraction = decimals > 0 ? String.Concat(".", XsltFunctions.Substring(zeros, 1, decimals)) : "";
            attributeNav = SyncToNavigator(attributeNav, part);
            double digits = attributeNav.MoveToAttribute(runtime.GetAtomizedName(416), runtime.GetAtomizedName(22)) ? XsltConvert.ToDouble(attributeNav.Value) : 1;
            if (runtime.IsQNameEqual(part, 414, 22)) {
                attributeNav = SyncToNavigator(attributeNav, part);
                bool grouping = attributeNav.MoveToAttribute(runtime.GetAtomizedName(417), runtime.GetAtomizedName(22)) && String.Equals(attributeNav.Value, "true");
                string integer = grouping ? (digits > 0 ? "#,##0" : "#,###") : (digits > 0 ? XsltFunctions.Substring(zeros, 1, digits) : "#");
                // Without number:decimal-places it is the General format.
                attributeNav = SyncToNavigator(attributeNav, part);
                code = String.Concat(code, attributeNav.MoveToAttribute(runtime.GetAtomizedName(415), runtime.GetAtomizedName(22)) ? String.Concat(integer, fraction) : "General");
            }
            else if (runtime.IsQNameEqual(part, 459, 22)) {
                attributeNav = SyncToNavigator(attributeNav, part);
                double exponent = attributeNav.MoveToAttribute(runtime.GetAtomizedName(460), runtime.GetAtomizedName(22)) ? XsltConvert.ToDouble(attributeNav.Value) : 1;
                code = String.Concat(code, digits > 0 ? XsltFunctions.Substring(zeros, 1, digits) : "#", fraction, "E+", XsltFunctions.Substring(zeros, 1, exponent));
            }
            else if (runtime.IsQNameEqual(part, 418, 22)) {
                string text = runtime.IsQNameEqual(current, 24, 22) ? XsltFunctions.Translate(part.Value, "%", "") : part.Value;
                if (text.Length == 0) continue;
                // "-" and " " stay as they are; "EUR" is written "\"EUR\"".
                code = String.Concat(code, XsltFunctions.Translate(text, " -/:.,()+$", "").Length == 0 ? text : String.Concat("\"", text, "\""));
            }
            else if (runtime.IsQNameEqual(part, 205, 22)) {
                code = String.Concat(code, XsltConvert.ToString(currency).Length != 0 ? XsltConvert.ToString(currency) : String.Concat("\"", part.Value, "\""));
            }
            else if (runtime.IsQNameEqual(part, 419, 22)) {
                code = String.Concat(code, "@");
            }
            else if (runtime.IsQNameEqual(part, 420, 22)) {
                code = String.Concat(code, isLong ? "DD" : "D");
            }
            else if (runtime.IsQNameEqual(part, 421, 22)) {
                attributeNav = SyncToNavigator(attributeNav, part);
                bool textual = attributeNav.MoveToAttribute(runtime.GetAtomizedName(428), runtime.GetAtomizedName(22)) && String.Equals(attributeNav.Value, "true");
                code = String.Concat(code, textual ? (isLong ? "MMMM" : "MMM") : (isLong ? "MM" : "M"));
            }
            else if (runtime.IsQNameEqual(part, 422, 22)) {
                code = String.Concat(code, isLong ? "YYYY" : "YY");
            }
            else if (runtime.IsQNameEqual(part, 423, 22)) {
                code = String.Concat(code, isLong ? "DDDD" : "DDD");
            }
            else if (runtime.IsQNameEqual(part, 424, 22)) {
                code = String.Concat(code, isLong ? "HH" : "H");
            }
            else if (runtime.IsQNameEqual(part, 425, 22)) {
                code = String.Concat(code, isLong ? "MM" : "M");
            }
            else if (runtime.IsQNameEqual(part, 426, 22)) {
                code = String.Concat(code, isLong ? "SS" : "S", fraction);
            }
            else if (runtime.IsQNameEqual(part, 427, 22)) {
                code = String.Concat(code, "AM/PM");
            }
        }
        // A style none of whose parts gives a code is General: no numFmt has an empty code.
        output.WriteStringUnchecked(code.Length != 0 ? code : "General");
    }

    /// <summary>
    /// Writes the code of a currency symbol: "[$€-407]", the symbol with the locale id of its
    /// number:language and number:country (de, DE), or "[$€]" when they are missing or name no
    /// locale.
    /// </summary>
    private static void WriteCurrencySymbolCode(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator symbol, IList<XPathItem> country, IList<XPathItem> language) {
        XmlQueryOutput output = runtime.Output;
        string locale = "";
        if (country.Count > 0 && language.Count > 0) {
            try {
                int lcid = new CultureInfo(String.Concat(language[0].Value, "-", country[0].Value)).LCID;
                // 0x1000 is the id of a locale that has none of its own.
                if (lcid != 0x1000) locale = String.Concat("-", lcid.ToString("X", CultureInfo.InvariantCulture));
            }
            catch (ArgumentException) {
            }
        }
        output.WriteStringUnchecked(String.Concat("[$", symbol.Value, locale, "]"));
    }

    /// <summary>
    /// Writes the solid pattern fill of a background colour given as six hex digits: "ffff00"
    /// gives fgColor and bgColor FFFFFF00 (a cell format paints a solid fill in fgColor, a dxf of
    /// a conditional format in bgColor). Object is the caller's and changes nothing here.
    /// </summary>
    private static void WriteSolidPatternFill(XmlQueryRuntime runtime, XPathNavigator color, XPathNavigator Object) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "patternFill", MainNamespace);
        output.WriteStartAttributeUnchecked("patternType");
        output.WriteStringUnchecked("solid");
        output.WriteEndAttributeUnchecked();
        foreach (string name in new string[] { "fgColor", "bgColor" }) {
            output.WriteStartElement("", name, MainNamespace);
            output.WriteStartAttributeUnchecked("rgb");
            output.WriteStringUnchecked(String.Concat("FF", XsltFunctions.Translate(color.Value, "abcdef", "ABCDEF")));
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
        }
        output.WriteEndElement();
    }

    /// <summary>
    /// The fonts mode with the hyperlink flag (WriteCellHyperlinkFonts): the style:text-properties of a table-cell style
    /// go to WriteCellStyleFont, which writes their font; a number:boolean-style and text write nothing; other
    /// nodes follow the built-in rules through ApplyTemplatesFonts.
    /// </summary>
    private static void ApplyTemplatesFontsWithHyperlink(XmlQueryRuntime runtime, XPathNavigator node, XPathNavigator hyperlink) {
        XPathNavigator parentNav = null, familyNav = null;
        ContentIterator children = default(ContentIterator);
        XmlQueryOutput output = runtime.Output;
        if (node.NodeType == XPathNodeType.Element) {
            if (runtime.IsQNameEqual(node, 82, 6)) {
                parentNav = SyncToNavigator(parentNav, node);
                if (parentNav.MoveToParent()) {
                    familyNav = SyncToNavigator(familyNav, parentNav);
                    if (familyNav.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && String.Equals(familyNav.Value, "table-cell")) {
                        WriteCellStyleFont(runtime, node, XmlQueryNodeSequence.CreateOrReuse(null, hyperlink));
                        return;
                    }
                }
            }
            else if (runtime.IsQNameEqual(node, 221, 22)) {
                return;
            }
        }
        else if (((1 << (int)node.NodeType) & 112) != 0) {
            return;
        }
        if (((1 << (int)node.NodeType) & 508) == 0) {
            children.Create(node);
            while (children.MoveNext()) {
                ApplyTemplatesFonts(runtime, children.Current);
            }
        }
        else if (((1 << (int)node.NodeType) & 395) == 0) {
            output.WriteString(node.Value);
        }
    }

    /// <summary>
    /// Writes the mergeCell of a spanned cell from its zero-based start and end columns (as
    /// letters, through WriteColumnLetters) and its start and end rows: columns 1 to 2 of rows 2 to 3 give
    /// "B2:C3".
    /// </summary>
    private static void WriteMergeCell(XmlQueryRuntime runtime, XPathNavigator startRow, XPathNavigator startColumn, XPathNavigator endRow, XPathNavigator endColumn, XPathNavigator styleName, IList<XPathItem> mergeStyle) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "mergeCell", MainNamespace);
        output.WriteStartAttributeUnchecked("ref");
        XmlQueryOutput refOutput = output;
        runtime.StartRtfConstruction(MergeCellXslUri, out output);
        WriteColumnLetters(runtime, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(startColumn.Value), 2, runtime)));
        string start = runtime.EndRtfConstruction(out output).Value;
        runtime.StartRtfConstruction(MergeCellXslUri, out output);
        WriteColumnLetters(runtime, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(endColumn.Value), 2, runtime)));
        string end = runtime.EndRtfConstruction(out output).Value;
        refOutput.WriteStringUnchecked(String.Concat(start, startRow.Value, ":", end, endRow.Value));
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
    }

    /// <summary>The [Content_Types].xml override of the styles part (WriteArchive).</summary>
    private static void WriteStylesContentType(XmlQueryRuntime runtime) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "Override", "http://schemas.openxmlformats.org/package/2006/content-types");
        output.WriteStartAttributeUnchecked("PartName");
        output.WriteStringUnchecked("/xl/styles.xml");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("ContentType");
        output.WriteStringUnchecked("application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
    }

    /// <summary>The workbook's relationship to the styles part (WriteArchive).</summary>
    private static void WriteStylesRelationship(XmlQueryRuntime runtime) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "Relationship", PackageRelationshipsNamespace);
        output.WriteStartAttributeUnchecked("Id");
        output.WriteStringUnchecked("rIdStyles");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("Type");
        output.WriteStringUnchecked("http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("Target");
        output.WriteStringUnchecked("styles.xml");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes the xl/styles.xml entry (WriteArchive): numFmts from WriteNumberFormats; fonts (a default font, then the font
    /// mode ApplyTemplatesFonts gives the text properties of each content.xml, then each styles.xml cell style, then
    /// the fonts of hyperlinked text, HyperlinkFonts); fills (none, gray125, then the fill mode ApplyTemplatesFills
    /// gives the cell properties of each content.xml, then each styles.xml cell style); one empty
    /// border; cellStyleXfs (a default, then the xf mode ApplyTemplatesCellXfs gives each styles.xml cell style);
    /// cellXfs (a default, then the xf of each content.xml cell style through ApplyTemplatesContentCellXfs,
    /// then the xf ApplyTemplatesCellXfs gives each styles.xml cell style); cellStyles (Normal, then
    /// the cellStyle WriteCellStyle writes for each styles.xml cell style); the dxfs of the conditions'
    /// styles (WriteDxfs). The counts that WriteXfFontAndFill and WriteNumFmtId number fonts, fills and
    /// number formats by are worked out here the way WriteNumberFormats counts.
    /// </summary>
    private static void WriteStylesPart(XmlQueryRuntime runtime) {
        ElementContentIterator properties = default(ElementContentIterator);
        ContentIterator fonts = default(ContentIterator);
        XPathNavigator nameNav = null;
        XmlQueryOutput output = runtime.Output;
        IList<XPathNavigator> contentStyles = CellStyles(runtime, false);
        IList<XPathNavigator> namedStyles = CellStyles(runtime, true);
        double contentFonts = 0, styleFonts = 0, contentFills = 0, styleFills = 0;
        foreach (XPathNavigator style in contentStyles) {
            if (StylePosition(runtime, style, 82) > 0) contentFonts++;
            if (StylePosition(runtime, style, 214) > 0) contentFills++;
        }
        foreach (XPathNavigator style in namedStyles) {
            if (StylePosition(runtime, style, 82) > 0) styleFonts++;
            if (StylePosition(runtime, style, 214) > 0) styleFills++;
        }
        // The counts of number, percentage, currency, date and time styles, each in content.xml
        // then in styles.xml, as WriteNumberFormats numbers them.
        int[] kinds = { 21, 21, 24, 24, 25, 25, 26, 26, 27 };
        XPathNavigator[] counts = new XPathNavigator[kinds.Length];
        for (int index = 0; index < kinds.Length; index++) {
            counts[index] = runtime.TextRtfConstruction(XsltConvert.ToString(NumberStyleCount(runtime, index % 2 == 1, kinds[index])), StylesPartXslUri);
        }
        XPathNavigator contentFontsNav = runtime.TextRtfConstruction(XsltConvert.ToString(contentFonts), StylesPartXslUri);
        XPathNavigator styleFontsNav = runtime.TextRtfConstruction(XsltConvert.ToString(styleFonts), StylesPartXslUri);
        XPathNavigator contentFillsNav = runtime.TextRtfConstruction(XsltConvert.ToString(contentFills), StylesPartXslUri);
        XPathNavigator stylesFile = runtime.TextRtfConstruction("styles", StylesPartXslUri);
        XPathNavigator hyperlinkFonts = HyperlinkFonts(runtime);
        double linkFonts = 0;
        fonts.Create(XsltConvert.ToNode(hyperlinkFonts));
        while (fonts.MoveNext()) {
            linkFonts++;
        }

        output.WriteStartElement("pzip", "entry", ZipNamespace);
        output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
        output.WriteStringUnchecked("xl/styles.xml");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "styleSheet", MainNamespace);
        WriteNumberFormats(runtime);

        output.WriteStartElement("", "fonts", MainNamespace);
        output.WriteStartAttributeUnchecked("count");
        output.WriteStringUnchecked(XsltConvert.ToString(1 + contentFonts + styleFonts + linkFonts));
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "font", MainNamespace);
        output.WriteStartElement("", "sz", MainNamespace);
        output.WriteStartAttributeUnchecked("val");
        output.WriteStringUnchecked("11");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        output.WriteStartElement("", "name", MainNamespace);
        output.WriteStartAttributeUnchecked("val");
        output.WriteStringUnchecked("Calibri");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        output.WriteStartElement("", "family", MainNamespace);
        output.WriteStartAttributeUnchecked("val");
        output.WriteStringUnchecked("2");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        output.WriteEndElement();
        foreach (IList<XPathNavigator> styles in new IList<XPathNavigator>[] { contentStyles, namedStyles }) {
            foreach (XPathNavigator style in styles) {
                properties.Create(style, runtime.GetAtomizedName(82), runtime.GetAtomizedName(6));
                if (properties.MoveNext()) ApplyTemplatesFonts(runtime, properties.Current);
            }
        }
        output.XsltCopyOf(hyperlinkFonts);
        output.WriteEndElement();

        output.WriteStartElement("", "fills", MainNamespace);
        output.WriteStartAttributeUnchecked("count");
        output.WriteStringUnchecked(XsltConvert.ToString(2 + contentFills + styleFills));
        output.WriteEndAttributeUnchecked();
        foreach (string pattern in new string[] { "none", "gray125" }) {
            output.WriteStartElement("", "fill", MainNamespace);
            output.WriteStartElement("", "patternFill", MainNamespace);
            output.WriteStartAttributeUnchecked("patternType");
            output.WriteStringUnchecked(pattern);
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            output.WriteEndElement();
        }
        foreach (IList<XPathNavigator> styles in new IList<XPathNavigator>[] { contentStyles, namedStyles }) {
            foreach (XPathNavigator style in styles) {
                properties.Create(style, runtime.GetAtomizedName(214), runtime.GetAtomizedName(6));
                if (properties.MoveNext()) ApplyTemplatesFills(runtime, properties.Current);
            }
        }
        output.WriteEndElement();

        output.WriteStartElement("", "borders", MainNamespace);
        output.WriteStartAttributeUnchecked("count");
        output.WriteStringUnchecked("1");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "border", MainNamespace);
        foreach (string side in new string[] { "left", "right", "top", "bottom", "diagonal" }) {
            output.WriteStartElement("", side, MainNamespace);
            output.WriteEndElement();
        }
        output.WriteEndElement();
        output.WriteEndElement();

        output.WriteStartElement("", "cellStyleXfs", MainNamespace);
        output.WriteStartAttributeUnchecked("count");
        output.WriteStringUnchecked(XsltConvert.ToString(1 + namedStyles.Count));
        output.WriteEndAttributeUnchecked();
        WriteDefaultXf(runtime, false);
        for (int index = 0; index < namedStyles.Count; index++) {
            ApplyTemplatesCellXfs(runtime, namedStyles[index], index + 1, counts[0], counts[1], counts[2], counts[3], counts[4], counts[5], counts[6], counts[7], counts[8], stylesFile, runtime.TextRtfConstruction("cellStyleXfs", StylesPartXslUri), contentFontsNav, styleFontsNav, contentFillsNav);
        }
        output.WriteEndElement();

        output.WriteStartElement("", "cellXfs", MainNamespace);
        output.WriteStartAttributeUnchecked("count");
        output.WriteStringUnchecked(XsltConvert.ToString(1 + contentStyles.Count + namedStyles.Count));
        output.WriteEndAttributeUnchecked();
        WriteDefaultXf(runtime, true);
        for (int index = 0; index < contentStyles.Count; index++) {
            nameNav = SyncToNavigator(nameNav, contentStyles[index]);
            XPathNavigator postStyleName = runtime.TextRtfConstruction(nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? nameNav.Value : "", StylesPartXslUri);
            ApplyTemplatesContentCellXfs(runtime, contentStyles[index], index + 1, counts[0], counts[1], counts[2], counts[3], counts[4], counts[5], counts[6], counts[7], counts[8], contentFontsNav, styleFontsNav, contentFillsNav, postStyleName);
        }
        for (int index = 0; index < namedStyles.Count; index++) {
            ApplyTemplatesCellXfs(runtime, namedStyles[index], index + 1, counts[0], counts[1], counts[2], counts[3], counts[4], counts[5], counts[6], counts[7], counts[8], stylesFile, runtime.TextRtfConstruction("cellXfs", StylesPartXslUri), contentFontsNav, styleFontsNav, contentFillsNav);
        }
        output.WriteEndElement();

        output.WriteStartElement("", "cellStyles", MainNamespace);
        output.WriteStartAttributeUnchecked("count");
        output.WriteStringUnchecked(XsltConvert.ToString(1 + namedStyles.Count));
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("", "cellStyle", MainNamespace);
        output.WriteStartAttributeUnchecked("name");
        output.WriteStringUnchecked("Normal");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("xfId");
        output.WriteStringUnchecked("0");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("builtinId");
        output.WriteStringUnchecked("0");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        for (int index = 0; index < namedStyles.Count; index++) {
            WriteCellStyle(runtime, namedStyles[index], index + 1);
        }
        output.WriteEndElement();
        WriteDxfs(runtime);
        output.WriteEndElement();
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes the default xf 0 of cellStyleXfs, or of cellXfs (withXfId: it refers to the default
    /// cell style xf 0).
    /// </summary>
    private static void WriteDefaultXf(XmlQueryRuntime runtime, bool withXfId) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("", "xf", MainNamespace);
        foreach (string attribute in withXfId ? new string[] { "numFmtId", "fontId", "fillId", "borderId", "xfId" } : new string[] { "numFmtId", "fontId", "fillId", "borderId" }) {
            output.WriteStartAttributeUnchecked(attribute);
            output.WriteStringUnchecked("0");
            output.WriteEndAttributeUnchecked();
        }
        output.WriteEndElement();
    }

    /// <summary>
    /// The number of number styles of one kind (21 number, 24 percentage, 25 currency, 26 date, 27
    /// time) in content.xml's automatic styles, or in styles.xml's common styles when named is true.
    /// </summary>
    private static double NumberStyleCount(XmlQueryRuntime runtime, bool named, int kind) {
        ElementContentIterator documents = default(ElementContentIterator), containers = default(ElementContentIterator), styles = default(ElementContentIterator);
        double count = 0;
        XPathNavigator document = runtime.ExternalContext.GetDataSource(named ? "styles.xml" : "content.xml", StylesPartXslUri);
        if (document == null) return 0;
        documents.Create(document, runtime.GetAtomizedName(named ? 120 : 46), runtime.GetAtomizedName(1));
        while (documents.MoveNext()) {
            containers.Create(documents.Current, runtime.GetAtomizedName(named ? 121 : 16), runtime.GetAtomizedName(1));
            while (containers.MoveNext()) {
                styles.Create(containers.Current, runtime.GetAtomizedName(kind), runtime.GetAtomizedName(22));
                while (styles.MoveNext()) {
                    count++;
                }
            }
        }
        return count;
    }
}
