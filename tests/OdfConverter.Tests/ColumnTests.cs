/*
 * Checks the cols element that the .xlsx conversion writes from a table's column declarations. Ods
 * wraps the given table XML in a content part that defines two column widths, and Package.Convert
 * produces the workbook. Sheet and Cols then read back the first worksheet and flatten each col to
 * its attributes in document order. The tests cover widths, repeats, hidden and grouped columns,
 * the fill-out to the sheet's last column, default cell styles, and a table with no columns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace OdfConverter.Tests {
    public class ColumnTests {
        private static readonly XNamespace Main = Package.Main;

        /// <summary>An .ods with column styles co1 (2.258cm) and co2 (1in) and one table.</summary>
        private static string Ods(string table) {
            return Package.Write(".ods", new Dictionary<string, string> {
                { "mimetype", "application/vnd.oasis.opendocument.spreadsheet" },
                { "content.xml", "<office:document-content xmlns:office='" + Package.Office + "' xmlns:table='" + Package.Table +
                    "' xmlns:style='urn:oasis:names:tc:opendocument:xmlns:style:1.0' xmlns:text='urn:oasis:names:tc:opendocument:xmlns:text:1.0' office:version='1.2'>" +
                    "<office:automatic-styles><style:style style:name='co1' style:family='table-column'><style:table-column-properties style:column-width='2.258cm'/></style:style>" +
                    "<style:style style:name='co2' style:family='table-column'><style:table-column-properties style:column-width='1in'/></style:style></office:automatic-styles>" +
                    "<office:body><office:spreadsheet><table:table table:name='S'>" + table + "</table:table></office:spreadsheet></office:body></office:document-content>" },
            });
        }

        private static XElement Sheet(string output) {
            return Package.Part(output, "xl/worksheets/sheet1.xml").Root;
        }

        private static string[] Cols(XElement sheet) {
            // Elements is called on the result of Element, so a sheet without cols throws here;
            // the last test checks that case with Element alone.
            return sheet.Element(Main + "cols").Elements(Main + "col").Select(c => string.Join(" ", c.Attributes().Select(a => a.Name.LocalName + "=" + a.Value))).ToArray();
        }

        [Fact]
        public void ColumnsGiveWidthsHiddenRangesAndOutlineLevels() {
            // Column 1 takes co2, columns 2 and 3 take co1, and column 4 takes co1 and is
            // collapsed. The outer group holds columns 5 to 7 with co2, and the inner group holds
            // column 8 with no style, so that column carries only its outline level 2.
            string output = Package.Convert(Ods(
                "<table:table-column table:style-name='co2'/>" +
                "<table:table-column table:style-name='co1' table:number-columns-repeated='2'/>" +
                "<table:table-column table:style-name='co1' table:visibility='collapse'/>" +
                "<table:table-column-group><table:table-column table:style-name='co2' table:number-columns-repeated='3'/>" +
                    "<table:table-column-group><table:table-column/></table:table-column-group></table:table-column-group>" +
                "<table:table-row><table:table-cell office:value-type='float' office:value='1'><text:p>1</text:p></table:table-cell></table:table-row>"), ".xlsx");

            XElement sheet = Sheet(output);
            // 1in is 96 px, 96 / 7 = 13.71 characters; 2.258cm is 85.3 px, 12.19 characters.
            Assert.Equal(new[] {
                "min=1 max=1 width=13.7109375 customWidth=1",
                "min=2 max=3 width=12.19140625 customWidth=1",
                "min=4 max=4 width=12.19140625 customWidth=1 hidden=1",
                "min=5 max=7 width=13.7109375 customWidth=1 outlineLevel=1",
                "min=8 max=8 outlineLevel=2",
            }, Cols(sheet));
            // The cols element must come directly before sheetData.
            Assert.Equal("sheetData", ((XElement)sheet.Element(Main + "cols").NextNode).Name.LocalName);
        }

        [Fact]
        public void CollapsedColumnsThroughColumn256HideTheRestAndColumnStylesReachTheirCells() {
            // The column chain runs from the header columns on; the last column ends at 256,
            // collapsed. Column A's default cell style ce1 keeps its value-only cell A2; column B's
            // "Default" gives B1 no style, so that cell (no text, no style of its own) is left out.
            string output = Package.Convert(Ods(
                "<table:table-header-columns><table:table-column table:default-cell-style-name='ce1'/></table:table-header-columns>" +
                "<table:table-column table:default-cell-style-name='Default'/>" +
                "<table:table-column table:number-columns-repeated='254' table:visibility='collapse'/>" +
                "<table:table-row><table:table-cell/><table:table-cell office:value-type='float' office:value='5'/></table:table-row>" +
                "<table:table-row><table:table-cell office:value-type='float' office:value='6'/></table:table-row>"), ".xlsx");

            XElement sheet = Sheet(output);
            // 1 header column, 1 plain column and 254 repeats end at column 256. Since that last
            // run is collapsed, columns 257 to 16384, the rest of the sheet, are written hidden as
            // well.
            Assert.Equal(new[] { "min=1 max=1", "min=2 max=2", "min=3 max=256 hidden=1", "min=257 max=16384 hidden=1" }, Cols(sheet));
            Assert.Equal(new[] { "A2" }, sheet.Descendants(Main + "c").Select(c => (string)c.Attribute("r")));
        }

        [Fact]
        public void TableWithoutColumnsHasNoCols() {
            string output = Package.Convert(Ods("<table:table-row><table:table-cell/></table:table-row>"), ".xlsx");

            // With no table-column elements, no cols element is written at all, not even an empty
            // one.
            Assert.Null(Sheet(output).Element(Main + "cols"));
        }
    }
}
