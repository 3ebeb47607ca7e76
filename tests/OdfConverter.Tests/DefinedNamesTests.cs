/*
 * Checks the workbook-level output that the .xlsx conversion derives from named ranges, print
 * ranges, header rows and columns, and tracked changes. Names flattens each definedName to its
 * name, sheet scope and formula text. The revision tests follow each header's relationship id to
 * its log part and check that id in the content types and the workbook relationships. The tests
 * also fix how range address strings are rewritten, and that nothing is written when there are no
 * usable names or changes.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace OdfConverter.Tests {
    public class DefinedNamesTests {
        private static readonly XNamespace Main = Package.Main;
        private static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        /// <summary>
        /// A name with no localSheetId is workbook-wide, so its scope shows empty, as in
        /// "Prices@=...".
        /// </summary>
        private static string[] Names(string output) {
            return Package.Part(output, "xl/workbook.xml").Descendants(Main + "definedName")
                .Select(n => (string)n.Attribute("name") + "@" + (string)n.Attribute("localSheetId") + "=" + n.Value).ToArray();
        }

        [Fact]
        public void OdsGivesDefinedNamesAndRevisionParts() {
            // The change addresses are zero-based: column 1, row 2 is B3, and the insertion at row
            // position 3 with count 2 covers rows 4 and 5.
            string output = Package.Convert(Package.Ods(
                "<table:tracked-changes xmlns:dc='http://purl.org/dc/elements/1.1/'>" +
                "<table:cell-content-change table:id='c1'><table:cell-address table:column='1' table:row='2' table:table='0'/>" +
                "<office:change-info><dc:creator>Ann</dc:creator><dc:date>2024-05-01T10:00:00</dc:date></office:change-info>" +
                "<table:previous><table:change-track-table-cell><text:p>old</text:p></table:change-track-table-cell></table:previous></table:cell-content-change>" +
                "<table:insertion table:id='c2' table:type='row' table:position='3' table:count='2' table:table='0'>" +
                "<office:change-info><dc:creator>Bob</dc:creator><dc:date>2024-05-02T11:00:00</dc:date></office:change-info></table:insertion>" +
                "</table:tracked-changes>" +
                "<table:table table:name='Sheet1' table:print-ranges='Sheet1.A1:Sheet1.C5'>" +
                "<table:table-header-rows><table:table-row><table:table-cell/></table:table-row></table:table-header-rows>" +
                "<table:table-row table:number-rows-repeated='2'><table:table-cell/></table:table-row>" +
                "<table:table-row><table:table-cell/><table:table-cell><text:p>new</text:p></table:table-cell></table:table-row></table:table>" +
                "<table:named-expressions><table:named-range table:name='Prices' table:cell-range-address='$Sheet1.$A$1:$Sheet1.$B$2'/></table:named-expressions>"), ".xlsx");

            // The print range is scoped to sheet index 0, and the single header row gives print
            // titles of row 1 only.
            Assert.Equal(new[] { "Prices@='Sheet1'!$A$1:$B$2", "_xlnm.Print_Area@0='Sheet1'!$A$1:$C$5", "_xlnm.Print_Titles@0='Sheet1'!$1:$1" }, Names(output));

            var headers = Package.Part(output, "xl/revisions/revisionHeaders.xml").Root.Elements(Main + "header").ToList();
            Assert.Equal(new[] { "Ann", "Bob" }, headers.Select(h => (string)h.Attribute("userName")));
            Assert.Equal("2024-05-01T10:00:00", (string)headers[0].Attribute("dateTime"));
            string types = Package.Part(output, "[Content_Types].xml").ToString();
            // Each header names its log by the id that the log's part name and content type carry.
            var logs = headers.Select(h => Package.Part(output, "xl/revisions/revisionLog" + (string)h.Attribute(R + "id") + ".xml").Root).ToList();
            Assert.All(headers, h => Assert.Contains("/xl/revisions/revisionLog" + (string)h.Attribute(R + "id") + ".xml", types));
            XElement change = logs[0].Element(Main + "rcc");
            // The content change is revision 1 on sheet 1: sheet ids start at 1 although the table
            // index in the address is 0.
            Assert.Equal(new[] { "1", "1" }, new[] { (string)change.Attribute("rId"), (string)change.Attribute("sId") });
            Assert.Equal(new[] { "B3=old", "B3=new" }, change.Elements().Select(c => (string)c.Attribute("r") + "=" + c.Value));
            XElement insertion = logs[1].Element(Main + "rrc");
            // The row insertion is revision 2 and spans the full width, from A to XFD.
            Assert.Equal(new[] { "2", "A4:XFD5", "insertRow" }, new[] { (string)insertion.Attribute("rId"), (string)insertion.Attribute("ref"), (string)insertion.Attribute("action") });
            Assert.NotNull(Package.Part(output, "xl/revisions/userNames.xml"));
            Assert.Contains("revisions/revisionHeaders.xml", Package.Part(output, "xl/_rels/workbook.xml.rels").ToString());
        }

        [Fact]
        public void ChangedNumberKeepsItsOldValueAsANumber() {
            string output = Package.Convert(Package.Ods(
                "<table:tracked-changes><table:cell-content-change table:id='c1'><table:cell-address table:column='0' table:row='0' table:table='0'/>" +
                "<table:previous><table:change-track-table-cell office:value-type='float' office:value='7'/></table:previous></table:cell-content-change></table:tracked-changes>" +
                "<table:table table:name='S'><table:table-row><table:table-cell office:value-type='float' office:value='8'><text:p>8</text:p></table:table-cell></table:table-row></table:table>"), ".xlsx");

            string log = (string)Package.Part(output, "xl/revisions/revisionHeaders.xml").Root.Element(Main + "header").Attribute(R + "id");
            // The old float cell has no text, yet its value 7 is written as a number cell of type
            // "n".
            XElement old = Package.Part(output, "xl/revisions/revisionLog" + log + ".xml").Descendants(Main + "oc").Single();
            Assert.Equal(new[] { "n", "7" }, new[] { (string)old.Attribute("t"), (string)old.Element(Main + "v") });
        }

        /// <summary>
        /// Each address is in ODF form; the result quotes the sheet name and makes every column and
        /// row absolute. A range end with an empty sheet, as in ".$B$2", reuses the start's sheet,
        /// and a space-separated list becomes a comma-separated one.
        /// </summary>
        [Theory]
        [InlineData("$S.$C$3", "'S'!$C$3")]
        [InlineData("S.B2", "'S'!$B$2")]
        [InlineData("S.A1:C5", "'S'!$A$1:$C$5")]
        [InlineData("$S.$A$1:.$B$2", "'S'!$A$1:$B$2")]
        [InlineData("$'My S'.$A$10:$'My S'.$AB$12", "'My S'!$A$10:$AB$12")]
        [InlineData("S.A1:S.C5 S.E1:S.F2", "'S'!$A$1:$C$5,'S'!$E$1:$F$2")]
        // A list whose second part has no row after its end '$' keeps only the first range.
        [InlineData("S.A1:S.C5 S.E1", "'S'!$A$1:$C$5")]
        public void NamedRangeAddressBecomesQuotedAbsoluteReference(string address, string reference) {
            // The table must exist under the sheet named in the address, or the name is dropped,
            // as the last test shows.
            string sheet = address.Contains("My S") ? "My S" : "S";
            string output = Package.Convert(Package.Ods("<table:table table:name='" + sheet + "'/>" +
                "<table:named-expressions><table:named-range table:name='N' table:cell-range-address=\"" + address + "\"/></table:named-expressions>"), ".xlsx");
            Assert.Equal(new[] { "N@=" + reference }, Names(output));
        }

        [Fact]
        public void HeaderColumnsAndRowsGivePrintTitlesAfterTheColumnsAndRowsBeforeThem() {
            // One plain column then two header columns give $B:$C; two plain rows then header rows
            // of 2 and 1 give rows 3 to 5.
            string output = Package.Convert(Package.Ods("<table:table table:name='S'><table:table-column/>" +
                "<table:table-header-columns><table:table-column table:number-columns-repeated='2'/></table:table-header-columns>" +
                "<table:table-row table:number-rows-repeated='2'/>" +
                "<table:table-header-rows><table:table-row table:number-rows-repeated='2'/><table:table-row/></table:table-header-rows></table:table>"), ".xlsx");
            Assert.Equal(new[] { "_xlnm.Print_Titles@0='S'!$B:$C,'S'!$3:$5" }, Names(output));
        }

        [Fact]
        public void RangeOnMissingSheetAndNoChangesGiveNoDefinedNamesNorRevisions() {
            // No table is named Gone, so the only name is dropped and the definedNames element is
            // left out entirely.
            string output = Package.Convert(Package.Ods("<table:table table:name='S'/>" +
                "<table:named-expressions><table:named-range table:name='N' table:cell-range-address='Gone.A1'/></table:named-expressions>"), ".xlsx");
            Assert.Null(Package.Part(output, "xl/workbook.xml").Root.Element(Main + "definedNames"));
            Assert.DoesNotContain("revision", Package.Part(output, "[Content_Types].xml").ToString());
            Assert.DoesNotContain("revision", Package.Part(output, "xl/_rels/workbook.xml.rels").ToString());
        }
    }
}
