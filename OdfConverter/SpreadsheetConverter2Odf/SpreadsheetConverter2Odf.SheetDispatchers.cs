using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Odf
{
	/// <summary>
	/// Applies template rules to one node. Three element names go to ConvertSheet or WriteSheetTable, and every other node
	/// falls to XSLT's built-in rules in the default branch.
	/// </summary>
	private static void ApplyTemplatesSheetWithNumbering(XmlQueryRuntime runtime, XPathNavigator current, double position, XPathNavigator arg1, XPathNavigator arg2)
	{
		XmlQueryOutput output = runtime.Output;
		XmlQueryItemSequence xmlQueryItemSequence = default(XmlQueryItemSequence);
		XmlQueryNodeSequence xmlQueryNodeSequence = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence xmlQueryNodeSequence2 = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence xmlQueryNodeSequence3 = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence xmlQueryNodeSequence4 = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence xmlQueryNodeSequence5 = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence xmlQueryNodeSequence6 = default(XmlQueryNodeSequence);
		int num;
		ContentIterator contentIterator = default(ContentIterator);
		// Non-element nodes map to -1 so they reach the default branch. Elements with names 382
		// and 383 both reach WriteSheetTable with the same arguments.
		switch ((current.NodeType != XPathNodeType.Element) ? (-1) : ((!runtime.IsQNameEqual(current, 382, 14)) ? ((!runtime.IsQNameEqual(current, 383, 14)) ? ((!runtime.IsQNameEqual(current, 235, 14)) ? (-1) : 0) : 1) : 2))
		{
		case 0:
			// Here ConvertSheet receives an empty string as its first parameter, and position is not passed
			// on.
			xmlQueryItemSequence = XmlQueryItemSequence.CreateOrReuse(xmlQueryItemSequence, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
			xmlQueryNodeSequence = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence, arg1);
			xmlQueryNodeSequence2 = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence2, arg2);
			ConvertSheet(runtime, current, xmlQueryItemSequence, xmlQueryNodeSequence, xmlQueryNodeSequence2);
			break;
		case 1:
			xmlQueryNodeSequence3 = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence3, arg1);
			xmlQueryNodeSequence4 = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence4, arg2);
			WriteSheetTable(runtime, current, position, xmlQueryNodeSequence3, xmlQueryNodeSequence4);
			break;
		case 2:
			xmlQueryNodeSequence5 = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence5, arg1);
			xmlQueryNodeSequence6 = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence6, arg2);
			WriteSheetTable(runtime, current, position, xmlQueryNodeSequence5, xmlQueryNodeSequence6);
			break;
		default:
			// Mask 0x1FC covers node types 2 to 8, so only Root and Element pass this test. Their
			// children are then processed in document order.
			if (((1 << (int)current.NodeType) & 0x1FC) == 0)
			{
				// Positions are 1-based and restart for each parent. The third child is passed
				// 3.0, since XSLT numbers are doubles.
				num = 0;
				contentIterator.Create(current);
				while (contentIterator.MoveNext())
				{
					num++;
					ApplyTemplatesSheetChildren(runtime, contentIterator.Current, XsltConvert.ToDouble(num));
				}
			}
			else if (((1 << (int)current.NodeType) & 0x18B) == 0)
			{
				output.WriteString(current.Value);
			}
			break;
		}
	}

	/// <summary>
	/// Uses the same dispatch as ApplyTemplatesSheetWithNumbering, with one extra parameter.
	/// </summary>
	private static void ApplyTemplatesSheetWithRelsAndNumbering(XmlQueryRuntime runtime, XPathNavigator current, double position, XPathNavigator arg1, XPathNavigator arg2, XPathNavigator arg3)
	{
		XmlQueryOutput output = runtime.Output;
		XmlQueryNodeSequence xmlQueryNodeSequence = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence xmlQueryNodeSequence2 = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence xmlQueryNodeSequence3 = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence xmlQueryNodeSequence4 = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence xmlQueryNodeSequence5 = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence xmlQueryNodeSequence6 = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence xmlQueryNodeSequence7 = default(XmlQueryNodeSequence);
		int num;
		ContentIterator contentIterator = default(ContentIterator);
		switch ((current.NodeType != XPathNodeType.Element) ? (-1) : ((!runtime.IsQNameEqual(current, 382, 14)) ? ((!runtime.IsQNameEqual(current, 383, 14)) ? ((!runtime.IsQNameEqual(current, 235, 14)) ? (-1) : 0) : 1) : 2))
		{
		case 0:
			xmlQueryNodeSequence = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence, arg1);
			xmlQueryNodeSequence2 = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence2, arg2);
			xmlQueryNodeSequence3 = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence3, arg3);
			ConvertSheet(runtime, current, xmlQueryNodeSequence, xmlQueryNodeSequence2, xmlQueryNodeSequence3);
			break;
		case 1:
			// The WriteSheetTable rules get only arg2 and arg3; arg1 is not passed.
			xmlQueryNodeSequence4 = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence4, arg2);
			xmlQueryNodeSequence5 = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence5, arg3);
			WriteSheetTable(runtime, current, position, xmlQueryNodeSequence4, xmlQueryNodeSequence5);
			break;
		case 2:
			xmlQueryNodeSequence6 = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence6, arg2);
			xmlQueryNodeSequence7 = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence7, arg3);
			WriteSheetTable(runtime, current, position, xmlQueryNodeSequence6, xmlQueryNodeSequence7);
			break;
		default:
			if (((1 << (int)current.NodeType) & 0x1FC) == 0)
			{
				num = 0;
				contentIterator.Create(current);
				while (contentIterator.MoveNext())
				{
					num++;
					ApplyTemplatesSheetChildren(runtime, contentIterator.Current, XsltConvert.ToDouble(num));
				}
			}
			else if (((1 << (int)current.NodeType) & 0x18B) == 0)
			{
				output.WriteString(current.Value);
			}
			break;
		}
	}
}
