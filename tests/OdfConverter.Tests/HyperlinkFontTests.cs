/*
 * Checks what cell hyperlinks and drawing frames become in the .xlsx output. The first test counts
 * the fonts each link adds to the styles part. The second checks the sheet hyperlink elements,
 * their relationships and their internal locations. The third checks the fills written for frames
 * from their graphic styles. Each test builds its input parts as strings through Package.Write,
 * converts them with Package.Convert and reads the resulting parts back with Package.Part.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace OdfConverter.Tests {
    public class HyperlinkFontTests {
        private static readonly XNamespace Main = Package.Main;

        /// <summary>
        /// A null style leaves the cell without a style-name; paragraph is pasted inside the cell
        /// as given.
        /// </summary>
        private static string Cell(string style, string paragraph) {
            return "<table:table-cell" + (style == null ? "" : " table:style-name='" + style + "'") + " office:value-type='string'>" + paragraph + "</table:table-cell>";
        }

        [Fact]
        public void EachLinkInACellAddsAnUnderlinedFontAfterTheStyleFonts() {
            // ce1 is bold at 12pt. The first cell has one link and style ce1, the second two links
            // and no style, and the third style ce1 and no link.
            string input = Package.Write(".ods", new Dictionary<string, string> {
                { "mimetype", "application/vnd.oasis.opendocument.spreadsheet" },
                { "content.xml", "<office:document-content xmlns:office='" + Package.Office + "' xmlns:table='" + Package.Table +
                    "' xmlns:text='urn:oasis:names:tc:opendocument:xmlns:text:1.0' xmlns:style='urn:oasis:names:tc:opendocument:xmlns:style:1.0'" +
                    " xmlns:fo='urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0' xmlns:xlink='http://www.w3.org/1999/xlink' office:version='1.2'>" +
                    "<office:automatic-styles><style:style style:name='ce1' style:family='table-cell'><style:text-properties fo:font-weight='bold' fo:font-size='12pt'/></style:style></office:automatic-styles>" +
                    "<office:body><office:spreadsheet><table:table table:name='T'><table:table-row>" +
                    Cell("ce1", "<text:p>go <text:a xlink:href='http://a.example/'>here</text:a></text:p>") +
                    Cell(null, "<text:p><text:a xlink:href='http://b.example/'>b</text:a> and <text:a xlink:href='http://c.example/'>c</text:a></text:p>") +
                    Cell("ce1", "<text:p>no link</text:p>") +
                    "</table:table-row></table:table></office:spreadsheet></office:body></office:document-content>" },
            });
            string output = Package.Convert(input, ".xlsx");

            XElement fonts = Package.Part(output, "xl/styles.xml").Root.Element(Main + "fonts");
            XElement[] all = fonts.Elements(Main + "font").ToArray();
            // The count attribute must equal the number of font elements.
            Assert.Equal(all.Length.ToString(), (string)fonts.Attribute("count"));
            // The default font and ce1's come first, so the cells keep their fontIds.
            Assert.Equal(5, all.Length);
            // ce1's own font, at index 1, is not underlined; only the added link fonts are.
            Assert.Null(all[1].Element(Main + "u"));
            Assert.Equal("1", (string)Package.Part(output, "xl/styles.xml").Root.Element(Main + "cellXfs").Elements().ElementAt(1).Attribute("fontId"));
            // The link in a ce1 cell keeps ce1's font; a cell without a style gets the default link font, once per link.
            Assert.Equal(new[] { "b", "u", "sz", "color" }, all[2].Elements().Select(e => e.Name.LocalName));
            // The link font copies ce1's size of 12.
            Assert.Equal("12", (string)all[2].Element(Main + "sz").Attribute("val"));
            // Every link font, from index 2 on, is underlined "single" and uses theme colour 10.
            foreach (XElement link in all.Skip(2)) {
                Assert.Equal("single", (string)link.Element(Main + "u").Attribute("val"));
                Assert.Equal("10", (string)link.Element(Main + "color").Attribute("theme"));
            }
            // The unstyled cell's two links each add their own font, identical to each other,
            // rather than sharing one.
            Assert.Equal("Calibri", (string)all[3].Element(Main + "name").Attribute("val"));
            Assert.Equal(all[3].ToString(), all[4].ToString());
        }

        private static readonly XNamespace Relationships = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private static readonly XNamespace PackageRelationships = "http://schemas.openxmlformats.org/package/2006/relationships";
        private static readonly XNamespace Drawing = "http://schemas.openxmlformats.org/drawingml/2006/main";

        /// <summary>
        /// href is pasted into a single-quoted attribute as it stands, so it must escape its own
        /// quotes, as the target with &amp;apos; does.
        /// </summary>
        private static string Link(string href, string text) {
            return "<text:p><text:a xlink:href='" + href + "'>" + text + "</text:a></text:p>";
        }

        [Fact]
        public void LinkedCellsGiveTheSheetHyperlinksWithExternalRelationshipsOrLocations() {
            // Two repeated plain rows put the links on row 3. The cell repeated over two columns
            // links to the same external target as A3, and the target on sheet U points back to
            // sheet T.
            string input = Package.Write(".ods", new Dictionary<string, string> {
                { "mimetype", "application/vnd.oasis.opendocument.spreadsheet" },
                { "content.xml", "<office:document-content xmlns:office='" + Package.Office + "' xmlns:table='" + Package.Table +
                    "' xmlns:text='urn:oasis:names:tc:opendocument:xmlns:text:1.0' xmlns:xlink='http://www.w3.org/1999/xlink' office:version='1.2'>" +
                    "<office:body><office:spreadsheet><table:table table:name='T'>" +
                    "<table:table-row table:number-rows-repeated='2'>" + Cell(null, "<text:p>plain</text:p>") + "</table:table-row><table:table-row>" +
                    Cell(null, Link("http://a.example/x y&lt;z&gt;", "a")) + Cell(null, Link("#&apos;My Sheet&apos;.B3", "in")) +
                    "<table:table-cell table:number-columns-repeated='2' office:value-type='string'>" + Link("http://a.example/x y&lt;z&gt;", "again") + "</table:table-cell>" +
                    "</table:table-row></table:table><table:table table:name='U'><table:table-row>" + Cell(null, Link("#T.A1", "back")) +
                    "</table:table-row></table:table></office:spreadsheet></office:body></office:document-content>" },
            });
            string output = Package.Convert(input, ".xlsx");

            XElement sheet = Package.Part(output, "xl/worksheets/sheet1.xml").Root;
            XElement[] links = sheet.Element(Main + "hyperlinks").Elements(Main + "hyperlink").ToArray();
            // The repeated cell gives one hyperlink over the range C3:D3, not one per column.
            Assert.Equal(new[] { "A3", "B3", "C3:D3" }, links.Select(l => (string)l.Attribute("ref")));
            Assert.Equal("'My Sheet'!B3", (string)links[1].Attribute("location"));
            // Both links to the same target share the one external relationship.
            string id = (string)links[0].Attribute(Relationships + "id");
            Assert.Equal(id, (string)links[2].Attribute(Relationships + "id"));
            XElement relationship = Package.Part(output, "xl/worksheets/_rels/sheet1.xml.rels").Root.Elements(PackageRelationships + "Relationship").Single();
            Assert.Equal(id, (string)relationship.Attribute("Id"));
            // The external target is stored with its space removed and the angle brackets
            // percent-encoded.
            Assert.Equal("http://a.example/xy%3Cz%3E", (string)relationship.Attribute("Target"));
            Assert.Equal("External", (string)relationship.Attribute("TargetMode"));
            // A target starting with # is an internal link: "Sheet.Cell" becomes "Sheet!Cell" in
            // location, with quotes kept for a name that holds a space.
            Assert.Equal("T!A1", (string)Package.Part(output, "xl/worksheets/sheet2.xml").Root.Element(Main + "hyperlinks").Element(Main + "hyperlink").Attribute("location"));
            // Sheet 2 has only an internal link, so it gets no relationships part.
            using (var zip = System.IO.Compression.ZipFile.OpenRead(output)) Assert.Null(zip.GetEntry("xl/worksheets/_rels/sheet2.xml.rels"));
        }

        [Fact]
        public void FramesTakeTheFillOfTheirGraphicStyle() {
            string draw = "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0";
            // Three frames: gr1 with a solid fill, gr2 with a gradient fill, and one with no
            // style.
            string frames = "<draw:frame draw:style-name='gr1' svg:width='2cm' svg:height='1cm' svg:x='0cm' svg:y='0cm'/>" +
                "<draw:frame draw:style-name='gr2' svg:width='2cm' svg:height='1cm' svg:x='3cm' svg:y='0cm'/><draw:frame svg:width='2cm' svg:height='1cm' svg:x='6cm' svg:y='0cm'/>";
            // The gradient is defined by name in styles.xml and reached from gr2 through
            // draw:fill-gradient-name.
            string input = Package.Write(".ods", new Dictionary<string, string> {
                { "mimetype", "application/vnd.oasis.opendocument.spreadsheet" },
                { "styles.xml", "<office:document-styles xmlns:office='" + Package.Office + "' xmlns:draw='" + draw + "'><office:styles>" +
                    "<draw:gradient draw:name='g' draw:style='radial' draw:cx='0%' draw:cy='0%' draw:start-color='#ff0000' draw:end-color='#0000ff'/></office:styles></office:document-styles>" },
                { "content.xml", "<office:document-content xmlns:office='" + Package.Office + "' xmlns:table='" + Package.Table + "' xmlns:draw='" + draw +
                    "' xmlns:style='urn:oasis:names:tc:opendocument:xmlns:style:1.0' xmlns:svg='urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0' office:version='1.2'><office:automatic-styles>" +
                    "<style:style style:name='gr1' style:family='graphic'><style:graphic-properties draw:fill='solid' draw:fill-color='#00ff00' draw:opacity='40%'/></style:style>" +
                    "<style:style style:name='gr2' style:family='graphic'><style:graphic-properties draw:fill='gradient' draw:fill-gradient-name='g'/></style:style></office:automatic-styles>" +
                    "<office:body><office:spreadsheet><table:table table:name='T'><table:table-row><table:table-cell>" + frames +
                    "</table:table-cell></table:table-row></table:table></office:spreadsheet></office:body></office:document-content>" },
            });
            string output = Package.Convert(input, ".xlsx");

            XElement[] shapes = Package.Part(output, "xl/drawings/drawing1.xml").Root.Descendants("{http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing}spPr").ToArray();
            XElement solid = shapes[0].Element(Drawing + "solidFill").Element(Drawing + "srgbClr");
            Assert.Equal("00FF00", (string)solid.Attribute("val"));
            // An opacity of 40% becomes alpha 40000, the percentage times 1000.
            Assert.Equal("40000", (string)solid.Element(Drawing + "alpha").Attribute("val"));
            // A radial gradient runs from the end colour at its focus (the top left corner for 0%/0%) to the start colour.
            XElement gradient = shapes[1].Element(Drawing + "gradFill");
            Assert.Equal(new[] { "0000FF", "FF0000" }, gradient.Descendants(Drawing + "srgbClr").Select(c => (string)c.Attribute("val")));
            XElement focus = gradient.Element(Drawing + "path").Element(Drawing + "fillToRect");
            // Only the right and bottom values appear, each 100000, that is 100%; left and top are
            // absent.
            Assert.Equal(new[] { "r=\"100000\"", "b=\"100000\"" }, focus.Attributes().Where(a => !a.IsNamespaceDeclaration).Select(a => a.ToString()));
            // A frame without a graphic style gets only its preset geometry and no fill element.
            Assert.Equal(new[] { "prstGeom" }, shapes[2].Elements().Select(e => e.Name.LocalName));
        }
    }
}
