using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class SpreadsheetConverter2Oox {
    private static void ApplyTemplatesSheetNextRow(XmlQueryRuntime env, XPathNavigator input, XPathNavigator context, XPathNavigator dflt, XPathNavigator parameters, XPathNavigator ws, XPathNavigator type, XPathNavigator docId, XPathNavigator dec, XPathNavigator pt, XPathNavigator pc, XPathNavigator mp, XPathNavigator proct, XPathNavigator spreadsheetDate, XPathNavigator no, XPathNavigator date) {
        XmlQueryOutput output = env.Output;
        if (input.NodeType == XPathNodeType.Element && env.IsQNameEqual(input, 11, 10)) {
            WriteSheetData(env,input,XmlQueryNodeSequence.CreateOrReuse(null, parameters),XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("xml", 1, env)),XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(env.GenerateId(input), 1, env)),XmlQueryNodeSequence.CreateOrReuse(null, dec),XmlQueryNodeSequence.CreateOrReuse(null, pt),XmlQueryNodeSequence.CreateOrReuse(null, pc),XmlQueryNodeSequence.CreateOrReuse(null, mp),XmlQueryNodeSequence.CreateOrReuse(null, proct),XmlQueryNodeSequence.CreateOrReuse(null, spreadsheetDate),XmlQueryNodeSequence.CreateOrReuse(null, no));
        }
        else
        if (input.NodeType == XPathNodeType.Element && env.IsQNameEqual(input, 19, 10)) {
            ConvertCellAndNext(env,input,XmlQueryNodeSequence.CreateOrReuse(null, context),XmlQueryNodeSequence.CreateOrReuse(null, dflt),XmlQueryNodeSequence.CreateOrReuse(null, parameters),XmlQueryNodeSequence.CreateOrReuse(null, ws),XmlQueryNodeSequence.CreateOrReuse(null, type),XmlQueryNodeSequence.CreateOrReuse(null, docId),XmlQueryNodeSequence.CreateOrReuse(null, dec),XmlQueryNodeSequence.CreateOrReuse(null, pt),XmlQueryNodeSequence.CreateOrReuse(null, pc),XmlQueryNodeSequence.CreateOrReuse(null, mp),XmlQueryNodeSequence.CreateOrReuse(null, proct),XmlQueryNodeSequence.CreateOrReuse(null, spreadsheetDate),XmlQueryNodeSequence.CreateOrReuse(null, no),XmlQueryNodeSequence.CreateOrReuse(null, date));
        }
        else
        if (input.NodeType == XPathNodeType.Element && env.IsQNameEqual(input, 77, 10)) {
            ConvertCellAndNext(env,input,XmlQueryNodeSequence.CreateOrReuse(null, context),XmlQueryNodeSequence.CreateOrReuse(null, dflt),XmlQueryNodeSequence.CreateOrReuse(null, parameters),XmlQueryNodeSequence.CreateOrReuse(null, ws),XmlQueryNodeSequence.CreateOrReuse(null, type),XmlQueryNodeSequence.CreateOrReuse(null, docId),XmlQueryNodeSequence.CreateOrReuse(null, dec),XmlQueryNodeSequence.CreateOrReuse(null, pt),XmlQueryNodeSequence.CreateOrReuse(null, pc),XmlQueryNodeSequence.CreateOrReuse(null, mp),XmlQueryNodeSequence.CreateOrReuse(null, proct),XmlQueryNodeSequence.CreateOrReuse(null, spreadsheetDate),XmlQueryNodeSequence.CreateOrReuse(null, no),XmlQueryNodeSequence.CreateOrReuse(null, date));
        }
        else
        if (input.NodeType == XPathNodeType.Element && env.IsQNameEqual(input, 44, 10)) {
            ConvertRow(env,input,XmlQueryNodeSequence.CreateOrReuse(null, dflt),XmlQueryNodeSequence.CreateOrReuse(null, parameters),XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("xml", 1, env)),XmlQueryNodeSequence.CreateOrReuse(null, ws),XmlQueryNodeSequence.CreateOrReuse(null, type),XmlQueryNodeSequence.CreateOrReuse(null, docId),XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("xml", 1, env)),XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("xml", 1, env)),XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("xml", 1, env)),XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("xml", 1, env)),XmlQueryNodeSequence.CreateOrReuse(null, dec),XmlQueryNodeSequence.CreateOrReuse(null, pt),XmlQueryNodeSequence.CreateOrReuse(null, pc),XmlQueryNodeSequence.CreateOrReuse(null, mp),XmlQueryNodeSequence.CreateOrReuse(null, proct),XmlQueryNodeSequence.CreateOrReuse(null, spreadsheetDate),XmlQueryNodeSequence.CreateOrReuse(null, no),XmlQueryNodeSequence.CreateOrReuse(null, date));
        }
        else
        if (input.NodeType == XPathNodeType.Element && env.IsQNameEqual(input, 134, 10)) {
            SkipSheetColumn(env,input,XmlQueryNodeSequence.CreateOrReuse(null, context),XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("xml", 1, env)));
        }
        else
        if ((1 << (int) input.NodeType & 508) == 0) {
            ContentIterator iter = default(ContentIterator);
            iter.Create(input);
            while (iter.MoveNext()) {
                ApplyTemplatesSheet(env,iter.Current);
            }
        }
        else
        if ((1 << (int) input.NodeType & 395) == 0) {
            output.WriteString(input.Value);
        }
    }
}
