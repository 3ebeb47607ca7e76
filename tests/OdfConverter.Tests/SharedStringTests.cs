/*
 * Checks how the text cells of a spreadsheet become the shared string table of an .xlsx. Each test
 * builds an .ods with Ods and Row and converts it with Package.Convert. It then reads
 * xl/sharedStrings.xml back through Items, and CellTexts resolves the index of each t="s" cell, so
 * a wrong index shows up as wrong text. The cases cover rich runs from text styles, paragraphs,
 * spaces, escaping of character-code markers, and the way item positions line up across several
 * sheets.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace OdfConverter.Tests {
    public class SharedStringTests {
        /// <summary>
        /// SpreadsheetML main namespace, used for every element read from the converted parts.
        /// </summary>
        private static readonly XNamespace Main = Package.Main;

        /// <summary>An .ods whose content.xml has a bold (T1) and a red (T2) text style and the given tables.</summary>
        private static string Ods(string tables) {
            // The tables string goes straight inside office:spreadsheet, so callers pass whole
            // table:table elements. Spans select the bold or red properties by naming T1 or T2.
            return Package.Write(".ods", new Dictionary<string, string> {
                { "mimetype", "application/vnd.oasis.opendocument.spreadsheet" },
                { "content.xml", "<office:document-content xmlns:office='" + Package.Office + "' xmlns:table='" + Package.Table +
                    "' xmlns:text='urn:oasis:names:tc:opendocument:xmlns:text:1.0' xmlns:style='urn:oasis:names:tc:opendocument:xmlns:style:1.0'" +
                    " xmlns:fo='urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0' xmlns:xlink='http://www.w3.org/1999/xlink' office:version='1.2'>" +
                    "<office:automatic-styles><style:style style:name='T1' style:family='text'><style:text-properties fo:font-weight='bold'/></style:style>" +
                    "<style:style style:name='T2' style:family='text'><style:text-properties fo:color='#ff0000'/></style:style></office:automatic-styles>" +
                    "<office:body><office:spreadsheet>" + tables + "</office:spreadsheet></office:body></office:document-content>" },
            });
        }

        /// <summary>
        /// One cell per argument. A null argument gives a float cell holding 3, which is not a
        /// string cell and so gets no t="s". Any other argument is paragraph markup placed inside a
        /// string cell. For example, Row("&lt;text:p&gt;a&lt;/text:p&gt;", null) gives a string
        /// cell and then a number cell.
        /// </summary>
        private static string Row(params string[] paragraphs) {
            return "<table:table-row>" + string.Concat(paragraphs.Select(p => p == null
                ? "<table:table-cell office:value-type='float' office:value='3'><text:p>3</text:p></table:table-cell>"
                : "<table:table-cell office:value-type='string'>" + p + "</table:table-cell>")) + "</table:table-row>";
        }

        /// <summary>
        /// The si items in file order. A cell's v value is a zero-based index into this array.
        /// </summary>
        private static XElement[] Items(string package) {
            return Package.Part(package, "xl/sharedStrings.xml").Root.Elements(Main + "si").ToArray();
        }

        /// <summary>The text of each t="s" cell of a sheet, read from the item its index points at.</summary>
        private static string[] CellTexts(string package, int sheet) {
            // Concatenating every t descendant flattens plain items (si/t) and rich items (si/r/t)
            // alike. Cells without t="s" are skipped, so a number cell adds nothing to the result.
            // The (int) cast of v throws if a string cell has no value.
            XElement[] items = Items(package);
            return Package.Part(package, "xl/worksheets/sheet" + sheet + ".xml").Descendants(Main + "c")
                .Where(c => (string)c.Attribute("t") == "s")
                .Select(c => string.Concat(items[(int)c.Element(Main + "v")].Descendants(Main + "t").Select(t => t.Value))).ToArray();
        }

        [Fact]
        public void TextCellsBecomeSharedStringsWithRunsLineBreaksAndSpaces() {
            string input = Ods("<table:table table:name='T'>" + Row(
                "<text:p>plain</text:p>",
                "<text:p>a <text:span text:style-name='T1'>bold</text:span> and <text:span text:style-name='T2'>red</text:span></text:p>",
                "<text:p>one</text:p><text:p>two</text:p>",
                null,
                "<text:p>x<text:s text:c='3'/>y<text:tab/>z</text:p>",
                "<text:p>see <text:a xlink:href='http://example.com/'>the site</text:a></text:p>") + "</table:table>");
            string output = Package.Convert(input, ".xlsx");

            // The new part must be registered both in the content types and in the workbook
            // relationships.
            Assert.Contains(Package.Part(output, "[Content_Types].xml").Root.Elements(), e => (string)e.Attribute("PartName") == "/xl/sharedStrings.xml");
            Assert.Contains(Package.Part(output, "xl/_rels/workbook.xml.rels").Root.Elements(), e => (string)e.Attribute("Target") == "sharedStrings.xml");
            // Two paragraphs join with "\n", text:c='3' gives three spaces, a tab gives one space,
            // and a link keeps only its text.
            Assert.Equal(new[] { "plain", "a bold and red", "one\ntwo", "x   y z", "see the site" }, CellTexts(output, 1));

            // The rich item: one run per text and span, each span with the properties of its style.
            XElement[] runs = Items(output)[1].Elements(Main + "r").ToArray();
            // Items()[1] is the second string cell. Text outside a span becomes a run of its own,
            // so "a " and " and " sit between the styled runs.
            Assert.Equal(new[] { "a ", "bold", " and ", "red" }, runs.Select(r => r.Element(Main + "t").Value));
            // Unstyled text gets no run properties at all, not an empty rPr.
            Assert.Null(runs[0].Element(Main + "rPr"));
            Assert.NotNull(runs[1].Element(Main + "rPr").Element(Main + "b"));
            // EndsWith allows a leading alpha byte on the rgb value, and ToUpperInvariant makes
            // the hex case irrelevant.
            Assert.EndsWith("FF0000", ((string)runs[3].Element(Main + "rPr").Element(Main + "color").Attribute("rgb")).ToUpperInvariant());
        }

        [Fact]
        public void SpacesRepeatAndOnlyFourHexDigitMarkersAreEscaped() {
            // text:s without text:c counts as one space, so "a<s/>b<s c='2'/>c" reads "a b  c".
            // The last two cells put a non-hex marker at the end of the text and directly before a
            // letter.
            string input = Ods("<table:table table:name='T'>" + Row(
                "<text:p>a<text:s/>b<text:s text:c='2'/>c</text:p>",
                "<text:p>_x0041_ _x00e9_ _xZZZZ_ or _x12_ end</text:p>",
                "<text:p><text:span text:style-name='T1'>up</text:span></text:p><text:p>down</text:p>",
                "<text:p>end _xZZZZ_</text:p>", "<text:p>b _xZZZZ_b</text:p>") + "</table:table>");
            // Only _x followed by exactly four hex digits and an underscore is escaped. For
            // example, _x0041_ becomes _x005F_x0041_, while _xZZZZ_ (not hex) and _x12_ (two
            // digits) stay unchanged.
            string output = Package.Convert(input, ".xlsx");

            // A marker that reads as a character code gets its underscore escaped, so it reads back
            // as written; anything else stays as it is.
            Assert.Equal(new[] { "a b  c", "_x005F_x0041_ _x005F_x00e9_ _xZZZZ_ or _x12_ end", "up\ndown", "end _xZZZZ_", "b _xZZZZ_b" }, CellTexts(output, 1));
            // In rich text the line break is a run of its own.
            XElement lineBreak = Items(output)[2].Elements(Main + "r").ElementAt(1);
            // The third item has the runs "up" (bold), "\n" and "down", so ElementAt(1) is the
            // break.
            Assert.Equal("\n", lineBreak.Element(Main + "t").Value);
        }

        [Fact]
        public void ItemsFollowTheCountedCellsAcrossTablesBooleansAndScenarios() {
            // Table A holds a string, a number and a boolean. Table S is a scenario table with one
            // string. Table B repeats the same text twice.
            string input = Ods(
                "<table:table table:name='A'>" + Row("<text:p>first</text:p>", null) +
                    "<table:table-row><table:table-cell office:value-type='boolean' office:boolean-value='true'><text:p>TRUE</text:p></table:table-cell></table:table-row></table:table>" +
                "<table:table table:name='S'><table:scenario/>" + Row("<text:p>hidden</text:p>") + "</table:table>" +
                "<table:table table:name='B'>" + Row("<text:p>same</text:p>", "<text:p>same</text:p>") + "</table:table>");
            // Items are not deduplicated, so "same" appears twice and each B cell has an index of
            // its own.
            string output = Package.Convert(input, ".xlsx");

            // One item per counted cell in document order: the boolean and the scenario table keep
            // their places, so the last sheet's cells point past them.
            Assert.Equal(new[] { "first", "TRUE", "hidden", "same", "same" }, Items(output).Select(si => si.Value));
            // The boolean has an item but is not written as a t="s" cell, so sheet 1 shows only
            // "first".
            Assert.Equal(new[] { "first" }, CellTexts(output, 1));
            // The scenario table still takes sheet 2, so B is sheet 3 and its cells point at items
            // 3 and 4.
            Assert.Equal(new[] { "same", "same" }, CellTexts(output, 3));
        }
    }
}
