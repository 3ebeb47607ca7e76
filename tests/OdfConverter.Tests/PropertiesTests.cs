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

        /// <summary>An .ods with one empty sheet and, unless meta is null, a meta.xml whose office:meta holds meta.</summary>
        private static string Ods(string meta) {
            var entries = new Dictionary<string, string> {
                { "mimetype", "application/vnd.oasis.opendocument.spreadsheet" },
                { "content.xml", "<office:document-content xmlns:office='" + Package.Office + "' xmlns:table='" + Package.Table +
                    "'><office:body><office:spreadsheet><table:table table:name='S'/></office:spreadsheet></office:body></office:document-content>" },
            };
            if (meta != null) {
                entries.Add("meta.xml", "<office:document-meta xmlns:office='" + Package.Office + "' xmlns:meta='urn:oasis:names:tc:opendocument:xmlns:meta:1.0'" +
                    " xmlns:dc='http://purl.org/dc/elements/1.1/'><office:meta>" + meta + "</office:meta></office:document-meta>");
            }
            return Package.Convert(Package.Write(".ods", entries), ".xlsx");
        }

        private static string Field(string name, string value, string type = null) {
            return "<meta:user-defined meta:name='" + name + "'" + (type == null ? "" : " meta:value-type='" + type + "'") + ">" + value + "</meta:user-defined>";
        }

        private static bool HasPart(string package, string name) {
            using (ZipArchive zip = ZipFile.OpenRead(package)) return zip.GetEntry(name) != null;
        }

        [Fact]
        public void MetaGivesCorePropertiesAndCustomFields() {
            string output = Ods("<meta:generator>Writer/1</meta:generator><dc:title>Parts</dc:title><dc:creator>Bob</dc:creator>" +
                "<meta:initial-creator>Ann</meta:initial-creator><meta:keyword>alpha</meta:keyword><meta:keyword>beta</meta:keyword>" +
                "<dc:date>2024-02-03T04:05:06.789</dc:date><meta:printed-by>P</meta:printed-by>" + Field("Company", "Acme") + Field("Project", "Apollo"));

            XElement core = Package.Part(output, "docProps/core.xml").Root;
            Assert.Equal("Parts", (string)core.Element(Dc + "title"));
            // ODF's dc:creator is the last author; the first author is meta:initial-creator.
            Assert.Equal("Bob", (string)core.Element(Cp + "lastModifiedBy"));
            Assert.Equal("Ann", (string)core.Element(Dc + "creator"));
            Assert.Equal("alpha, beta", (string)core.Element(Cp + "keywords"));
            Assert.Equal("2024-02-03T04:05:06Z", (string)core.Element((XNamespace)"http://purl.org/dc/terms/" + "modified"));
            // Fields and meta elements without a core property leave no text behind.
            Assert.Empty(core.Nodes().OfType<XText>());
            Assert.DoesNotContain("Acme", core.ToString());

            var properties = Package.Part(output, "docProps/custom.xml").Root.Elements(Custom + "property").ToList();
            Assert.Equal(new[] { "Project=Apollo" }, properties.Select(p => (string)p.Attribute("name") + "=" + p.Value));

            string types = Package.Part(output, "[Content_Types].xml").ToString();
            Assert.Contains("/docProps/core.xml", types);
            Assert.Contains("/docProps/custom.xml", types);
            var targets = Package.Part(output, "_rels/.rels").Root.Elements().Select(r => (string)r.Attribute("Target"));
            Assert.Equal(new[] { "xl/workbook.xml", "docProps/core.xml", "docProps/custom.xml" }, targets);
        }

        [Fact]
        public void UserDefinedFieldsGoToCoreOrCustomByName() {
            string output = Ods(Field("Company", "Acme") + Field("Manager", "Max") + Field("HyperlinkBase", "http://x/") +
                Field("Category", "Reports") + Field("Content Status", "Draft") + Field("", "unnamed") +
                Field("Budget", "1.5", "float") + Field("Done", "true", "boolean") + Field("Note", "text", "string"));

            XElement core = Package.Part(output, "docProps/core.xml").Root;
            Assert.Equal("Reports", (string)core.Element(Cp + "category"));
            Assert.Equal("Draft", (string)core.Element(Cp + "contentStatus"));

            // Company, Manager and HyperlinkBase belong to app.xml, Category and Content Status to
            // core.xml; a field without a name goes nowhere. The rest keep their place as pid.
            var properties = Package.Part(output, "docProps/custom.xml").Root.Elements(Custom + "property")
                .Select(p => (string)p.Attribute("pid") + ":" + (string)p.Attribute("name") + "=" + p.Elements().Single().Name.LocalName + ":" + p.Value);
            Assert.Equal(new[] { "8:Budget=r8:1.5", "9:Done=bool:true", "10:Note=lpwstr:text" }, properties);
        }

        [Fact]
        public void NoMetaOrNoFieldsLeavesThosePartsOut() {
            string withoutMeta = Ods(null);
            Assert.False(HasPart(withoutMeta, "docProps/core.xml"));
            Assert.Single(Package.Part(withoutMeta, "_rels/.rels").Root.Elements());

            string withoutFields = Ods("<dc:title>T</dc:title>");
            Assert.True(HasPart(withoutFields, "docProps/core.xml"));
            Assert.False(HasPart(withoutFields, "docProps/custom.xml"));
            Assert.DoesNotContain("custom", Package.Part(withoutFields, "[Content_Types].xml").ToString());
        }
    }
}
