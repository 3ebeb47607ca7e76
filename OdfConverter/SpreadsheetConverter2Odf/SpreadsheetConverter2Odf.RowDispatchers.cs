public static partial class SpreadsheetConverter2Odf
{
    /// <summary>
    /// Matching row elements get an empty-string sequence as their strings argument, and any other
    /// node is walked recursively until matching elements are reached.
    /// </summary>
    private static void ApplyTemplatesRowChildren(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;

        if (context.NodeType == System.Xml.XPath.XPathNodeType.Element && runtime.IsQNameEqual(context, 40, 14))
        {
            System.Xml.Xsl.Runtime.XmlQueryItemSequence emptyStrings = null;
            // A one-item sequence holding the empty string is passed where ApplyTemplatesRow
            // passes its caller's strings node.
            emptyStrings = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(emptyStrings, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            WriteTableRow(runtime, context, emptyStrings);
        }

        // Any other node: the built-in rules (walk the children, copy text)
        else
        {
            System.Xml.Xsl.Runtime.ContentIterator content = default(System.Xml.Xsl.Runtime.ContentIterator);
            // Mask 508 sets bits 2 to 8, so the test is zero only for Root (0) and Element (1).
            // For example, Text is 4, and 1<<4 & 508 = 16, so text falls through to the next test.
            // Mask 395 sets bits 0, 1, 3, 7 and 8, so attribute, text and whitespace nodes write
            // their value, while namespace, processing-instruction and comment nodes write
            // nothing.
            if ((1 << (int)context.NodeType & 508) == 0)
            {
                content.Create(context);
                while (content.MoveNext())
                    ApplyTemplatesRowChildren(runtime, content.Current);
            }
            else if ((1 << (int)context.NodeType & 395) == 0)
                output.WriteString(context.Value);
        }
    }

    /// <summary>
    /// Uses the same dispatch as ApplyTemplatesRowChildren, but a matching context passes the
    /// caller's strings node, wrapped as a node sequence, to WriteTableRow.
    /// </summary>
    private static void ApplyTemplatesRow(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, System.Xml.XPath.XPathNavigator strings)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;

        if (context.NodeType == System.Xml.XPath.XPathNodeType.Element && runtime.IsQNameEqual(context, 40, 14))
        {
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence stringsSequence = null;
            stringsSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(stringsSequence, strings);
            WriteTableRow(runtime, context, stringsSequence);
        }

        // Any other node: the built-in rules (walk the children, copy text)
        else
        {
            System.Xml.Xsl.Runtime.ContentIterator content = default(System.Xml.Xsl.Runtime.ContentIterator);
            // Uses the same masks as ApplyTemplatesRowChildren: only Root and Element nodes are
            // descended into.
            if ((1 << (int)context.NodeType & 508) == 0)
            {
                content.Create(context);
                // Children go through ApplyTemplatesRowChildren, not ApplyTemplatesRow, so strings reaches WriteTableRow only when context itself matches.
                while (content.MoveNext())
                    ApplyTemplatesRowChildren(runtime, content.Current);
            }
            else if ((1 << (int)context.NodeType & 395) == 0)
                output.WriteStringUnchecked(context.Value);
        }
    }
}
