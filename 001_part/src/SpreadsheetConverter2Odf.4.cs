public static partial class SpreadsheetConverter2Odf
{
    private static void ApplyTemplatesRowChildren(System.Xml.Xsl.Runtime.XmlQueryRuntime w, System.Xml.XPath.XPathNavigator n)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput q = w.Output;

        if (n.NodeType == System.Xml.XPath.XPathNodeType.Element && w.IsQNameEqual(n, 40, 14))
        {
            System.Xml.Xsl.Runtime.XmlQueryItemSequence query0102_itr = null;
            query0102_itr = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(query0102_itr, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, w));
            WriteTableRow(w, n, query0102_itr);
        }

        // Copy nodes, ignoring empty sequences
        else
        {
            System.Xml.Xsl.Runtime.ContentIterator content = default(System.Xml.Xsl.Runtime.ContentIterator);
            // The masks are bit sets over XPathNodeType: 508 leaves only Root and Element, whose
            // children are visited in order; 395 then leaves Attribute, Text and both whitespace
            // kinds, whose value is written, so namespaces, comments and processing instructions
            // produce nothing.
            if ((1 << (int)n.NodeType & 508) == 0)
            {
                content.Create(n);
                while (content.MoveNext())
                    ApplyTemplatesRowChildren(w, content.Current);
            }
            else if ((1 << (int)n.NodeType & 395) == 0)
                q.WriteString(n.Value);
        }
    }

    private static void ApplyTemplatesRow(System.Xml.Xsl.Runtime.XmlQueryRuntime w, System.Xml.XPath.XPathNavigator n0, System.Xml.XPath.XPathNavigator nex1)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput q = w.Output;

        if (n0.NodeType == System.Xml.XPath.XPathNodeType.Element && w.IsQNameEqual(n0, 40, 14))
        {
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence query0100_itr = null;
            query0100_itr = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(query0100_itr, nex1);
            WriteTableRow(w, n0, query0100_itr);
        }

        // Copy nodes, ignoring empty sequences
        else
        {
            System.Xml.Xsl.Runtime.ContentIterator content = default(System.Xml.Xsl.Runtime.ContentIterator);
            if ((1 << (int)n0.NodeType & 508) == 0)
            {
                content.Create(n0);
                // Children go through ApplyTemplatesRowChildren, not ApplyTemplatesRow, so nex1 reaches WriteTableRow only when n0 itself matches.
                while (content.MoveNext())
                    ApplyTemplatesRowChildren(w, content.Current);
            }
            else if ((1 << (int)n0.NodeType & 395) == 0)
                q.WriteStringUnchecked(n0.Value);
        }
    }
}
