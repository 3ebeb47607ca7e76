/*
 * Builds spreadsheet output from an XSLT runtime's input trees in two separate jobs.
 * WriteCellHyperlinkFonts looks up a cell's style by name in the content.xml and styles.xml data
 * sources. It then either hands that style's property children, or its parent style's, to
 * ApplyTemplatesFontsWithHyperlink, or writes a fixed font element directly.
 * WriteMergeCellsOfTable hands a table's first row and its repeat count to
 * ApplyTemplatesMergeCells. WriteMergeCellsFromCell walks a row's cells by recursing on the next
 * sibling, carrying the row and a running column number, and passes each spanning cell's computed
 * range to WriteMergeCell.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Security;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class SpreadsheetConverter2Oox
{
    /// <summary>
    /// Writes the font for hyperlinked text once for each descendant matched by name filter 17. The
    /// font comes from the style named by the cell's style-name attribute, taken from content.xml
    /// first, then styles.xml, then that style's parent, with a fixed default font when no style is
    /// found or the style has no parent.
    /// </summary>
    private static void WriteCellHyperlinkFonts(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator cell)
    {
        System.Xml.XPath.XPathNavigator styleNameNavigator = null;
        // The iterators roots, groups, styles and properties are shared by every lookup phase
        // below; each Create call restarts one on a new start node, so one phase's position does
        // not carry into the next.
        System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator roots = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator groups = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator styles = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator properties = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // parentRoots, parentGroups and parentStyles are kept apart from roots, groups and styles
        // because the parent lookup runs inside the last phase's styles loop, and re-creating the
        // outer iterators there would lose that loop's position.
        System.Xml.Xsl.Runtime.ElementContentIterator parentRoots = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator parentGroups = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator parentStyles = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator styleNavigator = null;
        System.Xml.XPath.XPathNavigator parentNavigator = null;
        System.Xml.XPath.XPathNavigator lookupNavigator = null;
        System.Xml.XPath.XPathNavigator lookupParentNavigator = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        styleNameNavigator = SyncToNavigator(styleNameNavigator, cell);
        // The style name is read once per call. A missing attribute gives the empty string, which
        // then matches only styles whose name attribute is itself empty; styles with no name
        // attribute never match.
        System.Xml.XPath.XPathNavigator styleName = runtime.TextRtfConstruction(styleNameNavigator.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(10)) == false ? "" : styleNameNavigator.Value, "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        // The false argument leaves the cell itself untested, so when no descendant passes filter
        // 17 nothing is written. No phase below reads descendants.Current, so every pass writes
        // the same output again.
        descendants.Create(cell, runtime.GetNameFilter(17), false);
        while (descendants.MoveNext())
        {
            // Phase 1 looks in content.xml for a style whose name matches and which has at least
            // one child passing the properties name pair. A matching style without such a child
            // does not end the search.
            bool inContent = false;
            System.Xml.XPath.XPathNavigator content = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
            // A null data source skips this phase and leaves inContent false, so the styles.xml
            // phases run instead.
            if (content != null)
            {
                roots.Create(content, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
                // The !inContent guards on all three nested loops stop the walk at the first
                // qualifying style.
                while (!inContent && roots.MoveNext())
                {
                    groups.Create(roots.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                    while (!inContent && groups.MoveNext())
                    {
                        styles.Create(groups.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(6));
                        while (!inContent && styles.MoveNext())
                        {
                            styleNavigator = SyncToNavigator(styleNavigator, styles.Current);
                            if (styleNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) && string.Equals(styleNavigator.Value, styleName.Value))
                            {
                                properties.Create(styles.Current, runtime.GetAtomizedName(82), runtime.GetAtomizedName(6));
                                inContent = properties.MoveNext();
                            }
                        }
                    }
                }
            }
            if (inContent)
            {
                // Phase 2 fetches content.xml again and walks it from the top without guard flags.
                // A matching style that has no property child contributes nothing here.
                System.Xml.XPath.XPathNavigator contentStyles = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
                if (contentStyles != null)
                {
                    roots.Create(contentStyles, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
                    while (roots.MoveNext())
                    {
                        groups.Create(roots.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                        while (groups.MoveNext())
                        {
                            styles.Create(groups.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(6));
                            while (styles.MoveNext())
                            {
                                styleNavigator = SyncToNavigator(styleNavigator, styles.Current);
                                if (styleNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) && string.Equals(styleNavigator.Value, styleName.Value))
                                {
                                    properties.Create(styles.Current, runtime.GetAtomizedName(82), runtime.GetAtomizedName(6));
                                    while (properties.MoveNext())
                                    {
                                        // Every property child of every same-named style is passed
                                        // on, not only the first. The string "true" is passed as
                                        // the third argument on every call to ApplyTemplatesFontsWithHyperlink in this method.
                                        ApplyTemplatesFontsWithHyperlink(runtime, properties.Current, runtime.TextRtfConstruction("true", "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"));
                                    }
                                }
                            }
                        }
                    }
                }
                // Once content.xml has supplied the properties, styles.xml is not consulted for
                // this descendant.
                continue;
            }

            // Phase 3 only asks whether styles.xml holds a style with the matching name at all,
            // with or without a property child.
            bool inStyles = false;
            System.Xml.XPath.XPathNavigator stylesDocument = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
            if (stylesDocument != null)
            {
                roots.Create(stylesDocument, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
                while (!inStyles && roots.MoveNext())
                {
                    groups.Create(roots.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                    while (!inStyles && groups.MoveNext())
                    {
                        styles.Create(groups.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(6));
                        while (!inStyles && styles.MoveNext())
                        {
                            styleNavigator = SyncToNavigator(styleNavigator, styles.Current);
                            inStyles = styleNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) && string.Equals(styleNavigator.Value, styleName.Value);
                        }
                    }
                }
            }
            // The default font is written when styles.xml is unavailable or has no matching style:
            // underline single, size 11, color theme 10, name Calibri, family 2. The three
            // namespace declarations are placed on the font element itself.
            if (!inStyles)
            {
                output.WriteStartElement("", "font", MainNamespace);
                output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
                output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
                output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
                // Each child is opened, given its single attribute, has its start tag closed by
                // StartElementContentUnchecked and is then ended with no content.
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("", "u", MainNamespace);
                output.WriteStartAttributeUnchecked("val");
                output.WriteStringUnchecked("single");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("", "u", MainNamespace);
                output.WriteStartElementUnchecked("", "sz", MainNamespace);
                output.WriteStartAttributeUnchecked("val");
                output.WriteStringUnchecked("11");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("", "sz", MainNamespace);
                output.WriteStartElementUnchecked("", "color", MainNamespace);
                output.WriteStartAttributeUnchecked("theme");
                output.WriteStringUnchecked("10");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("", "color", MainNamespace);
                output.WriteStartElementUnchecked("", "name", MainNamespace);
                output.WriteStartAttributeUnchecked("val");
                output.WriteStringUnchecked("Calibri");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("", "name", MainNamespace);
                output.WriteStartElementUnchecked("", "family", MainNamespace);
                output.WriteStartAttributeUnchecked("val");
                output.WriteStringUnchecked("2");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("", "family", MainNamespace);
                // This closes the font element opened with the checked WriteStartElement call
                // above.
                output.WriteEndElement();
                // The next descendant writes this same default again.
                continue;
            }

            // Phase 4 is the styles.xml counterpart of phase 1: a matching style counts only if it
            // has a property child.
            bool hasProperties = false;
            System.Xml.XPath.XPathNavigator propertiesDocument = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
            if (propertiesDocument != null)
            {
                roots.Create(propertiesDocument, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
                while (!hasProperties && roots.MoveNext())
                {
                    groups.Create(roots.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                    while (!hasProperties && groups.MoveNext())
                    {
                        styles.Create(groups.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(6));
                        while (!hasProperties && styles.MoveNext())
                        {
                            styleNavigator = SyncToNavigator(styleNavigator, styles.Current);
                            if (styleNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) && string.Equals(styleNavigator.Value, styleName.Value))
                            {
                                properties.Create(styles.Current, runtime.GetAtomizedName(82), runtime.GetAtomizedName(6));
                                hasProperties = properties.MoveNext();
                            }
                        }
                    }
                }
            }
            if (hasProperties)
            {
                // As in phase 2, every matching style in styles.xml has its property children
                // passed on in document order.
                System.Xml.XPath.XPathNavigator ownStyles = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
                if (ownStyles != null)
                {
                    roots.Create(ownStyles, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
                    while (roots.MoveNext())
                    {
                        groups.Create(roots.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                        while (groups.MoveNext())
                        {
                            styles.Create(groups.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(6));
                            while (styles.MoveNext())
                            {
                                styleNavigator = SyncToNavigator(styleNavigator, styles.Current);
                                if (styleNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) && string.Equals(styleNavigator.Value, styleName.Value))
                                {
                                    properties.Create(styles.Current, runtime.GetAtomizedName(82), runtime.GetAtomizedName(6));
                                    while (properties.MoveNext())
                                    {
                                        ApplyTemplatesFontsWithHyperlink(runtime, properties.Current, runtime.TextRtfConstruction("true", "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"));
                                    }
                                }
                            }
                        }
                    }
                }
                // The parent chain is consulted only when no matching style in either source has
                // properties of its own.
                continue;
            }

            // Phase 5 looks for the parent attribute (name pair 234) on any matching style in
            // styles.xml. A matching style without it does not stop the search.
            bool hasParent = false;
            System.Xml.XPath.XPathNavigator parentDocument = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
            if (parentDocument != null)
            {
                roots.Create(parentDocument, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
                while (!hasParent && roots.MoveNext())
                {
                    groups.Create(roots.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                    while (!hasParent && groups.MoveNext())
                    {
                        styles.Create(groups.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(6));
                        while (!hasParent && styles.MoveNext())
                        {
                            styleNavigator = SyncToNavigator(styleNavigator, styles.Current);
                            if (styleNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) && string.Equals(styleNavigator.Value, styleName.Value))
                            {
                                // parentNavigator is synced to the style element afresh because
                                // styleNavigator has already been moved onto the name attribute.
                                parentNavigator = SyncToNavigator(parentNavigator, styles.Current);
                                hasParent = parentNavigator.MoveToAttribute(runtime.GetAtomizedName(234), runtime.GetAtomizedName(6));
                            }
                        }
                    }
                }
            }
            // When no matching style names a parent, the same fixed font as in phase 3 is written.
            if (!hasParent)
            {
                output.WriteStartElement("", "font", MainNamespace);
                output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
                output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
                output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("", "u", MainNamespace);
                output.WriteStartAttributeUnchecked("val");
                output.WriteStringUnchecked("single");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("", "u", MainNamespace);
                output.WriteStartElementUnchecked("", "sz", MainNamespace);
                output.WriteStartAttributeUnchecked("val");
                output.WriteStringUnchecked("11");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("", "sz", MainNamespace);
                output.WriteStartElementUnchecked("", "color", MainNamespace);
                output.WriteStartAttributeUnchecked("theme");
                output.WriteStringUnchecked("10");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("", "color", MainNamespace);
                output.WriteStartElementUnchecked("", "name", MainNamespace);
                output.WriteStartAttributeUnchecked("val");
                output.WriteStringUnchecked("Calibri");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("", "name", MainNamespace);
                output.WriteStartElementUnchecked("", "family", MainNamespace);
                output.WriteStartAttributeUnchecked("val");
                output.WriteStringUnchecked("2");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("", "family", MainNamespace);
                output.WriteEndElement();
                continue;
            }

            // Phase 6 applies the parent style's properties. Every named style in styles.xml is a
            // candidate, and a candidate is used when its name equals the parent name of the
            // cell's style.
            System.Xml.XPath.XPathNavigator candidateDocument = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
            if (candidateDocument == null)
            {
                // Nothing is written for this descendant when styles.xml cannot be fetched here.
                continue;
            }
            roots.Create(candidateDocument, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
            while (roots.MoveNext())
            {
                groups.Create(roots.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                while (groups.MoveNext())
                {
                    styles.Create(groups.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(6));
                    while (styles.MoveNext())
                    {
                        styleNavigator = SyncToNavigator(styleNavigator, styles.Current);
                        // Styles without a name attribute are skipped as candidates.
                        if (styleNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) == false)
                        {
                            continue;
                        }
                        // The candidate's name is copied to a string before the nested lookup
                        // syncs other navigators.
                        string candidateName = styleNavigator.Value;
                        string parentName = "";
                        bool parentFound = false;
                        // The parent name is looked up again for each candidate, walking
                        // styles.xml from the top with the separate parent iterators. The result
                        // depends only on styleName, so it is the same for every candidate.
                        System.Xml.XPath.XPathNavigator lookupDocument = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
                        if (lookupDocument != null)
                        {
                            parentRoots.Create(lookupDocument, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
                            while (!parentFound && parentRoots.MoveNext())
                            {
                                parentGroups.Create(parentRoots.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                                while (!parentFound && parentGroups.MoveNext())
                                {
                                    parentStyles.Create(parentGroups.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(6));
                                    while (!parentFound && parentStyles.MoveNext())
                                    {
                                        lookupNavigator = SyncToNavigator(lookupNavigator, parentStyles.Current);
                                        if (lookupNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) && string.Equals(lookupNavigator.Value, styleName.Value))
                                        {
                                            lookupParentNavigator = SyncToNavigator(lookupParentNavigator, parentStyles.Current);
                                            parentFound = lookupParentNavigator.MoveToAttribute(runtime.GetAtomizedName(234), runtime.GetAtomizedName(6));
                                        }
                                    }
                                }
                            }
                        }
                        // parentName stays empty when no matching style has a parent attribute,
                        // and then only a candidate with an empty name can match.
                        // lookupParentNavigator is still on the parent attribute here because the
                        // loops exit right after it is found.
                        if (parentFound)
                        {
                            parentName = lookupParentNavigator.Value;
                        }
                        // Example: for cell style A whose parent attribute is B, only candidates
                        // named B pass. Each of them has all its property children applied, so two
                        // styles both named B both contribute.
                        if (string.Equals(candidateName, runtime.TextRtfConstruction(parentName, "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl").Value))
                        {
                            properties.Create(styles.Current, runtime.GetAtomizedName(82), runtime.GetAtomizedName(6));
                            while (properties.MoveNext())
                            {
                                ApplyTemplatesFontsWithHyperlink(runtime, properties.Current, runtime.TextRtfConstruction("true", "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"));
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Starts the merge-cell walk at the first row of the table (the first descendant matched by name
    /// filter 27); WriteRowMergeCells then goes on to the later rows itself. Nothing is written when
    /// the table has no row.
    /// </summary>
    private static void WriteMergeCellsOfTable(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator table)
    {
        System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator attributeNavigator = null;
        // The false argument means the table node itself is not tested. The first row is the first
        // matching descendant in document order, even if it sits inside nested elements.
        descendants.Create(table, runtime.GetNameFilter(27), false);
        if (descendants.MoveNext() == false)
        {
            return;
        }
        // This row is the only one handed on from here.
        System.Xml.XPath.XPathNavigator firstRow = descendants.Current;
        System.String rowsRepeated;
        attributeNavigator = SyncToNavigator(attributeNavigator, firstRow);
        // The repeat count is passed to ApplyTemplatesMergeCells as the row number of the first row (its
        // last repetition); a missing attribute is treated as "1".
        if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(10)) == false)
        {
            rowsRepeated = "1";
        }
        else
        {
            rowsRepeated = attributeNavigator.Value;
        }
        // The repeat value is passed on as text without a numeric check, wrapped through
        // MergeCellXslUri twice.
        SpreadsheetConverter2Oox.ApplyTemplatesMergeCells(runtime, firstRow, runtime.TextRtfConstruction(runtime.TextRtfConstruction(rowsRepeated, MergeCellXslUri).Value, MergeCellXslUri));
    }
    /// <summary>
    /// Writes one merge range for the cell when it carries attribute 241, then recurses into the
    /// next cell of the same row with the column number advanced. rowNumber and colNumber are
    /// navigators whose text is read as numbers. The recursion depth grows by one for each cell
    /// walked, and the walk ends at the last sibling passing filter 9.
    /// </summary>
    private static void WriteMergeCellsFromCell(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator cell, System.Xml.XPath.XPathNavigator rowNumber, System.Xml.XPath.XPathNavigator colNumber)
    {
        System.Xml.XPath.XPathNavigator spanNavigator = null;
        System.Xml.XPath.XPathNavigator rowSpanNavigator = null;
        System.Xml.XPath.XPathNavigator columnSpanNavigator = null;
        System.Xml.XPath.XPathNavigator styleNavigator = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence emptySequence = null;
        System.Xml.Xsl.Runtime.FollowingSiblingIterator nextCells = default(System.Xml.Xsl.Runtime.FollowingSiblingIterator);
        System.Xml.XPath.XPathNavigator repeatCheckNavigator = null;
        System.Xml.XPath.XPathNavigator repeatNavigator = null;
        System.Xml.Xsl.Runtime.FollowingSiblingIterator nextNodes = default(System.Xml.Xsl.Runtime.FollowingSiblingIterator);
        System.Xml.Xsl.Runtime.FollowingSiblingIterator following = default(System.Xml.Xsl.Runtime.FollowingSiblingIterator);
        spanNavigator = SyncToNavigator(spanNavigator, cell);
        // Only a cell with attribute 241 opens a merge range; other cells are stepped over and
        // only move the column number on.
        if (spanNavigator.MoveToAttribute(runtime.GetAtomizedName(241), runtime.GetAtomizedName(10)))
        {
            System.Xml.XPath.XPathNavigator startRow = runtime.TextRtfConstruction(rowNumber.Value, MergeCellXslUri);
            // The start column written is colNumber minus 1, so colNumber runs one ahead of the
            // start column in the output.
            System.Xml.XPath.XPathNavigator startColumn = runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(colNumber.Value) - 1d), MergeCellXslUri);
            System.Double row = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(rowNumber.Value);
            rowSpanNavigator = SyncToNavigator(rowSpanNavigator, cell);
            // The end coordinates are endRow = row + attribute 242 - 1 and endColumn = column +
            // attribute 241 - 2. For rowNumber 3, colNumber 5, 242 = 2 and 241 = 3, this gives
            // start 3,4 and end 4,6, a block of two rows by three columns. A missing 242 turns the
            // empty string into NaN, so endRow becomes the text NaN.
            System.Xml.XPath.XPathNavigator endRow = runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(row + System.Xml.Xsl.Runtime.XsltConvert.ToDouble(rowSpanNavigator.MoveToAttribute(runtime.GetAtomizedName(242), runtime.GetAtomizedName(10)) == false ? "" : rowSpanNavigator.Value) - 1d), MergeCellXslUri);
            System.Double column = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(colNumber.Value);
            columnSpanNavigator = SyncToNavigator(columnSpanNavigator, cell);
            System.Xml.XPath.XPathNavigator endColumn = runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(column + System.Xml.Xsl.Runtime.XsltConvert.ToDouble(columnSpanNavigator.MoveToAttribute(runtime.GetAtomizedName(241), runtime.GetAtomizedName(10)) == false ? "" : columnSpanNavigator.Value) - 2d), MergeCellXslUri);
            styleNavigator = SyncToNavigator(styleNavigator, cell);
            // A missing style attribute gives an empty style name.
            System.Xml.XPath.XPathNavigator styleName = runtime.TextRtfConstruction(styleNavigator.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(10)) == false ? "" : styleNavigator.Value, MergeCellXslUri);
            // WriteMergeCell receives a one-item sequence holding an empty string as its last argument.
            emptySequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(emptySequence, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            SpreadsheetConverter2Oox.WriteMergeCell(runtime, startRow, startColumn, endRow, endColumn, styleName, emptySequence);
        }
        // The walk stops when no later sibling passes filter 9, even if siblings passing filter 37
        // follow.
        nextCells.Create(cell, runtime.GetNameFilter(9));
        if (nextCells.MoveNext() == false)
        {
            return;
        }
        System.String nextColumn;
        repeatCheckNavigator = SyncToNavigator(repeatCheckNavigator, cell);
        // The next column number is colNumber + 1 when attribute 128 is absent, otherwise
        // colNumber plus its value; for example, colNumber 5 with 128 = 4 gives 9. The span
        // attributes do not advance the column.
        if (repeatCheckNavigator.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) == false)
        {
            nextColumn = System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(colNumber.Value) + 1d);
        }
        else
        {
            System.Double currentColumn = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(colNumber.Value);
            repeatNavigator = SyncToNavigator(repeatNavigator, cell);
            nextColumn = System.Xml.Xsl.Runtime.XsltConvert.ToString(currentColumn + System.Xml.Xsl.Runtime.XsltConvert.ToDouble(repeatNavigator.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) == false ? "" : repeatNavigator.Value));
        }
        System.Xml.XPath.XPathNavigator nextColumnNumber = runtime.TextRtfConstruction(nextColumn, MergeCellXslUri);
        bool coveredFollows = false;
        // The type filter All makes this the very next sibling node of any kind, so a text or
        // comment node between cells also decides the branch.
        nextNodes.Create(cell, runtime.GetTypeFilter(System.Xml.XPath.XPathNodeType.All));
        if (nextNodes.MoveNext())
        {
            System.Xml.XPath.XPathNavigator nextNode = nextNodes.Current;
            // The test compares the written prefix and local name with table:covered-table-cell,
            // so it depends on the prefix used in the document, not on the namespace URI.
            coveredFollows = string.Equals(nextNode.Prefix.Length != 0 ? string.Concat(nextNode.Prefix, ":", nextNode.LocalName) : nextNode.LocalName, "table:covered-table-cell");
        }
        // After a covered cell, the next node taken is the first later sibling passing filter 37;
        // otherwise it is the first passing filter 9. Either way it receives the advanced column
        // number.
        if (coveredFollows)
        {
            following.Create(cell, runtime.GetNameFilter(37));
        }
        else
        {
            following.Create(cell, runtime.GetNameFilter(9));
        }
        // When no such sibling exists, the walk ends with no further output.
        if (following.MoveNext())
        {
            // The row number is passed on unchanged and only the column moves.
            SpreadsheetConverter2Oox.WriteMergeCellsFromCell(runtime, following.Current, runtime.TextRtfConstruction(rowNumber.Value, MergeCellXslUri), runtime.TextRtfConstruction(nextColumnNumber.Value, MergeCellXslUri));
        }
    }
}
