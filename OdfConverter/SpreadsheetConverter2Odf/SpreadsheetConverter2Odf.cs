using System;
using System.CodeDom.Compiler;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Odf: the compiled-stylesheet members (static data, Execute, Root)
//--------------------------
[GeneratedCode("System.Xml.Xsl.XslCompiledTransform", "2.0.0.0")]
public static partial class SpreadsheetConverter2Odf {
    // The name table that GetAtomizedName and IsQNameEqual index. An index that no code uses
    // holds "".
    private static readonly string[] names = {
        /* 0 */ "",
        /* 1 */ "",
        /* 2 */ "",
        /* 3 */ "",
        /* 4 */ "",
        /* 5 */ "http://schemas.openxmlformats.org/drawingml/2006/chart",
        /* 6 */ "val",
        /* 7 */ "",
        /* 8 */ "",
        /* 9 */ "plotArea",
        /* 10 */ "grouping",
        /* 11 */ "",
        /* 12 */ "",
        /* 13 */ "",
        /* 14 */ "http://schemas.openxmlformats.org/spreadsheetml/2006/main",
        /* 15 */ "",
        /* 16 */ "",
        /* 17 */ "",
        /* 18 */ "",
        /* 19 */ "",
        /* 20 */ "",
        /* 21 */ "",
        /* 22 */ "",
        /* 23 */ "",
        /* 24 */ "",
        /* 25 */ "",
        /* 26 */ "",
        /* 27 */ "",
        /* 28 */ "",
        /* 29 */ "",
        /* 30 */ "",
        /* 31 */ "",
        /* 32 */ "",
        /* 33 */ "sheetData",
        /* 34 */ "",
        /* 35 */ "",
        /* 36 */ "",
        /* 37 */ "",
        /* 38 */ "",
        /* 39 */ "",
        /* 40 */ "row",
        /* 41 */ "drawing",
        /* 42 */ "",
        /* 43 */ "",
        /* 44 */ "",
        /* 45 */ "",
        /* 46 */ "",
        /* 47 */ "",
        /* 48 */ "",
        /* 49 */ "",
        /* 50 */ "",
        /* 51 */ "",
        /* 52 */ "",
        /* 53 */ "",
        /* 54 */ "http://schemas.openxmlformats.org/drawingml/2006/main",
        /* 55 */ "",
        /* 56 */ "chart",
        /* 57 */ "",
        /* 58 */ "",
        /* 59 */ "",
        /* 60 */ "",
        /* 61 */ "chartSpace",
        /* 62 */ "barChart",
        /* 63 */ "",
        /* 64 */ "axId",
        /* 65 */ "",
        /* 66 */ "",
        /* 67 */ "",
        /* 68 */ "",
        /* 69 */ "",
        /* 70 */ "",
        /* 71 */ "",
        /* 72 */ "",
        /* 73 */ "",
        /* 74 */ "",
        /* 75 */ "",
        /* 76 */ "",
        /* 77 */ "",
        /* 78 */ "",
        /* 79 */ "",
        /* 80 */ "",
        /* 81 */ "",
        /* 82 */ "",
        /* 83 */ "",
        /* 84 */ "",
        /* 85 */ "",
        /* 86 */ "",
        /* 87 */ "",
        /* 88 */ "",
        /* 89 */ "",
        /* 90 */ "",
        /* 91 */ "",
        /* 92 */ "",
        /* 93 */ "lineChart",
        /* 94 */ "",
        /* 95 */ "",
        /* 96 */ "",
        /* 97 */ "scatterChart",
        /* 98 */ "",
        /* 99 */ "",
        /* 100 */ "txPr",
        /* 101 */ "",
        /* 102 */ "",
        /* 103 */ "bodyPr",
        /* 104 */ "",
        /* 105 */ "",
        /* 106 */ "",
        /* 107 */ "barDir",
        /* 108 */ "",
        /* 109 */ "",
        /* 110 */ "",
        /* 111 */ "",
        /* 112 */ "",
        /* 113 */ "",
        /* 114 */ "",
        /* 115 */ "",
        /* 116 */ "",
        /* 117 */ "",
        /* 118 */ "",
        /* 119 */ "",
        /* 120 */ "",
        /* 121 */ "",
        /* 122 */ "",
        /* 123 */ "",
        /* 124 */ "",
        /* 125 */ "",
        /* 126 */ "rot",
        /* 127 */ "vert",
        /* 128 */ "tickLblPos",
        /* 129 */ "scaling",
        /* 130 */ "logBase",
        /* 131 */ "max",
        /* 132 */ "min",
        /* 133 */ "majorTickMark",
        /* 134 */ "minorTickMark",
        /* 135 */ "crossesAt",
        /* 136 */ "majorUnit",
        /* 137 */ "minorUnit",
        /* 138 */ "",
        /* 139 */ "",
        /* 140 */ "",
        /* 141 */ "",
        /* 142 */ "",
        /* 143 */ "",
        /* 144 */ "",
        /* 145 */ "",
        /* 146 */ "",
        /* 147 */ "",
        /* 148 */ "",
        /* 149 */ "",
        /* 150 */ "",
        /* 151 */ "",
        /* 152 */ "",
        /* 153 */ "",
        /* 154 */ "",
        /* 155 */ "",
        /* 156 */ "",
        /* 157 */ "",
        /* 158 */ "",
        /* 159 */ "",
        /* 160 */ "",
        /* 161 */ "",
        /* 162 */ "",
        /* 163 */ "",
        /* 164 */ "",
        /* 165 */ "",
        /* 166 */ "",
        /* 167 */ "",
        /* 168 */ "",
        /* 169 */ "",
        /* 170 */ "",
        /* 171 */ "",
        /* 172 */ "",
        /* 173 */ "",
        /* 174 */ "",
        /* 175 */ "",
        /* 176 */ "",
        /* 177 */ "",
        /* 178 */ "",
        /* 179 */ "",
        /* 180 */ "",
        /* 181 */ "",
        /* 182 */ "",
        /* 183 */ "",
        /* 184 */ "",
        /* 185 */ "",
        /* 186 */ "",
        /* 187 */ "",
        /* 188 */ "",
        /* 189 */ "",
        /* 190 */ "c",
        /* 191 */ "",
        /* 192 */ "",
        /* 193 */ "",
        /* 194 */ "",
        /* 195 */ "",
        /* 196 */ "",
        /* 197 */ "",
        /* 198 */ "",
        /* 199 */ "",
        /* 200 */ "",
        /* 201 */ "",
        /* 202 */ "",
        /* 203 */ "",
        /* 204 */ "",
        /* 205 */ "",
        /* 206 */ "",
        /* 207 */ "",
        /* 208 */ "",
        /* 209 */ "",
        /* 210 */ "",
        /* 211 */ "",
        /* 212 */ "",
        /* 213 */ "",
        /* 214 */ "",
        /* 215 */ "",
        /* 216 */ "",
        /* 217 */ "",
        /* 218 */ "",
        /* 219 */ "",
        /* 220 */ "",
        /* 221 */ "",
        /* 222 */ "",
        /* 223 */ "",
        /* 224 */ "",
        /* 225 */ "",
        /* 226 */ "",
        /* 227 */ "",
        /* 228 */ "",
        /* 229 */ "",
        /* 230 */ "",
        /* 231 */ "",
        /* 232 */ "",
        /* 233 */ "",
        /* 234 */ "",
        /* 235 */ "sheet",
        /* 236 */ "",
        /* 237 */ "",
        /* 238 */ "",
        /* 239 */ "",
        /* 240 */ "",
        /* 241 */ "",
        /* 242 */ "",
        /* 243 */ "",
        /* 244 */ "",
        /* 245 */ "",
        /* 246 */ "",
        /* 247 */ "",
        /* 248 */ "",
        /* 249 */ "",
        /* 250 */ "",
        /* 251 */ "",
        /* 252 */ "",
        /* 253 */ "",
        /* 254 */ "",
        /* 255 */ "",
        /* 256 */ "",
        /* 257 */ "",
        /* 258 */ "",
        /* 259 */ "",
        /* 260 */ "",
        /* 261 */ "",
        /* 262 */ "",
        /* 263 */ "",
        /* 264 */ "",
        /* 265 */ "",
        /* 266 */ "",
        /* 267 */ "",
        /* 268 */ "",
        /* 269 */ "",
        /* 270 */ "",
        /* 271 */ "",
        /* 272 */ "",
        /* 273 */ "",
        /* 274 */ "",
        /* 275 */ "",
        /* 276 */ "",
        /* 277 */ "",
        /* 278 */ "",
        /* 279 */ "",
        /* 280 */ "",
        /* 281 */ "",
        /* 282 */ "",
        /* 283 */ "",
        /* 284 */ "",
        /* 285 */ "",
        /* 286 */ "",
        /* 287 */ "",
        /* 288 */ "",
        /* 289 */ "",
        /* 290 */ "",
        /* 291 */ "",
        /* 292 */ "",
        /* 293 */ "",
        /* 294 */ "",
        /* 295 */ "",
        /* 296 */ "",
        /* 297 */ "",
        /* 298 */ "",
        /* 299 */ "",
        /* 300 */ "",
        /* 301 */ "",
        /* 302 */ "",
        /* 303 */ "",
        /* 304 */ "",
        /* 305 */ "",
        /* 306 */ "",
        /* 307 */ "",
        /* 308 */ "",
        /* 309 */ "",
        /* 310 */ "",
        /* 311 */ "",
        /* 312 */ "",
        /* 313 */ "",
        /* 314 */ "",
        /* 315 */ "",
        /* 316 */ "",
        /* 317 */ "",
        /* 318 */ "",
        /* 319 */ "",
        /* 320 */ "",
        /* 321 */ "",
        /* 322 */ "",
        /* 323 */ "",
        /* 324 */ "",
        /* 325 */ "",
        /* 326 */ "",
        /* 327 */ "",
        /* 328 */ "",
        /* 329 */ "",
        /* 330 */ "",
        /* 331 */ "",
        /* 332 */ "",
        /* 333 */ "",
        /* 334 */ "",
        /* 335 */ "",
        /* 336 */ "",
        /* 337 */ "",
        /* 338 */ "",
        /* 339 */ "",
        /* 340 */ "",
        /* 341 */ "",
        /* 342 */ "",
        /* 343 */ "",
        /* 344 */ "",
        /* 345 */ "",
        /* 346 */ "",
        /* 347 */ "",
        /* 348 */ "",
        /* 349 */ "",
        /* 350 */ "",
        /* 351 */ "",
        /* 352 */ "",
        /* 353 */ "",
        /* 354 */ "",
        /* 355 */ "",
        /* 356 */ "",
        /* 357 */ "",
        /* 358 */ "",
        /* 359 */ "",
        /* 360 */ "",
        /* 361 */ "",
        /* 362 */ "",
        /* 363 */ "",
        /* 364 */ "",
        /* 365 */ "",
        /* 366 */ "",
        /* 367 */ "",
        /* 368 */ "",
        /* 369 */ "",
        /* 370 */ "",
        /* 371 */ "",
        /* 372 */ "",
        /* 373 */ "",
        /* 374 */ "",
        /* 375 */ "",
        /* 376 */ "",
        /* 377 */ "",
        /* 378 */ "",
        /* 379 */ "",
        /* 380 */ "",
        /* 381 */ "",
        /* 382 */ "worksheet",
        /* 383 */ "chartsheet",
        /* 384 */ "http://schemas.openxmlformats.org/officeDocument/2006/relationships",
        /* 385 */ "id",
        /* 386 */ "http://schemas.openxmlformats.org/package/2006/relationships",
        /* 387 */ "Relationships",
        /* 388 */ "Relationship",
        /* 389 */ "Id",
        /* 390 */ "Target",
        /* 391 */ "workbook",
        /* 392 */ "sheets",
        /* 393 */ "name",
        /* 394 */ "r",
        /* 395 */ "sst",
        /* 396 */ "si",
        /* 397 */ "t",
        /* 398 */ "v",
        /* 399 */ "is",
        /* 400 */ "dimension",
        /* 401 */ "ref",
        /* 402 */ "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing",
        /* 403 */ "wsDr",
        /* 404 */ "twoCellAnchor",
        /* 405 */ "from",
        /* 406 */ "to",
        /* 407 */ "col",
        /* 408 */ "colOff",
        /* 409 */ "rowOff",
        /* 410 */ "graphicFrame",
        /* 411 */ "graphic",
        /* 412 */ "graphicData",
        /* 413 */ "ser",
        /* 414 */ "idx",
        /* 415 */ "numRef",
        /* 416 */ "f",
        /* 417 */ "crossAx",
        /* 418 */ "oneCellAnchor",
        /* 419 */ "ext",
        /* 420 */ "cx",
        /* 421 */ "cy",
    };

