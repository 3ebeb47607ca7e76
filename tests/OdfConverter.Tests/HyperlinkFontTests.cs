using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace OdfConverter.Tests {
    public class HyperlinkFontTests {
        private static readonly XNamespace Main = Package.Main;

        private static string Cell(string style, string paragraph) {
            return "<table:table-cell" + (style == null ? "" : " table:style-name='" + style + "'") + " office:value-type='string'>" + paragraph + "</table:table-cell>";
        }

        [Fact]
        public void EachLinkInACellAddsAnUnderlinedFontAfterTheStyleFonts() {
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
            Assert.Equal(all.Length.ToString(), (string)fonts.Attribute("count"));
            // The default font and ce1's come first, so the cells keep their fontIds.
            Assert.Equal(5, all.Length);
            Assert.Null(all[1].Element(Main + "u"));
            Assert.Equal("1", (string)Package.Part(output, "xl/styles.xml").Root.Element(Main + "cellXfs").Elements().ElementAt(1).Attribute("fontId"));
            // The link in a ce1 cell keeps ce1's font; a cell without a style gets the default link font, once per link.
            Assert.Equal(new[] { "b", "u", "sz", "color" }, all[2].Elements().Select(e => e.Name.LocalName));
            Assert.Equal("12", (string)all[2].Element(Main + "sz").Attribute("val"));
            foreach (XElement link in all.Skip(2)) {
                Assert.Equal("single", (string)link.Element(Main + "u").Attribute("val"));
                Assert.Equal("10", (string)link.Element(Main + "color").Attribute("theme"));
            }
            Assert.Equal("Calibri", (string)all[3].Element(Main + "name").Attribute("val"));
            Assert.Equal(all[3].ToString(), all[4].ToString());
        }
    }
}
