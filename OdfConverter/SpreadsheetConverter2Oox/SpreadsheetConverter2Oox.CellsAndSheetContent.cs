public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// Converts one table cell. The size and alignment are worked out first; then every child node
    /// of the cell goes through the cell-content mode (ApplyTemplatesCellContent) with the same column and row.
    /// </summary>
    private static void ConvertCell(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator contextNode, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> colNumber, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> rowNumber, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> cellNumber, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> TableColumnTagNum, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> MergeCell, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> MergeCellStyle, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> multilines, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> hyperlinkStyle, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> contentFontsCount, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> styleFontsCount, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> cellFormats, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> cellStyles, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> CheckIfConditional, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> pivotCells) {
        // The iterators and navigators below are declared once and are each created at the check
        // that uses them. Each navigator is given to SyncToNavigator with the cell before any
        // attribute lookup.
        System.Xml.Xsl.Runtime.FollowingSiblingIterator siblingIterator = default(System.Xml.Xsl.Runtime.FollowingSiblingIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator childIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator styleNameNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator repeatedColumnsNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.FollowingSiblingIterator laterSiblingIterator = default(System.Xml.Xsl.Runtime.FollowingSiblingIterator);
        System.Xml.Xsl.Runtime.ContentIterator contentIterator = default(System.Xml.Xsl.Runtime.ContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // The progress message is sent on every call, before any output and whether or not the
        // cell later writes elements.
        runtime.SendMessage(System.Xml.Xsl.Runtime.XsltFunctions.OuterXml(runtime.TextRtfConstruction("progress:table:table-cell", CellXslUri)));
        // Output is sent to a temporary tree here. WriteColumnTagStyle writes into this tree rather than
        // into the result, and its text is only used as a test further down.
        runtime.StartRtfConstruction(CellXslUri, out output);
        // WriteColumnTagStyle takes the column number and the column tag number, with both fixed arguments
        // set to 1.
        WriteColumnTagStyle(runtime, runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(colNumber), CellXslUri), 1, 1, runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(TableColumnTagNum), CellXslUri));
        // cellSizeTree holds whatever text WriteColumnTagStyle produced. An empty value means it produced
        // nothing, and that alone does not ask for alignment.
        System.Xml.XPath.XPathNavigator cellSizeTree = runtime.EndRtfConstruction(out output);
        // addAlignment decides whether WriteCellElements runs. The checks below stop at the first one
        // that sets it.
        bool addAlignment = false;
        // First check: if the cell has any following sibling that passes name filter 9, alignment
        // is added and the later checks are not run.
        siblingIterator.Create(contextNode, runtime.GetNameFilter(9));
        if (siblingIterator.MoveNext()) {
            addAlignment = true;
        }
        else {
            // Second check: the cell has a child element with this name pair. The first match is
            // enough.
            childIterator.Create(contextNode, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
            if (childIterator.MoveNext()) {
                addAlignment = true;
            }
            else {
                styleNameNav = SyncToNavigator(styleNameNav, contextNode);
                // This branch is taken when the cell has a style name or when WriteColumnTagStyle gave
                // non-empty text.
                if (styleNameNav.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(10)) || !System.String.Equals(cellSizeTree.Value, "")) {
                    // The column number is read as a double. A non-numeric value gives NaN, and
                    // the sum below is then NaN too.
                    double columnValue = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(colNumber);
                    repeatedColumnsNav = SyncToNavigator(repeatedColumnsNav, contextNode);
                    // The sum is column number plus the repeat attribute. A missing attribute
                    // converts "" to NaN, and NaN != 256 is true, so alignment is added. For
                    // example, column 3 with no attribute gives NaN and sets the flag. Column 250
                    // with a repeat of 6 gives exactly 256, so the flag stays false and the
                    // fallback check below decides.
                    if (columnValue + System.Xml.Xsl.Runtime.XsltConvert.ToDouble(repeatedColumnsNav.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? repeatedColumnsNav.Value : "") != 256) {
                        addAlignment = true;
                    }
                }
                // The fallback is reached when every earlier test failed, or when the 256 sum
                // matched. It passes if a later sibling passes name filter 37, or if the node's
                // qualified name is "table:covered-table-cell". The name is built from Prefix and
                // LocalName, so a node with a different prefix does not match here.
                if (!addAlignment) {
                    laterSiblingIterator.Create(contextNode, runtime.GetNameFilter(37));
                    addAlignment = laterSiblingIterator.MoveNext() || System.String.Equals(contextNode.Prefix.Length != 0 ? System.String.Concat(contextNode.Prefix, ":", contextNode.LocalName) : contextNode.LocalName, "table:covered-table-cell");
                }
            }
        }
        // When the flag is set, the cell's elements are written before its content. When it is
        // false, only the content loop below runs.
        if (addAlignment) {
            // Every argument becomes a text tree. The fourth is fixed at "1". The eighth is
            // cellFormats minus 1, so 12 becomes "11"; cellFormats is also passed unchanged later
            // in the list. A non-numeric cellFormats turns the eighth argument into "NaN".
            WriteCellElements(runtime, contextNode, runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(colNumber), CellXslUri), runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(rowNumber), CellXslUri), runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(cellNumber), CellXslUri), runtime.TextRtfConstruction("1", CellXslUri), runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(TableColumnTagNum), CellXslUri), runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(MergeCell), CellXslUri), runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(MergeCellStyle), CellXslUri), runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(cellFormats) - 1), CellXslUri), runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(multilines), CellXslUri), runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(hyperlinkStyle), CellXslUri), runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(contentFontsCount), CellXslUri), runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(styleFontsCount), CellXslUri), runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(cellFormats), CellXslUri), runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(cellStyles), CellXslUri), runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(CheckIfConditional), CellXslUri), runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(pivotCells), CellXslUri));
        }
        // Every child of the cell is processed, whether or not elements were written above. Column
        // and row are passed on unchanged.
        contentIterator.Create(contextNode);
        while (contentIterator.MoveNext()) {
            ApplyTemplatesCellContent(runtime, contentIterator.Current, runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(colNumber), CellXslUri), runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(rowNumber), CellXslUri));
        }
    }
    /// <summary>
    /// Writes two marker elements for a cell's note, a commentmark and a commentDrawingMark. They
    /// share one noteId value so the two can be matched to each other.
    /// </summary>
    private static void InsertCommentMarks(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator contextNode, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> colNumber, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> rowNumber) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // noteId is one plus the number of nodes before this one in document order that pass name
        // filter 28. With two such nodes earlier, noteId is "3", so numbering starts at 1.
        int noteCount = 0;
        System.Xml.Xsl.Runtime.XPathPrecedingDocOrderIterator precedingIterator = default(System.Xml.Xsl.Runtime.XPathPrecedingDocOrderIterator);
        // The whole preceding part of the document is walked on every call, so the cost grows with
        // the node's position.
        precedingIterator.Create(contextNode, runtime.GetNameFilter(28));
        while (precedingIterator.MoveNext()) {
            noteCount = noteCount + 1;
        }
        System.Xml.XPath.XPathNavigator noteId = runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(noteCount) + 1), CellXslUri);
        // The namespace declarations are written unchecked on this element, so the same prefixes
        // are declared again on the second element below.
        output.WriteStartElement("pxsi", "commentmark", "urn:lanlebex:xmlns:post-processings:comments");
        output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
        output.WriteNamespaceDeclarationUnchecked("", MainNamespace);
        output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
        output.WriteNamespaceDeclarationUnchecked("config", "urn:oasis:names:tc:opendocument:xmlns:config:1.0");
        output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
        output.WriteNamespaceDeclarationUnchecked("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
        output.WriteNamespaceDeclarationUnchecked("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
        output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
        // The ref attribute is opened on the real writer before output is redirected. That is why
        // refOutput keeps the real writer while WriteColumnLetters writes into a temporary tree.
        output.WriteStartAttributeUnchecked("ref");
        System.Xml.Xsl.Runtime.XmlQueryOutput refOutput = output;
        // The redirect must end before ref is closed. EndRtfConstruction hands the real writer
        // back through output, and the attribute is then closed on that writer.
        runtime.StartRtfConstruction(CellXslUri, out output);
        WriteColumnLetters(runtime, colNumber);
        // ref is the text WriteColumnLetters gives for the column, followed directly by the row number.
        refOutput.WriteStringUnchecked(System.String.Concat(runtime.EndRtfConstruction(out output).Value, System.Xml.Xsl.Runtime.XsltConvert.ToString(rowNumber)));
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("noteId");
        // noteId is written from the same text tree here and on the second element, so both carry
        // the same number.
        output.WriteStringUnchecked(noteId.Value);
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        // The second element carries only noteId as an attribute. Its content is the row and
        // column values.
        output.WriteStartElement("pxsi", "commentDrawingMark", "urn:lanlebex:xmlns:post-processings:drawings");
        output.WriteNamespaceDeclarationUnchecked("x", VmlExcelNamespace);
        output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
        output.WriteNamespaceDeclarationUnchecked("", MainNamespace);
        output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
        output.WriteNamespaceDeclarationUnchecked("config", "urn:oasis:names:tc:opendocument:xmlns:config:1.0");
        output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
        output.WriteNamespaceDeclarationUnchecked("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
        output.WriteNamespaceDeclarationUnchecked("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
        output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
        output.WriteStartAttributeUnchecked("noteId");
        output.WriteStringUnchecked(noteId.Value);
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("x", "Row", VmlExcelNamespace);
        output.StartElementContentUnchecked();
        // The row is written as one less than the given number, so row 5 becomes "4". The column
        // on the next element is written unchanged. A non-numeric row gives "NaN".
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(rowNumber) - 1));
        output.WriteEndElementUnchecked("x", "Row", VmlExcelNamespace);
        output.WriteStartElementUnchecked("x", "Column", VmlExcelNamespace);
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(colNumber));
        output.WriteEndElementUnchecked("x", "Column", VmlExcelNamespace);
        // This closes commentDrawingMark. The Row and Column elements were already closed by the
        // unchecked calls above.
        output.WriteEndElement();
    }
    /// <summary>
    /// Writes one sheet as a zip entry. It then passes on to the next sibling sheet with a running
    /// cell number and the sheet id plus one. Names gathered from content.xml are handed to
    /// WriteWorksheet as a text tree.
    /// </summary>
    private static void InsertSheetContent(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator contextNode, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> cellNumber, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> sheetId, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> tableId, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> multilines, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> hyperlinkStyle, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> contentFontsCount, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> styleFontsCount, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> cellFormats, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> cellStyles, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> CheckIfConditional) {
        System.Xml.Xsl.Runtime.ElementContentIterator bodyIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator spreadsheetIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator itemIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator nameNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator itemChildIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator skipIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.FollowingSiblingIterator siblingIterator = default(System.Xml.Xsl.Runtime.FollowingSiblingIterator);
        System.Xml.Xsl.Runtime.DescendantIterator cellIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator floatTypeNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator stringTypeNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator booleanTypeNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator valueIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator numberIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator valueCheckIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator currencyTypeNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator dateTypeNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator timeTypeNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // While this temporary tree is open, every string written goes into it instead of into the
        // result.
        runtime.StartRtfConstruction(WorksheetsXslUri, out output);
        // If content.xml is not available, nothing is written into the tree and styleFile holds
        // empty text.
        System.Xml.XPath.XPathNavigator contentDocument = runtime.ExternalContext.GetDataSource("content.xml", WorksheetsXslUri);
        if (contentDocument != null) {
            bodyIterator.Create(contentDocument, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
            while (bodyIterator.MoveNext()) {
                spreadsheetIterator.Create(bodyIterator.Current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                while (spreadsheetIterator.MoveNext()) {
                    // For each item with a matching child, its attribute value is appended with a
                    // "|" after it. Items "A" and "B" give "A|B|". An item without the attribute
                    // adds only "|".
                    itemIterator.Create(spreadsheetIterator.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(6));
                    while (itemIterator.MoveNext()) {
                        itemChildIterator.Create(itemIterator.Current, runtime.GetAtomizedName(41), runtime.GetAtomizedName(6));
                        if (itemChildIterator.MoveNext()) {
                            nameNav = SyncToNavigator(nameNav, itemIterator.Current);
                            output.WriteStringUnchecked(System.String.Concat(nameNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6)) ? nameNav.Value : "", "|"));
                        }
                    }
                }
            }
        }
        // EndRtfConstruction gives back the real writer, so the entry below goes into the result
        // and not into styleFile.
        System.Xml.XPath.XPathNavigator styleFile = runtime.EndRtfConstruction(out output);
        // If the sheet has this child element, no entry is written. The sibling step below still
        // runs, so the next sheet still gets sheetId plus one.
        skipIterator.Create(contextNode, runtime.GetAtomizedName(50), runtime.GetAtomizedName(10));
        if (skipIterator.MoveNext()) {
        }
        else {
            // The entry's target is built from sheetId. For example, sheetId 3 gives
            // "xl/worksheets/sheet3.xml".
            output.WriteStartElement("pzip", "entry", ZipNamespace);
            output.WriteNamespaceDeclaration("", MainNamespace);
            output.WriteNamespaceDeclaration("r", RelationshipsNamespace);
            output.WriteNamespaceDeclaration("config", "urn:oasis:names:tc:opendocument:xmlns:config:1.0");
            output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
            output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
            output.WriteNamespaceDeclaration("v", VmlNamespace);
            output.WriteNamespaceDeclaration("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
            output.WriteNamespaceDeclaration("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
            output.WriteNamespaceDeclaration("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
            output.WriteNamespaceDeclaration("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
            output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
            output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
            output.WriteStringUnchecked(System.String.Concat(System.String.Concat("xl/worksheets/sheet", System.Xml.Xsl.Runtime.XsltConvert.ToString(sheetId)), ".xml"));
            output.WriteEndAttributeUnchecked();
            // styleFile is passed in so that WriteWorksheet can use the collected names.
            WriteWorksheet(runtime, contextNode, cellNumber, sheetId, tableId, multilines, hyperlinkStyle, contentFontsCount, styleFontsCount, cellFormats, cellStyles, CheckIfConditional, styleFile);
            // This closes the entry element opened above. WriteWorksheet writes everything between
            // the two calls.
            output.WriteEndElement();
        }
        // Only the first following sibling that passes name filter 3 is used. If there is none,
        // the chain of sheets ends here.
        siblingIterator.Create(contextNode, runtime.GetNameFilter(3));
        if (siblingIterator.MoveNext()) {
            System.Xml.XPath.XPathNavigator nextSibling = siblingIterator.Current;
            // The next sheet's cell number is this sheet's number plus the count worked out below.
            // Starting at 10 with 4 counted cells, the next sheet gets "14".
            double firstCellNumber = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(cellNumber);
            int cellCount = 0;
            // Descendants that pass name filter 9 are visited. The false argument leaves the sheet
            // node itself out.
            cellIterator.Create(contextNode, runtime.GetNameFilter(9), false);
            while (cellIterator.MoveNext()) {
                // Cells without this child are not counted at all. Only cells that have it go
                // through the type checks.
                valueIterator.Create(cellIterator.Current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
                if (valueIterator.MoveNext()) {
                    // A cell whose type attribute is "float" is never counted, whatever its value.
                    if (System.String.Equals((floatTypeNav = SyncToNavigator(floatTypeNav, cellIterator.Current)).MoveToAttribute(runtime.GetAtomizedName(140), runtime.GetAtomizedName(1)) ? floatTypeNav.Value : "", "float")) {
                        continue;
                    }
                    // A "string" or "boolean" type falls through the empty branches and is counted
                    // directly. Any other type, or a missing one, goes on to the value checks.
                    if (System.String.Equals((stringTypeNav = SyncToNavigator(stringTypeNav, cellIterator.Current)).MoveToAttribute(runtime.GetAtomizedName(140), runtime.GetAtomizedName(1)) ? stringTypeNav.Value : "", "string")) {
                    }
                    else if (System.String.Equals((booleanTypeNav = SyncToNavigator(booleanTypeNav, cellIterator.Current)).MoveToAttribute(runtime.GetAtomizedName(140), runtime.GetAtomizedName(1)) ? booleanTypeNav.Value : "", "boolean")) {
                    }
                    else {
                        // The number is read from the first matching child only. The loop below
                        // looks at every matching child.
                        numberIterator.Create(cellIterator.Current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
                        // Negative and positive values are skipped. A missing value converts to NaN,
                        // which fails both tests, so only zero and NaN reach the checks that follow.
                        double numberValue = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(numberIterator.MoveNext() ? numberIterator.Current.Value : "");
                        if (numberValue < 0) {
                            continue;
                        }
                        if (numberValue > 0) {
                            continue;
                        }
                        // A zero first value always finds itself in this loop and is skipped. So
                        // past this loop, only cells whose first value is not a number remain, and
                        // only if no other value child reads as zero.
                        bool hasZeroValue = false;
                        valueCheckIterator.Create(cellIterator.Current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
                        while (valueCheckIterator.MoveNext()) {
                            if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(valueCheckIterator.Current.Value) == 0) {
                                hasZeroValue = true;
                                break;
                            }
                        }
                        if (hasZeroValue) {
                            continue;
                        }
                        // The iterator is created again so that the comma test reads the first
                        // value from the start. The percent test below does the same.
                        valueCheckIterator.Create(cellIterator.Current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
                        // For example, a first value of "1,5" reads as NaN, passes the zero loop
                        // and is skipped here. A value like "abc" with no type attribute passes
                        // every test and is counted.
                        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(valueCheckIterator.MoveNext() ? valueCheckIterator.Current.Value : "", ",")) {
                            continue;
                        }
                        valueCheckIterator.Create(cellIterator.Current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(30));
                        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(valueCheckIterator.MoveNext() ? valueCheckIterator.Current.Value : "", "%")) {
                            continue;
                        }
                        // The last three checks skip currency, date and time types. They run only
                        // for cells that already passed the value tests.
                        if (System.String.Equals((currencyTypeNav = SyncToNavigator(currencyTypeNav, cellIterator.Current)).MoveToAttribute(runtime.GetAtomizedName(140), runtime.GetAtomizedName(1)) ? currencyTypeNav.Value : "", "currency")) {
                            continue;
                        }
                        if (System.String.Equals((dateTypeNav = SyncToNavigator(dateTypeNav, cellIterator.Current)).MoveToAttribute(runtime.GetAtomizedName(140), runtime.GetAtomizedName(1)) ? dateTypeNav.Value : "", "date")) {
                            continue;
                        }
                        if (System.String.Equals((timeTypeNav = SyncToNavigator(timeTypeNav, cellIterator.Current)).MoveToAttribute(runtime.GetAtomizedName(140), runtime.GetAtomizedName(1)) ? timeTypeNav.Value : "", "time")) {
                            continue;
                        }
                    }
                    // Each cell that reaches this point adds one to the count, whichever branch it
                    // came through.
                    cellCount = cellCount + 1;
                }
            }
            // The next sheet gets the sibling node, the new cell number as text, and sheetId plus
            // one as a double. All other values are passed on unchanged.
            InsertNextSheetContent(runtime, nextSibling, runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(firstCellNumber + System.Xml.Xsl.Runtime.XsltConvert.ToDouble(cellCount)), WorksheetsXslUri), System.Xml.Xsl.Runtime.XsltConvert.ToDouble(sheetId) + 1, multilines, hyperlinkStyle, contentFontsCount, styleFontsCount, cellFormats, cellStyles, CheckIfConditional);
        }
    }
}