    // GetNameFilter(k): { local-name index, namespace index }.
    private static readonly int[,] filters = {
        /* 0 */ { 235, 14 },
        /* 1 */ { 40, 14 },
        /* 2 */ { 190, 14 },
        /* 3 */ { 388, 386 },
    };

    // One name per global slot; slots 1 to 87 are the global variables VersionText to TwoDigitFormatSlot87.
    private static readonly string[] globalNames = {
        "", "VersionText", "WholeNumberFormatSlot2", "WholeNumberFormatSlot3",
        "WholeNumberFormatSlot4", "WholeNumberFormatSlot5", "WholeNumberFormatSlot6",
        "WholeNumberFormatSlot7", "HorizontalCentimetreFormat", "VerticalCentimetreFormat",
        "ThreeDecimalFormatSlot10", "ThreeDecimalFormatSlot11", "ThreeDecimalFormatSlot12",
        "ThreeDecimalFormatSlot13", "ThreeDecimalFormatSlot14", "ThreeDecimalFormatSlot15",
        "ThreeDecimalFormatSlot16", "ThreeDecimalFormatSlot17", "ThreeDecimalFormatSlot18",
        "ThreeDecimalFormatSlot19", "ThreeDecimalFormatSlot20", "ThreeDecimalFormatSlot21",
        "ThreeDecimalFormatSlot22", "ThreeDecimalFormatSlot23", "ThreeDecimalFormatSlot24",
        "ThreeDecimalFormatSlot25", "ThreeDecimalFormatSlot26", "ThreeDecimalFormatSlot27",
        "ThreeDecimalFormatSlot28", "ThreeDecimalFormatSlot29", "ThreeDecimalFormatSlot30",
        "ThreeDecimalFormatSlot31", "ThreeDecimalFormatSlot32", "ThreeDecimalFormatSlot33",
        "ThreeDecimalFormatSlot34", "TwoDecimalFormatSlot35", "TwoDecimalFormatSlot36",
        "ThreeDecimalFormatSlot37", "ThreeDecimalFormatSlot38", "ThreeDecimalFormatSlot39",
        "ThreeDecimalFormatSlot40", "ThreeDecimalFormatSlot41", "ThreeDecimalFormatSlot42",
        "ThreeDecimalFormatSlot43", "ThreeDecimalFormatSlot44", "ThreeDecimalFormatSlot45",
        "ThreeDecimalFormatSlot46", "TwoDigitFormatSlot47", "TwoDigitFormatSlot48",
        "TwoDigitFormatSlot49", "TwoDigitFormatSlot50", "TwoDigitFormatSlot51",
        "TwoDigitFormatSlot52", "TwoDigitFormatSlot53", "TwoDigitFormatSlot54",
        "TwoDigitFormatSlot55", "TwoDigitFormatSlot56", "TwoDigitFormatSlot57",
        "TwoDigitFormatSlot58", "TwoDigitFormatSlot59", "TwoDigitFormatSlot60",
        "TwoDigitFormatSlot61", "TwoDigitFormatSlot62", "TwoDigitFormatSlot63",
        "TwoDigitFormatSlot64", "TwoDigitFormatSlot65", "TwoDigitFormatSlot66",
        "TwoDigitFormatSlot67", "TwoDigitFormatSlot68", "TwoDigitFormatSlot69",
        "TwoDigitFormatSlot70", "TwoDigitFormatSlot71", "TwoDigitFormatSlot72",
        "TwoDigitFormatSlot73", "TwoDigitFormatSlot74", "TwoDigitFormatSlot75",
        "TwoDigitFormatSlot76", "TwoDigitFormatSlot77", "TwoDigitFormatSlot78",
        "TwoDigitFormatSlot79", "TwoDigitFormatSlot80", "TwoDigitFormatSlot81",
        "TwoDigitFormatSlot82", "TwoDigitFormatSlot83", "TwoDigitFormatSlot84",
        "TwoDigitFormatSlot85", "TwoDigitFormatSlot86", "TwoDigitFormatSlot87",
    };

