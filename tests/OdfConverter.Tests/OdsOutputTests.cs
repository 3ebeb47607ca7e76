/*
 * Builds small .xlsx packages from strings, converts them to .ods through Package.Convert, and
 * checks the tables, the cell values and types, the chart frame and the embedded chart object.
 * Xlsx writes a two-sheet workbook whose first sheet carries a drawing with one bar chart. The
 * axis children are spliced in as raw strings, so each theory can vary a single feature. Grid
 * flattens an output table into text rows with repetitions expanded, and AxisProperties follows an
 * axis's style name to the chart-properties holding its settings. ChartObject chains these for the
 * tests that look only at the chart.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace OdfConverter.Tests {
    public class OdsOutputTests {
        private const string R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private const string Rels = "http://schemas.openxmlformats.org/package/2006/relationships";
        private static readonly XNamespace Table = Package.Table;
        private static readonly XNamespace Style = "urn:oasis:names:tc:opendocument:xmlns:style:1.0";
        private static readonly XNamespace Chart = "urn:oasis:names:tc:opendocument:xmlns:chart:1.0";
        private static readonly XNamespace Draw = "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0";

        /// <summary>
        /// An .xlsx with the sheets "Data" and "More" (their sheetData content; null leaves the
        /// part out) and shared strings; "Data" has a drawing with one bar chart of the given axes.
        /// openpyxl: the relationships name their parts from the package root ("/xl/...") and the
        /// chart stands in a oneCellAnchor, as openpyxl writes them.
        /// </summary>
        private static string Xlsx(string data, string more, string catAx, string valAx, bool openpyxl = false) {
            // With the flag every target is absolute from the package root. Otherwise, workbook
            // targets are relative to xl/ and the sheet and drawing targets climb out of their
            // folders with "../". Both forms must resolve to the same parts.
            string root = openpyxl ? "/xl/" : "", up = openpyxl ? "/xl/" : "../";
            string anchor = openpyxl ? "oneCellAnchor" : "twoCellAnchor";
            // A two-cell anchor names its end cell, column 8 row 11. A one-cell anchor gives only
            // an extent in EMUs, at 360000 to the centimetre, so 5400000 by 2700000 is the 15cm by
            // 7.5cm frame checked later.
            string size = openpyxl ? "<xdr:ext cx='5400000' cy='2700000'/>" : "<xdr:to><xdr:col>8</xdr:col><xdr:colOff>360000</xdr:colOff><xdr:row>11</xdr:row><xdr:rowOff>0</xdr:rowOff></xdr:to>";
            // The chart has two series: idx 0 with values in Data!$C$1:$C$3, and idx 7 with
            // nothing. They sit on category axis 10 and value axis 20, which cross each other.
            // catAx and valAx are inserted between each axis's axId and crossAx.
            var entries = new Dictionary<string, string> {
                { "xl/workbook.xml", "<workbook xmlns='" + Package.Main + "' xmlns:r='" + R + "'><sheets><sheet name='Data' sheetId='1' r:id='rId1'/><sheet name='More' sheetId='2' r:id='rId2'/></sheets></workbook>" },
                { "xl/_rels/workbook.xml.rels", "<Relationships xmlns='" + Rels + "'><Relationship Id='rId1' Target='" + root + "worksheets/sheet1.xml'/><Relationship Id='rId2' Target='" + root + "worksheets/sheet2.xml'/></Relationships>" },
                { "xl/sharedStrings.xml", "<sst xmlns='" + Package.Main + "'><si><t>Name</t></si><si><r><t>Ri</t></r><r><t>ch</t></r></si></sst>" },
                { "xl/worksheets/sheet1.xml", "<worksheet xmlns='" + Package.Main + "' xmlns:r='" + R + "'><dimension ref='A1:C3'/><sheetData>" + data + "</sheetData><drawing r:id='rId1'/></worksheet>" },
                { "xl/worksheets/_rels/sheet1.xml.rels", "<Relationships xmlns='" + Rels + "'><Relationship Id='rId1' Target='" + up + "drawings/drawing1.xml'/></Relationships>" },
                { "xl/drawings/drawing1.xml", "<xdr:wsDr xmlns:xdr='http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing' xmlns:a='http://schemas.openxmlformats.org/drawingml/2006/main'><xdr:" + anchor + ">" +
                    "<xdr:from><xdr:col>4</xdr:col><xdr:colOff>0</xdr:colOff><xdr:row>1</xdr:row><xdr:rowOff>0</xdr:rowOff></xdr:from>" + size +
                    "<xdr:graphicFrame><a:graphic><a:graphicData><c:chart xmlns:c='http://schemas.openxmlformats.org/drawingml/2006/chart' xmlns:r='" + R + "' r:id='rId1'/></a:graphicData></a:graphic></xdr:graphicFrame></xdr:" + anchor + "></xdr:wsDr>" },
                { "xl/drawings/_rels/drawing1.xml.rels", "<Relationships xmlns='" + Rels + "'><Relationship Id='rId1' Target='" + up + "charts/chart1.xml'/></Relationships>" },
                { "xl/charts/chart1.xml", "<c:chartSpace xmlns:c='http://schemas.openxmlformats.org/drawingml/2006/chart' xmlns:a='http://schemas.openxmlformats.org/drawingml/2006/main'><c:chart><c:plotArea>" +
                    "<c:barChart><c:barDir val='bar'/><c:grouping val='clustered'/><c:ser><c:idx val='0'/><c:val><c:numRef><c:f>Data!$C$1:$C$3</c:f></c:numRef></c:val></c:ser><c:ser><c:idx val='7'/></c:ser><c:axId val='10'/><c:axId val='20'/></c:barChart>" +
                    "<c:catAx><c:axId val='10'/>" + catAx + "<c:crossAx val='20'/></c:catAx><c:valAx><c:axId val='20'/>" + valAx + "<c:crossAx val='10'/></c:valAx></c:plotArea></c:chart></c:chartSpace>" },
            };
            // With more null, the workbook and its relationships still list sheet2.xml, but the
            // part itself is absent.
            if (more != null) entries.Add("xl/worksheets/sheet2.xml", "<worksheet xmlns='" + Package.Main + "'><dimension ref='B2'/><sheetData>" + more + "</sheetData></worksheet>");
            return Package.Write(".xlsx", entries);
        }

        /// <summary>The texts of a table's cells by row and column, repetitions spelled out.</summary>
        private static List<List<string>> Grid(XElement table) {
            var rows = new List<List<string>>();
            foreach (XElement row in table.Elements(Table + "table-row")) {
                // A missing number-columns-repeated counts as 1. A cell's text is its whole Value,
                // so several paragraphs run together.
                var cells = row.Elements(Table + "table-cell").SelectMany(c => Enumerable.Repeat(c.Value, (int?)c.Attribute(Table + "number-columns-repeated") ?? 1)).ToList();
                rows.AddRange(Enumerable.Repeat(cells, (int?)row.Attribute(Table + "number-rows-repeated") ?? 1));
            }
            return rows;
        }

        /// <summary>The style:chart-properties of the chart's axis of the given dimension.</summary>
        private static XElement AxisProperties(XDocument chart, string dimension) {
            // Single throws unless exactly one axis has the dimension, and below, exactly one
            // style has the name, so a missing or duplicated style fails the test.
            string name = (string)chart.Descendants(Chart + "axis").Single(a => (string)a.Attribute(Chart + "dimension") == dimension).Attribute(Chart + "style-name");
            return chart.Descendants(Style + "style").Single(s => (string)s.Attribute(Style + "name") == name).Element(Style + "chart-properties");
        }

        /// <summary>The chart object of an .xlsx whose chart has the given axis children.</summary>
        private static XDocument ChartObject(string catAx, string valAx) {
            return Package.Part(Package.Convert(Xlsx("", "", catAx, valAx), ".ods"), "Object 1/content.xml");
        }

        [Fact]
        public void XlsxGivesTablesWithItsCellsAndABarChartObject() {
            // A1 and B3 hold shared-string indexes 0 and 1. String 1 is two runs, "Ri" and "ch",
            // which must join to "Rich". Row 2 is absent from the input.
            string input = Xlsx(
                "<row r='1'><c r='A1' t='s'><v>0</v></c><c r='C1'><v>1.5</v></c></row><row r='3'><c r='B3' t='s'><v>1</v></c><c r='C3'><v>100</v></c></row>",
                "<row r='2'><c r='B2'><v>7</v></c></row>",
                "", "<c:scaling><c:logBase val='10'/><c:max val='1000'/></c:scaling>");
            string output = Package.Convert(input, ".ods");

            var tables = Package.Part(output, "content.xml").Descendants(Table + "table").ToList();
            Assert.Equal(new[] { "Data", "More" }, tables.Select(t => (string)t.Attribute(Table + "name")));
            var data = Grid(tables[0]);
            Assert.Equal(new[] { "Name", "", "1.5" }, data[0]);
            // Index 2 is row 3 although row 2 was never given, so the output must keep a row for
            // the gap.
            Assert.Equal(new[] { "", "Rich", "100" }, data[2]);
            Assert.Equal("7", Grid(tables[1])[1][1]);
            XElement number = tables[0].Descendants(Table + "table-cell").First(c => c.Value == "1.5");
            // A number with no t attribute must become a float cell, not a string.
            Assert.Equal("float", (string)number.Attribute(XName.Get("value-type", Package.Office)));
            XElement frame = tables[0].Element(Table + "shapes").Element(Draw + "frame");
            // The frame's x comes from the anchor's start, column 4 with no offset.
            Assert.Equal("9.032cm", (string)frame.Attribute(XName.Get("x", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0")));
            Assert.Equal("./Object 1", (string)frame.Element(Draw + "object").Attribute(XName.Get("href", "http://www.w3.org/1999/xlink")));
            // The manifest has to list the chart object's content part.
            Assert.Contains("Object 1/content.xml", Package.Part(output, "META-INF/manifest.xml").ToString());

            XDocument chart = Package.Part(output, "Object 1/content.xml");
            Assert.Equal("chart:bar", (string)chart.Descendants(Chart + "chart").Single().Attribute(Chart + "class"));
            // barDir 'bar' draws horizontal bars, which ODF states as chart:vertical true.
            Assert.Equal("true", (string)chart.Descendants(Style + "chart-properties").Single(p => p.Attribute(Chart + "vertical") != null).Attribute(Chart + "vertical"));
            XElement y = AxisProperties(chart, "y");
            // The value axis becomes dimension y, and its logBase and max come through as
            // logarithmic and maximum.
            Assert.Equal("true", (string)y.Attribute(Chart + "logarithmic"));
            Assert.Equal("1000", (string)y.Attribute(Chart + "maximum"));
            var colours = chart.Descendants(Style + "graphic-properties").Select(g => (string)g.Attribute(Draw + "fill-color"));
            // One fill colour per series, in series order, for idx 0 and idx 7.
            Assert.Equal(new[] { "#345b89", "#8b3533" }, colours);
            // The dollar signs are dropped, and the sheet name goes before each end of the range.
            Assert.Equal("Data.C1:Data.C3", (string)chart.Descendants(Chart + "series").First().Attribute(Chart + "values-cell-range-address"));
        }

        [Fact]
        public void AbsoluteTargetsAndAOneCellAnchorGiveTheTablesAndTheChart() {
            // Root-absolute targets and a one-cell anchor must give the same tables and chart as
            // relative targets do.
            string output = Package.Convert(Xlsx("<row r='1'><c r='A1' t='s'><v>0</v></c></row>", "<row r='2'><c r='B2'><v>7</v></c></row>", "", "", true), ".ods");

            var tables = Package.Part(output, "content.xml").Descendants(Table + "table").ToList();
            Assert.Equal(new[] { "Name" }, Grid(tables[0])[0]);
            Assert.Equal("7", Grid(tables[1])[1][1]);
            XElement frame = tables[0].Element(Table + "shapes").Element(Draw + "frame");
            // Width and height are 5400000 and 2700000 EMUs divided by 360000. x equals the
            // two-cell case because both anchors start at column 4.
            Assert.Equal(new[] { "15cm", "7.5cm", "9.032cm" }, new[] { "width", "height", "x" }.Select(a => (string)frame.Attribute(XName.Get(a, "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0"))));
            Assert.Equal("chart:bar", (string)Package.Part(output, "Object 1/content.xml").Descendants(Chart + "chart").Single().Attribute(Chart + "class"));
        }

        [Fact]
        public void MissingSheetPartLeavesOutOnlyItsTable() {
            // Sheet "More" has no part, and A1 names shared string 9 while only indexes 0 and 1
            // exist.
            string output = Package.Convert(Xlsx("<row r='1'><c r='A1' t='s'><v>9</v></c><c r='B1'><v>2</v></c></row>", null, "", ""), ".ods");

            var tables = Package.Part(output, "content.xml").Descendants(Table + "table").ToList();
            Assert.Equal("Data", (string)Assert.Single(tables).Attribute(Table + "name"));
            // The out-of-range string index leaves A1 empty, while B1 keeps its number.
            Assert.Equal(new[] { "", "2" }, Grid(tables[0])[0]);
        }

        /// <summary>
        /// rot is in 60000ths of a degree, so -2700000 is -45 and 5400000 is 90. The expected
        /// angles are these negated and brought into 0 to 359. Only vert='vert' adds the
        /// top-to-bottom direction.
        /// </summary>
        [Theory]
        [InlineData("rot='-2700000' vert='horz'", "45", null)]
        [InlineData("rot='5400000' vert='vert'", "270", "ttb")]
        [InlineData("rot='0'", "0", null)]
        public void AxisRotationAndDirectionComeFromBodyPr(string bodyPr, string angle, string direction) {
            XElement x = AxisProperties(ChartObject("<c:txPr><a:bodyPr " + bodyPr + "/></c:txPr>", ""), "x");
            Assert.Equal(angle, (string)x.Attribute(Style + "rotation-angle"));
            Assert.Equal(direction, (string)x.Attribute(Style + "direction"));
        }

        /// <summary>
        /// cross sets both inner and outer, in sets only inner, and out sets only outer. A major
        /// mark of none writes both major flags as false, while a minor mark of none writes no
        /// minor flags at all.
        /// </summary>
        [Theory]
        [InlineData("cross", "none", "true", "true", null, null)]
        [InlineData("in", "out", "true", "false", "false", "true")]
        [InlineData("none", "in", "false", "false", "true", "false")]
        public void TickMarksGiveInnerAndOuterFlags(string major, string minor, string majorInner, string majorOuter, string minorInner, string minorOuter) {
            XElement y = AxisProperties(ChartObject("", "<c:majorTickMark val='" + major + "'/><c:minorTickMark val='" + minor + "'/>"), "y");
            Assert.Equal(new[] { majorInner, majorOuter, minorInner, minorOuter },
                new[] { "tick-marks-major-inner", "tick-marks-major-outer", "tick-marks-minor-inner", "tick-marks-minor-outer" }.Select(a => (string)y.Attribute(Chart + a)));
        }

        /// <summary>
        /// The divisor is the major interval over the minor unit: 10 / 2 = 5. With no majorUnit the
        /// maximum takes its place, 100 / 5 = 20, and no interval-major is written. A majorUnit
        /// without val gives an empty interval-major and no divisor.
        /// </summary>
        [Theory]
        [InlineData("<c:majorUnit val='10'/><c:minorUnit val='2'/>", "10", "5")]
        [InlineData("<c:scaling><c:max val='100'/></c:scaling><c:minorUnit val='5'/>", null, "20")]
        [InlineData("<c:majorUnit/><c:minorUnit val='2'/>", "", null)]
        public void IntervalDivisorIsMajorUnitOrMaximumOverMinorUnit(string units, string major, string divisor) {
            XElement y = AxisProperties(ChartObject("", units), "y");
            Assert.Equal(major, (string)y.Attribute(Chart + "interval-major"));
            Assert.Equal(divisor, (string)y.Attribute(Chart + "interval-minor-divisor"));
        }
    }
}
