/*
 * Converts small spreadsheet documents built in memory to .xlsx and checks the cells, rows and
 * columns of the resulting worksheet parts. Each test assembles table XML with the Cell helper and
 * wraps it into an input file through Package. It then runs Package.Convert and reads parts of the
 * output back as XML. Cells flattens every cell to its reference, type and value, so a whole sheet
 * compares as one array. Together the tests fix how repeats, header rows and groups move
 * references, which empty cells and rows are dropped, and how each value type is written.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace OdfConverter.Tests {
    public class CellTests {
        private static readonly XNamespace Main = Package.Main;

        /// <summary>
        /// A null type, value or text leaves that attribute or paragraph out; extra is pasted into
        /// the start tag as it stands, so it must begin with a space.
        /// </summary>
        private static string Cell(string type, string value, string text, string extra = "") {
            return "<table:table-cell" + (type == null ? "" : " office:value-type='" + type + "'") + (value == null ? "" : " office:value='" + value + "'") + extra + ">" +
                (text == null ? "" : "<text:p>" + text + "</text:p>") + "</table:table-cell>";
        }

        /// <summary>
        /// Each cell becomes "reference=t:v", with an empty t for numbers; a shared string at index
        /// 0 in B1, for example, gives "B1=s:0".
        /// </summary>
        private static string[] Cells(string package, int sheet) {
            return Package.Part(package, "xl/worksheets/sheet" + sheet + ".xml").Descendants(Main + "c")
                .Select(c => (string)c.Attribute("r") + "=" + (string)c.Attribute("t") + ":" + (string)c.Element(Main + "v")).ToArray();
        }

        [Fact]
        public void CellsCarryTheirValuesAtTheirReferences() {
            // Row 2 opens with an empty cell, which yields no c element, then "rep" repeated into
            // B2 and C2. Row 3 is repeated, giving A3/B3 and A4/B4, and its unknown value type is
            // written as text. The trailing empty columns and the final empty block of rows add
            // nothing.
            string input = Package.Ods(
                "<table:table table:name='One'>" +
                "<table:table-row>" + Cell("float", "1.5", "1.5") + Cell("string", null, "hello") +
                    Cell("boolean", null, "TRUE", " office:boolean-value='true'") + "</table:table-row>" +
                "<table:table-row><table:table-cell/>" + Cell("string", null, "rep", " table:number-columns-repeated='2'") +
                    "<table:table-cell table:number-columns-repeated='1020'/></table:table-row>" +
                "<table:table-row table:number-rows-repeated='2'>" + Cell("float", "7", "7") + Cell("unknown", null, "odd") + "</table:table-row>" +
                "<table:table-row table:number-rows-repeated='1048570'><table:table-cell table:number-columns-repeated='1024'/></table:table-row>" +
                "</table:table>" +
                "<table:table table:name='Two'><table:table-row><table:table-cell/>" + Cell("string", null, "second") + "</table:table-row></table:table>");
            string output = Package.Convert(input, ".xlsx");

            // Text cells refer to shared strings numbered as InsertSheetContent counts them: the
            // boolean takes a number too, and the second sheet goes on from the first.
            Assert.Equal(new[] { "A1=:1.5", "B1=s:0", "C1=b:1", "B2=s:2", "C2=s:2", "A3=:7", "B3=s:3", "A4=:7", "B4=s:3" }, Cells(output, 1));
            Assert.Equal(new[] { "B1=s:4" }, Cells(output, 2));
            var rows = Package.Part(output, "xl/worksheets/sheet1.xml").Descendants(Main + "row").Select(r => (string)r.Attribute("r"));
            // Rows holding only empty cells get no row element.
            Assert.Equal(new[] { "1", "2", "3", "4" }, rows);
        }

        [Fact]
        public void ReferencesPassZAndRowsCountRepeatsAndGroups() {
            // The header row counts as row 1 and the three repeated rows as rows 2 to 4, so the
            // last row is row 5. There, 27 empty cells fill A to AA, and the 2 lands in column 28
            // (AB). Then 673 empties reach column 701, and the repeated 3 fills columns 702 and
            // 703, ZZ and AAA.
            string input = Package.Ods(
                "<table:table table:name='T'>" +
                "<table:table-header-rows><table:table-row>" + Cell("float", "1", "1") + "</table:table-row></table:table-header-rows>" +
                "<table:table-row table:number-rows-repeated='3'><table:table-cell/></table:table-row>" +
                "<table:table-row><table:table-cell table:number-columns-repeated='27'/>" + Cell("float", "2", "2") +
                    "<table:table-cell table:number-columns-repeated='673'/>" + Cell("float", "3", "3", " table:number-columns-repeated='2'") + "</table:table-row>" +
                "</table:table>");
            string output = Package.Convert(input, ".xlsx");

            Assert.Equal(new[] { "A1=:1", "AB5=:2", "ZZ5=:3", "AAA5=:3" }, Cells(output, 1));
        }

        [Fact]
        public void DatesTimesAndTextNumbersBecomeNumbers() {
            // The date value becomes a day serial number and PT12H a fraction of a day, 12 / 24 =
            // 0.5; the untyped text "42" is written as a number.
            string input = Package.Ods("<table:table table:name='T'><table:table-row>" +
                "<table:table-cell office:value-type='date' office:date-value='2024-01-15'><text:p>15.01.2024</text:p></table:table-cell>" +
                "<table:table-cell office:value-type='time' office:time-value='PT12H00M00S'><text:p>12:00</text:p></table:table-cell>" +
                Cell("percentage", "0.25", "25%") + Cell(null, null, "42") + "</table:table-row></table:table>");
            string output = Package.Convert(input, ".xlsx");

            Assert.Equal(new[] { "A1=:45306", "B1=:0.5", "C1=:0.25", "D1=:42" }, Cells(output, 1));
        }

        [Fact]
        public void PercentagesAndCurrenciesInExponentFormStayNumbersButExponentTextIsText() {
            // The typed values keep their exponent text exactly as given, not a normalized form,
            // while the untyped "1E+2" stays text and takes shared string 0.
            string input = Package.Ods("<table:table table:name='T'><table:table-row>" +
                Cell("percentage", "5E-01", "50%") + Cell("currency", "1E+020", "$1E+20") + Cell(null, null, "1E+2") + "</table:table-row></table:table>");
            string output = Package.Convert(input, ".xlsx");

            Assert.Equal(new[] { "A1=:5E-01", "B1=:1E+020", "C1=s:0" }, Cells(output, 1));
        }

        [Fact]
        public void RowsCarryHeightVisibilityAndOutlineAndColumnsTheirDefaultStyle() {
            string input = Package.Write(".ods", new System.Collections.Generic.Dictionary<string, string> {
                { "content.xml", "<office:document-content xmlns:office='" + Package.Office + "' xmlns:table='" + Package.Table +
                    "' xmlns:text='urn:oasis:names:tc:opendocument:xmlns:text:1.0' xmlns:style='urn:oasis:names:tc:opendocument:xmlns:style:1.0'><office:automatic-styles>" +
                    "<style:style style:name='ro1' style:family='table-row'><style:table-row-properties style:row-height='1cm'/></style:style>" +
                    "<style:style style:name='ro2' style:family='table-row'><style:table-row-properties style:row-height='0.5in' style:use-optimal-row-height='true'/></style:style>" +
                    "<style:style style:name='ce1' style:family='table-cell'/></office:automatic-styles><office:body><office:spreadsheet>" +
                    "<table:table table:name='T'><table:table-column table:default-cell-style-name='ce1'/><table:table-column table:default-cell-style-name='Default'/>" +
                    "<table:table-row table:style-name='ro1'>" + Cell("float", "1", "1") + "</table:table-row>" +
                    "<table:table-row-group><table:table-row table:style-name='ro2' table:visibility='collapse'>" + Cell("float", "2", "2") + "</table:table-row></table:table-row-group>" +
                    "</table:table></office:spreadsheet></office:body></office:document-content>" },
            });
            string output = Package.Convert(input, ".xlsx");

            var sheet = Package.Part(output, "xl/worksheets/sheet1.xml");
            // Attributes are joined in document order, so the expected strings also fix that
            // order.
            var rows = sheet.Descendants(Main + "row").Select(r => string.Join(" ", r.Attributes().Select(a => a.Name.LocalName + "=" + a.Value))).ToArray();
            // 1cm is 72 / 2.54 = 28.35 points and 0.5in is 36 points. Only ro1's row has
            // customHeight, since ro2 asks for the optimal height, and the collapsed row inside
            // the group is hidden at outline level 1.
            Assert.Equal(new[] { "r=1 ht=28.35 customHeight=1", "r=2 hidden=1 ht=36 outlineLevel=1" }, rows);
            var styles = sheet.Descendants(Main + "col").Select(c => (string)c.Attribute("style")).ToArray();
            // Column A's ce1 becomes cell format 1, while the "Default" column gets no style
            // attribute.
            Assert.Equal(new[] { "1", null }, styles);
        }
    }
}
