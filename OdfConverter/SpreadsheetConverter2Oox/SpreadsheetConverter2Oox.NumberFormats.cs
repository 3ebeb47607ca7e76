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
    private static void WriteNumberFormats(XmlQueryRuntime xmlQueryRuntime) {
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
        XmlQueryOutput xmlQueryOutput = xmlQueryRuntime.@Output;
        // Warning pass over "content.xml". It only sends messages and writes nothing to the
        // output, so it can run before numFmts is opened.
        XPathNavigator root = xmlQueryRuntime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root != null) {
            elementContentIterator.Create(root, xmlQueryRuntime.GetAtomizedName(46), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator.MoveNext()) {
                elementContentIterator2.Create(elementContentIterator.Current, xmlQueryRuntime.GetAtomizedName(16), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator2.MoveNext()) {
                    // For each container, every child of this kind is checked for a child of kind
                    // 225. The first hit is enough to send the quarter message.
                    elementContentIterator3.Create(elementContentIterator2.Current, xmlQueryRuntime.GetAtomizedName(26), xmlQueryRuntime.GetAtomizedName(22));
                    bool found = false;
                    while (elementContentIterator3.MoveNext()) {
                        elementContentIterator4.Create(elementContentIterator3.Current, xmlQueryRuntime.GetAtomizedName(225), xmlQueryRuntime.GetAtomizedName(22));
                        if (elementContentIterator4.MoveNext()) {
                            found = true;
                            break;
                        }
                    }
                    // One quarter message at most per container. The continue skips the week check
                    // for that container, so a container never produces both messages.
                    if (found) {
                        xmlQueryRuntime.SendMessage(XsltFunctions.OuterXml(xmlQueryRuntime.TextRtfConstruction("translation.odf2oox.QuarterDateFormat", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl")));
                        continue;
                    }
                    // Week check, reached only when no quarter match was found. The break after
                    // the message limits it to one week message per container, however many
                    // children match.
                    elementContentIterator5.Create(elementContentIterator2.Current, xmlQueryRuntime.GetAtomizedName(26), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator5.MoveNext()) {
                        elementContentIterator6.Create(elementContentIterator5.Current, xmlQueryRuntime.GetAtomizedName(226), xmlQueryRuntime.GetAtomizedName(22));
                        if (elementContentIterator6.MoveNext()) {
                            xmlQueryRuntime.SendMessage(XsltFunctions.OuterXml(xmlQueryRuntime.TextRtfConstruction("translation.odf2oox.WeekDateFormat", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl")));
                            break;
                        }
                    }
                }
            }
        }
        // Same warning pass over "styles.xml", using that document's own outer element names. A
        // container that appears in both documents is reported once for each.
        XPathNavigator root2 = xmlQueryRuntime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root2 != null) {
            elementContentIterator7.Create(root2, xmlQueryRuntime.GetAtomizedName(120), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator7.MoveNext()) {
                elementContentIterator8.Create(elementContentIterator7.Current, xmlQueryRuntime.GetAtomizedName(121), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator8.MoveNext()) {
                    elementContentIterator9.Create(elementContentIterator8.Current, xmlQueryRuntime.GetAtomizedName(26), xmlQueryRuntime.GetAtomizedName(22));
                    bool found2 = false;
                    while (elementContentIterator9.MoveNext()) {
                        elementContentIterator10.Create(elementContentIterator9.Current, xmlQueryRuntime.GetAtomizedName(225), xmlQueryRuntime.GetAtomizedName(22));
                        if (elementContentIterator10.MoveNext()) {
                            found2 = true;
                            break;
                        }
                    }
                    if (found2) {
                        xmlQueryRuntime.SendMessage(XsltFunctions.OuterXml(xmlQueryRuntime.TextRtfConstruction("translation.odf2oox.QuarterDateFormat", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl")));
                        continue;
                    }
                    elementContentIterator11.Create(elementContentIterator8.Current, xmlQueryRuntime.GetAtomizedName(26), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator11.MoveNext()) {
                        elementContentIterator12.Create(elementContentIterator11.Current, xmlQueryRuntime.GetAtomizedName(226), xmlQueryRuntime.GetAtomizedName(22));
                        if (elementContentIterator12.MoveNext()) {
                            xmlQueryRuntime.SendMessage(XsltFunctions.OuterXml(xmlQueryRuntime.TextRtfConstruction("translation.odf2oox.WeekDateFormat", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl")));
                            break;
                        }
                    }
                }
            }
        }
        // numFmts is opened only after the warning pass, and its namespace declarations come
        // before any attribute or child. The output writer requires this order.
        xmlQueryOutput.WriteStartElement("", "numFmts", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
        xmlQueryOutput.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
        xmlQueryOutput.WriteNamespaceDeclaration("pzip", "urn:lanlebex:xmlns:post-processings:zip");
        xmlQueryOutput.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
        XmlQueryRuntime xmlQueryRuntime2 = xmlQueryRuntime;
        // Nine counters (val to val9), one per style kind and source document, plus val12 below.
        // Each is turned into a string node and read back as a double, the way an XSLT variable
        // holds a number. The same values are reused both for the total and for the start numbers
        // further down.
        int val = 0;
        XPathNavigator root3 = xmlQueryRuntime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root3 != null) {
            elementContentIterator13.Create(root3, xmlQueryRuntime.GetAtomizedName(46), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator13.MoveNext()) {
                elementContentIterator14.Create(elementContentIterator13.Current, xmlQueryRuntime.GetAtomizedName(16), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator14.MoveNext()) {
                    elementContentIterator15.Create(elementContentIterator14.Current, xmlQueryRuntime.GetAtomizedName(21), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator15.MoveNext()) {
                        // Counts every child of this kind in each container, not just the first
                        // one. The per-kind emission below takes only the first one per container,
                        // so count reflects all children and not only the ones handed to st.
                        val = val + 1;
                    }
                }
            }
        }
        XPathNavigator root4 = xmlQueryRuntime2.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(val)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        XmlQueryRuntime xmlQueryRuntime3 = xmlQueryRuntime;
        int val2 = 0;
        XPathNavigator root5 = xmlQueryRuntime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root5 != null) {
            elementContentIterator16.Create(root5, xmlQueryRuntime.GetAtomizedName(120), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator16.MoveNext()) {
                elementContentIterator17.Create(elementContentIterator16.Current, xmlQueryRuntime.GetAtomizedName(121), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator17.MoveNext()) {
                    elementContentIterator18.Create(elementContentIterator17.Current, xmlQueryRuntime.GetAtomizedName(21), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator18.MoveNext()) {
                        val2 = val2 + 1;
                    }
                }
            }
        }
        XPathNavigator root6 = xmlQueryRuntime3.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(val2)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        XmlQueryRuntime xmlQueryRuntime4 = xmlQueryRuntime;
        int val3 = 0;
        XPathNavigator root7 = xmlQueryRuntime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root7 != null) {
            elementContentIterator19.Create(root7, xmlQueryRuntime.GetAtomizedName(46), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator19.MoveNext()) {
                elementContentIterator20.Create(elementContentIterator19.Current, xmlQueryRuntime.GetAtomizedName(16), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator20.MoveNext()) {
                    elementContentIterator21.Create(elementContentIterator20.Current, xmlQueryRuntime.GetAtomizedName(24), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator21.MoveNext()) {
                        val3 = val3 + 1;
                    }
                }
            }
        }
        XPathNavigator root8 = xmlQueryRuntime4.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(val3)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        XmlQueryRuntime xmlQueryRuntime5 = xmlQueryRuntime;
        int val4 = 0;
        XPathNavigator root9 = xmlQueryRuntime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root9 != null) {
            elementContentIterator22.Create(root9, xmlQueryRuntime.GetAtomizedName(120), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator22.MoveNext()) {
                elementContentIterator23.Create(elementContentIterator22.Current, xmlQueryRuntime.GetAtomizedName(121), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator23.MoveNext()) {
                    elementContentIterator24.Create(elementContentIterator23.Current, xmlQueryRuntime.GetAtomizedName(24), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator24.MoveNext()) {
                        val4 = val4 + 1;
                    }
                }
            }
        }
        XPathNavigator root10 = xmlQueryRuntime5.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(val4)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        XmlQueryRuntime xmlQueryRuntime6 = xmlQueryRuntime;
        int val5 = 0;
        XPathNavigator root11 = xmlQueryRuntime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root11 != null) {
            elementContentIterator25.Create(root11, xmlQueryRuntime.GetAtomizedName(46), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator25.MoveNext()) {
                elementContentIterator26.Create(elementContentIterator25.Current, xmlQueryRuntime.GetAtomizedName(16), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator26.MoveNext()) {
                    elementContentIterator27.Create(elementContentIterator26.Current, xmlQueryRuntime.GetAtomizedName(25), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator27.MoveNext()) {
                        val5 = val5 + 1;
                    }
                }
            }
        }
        XPathNavigator root12 = xmlQueryRuntime6.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(val5)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        XmlQueryRuntime xmlQueryRuntime7 = xmlQueryRuntime;
        int val6 = 0;
        XPathNavigator root13 = xmlQueryRuntime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root13 != null) {
            elementContentIterator28.Create(root13, xmlQueryRuntime.GetAtomizedName(120), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator28.MoveNext()) {
                elementContentIterator29.Create(elementContentIterator28.Current, xmlQueryRuntime.GetAtomizedName(121), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator29.MoveNext()) {
                    elementContentIterator30.Create(elementContentIterator29.Current, xmlQueryRuntime.GetAtomizedName(25), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator30.MoveNext()) {
                        val6 = val6 + 1;
                    }
                }
            }
        }
        XPathNavigator root14 = xmlQueryRuntime7.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(val6)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        XmlQueryRuntime xmlQueryRuntime8 = xmlQueryRuntime;
        int val7 = 0;
        XPathNavigator root15 = xmlQueryRuntime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root15 != null) {
            elementContentIterator31.Create(root15, xmlQueryRuntime.GetAtomizedName(46), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator31.MoveNext()) {
                elementContentIterator32.Create(elementContentIterator31.Current, xmlQueryRuntime.GetAtomizedName(16), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator32.MoveNext()) {
                    elementContentIterator33.Create(elementContentIterator32.Current, xmlQueryRuntime.GetAtomizedName(26), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator33.MoveNext()) {
                        val7 = val7 + 1;
                    }
                }
            }
        }
        XPathNavigator xPathNavigator = xmlQueryRuntime8.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(val7)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        XmlQueryRuntime xmlQueryRuntime9 = xmlQueryRuntime;
        int val8 = 0;
        XPathNavigator root16 = xmlQueryRuntime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root16 != null) {
            elementContentIterator34.Create(root16, xmlQueryRuntime.GetAtomizedName(120), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator34.MoveNext()) {
                elementContentIterator35.Create(elementContentIterator34.Current, xmlQueryRuntime.GetAtomizedName(121), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator35.MoveNext()) {
                    elementContentIterator36.Create(elementContentIterator35.Current, xmlQueryRuntime.GetAtomizedName(26), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator36.MoveNext()) {
                        val8 = val8 + 1;
                    }
                }
            }
        }
        XPathNavigator xPathNavigator2 = xmlQueryRuntime9.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(val8)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        XmlQueryRuntime xmlQueryRuntime10 = xmlQueryRuntime;
        int val9 = 0;
        XPathNavigator root17 = xmlQueryRuntime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root17 != null) {
            elementContentIterator37.Create(root17, xmlQueryRuntime.GetAtomizedName(46), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator37.MoveNext()) {
                elementContentIterator38.Create(elementContentIterator37.Current, xmlQueryRuntime.GetAtomizedName(16), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator38.MoveNext()) {
                    elementContentIterator39.Create(elementContentIterator38.Current, xmlQueryRuntime.GetAtomizedName(27), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator39.MoveNext()) {
                        val9 = val9 + 1;
                    }
                }
            }
        }
        XPathNavigator xPathNavigator3 = xmlQueryRuntime10.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(val9)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        // The count attribute has to be written before any child element, because st writes
        // content into this element. So the total is built from all ten counters before any
        // emission starts.
        xmlQueryOutput.WriteStartAttributeLocalName("count");
        XmlQueryOutput xmlQueryOutput2 = xmlQueryOutput;
        // Partial sum of nine counters. Example: counts of 3, 2, 0, 1, 0, 0, 4, 0, 0 give val11 =
        // 10. With val12 = 2, the attribute reads "12".
        double val11 = XsltConvert.ToDouble(root4.Value) + XsltConvert.ToDouble(root6.Value) + XsltConvert.ToDouble(root8.Value) + XsltConvert.ToDouble(root10.Value) + XsltConvert.ToDouble(root12.Value) + XsltConvert.ToDouble(root14.Value) + XsltConvert.ToDouble(xPathNavigator.Value) + XsltConvert.ToDouble(xPathNavigator2.Value) + XsltConvert.ToDouble(xPathNavigator3.Value);
        XmlQueryRuntime xmlQueryRuntime12 = xmlQueryRuntime;
        // The tenth counter, kind 27 in "styles.xml", is computed after the attribute has been
        // opened. Its only use is the final addition below; no later start number depends on it.
        int val12 = 0;
        XPathNavigator root20 = xmlQueryRuntime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root20 != null) {
            elementContentIterator43.Create(root20, xmlQueryRuntime.GetAtomizedName(120), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator43.MoveNext()) {
                elementContentIterator44.Create(elementContentIterator43.Current, xmlQueryRuntime.GetAtomizedName(121), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator44.MoveNext()) {
                    elementContentIterator45.Create(elementContentIterator44.Current, xmlQueryRuntime.GetAtomizedName(27), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator45.MoveNext()) {
                        val12 = val12 + 1;
                    }
                }
            }
        }
        // The sum is a double. XsltConvert.ToString writes whole numbers without a decimal part,
        // so the attribute text is an integer string.
        xmlQueryOutput2.WriteStringUnchecked(XsltConvert.ToString(val11 + XsltConvert.ToDouble(xmlQueryRuntime12.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(val12)), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl").Value)));
        xmlQueryOutput.WriteEndAttribute();
        XPathNavigator root21 = xmlQueryRuntime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val13;
        if (root21 != null) {
            elementContentIterator46.Create(root21, xmlQueryRuntime.GetAtomizedName(46), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator46.MoveNext()) {
                elementContentIterator47.Create(elementContentIterator46.Current, xmlQueryRuntime.GetAtomizedName(16), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator47.MoveNext()) {
                    // Reset for each container. Only the first child of this kind reaches st; the
                    // loop breaks on the second. A container with no such child emits nothing.
                    val13 = 0;
                    elementContentIterator48.Create(elementContentIterator47.Current, xmlQueryRuntime.GetAtomizedName(21), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator48.MoveNext()) {
                        val13 = val13 + 1;
                        if (val13 > 1) {
                            break;
                        }
                        if (val13 == 1) {
                            // The first kind in "content.xml" starts numbering at 1.
                            ApplyTemplatesNumFmtsWithId(xmlQueryRuntime, elementContentIterator48.Current, xmlQueryRuntime.TextRtfConstruction("1", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        XPathNavigator root22 = xmlQueryRuntime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val14;
        if (root22 != null) {
            elementContentIterator49.Create(root22, xmlQueryRuntime.GetAtomizedName(46), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator49.MoveNext()) {
                elementContentIterator50.Create(elementContentIterator49.Current, xmlQueryRuntime.GetAtomizedName(16), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator50.MoveNext()) {
                    val14 = 0;
                    elementContentIterator51.Create(elementContentIterator50.Current, xmlQueryRuntime.GetAtomizedName(23), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator51.MoveNext()) {
                        val14 = val14 + 1;
                        if (val14 > 1) {
                            break;
                        }
                        if (val14 == 1) {
                            // This kind in "content.xml" also starts at "1" and is passed no
                            // offset from the other counters.
                            ApplyTemplatesNumFmtsWithId(xmlQueryRuntime, elementContentIterator51.Current, xmlQueryRuntime.TextRtfConstruction("1", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        XPathNavigator root23 = xmlQueryRuntime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val15;
        if (root23 != null) {
            elementContentIterator52.Create(root23, xmlQueryRuntime.GetAtomizedName(120), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator52.MoveNext()) {
                elementContentIterator53.Create(elementContentIterator52.Current, xmlQueryRuntime.GetAtomizedName(121), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator53.MoveNext()) {
                    val15 = 0;
                    elementContentIterator54.Create(elementContentIterator53.Current, xmlQueryRuntime.GetAtomizedName(21), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator54.MoveNext()) {
                        val15 = val15 + 1;
                        if (val15 > 1) {
                            break;
                        }
                        if (val15 == 1) {
                            // Start numbers run on from everything counted before them, in a fixed
                            // order of kind and document. Here the start is root4 + 1. Example: 3
                            // styles of the first kind in "content.xml" make this one start at 4.
                            ApplyTemplatesNumFmtsWithId(xmlQueryRuntime, elementContentIterator54.Current, xmlQueryRuntime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(root4.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        XPathNavigator root24 = xmlQueryRuntime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val16;
        if (root24 != null) {
            elementContentIterator55.Create(root24, xmlQueryRuntime.GetAtomizedName(46), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator55.MoveNext()) {
                elementContentIterator56.Create(elementContentIterator55.Current, xmlQueryRuntime.GetAtomizedName(16), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator56.MoveNext()) {
                    val16 = 0;
                    elementContentIterator57.Create(elementContentIterator56.Current, xmlQueryRuntime.GetAtomizedName(24), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator57.MoveNext()) {
                        val16 = val16 + 1;
                        if (val16 > 1) {
                            break;
                        }
                        if (val16 == 1) {
                            // Start is root4 + root6 + 1. Example: 3 and 2 make it start at 6. If
                            // the order of these blocks or of the summed terms changes, the start
                            // numbers stop lining up with the counts.
                            ApplyTemplatesNumFmtsWithId(xmlQueryRuntime, elementContentIterator57.Current, xmlQueryRuntime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(root4.Value) + XsltConvert.ToDouble(root6.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        XPathNavigator root25 = xmlQueryRuntime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val17;
        if (root25 != null) {
            elementContentIterator58.Create(root25, xmlQueryRuntime.GetAtomizedName(120), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator58.MoveNext()) {
                elementContentIterator59.Create(elementContentIterator58.Current, xmlQueryRuntime.GetAtomizedName(121), xmlQueryRuntime.GetAtomizedName(1));
                while (elementContentIterator59.MoveNext()) {
                    val17 = 0;
                    elementContentIterator60.Create(elementContentIterator59.Current, xmlQueryRuntime.GetAtomizedName(24), xmlQueryRuntime.GetAtomizedName(22));
                    while (elementContentIterator60.MoveNext()) {
                        val17 = val17 + 1;
                        if (val17 > 1) {
                            break;
                        }
                        if (val17 == 1) {
                            // Adds root8, the count for this kind in "content.xml", to the running
                            // offset.
                            ApplyTemplatesNumFmtsWithId(xmlQueryRuntime, elementContentIterator60.Current, xmlQueryRuntime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(root4.Value) + XsltConvert.ToDouble(root6.Value) + XsltConvert.ToDouble(root8.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        XPathNavigator root26 = xmlQueryRuntime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val18;
        if (root26 != null) {
            elementContentIterator61.Create(root26, xmlQueryRuntime.GetAtomizedName(46), xmlQueryRuntime.GetAtomizedName(1));
            while (elementContentIterator61.MoveNext()) {
                ElementContentIterator val19 = default(ElementContentIterator);
                val19.Create(elementContentIterator61.Current, xmlQueryRuntime.GetAtomizedName(16), xmlQueryRuntime.GetAtomizedName(1));
                while (val19.MoveNext()) {
                    val18 = 0;
                    ElementContentIterator val20 = default(ElementContentIterator);
                    val20.Create(val19.Current, xmlQueryRuntime.GetAtomizedName(25), xmlQueryRuntime.GetAtomizedName(22));
                    while (val20.MoveNext()) {
                        val18 = val18 + 1;
                        if (val18 > 1) {
                            break;
                        }
                        if (val18 == 1) {
                            // Adds root10 to the offset. Each later block adds exactly one more
                            // earlier counter.
                            ApplyTemplatesNumFmtsWithId(xmlQueryRuntime, val20.Current, xmlQueryRuntime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(root4.Value) + XsltConvert.ToDouble(root6.Value) + XsltConvert.ToDouble(root8.Value) + XsltConvert.ToDouble(root10.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        XPathNavigator root27 = xmlQueryRuntime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val21;
        if (root27 != null) {
            ElementContentIterator val22 = default(ElementContentIterator);
            val22.Create(root27, xmlQueryRuntime.GetAtomizedName(120), xmlQueryRuntime.GetAtomizedName(1));
            while (val22.MoveNext()) {
                ElementContentIterator val23 = default(ElementContentIterator);
                val23.Create(val22.Current, xmlQueryRuntime.GetAtomizedName(121), xmlQueryRuntime.GetAtomizedName(1));
                while (val23.MoveNext()) {
                    val21 = 0;
                    ElementContentIterator val24 = default(ElementContentIterator);
                    val24.Create(val23.Current, xmlQueryRuntime.GetAtomizedName(25), xmlQueryRuntime.GetAtomizedName(22));
                    while (val24.MoveNext()) {
                        val21 = val21 + 1;
                        if (val21 > 1) {
                            break;
                        }
                        if (val21 == 1) {
                            // Adds root12.
                            ApplyTemplatesNumFmtsWithId(xmlQueryRuntime, val24.Current, xmlQueryRuntime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(root4.Value) + XsltConvert.ToDouble(root6.Value) + XsltConvert.ToDouble(root8.Value) + XsltConvert.ToDouble(root10.Value) + XsltConvert.ToDouble(root12.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        XPathNavigator root28 = xmlQueryRuntime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val25;
        if (root28 != null) {
            ElementContentIterator val26 = default(ElementContentIterator);
            val26.Create(root28, xmlQueryRuntime.GetAtomizedName(46), xmlQueryRuntime.GetAtomizedName(1));
            while (val26.MoveNext()) {
                ElementContentIterator val27 = default(ElementContentIterator);
                val27.Create(val26.Current, xmlQueryRuntime.GetAtomizedName(16), xmlQueryRuntime.GetAtomizedName(1));
                while (val27.MoveNext()) {
                    val25 = 0;
                    ElementContentIterator val28 = default(ElementContentIterator);
                    val28.Create(val27.Current, xmlQueryRuntime.GetAtomizedName(26), xmlQueryRuntime.GetAtomizedName(22));
                    while (val28.MoveNext()) {
                        val25 = val25 + 1;
                        if (val25 > 1) {
                            break;
                        }
                        if (val25 == 1) {
                            // Adds root14.
                            ApplyTemplatesNumFmtsWithId(xmlQueryRuntime, val28.Current, xmlQueryRuntime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(root4.Value) + XsltConvert.ToDouble(root6.Value) + XsltConvert.ToDouble(root8.Value) + XsltConvert.ToDouble(root10.Value) + XsltConvert.ToDouble(root12.Value) + XsltConvert.ToDouble(root14.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        XPathNavigator root29 = xmlQueryRuntime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val29;
        if (root29 != null) {
            ElementContentIterator val30 = default(ElementContentIterator);
            val30.Create(root29, xmlQueryRuntime.GetAtomizedName(120), xmlQueryRuntime.GetAtomizedName(1));
            while (val30.MoveNext()) {
                ElementContentIterator val31 = default(ElementContentIterator);
                val31.Create(val30.Current, xmlQueryRuntime.GetAtomizedName(121), xmlQueryRuntime.GetAtomizedName(1));
                while (val31.MoveNext()) {
                    val29 = 0;
                    ElementContentIterator val32 = default(ElementContentIterator);
                    val32.Create(val31.Current, xmlQueryRuntime.GetAtomizedName(26), xmlQueryRuntime.GetAtomizedName(22));
                    while (val32.MoveNext()) {
                        val29 = val29 + 1;
                        if (val29 > 1) {
                            break;
                        }
                        if (val29 == 1) {
                            // Adds the count held in xPathNavigator.
                            ApplyTemplatesNumFmtsWithId(xmlQueryRuntime, val32.Current, xmlQueryRuntime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(root4.Value) + XsltConvert.ToDouble(root6.Value) + XsltConvert.ToDouble(root8.Value) + XsltConvert.ToDouble(root10.Value) + XsltConvert.ToDouble(root12.Value) + XsltConvert.ToDouble(root14.Value) + XsltConvert.ToDouble(xPathNavigator.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        XPathNavigator root30 = xmlQueryRuntime.ExternalContext.GetDataSource("content.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        int val33;
        if (root30 != null) {
            ElementContentIterator val34 = default(ElementContentIterator);
            val34.Create(root30, xmlQueryRuntime.GetAtomizedName(46), xmlQueryRuntime.GetAtomizedName(1));
            while (val34.MoveNext()) {
                ElementContentIterator val35 = default(ElementContentIterator);
                val35.Create(val34.Current, xmlQueryRuntime.GetAtomizedName(16), xmlQueryRuntime.GetAtomizedName(1));
                while (val35.MoveNext()) {
                    val33 = 0;
                    ElementContentIterator val36 = default(ElementContentIterator);
                    val36.Create(val35.Current, xmlQueryRuntime.GetAtomizedName(27), xmlQueryRuntime.GetAtomizedName(22));
                    while (val36.MoveNext()) {
                        val33 = val33 + 1;
                        if (val33 > 1) {
                            break;
                        }
                        if (val33 == 1) {
                            // Adds the count held in xPathNavigator2.
                            ApplyTemplatesNumFmtsWithId(xmlQueryRuntime, val36.Current, xmlQueryRuntime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(root4.Value) + XsltConvert.ToDouble(root6.Value) + XsltConvert.ToDouble(root8.Value) + XsltConvert.ToDouble(root10.Value) + XsltConvert.ToDouble(root12.Value) + XsltConvert.ToDouble(root14.Value) + XsltConvert.ToDouble(xPathNavigator.Value) + XsltConvert.ToDouble(xPathNavigator2.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        XPathNavigator root31 = xmlQueryRuntime.ExternalContext.GetDataSource("styles.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl");
        if (root31 != null) {
            ElementContentIterator val37 = default(ElementContentIterator);
            val37.Create(root31, xmlQueryRuntime.GetAtomizedName(120), xmlQueryRuntime.GetAtomizedName(1));
            while (val37.MoveNext()) {
                ElementContentIterator val38 = default(ElementContentIterator);
                val38.Create(val37.Current, xmlQueryRuntime.GetAtomizedName(121), xmlQueryRuntime.GetAtomizedName(1));
                while (val38.MoveNext()) {
                    int val39 = 0;
                    ElementContentIterator val40 = default(ElementContentIterator);
                    val40.Create(val38.Current, xmlQueryRuntime.GetAtomizedName(27), xmlQueryRuntime.GetAtomizedName(22));
                    while (val40.MoveNext()) {
                        val39 = val39 + 1;
                        if (val39 > 1) {
                            break;
                        }
                        if (val39 == 1) {
                            // The last start number is 1 + the sum of the first nine counters,
                            // which is val11 + 1. Example: val11 = 10 gives 11. val12 counts this
                            // group's own styles, so it is left out of the offset.
                            ApplyTemplatesNumFmtsWithId(xmlQueryRuntime, val40.Current, xmlQueryRuntime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(root4.Value) + XsltConvert.ToDouble(root6.Value) + XsltConvert.ToDouble(root8.Value) + XsltConvert.ToDouble(root10.Value) + XsltConvert.ToDouble(root12.Value) + XsltConvert.ToDouble(root14.Value) + XsltConvert.ToDouble(xPathNavigator.Value) + XsltConvert.ToDouble(xPathNavigator2.Value) + XsltConvert.ToDouble(xPathNavigator3.Value) + 1.0), "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/styles.xsl"), "");
                        }
                    }
                }
            }
        }
        // Closes numFmts. Every st call above writes inside this element.
        xmlQueryOutput.WriteEndElement();
    }
}
