/*
 * Writes SpreadsheetML style entries from ODF style nodes: numFmt elements for currency styles,
 * fill, cellStyle and font elements. Each method writes to runtime.Output. Nested values are first
 * built as result tree fragments between StartRtfConstruction and EndRtfConstruction, which swap
 * the output writer for the span between them. WriteCurrencyNumFmt first builds a format-code tree
 * through WriteCurrencySymbolCode and WriteNumberFormatCode. It then either writes its own numFmt
 * or hands the code to the next currency-style sibling, and in both cases carries on to that
 * sibling through the ApplyTemplatesNumFmts methods with numId + 1.
 */
#pragma warning disable 1591

using System;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;
using System.Collections.Generic;

public static partial class SpreadsheetConverter2Oox
{
    /// <summary>
    /// Writes the numFmt entry for one currency style node with id numId, then passes control to
    /// the first following currency-style sibling. Styles whose name ends in P0, P1 or P2 pass
    /// their code forward instead of writing it themselves.
    /// </summary>
    private static void WriteCurrencyNumFmt(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathItem> numId, IList<XPathItem> format, IList<XPathItem> styleName)
    {
        ElementContentIterator currencySymbolIterator = default(ElementContentIterator);
        XmlQueryNodeSequence countryAttributes = default(XmlQueryNodeSequence);
        ElementContentIterator countryIterator = default(ElementContentIterator);
        XPathNavigator countryNavigator = default(XPathNavigator);
        XmlQueryNodeSequence languageAttributes = default(XmlQueryNodeSequence);
        ElementContentIterator languageIterator = default(ElementContentIterator);
        XPathNavigator languageNavigator = default(XPathNavigator);
        XPathNavigator nameNavigator = default(XPathNavigator);
        XPathNavigator lengthNavigator = default(XPathNavigator);
        FollowingSiblingIterator siblingCheck = default(FollowingSiblingIterator);
        XmlQueryNodeSequence codeSource = default(XmlQueryNodeSequence);
        FollowingSiblingIterator siblings = default(FollowingSiblingIterator);
        XPathNavigator matchNavigator = default(XPathNavigator);
        XPathNavigator trimNavigator = default(XPathNavigator);
        XPathNavigator trimLengthNavigator = default(XPathNavigator);
        XmlQueryNodeSequence numFmtSource = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence nameAttributes = default(XmlQueryNodeSequence);
        XPathNavigator attributeNavigator = default(XPathNavigator);
        FollowingSiblingIterator nextSiblingCheck = default(FollowingSiblingIterator);
        FollowingSiblingIterator nextSiblings = default(FollowingSiblingIterator);
        XmlQueryNodeSequence nextNameAttributes = default(XmlQueryNodeSequence);
        XPathNavigator nextAttributeNavigator = default(XPathNavigator);
        // output is reassigned by every StartRtfConstruction/EndRtfConstruction pair, so it points
        // at the outer writer again only after the matching EndRtfConstruction.
        XmlQueryOutput output = runtime.Output;

        // The fragment built from here to EndRtfConstruction is formatTree. It holds whatever
        // WriteCurrencySymbolCode writes and is later fed to WriteNumberFormatCode in whichever
        // branch runs.
        runtime.StartRtfConstruction(NumberFormatXslUri, out output);
        // Only the first number:currency-symbol child supplies the symbol text; with no such
        // child, an empty string is passed.
        currencySymbolIterator.Create(context, runtime.GetAtomizedName(205), runtime.GetAtomizedName(22));
        XPathNavigator currencySymbol = runtime.TextRtfConstruction(currencySymbolIterator.MoveNext() ? currencySymbolIterator.Current.Value : "", NumberFormatXslUri);
        // CreateOrReuse on a default sequence yields an empty one, so with no country attributes
        // an empty sequence is passed on.
        countryAttributes = XmlQueryNodeSequence.CreateOrReuse(countryAttributes);
        countryIterator.Create(context, runtime.GetAtomizedName(205), runtime.GetAtomizedName(22));
        // The number:country and number:language attributes are gathered from every
        // number:currency-symbol child, not only the first one.
        while (countryIterator.MoveNext())
        {
            countryNavigator = SyncToNavigator(countryNavigator, countryIterator.Current);
            if (countryNavigator.MoveToAttribute(runtime.GetAtomizedName(206), runtime.GetAtomizedName(22)))
            {
                countryAttributes.AddClone(countryNavigator);
            }
        }

        languageAttributes = XmlQueryNodeSequence.CreateOrReuse(languageAttributes);
        languageIterator.Create(context, runtime.GetAtomizedName(205), runtime.GetAtomizedName(22));
        while (languageIterator.MoveNext())
        {
            languageNavigator = SyncToNavigator(languageNavigator, languageIterator.Current);
            if (languageNavigator.MoveToAttribute(runtime.GetAtomizedName(207), runtime.GetAtomizedName(22)))
            {
                languageAttributes.AddClone(languageNavigator);
            }
        }

        // The symbol, country and language values are combined into the format text inside the
        // fragment opened above.
        WriteCurrencySymbolCode(runtime, context, currencySymbol, countryAttributes, languageAttributes);
        XPathNavigator formatTree = runtime.EndRtfConstruction(out output);

        // The name attribute is read once for the text and once for its length. When it is
        // missing, both reads give "", substring of "" is "", and no suffix is found.
        nameNavigator = SyncToNavigator(nameNavigator, context);
        string nameValue = !nameNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? "" : nameNavigator.Value;
        lengthNavigator = SyncToNavigator(lengthNavigator, context);
        // XPath substring is 1-based, so starting at length - 1 yields the last two characters:
        // "N12P1" has length 5, start 4, giving "P1".
        bool hasSuffix = string.Equals(XsltFunctions.Substring(nameValue, XsltConvert.ToDouble((!lengthNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? "" : lengthNavigator.Value).Length) - 1d), "P0");
        // P1 is checked only when P0 failed, and P2 only when both failed. Each check rereads the
        // name the same way.
        if (!hasSuffix)
        {
            nameNavigator = SyncToNavigator(nameNavigator, context);
            nameValue = !nameNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? "" : nameNavigator.Value;
            lengthNavigator = SyncToNavigator(lengthNavigator, context);
            hasSuffix = string.Equals(XsltFunctions.Substring(nameValue, XsltConvert.ToDouble((!lengthNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? "" : lengthNavigator.Value).Length) - 1d), "P1");
            if (!hasSuffix)
            {
                nameNavigator = SyncToNavigator(nameNavigator, context);
                nameValue = !nameNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? "" : nameNavigator.Value;
                lengthNavigator = SyncToNavigator(lengthNavigator, context);
                hasSuffix = string.Equals(XsltFunctions.Substring(nameValue, XsltConvert.ToDouble((!lengthNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? "" : lengthNavigator.Value).Length) - 1d), "P2");
            }
        }

        // A name ending in P0, P1 or P2 writes no numFmt element of its own. Its format code is
        // handed to the first following number:currency-style sibling, which is built with the
        // next id, and the method returns without output when there is no such sibling.
        if (hasSuffix)
        {
            // This first iterator only tests whether any matching following sibling exists; a
            // second iterator over the same axis walks it below.
            siblingCheck.Create(context, runtime.GetNameFilter(13));
            if (siblingCheck.MoveNext())
            {
                runtime.StartRtfConstruction(NumberFormatXslUri, out output);
                // formatTree is wrapped in a node sequence, the form WriteNumberFormatCode takes
                // for its code source.
                codeSource = XmlQueryNodeSequence.CreateOrReuse(codeSource, formatTree);
                WriteNumberFormatCode(runtime, context, codeSource);
                XPathNavigator formatCode = runtime.EndRtfConstruction(out output);
                // Only the first matching sibling is handled; the method returns inside the
                // position == 1 branch.
                int position = 0;
                siblings.Create(context, runtime.GetNameFilter(13));
                while (siblings.MoveNext())
                {
                    position++;
                    if (position > 1)
                    {
                        break;
                    }

                    if (position == 1)
                    {
                        XPathNavigator sibling = siblings.Current;
                        // numId is read as a number and incremented: "164" gives 165, written as
                        // "165". A non-numeric id becomes NaN and the text "NaN".
                        XPathNavigator nextId = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(numId) + 1d), NumberFormatXslUri);
                        matchNavigator = SyncToNavigator(matchNavigator, context);
                        string code;
                        // The style's name without its two-character suffix is compared with
                        // styleName; for "N12P1" it compares "N12". Only on a match is the format
                        // prefix placed in front of the code.
                        if (matchNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) && string.Equals(XsltFunctions.Substring(matchNavigator.Value, 1d, XsltConvert.ToDouble(matchNavigator.Value.Length) - 2d), XsltConvert.ToString(styleName)))
                        {
                            // The code always ends with ";". With format "X" and formatCode "Y", a
                            // matching name gives "XY;" and any other name gives "Y;".
                            code = string.Concat(XsltConvert.ToString(format), formatCode.Value, ";");
                        }
                        else
                        {
                            code = string.Concat(formatCode.Value, ";");
                        }

                        XPathNavigator codeText = runtime.TextRtfConstruction(code, NumberFormatXslUri);
                        trimNavigator = SyncToNavigator(trimNavigator, context);
                        // The name is read twice more to build the last argument, the name without
                        // its two-character suffix, so "N12P1" becomes "N12".
                        string trimValue = !trimNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? "" : trimNavigator.Value;
                        double start = 1d;
                        trimLengthNavigator = SyncToNavigator(trimLengthNavigator, context);
                        // The sibling receives the next id, the assembled code text and the
                        // trimmed name; this style writes nothing itself.
                        ApplyTemplatesNumFmtsConditional(runtime, sibling, nextId, codeText, runtime.TextRtfConstruction(XsltFunctions.Substring(trimValue, start, XsltConvert.ToDouble((!trimLengthNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? "" : trimLengthNavigator.Value).Length) - 2d), NumberFormatXslUri));
                        return;
                    }
                }
            }

            // Reached when no following sibling exists. A suffixed style with nothing after it
            // produces no output.
            return;
        }

        // From here the style has no P0/P1/P2 suffix and writes its own numFmt element with
        // numFmtId equal to numId.
        output.WriteStartElement("", "numFmt", MainNamespace);
        output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
        output.WriteNamespaceDeclarationUnchecked("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
        output.WriteStartAttributeUnchecked("numFmtId");
        output.WriteStringUnchecked(XsltConvert.ToString(numId));
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("formatCode");
        // attributeOutput keeps the writer that has the formatCode attribute open. The fragment
        // built next swaps output to another writer until EndRtfConstruction.
        XmlQueryOutput attributeOutput = output;

        runtime.StartRtfConstruction(NumberFormatXslUri, out output);
        numFmtSource = XmlQueryNodeSequence.CreateOrReuse(numFmtSource, formatTree);
        // formatTree is reused, so WriteNumberFormatCode runs on the same symbol text built at the
        // start.
        WriteNumberFormatCode(runtime, context, numFmtSource);
        XPathNavigator numFmtCode = runtime.EndRtfConstruction(out output);
        XsltLibrary library = runtime.XsltFunctions;
        double equalityOperator = 0d;
        // The name attribute is gathered into a node sequence, left empty when the attribute is
        // absent, for the XPath comparison with styleName below.
        nameAttributes = XmlQueryNodeSequence.CreateOrReuse(nameAttributes);
        attributeNavigator = SyncToNavigator(attributeNavigator, context);
        if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)))
        {
            nameAttributes.AddClone(attributeNavigator);
        }

        // The attribute value is the format prefix plus the code when the comparison holds, and
        // the code alone otherwise; no ";" is added in this branch.
        attributeOutput.WriteStringUnchecked(!library.EqualityOperator(equalityOperator, nameAttributes, styleName) ? numFmtCode.Value : string.Concat(XsltConvert.ToString(format), numFmtCode.Value));
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        // After the numFmt element, the first following number:currency-style sibling is
        // processed with the next id. Its text holds the format prefix only when the name does not
        // equal styleName, the reverse of the test above.
        nextSiblingCheck.Create(context, runtime.GetNameFilter(13));
        if (nextSiblingCheck.MoveNext())
        {
            int index = 0;
            nextSiblings.Create(context, runtime.GetNameFilter(13));
            while (nextSiblings.MoveNext())
            {
                index++;
                if (index > 1)
                {
                    break;
                }

                if (index == 1)
                {
                    XPathNavigator nextSibling = nextSiblings.Current;
                    XPathNavigator followingId = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(numId) + 1d), NumberFormatXslUri);
                    // This fragment holds either the format text or nothing, and becomes the third
                    // argument of ApplyTemplatesNumFmtsWithFormat.
                    runtime.StartRtfConstruction(NumberFormatXslUri, out output);
                    XsltLibrary nextLibrary = runtime.XsltFunctions;
                    double nextEqualityOperator = 0d;
                    nextNameAttributes = XmlQueryNodeSequence.CreateOrReuse(nextNameAttributes);
                    nextAttributeNavigator = SyncToNavigator(nextAttributeNavigator, context);
                    if (nextAttributeNavigator.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)))
                    {
                        nextNameAttributes.AddClone(nextAttributeNavigator);
                    }

                    // Same comparison as for the formatCode attribute, with the opposite outcome:
                    // the prefix is written here only when the name does not match styleName.
                    if (!nextLibrary.EqualityOperator(nextEqualityOperator, nextNameAttributes, styleName))
                    {
                        output.WriteStringUnchecked(XsltConvert.ToString(format));
                    }

                    // The sibling is processed with numId + 1, the prefix fragment and an empty
                    // string as the last argument, and the method ends.
                    ApplyTemplatesNumFmtsWithFormat(runtime, nextSibling, followingId, runtime.EndRtfConstruction(out output), "");
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Writes a fill element. A background colour attribute other than "transparent" goes through
    /// WriteSolidPatternFill with the text after "#", so "#ff0000" gives "ff0000"; otherwise an empty pattern fill
    /// with patternType "none" is written.
    /// </summary>
    private static void WriteCellFill(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathItem> Object)
    {
        XPathNavigator currentNode = default(XPathNavigator);
        XPathNavigator colorNode = default(XPathNavigator);
        XPathNavigator valueNode = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;

        output.WriteStartElement("", "fill", MainNamespace);
        output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
        output.WriteNamespaceDeclaration("pzip", ZipNamespace);
        output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
        // colorWritten decides whether the fallback patternFill is needed. It is set only after
        // WriteSolidPatternFill has run.
        bool colorWritten = false;
        currentNode = SyncToNavigator(currentNode, context);
        // The colour attribute is looked up three times: to test it exists, to compare it with
        // "transparent", and to read its value.
        if (currentNode.MoveToAttribute(runtime.GetAtomizedName(227), runtime.GetAtomizedName(75)))
        {
            colorNode = SyncToNavigator(colorNode, context);
            if (colorNode.MoveToAttribute(runtime.GetAtomizedName(227), runtime.GetAtomizedName(75)) && !string.Equals(colorNode.Value, "transparent"))
            {
                valueNode = SyncToNavigator(valueNode, context);
                // A value with no "#" gives an empty string from substring-after, and that empty
                // text is still passed to WriteSolidPatternFill.
                WriteSolidPatternFill(runtime, runtime.TextRtfConstruction(XsltFunctions.SubstringAfter(!valueNode.MoveToAttribute(runtime.GetAtomizedName(227), runtime.GetAtomizedName(75)) ? "" : valueNode.Value, "#"), StylesPartXslUri), runtime.TextRtfConstruction(XsltConvert.ToString(Object), StylesPartXslUri));
                colorWritten = true;
            }
        }

        if (!colorWritten)
        {
            // Content is started only in this branch, after the namespace declarations and before
            // the child element. A missing attribute or "transparent" both lead here.
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("", "patternFill", MainNamespace);
            output.WriteStartAttributeUnchecked("patternType");
            output.WriteStringUnchecked("none");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("", "patternFill", MainNamespace);
        }

        output.WriteEndElement();
    }

    /// <summary>
    /// Writes one cellStyle element that ties the style's name to the given xfId.
    /// </summary>
    private static void WriteCellStyle(XmlQueryRuntime runtime, XPathNavigator context, Double xfId)
    {
        XmlQueryOutput output = runtime.Output;

        output.WriteStartElement("", "cellStyle", MainNamespace);
        output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
        output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
        output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
        output.WriteStartAttributeUnchecked("xfId");
        // xfId is a double written in XPath number form, so 0 becomes "0" and 3 becomes "3".
        output.WriteStringUnchecked(XsltConvert.ToString(xfId));
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("name");
        XPathNavigator currentNode = default(XPathNavigator);
        currentNode = SyncToNavigator(currentNode, context);
        // A style node without a name attribute gets an empty name attribute rather than none.
        output.WriteStringUnchecked(((!currentNode.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? "" : currentNode.Value)));
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes a font element whose content comes from WriteFontProperties under the "fonts" category with two empty
    /// string arguments. The hyperlink sequence is turned into a string, so only its first item's
    /// value is used, and an empty sequence gives "".
    /// </summary>
    private static void WriteCellStyleFont(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathItem> hyperlink)
    {
        XmlQueryOutput output = runtime.Output;

        output.WriteStartElement("", "font", MainNamespace);
        output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
        output.WriteNamespaceDeclaration("pzip", ZipNamespace);
        output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
        // The "fonts" category text is the first argument WriteFontProperties gets after the
        // context node.
        XPathNavigator category = runtime.TextRtfConstruction("fonts", StylesPartXslUri);
        XmlQueryItemSequence firstEmpty = default(XmlQueryItemSequence);
        // Each empty argument is a one-item sequence holding an empty string atomic value, not an
        // empty sequence.
        firstEmpty = XmlQueryItemSequence.CreateOrReuse(firstEmpty, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        XmlQueryItemSequence secondEmpty = default(XmlQueryItemSequence);
        secondEmpty = XmlQueryItemSequence.CreateOrReuse(secondEmpty, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        XmlQueryNodeSequence link = default(XmlQueryNodeSequence);
        // The hyperlink text is wrapped as a text node in a node sequence, the form
        // WriteFontProperties takes for its last argument.
        link = XmlQueryNodeSequence.CreateOrReuse(link, runtime.TextRtfConstruction(XsltConvert.ToString(hyperlink), StylesPartXslUri));
        WriteFontProperties(runtime, context, category, firstEmpty, secondEmpty, link);
        output.WriteEndElement();
    }

    /// <summary>
    /// Same output as WriteCellStyleFont, except the hyperlink is already a string and is passed on as it is.
    /// </summary>
    private static void WriteTextStyleFont(XmlQueryRuntime runtime, XPathNavigator context, String hyperlink)
    {
        XmlQueryOutput output = runtime.Output;

        output.WriteStartElement("", "font", MainNamespace);
        output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
        output.WriteNamespaceDeclaration("pzip", ZipNamespace);
        output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
        XPathNavigator category = runtime.TextRtfConstruction("fonts", StylesPartXslUri);
        XmlQueryItemSequence firstEmpty = default(XmlQueryItemSequence);
        firstEmpty = XmlQueryItemSequence.CreateOrReuse(firstEmpty, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        XmlQueryItemSequence secondEmpty = default(XmlQueryItemSequence);
        secondEmpty = XmlQueryItemSequence.CreateOrReuse(secondEmpty, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        XmlQueryNodeSequence link = default(XmlQueryNodeSequence);
        // Unlike WriteCellStyleFont, no string conversion is needed; the given string becomes the
        // text node directly.
        link = XmlQueryNodeSequence.CreateOrReuse(link, runtime.TextRtfConstruction(hyperlink, StylesPartXslUri));
        WriteFontProperties(runtime, context, category, firstEmpty, secondEmpty, link);
        output.WriteEndElement();
    }
}

#pragma warning restore 1591
