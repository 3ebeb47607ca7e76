/*
 * Converts hand-built .ods packages to .xlsx and checks the document properties and the parts
 * attached to each sheet. Ods takes optional meta.xml and styles.xml content, and a null leaves
 * that part out, which is how the tests reach the cases without them. meta.xml feeds core.xml,
 * app.xml and custom.xml, with user-defined fields sorted among them by name. Notes, drawings and
 * tracked changes each bring their own parts and relationships, and a table style's master page
 * gives the sheet's headerFooter. Targets and HasPart read the output's package structure back.
 */
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace OdfConverter.Tests {
    public class PropertiesTests {
        private static readonly XNamespace Cp = "http://schemas.openxmlformats.org/package/2006/metadata/core-properties";
        private static readonly XNamespace Dc = "http://purl.org/dc/elements/1.1/";
        private static readonly XNamespace Custom = "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties";
        private static readonly XNamespace App = "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties";
        private static readonly XNamespace Main = Package.Main;
        private static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private static readonly XNamespace X = "urn:schemas-microsoft-com:office:excel";

        /// <summary>
        /// Shared by content.xml and styles.xml; content.xml adds dc, draw and svg on top of these.
        /// </summary>
        private const string Namespaces = " xmlns:office='" + Package.Office + "' xmlns:table='" + Package.Table +
            "' xmlns:text='urn:oasis:names:tc:opendocument:xmlns:text:1.0' xmlns:style='urn:oasis:names:tc:opendocument:xmlns:style:1.0'";

        /// <summary>
        /// An .ods whose office:spreadsheet holds spreadsheet (one empty sheet by default) and, unless
        /// meta is null, a meta.xml whose office:meta holds meta; unless masterStyles is null, the
        /// table styles tableStyles and a styles.xml whose office:master-styles holds masterStyles.
        /// </summary>
        private static string Ods(string meta, string spreadsheet = "<table:table table:name='S'/>", string tableStyles = "", string masterStyles = null) {
            // Automatic styles come before office:body, so a table's style-name can resolve to the
            // tableStyles given.
            var entries = new Dictionary<string, string> {
                { "mimetype", "application/vnd.oasis.opendocument.spreadsheet" },
                { "content.xml", "<office:document-content" + Namespaces + " xmlns:dc='http://purl.org/dc/elements/1.1/'" +
                    " xmlns:draw='urn:oasis:names:tc:opendocument:xmlns:drawing:1.0' xmlns:svg='urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0'>" +
                    "<office:automatic-styles>" + tableStyles + "</office:automatic-styles>" +
                    "<office:body><office:spreadsheet>" + spreadsheet + "</office:spreadsheet></office:body></office:document-content>" },
            };
            // styles.xml is written only with masterStyles, so table styles pointing at master
            // pages take effect only together with it.
            if (masterStyles != null) {
                entries.Add("styles.xml", "<office:document-styles" + Namespaces + "><office:master-styles>" + masterStyles + "</office:master-styles></office:document-styles>");
            }
            if (meta != null) {
                entries.Add("meta.xml", "<office:document-meta xmlns:office='" + Package.Office + "' xmlns:meta='urn:oasis:names:tc:opendocument:xmlns:meta:1.0'" +
                    " xmlns:dc='http://purl.org/dc/elements/1.1/'><office:meta>" + meta + "</office:meta></office:document-meta>");
            }
            return Package.Convert(Package.Write(".ods", entries), ".xlsx");
        }

        private static string Field(string name, string value, string type = null) {
            // With no type, the field carries no value-type attribute.
            return "<meta:user-defined meta:name='" + name + "'" + (type == null ? "" : " meta:value-type='" + type + "'") + ">" + value + "</meta:user-defined>";
        }

        private static bool HasPart(string package, string name) {
            using (ZipArchive zip = ZipFile.OpenRead(package)) return zip.GetEntry(name) != null;
        }

        /// <summary>The targets of a relationships part, by id.</summary>
        private static Dictionary<string, string> Targets(string package, string name) {
            // ToDictionary throws on two relationships with the same Id, so duplicate ids fail the
            // test.
            return Package.Part(package, name).Root.Elements().ToDictionary(r => (string)r.Attribute("Id"), r => (string)r.Attribute("Target"));
        }

        private static string Cell(string content) {
            return "<table:table-cell office:value-type='string'>" + content + "</table:table-cell>";
        }

        [Fact]
        public void OdsGivesPropertiesCommentsDrawingsAndRevisionRelationships() {
            // Company has a place in app.xml, so only Project should reach custom.xml. The tracked
            // change is one row insertion in the first table.
            string output = Ods("<dc:title>Parts</dc:title><meta:initial-creator>Ann</meta:initial-creator><meta:keyword>report</meta:keyword>" +
                Field("Company", "Acme") + Field("Project", "Apollo"),
                "<table:tracked-changes><table:insertion table:id='c1' table:type='row' table:position='3' table:count='1' table:table='0'>" +
                "<office:change-info><dc:creator>Bob</dc:creator><dc:date>2024-05-02T11:00:00</dc:date></office:change-info></table:insertion></table:tracked-changes>" +
                "<table:table table:name='Data'><table:shapes><draw:frame draw:name='Box' svg:x='1cm' svg:y='2cm' svg:width='3cm' svg:height='1cm'>" +
                "<draw:text-box><text:p>Hello</text:p></draw:text-box></draw:frame></table:shapes>" +
                "<table:table-row>" + Cell("<text:p>Name</text:p>") + Cell("<text:p>Value</text:p>") + "</table:table-row>" +
                "<table:table-row>" + Cell("<text:p>a</text:p>") + Cell("<office:annotation><dc:creator>Ann</dc:creator><text:p>Check this</text:p></office:annotation><text:p>one</text:p>") + "</table:table-row>" +
                "<table:table-row>" + Cell("<text:p>b</text:p>") + Cell("<text:p>two</text:p>") + "</table:table-row></table:table>" +
                "<table:data-pilot-tables><table:data-pilot-table table:name='P' table:target-range-address='Data.D1:E4'>" +
                "<table:source-cell-range table:cell-range-address='Data.A1:B3'/><table:data-pilot-field table:source-field-name='Name' table:orientation='row'/>" +
                "</table:data-pilot-table></table:data-pilot-tables>");

            Assert.Equal("Acme", (string)Package.Part(output, "docProps/app.xml").Root.Element(App + "Company"));
            XElement core = Package.Part(output, "docProps/core.xml").Root;
            // meta:initial-creator, not dc:creator, fills core's dc:creator.
            Assert.Equal(new[] { "Parts", "Ann" }, new[] { (string)core.Element(Dc + "title"), (string)core.Element(Dc + "creator") });
            Assert.Equal(new[] { "Project" }, Package.Part(output, "docProps/custom.xml").Root.Elements().Select(p => (string)p.Attribute("name")));
            Assert.Contains("docProps/app.xml", Targets(output, "_rels/.rels").Values);

            // The sheet refers to its drawing and to its notes' VML drawing; the comments part holds
            // the note at B2 and the VML drawing its shape there (zero-based row and column).
            XElement sheet = Package.Part(output, "xl/worksheets/sheet1.xml").Root;
            // Relationship ids are read from the sheet rather than assumed; only the comments
            // relationship has a fixed id, rIdComments.
            var sheetTargets = Targets(output, "xl/worksheets/_rels/sheet1.xml.rels");
            Assert.Equal("../drawings/drawing1.xml", sheetTargets[(string)sheet.Element(Main + "drawing").Attribute(R + "id")]);
            Assert.Equal("../drawings/vmlDrawing1.vml", sheetTargets[(string)sheet.Element(Main + "legacyDrawing").Attribute(R + "id")]);
            Assert.Equal("../comments1.xml", sheetTargets["rIdComments"]);
            XElement comment = Package.Part(output, "xl/comments1.xml").Descendants(Main + "comment").Single();
            // The annotation sits in the second cell of the second row, hence B2.
            Assert.Equal("B2=Check this", (string)comment.Attribute("ref") + "=" + comment.Value);
            XElement note = Package.Part(output, "xl/drawings/vmlDrawing1.vml").Descendants(X + "ClientData").Single();
            // B2 is row 1, column 1 when counted from zero.
            Assert.Equal(new[] { "1", "1" }, new[] { (string)note.Element(X + "Row"), (string)note.Element(X + "Column") });
            Assert.Contains("Box", Package.Part(output, "xl/drawings/drawing1.xml").ToString());
            string types = Package.Part(output, "[Content_Types].xml").ToString();
            Assert.All(new[] { "/docProps/app.xml", "/xl/comments1.xml", "/xl/drawings/vmlDrawing1.vml", "/xl/drawings/drawing1.xml" }, part => Assert.Contains(part, types));
            // The note's marks leave the sheet; the data pilot's source range stays ordinary cells.
            Assert.DoesNotContain("post-processings", sheet.ToString());
            // Three rows of two cells give 6, so the data pilot's target range D1:E4 must add no
            // cells.
            Assert.Equal(6, sheet.Descendants(Main + "c").Count());

            // The revision headers name their logs through their relationships.
            string header = (string)Package.Part(output, "xl/revisions/revisionHeaders.xml").Descendants(Main + "header").Single().Attribute(R + "id");
            // The header's r:id is both the key into its relationships and part of the log's file
            // name, so an id X must lead to revisionLogX.xml.
            Assert.Equal("revisionLog" + header + ".xml", Targets(output, "xl/revisions/_rels/revisionHeaders.xml.rels")[header]);
        }

        [Fact]
        public void NoteOnAnEmptyRowKeepsItsShapeAndPlainSheetsGetNoSheetParts() {
            // Sheet A's note is in the second cell of the only row, whose first cell is empty.
            // Sheet B has one plain string cell and nothing else.
            string output = Ods(null, "<table:table table:name='A'><table:table-row><table:table-cell/>" +
                "<table:table-cell><office:annotation><text:p>alone</text:p></office:annotation></table:table-cell></table:table-row></table:table>" +
                "<table:table table:name='B'><table:table-row>" + Cell("<text:p>x</text:p>") + "</table:table-row></table:table>");

            XElement note = Package.Part(output, "xl/drawings/vmlDrawing1.vml").Descendants(X + "ClientData").Single();
            // Row 0, column 1 matches the comment's B1 below.
            Assert.Equal(new[] { "0", "1" }, new[] { (string)note.Element(X + "Row"), (string)note.Element(X + "Column") });
            Assert.Equal("B1", (string)Package.Part(output, "xl/comments1.xml").Descendants(Main + "comment").Single().Attribute("ref"));
            XElement plain = Package.Part(output, "xl/worksheets/sheet2.xml").Root;
            Assert.Null(plain.Element(Main + "legacyDrawing"));
            Assert.Null(plain.Element(Main + "drawing"));
            // A sheet with no drawings or notes gets no relationships part at all.
            Assert.False(HasPart(output, "xl/worksheets/_rels/sheet2.xml.rels"));
        }

        [Fact]
        public void MetaGivesCorePropertiesAndCustomFields() {
            // generator and printed-by have no core property. Two keywords and two authors test
            // the joining and the split of first and last author.
            string output = Ods("<meta:generator>Writer/1</meta:generator><dc:title>Parts</dc:title><dc:creator>Bob</dc:creator>" +
                "<meta:initial-creator>Ann</meta:initial-creator><meta:keyword>alpha</meta:keyword><meta:keyword>beta</meta:keyword>" +
                "<dc:date>2024-02-03T04:05:06.789</dc:date><meta:printed-by>P</meta:printed-by>" + Field("Company", "Acme") + Field("Project", "Apollo"));

            XElement core = Package.Part(output, "docProps/core.xml").Root;
            Assert.Equal("Parts", (string)core.Element(Dc + "title"));
            // ODF's dc:creator is the last author; the first author is meta:initial-creator.
            Assert.Equal("Bob", (string)core.Element(Cp + "lastModifiedBy"));
            Assert.Equal("Ann", (string)core.Element(Dc + "creator"));
            // Keywords are joined with a comma and a space, in document order.
            Assert.Equal("alpha, beta", (string)core.Element(Cp + "keywords"));
            // Fractional seconds are dropped, and a Z marks the time as UTC.
            Assert.Equal("2024-02-03T04:05:06Z", (string)core.Element((XNamespace)"http://purl.org/dc/terms/" + "modified"));
            // Fields and meta elements without a core property leave no text behind.
            Assert.Empty(core.Nodes().OfType<XText>());
            // Company went to app.xml, so its value must not appear in core.
            Assert.DoesNotContain("Acme", core.ToString());

            var properties = Package.Part(output, "docProps/custom.xml").Root.Elements(Custom + "property").ToList();
            Assert.Equal(new[] { "Project=Apollo" }, properties.Select(p => (string)p.Attribute("name") + "=" + p.Value));

            string types = Package.Part(output, "[Content_Types].xml").ToString();
            Assert.Contains("/docProps/core.xml", types);
            Assert.Contains("/docProps/custom.xml", types);
            var targets = Package.Part(output, "_rels/.rels").Root.Elements().Select(r => (string)r.Attribute("Target"));
            // The package relationships come in a fixed order: workbook, then app, core and
            // custom.
            Assert.Equal(new[] { "xl/workbook.xml", "docProps/app.xml", "docProps/core.xml", "docProps/custom.xml" }, targets);
        }

        [Fact]
        public void UserDefinedFieldsGoToCoreOrCustomByName() {
            // There are nine fields, and the unnamed one is the sixth.
            string output = Ods(Field("Company", "Acme") + Field("Manager", "Max") + Field("HyperlinkBase", "http://x/") +
                Field("Category", "Reports") + Field("Content Status", "Draft") + Field("", "unnamed") +
                Field("Budget", "1.5", "float") + Field("Done", "true", "boolean") + Field("Note", "text", "string"));

            // The app.xml children appear in field order, each named after its field.
            Assert.Equal(new[] { "Company=Acme", "Manager=Max", "HyperlinkBase=http://x/" },
                Package.Part(output, "docProps/app.xml").Root.Elements().Select(e => e.Name.LocalName + "=" + e.Value));
            XElement core = Package.Part(output, "docProps/core.xml").Root;
            Assert.Equal("Reports", (string)core.Element(Cp + "category"));
            Assert.Equal("Draft", (string)core.Element(Cp + "contentStatus"));

            // Company, Manager and HyperlinkBase belong to app.xml, Category and Content Status to
            // core.xml; a field without a name goes nowhere. The rest keep their place as pid.
            var properties = Package.Part(output, "docProps/custom.xml").Root.Elements(Custom + "property")
                .Select(p => (string)p.Attribute("pid") + ":" + (string)p.Attribute("name") + "=" + p.Elements().Single().Name.LocalName + ":" + p.Value);
            // pid is 2 plus the field's zero-based position among all fields, routed or not.
            // Budget is at 6, so its pid is 8; Done gets 9 and Note 10. The value-type picks the
            // element: float gives r8, boolean gives bool, string gives lpwstr.
            Assert.Equal(new[] { "8:Budget=r8:1.5", "9:Done=bool:true", "10:Note=lpwstr:text" }, properties);
        }

        [Fact]
        public void PageStyleGivesTheSheetsHeaderAndFooter() {
            // Table A uses ta1 and so page style Report. B uses ta2 and Default, whose header is
            // hidden. C has no style.
            string output = Ods(null,
                "<table:table table:name='A' table:style-name='ta1'><table:table-row>" +
                "<table:table-cell><office:annotation><text:p>n</text:p></office:annotation></table:table-cell></table:table-row></table:table>" +
                "<table:table table:name='B' table:style-name='ta2'/><table:table table:name='C'/>",
                "<style:style style:name='ta1' style:family='table' style:master-page-name='Report'/>" +
                "<style:style style:name='ta2' style:family='table' style:master-page-name='Default'/>",
                "<style:master-page style:name='Report'><style:header><style:region-left><text:p><text:sheet-name>?</text:sheet-name><text:s/>R&amp;D</text:p></style:region-left>" +
                "<style:region-center><text:p/></style:region-center><style:region-right><text:p><text:file-name/></text:p><text:p><text:date/>,<text:s text:c='2'/><text:time/></text:p>" +
                "</style:region-right></style:header><style:footer><text:p>Page <text:page-number>1</text:page-number><text:s/>of <text:page-count/></text:p></style:footer></style:master-page>" +
                "<style:master-page style:name='Default'><style:header style:display='false'><text:p>hidden</text:p></style:header></style:master-page>");

            // Regions take their section codes (an empty one none), fields their codes, a literal
            // "&" is doubled; the headerFooter comes before the notes' legacyDrawing.
            XElement sheet = Package.Part(output, "xl/worksheets/sheet1.xml").Root;
            XElement headerFooter = sheet.Element(Main + "headerFooter");
            // Traced: the left region gives &L, sheet-name gives &A, text:s one space, and the "&"
            // of R&D is doubled. The empty center adds nothing. The right region gives &R and
            // file-name &F. The second paragraph follows a newline, then date &D, the comma, two
            // spaces from c='2', and time &T.
            Assert.Equal("&L&A R&&D&R&F\n&D,  &T", (string)headerFooter.Element(Main + "oddHeader"));
            // The footer has no regions and so no section code. page-number becomes &P without its
            // own text "1", and page-count becomes &N.
            Assert.Equal("Page &P of &N", (string)headerFooter.Element(Main + "oddFooter"));
            // headerFooter must come right before legacyDrawing, which sheet A has for its note.
            Assert.Equal(Main + "legacyDrawing", ((XElement)headerFooter.NextNode).Name);
            // A hidden header and no footer, or no table style, give no headerFooter.
            Assert.Null(Package.Part(output, "xl/worksheets/sheet2.xml").Root.Element(Main + "headerFooter"));
            Assert.Null(Package.Part(output, "xl/worksheets/sheet3.xml").Root.Element(Main + "headerFooter"));
        }

        [Fact]
        public void NoMetaOrNoFieldsLeavesThosePartsOut() {
            // Without meta.xml, app.xml still comes, empty; core.xml does not.
            string withoutMeta = Ods(null);
            // Without meta there are no core properties to write.
            Assert.False(HasPart(withoutMeta, "docProps/core.xml"));
            Assert.Empty(Package.Part(withoutMeta, "docProps/app.xml").Root.Elements());
            // Only the workbook and the empty app.xml are related from the package root.
            Assert.Equal(new[] { "xl/workbook.xml", "docProps/app.xml" }, Targets(withoutMeta, "_rels/.rels").Values);

            string withoutFields = Ods("<dc:title>T</dc:title>");
            // A title alone gives core.xml, but with no fields custom.xml is neither written nor
            // given a content type.
            Assert.True(HasPart(withoutFields, "docProps/core.xml"));
            Assert.False(HasPart(withoutFields, "docProps/custom.xml"));
            Assert.DoesNotContain("custom", Package.Part(withoutFields, "[Content_Types].xml").ToString());
        }
    }
}
