public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Writes the number-format entry for the current ordinary number style, or hands its built
    /// format code and name to ApplyTemplatesNumFmtsConditional when the style is a conditional variant. The conditional branch
    /// and the plain branch are exclusive: each returns before the other runs.
    /// </summary>
    private static void WriteNumberStyleNumFmt(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> numId, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> format, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> styleName) {
        System.Xml.XPath.XPathNavigator suffixNav0 = default(System.Xml.XPath.XPathNavigator), lengthNav0 = default(System.Xml.XPath.XPathNavigator), suffixNav1 = default(System.Xml.XPath.XPathNavigator), lengthNav1 = default(System.Xml.XPath.XPathNavigator), suffixNav2 = default(System.Xml.XPath.XPathNavigator), lengthNav2 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.FollowingSiblingIterator mapProbe = default(System.Xml.Xsl.Runtime.FollowingSiblingIterator);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence currencyArg = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.FollowingSiblingIterator mapIter = default(System.Xml.Xsl.Runtime.FollowingSiblingIterator);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence trimmedName = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.XPath.XPathNavigator trimNameNav = default(System.Xml.XPath.XPathNavigator), trimLengthNav = default(System.Xml.XPath.XPathNavigator), condNameNav = default(System.Xml.XPath.XPathNavigator), condLengthNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fmtCurrencyArg = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nameSeq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.XPath.XPathNavigator nameNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.FollowingSiblingIterator nextProbe = default(System.Xml.Xsl.Runtime.FollowingSiblingIterator), nextIter = default(System.Xml.Xsl.Runtime.FollowingSiblingIterator);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nextNameSeq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.XPath.XPathNavigator nextNameNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        suffixNav0 = SyncToNavigator(suffixNav0, current);
        // name0 is the style's name attribute, or "" when the attribute is absent. The XSLT
        // substring below counts from 1 and starts at length minus 1, so it yields the last two
        // characters. For "N5P0", the length is 4 and the start is 3, so the result is "P0".
        string name0 = suffixNav0.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? suffixNav0.Value : "";
        lengthNav0 = SyncToNavigator(lengthNav0, current);
        bool hasCondSuffix = true;
        // The three tests check for the suffixes "P0", "P1" and "P2" in turn, and each later test
        // runs only when the earlier one failed. hasCondSuffix stays true if any of them matches.
        // An absent name gives "" with start -1, which yields "", so that style counts as
        // unsuffixed. A name ending in some other pair, such as "P3", also counts as unsuffixed.
        if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(name0, System.Xml.Xsl.Runtime.XsltConvert.ToDouble((lengthNav0.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? lengthNav0.Value : "").Length) - 1), "P0")) {
            suffixNav1 = SyncToNavigator(suffixNav1, current);
            string name1 = suffixNav1.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? suffixNav1.Value : "";
            lengthNav1 = SyncToNavigator(lengthNav1, current);
            if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(name1, System.Xml.Xsl.Runtime.XsltConvert.ToDouble((lengthNav1.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? lengthNav1.Value : "").Length) - 1), "P1")) {
                suffixNav2 = SyncToNavigator(suffixNav2, current);
                string name2 = suffixNav2.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? suffixNav2.Value : "";
                lengthNav2 = SyncToNavigator(lengthNav2, current);
                if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(name2, System.Xml.Xsl.Runtime.XsltConvert.ToDouble((lengthNav2.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? lengthNav2.Value : "").Length) - 1), "P2")) {
                    // This is reached only when none of the three suffixes matched, so the style
                    // takes the plain numFmt path further down.
                    hasCondSuffix = false;
                }
            }
        }
        // For a suffixed name, output comes from ApplyTemplatesNumFmtsConditional or from nothing at all. Such a style never
        // produces its own numFmt element here.
        if (hasCondSuffix) {
            // The probe only tests whether at least one following sibling of current passes the
            // name filter. A second iterator later walks the same siblings to fetch the node
            // itself.
            mapProbe.Create(current, runtime.GetNameFilter(10));
            // noMap is 1 when no sibling matched. In that case the suffixed style skips the block
            // below and reaches the return at the end of this branch.
            int noMap = mapProbe.MoveNext() ? 0 : 1;
            System.Xml.XPath.XPathNavigator formatCodeNav;
            bool hasNoMap = noMap != 0;
            if (!hasNoMap) {
                // The format code is built by WriteNumberFormatCode into a temporary fragment, so output has to be
                // redirected first. EndRtfConstruction then puts the writer back. Any write made
                // between the two calls would end up in the fragment, not in the document.
                runtime.StartRtfConstruction(NumberFormatXslUri, out output);
                // WriteNumberFormatCode receives a one-item sequence that holds an empty string as
                // its third argument.
                currencyArg = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(currencyArg, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                WriteNumberFormatCode(runtime, current, currencyArg);
                // formatCodeNav is the root of the finished fragment. Its Value is the text that
                // WriteNumberFormatCode wrote, and it is used below as the code of the section.
                formatCodeNav = runtime.EndRtfConstruction(out output);
                // Only the first matching sibling is used. The counter reaches 1 on the first
                // MoveNext and that branch always returns, so the break for later siblings is
                // never reached.
                int mapIndex = 0;
                mapIter.Create(current, runtime.GetNameFilter(10));
                while (mapIter.MoveNext()) {
                    mapIndex++;
                    if (mapIndex > 1) break;
                    else if (mapIndex == 1) {
                        System.Xml.XPath.XPathNavigator mapNode = mapIter.Current;
                        // The conditional entry gets the id after numId. For example, numId 164
                        // converts to 164.0, adding 1 gives 165, and that is turned back into the
                        // text "165".
                        System.Xml.XPath.XPathNavigator condNumId = runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(numId) + 1), NumberFormatXslUri);
                        System.Xml.Xsl.Runtime.XsltLibrary xsltLib = runtime.XsltFunctions;
                        double eqOp = 0d;
                        trimNameNav = SyncToNavigator(trimNameNav, current);
                        // trimSource is the name attribute read again, or "" when it is absent.
                        string trimSource = trimNameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? trimNameNav.Value : "";
                        double trimStart = 1d;
                        trimLengthNav = SyncToNavigator(trimLengthNav, current);
                        // substring(name, 1, length - 2) drops the last two characters, which
                        // removes the suffix tested above. "N5P0" has length 4, so this takes 2
                        // characters from position 1 and gives "N5". An absent name gives "" with
                        // a negative length, so trimmedName becomes "".
                        trimmedName = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(trimmedName, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(trimSource, trimStart, System.Xml.Xsl.Runtime.XsltConvert.ToDouble((trimLengthNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? trimLengthNav.Value : "").Length) - 2), 1, runtime));
                        // When the trimmed name equals styleName, format is put in front of the
                        // code; otherwise the code stands alone. A ";" follows in both cases. With
                        // format "F" and code "0.00", the text is "F0.00;" or "0.00;".
                        System.Xml.XPath.XPathNavigator condFormatCode = runtime.TextRtfConstruction(xsltLib.EqualityOperator(eqOp, trimmedName, styleName) ? System.Xml.Xsl.Runtime.XsltConvert.ToString(format) + formatCodeNav.Value + ";" : formatCodeNav.Value + ";", NumberFormatXslUri);
                        condNameNav = SyncToNavigator(condNameNav, current);
                        string condSource = condNameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? condNameNav.Value : "";
                        double condStart = 1d;
                        condLengthNav = SyncToNavigator(condLengthNav, current);
                        // ApplyTemplatesNumFmtsConditional receives the map sibling, the bumped id, the section text and the
                        // name without its suffix. These are the same trimming rules as above.
                        ApplyTemplatesNumFmtsConditional(runtime, mapNode, condNumId, condFormatCode, runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltFunctions.Substring(condSource, condStart, System.Xml.Xsl.Runtime.XsltConvert.ToDouble((condLengthNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? condLengthNav.Value : "").Length) - 2), NumberFormatXslUri));
                        return;
                    }
                }
            }
            // This return covers the case where the probe found no matching sibling, so the
            // suffixed style leaves no output.
            return;
        }
        // From here on the name has none of the three suffixes. The numFmt element is opened in
        // MainNamespace and carries declarations for the office and table prefixes.
        output.WriteStartElement("", "numFmt", MainNamespace);
        output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
        output.WriteNamespaceDeclarationUnchecked("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
        output.WriteStartAttributeUnchecked("numFmtId");
        // numId is written unchanged as numFmtId, converted to its string form.
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(numId));
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("formatCode");
        // StartRtfConstruction replaces output with the fragment's writer, so attrOutput keeps the
        // writer on which the formatCode attribute is open. The attribute text is later written
        // through attrOutput, after EndRtfConstruction has handed output back.
        System.Xml.Xsl.Runtime.XmlQueryOutput attrOutput = output;
        runtime.StartRtfConstruction(NumberFormatXslUri, out output);
        fmtCurrencyArg = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fmtCurrencyArg, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        // This is the same call as on the conditional path, again with an empty string as the
        // third argument, so the fragment holds the code for the current style.
        WriteNumberFormatCode(runtime, current, fmtCurrencyArg);
        System.Xml.XPath.XPathNavigator fmtCodeNav = runtime.EndRtfConstruction(out output);
        System.Xml.Xsl.Runtime.XsltLibrary fmtLib = runtime.XsltFunctions;
        double fmtEqOp = 0d;
        // nameSeq is reused empty and then receives a copy of the name attribute node, if there is
        // one. Unlike the conditional path, the full name is compared here, with no trimming.
        nameSeq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nameSeq);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nameSeqTail = nameSeq;
        nameNav = SyncToNavigator(nameNav, current);
        if (nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
            nameSeqTail.AddClone(nameNav);
            nameSeqTail = nameSeq;
        }
        // In an XPath comparison an empty node sequence equals nothing, so a style without a name
        // attribute always gets the bare code. This entry has no trailing ";". With name "N5",
        // styleName "N5", format "F" and code "0.00", the value is "F0.00".
        attrOutput.WriteStringUnchecked(fmtLib.EqualityOperator(fmtEqOp, nameSeq, styleName) ? System.Xml.Xsl.Runtime.XsltConvert.ToString(format) + fmtCodeNav.Value : fmtCodeNav.Value);
        output.WriteEndAttributeUnchecked();
        // The element is closed before the follow-up call below, so the second entry is written
        // after it and not inside it.
        output.WriteEndElement();
        // When a matching following sibling exists, a second entry is sent to ApplyTemplatesNumFmtsWithFormat after the numFmt
        // element has been written. The order matters because both entries reach the same output.
        nextProbe.Create(current, runtime.GetNameFilter(10));
        // Without a matching sibling the method ends here, and the single numFmt element is its
        // only output.
        if (!nextProbe.MoveNext()) return;
        int nextIndex = 0;
        nextIter.Create(current, runtime.GetNameFilter(10));
        // As on the conditional path, only the first matching sibling is taken, and the branch for
        // it always returns.
        while (true) {
            if (!nextIter.MoveNext()) break;
            nextIndex++;
            if (nextIndex > 1) break;
            else if (nextIndex == 1) {
                System.Xml.XPath.XPathNavigator nextNode = nextIter.Current;
                // The id rule is the same as on the conditional path: one more than numId, as
                // text, so 164 becomes "165".
                System.Xml.XPath.XPathNavigator nextNumId = runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(numId) + 1), NumberFormatXslUri);
                // This fragment becomes the format argument. Everything written to output until
                // EndRtfConstruction ends up in it.
                runtime.StartRtfConstruction(NumberFormatXslUri, out output);
                System.Xml.Xsl.Runtime.XsltLibrary nextLib = runtime.XsltFunctions;
                double nextEqOp = 0d;
                nextNameSeq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nextNameSeq);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence nextNameSeqTail = nextNameSeq;
                nextNameNav = SyncToNavigator(nextNameNav, current);
                if (nextNameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
                    nextNameSeqTail.AddClone(nextNameNav);
                    nextNameSeqTail = nextNameSeq;
                }
                // The condition here is inverted compared with the formatCode above: format goes
                // into the fragment only when the names differ. Otherwise ApplyTemplatesNumFmtsWithFormat receives an empty
                // fragment.
                if (!nextLib.EqualityOperator(nextEqOp, nextNameSeq, styleName)) output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(format));
                // The fragment is closed inline, as an argument, so output is restored before ApplyTemplatesNumFmtsWithFormat
                // writes anything.
                ApplyTemplatesNumFmtsWithFormat(runtime, nextNode, nextNumId, runtime.EndRtfConstruction(out output), "");
                return;
            }
        }
    }
    /// <summary>
    /// Percentage version of WriteNumberStyleNumFmt. It follows the same flow, but the code is followed by "%" and it
    /// looks for siblings with a different name filter. It also compares names differently on the
    /// conditional path.
    /// </summary>
    private static void WritePercentageStyleNumFmt(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> numId, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> format, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> styleName) {
        // The navigators are laid out as in WriteNumberStyleNumFmt, and each lookup of the name
        // attribute uses its own navigator.
        System.Xml.XPath.XPathNavigator suffixNav0 = default(System.Xml.XPath.XPathNavigator), lengthNav0 = default(System.Xml.XPath.XPathNavigator), suffixNav1 = default(System.Xml.XPath.XPathNavigator), lengthNav1 = default(System.Xml.XPath.XPathNavigator), suffixNav2 = default(System.Xml.XPath.XPathNavigator), lengthNav2 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.FollowingSiblingIterator mapProbe = default(System.Xml.Xsl.Runtime.FollowingSiblingIterator);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence currencyArg = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.FollowingSiblingIterator mapIter = default(System.Xml.Xsl.Runtime.FollowingSiblingIterator);
        System.Xml.XPath.XPathNavigator styleNameNav = default(System.Xml.XPath.XPathNavigator), condNameNav = default(System.Xml.XPath.XPathNavigator), condLengthNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence fmtCurrencyArg = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nameSeq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.XPath.XPathNavigator nameNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.FollowingSiblingIterator nextProbe = default(System.Xml.Xsl.Runtime.FollowingSiblingIterator), nextIter = default(System.Xml.Xsl.Runtime.FollowingSiblingIterator);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nextNameSeq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.XPath.XPathNavigator nextNameNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        suffixNav0 = SyncToNavigator(suffixNav0, current);
        string name0 = suffixNav0.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? suffixNav0.Value : "";
        lengthNav0 = SyncToNavigator(lengthNav0, current);
        bool hasCondSuffix = true;
        // The suffix test is the same as in WriteNumberStyleNumFmt. The last two characters of the
        // name are checked against "P0", "P1" and "P2", and an absent or unsuffixed name sets
        // hasCondSuffix to false.
        if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(name0, System.Xml.Xsl.Runtime.XsltConvert.ToDouble((lengthNav0.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? lengthNav0.Value : "").Length) - 1), "P0")) {
            suffixNav1 = SyncToNavigator(suffixNav1, current);
            string name1 = suffixNav1.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? suffixNav1.Value : "";
            lengthNav1 = SyncToNavigator(lengthNav1, current);
            if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(name1, System.Xml.Xsl.Runtime.XsltConvert.ToDouble((lengthNav1.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? lengthNav1.Value : "").Length) - 1), "P1")) {
                suffixNav2 = SyncToNavigator(suffixNav2, current);
                string name2 = suffixNav2.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? suffixNav2.Value : "";
                lengthNav2 = SyncToNavigator(lengthNav2, current);
                if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(name2, System.Xml.Xsl.Runtime.XsltConvert.ToDouble((lengthNav2.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? lengthNav2.Value : "").Length) - 1), "P2")) {
                    hasCondSuffix = false;
                }
            }
        }
        if (hasCondSuffix) {
            // This filter differs from the one WriteNumberStyleNumFmt uses. The two methods match different following
            // siblings.
            mapProbe.Create(current, runtime.GetNameFilter(12));
            // With no matching sibling, noMap is 1 and the suffixed style writes nothing.
            int noMap = mapProbe.MoveNext() ? 0 : 1;
            System.Xml.XPath.XPathNavigator formatCodeNav;
            bool hasNoMap = noMap != 0;
            if (!hasNoMap) {
                // The code is built into a fragment exactly as in WriteNumberStyleNumFmt, with an
                // empty string as the third argument to WriteNumberFormatCode.
                runtime.StartRtfConstruction(NumberFormatXslUri, out output);
                currencyArg = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(currencyArg, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                WriteNumberFormatCode(runtime, current, currencyArg);
                formatCodeNav = runtime.EndRtfConstruction(out output);
                // Only the first sibling that passes the same filter is used, and its branch
                // always returns, so the break is never reached.
                int mapIndex = 0;
                mapIter.Create(current, runtime.GetNameFilter(12));
                while (mapIter.MoveNext()) {
                    mapIndex++;
                    if (mapIndex > 1) break;
                    else if (mapIndex == 1) {
                        System.Xml.XPath.XPathNavigator mapNode = mapIter.Current;
                        // condNumId is numId plus 1, as text; for example, 170 becomes "171".
                        System.Xml.XPath.XPathNavigator condNumId = runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(numId) + 1), NumberFormatXslUri);
                        // Here the test is a plain string equality against styleName converted to
                        // one string. WriteNumberStyleNumFmt instead uses EqualityOperator on
                        // sequences.
                        styleNameNav = SyncToNavigator(styleNameNav, current);
                        // As in WriteNumberStyleNumFmt, the style's own name without its last two characters is
                        // compared with styleName. An absent name attribute makes the test false.
                        // "%;" ends the percent section.
                        string condFormatText = (styleNameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) && string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(styleNameNav.Value, 1, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(styleNameNav.Value.Length) - 2), System.Xml.Xsl.Runtime.XsltConvert.ToString(styleName))) ? System.Xml.Xsl.Runtime.XsltConvert.ToString(format) + formatCodeNav.Value + "%;" : formatCodeNav.Value + "%;";
                        // The text is wrapped in a text fragment so it can be passed on as a
                        // navigator. With code "0" and a name that does not match, it reads "0%;".
                        System.Xml.XPath.XPathNavigator condFormatCode = runtime.TextRtfConstruction(condFormatText, NumberFormatXslUri);
                        condNameNav = SyncToNavigator(condNameNav, current);
                        string condSource = condNameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? condNameNav.Value : "";
                        double condStart = 1d;
                        condLengthNav = SyncToNavigator(condLengthNav, current);
                        // The name passed to ApplyTemplatesNumFmtsConditional still has its two-character suffix dropped, as in
                        // WriteNumberStyleNumFmt.
                        ApplyTemplatesNumFmtsConditional(runtime, mapNode, condNumId, condFormatCode, runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltFunctions.Substring(condSource, condStart, System.Xml.Xsl.Runtime.XsltConvert.ToDouble((condLengthNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? condLengthNav.Value : "").Length) - 2), NumberFormatXslUri));
                        return;
                    }
                }
            }
            // This return covers a suffixed style whose probe found no sibling, so nothing is
            // written for it.
            return;
        }
        // Plain path, as in WriteNumberStyleNumFmt: a numFmt element with the same namespace
        // declarations and numFmtId.
        output.WriteStartElement("", "numFmt", MainNamespace);
        output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
        output.WriteNamespaceDeclarationUnchecked("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
        output.WriteStartAttributeUnchecked("numFmtId");
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(numId));
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("formatCode");
        // attrOutput keeps the writer that has formatCode open while output is redirected into the
        // fragment for the code.
        System.Xml.Xsl.Runtime.XmlQueryOutput attrOutput = output;
        runtime.StartRtfConstruction(NumberFormatXslUri, out output);
        fmtCurrencyArg = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(fmtCurrencyArg, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        WriteNumberFormatCode(runtime, current, fmtCurrencyArg);
        System.Xml.XPath.XPathNavigator fmtCodeNav = runtime.EndRtfConstruction(out output);
        System.Xml.Xsl.Runtime.XsltLibrary fmtLib = runtime.XsltFunctions;
        double fmtEqOp = 0d;
        nameSeq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nameSeq);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nameSeqTail = nameSeq;
        nameNav = SyncToNavigator(nameNav, current);
        // The full name is compared here, as on the plain path of WriteNumberStyleNumFmt, and an
        // absent name leaves nameSeq empty, so the test fails.
        if (nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
            nameSeqTail.AddClone(nameNav);
            nameSeqTail = nameSeq;
        }
        // "%" is appended in both cases, with no ";". Code "0.00" gives "0.00%", or "F0.00%" when
        // the name equals styleName and format is "F".
        attrOutput.WriteStringUnchecked(fmtLib.EqualityOperator(fmtEqOp, nameSeq, styleName) ? System.Xml.Xsl.Runtime.XsltConvert.ToString(format) + fmtCodeNav.Value + "%" : fmtCodeNav.Value + "%");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        // The follow-up probe uses the same filter as the conditional path of this method, so the
        // same siblings are considered on both paths.
        nextProbe.Create(current, runtime.GetNameFilter(12));
        if (!nextProbe.MoveNext()) return;
        int nextIndex = 0;
        nextIter.Create(current, runtime.GetNameFilter(12));
        while (true) {
            if (!nextIter.MoveNext()) break;
            nextIndex++;
            if (nextIndex > 1) break;
            else if (nextIndex == 1) {
                System.Xml.XPath.XPathNavigator nextNode = nextIter.Current;
                // The follow-up entry also gets numId plus 1, as text.
                System.Xml.XPath.XPathNavigator nextNumId = runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(numId) + 1), NumberFormatXslUri);
                // Output is redirected here, so the optional format text written below lands in
                // the fragment and not in the document.
                runtime.StartRtfConstruction(NumberFormatXslUri, out output);
                System.Xml.Xsl.Runtime.XsltLibrary nextLib = runtime.XsltFunctions;
                double nextEqOp = 0d;
                nextNameSeq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nextNameSeq);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence nextNameSeqTail = nextNameSeq;
                nextNameNav = SyncToNavigator(nextNameNav, current);
                if (nextNameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
                    nextNameSeqTail.AddClone(nextNameNav);
                    nextNameSeqTail = nextNameSeq;
                }
                // As in WriteNumberStyleNumFmt, format is sent to ApplyTemplatesNumFmtsWithFormat only when the name does not equal styleName.
                if (!nextLib.EqualityOperator(nextEqOp, nextNameSeq, styleName)) output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(format));
                // The fragment is closed inline, as in WriteNumberStyleNumFmt, so output is
                // restored before ApplyTemplatesNumFmtsWithFormat writes. The last argument is an
                // empty string.
                ApplyTemplatesNumFmtsWithFormat(runtime, nextNode, nextNumId, runtime.EndRtfConstruction(out output), "");
                return;
            }
        }
    }
}
