#pragma warning disable 1591

    using System.Xml.Xsl.Runtime;
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.XPath;
    
    
    public static partial class SpreadsheetConverter2Oox {
        /// <summary>
        /// Sends the current node to the rule matching its element name and passes the seven node
        /// sets on unchanged. Any node that no name test matches falls through to the default
        /// branch. WriteWorksheet sends the table here; cellNumber and sheetId arrive as doubles,
        /// the XPath number type.
        /// </summary>
        private static void ApplyTemplatesSheetWithTableParams(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, double cellNumber, double sheetId, System.Xml.XPath.XPathNavigator multilines, System.Xml.XPath.XPathNavigator hyperlinkStyle, System.Xml.XPath.XPathNavigator contentFontsCount, System.Xml.XPath.XPathNavigator styleFontsCount, System.Xml.XPath.XPathNavigator cellFormats, System.Xml.XPath.XPathNavigator cellStyles, System.Xml.XPath.XPathNavigator CheckIfConditional) {
            // Only the default branch writes to output directly, when it copies a node's text.
            XmlQueryOutput output = runtime.Output;
            // The value -1 means that no name test matched, which selects the default branch
            // below.
            int templateIndex = -1;
            // Only elements are name-tested, so root, attribute, text and every other node type
            // always go to the default branch.
            if (current.NodeType == XPathNodeType.Element) {
                // Each test compares the node's local name and namespace against indexes in the
                // runtime's name table. All five tests use namespace index 10, so they differ only
                // by local name. The names are distinct, so at most one test can match, and the
                // order of the tests does not change the result.
                if (runtime.IsQNameEqual(current, 11, 10)) {
                    templateIndex = 4;
                }
                else if (runtime.IsQNameEqual(current, 19, 10)) {
                    templateIndex = 12;
                }
                else if (runtime.IsQNameEqual(current, 77, 10)) {
                    templateIndex = 11;
                }
                else if (runtime.IsQNameEqual(current, 44, 10)) {
                    templateIndex = 10;
                }
                else if (runtime.IsQNameEqual(current, 134, 10)) {
                    templateIndex = 9;
                }
            }
            // Every case returns right after its call, so a node triggers at most one rule and is
            // never also descended into here.
            switch (templateIndex) {
                // Passing null to CreateOrReuse builds a new one-item sequence for each argument.
                // The doubles are stored as number values, not converted to strings.
                case 4: {
                    // Only this rule also receives sheetId and an id generated for the current node,
                    // which is unique to that node within one transform.
                    WriteSheetData(runtime, current,
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(cellNumber, 2, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(sheetId, 2, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(runtime.GenerateId(current), 1, runtime)),
                        XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                        XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                        XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional));
                    // Returning here means this method does not visit the table's children itself.
                    return;
                }
                case 9: {
                    // Only the current node reaches SkipSheetColumn; both of its item arguments are empty
                    // strings.
                    SkipSheetColumn(runtime, current,
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
                    return;
                }
                // ConvertRow takes ten item arguments, then seven node sets, then one final item.
                case 10: {
                    // Of the item arguments only the second carries a value, cellNumber; all the
                    // others are empty strings.
                    ConvertRow(runtime, current,
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(cellNumber, 2, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                        XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                        XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
                    // The final item argument is also an empty string.
                    return;
                }
                // Two element names share one rule, ConvertCellAndNext, which takes cellNumber as its third item
                // argument.
                case 11:
                case 12: {
                    // ConvertCellAndNext takes six item arguments, then the seven node sets, then
                    // one more item, which is an empty string.
                    ConvertCellAndNext(runtime, current,
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(cellNumber, 2, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)),
                        XmlQueryNodeSequence.CreateOrReuse(null, multilines),
                        XmlQueryNodeSequence.CreateOrReuse(null, hyperlinkStyle),
                        XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellFormats),
                        XmlQueryNodeSequence.CreateOrReuse(null, cellStyles),
                        XmlQueryNodeSequence.CreateOrReuse(null, CheckIfConditional),
                        XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
                    return;
                }
                default: {
                    // Root and element nodes: apply templates to their content.
                    if ((1 << (int)current.NodeType & 508) == 0) {
                        // A new ContentIterator walks the node's direct children. Create must run
                        // before the first MoveNext.
                        ContentIterator children = new ContentIterator();
                        children.Create(current);
                        // Each child goes to the overload without parameters, so cellNumber,
                        // sheetId and the seven node sets are not passed below this level.
                        while (children.MoveNext()) {
                            // Children go back through ApplyTemplatesSheet one at a time, in document order.
                            ApplyTemplatesSheet(runtime, children.Current);
                        }
                    }
                    // Attribute, text and whitespace nodes: copy their text.
                    else if ((1 << (int)current.NodeType & 395) == 0) {
                        // The mask 395 sets bits 0, 1, 3, 7 and 8, so this branch runs for
                        // Attribute (2), Text (4), SignificantWhitespace (5) and Whitespace (6).
                        // Namespace, ProcessingInstruction and Comment nodes fail both tests and
                        // write nothing.
                        output.WriteStringUnchecked(current.Value);
                    }
                    // The method has no result; its only effect is what the called rules and this
                    // branch write to the runtime output.
                    return;
                }
            }
        }
    }
