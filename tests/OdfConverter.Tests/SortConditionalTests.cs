/*
 * Checks that sorted database ranges and conditional cell styles of an .ods reach the right
 * worksheet of the .xlsx as sortState and conditionalFormatting. The helpers build content.xml and
 * styles.xml from strings: Range and SortBy write table:database-range and its sort keys, and
 * Number and Row lay out cells. After Package.Convert, Conditions and Rules flatten the written
 * elements into short strings, so one Assert.Equal checks ranges, order, operators and formulas
 * together. The cases cover the header row or column, column orientation, repeated keys, repeated
 * cells, column default styles, and sharing a dxf between conditions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace OdfConverter.Tests {
    public class SortConditionalTests {
        /// <summary>
        /// SpreadsheetML main namespace for reading worksheet and styles parts.
        /// </summary>
        private static readonly XNamespace Main = Package.Main;

        /// <summary>
        /// The style namespace, declared in both styles.xml and content.xml so style:style and
        /// style:map parse in either part.
        /// </summary>
        private const string Style = "urn:oasis:names:tc:opendocument:xmlns:style:1.0";

        /// <summary>
        /// An .ods whose content.xml holds the given automatic styles and spreadsheet body, and
        /// whose styles.xml holds the common styles.
        /// </summary>
        private static string Ods(string styles, string spreadsheet, string commonStyles = "") {
            // commonStyles defaults to empty, which leaves office:styles empty. In tests that pass
            // nothing, the styles named by style:apply-style-name exist nowhere.
            return Package.Write(".ods", new Dictionary<string, string> {
                { "mimetype", "application/vnd.oasis.opendocument.spreadsheet" },
                { "styles.xml", "<office:document-styles xmlns:office='" + Package.Office + "' xmlns:style='" + Style +
                    "' xmlns:fo='urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0'><office:styles>" + commonStyles + "</office:styles></office:document-styles>" },
                { "content.xml", "<office:document-content xmlns:office='" + Package.Office + "' xmlns:table='" + Package.Table +
                    "' xmlns:style='" + Style + "' xmlns:text='urn:oasis:names:tc:opendocument:xmlns:text:1.0' office:version='1.1'>" +
                    "<office:automatic-styles>" + styles + "</office:automatic-styles><office:body><office:spreadsheet>" +
                    spreadsheet + "</office:spreadsheet></office:body></office:document-content>" },
            });
        }

        /// <summary>
        /// extra goes raw into the start tag, so it must begin with a space, for example "
        /// table:number-rows-repeated='2'".
        /// </summary>
        private static string Row(string cells, string extra = "") {
            return "<table:table-row" + extra + ">" + cells + "</table:table-row>";
        }

        /// <summary>
        /// The value is written as office:value and as the shown text. extra is inserted into the
        /// start tag the same way as in Row.
        /// </summary>
        private static string Number(string value, string extra = "") {
            return "<table:table-cell office:value-type='float' office:value='" + value + "'" + extra + "><text:p>" + value + "</text:p></table:table-cell>";
        }

        /// <summary>
        /// A null sortBy writes no table:sort, which must give no sortState. A leading "!" is
        /// stripped and turns on table:case-sensitive. For example, "!" + SortBy(1) gives
        /// &lt;table:sort table:case-sensitive='true'&gt;&lt;table:sort-by
        /// .../&gt;&lt;/table:sort&gt;.
        /// </summary>
        private static string Range(string address, string attributes, string sortBy) {
            return "<table:database-range table:target-range-address='" + address + "'" + attributes + ">" +
                (sortBy == null ? "" : "<table:sort" + (sortBy.StartsWith("!") ? " table:case-sensitive='true'>" + sortBy.Substring(1) : ">" + sortBy) + "</table:sort>") +
                "</table:database-range>";
        }

        /// <summary>
        /// field is a zero-based offset within the range, not within the sheet: field 1 of a range
        /// starting at AA is column AB. table:order is left out when order is null.
        /// </summary>
        private static string SortBy(int field, string order = null, string dataType = "number") {
            return "<table:sort-by table:field-number='" + field + "' table:data-type='" + dataType + "'" + (order == null ? "" : " table:order='" + order + "'") + "/>";
        }

        /// <summary>
        /// Worksheets are numbered from 1 in table order.
        /// </summary>
        private static XElement Sheet(string package, int sheet) {
            return Package.Part(package, "xl/worksheets/sheet" + sheet + ".xml").Root;
        }

        private static string[] Conditions(XElement sortState) {
            // Each sortCondition becomes its ref plus " desc" whenever a descending attribute is
            // present, whatever its value. For example, "B2:B3 desc".
            return sortState.Elements(Main + "sortCondition").Select(c => (string)c.Attribute("ref") + (c.Attribute("descending") == null ? "" : " desc")).ToArray();
        }

        private static string[] Rules(XElement sheet) {
            // Each cfRule becomes "sqref priority type operator formulas", with formulas joined by
            // ";". A missing attribute becomes an empty string, so the separating spaces stay put.
            return sheet.Elements(Main + "conditionalFormatting").SelectMany(f => f.Elements(Main + "cfRule").Select(r =>
                (string)f.Attribute("sqref") + " " + (string)r.Attribute("priority") + " " + (string)r.Attribute("type") + " " + (string)r.Attribute("operator") + " " +
                string.Join(";", r.Elements(Main + "formula").Select(x => x.Value)))).ToArray();
        }

        [Fact]
        public void SortedRangeAndConditionalCellsReachTheirSheet() {
            // ce1 carries two maps based on Data.B2, and it styles B2 and B3 of the Data table.
            // The Data range has a header and sorts by field 1 descending, then field 0 ascending.
            // The Other range has no sort.
            string input = Ods(
                "<style:style style:name='ce1' style:family='table-cell'>" +
                "<style:map style:condition='cell-content()&gt;5' style:apply-style-name='Good' style:base-cell-address='Data.B2'/>" +
                "<style:map style:condition='cell-content-is-between(1,3)' style:apply-style-name='Bad' style:base-cell-address='Data.B2'/></style:style>",
                "<table:table table:name='Other'>" + Row(Number("1")) + "</table:table>" +
                "<table:table table:name='Data'>" +
                Row("<table:table-cell office:value-type='string'><text:p>Name</text:p></table:table-cell><table:table-cell office:value-type='string'><text:p>Score</text:p></table:table-cell>") +
                Row(Number("4") + Number("7", " table:style-name='ce1'")) + Row(Number("5") + Number("2", " table:style-name='ce1'")) + "</table:table>" +
                "<table:database-ranges>" + Range("Other.A1:Other.A1", "", null) +
                Range("Data.A1:Data.B3", " table:contains-header='true'", SortBy(1, "descending") + SortBy(0, "ascending")) + "</table:database-ranges>");
            // Data is the second table, so its worksheet is sheet 2.
            string output = Package.Convert(input, ".xlsx");

            XElement sheet = Sheet(output, 2);
            XElement sortState = sheet.Element(Main + "sortState");
            // The header row is excluded: A1:B3 loses row 1.
            Assert.Equal("A2:B3", (string)sortState.Attribute("ref"));
            // Each key covers its own column over the sorted rows, in key order. Ascending writes
            // no descending attribute.
            Assert.Equal(new[] { "B2:B3 desc", "A2:A3" }, Conditions(sortState));
            // Every styled cell gets its own rules. Priorities count the maps of the style from 1,
            // and between(1,3) gives two formulas.
            Assert.Equal(new[] { "B2 1 cellIs greaterThan 5", "B2 2 cellIs between 1;3", "B3 1 cellIs greaterThan 5", "B3 2 cellIs between 1;3" }, Rules(sheet));
            // sheetData, sortState, conditionalFormatting in SpreadsheetML's order.
            Assert.Equal(new[] { "sheetData", "sortState", "conditionalFormatting" }, sheet.Elements().Select(e => e.Name.LocalName).Distinct());
            // A range without table:sort and a sheet without conditional cells write neither.
            Assert.Equal(new[] { "sheetData" }, Sheet(output, 1).Elements().Select(e => e.Name.LocalName));
        }

        [Fact]
        public void ColumnSortWithHeaderSkipsTheFirstColumn() {
            // With column orientation the keys are rows. With a header, the first column of A1:C2
            // is left out.
            string input = Ods("", "<table:table table:name='Data'>" + Row(Number("1") + Number("2") + Number("3")) + Row(Number("4") + Number("5") + Number("6")) + "</table:table>" +
                "<table:database-ranges>" + Range("Data.A1:Data.C2", " table:orientation='column' table:contains-header='true'", SortBy(1, "descending")) + "</table:database-ranges>");
            XElement sortState = Sheet(Package.Convert(input, ".xlsx"), 1).Element(Main + "sortState");

            Assert.Equal("1", (string)sortState.Attribute("columnSort"));
            Assert.Equal("B1:C2", (string)sortState.Attribute("ref"));
            // Field 1 is the second row of the range, over columns B to C.
            Assert.Equal(new[] { "B2:C2 desc" }, Conditions(sortState));
        }

        [Fact]
        public void RowSortWithoutHeaderStartsAtTheFirstRowAndDropsARepeatedKey() {
            // The first cell repeats 26 times to fill A to Z, so the numbers land in AA, AB and
            // AC. Both keys name field 1 with data type number, and only their order differs.
            string input = Ods("", "<table:table table:name='Data'>" + Row("<table:table-cell table:number-columns-repeated='26'/>" + Number("1") + Number("2") + Number("3")) + "</table:table>" +
                "<table:database-ranges>" + Range("Data.AA1:Data.AC4", " table:contains-header='false'", "!" + SortBy(1) + SortBy(1, "descending")) + "</table:database-ranges>");
            XElement sortState = Sheet(Package.Convert(input, ".xlsx"), 1).Element(Main + "sortState");

            // Row orientation is the default and writes no columnSort.
            Assert.Null(sortState.Attribute("columnSort"));
            // Set by the "!" prefix that Range turned into table:case-sensitive.
            Assert.Equal("1", (string)sortState.Attribute("caseSensitive"));
            Assert.Equal("AA1:AC4", (string)sortState.Attribute("ref"));
            // Field 1 of a range from column AA is AB; the second key on the same field and data
            // type adds nothing.
            Assert.Equal(new[] { "AB1:AB4" }, Conditions(sortState));
        }

        [Fact]
        public void ConditionsGiveOperatorsAndFormulasOverTheCellsTheyCover() {
            // Seven maps in one style cover each operator form: a same-sheet absolute reference, a
            // quoted reference to another sheet, a not-between range, and a formula condition. ce2
            // has no maps.
            string input = Ods(
                "<style:style style:name='ce1' style:family='table-cell'>" +
                "<style:map style:condition='cell-content()&lt;=2' style:apply-style-name='A'/>" +
                "<style:map style:condition='cell-content()&lt;=0' style:apply-style-name='A'/>" +
                "<style:map style:condition='cell-content()!=\"x\"' style:apply-style-name='A'/>" +
                "<style:map style:condition='cell-content()=[$Data.$A$1]' style:apply-style-name='A'/>" +
                "<style:map style:condition=\"cell-content()&lt;['Other'.B2]\" style:apply-style-name='A'/>" +
                "<style:map style:condition='cell-content-is-not-between(0,9)' style:apply-style-name='A'/>" +
                "<style:map style:condition='is-true-formula([.A1]&gt;1)' style:apply-style-name='A'/></style:style>" +
                "<style:style style:name='ce2' style:family='table-cell'/>",
                "<table:table table:name='Data'>" + Row(Number("1", " table:style-name='ce2'")) +
                Row(Number("1") + Number("2", " table:style-name='ce1' table:number-columns-repeated='2'"), " table:number-rows-repeated='2'") + "</table:table>");
            // Row 1 holds A1 in ce2. Rows 2 and 3 (repeated twice) hold an unstyled A and ce1
            // repeated over B and C, so the ce1 cells span B2:C3. ce2 adds no rule.
            XElement sheet = Sheet(Package.Convert(input, ".xlsx"), 1);

            // [$Data.$A$1] loses its sheet and becomes $A$1, ['Other'.B2] becomes 'Other'!B2, and
            // is-true-formula gives the expression type with no operator.
            Assert.Equal(new[] {
                "B2:C3 1 cellIs lessThanOrEqual 2", "B2:C3 2 cellIs lessThanOrEqual 0", "B2:C3 3 cellIs notEqual \"x\"", "B2:C3 4 cellIs equal $A$1",
                "B2:C3 5 cellIs lessThan 'Other'!B2", "B2:C3 6 cellIs notBetween 0;9", "B2:C3 7 expression  " }, Rules(sheet));
        }

        [Fact]
        public void EachConditionAppliesTheDxfOfItsStyle() {
            // Good and Bad are defined in styles.xml. ce1 applies Good, then Bad, and ce2 applies
            // Good again.
            string input = Ods(
                "<style:style style:name='ce1' style:family='table-cell'><style:map style:condition='cell-content()&gt;50' style:apply-style-name='Good'/>" +
                    "<style:map style:condition='cell-content()&lt;10' style:apply-style-name='Bad'/></style:style>" +
                "<style:style style:name='ce2' style:family='table-cell'><style:map style:condition='cell-content()=0' style:apply-style-name='Good'/></style:style>",
                "<table:table table:name='T'>" + Row(Number("60", " table:style-name='ce1'") + Number("0", " table:style-name='ce2'")) + "</table:table>",
                "<style:style style:name='Good' style:family='table-cell'><style:table-cell-properties fo:background-color='#ccffcc'/><style:text-properties fo:color='#006600' fo:font-weight='bold'/></style:style>" +
                "<style:style style:name='Bad' style:family='table-cell'><style:table-cell-properties fo:background-color='#ffcccc'/><style:text-properties fo:color='#cc0000'/></style:style>");
            string output = Package.Convert(input, ".xlsx");

            // Good's dxf is shared by the two conditions that apply it.
            var ids = Sheet(output, 1).Descendants(Main + "cfRule").Select(r => (string)r.Attribute("dxfId"));
            // dxf ids follow the first use of each applied style, so a later condition applying
            // Good reuses 0.
            Assert.Equal(new[] { "0", "1", "0" }, ids);
            // Each dxf becomes "font rgb[ b] fill bgColor". Single requires exactly one bgColor
            // under the fill.
            var dxfs = Package.Part(output, "xl/styles.xml").Root.Element(Main + "dxfs").Elements(Main + "dxf").Select(d =>
                (string)d.Element(Main + "font").Element(Main + "color").Attribute("rgb") + (d.Element(Main + "font").Element(Main + "b") == null ? "" : " b") + " " +
                (string)d.Element(Main + "fill").Descendants(Main + "bgColor").Single().Attribute("rgb"));
            // ODF colours gain an FF prefix and upper case: #006600 becomes FF006600. The
            // background colour ends up in bgColor.
            Assert.Equal(new[] { "FF006600 b FFCCFFCC", "FFCC0000 FFFFCCCC" }, dxfs);
        }

        [Fact]
        public void ACellWithoutStyleTakesItsColumnsConditions() {
            // Column 1 defaults to Default, which has no maps, and column 2 defaults to ce1.
            // Neither row cell names a style.
            string input = Ods(
                "<style:style style:name='ce1' style:family='table-cell'><style:map style:condition='cell-content()&gt;5' style:apply-style-name='Good'/></style:style>",
                "<table:table table:name='T'><table:table-column table:default-cell-style-name='Default'/><table:table-column table:default-cell-style-name='ce1'/>" +
                Row(Number("1") + Number("7")) + "</table:table>");
            string output = Package.Convert(input, ".xlsx");

            var formats = Sheet(output, 1).Elements(Main + "conditionalFormatting").Select(f => (string)f.Attribute("sqref"));
            // Only B1 inherits ce1's condition from its column, and A1 gets none.
            Assert.Equal(new[] { "B1" }, formats);
        }
    }
}
