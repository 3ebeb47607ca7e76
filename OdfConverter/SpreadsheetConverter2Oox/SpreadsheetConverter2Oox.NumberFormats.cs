/*
 * Builds a numFmts element from two source documents, "content.xml" and "styles.xml", fetched
 * through the query runtime's external context. Control runs in three stages inside one method. A
 * warning pass only sends messages. A counting pass fills ten counters, one per child name and
 * document, and writes their sum as the count attribute. An emission pass hands the first matching
 * child of each container to ApplyTemplatesNumFmtsWithId together with a start number. The
 * counters are shared by the attribute and the start numbers, and writes must follow the writer's
 * order: element, namespace declarations, attribute, then child content.
 */
using System.Xml.Xsl.Runtime;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.XPath;

public static partial class SpreadsheetConverter2Oox {
    
    /// <summary>
    /// Writes the workbook's numFmts element. It first warns about quarter and week date formats,
    /// then writes a count attribute, then hands the first matching style of each kind to ApplyTemplatesNumFmtsWithId with a
    /// running start number. Reads "content.xml" and "styles.xml" through the external context.
    /// When a source is null, that source adds nothing to the warnings, the count or the emitted
    /// styles, but the numFmts element and its count attribute are still written.
    /// </summary>
    private static void WriteNumberFormats(XmlQueryRuntime runtime) {
        // ElementContentIterator is a mutable struct that walks the child elements of one
        // navigator whose local name and namespace match the atomized names passed to Create. Each
        // nested loop needs its own slot, because calling Create on a slot that an outer loop
        // still uses would reset that loop's position. A slot is reused on every pass of its outer
        // loop, since each Create restarts it on the new parent.
        ElementContentIterator elementContentIterator = default(ElementContentIterator);
        ElementContentIterator elementContentIterator2 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator3 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator4 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator5 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator6 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator7 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator8 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator9 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator10 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator11 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator12 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator13 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator14 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator15 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator16 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator17 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator18 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator19 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator20 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator21 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator22 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator23 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator24 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator25 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator26 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator27 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator28 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator29 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator30 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator31 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator32 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator33 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator34 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator35 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator36 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator37 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator38 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator39 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator40 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator41 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator42 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator43 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator44 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator45 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator46 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator47 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator48 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator49 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator50 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator51 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator52 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator53 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator54 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator55 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator56 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator57 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator58 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator59 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator60 = default(ElementContentIterator);
        ElementContentIterator elementContentIterator61 = default(ElementContentIterator);
        // Every write in this method goes to this one XmlQueryOutput. The element, its namespace
        // declarations, its count attribute and whatever ApplyTemplatesNumFmtsWithId writes all
        // land in one stream, in the order the calls are made.
        XmlQueryOutput output = runtime.Output;
        // Warning pass over "content.xml". It only sends messages and writes nothing to the
        // output, so it can run before numFmts is opened.
        XPathNavigator root = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        // GetDataSource resolves the document name against the given base URI. A null result skips
        // the whole warning pass for "content.xml", so no message is sent for that document.
        if (root != null) {
            // The outer walk takes the root's children with atomized name 46 in namespace 1, then
            // their children with name 16 in the same namespace. Each element found at that second
            // level is a container, and every style lookup in this pass starts from it.
            elementContentIterator.Create(root, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (elementContentIterator.MoveNext()) {
                elementContentIterator2.Create(elementContentIterator.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                while (elementContentIterator2.MoveNext()) {
                    // For each container, every number:date-style is checked for a number:quarter
                    // child. The first hit is enough to send the quarter message.
                    elementContentIterator3.Create(elementContentIterator2.Current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(22));
                    // found is reset for every container, so a name-225 hit in one container never
                    // triggers the quarter message for the next one.
                    bool found = false;
                    while (elementContentIterator3.MoveNext()) {
                        // Each name-26 child of the container gets a fresh iterator for its
                        // name-225 children. A single MoveNext is enough to learn whether such a
                        // child exists. The outer loop stops at the first style that has one, so
                        // later styles in that container are not examined.
                        elementContentIterator4.Create(elementContentIterator3.Current, runtime.GetAtomizedName(225), runtime.GetAtomizedName(22));
                        if (elementContentIterator4.MoveNext()) {
                            found = true;
                            break;
                        }
                    }
                    // One quarter message at most per container. The continue skips the week check
                    // for that container, so a container never produces both messages.
                    if (found) {
                        // The message is a translation key wrapped in a fragment with one text
                        // node and serialized back with OuterXml, so the key string itself reaches
                        // SendMessage. Nothing is written to the output stream here.
                        runtime.SendMessage(XsltFunctions.OuterXml(runtime.TextRtfConstruction("translation.odf2oox.QuarterDateFormat", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl")));
                        continue;
                    }
                    // Week check, reached only when no quarter match was found. The break after
                    // the message limits it to one week message per container, however many
                    // children match.
                    elementContentIterator5.Create(elementContentIterator2.Current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(22));
                    while (elementContentIterator5.MoveNext()) {
                        elementContentIterator6.Create(elementContentIterator5.Current, runtime.GetAtomizedName(226), runtime.GetAtomizedName(22));
                        if (elementContentIterator6.MoveNext()) {
                            runtime.SendMessage(XsltFunctions.OuterXml(runtime.TextRtfConstruction("translation.odf2oox.WeekDateFormat", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl")));
                            break;
                        }
                    }
                }
            }
        }
        // Same warning pass over "styles.xml", using that document's own outer element names. A
        // container that appears in both documents is reported once for each.
        XPathNavigator root2 = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root2 != null) {
            elementContentIterator7.Create(root2, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
            while (elementContentIterator7.MoveNext()) {
                elementContentIterator8.Create(elementContentIterator7.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                while (elementContentIterator8.MoveNext()) {
                    elementContentIterator9.Create(elementContentIterator8.Current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(22));
                    // found2 is reset per container, exactly as found is in the "content.xml"
                    // pass.
                    bool found2 = false;
                    while (elementContentIterator9.MoveNext()) {
                        elementContentIterator10.Create(elementContentIterator9.Current, runtime.GetAtomizedName(225), runtime.GetAtomizedName(22));
                        if (elementContentIterator10.MoveNext()) {
                            found2 = true;
                            break;
                        }
                    }
                    // A container with a name-225 hit sends the quarter message and goes straight
                    // to the next container. Its name-226 children are never looked at.
                    if (found2) {
                        runtime.SendMessage(XsltFunctions.OuterXml(runtime.TextRtfConstruction("translation.odf2oox.QuarterDateFormat", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl")));
                        continue;
                    }
                    // A fresh iterator over the same container, for the same reason as in the
                    // first pass: elementContentIterator9 may have stopped early.
                    elementContentIterator11.Create(elementContentIterator8.Current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(22));
                    while (elementContentIterator11.MoveNext()) {
                        elementContentIterator12.Create(elementContentIterator11.Current, runtime.GetAtomizedName(226), runtime.GetAtomizedName(22));
                        if (elementContentIterator12.MoveNext()) {
                            runtime.SendMessage(XsltFunctions.OuterXml(runtime.TextRtfConstruction("translation.odf2oox.WeekDateFormat", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl")));
                            break;
                        }
                    }
                }
            }
        }
        // numFmts is opened only after the warning pass, and its namespace declarations come
        // before any attribute or child. The output writer requires this order.
        output.WriteStartElement("", "numFmts", MainNamespace);
        // These three declarations put the xlink, pzip and office prefixes in scope for everything
        // written inside numFmts, including the content ApplyTemplatesNumFmtsWithId produces.
        output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
        output.WriteNamespaceDeclaration("pzip", ZipNamespace);
        output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
        // Nine counters (numberStylesInContent to timeStylesInContent), one per style kind and
        // source document, plus timeStylesInStyles below. Each is turned into a string node and
        // read back as a double, the way an XSLT variable holds a number. The same values are
        // reused both for the total and for the start numbers further down.
        int numberStylesInContent = 0;
        // Each counting block fetches its source again through GetDataSource instead of reusing an
        // earlier navigator. If the document is null, the counter stays at 0, and its term adds
        // nothing to the count attribute or to any start number.
        XPathNavigator root3 = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root3 != null) {
            // The container walk is the same as in the warning pass (names 46, then 16, in
            // namespace 1). Only children with name 21 in namespace 22 add to
            // numberStylesInContent.
            elementContentIterator13.Create(root3, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (elementContentIterator13.MoveNext()) {
                elementContentIterator14.Create(elementContentIterator13.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                while (elementContentIterator14.MoveNext()) {
                    elementContentIterator15.Create(elementContentIterator14.Current, runtime.GetAtomizedName(21), runtime.GetAtomizedName(22));
                    while (elementContentIterator15.MoveNext()) {
                        // Counts every child of this kind in each container, not just the first
                        // one. The per-kind emission below takes only the first one per container,
                        // so count reflects all children and not only the ones handed to
                        // ApplyTemplatesNumFmtsWithId.
                        numberStylesInContent = numberStylesInContent + 1;
                    }
                }
            }
        }
        XPathNavigator contentNumberCount = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(numberStylesInContent)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int numberStylesInStyles = 0;
        // numberStylesInStyles counts the name-21 children of every name-121 container under the
        // name-120 elements of "styles.xml".
        XPathNavigator root5 = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root5 != null) {
            elementContentIterator16.Create(root5, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
            while (elementContentIterator16.MoveNext()) {
                elementContentIterator17.Create(elementContentIterator16.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                while (elementContentIterator17.MoveNext()) {
                    elementContentIterator18.Create(elementContentIterator17.Current, runtime.GetAtomizedName(21), runtime.GetAtomizedName(22));
                    while (elementContentIterator18.MoveNext()) {
                        numberStylesInStyles = numberStylesInStyles + 1;
                    }
                }
            }
        }
        XPathNavigator stylesNumberCount = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(numberStylesInStyles)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        // The remaining counters repeat this shape and differ only in source document and child
        // name. The percentage counters use name 24, the currency counters 25, the date counters
        // 26 and the time counters 27, all in namespace 22.
        int percentageStylesInContent = 0;
        XPathNavigator root7 = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root7 != null) {
            elementContentIterator19.Create(root7, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (elementContentIterator19.MoveNext()) {
                elementContentIterator20.Create(elementContentIterator19.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                while (elementContentIterator20.MoveNext()) {
                    elementContentIterator21.Create(elementContentIterator20.Current, runtime.GetAtomizedName(24), runtime.GetAtomizedName(22));
                    while (elementContentIterator21.MoveNext()) {
                        percentageStylesInContent = percentageStylesInContent + 1;
                    }
                }
            }
        }
        // contentPercentageCount is the third term both of the total and of every start number
        // from the styles.xml name-24 block onward.
        XPathNavigator contentPercentageCount = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(percentageStylesInContent)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int percentageStylesInStyles = 0;
        XPathNavigator root9 = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root9 != null) {
            elementContentIterator22.Create(root9, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
            while (elementContentIterator22.MoveNext()) {
                elementContentIterator23.Create(elementContentIterator22.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                while (elementContentIterator23.MoveNext()) {
                    elementContentIterator24.Create(elementContentIterator23.Current, runtime.GetAtomizedName(24), runtime.GetAtomizedName(22));
                    while (elementContentIterator24.MoveNext()) {
                        percentageStylesInStyles = percentageStylesInStyles + 1;
                    }
                }
            }
        }
        XPathNavigator stylesPercentageCount = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(percentageStylesInStyles)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int currencyStylesInContent = 0;
        XPathNavigator root11 = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root11 != null) {
            elementContentIterator25.Create(root11, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (elementContentIterator25.MoveNext()) {
                elementContentIterator26.Create(elementContentIterator25.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                while (elementContentIterator26.MoveNext()) {
                    elementContentIterator27.Create(elementContentIterator26.Current, runtime.GetAtomizedName(25), runtime.GetAtomizedName(22));
                    while (elementContentIterator27.MoveNext()) {
                        currencyStylesInContent = currencyStylesInContent + 1;
                    }
                }
            }
        }
        // contentCurrencyCount and stylesCurrencyCount are the fifth and sixth terms. They first
        // appear in the start numbers of the styles.xml name-25 block and the content.xml name-26
        // block.
        XPathNavigator contentCurrencyCount = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(currencyStylesInContent)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int currencyStylesInStyles = 0;
        XPathNavigator root13 = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root13 != null) {
            elementContentIterator28.Create(root13, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
            while (elementContentIterator28.MoveNext()) {
                elementContentIterator29.Create(elementContentIterator28.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                while (elementContentIterator29.MoveNext()) {
                    elementContentIterator30.Create(elementContentIterator29.Current, runtime.GetAtomizedName(25), runtime.GetAtomizedName(22));
                    while (elementContentIterator30.MoveNext()) {
                        currencyStylesInStyles = currencyStylesInStyles + 1;
                    }
                }
            }
        }
        XPathNavigator stylesCurrencyCount = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(currencyStylesInStyles)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int dateStylesInContent = 0;
        XPathNavigator root15 = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root15 != null) {
            elementContentIterator31.Create(root15, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (elementContentIterator31.MoveNext()) {
                elementContentIterator32.Create(elementContentIterator31.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                while (elementContentIterator32.MoveNext()) {
                    elementContentIterator33.Create(elementContentIterator32.Current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(22));
                    while (elementContentIterator33.MoveNext()) {
                        dateStylesInContent = dateStylesInContent + 1;
                    }
                }
            }
        }
        // contentDateCount is added first in the styles.xml name-26 block. The same count taken in
        // the warning pass decided which containers got messages, but that pass kept no count.
        XPathNavigator contentDateCount = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(dateStylesInContent)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int dateStylesInStyles = 0;
        XPathNavigator root16 = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root16 != null) {
            elementContentIterator34.Create(root16, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
            while (elementContentIterator34.MoveNext()) {
                elementContentIterator35.Create(elementContentIterator34.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                while (elementContentIterator35.MoveNext()) {
                    elementContentIterator36.Create(elementContentIterator35.Current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(22));
                    while (elementContentIterator36.MoveNext()) {
                        dateStylesInStyles = dateStylesInStyles + 1;
                    }
                }
            }
        }
        XPathNavigator stylesDateCount = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(dateStylesInStyles)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int timeStylesInContent = 0;
        XPathNavigator root17 = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root17 != null) {
            elementContentIterator37.Create(root17, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (elementContentIterator37.MoveNext()) {
                elementContentIterator38.Create(elementContentIterator37.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                while (elementContentIterator38.MoveNext()) {
                    elementContentIterator39.Create(elementContentIterator38.Current, runtime.GetAtomizedName(27), runtime.GetAtomizedName(22));
                    while (elementContentIterator39.MoveNext()) {
                        timeStylesInContent = timeStylesInContent + 1;
                    }
                }
            }
        }
        // contentTimeCount is the ninth and last counter built before the count attribute opens.
        // It is also the last term of the final start number.
        XPathNavigator contentTimeCount = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(timeStylesInContent)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        // The count attribute has to be written before any child element, because
        // ApplyTemplatesNumFmtsWithId writes content into this element. So the total is built from
        // all ten counters before any emission starts.
        output.WriteStartAttributeLocalName("count");
        // Partial sum of nine counters. Example: counts of 3, 2, 0, 1, 0, 0, 4, 0, 0 give firstNineCounts =
        // 10. With timeStylesInStyles = 2, the attribute reads "12".
        double firstNineCounts = XsltConvert.ToDouble(contentNumberCount.Value) + XsltConvert.ToDouble(stylesNumberCount.Value) + XsltConvert.ToDouble(contentPercentageCount.Value) + XsltConvert.ToDouble(stylesPercentageCount.Value) + XsltConvert.ToDouble(contentCurrencyCount.Value) + XsltConvert.ToDouble(stylesCurrencyCount.Value) + XsltConvert.ToDouble(contentDateCount.Value) + XsltConvert.ToDouble(stylesDateCount.Value) + XsltConvert.ToDouble(contentTimeCount.Value);
        // The tenth counter, time styles in "styles.xml", is computed after the attribute has been
        // opened. Its only use is the final addition below; no later start number depends on it.
        int timeStylesInStyles = 0;
        // This lookup runs while the count attribute is open. It only reads the source and writes
        // nothing, so the attribute text is still written as a single string afterwards. If
        // "styles.xml" is null, the tenth term is 0.
        XPathNavigator root20 = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root20 != null) {
            elementContentIterator43.Create(root20, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
            while (elementContentIterator43.MoveNext()) {
                elementContentIterator44.Create(elementContentIterator43.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                while (elementContentIterator44.MoveNext()) {
                    elementContentIterator45.Create(elementContentIterator44.Current, runtime.GetAtomizedName(27), runtime.GetAtomizedName(22));
                    while (elementContentIterator45.MoveNext()) {
                        timeStylesInStyles = timeStylesInStyles + 1;
                    }
                }
            }
        }
        // The sum is a double. XsltConvert.ToString writes whole numbers without a decimal part,
        // so the attribute text is an integer string.
        output.WriteStringUnchecked(XsltConvert.ToString(firstNineCounts + XsltConvert.ToDouble(runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(timeStylesInStyles)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl").Value)));
        // Closing the attribute here is what allows child elements to follow. With every source
        // null, all ten counters are 0, the attribute reads "0" and numFmts gets no children.
        output.WriteEndAttribute();
        // The emission pass has eleven blocks in a fixed order. Each block pairs one source
        // document with one child name and passes a start number to ApplyTemplatesNumFmtsWithId as
        // a text fragment. The order of these blocks is the order of the children inside numFmts.
        XPathNavigator root21 = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        // val13 is declared outside the loops but is assigned at the start of each container,
        // before it is ever read.
        int val13;
        if (root21 != null) {
            elementContentIterator46.Create(root21, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (elementContentIterator46.MoveNext()) {
                elementContentIterator47.Create(elementContentIterator46.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                while (elementContentIterator47.MoveNext()) {
                    // Reset for each container. Only the first child of this kind reaches
                    // ApplyTemplatesNumFmtsWithId; the loop breaks on the second. A container with
                    // no such child emits nothing.
                    val13 = 0;
                    // Emission looks at name 21 under each name-16 container, the same set that
                    // numberStylesInContent counted.
                    elementContentIterator48.Create(elementContentIterator47.Current, runtime.GetAtomizedName(21), runtime.GetAtomizedName(22));
                    while (elementContentIterator48.MoveNext()) {
                        val13 = val13 + 1;
                        // Example: a container with three name-21 children runs the body once with
                        // val13 = 1 and emits the first child. It then sees val13 = 2 on the
                        // second child and leaves, and the third is never visited. That container
                        // still added 3 to numberStylesInContent.
                        if (val13 > 1) {
                            break;
                        }
                        // This point is reached only with val13 equal to 1, because any larger
                        // value has already left the loop.
                        if (val13 == 1) {
                            // The first kind in "content.xml" starts numbering at 1.
                            ApplyTemplatesNumFmtsWithId(runtime, elementContentIterator48.Current, runtime.TextRtfConstruction("1", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        // Name 23 is not one of the five names counted above. The styles emitted here therefore
        // add nothing to the count attribute and shift no later start number. Each gets start 1,
        // just like the content.xml name-21 styles.
        XPathNavigator root22 = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val14;
        if (root22 != null) {
            elementContentIterator49.Create(root22, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (elementContentIterator49.MoveNext()) {
                elementContentIterator50.Create(elementContentIterator49.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                while (elementContentIterator50.MoveNext()) {
                    // Reset for each container, like val13, so one container's first style never
                    // blocks the next container's.
                    val14 = 0;
                    elementContentIterator51.Create(elementContentIterator50.Current, runtime.GetAtomizedName(23), runtime.GetAtomizedName(22));
                    while (elementContentIterator51.MoveNext()) {
                        val14 = val14 + 1;
                        if (val14 > 1) {
                            break;
                        }
                        if (val14 == 1) {
                            // This kind in "content.xml" also starts at "1" and is passed no
                            // offset from the other counters.
                            ApplyTemplatesNumFmtsWithId(runtime, elementContentIterator51.Current, runtime.TextRtfConstruction("1", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        // The first "styles.xml" block takes the first name-21 child of each name-121 container.
        XPathNavigator root23 = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val15;
        if (root23 != null) {
            elementContentIterator52.Create(root23, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
            while (elementContentIterator52.MoveNext()) {
                elementContentIterator53.Create(elementContentIterator52.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                while (elementContentIterator53.MoveNext()) {
                    // When a name appears in several containers, the first child of each container
                    // gets the same start number. The start never advances between containers.
                    // Example: two containers each holding name-21 children both pass
                    // contentNumberCount + 1.
                    val15 = 0;
                    elementContentIterator54.Create(elementContentIterator53.Current, runtime.GetAtomizedName(21), runtime.GetAtomizedName(22));
                    while (elementContentIterator54.MoveNext()) {
                        val15 = val15 + 1;
                        if (val15 > 1) {
                            break;
                        }
                        if (val15 == 1) {
                            // Start numbers run on from everything counted before them, in a fixed
                            // order of kind and document. Here the start is contentNumberCount + 1.
                            // Example: 3 styles of the first kind in "content.xml" make this one
                            // start at 4.
                            ApplyTemplatesNumFmtsWithId(runtime, elementContentIterator54.Current, runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(contentNumberCount.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        // From here on, each block's start is the running sum up to its position, plus one. With
        // counts 3, 2, 0, 1, 0, 0, 4, 0, 0, this block starts at 6, the styles.xml name-24 block
        // at 6, the content.xml name-25 block at 7, the styles.xml name-25 block at 7, the
        // content.xml name-26 block at 7, the styles.xml name-26 block at 11, and both name-27
        // blocks at 11.
        XPathNavigator root24 = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val16;
        if (root24 != null) {
            elementContentIterator55.Create(root24, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (elementContentIterator55.MoveNext()) {
                elementContentIterator56.Create(elementContentIterator55.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                while (elementContentIterator56.MoveNext()) {
                    val16 = 0;
                    // A block whose counter is 0 finds no child here and calls nothing. A start
                    // number it shares with the next block is therefore never used twice for the
                    // same name and document.
                    elementContentIterator57.Create(elementContentIterator56.Current, runtime.GetAtomizedName(24), runtime.GetAtomizedName(22));
                    while (elementContentIterator57.MoveNext()) {
                        val16 = val16 + 1;
                        if (val16 > 1) {
                            break;
                        }
                        if (val16 == 1) {
                            // Start is contentNumberCount + stylesNumberCount + 1. Example: 3 and 2
                            // make it start at 6. If the order of these blocks or of the summed
                            // terms changes, the start numbers stop lining up with the counts.
                            ApplyTemplatesNumFmtsWithId(runtime, elementContentIterator57.Current, runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(contentNumberCount.Value) + XsltConvert.ToDouble(stylesNumberCount.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        // Name 24 in "styles.xml", with the same walk (names 120, then 121) as the other
        // "styles.xml" blocks.
        XPathNavigator root25 = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val17;
        if (root25 != null) {
            elementContentIterator58.Create(root25, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
            while (elementContentIterator58.MoveNext()) {
                elementContentIterator59.Create(elementContentIterator58.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                while (elementContentIterator59.MoveNext()) {
                    // Reset per container, as in every emission block.
                    val17 = 0;
                    elementContentIterator60.Create(elementContentIterator59.Current, runtime.GetAtomizedName(24), runtime.GetAtomizedName(22));
                    while (elementContentIterator60.MoveNext()) {
                        val17 = val17 + 1;
                        if (val17 > 1) {
                            break;
                        }
                        if (val17 == 1) {
                            // Adds contentPercentageCount, the count for this kind in
                            // "content.xml", to the running offset.
                            ApplyTemplatesNumFmtsWithId(runtime, elementContentIterator60.Current, runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(contentNumberCount.Value) + XsltConvert.ToDouble(stylesNumberCount.Value) + XsltConvert.ToDouble(contentPercentageCount.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        // Name 25 in "content.xml".
        XPathNavigator root26 = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val18;
        if (root26 != null) {
            elementContentIterator61.Create(root26, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (elementContentIterator61.MoveNext()) {
                // These iterators are local defaults rather than the slots declared at the top,
                // which changes nothing: each one is created fresh before it is used.
                ElementContentIterator containerIterator = default(ElementContentIterator);
                containerIterator.Create(elementContentIterator61.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                while (containerIterator.MoveNext()) {
                    val18 = 0;
                    ElementContentIterator styleIterator = default(ElementContentIterator);
                    styleIterator.Create(containerIterator.Current, runtime.GetAtomizedName(25), runtime.GetAtomizedName(22));
                    while (styleIterator.MoveNext()) {
                        val18 = val18 + 1;
                        if (val18 > 1) {
                            break;
                        }
                        if (val18 == 1) {
                            // Adds stylesPercentageCount to the offset. Each later block adds
                            // exactly one more earlier counter.
                            ApplyTemplatesNumFmtsWithId(runtime, styleIterator.Current, runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(contentNumberCount.Value) + XsltConvert.ToDouble(stylesNumberCount.Value) + XsltConvert.ToDouble(contentPercentageCount.Value) + XsltConvert.ToDouble(stylesPercentageCount.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        // Name 25 in "styles.xml". Its start adds contentCurrencyCount, the count for the same
        // name in the other document.
        XPathNavigator root27 = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val21;
        if (root27 != null) {
            ElementContentIterator documentIterator = default(ElementContentIterator);
            documentIterator.Create(root27, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                ElementContentIterator containerIterator = default(ElementContentIterator);
                containerIterator.Create(documentIterator.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                while (containerIterator.MoveNext()) {
                    val21 = 0;
                    ElementContentIterator styleIterator = default(ElementContentIterator);
                    styleIterator.Create(containerIterator.Current, runtime.GetAtomizedName(25), runtime.GetAtomizedName(22));
                    while (styleIterator.MoveNext()) {
                        val21 = val21 + 1;
                        if (val21 > 1) {
                            break;
                        }
                        if (val21 == 1) {
                            // Adds contentCurrencyCount.
                            ApplyTemplatesNumFmtsWithId(runtime, styleIterator.Current, runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(contentNumberCount.Value) + XsltConvert.ToDouble(stylesNumberCount.Value) + XsltConvert.ToDouble(contentPercentageCount.Value) + XsltConvert.ToDouble(stylesPercentageCount.Value) + XsltConvert.ToDouble(contentCurrencyCount.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        // Name 26 in "content.xml". Its start skips past every counted child with names 21, 24 and
        // 25 in both documents.
        XPathNavigator root28 = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val25;
        if (root28 != null) {
            ElementContentIterator documentIterator = default(ElementContentIterator);
            documentIterator.Create(root28, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                ElementContentIterator containerIterator = default(ElementContentIterator);
                containerIterator.Create(documentIterator.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                while (containerIterator.MoveNext()) {
                    val25 = 0;
                    ElementContentIterator styleIterator = default(ElementContentIterator);
                    // These are the same name-26 children that the warning pass tested for
                    // name-225 and name-226 children. Emission here does not depend on whether a
                    // message was sent.
                    styleIterator.Create(containerIterator.Current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(22));
                    while (styleIterator.MoveNext()) {
                        val25 = val25 + 1;
                        if (val25 > 1) {
                            break;
                        }
                        if (val25 == 1) {
                            // Adds stylesCurrencyCount.
                            ApplyTemplatesNumFmtsWithId(runtime, styleIterator.Current, runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(contentNumberCount.Value) + XsltConvert.ToDouble(stylesNumberCount.Value) + XsltConvert.ToDouble(contentPercentageCount.Value) + XsltConvert.ToDouble(stylesPercentageCount.Value) + XsltConvert.ToDouble(contentCurrencyCount.Value) + XsltConvert.ToDouble(stylesCurrencyCount.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        // Name 26 in "styles.xml". Its start adds contentDateCount.
        XPathNavigator root29 = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val29;
        if (root29 != null) {
            ElementContentIterator documentIterator = default(ElementContentIterator);
            documentIterator.Create(root29, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                ElementContentIterator containerIterator = default(ElementContentIterator);
                containerIterator.Create(documentIterator.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                while (containerIterator.MoveNext()) {
                    val29 = 0;
                    ElementContentIterator styleIterator = default(ElementContentIterator);
                    styleIterator.Create(containerIterator.Current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(22));
                    while (styleIterator.MoveNext()) {
                        val29 = val29 + 1;
                        if (val29 > 1) {
                            break;
                        }
                        if (val29 == 1) {
                            // Adds contentDateCount.
                            ApplyTemplatesNumFmtsWithId(runtime, styleIterator.Current, runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(contentNumberCount.Value) + XsltConvert.ToDouble(stylesNumberCount.Value) + XsltConvert.ToDouble(contentPercentageCount.Value) + XsltConvert.ToDouble(stylesPercentageCount.Value) + XsltConvert.ToDouble(contentCurrencyCount.Value) + XsltConvert.ToDouble(stylesCurrencyCount.Value) + XsltConvert.ToDouble(contentDateCount.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        // Name 27 in "content.xml". Its start adds stylesDateCount, so eight counters make up its
        // offset.
        XPathNavigator root30 = runtime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val33;
        if (root30 != null) {
            ElementContentIterator documentIterator = default(ElementContentIterator);
            documentIterator.Create(root30, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                ElementContentIterator containerIterator = default(ElementContentIterator);
                containerIterator.Create(documentIterator.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                while (containerIterator.MoveNext()) {
                    val33 = 0;
                    ElementContentIterator styleIterator = default(ElementContentIterator);
                    styleIterator.Create(containerIterator.Current, runtime.GetAtomizedName(27), runtime.GetAtomizedName(22));
                    while (styleIterator.MoveNext()) {
                        val33 = val33 + 1;
                        if (val33 > 1) {
                            break;
                        }
                        if (val33 == 1) {
                            // Adds stylesDateCount.
                            ApplyTemplatesNumFmtsWithId(runtime, styleIterator.Current, runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(contentNumberCount.Value) + XsltConvert.ToDouble(stylesNumberCount.Value) + XsltConvert.ToDouble(contentPercentageCount.Value) + XsltConvert.ToDouble(stylesPercentageCount.Value) + XsltConvert.ToDouble(contentCurrencyCount.Value) + XsltConvert.ToDouble(stylesCurrencyCount.Value) + XsltConvert.ToDouble(contentDateCount.Value) + XsltConvert.ToDouble(stylesDateCount.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        // The last block, name 27 in "styles.xml". It emits the final children inside numFmts
        // before the element is closed.
        XPathNavigator root31 = runtime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root31 != null) {
            ElementContentIterator documentIterator = default(ElementContentIterator);
            documentIterator.Create(root31, runtime.GetAtomizedName(120), runtime.GetAtomizedName(1));
            while (documentIterator.MoveNext()) {
                ElementContentIterator containerIterator = default(ElementContentIterator);
                containerIterator.Create(documentIterator.Current, runtime.GetAtomizedName(121), runtime.GetAtomizedName(1));
                while (containerIterator.MoveNext()) {
                    // val39 is declared inside the container loop, so it starts at 0 for each
                    // container, like the counters that are reset explicitly in the blocks above.
                    int val39 = 0;
                    ElementContentIterator styleIterator = default(ElementContentIterator);
                    styleIterator.Create(containerIterator.Current, runtime.GetAtomizedName(27), runtime.GetAtomizedName(22));
                    while (styleIterator.MoveNext()) {
                        val39 = val39 + 1;
                        if (val39 > 1) {
                            break;
                        }
                        if (val39 == 1) {
                            // The last start number is 1 + the sum of the first nine counters,
                            // which is firstNineCounts + 1. Example: firstNineCounts = 10 gives 11.
                            // timeStylesInStyles counts this group's own styles, so it is left out
                            // of the offset.
                            ApplyTemplatesNumFmtsWithId(runtime, styleIterator.Current, runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(contentNumberCount.Value) + XsltConvert.ToDouble(stylesNumberCount.Value) + XsltConvert.ToDouble(contentPercentageCount.Value) + XsltConvert.ToDouble(stylesPercentageCount.Value) + XsltConvert.ToDouble(contentCurrencyCount.Value) + XsltConvert.ToDouble(stylesCurrencyCount.Value) + XsltConvert.ToDouble(contentDateCount.Value) + XsltConvert.ToDouble(stylesDateCount.Value) + XsltConvert.ToDouble(contentTimeCount.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        // Closes numFmts. Every ApplyTemplatesNumFmtsWithId call above writes inside this element.
        output.WriteEndElement();
    }
}