    private static byte[] staticData = StaticDataWriter.Build(names, filters, globalNames);

    private static Type[] ebTypes = null;

    private const string MainXslUri = "file:///d:/builder/SF-4734/source/Spreadsheet/Converter/resources/oox2odf/oox2odf.xsl";
    private const string ZipNamespace = "urn:lanlebex:xmlns:post-processings:zip";
    private const string OfficeNamespace = "urn:oasis:names:tc:opendocument:xmlns:office:1.0";
    private const string ManifestNamespace = "urn:oasis:names:tc:opendocument:xmlns:manifest:1.0";

    private static void Execute(XmlQueryRuntime runtime) {
        Root(runtime);
    }

    /// <summary>
    /// Writes the pzip:archive of the .ods: the mimetype entry first, META-INF/manifest.xml and
    /// content.xml with office:document-content/office:body/office:spreadsheet, which holds one
    /// table per sheet of the input (xl/workbook.xml): the first sheet goes to the sheet mode (ApplyTemplatesSheetWithRels)
    /// with the workbook's relationships, and each sheet hands on to the next. Each chart of the
    /// sheets' drawings gets an "Object N" sub-document and its manifest entries (WriteChartObjectEntries).
    /// </summary>
    private static void Root(XmlQueryRuntime runtime) {
        ElementContentIterator workbookIterator = default(ElementContentIterator);
        ElementContentIterator sheetsIterator = default(ElementContentIterator);
        ElementContentIterator sheetIterator = default(ElementContentIterator);
        XPathNavigator contextNode = runtime.ExternalContext.DefaultDataSource;
        XmlQueryOutput output = runtime.Output;
        output.WriteStartRoot();
        output.WriteStartElement("pzip", "archive", ZipNamespace);

        output.WriteStartElement("pzip", "entry", ZipNamespace);
        output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
        output.WriteStringUnchecked("mimetype");
        output.WriteEndAttributeUnchecked();
        output.WriteString("application/vnd.oasis.opendocument.spreadsheet");
        output.WriteEndElement();

        output.WriteStartElement("pzip", "entry", ZipNamespace);
        output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
        output.WriteStringUnchecked("META-INF/manifest.xml");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("manifest", "manifest", ManifestNamespace);
        output.WriteStartElement("manifest", "file-entry", ManifestNamespace);
        output.WriteStartAttributeUnchecked("manifest", "media-type", ManifestNamespace);
        output.WriteStringUnchecked("application/vnd.oasis.opendocument.spreadsheet");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("manifest", "full-path", ManifestNamespace);
        output.WriteStringUnchecked("/");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        output.WriteStartElement("manifest", "file-entry", ManifestNamespace);
        output.WriteStartAttributeUnchecked("manifest", "media-type", ManifestNamespace);
        output.WriteStringUnchecked("text/xml");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("manifest", "full-path", ManifestNamespace);
        output.WriteStringUnchecked("content.xml");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        WriteChartObjectEntries(runtime, contextNode, "manifest");
        output.WriteEndElement();
        output.WriteEndElement();

        output.WriteStartElement("pzip", "entry", ZipNamespace);
        output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
        output.WriteStringUnchecked("content.xml");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("office", "document-content", OfficeNamespace);
        output.WriteNamespaceDeclaration("table", TableNamespace);
        output.WriteNamespaceDeclaration("text", TextNamespace);
        output.WriteNamespaceDeclaration("draw", DrawNamespace);
        output.WriteNamespaceDeclaration("svg", SvgNamespace);
        output.WriteNamespaceDeclaration("xlink", XlinkNamespace);
        output.WriteStartAttributeUnchecked("office", "version", OfficeNamespace);
        output.WriteStringUnchecked("1.1");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElement("office", "body", OfficeNamespace);
        output.WriteStartElement("office", "spreadsheet", OfficeNamespace);
        // e:workbook/e:sheets/e:sheet[1]: ConvertSheet converts its part and applies the mode to the next sheet.
        workbookIterator.Create(contextNode, runtime.GetAtomizedName(391), runtime.GetAtomizedName(14));
        while (workbookIterator.MoveNext()) {
            sheetsIterator.Create(workbookIterator.Current, runtime.GetAtomizedName(392), runtime.GetAtomizedName(14));
            while (sheetsIterator.MoveNext()) {
                sheetIterator.Create(sheetsIterator.Current, runtime.GetAtomizedName(235), runtime.GetAtomizedName(14));
                if (sheetIterator.MoveNext()) {
                    XPathNavigator rels = runtime.ExternalContext.GetDataSource("xl/_rels/workbook.xml.rels", MainXslUri);
                    ApplyTemplatesSheetWithRels(runtime, sheetIterator.Current, 1d, rels != null ? rels : runtime.TextRtfConstruction("", MainXslUri));
                }
            }
        }
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteEndElement();

        WriteChartObjectEntries(runtime, contextNode, "objects");
        output.WriteEndElement();
        output.WriteEndRoot();
    }

    /// <summary>
    /// Moves navigatorThis to the position of navigatorThat when both are on the same document;
    /// otherwise returns a clone of navigatorThat.
    /// </summary>
    private static XPathNavigator SyncToNavigator(XPathNavigator navigatorThis, XPathNavigator navigatorThat) {
        if (navigatorThis == null || !navigatorThis.MoveTo(navigatorThat)) return navigatorThat.Clone();
        return navigatorThis;
    }
}
