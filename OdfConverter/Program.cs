using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace OdfConverter {
    /// <summary>
    /// The start: converts an .ods into an .xlsx (SpreadsheetConverter2Oox) or an .xlsx into an
    /// .ods (SpreadsheetConverter2Odf), and writes the archive the stylesheet produces.
    /// </summary>
    public static class Program {
        private const string ZipNamespace = "urn:lanlebex:xmlns:post-processings:zip";
        private const string CommentsNamespace = "urn:lanlebex:xmlns:post-processings:comments";
        private const string DrawingsNamespace = "urn:lanlebex:xmlns:post-processings:drawings";
        private const string Usage = "usage: mono OdfConverter.exe INPUT OUTPUT   (INPUT.ods gives an .xlsx, INPUT.xlsx gives an .ods)";

        public static int Main(string[] args) {
            if (args.Length != 2) return Fail(null);
            string extension = Path.GetExtension(args[0]).ToLowerInvariant();
            if (extension != ".ods" && extension != ".xlsx") return Fail("unknown input extension: " + extension);
            if (!File.Exists(args[0])) return Fail("no such input file: " + args[0]);
            // The stylesheets walk rows and cells by recursion, one level per row: a sheet of many
            // rows needs a deeper stack than the main thread has.
            Exception failure = null;
            Thread worker = new Thread(() => {
                try {
                    Convert(args[0], args[1]);
                }
                catch (Exception e) when (e is IOException || e is InvalidDataException || e is XmlException || e is XsltException) {
                    failure = e;
                }
            }, 512 * 1024 * 1024);
            worker.Start();
            worker.Join();
            if (failure != null) {
                Console.Error.WriteLine("conversion failed: " + failure.Message);
                return 1;
            }
            return 0;
        }

        private static int Fail(string message) {
            if (message != null) Console.Error.WriteLine(message);
            Console.Error.WriteLine(Usage);
            return 2;
        }

        /// <summary>Runs the stylesheet that fits the input's extension and writes the output package.</summary>
        public static void Convert(string inputPath, string outputPath) {
            bool toOox = Path.GetExtension(inputPath).ToLowerInvariant() == ".ods";
            XmlDocument result = new XmlDocument();
            using (ZipArchive input = ZipFile.OpenRead(inputPath)) {
                PackageResolver resolver = new PackageResolver(input);
                XslCompiledTransform transform = new XslCompiledTransform();
                XPathNavigator source;
                if (toOox) {
                    transform.Load(typeof(SpreadsheetConverter2Oox));
                    // The default mode hands the root element of names 360/361 to the main template.
                    source = new XPathDocument(new StringReader("<source xmlns=\"urn:oox\"/>")).CreateNavigator();
                }
                else {
                    transform.Load(typeof(SpreadsheetConverter2Odf));
                    Stream workbook = resolver.Open("xl/workbook.xml");
                    if (workbook == null) throw new InvalidDataException("the package has no xl/workbook.xml");
                    source = new XPathDocument(workbook).CreateNavigator();
                }
                // xsl:message: progress reports are dropped, anything else goes to standard error.
                XsltArgumentList arguments = new XsltArgumentList();
                arguments.XsltMessageEncountered += (sender, e) => {
                    if (!e.Message.StartsWith("progress:", StringComparison.Ordinal)) Console.Error.WriteLine(e.Message);
                };
                using (XmlWriter writer = result.CreateNavigator().AppendChild()) {
                    transform.Transform(source, arguments, writer, resolver);
                }
                PlaceCommentMarks(result);
                WriteArchive(result, outputPath, input);
            }
        }

        /// <summary>
        /// The post-processing of the marks that a note leaves in its sheet xl/worksheets/sheetN.xml
        /// (pxsi:commentmark, pxsi:commentDrawingMark): each drawing mark becomes the note's shape in
        /// the sheet's VML drawing xl/drawings/vmlDrawingN.vml, a hidden text box whose x:ClientData
        /// holds the mark's x:Row and x:Column; a comment mark names the note that the comments part
        /// already holds at its ref, so it is dropped. No mark stays in the sheet.
        /// </summary>
        private static void PlaceCommentMarks(XmlDocument result) {
            XmlNamespaceManager namespaces = new XmlNamespaceManager(result.NameTable);
            namespaces.AddNamespace("pzip", ZipNamespace);
            namespaces.AddNamespace("comments", CommentsNamespace);
            namespaces.AddNamespace("drawings", DrawingsNamespace);
            const string sheetPrefix = "xl/worksheets/sheet";
            foreach (XmlElement sheet in result.SelectNodes("/pzip:archive/pzip:entry[starts-with(@pzip:target, '" + sheetPrefix + "')]", namespaces)) {
                string drawingTarget = "xl/drawings/vmlDrawing" + Path.ChangeExtension(sheet.GetAttribute("target", ZipNamespace).Substring(sheetPrefix.Length), ".vml");
                XmlNode drawing = result.SelectSingleNode("/pzip:archive/pzip:entry[@pzip:target = '" + drawingTarget + "']/*", namespaces);
                List<XmlElement> marks = new List<XmlElement>();
                foreach (XmlElement mark in sheet.SelectNodes(".//comments:commentmark | .//drawings:commentDrawingMark", namespaces)) marks.Add(mark);
                foreach (XmlElement mark in marks) {
                    if (mark.NamespaceURI == DrawingsNamespace && drawing != null) {
                        // The shape takes the next id of the drawing's block (sheet N's ids follow
                        // N * 1024), after the shapes of the sheet's OLE objects.
                        int id = 1024 * int.Parse(Path.GetFileNameWithoutExtension(drawingTarget).Substring("vmlDrawing".Length), System.Globalization.CultureInfo.InvariantCulture);
                        foreach (XmlElement other in drawing.ChildNodes.OfType<XmlElement>().Where(child => child.LocalName == "shape")) {
                            id = Math.Max(id, int.Parse(other.GetAttribute("id").Substring("_x0000_s".Length), System.Globalization.CultureInfo.InvariantCulture));
                        }
                        XmlElement shape = result.CreateElement("v", "shape", "urn:schemas-microsoft-com:vml");
                        shape.SetAttribute("id", "_x0000_s" + (id + 1));
                        shape.SetAttribute("type", "#_x0000_t202");
                        shape.SetAttribute("style", "position:absolute;margin-left:60pt;margin-top:2pt;width:100pt;height:60pt;z-index:1;visibility:hidden");
                        shape.SetAttribute("fillcolor", "#ffffe1");
                        XmlElement data = result.CreateElement("x", "ClientData", "urn:schemas-microsoft-com:office:excel");
                        data.SetAttribute("ObjectType", "Note");
                        foreach (XmlNode child in mark.ChildNodes) data.AppendChild(child.CloneNode(true));
                        shape.AppendChild(data);
                        drawing.AppendChild(shape);
                    }
                    mark.ParentNode.RemoveChild(mark);
                }
            }
        }

        /// <summary>
        /// Writes every pzip:entry of the archive into the output zip under its pzip:target: an
        /// element as an XML part, an entry with pzip:source as the package of that folder of the
        /// input (PackFolder), text as it is. A mimetype entry goes first and is stored.
        /// </summary>
        private static void WriteArchive(XmlDocument result, string outputPath, ZipArchive input) {
            XmlNamespaceManager namespaces = new XmlNamespaceManager(result.NameTable);
            namespaces.AddNamespace("pzip", ZipNamespace);
            List<XmlElement> entries = new List<XmlElement>();
            foreach (XmlElement entry in result.SelectNodes("/pzip:archive/pzip:entry", namespaces)) {
                if (entry.GetAttribute("target", ZipNamespace) == "mimetype") entries.Insert(0, entry);
                else entries.Add(entry);
            }
            using (ZipWriter output = new ZipWriter(File.Create(outputPath))) {
                foreach (XmlElement entry in entries) {
                    string target = entry.GetAttribute("target", ZipNamespace);
                    XmlElement content = null;
                    foreach (XmlNode child in entry.ChildNodes) {
                        if (child is XmlElement) {
                            content = (XmlElement)child;
                            break;
                        }
                    }
                    MemoryStream part = new MemoryStream();
                    if (entry.HasAttribute("source", ZipNamespace)) {
                        byte[] package = PackFolder(input, entry.GetAttribute("source", ZipNamespace), entry.GetAttribute("media-type", ZipNamespace));
                        part.Write(package, 0, package.Length);
                    }
                    else if (content == null) {
                        byte[] text = new UTF8Encoding(false).GetBytes(entry.InnerText);
                        part.Write(text, 0, text.Length);
                    }
                    else {
                        XmlWriterSettings settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false) };
                        using (XmlWriter writer = XmlWriter.Create(part, settings)) {
                            writer.WriteStartDocument(true);
                            content.WriteTo(writer);
                        }
                    }
                    output.Add(target, part.ToArray(), target != "mimetype");
                }
            }
        }

        /// <summary>
        /// The package of an embedded object: the folder of the input that pzip:source names, as an
        /// ODF package of its own: its media type (pzip:media-type) as the mimetype, first and
        /// stored, the folder's entries, and a manifest that lists them.
        /// </summary>
        private static byte[] PackFolder(ZipArchive input, string source, string mediaType) {
            const string ManifestNamespace = "urn:oasis:names:tc:opendocument:xmlns:manifest:1.0";
            string folder = source.TrimEnd('/') + "/";
            StringBuilder manifest = new StringBuilder("<manifest:manifest xmlns:manifest=\"" + ManifestNamespace + "\" manifest:version=\"1.2\">");
            manifest.Append("<manifest:file-entry manifest:full-path=\"/\" manifest:media-type=\"" + SecurityElement.Escape(mediaType) + "\"/>");
            MemoryStream package = new MemoryStream();
            using (ZipWriter writer = new ZipWriter(package)) {
                writer.Add("mimetype", Encoding.ASCII.GetBytes(mediaType), false);
                foreach (ZipArchiveEntry entry in input.Entries) {
                    if (!entry.FullName.StartsWith(folder, StringComparison.Ordinal) || entry.FullName == folder) continue;
                    string name = entry.FullName.Substring(folder.Length);
                    MemoryStream data = new MemoryStream();
                    using (Stream stream = entry.Open()) stream.CopyTo(data);
                    writer.Add(name, data.ToArray(), true);
                    manifest.Append("<manifest:file-entry manifest:full-path=\"" + SecurityElement.Escape(name) + "\" manifest:media-type=\"" + (name.EndsWith(".xml", StringComparison.Ordinal) ? "text/xml" : "") + "\"/>");
                }
                manifest.Append("</manifest:manifest>");
                writer.Add("META-INF/manifest.xml", new UTF8Encoding(false).GetBytes(manifest.ToString()), true);
            }
            return package.ToArray();
        }

        /// <summary>
        /// Serves the input package to the transform: a URI resolved against a stylesheet's base
        /// URI names the entry that follows its odf2oox/ or oox2odf/ folder. An entry the package
        /// lacks gives null.
        /// </summary>
        private sealed class PackageResolver : XmlUrlResolver {
            private readonly ZipArchive package;

            public PackageResolver(ZipArchive package) {
                this.package = package;
            }

            /// <summary>
            /// Gives one URI per package entry, whatever folder the stylesheet's base URI names, so
            /// that each entry is loaded once and generate-id() agrees across the stylesheets.
            /// </summary>
            public override Uri ResolveUri(Uri baseUri, string relativeUri) {
                Uri uri = base.ResolveUri(baseUri, relativeUri);
                string path = uri.IsAbsoluteUri ? uri.AbsolutePath : "";
                foreach (string folder in new[] { "odf2oox/", "oox2odf/" }) {
                    int at = path.IndexOf(folder, StringComparison.Ordinal);
                    if (at >= 0) return new Uri("file:///" + path.Substring(at));
                }
                return uri;
            }

            public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn) {
                string path = WebUtility.UrlDecode(absoluteUri.AbsolutePath);
                foreach (string folder in new[] { "odf2oox/", "oox2odf/" }) {
                    int at = path.IndexOf(folder, StringComparison.Ordinal);
                    if (at >= 0) return Open(path.Substring(at + folder.Length));
                }
                return null;
            }

            public Stream Open(string name) {
                ZipArchiveEntry entry = package.GetEntry(name);
                if (entry == null) return null;
                MemoryStream copy = new MemoryStream();
                using (Stream stream = entry.Open()) stream.CopyTo(copy);
                copy.Position = 0;
                return copy;
            }
        }
    }
}
