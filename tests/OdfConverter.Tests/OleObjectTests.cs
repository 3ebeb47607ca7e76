/*
 * Converts .ods files whose frames hold an embedded object to .xlsx, and checks how each object
 * becomes an OLE object. The checks cover the sheet's oleObjects entry and legacyDrawing, the
 * embedded package stored as its own part, and its VML shape. Ods builds the input with one
 * embedded text document, Object 1, and returns the converted path. Frame wraps content in a
 * draw:frame of fixed place and size. Shape ids count from 1024 times the sheet number, so the
 * first frame of sheet 1 is 1025.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace OdfConverter.Tests {
    public class OleObjectTests {
        private static readonly XNamespace Main = Package.Main;
        private static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private static readonly XNamespace V = "urn:schemas-microsoft-com:vml";

        /// <summary>
        /// Declares every prefix the table and object markup use, since the strings spliced into
        /// the roots rely on them.
        /// </summary>
        private const string Namespaces = " xmlns:office='" + Package.Office + "' xmlns:table='" + Package.Table +
            "' xmlns:text='urn:oasis:names:tc:opendocument:xmlns:text:1.0' xmlns:draw='urn:oasis:names:tc:opendocument:xmlns:drawing:1.0'" +
            " xmlns:svg='urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0' xmlns:xlink='http://www.w3.org/1999/xlink' xmlns:dc='http://purl.org/dc/elements/1.1/'";

        /// <summary>An .ods of the given tables with an embedded text document "Object 1" (as the manifest lists it).</summary>
        private static string Ods(string tables) {
            // The manifest gives Object 1 a text media type, and the object is expected to come
            // out with a Writer progId.
            return Package.Convert(Package.Write(".ods", new Dictionary<string, string> {
                { "mimetype", "application/vnd.oasis.opendocument.spreadsheet" },
                { "content.xml", "<office:document-content" + Namespaces + "><office:body><office:spreadsheet>" + tables + "</office:spreadsheet></office:body></office:document-content>" },
                { "Object 1/content.xml", "<office:document-content" + Namespaces + "><office:body><office:text><text:p>Embedded</text:p></office:text></office:body></office:document-content>" },
                { "META-INF/manifest.xml", "<manifest:manifest xmlns:manifest='urn:oasis:names:tc:opendocument:xmlns:manifest:1.0'>" +
                    "<manifest:file-entry manifest:full-path='Object 1/' manifest:media-type='application/vnd.oasis.opendocument.text'/></manifest:manifest>" },
            }), ".xlsx");
        }

        private static string Frame(string content) {
            // svg:x and svg:y reappear as the VML shape's margin-left and margin-top; width and
            // height carry over unchanged.
            return "<draw:frame svg:x='1cm' svg:y='2cm' svg:width='4cm' svg:height='3cm'>" + content + "</draw:frame>";
        }

        private const string Object = "<draw:object xlink:href='./Object 1'/>";

        [Fact]
        public void AnEmbeddedObjectBecomesAnOleObjectWithItsPackageAndShape() {
            string xlsx = Ods("<table:table table:name='S'><table:shapes>" + Frame(Object) + "</table:shapes><table:table-row><table:table-cell/></table:table-row></table:table>");
            XElement sheet = Package.Part(xlsx, "xl/worksheets/sheet1.xml").Root;
            XElement ole = sheet.Element(Main + "oleObjects").Element(Main + "oleObject");
            Assert.Equal("opendocument.WriterDocument.1", (string)ole.Attribute("progId"));
            // The object is the first frame of sheet 1, so 1024 + 1 = 1025.
            Assert.Equal("1025", (string)ole.Attribute("shapeId"));
            Assert.Equal("rIdVmlDrawing", (string)sheet.Element(Main + "legacyDrawing").Attribute(R + "id"));
            XElement relationship = Package.Part(xlsx, "xl/worksheets/_rels/sheet1.xml.rels").Root.Elements()
                .Single(r => (string)r.Attribute("Id") == (string)ole.Attribute(R + "id"));
            // The target begins with "../", relative to xl/worksheets. Dropping those three
            // characters and prepending xl/ gives the part's path in the package, which also needs
            // a content type.
            string part = "xl/" + ((string)relationship.Attribute("Target")).Substring(3);
            Assert.Contains(Package.Part(xlsx, "[Content_Types].xml").Root.Elements(), o => (string)o.Attribute("PartName") == "/" + part);
            // The embedded part is itself a zip package. Its first entry must be mimetype, whose
            // text must equal the media type exactly.
            using (ZipArchive zip = ZipFile.OpenRead(xlsx))
            using (ZipArchive embedded = new ZipArchive(zip.GetEntry(part).Open())) {
                Assert.Equal("mimetype", embedded.Entries[0].FullName);
                using (StreamReader reader = new StreamReader(embedded.GetEntry("mimetype").Open())) Assert.Equal("application/vnd.oasis.opendocument.text", reader.ReadToEnd());
                using (StreamReader reader = new StreamReader(embedded.GetEntry("content.xml").Open())) Assert.Contains("Embedded", reader.ReadToEnd());
                Assert.NotNull(embedded.GetEntry("META-INF/manifest.xml"));
            }
            XElement shape = Package.Part(xlsx, "xl/drawings/vmlDrawing1.vml").Root.Element(V + "shape");
            Assert.Equal("_x0000_s1025", (string)shape.Attribute("id"));
            Assert.Equal("position:absolute;margin-left:1cm;margin-top:2cm;width:4cm;height:3cm", (string)shape.Attribute("style"));
        }

        /// <summary>
        /// On sheet 2, objects are numbered by their place among the frames (an image before one
        /// counts), their shape ids come from block 2, the objects after the first come with it
        /// (not the images between them), and a note's shape takes the next free id of the block.
        /// </summary>
        [Fact]
        public void ShapeIdsFollowTheSheetBlockAndNotesComeAfterTheObjects() {
            // Sheet A is empty so that the checked sheet is number 2. On B the frames run image,
            // object, image, object, and one cell holds a note.
            string xlsx = Ods("<table:table table:name='A'/><table:table table:name='B'><table:shapes>" + Frame("<draw:image xlink:href='p.png'/>") + Frame(Object) + Frame("<draw:image xlink:href='q.png'/>") + Frame(Object) + "</table:shapes>" +
                "<table:table-row><table:table-cell><office:annotation><text:p>n</text:p></office:annotation></table:table-cell></table:table-row></table:table>");
            XElement[] objects = Package.Part(xlsx, "xl/worksheets/sheet2.xml").Root.Element(Main + "oleObjects").Elements().ToArray();
            // The objects are frames 2 and 4, so 2048 + 2 = 2050 and 2048 + 4 = 2052.
            Assert.Equal(new[] { "2050", "2052" }, objects.Select(o => (string)o.Attribute("shapeId")));
            // The link carries the same place number in brackets.
            Assert.Equal(new[] { "[2]!''''", "[4]!''''" }, objects.Select(o => (string)o.Attribute("link")));
            XElement drawing = Package.Part(xlsx, "xl/drawings/vmlDrawing2.vml").Root;
            // The idmap data gives the block number, 2 for the second sheet.
            Assert.Equal("2", (string)drawing.Descendants().Single(e => e.Name.LocalName == "idmap").Attribute("data"));
            // The images get no VML shape, and the note takes 2053, the next id after the last
            // object.
            Assert.Equal(new[] { "_x0000_s2050", "_x0000_s2052", "_x0000_s2053" }, drawing.Elements(V + "shape").Select(s => (string)s.Attribute("id")));
        }
    }
}
