/*
 * Writes the spreadsheet cell-format (xf) records of the styles output, using XSLT runtime calls.
 * WriteCellXf writes one xf element: a numFmtId built by WriteNumFmtId, fixed fillId and borderId,
 * an optional table:post-style-name, and an optional xfId. It then hands the still-open element to
 * WriteXfFontAndFill. WriteHyperlinkCellXfs finds content.xml styles whose name matches the
 * context node, calls ApplyTemplatesHyperlinkXf for each match with a running position, and then
 * moves to the next sibling cell through ApplyTemplatesHyperlinkCell. Count parameters are passed
 * on as text trees wherever the callee takes navigators.
 */
using System;
using System.Xml.Xsl;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// The count parameters are only forwarded, either to WriteNumFmtId or, converted to node
    /// sequences, to WriteXfFontAndFill. The method itself reads only AtributeName, FileName,
    /// postStyleName, hyperlink, hyperlinkId, hypMultiLine and position.
    /// </summary>
    private static void WriteCellXf(XmlQueryRuntime runtime, XPathNavigator contextNode, double position, IList<XPathItem> numStyleCount, IList<XPathItem> styleNumStyleCount, IList<XPathItem> percentStyleCount, IList<XPathItem> stylePercentStyleCount, IList<XPathItem> currencyStyleCount, IList<XPathItem> styleCurrencyStyleCount, IList<XPathItem> dateStyleCount, IList<XPathItem> styleDateStyleCount, IList<XPathItem> timeStyleCount, IList<XPathItem> FileName, IList<XPathItem> AtributeName, IList<XPathItem> contentFontsCount, IList<XPathItem> styleFontsCount, IList<XPathItem> contentFillCount, IList<XPathNavigator> postStyleName, IList<XPathItem> hyperlink, IList<XPathItem> hyperlinkId, IList<XPathNavigator> hypMultiLine) {
        XmlQueryItemSequence cellStyleXfsText = default(XmlQueryItemSequence), emptyText = default(XmlQueryItemSequence), trueText = default(XmlQueryItemSequence);
        XPathNavigator hyperlinkStyleNavigator = default(XPathNavigator), styleNavigator = default(XPathNavigator);
        XmlQueryItemSequence xfIdCellStyleXfsText = default(XmlQueryItemSequence), stylesText = default(XmlQueryItemSequence);
        XmlQueryNodeSequence multiLineSequence = default(XmlQueryNodeSequence), styleFontsSequence = default(XmlQueryNodeSequence), hyperlinkSequence = default(XmlQueryNodeSequence), hyperlinkIdSequence = default(XmlQueryNodeSequence);
        XmlQueryOutput output = runtime.Output;
        XsltLibrary functions = runtime.XsltFunctions;
        cellStyleXfsText = XmlQueryItemSequence.CreateOrReuse(cellStyleXfsText, XmlILStorageConverter.StringToAtomicValue("cellStyleXfs", 1, runtime));
        // Operator code 0 tests equality under XPath rules, so it is true when any item of
        // AtributeName equals the literal. When AtributeName is "cellStyleXfs" and FileName is the
        // empty string, the method returns before writing anything, and no xf element is produced
        // for that call.
        if (functions.EqualityOperator(0, AtributeName, cellStyleXfsText)) {
            emptyText = XmlQueryItemSequence.CreateOrReuse(emptyText, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            if (functions.EqualityOperator(0, FileName, emptyText)) {
                return;
            }
        }
        output.WriteStartElement("", "xf", MainNamespace);
        output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
        output.WriteNamespaceDeclaration("pzip", ZipNamespace);
        output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
        // The attribute is opened on the element writer before output is swapped for a result-tree
        // builder. Whatever WriteNumFmtId writes is collected as text and written as the numFmtId value, so
        // WriteNumFmtId must emit only text.
        output.WriteStartAttributeUnchecked("numFmtId");
        // The element writer is kept here because StartRtfConstruction replaces output with a
        // result-tree builder for as long as WriteNumFmtId runs.
        XmlQueryOutput elementOutput = output;
        runtime.StartRtfConstruction(StylesPartXslUri, out output);
        WriteNumFmtId(runtime, contextNode, FileName, numStyleCount, styleNumStyleCount, percentStyleCount, stylePercentStyleCount, currencyStyleCount, styleCurrencyStyleCount, dateStyleCount, styleDateStyleCount, timeStyleCount);
        // EndRtfConstruction hands the original element writer back through output. The collected
        // text goes to the open numFmtId attribute, and the next line then closes that attribute
        // on the element writer rather than on the builder.
        elementOutput.WriteStringUnchecked(runtime.EndRtfConstruction(out output).Value);
        output.WriteEndAttributeUnchecked();
        // fillId and borderId are always "0" here. Actual fill and font values are handled later
        // through WriteXfFontAndFill with the fill and font counts.
        output.WriteStartAttributeUnchecked("fillId");
        output.WriteStringUnchecked("0");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("borderId");
        output.WriteStringUnchecked("0");
        output.WriteEndAttributeUnchecked();
        // table:post-style-name is written only when the postStyleName sequence has at least one
        // node. Its content is never read; only the count matters.
        if (postStyleName.Count > 0) {
            trueText = XmlQueryItemSequence.CreateOrReuse(trueText, XmlILStorageConverter.StringToAtomicValue("true", 1, runtime));
            // For hyperlink cells, the suffix "h" is appended to the context node's attribute
            // value. For example, a value "ce3" gives "ce3h", and a missing attribute gives just
            // "h".
            if (functions.EqualityOperator(0, hyperlink, trueText)) {
                output.WriteStartAttribute("table", "post-style-name", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
                hyperlinkStyleNavigator = SyncToNavigator(hyperlinkStyleNavigator, contextNode);
                output.WriteStringUnchecked(string.Concat(!hyperlinkStyleNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? "" : hyperlinkStyleNavigator.Value, "h"));
                output.WriteEndAttribute();
            }
            else {
                output.WriteStartAttribute("table", "post-style-name", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
                styleNavigator = SyncToNavigator(styleNavigator, contextNode);
                // Without the hyperlink flag, the attribute value is copied unchanged. A missing
                // attribute writes an empty value, but the attribute itself is still emitted.
                output.WriteStringUnchecked(!styleNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? "" : styleNavigator.Value);
                output.WriteEndAttribute();
            }
        }
        xfIdCellStyleXfsText = XmlQueryItemSequence.CreateOrReuse(xfIdCellStyleXfsText, XmlILStorageConverter.StringToAtomicValue("cellStyleXfs", 1, runtime));
        // Operator code 1 tests inequality, so xfId is written when AtributeName holds an item
        // other than "cellStyleXfs". A cellStyleXfs record therefore gets no xfId attribute.
        if (functions.EqualityOperator(1, AtributeName, xfIdCellStyleXfsText)) {
            output.WriteStartAttributeUnchecked("xfId");
            stylesText = XmlQueryItemSequence.CreateOrReuse(stylesText, XmlILStorageConverter.StringToAtomicValue("styles", 1, runtime));
            // When FileName is "styles", the xfId is the caller's position number. For example,
            // position 4 gives xfId="4". Other files resolve the id through WriteXfFontAndFill instead.
            if (functions.EqualityOperator(0, FileName, stylesText)) {
                output.WriteStringUnchecked(XsltConvert.ToString(position));
            }
            else {
                // For any FileName other than "styles", the id text comes from WriteXfId on the
                // context node and is written inside the open xfId attribute.
                WriteXfId(runtime, contextNode);
            }
            output.WriteEndAttributeUnchecked();
        }
        // hypMultiLine nodes are cloned into a fresh sequence, and scalar parameters are wrapped
        // as text trees, because WriteXfFontAndFill takes node sequences for these arguments.
        multiLineSequence = XmlQueryNodeSequence.CreateOrReuse(multiLineSequence);
        for (int index = 0; index < hypMultiLine.Count; index++) {
            multiLineSequence.AddClone(hypMultiLine[index]);
        }
        // Converting a sequence to a string takes the string value of its first item, and an empty
        // sequence gives "". Only the first font, hyperlink or id item reaches WriteXfFontAndFill.
        styleFontsSequence = XmlQueryNodeSequence.CreateOrReuse(styleFontsSequence, runtime.TextRtfConstruction(XsltConvert.ToString(styleFontsCount), StylesPartXslUri));
        hyperlinkSequence = XmlQueryNodeSequence.CreateOrReuse(hyperlinkSequence, runtime.TextRtfConstruction(XsltConvert.ToString(hyperlink), StylesPartXslUri));
        hyperlinkIdSequence = XmlQueryNodeSequence.CreateOrReuse(hyperlinkIdSequence, runtime.TextRtfConstruction(XsltConvert.ToString(hyperlinkId), StylesPartXslUri));
        // WriteXfFontAndFill must run before WriteEndElement. It can add attributes and children to this xf only
        // while the element is still open.
        WriteXfFontAndFill(runtime, contextNode, multiLineSequence, FileName, contentFontsCount, styleFontsSequence, contentFillCount, hyperlinkSequence, hyperlinkIdSequence);
        // This closes the xf element opened at the start. The early return for cellStyleXfs with
        // an empty FileName is the only path that skips both the open and the close.
        output.WriteEndElement();
    }

    /// <summary>
    /// Passes the literal "textstyles" and the hyperlink flag, converted to a text tree, on to WriteFontProperties
    /// with the parent and default cell style names.
    /// </summary>
    private static void WriteTextStyleRunProperties(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> parentCellStyleName, IList<XPathItem> defaultCellStyleName, IList<XPathItem> hyperlink) {
        XPathNavigator textStyles = runtime.TextRtfConstruction("textstyles", StylesPartXslUri);
        XmlQueryNodeSequence hyperlinkSequence = default(XmlQueryNodeSequence);
        // The hyperlink sequence is reduced to the string of its first item before being wrapped.
        // A flag list of "true" and "false" therefore arrives as the single text "true".
        hyperlinkSequence = XmlQueryNodeSequence.CreateOrReuse(hyperlinkSequence, runtime.TextRtfConstruction(XsltConvert.ToString(hyperlink), StylesPartXslUri));
        WriteFontProperties(runtime, contextNode, textStyles, parentCellStyleName, defaultCellStyleName, hyperlinkSequence);
    }

    /// <summary>
    /// Unlike WriteCellXf, FileName and AtributeName are plain strings here. They are not forwarded to ApplyTemplatesHyperlinkXf or
    /// ApplyTemplatesHyperlinkCell, which receive fixed "true" values in their place.
    /// </summary>
    private static void WriteHyperlinkCellXfs(XmlQueryRuntime runtime, XPathNavigator contextNode, IList<XPathItem> numStyleCount, IList<XPathItem> styleNumStyleCount, IList<XPathItem> percentStyleCount, IList<XPathItem> stylePercentStyleCount, IList<XPathItem> currencyStyleCount, IList<XPathItem> styleCurrencyStyleCount, IList<XPathItem> dateStyleCount, IList<XPathItem> styleDateStyleCount, IList<XPathItem> timeStyleCount, string FileName, string AtributeName, IList<XPathItem> contentFontsCount, IList<XPathItem> styleFontsCount, IList<XPathItem> contentFillCount, IList<XPathNavigator> postStyleName, IList<XPathItem> hyperlinkId) {
        ElementContentIterator documents = default(ElementContentIterator), styleContainers = default(ElementContentIterator), styles = default(ElementContentIterator);
        XPathNavigator styleNavigator = default(XPathNavigator), contextNavigator = default(XPathNavigator);
        FollowingSiblingIterator siblings = default(FollowingSiblingIterator), nextSiblings = default(FollowingSiblingIterator);
        DescendantIterator descendants = default(DescendantIterator);
        XmlQueryOutput output = runtime.Output;
        int matchCount = 0;
        // The content part is loaded relative to the styles transform's URI. If it cannot be
        // found, the scan below is skipped and no ApplyTemplatesHyperlinkXf call happens, but the
        // sibling step still runs.
        XPathNavigator content = runtime.ExternalContext.GetDataSource("content.xml", StylesPartXslUri);
        if (content != null) {
            // Three nested child iterations walk from the content root through container elements
            // down to the style elements. Each iterator is re-created for every parent, so styles
            // are visited in document order across all containers.
            documents.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documents.MoveNext()) {
                styleContainers.Create(documents.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                while (styleContainers.MoveNext()) {
                    styles.Create(styleContainers.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(6));
                    while (styles.MoveNext()) {
                        styleNavigator = SyncToNavigator(styleNavigator, styles.Current);
                        // Styles without the name attribute are skipped entirely and do not
                        // advance matchCount.
                        if (styleNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
                            string styleName = styleNavigator.Value;
                            contextNavigator = SyncToNavigator(contextNavigator, contextNode);
                            // The context node's attribute is wrapped in a text tree and read
                            // back, which yields the same string. A context node without the
                            // attribute compares as the empty string.
                            if (string.Equals(styleName, runtime.TextRtfConstruction(!contextNavigator.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(10)) ? "" : contextNavigator.Value, StylesPartXslUri).Value)) {
                                // matchCount numbers the matches from 1 in document order and is
                                // passed to ApplyTemplatesHyperlinkXf as its position. The first match gets 1, the second
                                // 2.
                                matchCount++;
                                // Every count parameter is converted to a text tree because ApplyTemplatesHyperlinkXf
                                // takes navigators. The last two "true" trees are fixed flags for
                                // this call path.
                                ApplyTemplatesHyperlinkXf(runtime, styles.Current, XsltConvert.ToDouble(matchCount), runtime.TextRtfConstruction(XsltConvert.ToString(numStyleCount), StylesPartXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(styleNumStyleCount), StylesPartXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(percentStyleCount), StylesPartXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(stylePercentStyleCount), StylesPartXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(currencyStyleCount), StylesPartXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(styleCurrencyStyleCount), StylesPartXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(dateStyleCount), StylesPartXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(styleDateStyleCount), StylesPartXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(timeStyleCount), StylesPartXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(contentFontsCount), StylesPartXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(styleFontsCount), StylesPartXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(contentFillCount), StylesPartXslUri), runtime.TextRtfConstruction("true", StylesPartXslUri), runtime.TextRtfConstruction("true", StylesPartXslUri));
                            }
                        }
                    }
                }
            }
        }
        // The name filter limits this to following siblings of one element kind. With no such
        // sibling, the method ends after the style scan and writes neither " next " nor a
        // continuation.
        siblings.Create(contextNode, runtime.GetNameFilter(9));
        if (!siblings.MoveNext()) {
            return;
        }
        // The literal " next " goes into whatever output is current for the caller, and only when
        // a following sibling exists.
        output.WriteString(" next ");
        // A second iterator is created because the first one has already been advanced. Both
        // return the same first sibling, which becomes the node passed to ApplyTemplatesHyperlinkCell.
        nextSiblings.Create(contextNode, runtime.GetNameFilter(9));
        if (!nextSiblings.MoveNext()) {
            return;
        }
        XPathNavigator nextCell = nextSiblings.Current;
        // Each count is converted to a text tree once here, and the same trees are passed
        // unchanged to ApplyTemplatesHyperlinkCell.
        XPathNavigator numStyles = runtime.TextRtfConstruction(XsltConvert.ToString(numStyleCount), StylesPartXslUri);
        XPathNavigator styleNumStyles = runtime.TextRtfConstruction(XsltConvert.ToString(styleNumStyleCount), StylesPartXslUri);
        XPathNavigator percentStyles = runtime.TextRtfConstruction(XsltConvert.ToString(percentStyleCount), StylesPartXslUri);
        XPathNavigator stylePercentStyles = runtime.TextRtfConstruction(XsltConvert.ToString(stylePercentStyleCount), StylesPartXslUri);
        XPathNavigator currencyStyles = runtime.TextRtfConstruction(XsltConvert.ToString(currencyStyleCount), StylesPartXslUri);
        XPathNavigator styleCurrencyStyles = runtime.TextRtfConstruction(XsltConvert.ToString(styleCurrencyStyleCount), StylesPartXslUri);
        XPathNavigator dateStyles = runtime.TextRtfConstruction(XsltConvert.ToString(dateStyleCount), StylesPartXslUri);
        XPathNavigator styleDateStyles = runtime.TextRtfConstruction(XsltConvert.ToString(styleDateStyleCount), StylesPartXslUri);
        XPathNavigator timeStyles = runtime.TextRtfConstruction(XsltConvert.ToString(timeStyleCount), StylesPartXslUri);
        XPathNavigator contentFonts = runtime.TextRtfConstruction(XsltConvert.ToString(contentFontsCount), StylesPartXslUri);
        XPathNavigator styleFonts = runtime.TextRtfConstruction(XsltConvert.ToString(styleFontsCount), StylesPartXslUri);
        XPathNavigator contentFills = runtime.TextRtfConstruction(XsltConvert.ToString(contentFillCount), StylesPartXslUri);
        XPathNavigator isHyperlink = runtime.TextRtfConstruction("true", StylesPartXslUri);
        // The false argument leaves the context node out, so only its descendants matching the
        // filter are tested, and one match is enough.
        descendants.Create(contextNode, runtime.GetNameFilter(17), false);
        string nextHyperlinkId;
        if (descendants.MoveNext()) {
            // When such a descendant exists, the id advances by one; for example, hyperlinkId "3"
            // becomes "4". A non-numeric id converts to NaN and is passed on as "NaN".
            nextHyperlinkId = XsltConvert.ToString(XsltConvert.ToDouble(hyperlinkId) + 1);
        }
        else {
            // Without a matching descendant, the id passes on unchanged, so a cell with no such
            // content does not use up an id number.
            nextHyperlinkId = XsltConvert.ToString(hyperlinkId);
        }
        // ApplyTemplatesHyperlinkCell continues the same processing from the next sibling with the same counts. Only the
        // context node and the hyperlink id change from one step to the next.
        ApplyTemplatesHyperlinkCell(runtime, nextCell, numStyles, styleNumStyles, percentStyles, stylePercentStyles, currencyStyles, styleCurrencyStyles, dateStyles, styleDateStyles, timeStyles, contentFonts, styleFonts, contentFills, isHyperlink, runtime.TextRtfConstruction(nextHyperlinkId, StylesPartXslUri));
    }
}
