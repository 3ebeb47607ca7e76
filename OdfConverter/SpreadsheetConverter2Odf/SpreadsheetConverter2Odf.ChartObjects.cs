/*
 * Turns the charts in a workbook's drawings into chart objects of the output package.
 * WriteChartObjectEntries follows relationships from the workbook to each sheet, from the sheet to
 * its drawings and from each chart anchor to its chart part, numbering charts with one running
 * count over the whole workbook. Depending on the part requested, it writes either two manifest
 * entries per chart or a zip entry whose content WriteChartContent fills with a complete chart
 * document. WriteChartContent walks the plot area twice, first writing styles and then the body,
 * and the generated style names are what link the two passes.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Odf: chart objects (oox2odf.xsl, chart.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Odf {
    /// <summary>
    /// Base URI handed to GetDataSource when a chart part is loaded; workbook, sheet, drawing and
    /// relationship parts are all loaded with MainXslUri instead.
    /// </summary>
    private const string ChartXslUri = "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/oox2odf/chart.xsl";
    /// <summary>
    /// Declared for the chart prefix on the chart document's root element, so every chart: element
    /// and attribute written later shares that one declaration.
    /// </summary>
    private const string ChartNamespace = "urn:oasis:names:tc:opendocument:xmlns:chart:1.0";
    /// <summary>
    /// Declared for the style prefix on the same root; the automatic styles and their property
    /// elements are written in this namespace.
    /// </summary>
    private const string StyleNamespace = "urn:oasis:names:tc:opendocument:xmlns:style:1.0";

    /// <summary>
    /// Walks the charts of the sheets' drawings in the order the sheet mode numbers their objects
    /// (sheet by sheet, then anchor by anchor holding a c:chart) and writes
    /// for chart N either its manifest entries, "Object N/" and "Object N/content.xml" (part
    /// "manifest"), or the pzip:entry "Object N/content.xml" with the chart document (WriteChartContent).
    /// </summary>
    private static void WriteChartObjectEntries(XmlQueryRuntime runtime, XPathNavigator context, string part) {
        // The iterators are value types declared once and re-created with Create at each level, so
        // every loop restarts them on a new parent instead of making new objects.
        ElementContentIterator workbookIterator = default(ElementContentIterator);
        ElementContentIterator sheetsIterator = default(ElementContentIterator);
        ElementContentIterator sheetIterator = default(ElementContentIterator);
        ContentIterator rootIterator = default(ContentIterator);
        ElementContentIterator drawingIterator = default(ElementContentIterator);
        // idNavigator and targetNavigator are reused for every lookup; each use first passes them
        // through SyncToNavigator with the node to read, because the previous MoveToAttribute left
        // them sitting on an attribute.
        XPathNavigator idNavigator = default(XPathNavigator);
        XPathNavigator targetNavigator = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;

        // Without the workbook relationships no sheet can be resolved, so a missing part ends the
        // method before anything is written in either mode.
        XPathNavigator rels = runtime.ExternalContext.GetDataSource("xl/_rels/workbook.xml.rels", MainXslUri);
        if (rels == null) return;
        // Running chart count over the whole workbook, kept as a double because it is turned into
        // the object name with the XPath number-to-string conversion.
        double number = 0d;
        workbookIterator.Create(context, runtime.GetAtomizedName(391), runtime.GetAtomizedName(14));
        while (workbookIterator.MoveNext()) {
            sheetsIterator.Create(workbookIterator.Current, runtime.GetAtomizedName(392), runtime.GetAtomizedName(14));
            while (sheetsIterator.MoveNext()) {
                sheetIterator.Create(sheetsIterator.Current, runtime.GetAtomizedName(235), runtime.GetAtomizedName(14));
                // Sheets are visited in document order, and that order, together with the drawing
                // and anchor order below, fixes which number each chart receives.
                while (sheetIterator.MoveNext()) {
                    idNavigator = SyncToNavigator(idNavigator, sheetIterator.Current);
                    // Only the first relationship carrying the sheet's id is used; a sheet that
                    // matches none is skipped without touching the chart count.
                    IList<XPathNavigator> relationships = KeyRelationshipById(runtime, rels, idNavigator.MoveToAttribute(runtime.GetAtomizedName(385), runtime.GetAtomizedName(384)) ? idNavigator.Value : "");
                    if (relationships.Count == 0) continue;
                    targetNavigator = SyncToNavigator(targetNavigator, relationships[0]);
                    string target = targetNavigator.MoveToAttribute(runtime.GetAtomizedName(390), runtime.GetAtomizedName(18)) ? targetNavigator.Value : "";
                    // PartName resolves the relationship target against the workbook
                    // relationships; the resulting name locates both the sheet part and, through
                    // RelsName, its own relationships part.
                    string sheetName = PartName(rels, target);
                    XPathNavigator sheetPart = runtime.ExternalContext.GetDataSource(sheetName, MainXslUri);
                    XPathNavigator sheetRels = runtime.ExternalContext.GetDataSource(RelsName(sheetName), MainXslUri);
                    // A sheet needs both parts, since without its relationships none of its
                    // drawings could be resolved; otherwise it is skipped whole and its charts are
                    // not counted.
                    if (sheetPart == null || sheetRels == null) continue;
                    // The content iterator visits every child of the sheet's document node; only
                    // elements pass, and drawing references are then read from each one's element
                    // children.
                    rootIterator.Create(sheetPart);
                    while (rootIterator.MoveNext()) {
                        if (rootIterator.Current.NodeType != XPathNodeType.Element) continue;
                        drawingIterator.Create(rootIterator.Current, runtime.GetAtomizedName(41), runtime.GetAtomizedName(14));
                        while (drawingIterator.MoveNext()) {
                            idNavigator = SyncToNavigator(idNavigator, drawingIterator.Current);
                            // Same lookup pattern as for the sheet, but against the sheet's
                            // relationships and again taking only the first match.
                            IList<XPathNavigator> drawingRelationships = KeyRelationshipById(runtime, sheetRels, idNavigator.MoveToAttribute(runtime.GetAtomizedName(385), runtime.GetAtomizedName(384)) ? idNavigator.Value : "");
                            if (drawingRelationships.Count == 0) continue;
                            targetNavigator = SyncToNavigator(targetNavigator, drawingRelationships[0]);
                            string drawingPath = PartName(sheetRels, targetNavigator.MoveToAttribute(runtime.GetAtomizedName(390), runtime.GetAtomizedName(18)) ? targetNavigator.Value : "");
                            XPathNavigator drawingPart = runtime.ExternalContext.GetDataSource(drawingPath, MainXslUri);
                            // The drawing's relationships may be missing; only the drawing part
                            // itself is required to go on to its anchors.
                            XPathNavigator drawingRels = runtime.ExternalContext.GetDataSource(RelsName(drawingPath), MainXslUri);
                            if (drawingPart == null) continue;
                            // Anchors come in the order ChartAnchors returns them, and each one
                            // advances the count by exactly one.
                            foreach (XPathNavigator anchor in ChartAnchors(runtime, drawingPart)) {
                                XPathNavigator chart = AnchorChart(runtime, anchor);
                                // The count rises before the chart part is checked, so a chart
                                // whose part fails to load still uses up its number: if the second
                                // of three anchors has no part, the objects written are Object 1
                                // and Object 3. Both the manifest run and the zip run meet the
                                // same anchors, so their names stay in step.
                                number = (number + 1d);
                                // The chart part: the target of the c:chart's r:id in the drawing's relationships.
                                string chartPath = "";
                                idNavigator = SyncToNavigator(idNavigator, chart);
                                // With no drawing relationships the lookup gets an empty text
                                // fragment in place of null, so it still has a document to search,
                                // and chartPath keeps its initial value when nothing matches.
                                IList<XPathNavigator> chartRelationships = KeyRelationshipById(runtime, (drawingRels != null) ? drawingRels : runtime.TextRtfConstruction("", MainXslUri), idNavigator.MoveToAttribute(runtime.GetAtomizedName(385), runtime.GetAtomizedName(384)) ? idNavigator.Value : "");
                                if (chartRelationships.Count > 0) {
                                    targetNavigator = SyncToNavigator(targetNavigator, chartRelationships[0]);
                                    // PartName is reached only after a match, which needs a
                                    // drawing relationships part, so it does not receive
                                    // drawingRels as null here.
                                    chartPath = PartName(drawingRels, targetNavigator.MoveToAttribute(runtime.GetAtomizedName(390), runtime.GetAtomizedName(18)) ? targetNavigator.Value : "");
                                }
                                // A chart whose part cannot be loaded from chartPath produces no
                                // output at all in either mode.
                                XPathNavigator chartPart = runtime.ExternalContext.GetDataSource(chartPath, ChartXslUri);
                                if (chartPart == null) continue;
                                // XsltConvert.ToString writes whole numbers without a decimal
                                // point, so a count of 3 yields "Object 3", not "Object 3.0".
                                string objectName = String.Concat("Object ", XsltConvert.ToString(number));
                                // The comparison is ordinal and exact; any part value other than
                                // "manifest", including one in another case, takes the zip branch.
                                if (String.Equals(part, "manifest")) {
                                    // Two manifest entries per chart: the object directory, marked
                                    // with the chart media type and ending in a slash, then its
                                    // content.xml, marked text/xml.
                                    output.WriteStartElement("manifest", "file-entry", ManifestNamespace);
                                    output.WriteStartAttributeUnchecked("manifest", "media-type", ManifestNamespace);
                                    output.WriteStringUnchecked("application/vnd.oasis.opendocument.chart");
                                    output.WriteEndAttributeUnchecked();
                                    output.WriteStartAttributeUnchecked("manifest", "full-path", ManifestNamespace);
                                    output.WriteStringUnchecked(String.Concat(objectName, "/"));
                                    output.WriteEndAttributeUnchecked();
                                    output.WriteEndElement();
                                    output.WriteStartElement("manifest", "file-entry", ManifestNamespace);
                                    output.WriteStartAttributeUnchecked("manifest", "media-type", ManifestNamespace);
                                    output.WriteStringUnchecked("text/xml");
                                    output.WriteEndAttributeUnchecked();
                                    output.WriteStartAttributeUnchecked("manifest", "full-path", ManifestNamespace);
                                    output.WriteStringUnchecked(String.Concat(objectName, "/content.xml"));
                                    output.WriteEndAttributeUnchecked();
                                    output.WriteEndElement();
                                } else {
                                    // The entry element stays open while WriteChartContent runs,
                                    // so the whole chart document becomes its content; the
                                    // matching end element must come after that call.
                                    output.WriteStartElement("pzip", "entry", ZipNamespace);
                                    output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
                                    output.WriteStringUnchecked(String.Concat(objectName, "/content.xml"));
                                    output.WriteEndAttributeUnchecked();
                                    WriteChartContent(runtime, chartPart);
                                    output.WriteEndElement();
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Writes the content.xml of a chart object from a chart part (context: its document node).
    /// In office:automatic-styles: a chart style per axis of c:plotArea, the first two (x, then
    /// y), with the axis attributes of WriteAxisProperties (crossAxisIds: the id of the axis it crosses, c:crossAx);
    /// a style per c:ser with its default colour (WriteDefaultSeriesColor by c:idx) as fill and stroke; for a bar chart
    /// the plot area's chart:vertical from the grouping flags (WriteChartVertical). In office:chart: chart:chart
    /// with the class of the chart type (bar, line or scatter; bar otherwise), its axes and its
    /// series with the ranges of their c:val/c:numRef/c:f as cell range addresses.
    /// </summary>
    private static void WriteChartContent(XmlQueryRuntime runtime, XPathNavigator context) {
        // As in the method above, the iterators are value types re-created with Create on each new
        // parent.
        ElementContentIterator chartSpaceIterator = default(ElementContentIterator);
        ElementContentIterator chartIterator = default(ElementContentIterator);
        ElementContentIterator plotAreaIterator = default(ElementContentIterator);
        ContentIterator axisIterator = default(ContentIterator);
        ElementContentIterator crossIterator = default(ElementContentIterator);
        ContentIterator typeIterator = default(ContentIterator);
        ElementContentIterator seriesIterator = default(ElementContentIterator);
        ElementContentIterator indexIterator = default(ElementContentIterator);
        ElementContentIterator valuesIterator = default(ElementContentIterator);
        ElementContentIterator referenceIterator = default(ElementContentIterator);
        ElementContentIterator formulaIterator = default(ElementContentIterator);
        ElementContentIterator kindIterator = default(ElementContentIterator);
        // crossIds and seriesIndex are node sequences reset by CreateOrReuse for each axis or
        // series, so values collected for one never carry over to the next.
        XmlQueryNodeSequence crossIds = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence seriesIndex = default(XmlQueryNodeSequence);
        XPathNavigator crossNavigator = default(XPathNavigator);
        XPathNavigator indexNavigator = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;

        // c:chartSpace/c:chart/c:plotArea
        XPathNavigator plotArea = null;
        // Both loop conditions test plotArea, so the search stops at the first plot area found and
        // later chart elements are not visited.
        chartSpaceIterator.Create(context, runtime.GetAtomizedName(61), runtime.GetAtomizedName(5));
        while (plotArea == null && chartSpaceIterator.MoveNext()) {
            chartIterator.Create(chartSpaceIterator.Current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(5));
            while (plotArea == null && chartIterator.MoveNext()) {
                plotAreaIterator.Create(chartIterator.Current, runtime.GetAtomizedName(9), runtime.GetAtomizedName(5));
                if (plotAreaIterator.MoveNext()) {
                    // Cloned because the iterator's current navigator keeps moving; the copy stays
                    // on the plot area for the kind checks and for both passes below.
                    plotArea = plotAreaIterator.Current.Clone();
                }
            }
        }
        // The kind checks set a priority: the kind that sets isBar wins, then the line kind, then
        // the scatter kind. With a line kind and a scatter kind both present the class is
        // chart:line; with none of the three the class stays chart:bar while isBar stays false, so
        // no plotArea style is written.
        bool isBar = false;
        string chartClass = "chart:bar";
        if (plotArea != null) {
            kindIterator.Create(plotArea, runtime.GetAtomizedName(62), runtime.GetAtomizedName(5));
            isBar = kindIterator.MoveNext();
            kindIterator.Create(plotArea, runtime.GetAtomizedName(93), runtime.GetAtomizedName(5));
            // Create runs before this test, but MoveNext runs only when isBar is false, because of
            // short-circuit evaluation.
            if (!isBar && kindIterator.MoveNext()) {
                chartClass = "chart:line";
            }
            kindIterator.Create(plotArea, runtime.GetAtomizedName(97), runtime.GetAtomizedName(5));
            // Testing chartClass keeps a line result from being replaced by scatter when both
            // kinds are present.
            if (!isBar && String.Equals(chartClass, "chart:bar") && kindIterator.MoveNext()) {
                chartClass = "chart:scatter";
            }
        }

        // Prefixes are declared once on the root, so the nested style, chart, draw, svg and table
        // names written later need no declarations of their own.
        output.WriteStartElement("office", "document-content", OfficeNamespace);
        output.WriteNamespaceDeclaration("style", StyleNamespace);
        output.WriteNamespaceDeclaration("chart", ChartNamespace);
        output.WriteNamespaceDeclaration("draw", DrawNamespace);
        output.WriteNamespaceDeclaration("svg", SvgNamespace);
        output.WriteNamespaceDeclaration("table", TableNamespace);
        output.WriteStartAttribute("office", "version", OfficeNamespace);
        output.WriteStringUnchecked("1.1");
        output.WriteEndAttribute();
        // automatic-styles is written and closed in every case; without a plot area it stays
        // empty.
        output.WriteStartElement("office", "automatic-styles", OfficeNamespace);
        if (plotArea != null) {
            int axisPosition = 0;
            // First pass over the plot area writes styles. The second pass further down must use
            // the same filters and counters, because the body refers to these styles by the names
            // built here.
            axisIterator.Create(plotArea);
            while (axisIterator.MoveNext()) {
                // The axes: the children whose name holds "Ax", as WriteAxisProperties picks the crossing axis.
                if (axisIterator.Current.NodeType != XPathNodeType.Element || !XsltFunctions.Contains((axisIterator.Current.Prefix.Length != 0 ? String.Concat(axisIterator.Current.Prefix, ":", axisIterator.Current.LocalName) : axisIterator.Current.LocalName), "Ax")) continue;
                // Every matching child advances axisPosition, but only the first two get a style;
                // a third axis is counted and skipped.
                axisPosition = (axisPosition + 1);
                if (axisPosition > 2) continue;
                // The ids gathered here come only from this axis's crossing children, cloned into
                // the reused sequence before WriteAxisProperties reads them.
                crossIds = XmlQueryNodeSequence.CreateOrReuse(crossIds);
                crossIterator.Create(axisIterator.Current, runtime.GetAtomizedName(417), runtime.GetAtomizedName(5));
                while (crossIterator.MoveNext()) {
                    crossNavigator = SyncToNavigator(crossNavigator, crossIterator.Current);
                    if (crossNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(18))) {
                        crossIds.AddClone(crossNavigator);
                    }
                }
                output.WriteStartElement("style", "style", StyleNamespace);
                output.WriteStartAttribute("style", "name", StyleNamespace);
                // The double cast goes through the XPath number-to-string form, so the first axis
                // is named axis1 and the second axis2.
                output.WriteStringUnchecked(String.Concat("axis", XsltConvert.ToString((double)axisPosition)));
                output.WriteEndAttribute();
                output.WriteStartAttribute("style", "family", StyleNamespace);
                output.WriteStringUnchecked("chart");
                output.WriteEndAttribute();
                output.WriteStartElement("style", "chart-properties", StyleNamespace);
                // WriteAxisProperties writes into the chart-properties element opened just above,
                // given the axis node and the ids of the axes it crosses.
                WriteAxisProperties(runtime, axisIterator.Current, crossIds);
                output.WriteEndElement();
                output.WriteEndElement();
            }
            // seriesPosition runs across every element child of the plot area, not per chart type:
            // with two series in the first child and one in the second, the styles are series1,
            // series2 and series3. Children with no series add nothing.
            double seriesPosition = 0d;
            typeIterator.Create(plotArea);
            while (typeIterator.MoveNext()) {
                if (typeIterator.Current.NodeType != XPathNodeType.Element) continue;
                seriesIterator.Create(typeIterator.Current, runtime.GetAtomizedName(413), runtime.GetAtomizedName(5));
                while (seriesIterator.MoveNext()) {
                    seriesPosition = (seriesPosition + 1d);
                    // The index values are gathered afresh for each series and handed to
                    // WriteDefaultSeriesColor to choose its colour.
                    seriesIndex = XmlQueryNodeSequence.CreateOrReuse(seriesIndex);
                    indexIterator.Create(seriesIterator.Current, runtime.GetAtomizedName(414), runtime.GetAtomizedName(5));
                    while (indexIterator.MoveNext()) {
                        indexNavigator = SyncToNavigator(indexNavigator, indexIterator.Current);
                        if (indexNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(18))) {
                            seriesIndex.AddClone(indexNavigator);
                        }
                    }
                    output.WriteStartElement("style", "style", StyleNamespace);
                    output.WriteStartAttribute("style", "name", StyleNamespace);
                    output.WriteStringUnchecked(String.Concat("series", XsltConvert.ToString(seriesPosition)));
                    output.WriteEndAttribute();
                    output.WriteStartAttribute("style", "family", StyleNamespace);
                    output.WriteStringUnchecked("chart");
                    output.WriteEndAttribute();
                    output.WriteStartElement("style", "graphic-properties", StyleNamespace);
                    output.WriteStartAttribute("draw", "fill-color", DrawNamespace);
                    // Called once per attribute, each time writing the colour text into the
                    // attribute just opened, so fill and stroke receive the same value.
                    WriteDefaultSeriesColor(runtime, seriesIndex);
                    output.WriteEndAttribute();
                    output.WriteStartAttribute("svg", "stroke-color", SvgNamespace);
                    WriteDefaultSeriesColor(runtime, seriesIndex);
                    output.WriteEndAttribute();
                    output.WriteEndElement();
                    output.WriteEndElement();
                }
            }
            // The plotArea style is written only when isBar is set, the same condition that puts
            // its style-name on chart:plot-area further down.
            if (isBar) {
                output.WriteStartElement("style", "style", StyleNamespace);
                output.WriteStartAttribute("style", "name", StyleNamespace);
                output.WriteStringUnchecked("plotArea");
                output.WriteEndAttribute();
                output.WriteStartAttribute("style", "family", StyleNamespace);
                output.WriteStringUnchecked("chart");
                output.WriteEndAttribute();
                output.WriteStartElement("style", "chart-properties", StyleNamespace);
                output.WriteStartAttribute("chart", "vertical", ChartNamespace);
                // WriteChartVertical receives the chart part's document node, not the plot area,
                // and writes the attribute value itself.
                WriteChartVertical(runtime, context);
                output.WriteEndAttribute();
                output.WriteEndElement();
                output.WriteEndElement();
            }
        }
        output.WriteEndElement();

        output.WriteStartElement("office", "body", OfficeNamespace);
        output.WriteStartElement("office", "chart", OfficeNamespace);
        output.WriteStartElement("chart", "chart", ChartNamespace);
        output.WriteStartAttribute("chart", "class", ChartNamespace);
        // The class comes from the kind checks at the top, so it can be chart:bar even when isBar
        // is false.
        output.WriteStringUnchecked(chartClass);
        output.WriteEndAttribute();
        output.WriteStartElement("chart", "plot-area", ChartNamespace);
        // Same condition as in the style pass, so style-name does not point at a style that was
        // never written.
        if (isBar) {
            output.WriteStartAttribute("chart", "style-name", ChartNamespace);
            output.WriteStringUnchecked("plotArea");
            output.WriteEndAttribute();
        }
        if (plotArea != null) {
            // Second pass: axisPosition restarts at zero with the same name filter, so axis1 and
            // axis2 here name the styles written in the first pass.
            int axisPosition = 0;
            axisIterator.Create(plotArea);
            while (axisIterator.MoveNext()) {
                if (axisIterator.Current.NodeType != XPathNodeType.Element || !XsltFunctions.Contains((axisIterator.Current.Prefix.Length != 0 ? String.Concat(axisIterator.Current.Prefix, ":", axisIterator.Current.LocalName) : axisIterator.Current.LocalName), "Ax")) continue;
                axisPosition = (axisPosition + 1);
                if (axisPosition > 2) continue;
                // The first axis found becomes x and the second y, whatever its own type; a third
                // is skipped just as in the style pass.
                string dimension = (axisPosition == 1) ? "x" : "y";
                output.WriteStartElement("chart", "axis", ChartNamespace);
                output.WriteStartAttribute("chart", "dimension", ChartNamespace);
                output.WriteStringUnchecked(dimension);
                output.WriteEndAttribute();
                output.WriteStartAttribute("chart", "name", ChartNamespace);
                output.WriteStringUnchecked(String.Concat("primary-", dimension));
                output.WriteEndAttribute();
                output.WriteStartAttribute("chart", "style-name", ChartNamespace);
                output.WriteStringUnchecked(String.Concat("axis", XsltConvert.ToString((double)axisPosition)));
                output.WriteEndAttribute();
                output.WriteEndElement();
            }
            // Counts series exactly as the style pass did, so series N here refers to style
            // seriesN.
            double seriesPosition = 0d;
            typeIterator.Create(plotArea);
            while (typeIterator.MoveNext()) {
                if (typeIterator.Current.NodeType != XPathNodeType.Element) continue;
                seriesIterator.Create(typeIterator.Current, runtime.GetAtomizedName(413), runtime.GetAtomizedName(5));
                while (seriesIterator.MoveNext()) {
                    seriesPosition = (seriesPosition + 1d);
                    output.WriteStartElement("chart", "series", ChartNamespace);
                    output.WriteStartAttribute("chart", "style-name", ChartNamespace);
                    output.WriteStringUnchecked(String.Concat("series", XsltConvert.ToString(seriesPosition)));
                    output.WriteEndAttribute();
                    // c:val/c:numRef/c:f, "Sheet1!$B$1:$B$3", as "Sheet1.B1:Sheet1.B3".
                    valuesIterator.Create(seriesIterator.Current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(5));
                    while (valuesIterator.MoveNext()) {
                        referenceIterator.Create(valuesIterator.Current, runtime.GetAtomizedName(415), runtime.GetAtomizedName(5));
                        while (referenceIterator.MoveNext()) {
                            formulaIterator.Create(referenceIterator.Current, runtime.GetAtomizedName(416), runtime.GetAtomizedName(5));
                            if (formulaIterator.MoveNext()) {
                                // Worked: "Data!$C$5" loses its dollars to "Data!C5", splits into
                                // Data and C5 and, having no colon, becomes "Data.C5". Without an
                                // ! in the formula both sheet and cells come out empty and the
                                // address is just ".".
                                string range = XsltFunctions.Translate(formulaIterator.Current.Value, "$", "");
                                string sheet = XsltFunctions.SubstringBefore(range, "!");
                                string cells = XsltFunctions.SubstringAfter(range, "!");
                                output.WriteStartAttribute("chart", "values-cell-range-address", ChartNamespace);
                                // The sheet name is written on both ends of a range, and quotes
                                // around it are kept, so "'Q1 Data'!$B$2:$B$9" becomes "'Q1
                                // Data'.B2:'Q1 Data'.B9".
                                output.WriteString(XsltFunctions.Contains(cells, ":") ? String.Concat(sheet, ".", XsltFunctions.SubstringBefore(cells, ":"), ":", sheet, ".", XsltFunctions.SubstringAfter(cells, ":")) : String.Concat(sheet, ".", cells));
                                output.WriteEndAttribute();
                            }
                        }
                    }
                    // Closes chart:series, so any range attribute has to be written before this
                    // point.
                    output.WriteEndElement();
                }
            }
        }
        // Closes, in order, chart:plot-area, chart:chart, office:chart, office:body and
        // office:document-content; the number of these calls must match the elements opened above.
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteEndElement();
    }
}
