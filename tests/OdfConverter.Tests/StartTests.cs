/*
 * Runs the converter end to end: .ods to .xlsx, .xlsx to .ods, and the command line with bad
 * arguments. The first test reads the workbook, its relationships and the content types to check
 * that sheet names, relationship ids and worksheet parts all follow table order. The second checks
 * the raw ZIP bytes of the .ods for a stored mimetype entry. The third swaps Console.Error to
 * count the usage lines that Program.Main prints.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace OdfConverter.Tests {
    public class StartTests {
        [Fact]
        public void OdsGivesWorkbookWithCleanedAndNumberedSheetNames() {
            string input = Package.Ods(
                "<table:table table:name='Data'/><table:table table:name='Data'/><table:table table:name='Sales/2024'/>");
            // Duplicate names are numbered, the first copy included, and "/" is removed from the
            // third name.
            string output = Package.Convert(input, ".xlsx");

            XNamespace main = Package.Main;
            XNamespace r = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            var sheets = Package.Part(output, "xl/workbook.xml").Descendants(main + "sheet").ToList();
            Assert.Equal(new[] { "Data_1", "Data_2", "Sales2024" }, sheets.Select(s => (string)s.Attribute("name")));
            // Relationship ids and worksheet file numbers both follow table order, from 1.
            Assert.Equal(new[] { "rId1", "rId2", "rId3" }, sheets.Select(s => (string)s.Attribute(r + "id")));
            var targets = Package.Part(output, "xl/_rels/workbook.xml.rels").Root.Elements().Select(e => (string)e.Attribute("Target")).Where(t => t.StartsWith("worksheets/"));
            Assert.Equal(new[] { "worksheets/sheet1.xml", "worksheets/sheet2.xml", "worksheets/sheet3.xml" }, targets);
            for (int n = 1; n <= 3; n++) {
                Assert.NotNull(Package.Part(output, "xl/worksheets/sheet" + n + ".xml").Root.Element(main + "sheetData"));
            }
            Assert.Contains("/xl/worksheets/sheet3.xml", Package.Part(output, "[Content_Types].xml").ToString());
            Assert.NotNull(Package.Part(output, "_rels/.rels"));
        }

        [Fact]
        public void XlsxGivesOdsWithStoredMimetypeFirst() {
            // A minimal workbook with an empty sheets list, so the .ods comes out with no tables.
            string input = Package.Write(".xlsx", new Dictionary<string, string> {
                { "xl/workbook.xml", "<workbook xmlns='" + Package.Main + "'><sheets/></workbook>" },
            });
            string output = Package.Convert(input, ".ods");

            byte[] bytes = File.ReadAllBytes(output);
            // The first local header names mimetype, with compression method 0 (stored) and the
            // media type right behind the name, as ODF asks.
            Assert.Equal(0, bytes[8] | bytes[9] << 8);
            // The file name starts at offset 30. 54 is the 8 characters of "mimetype" plus the 46
            // of the media type, which can only follow directly when the extra field is empty.
            Assert.Equal("mimetypeapplication/vnd.oasis.opendocument.spreadsheet", System.Text.Encoding.ASCII.GetString(bytes, 30, 54));
            XNamespace office = Package.Office;
            Assert.NotNull(Package.Part(output, "content.xml").Root.Element(office + "body").Element(office + "spreadsheet"));
            Assert.Contains("content.xml", Package.Part(output, "META-INF/manifest.xml").ToString());
        }

        [Fact]
        public void WrongArgumentsGiveUsageAndNonZeroExit() {
            // Nothing creates this file; the test relies on it being absent from the temp
            // directory.
            string missing = Path.Combine(Path.GetTempPath(), "no-such-file.ods");
            string unknown = Package.Write(".txt", new Dictionary<string, string>());
            StringWriter error = new StringWriter();
            TextWriter saved = System.Console.Error;
            // Redirected so the usage text can be counted. The finally block restores the original
            // writer even when an assertion fails.
            System.Console.SetError(error);
            try {
                // The three calls pass no arguments, an input with the .txt extension, and an
                // input that does not exist.
                Assert.NotEqual(0, Program.Main(new string[0]));
                Assert.NotEqual(0, Program.Main(new[] { unknown, "out.xlsx" }));
                Assert.NotEqual(0, Program.Main(new[] { missing, "out.xlsx" }));
            }
            finally {
                System.Console.SetError(saved);
            }
            // Each failing call must print exactly one line starting with "usage:".
            Assert.Equal(3, error.ToString().Split('\n').Count(line => line.StartsWith("usage:")));
        }
    }
}
