/*
 * Checks how ODF cell styles and number styles become the fonts, fills, number formats and cellXfs
 * of xl/styles.xml. Each test writes a one-row sheet with Ods, Cell and CellStyle, converts it,
 * and follows each cell's s index into cellXfs with CellFormats. Font and FormatCode then follow
 * an xf's fontId and numFmtId to the entry they point at. The cases cover direct and inherited
 * text properties, number, percentage, currency, date and scientific styles, conditional sections
 * joined into one code, and the order in which automatic and named styles take cellXfs slots.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace OdfConverter.Tests {
    public class StyleTests {
        /// <summary>
        /// SpreadsheetML main namespace for reading the converted parts.
        /// </summary>
        private static readonly XNamespace Main = Package.Main;
        /// <summary>
        /// Declared on both parts. The leading space lets it follow the element name directly.
        /// </summary>
        private const string Namespaces = " xmlns:office='" + Package.Office + "' xmlns:table='" + Package.Table +
            "' xmlns:style='urn:oasis:names:tc:opendocument:xmlns:style:1.0' xmlns:text='urn:oasis:names:tc:opendocument:xmlns:text:1.0'" +
            " xmlns:fo='urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0' xmlns:number='urn:oasis:names:tc:opendocument:xmlns:datastyle:1.0'" +
            " xmlns:svg='urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0'";

        /// <summary>
        /// An .ods with automatic styles and one row of cells in content.xml, and common styles
        /// (with a font face "Serif") in styles.xml.
        /// </summary>
        private static string Ods(string automaticStyles, string cells, string commonStyles) {
            // All cells go into one row of a single table named T.
            return Package.Write(".ods", new Dictionary<string, string> {
                { "mimetype", "application/vnd.oasis.opendocument.spreadsheet" },
                { "content.xml", "<office:document-content" + Namespaces + "><office:automatic-styles>" + automaticStyles +
                    "</office:automatic-styles><office:body><office:spreadsheet><table:table table:name='T'><table:table-row>" + cells +
                    "</table:table-row></table:table></office:spreadsheet></office:body></office:document-content>" },
                { "styles.xml", "<office:document-styles" + Namespaces + "><office:font-face-decls><style:font-face style:name='Serif' svg:font-family=\"'Liberation Serif'\"/>" +
                    "</office:font-face-decls><office:styles>" + commonStyles + "</office:styles></office:document-styles>" },
            });
        }

        private static string Cell(string style, string type, string value) {
            // The value is written both as office:value and as the shown text. A date cell needs
            // office:date-value instead and is written by hand.
            return "<table:table-cell table:style-name='" + style + "' office:value-type='" + type + "' office:value='" + value + "'><text:p>" + value + "</text:p></table:table-cell>";
        }

        private static string CellStyle(string name, string parent, string dataStyle, string properties) {
            // The parent is always written. A null dataStyle leaves out style:data-style-name.
            return "<style:style style:name='" + name + "' style:family='table-cell' style:parent-style-name='" + parent + "'" +
                (dataStyle == null ? "" : " style:data-style-name='" + dataStyle + "'") + ">" + properties + "</style:style>";
        }

        /// <summary>The cellXfs entry each cell of the first sheet refers to (s), in cell order.</summary>
        private static XElement[] CellFormats(string output) {
            // formats[i] belongs to the i-th cell of sheet 1. The (int) cast throws on a cell
            // without s, which is why the last test reads s directly.
            XElement[] formats = Package.Part(output, "xl/styles.xml").Root.Element(Main + "cellXfs").Elements(Main + "xf").ToArray();
            return Package.Part(output, "xl/worksheets/sheet1.xml").Descendants(Main + "c").Select(c => formats[(int)c.Attribute("s")]).ToArray();
        }

        private static XElement Font(string output, XElement format) {
            // fontId is a zero-based position among the fonts children.
            return Package.Part(output, "xl/styles.xml").Root.Element(Main + "fonts").Elements().ElementAt((int)format.Attribute("fontId"));
        }

        private static string FormatCode(string output, XElement format) {
            // Single needs exactly one numFmt with the xf's numFmtId. So even "General" must
            // appear as an explicit numFmt entry for these tests to pass.
            return Package.Part(output, "xl/styles.xml").Descendants(Main + "numFmt")
                .Where(f => (string)f.Attribute("numFmtId") == (string)format.Attribute("numFmtId")).Select(f => (string)f.Attribute("formatCode")).Single();
        }

        [Fact]
        public void FontsFillsNumberFormatsAndNamedStylesReachTheCells() {
            // Five automatic cell styles: a red 14pt bold font, a yellow fill, and a percentage, a
            // currency and a date data style. The last cell names the common style Heading
            // directly.
            string input = Ods(
                "<number:percentage-style style:name='N11'><number:number number:decimal-places='2' number:min-integer-digits='1'/><number:text>%</number:text></number:percentage-style>" +
                "<number:currency-style style:name='N104'><number:number number:decimal-places='2' number:min-integer-digits='1' number:grouping='true'/><number:text> </number:text>" +
                    "<number:currency-symbol number:language='de' number:country='DE'>€</number:currency-symbol></number:currency-style>" +
                "<number:date-style style:name='N37'><number:day number:style='long'/><number:text>.</number:text><number:month number:style='long'/><number:text>.</number:text><number:year number:style='long'/></number:date-style>" +
                CellStyle("ce1", "Default", null, "<style:text-properties fo:color='#ff0000' fo:font-size='14pt' fo:font-weight='bold'/>") +
                CellStyle("ce2", "Default", null, "<style:table-cell-properties fo:background-color='#ffff00'/>") +
                CellStyle("ce3", "Default", "N11", "") + CellStyle("ce4", "Default", "N104", "") + CellStyle("ce5", "Default", "N37", ""),
                Cell("ce1", "string", "Bold") + Cell("ce2", "float", "1") + Cell("ce3", "percentage", "0.25") + Cell("ce4", "currency", "3.5") +
                    "<table:table-cell table:style-name='ce5' office:value-type='date' office:date-value='2024-03-01'><text:p>01.03.2024</text:p></table:table-cell>" +
                    Cell("Heading", "string", "Title"),
                "<style:style style:name='Default' style:family='table-cell'/>" +
                CellStyle("Heading", "Default", null, "<style:text-properties fo:font-style='italic'/>"));
            string output = Package.Convert(input, ".xlsx");

            XElement[] formats = CellFormats(output);
            XElement bold = Font(output, formats[0]);
            Assert.NotNull(bold.Element(Main + "b"));
            Assert.Equal("14", (string)bold.Element(Main + "sz").Attribute("val"));
            // #ff0000 becomes FFFF0000, with an FF prefix and upper case.
            Assert.Equal("FFFF0000", (string)bold.Element(Main + "color").Attribute("rgb"));
            XElement fill = Package.Part(output, "xl/styles.xml").Root.Element(Main + "fills").Elements().ElementAt((int)formats[1].Attribute("fillId"));
            // The fill colour is read from fgColor here, unlike the dxf fills of
            // SortConditionalTests, which use bgColor.
            Assert.Equal("FFFFFF00", (string)fill.Descendants(Main + "fgColor").Single().Attribute("rgb"));
            Assert.Equal("0.00%", FormatCode(output, formats[2]));
            // Grouping gives "#,##0", the number:text space is kept, and the symbol with its
            // language and country goes in brackets.
            Assert.Equal("#,##0.00 [$€-407]", FormatCode(output, formats[3]));
            // Long day, month and year give DD, MM and YYYY, joined by the literal dots.
            Assert.Equal("DD.MM.YYYY", FormatCode(output, formats[4]));
            XElement named = Package.Part(output, "xl/styles.xml").Descendants(Main + "cellStyle").Single(s => (string)s.Attribute("name") == "Heading");
            // A cell using a named style shares that cellStyle's xfId and takes its italic font.
            Assert.Equal((string)named.Attribute("xfId"), (string)formats[5].Attribute("xfId"));
            Assert.NotNull(Font(output, formats[5]).Element(Main + "i"));
            Assert.Contains("styles.xml", Package.Part(output, "xl/_rels/workbook.xml.rels").ToString());
            Assert.Contains("/xl/styles.xml", Package.Part(output, "[Content_Types].xml").ToString());
        }

        [Fact]
        public void ConditionalSectionsJoinAndPercentagesEndInPercent() {
            // N5P0 is the positive section of N5 (its style:map); a percentage's "%" text is written once.
            string input = Ods(
                "<number:number-style style:name='N5P0'><number:number number:decimal-places='1' number:min-integer-digits='1'/><number:text> EUR</number:text></number:number-style>" +
                "<number:number-style style:name='N5'><number:text>-</number:text><number:number number:decimal-places='1' number:min-integer-digits='1'/>" +
                    "<style:map style:condition='value()&gt;=0' style:apply-style-name='N5P0'/></number:number-style>" +
                "<number:percentage-style style:name='N6'><number:number number:decimal-places='0' number:min-integer-digits='1'/><number:text> %</number:text></number:percentage-style>" +
                Sections("currency-style", "N7", "<number:currency-symbol>€</number:currency-symbol>") + Sections("percentage-style", "N8", "<number:text>%</number:text>") +
                CellStyle("ce1", "Default", "N5", "") + CellStyle("ce2", "Default", "N6", "") + CellStyle("ce3", "Default", "N7", "") + CellStyle("ce4", "Default", "N8", ""),
                Cell("ce1", "float", "-2") + Cell("ce2", "percentage", "0.5") + Cell("ce3", "currency", "0") + Cell("ce4", "percentage", "0"), "");
            // N5 joins as a mapped section followed by its own. Its "-" text is kept, and " EUR"
            // is quoted as a literal.
            string output = Package.Convert(input, ".xlsx");

            XElement[] formats = CellFormats(output);
            // The mapped section comes first and the style's own section second, so the "-" ends
            // up in front of the second part.
            Assert.Equal("0.0\" EUR\";-0.0", FormatCode(output, formats[0]));
            // The " %" text is written once and gives "0 %".
            Assert.Equal("0 %", FormatCode(output, formats[1]));
            // Three sections: the positive one (P0) and the negative one (P1) both come before the zero one.
            Assert.Equal("+0[$€];-0[$€];0[$€]", FormatCode(output, formats[2]));
            Assert.Equal("+0%;-0%;0%", FormatCode(output, formats[3]));
        }

        /// <summary>A style with a positive (P0) and a negative (P1) section before its own, that of zero.</summary>
        private static string Sections(string kind, string name, string symbol) {
            // All three sections share this number element, so only the "+" and "-" texts tell
            // them apart. value()>0 maps to P0 and value()<0 to P1.
            string number = "<number:number number:decimal-places='0' number:min-integer-digits='1'/>";
            return "<number:" + kind + " style:name='" + name + "P0'><number:text>+</number:text>" + number + symbol + "</number:" + kind + ">" +
                "<number:" + kind + " style:name='" + name + "P1'><number:text>-</number:text>" + number + symbol + "</number:" + kind + ">" +
                "<number:" + kind + " style:name='" + name + "'>" + number + symbol + "<style:map style:condition='value()&gt;0' style:apply-style-name='" + name + "P0'/>" +
                "<style:map style:condition='value()&lt;0' style:apply-style-name='" + name + "P1'/></number:" + kind + ">";
        }

        [Fact]
        public void ExponentValuesStayNumbersWithGeneralAndScientificFormats() {
            // N0 has no decimal-places, and N1 is scientific with 2 decimals and 2 exponent
            // digits. The second cell's value is written with an exponent.
            string input = Ods(
                "<number:number-style style:name='N0'><number:number number:min-integer-digits='1'/></number:number-style>" +
                "<number:number-style style:name='N1'><number:scientific-number number:decimal-places='2' number:min-integer-digits='1' number:min-exponent-digits='2'/></number:number-style>" +
                CellStyle("ce1", "Default", "N0", "") + CellStyle("ce2", "Default", "N1", ""),
                Cell("ce1", "float", "1.5") + Cell("ce2", "float", "4.44089209850063E-016"), "");
            string output = Package.Convert(input, ".xlsx");

            // The t attribute is missing for numbers, so each pair starts with ":". The value text
            // is kept as written, exponent included.
            var cells = Package.Part(output, "xl/worksheets/sheet1.xml").Descendants(Main + "c").Select(c => (string)c.Attribute("t") + ":" + (string)c.Element(Main + "v"));
            Assert.Equal(new[] { ":1.5", ":4.44089209850063E-016" }, cells);
            XElement[] formats = CellFormats(output);
            // A number part without decimal-places gives General rather than a fixed decimal
            // count.
            Assert.Equal("General", FormatCode(output, formats[0]));
            // min-exponent-digits='2' gives the two zeros after E+.
            Assert.Equal("0.00E+00", FormatCode(output, formats[1]));
        }

        [Theory]
        [InlineData("<number:number number:decimal-places='0' number:min-integer-digits='1'/>", "0")]
        [InlineData("<number:number number:min-integer-digits='1'/><number:text> kg</number:text>", "General\" kg\"")]
        [InlineData("<number:scientific-number number:decimal-places='1' number:min-integer-digits='2'/>", "00.0E+0")]
        // A style of which no part gives a code (a fraction) is General, never an empty code.
        [InlineData("<number:fraction number:min-numerator-digits='1' number:min-denominator-digits='1'/>", "General")]
        public void NumberStylePartsGiveTheFormatCode(string parts, string code) {
            // One style built from the given parts, on one float cell holding 2.
            string input = Ods("<number:number-style style:name='N1'>" + parts + "</number:number-style>" + CellStyle("ce1", "Default", "N1", ""), Cell("ce1", "float", "2"), "");
            string output = Package.Convert(input, ".xlsx");
            Assert.Equal(code, FormatCode(output, CellFormats(output)[0]));
        }

        [Fact]
        public void SizeAndFontNameComeThroughTheParentStyle() {
            // ce1 and ce2 have the common Heading (16pt, font face Serif) as parent. ce3's parent
            // is the automatic ce4 (9pt), declared after it, whose own parent is Heading.
            string input = Ods(
                CellStyle("ce1", "Heading", null, "<style:text-properties fo:font-weight='bold'/>") + CellStyle("ce2", "Heading", null, "") +
                CellStyle("ce3", "ce4", null, "<style:text-properties fo:font-weight='bold'/>") + CellStyle("ce4", "Heading", null, "<style:text-properties fo:font-size='9pt'/>"),
                Cell("ce1", "string", "a") + Cell("ce2", "string", "b") + Cell("ce3", "string", "c"),
                CellStyle("Heading", "Default", null, "<style:text-properties fo:font-size='16pt' style:font-name='Serif'/>"));
            string output = Package.Convert(input, ".xlsx");

            XElement[] formats = CellFormats(output);
            XElement own = Font(output, formats[0]);
            Assert.NotNull(own.Element(Main + "b"));
            Assert.Equal("16", (string)own.Element(Main + "sz").Attribute("val"));
            // The font name comes from the Serif font-face declaration, with the quotes around the
            // family removed.
            Assert.Equal("Liberation Serif", (string)own.Element(Main + "name").Attribute("val"));
            // Without text properties of its own, a style takes its parent's font.
            Assert.Null(Font(output, formats[1]).Element(Main + "b"));
            Assert.Equal("16", (string)Font(output, formats[1]).Element(Main + "sz").Attribute("val"));
            // A parent among the automatic styles is found there.
            Assert.Equal("9", (string)Font(output, formats[2]).Element(Main + "sz").Attribute("val"));
        }

        [Fact]
        public void CellsReferToAutomaticThenNamedStyles() {
            // ce1 is used by no cell but still takes a slot. co1 is a column style, so it takes no
            // cellXfs slot.
            string input = Ods(CellStyle("ce1", "Default", null, "") + CellStyle("ce2", "Default", null, "") + "<style:style style:name='co1' style:family='table-column'/>",
                Cell("ce2", "float", "1") + Cell("Heading", "float", "2") + Cell("missing", "float", "3"),
                "<style:style style:name='Default' style:family='table-cell'/>" + CellStyle("Heading", "Default", null, ""));
            string output = Package.Convert(input, ".xlsx");

            // cellXfs: the default, ce1, ce2, then Default and Heading; an unknown style gives none.
            var s = Package.Part(output, "xl/worksheets/sheet1.xml").Descendants(Main + "c").Select(c => (string)c.Attribute("s"));
            // ce2 is slot 2 and Heading slot 4. The unknown style "missing" leaves the cell with
            // no s attribute.
            Assert.Equal(new[] { "2", "4", null }, s);
        }
    }
}
