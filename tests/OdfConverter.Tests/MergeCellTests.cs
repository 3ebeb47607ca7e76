/*
 * Builds a two-table .ods with cells that span several columns and rows, converts it to .xlsx, and
 * checks the worksheet's mergeCells element. Each merge range starts at the spanned cell's own
 * position. That position depends on covered cells, repeated covered cells and header rows all
 * counting as sheet cells. Only a table with spans gets the element.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace OdfConverter.Tests {
    public class MergeCellTests {
        private static readonly XNamespace Main = Package.Main;

        /// <summary>
        /// Returns one string cell whose column and row spans take the given values, so ("2", "1")
        /// gives a cell two columns wide and one row high.
        /// </summary>
        private static string Spanned(string columns, string rows, string text) {
            return "<table:table-cell table:number-columns-spanned='" + columns + "' table:number-rows-spanned='" + rows +
                "' office:value-type='string'><text:p>" + text + "</text:p></table:table-cell>";
        }

        [Fact]
        public void SpannedCellsBecomeMergeRangesAfterSheetData() {
            // Row 1 is a header row; row 3 starts with covered cells, one of them repeated.
            string input = Package.Ods(
                "<table:table table:name='T'>" +
                "<table:table-header-rows><table:table-row>" + Spanned("2", "1", "head") + "<table:covered-table-cell/></table:table-row></table:table-header-rows>" +
                "<table:table-row>" + Spanned("1", "2", "tall") + Spanned("2", "2", "block") + "<table:covered-table-cell/></table:table-row>" +
                "<table:table-row><table:covered-table-cell/><table:covered-table-cell table:number-columns-repeated='2'/>" + Spanned("2", "1", "wide") + "</table:table-row>" +
                "</table:table>" +
                "<table:table table:name='Plain'><table:table-row><table:table-cell office:value-type='string'><text:p>x</text:p></table:table-cell></table:table-row></table:table>");
            string output = Package.Convert(input, ".xlsx");

            XElement merges = Package.Part(output, "xl/worksheets/sheet1.xml").Root.Element(Main + "mergeCells");
            // Tracing the input: "head" spans A1:B1. In row 2, "tall" covers A2 and the row below
            // it (A2:A3), and "block" starts at B2, two wide and two high (B2:C3). In row 3 the
            // covered cell and the repeated pair fill A to C, so "wide" starts at D3.
            Assert.Equal(new[] { "A1:B1", "A2:A3", "B2:C3", "D3:E3" }, merges.Elements(Main + "mergeCell").Select(m => (string)m.Attribute("ref")));
            Assert.Equal("4", (string)merges.Attribute("count"));
            // The merge list must sit directly after sheetData, so its previous sibling is
            // checked.
            Assert.Equal(Main + "sheetData", ((XElement)merges.PreviousNode).Name);
            // A table without spanned cells gets no mergeCells at all.
            Assert.Null(Package.Part(output, "xl/worksheets/sheet2.xml").Root.Element(Main + "mergeCells"));
        }
    }
}
