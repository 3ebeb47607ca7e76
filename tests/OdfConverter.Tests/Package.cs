/*
 * Test helpers shared by all test classes. Write zips named string entries into a new temp file,
 * and Ods wraps tables in a minimal spreadsheet content.xml. Convert runs Program.Main on a path
 * and returns the output path, and Part reads one XML part back. Tests chain them as Write or Ods,
 * then Convert, then Part.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml.Linq;

namespace OdfConverter.Tests {
    /// <summary>Builds input packages from strings and reads the converter's output packages.</summary>
    internal static class Package {
        /// <summary>
        /// Kept as strings so they can be spliced into XML text; the test classes turn them into
        /// XNamespace.
        /// </summary>
        public const string Office = "urn:oasis:names:tc:opendocument:xmlns:office:1.0";
        public const string Table = "urn:oasis:names:tc:opendocument:xmlns:table:1.0";
        public const string Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";

        public static string Write(string extension, IDictionary<string, string> entries) {
            // The GUID keeps tests from sharing a file, and the extension is what Convert later
            // replaces.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create)) {
                foreach (KeyValuePair<string, string> entry in entries) {
                    // Each writer is disposed before the next entry is created, since a
                    // create-mode archive allows only one open entry at a time.
                    using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry.Key).Open())) writer.Write(entry.Value);
                }
            }
            return path;
        }

        /// <summary>An .ods whose content.xml holds the given tables inside office:spreadsheet.</summary>
        public static string Ods(string tables) {
            return Write(".ods", new Dictionary<string, string> {
                { "mimetype", "application/vnd.oasis.opendocument.spreadsheet" },
                { "content.xml", "<office:document-content xmlns:office='" + Office + "' xmlns:table='" + Table +
                    "' xmlns:text='urn:oasis:names:tc:opendocument:xmlns:text:1.0' office:version='1.1'><office:body><office:spreadsheet>" +
                    tables + "</office:spreadsheet></office:body></office:document-content>" },
            });
        }

        /// <summary>Runs the program as a user does and returns the output package's path.</summary>
        public static string Convert(string input, string extension) {
            // Only the last extension is replaced, so "x.ods" becomes "x.out.xlsx" beside the
            // input.
            string output = Path.ChangeExtension(input, extension == ".ods" ? ".out.ods" : ".out.xlsx");
            // A non-zero exit code fails the calling test here.
            Xunit.Assert.Equal(0, Program.Main(new[] { input, output }));
            return output;
        }

        public static XDocument Part(string package, string name) {
            using (ZipArchive zip = ZipFile.OpenRead(package)) {
                ZipArchiveEntry entry = zip.GetEntry(name);
                // A missing part fails with its name instead of a null reference.
                Xunit.Assert.True(entry != null, "missing part " + name);
                using (Stream stream = entry.Open()) return XDocument.Load(stream);
            }
        }
    }
}
