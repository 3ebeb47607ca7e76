/*
 * Two dispatchers choose, for one node, whether it runs ConvertSheet, runs WriteSheetTable, or
 * falls to the built-in rules. Both take the current node, its position, and number and objects
 * navigators. They wrap those navigators as one-item node sequences before calling the chosen
 * template. The second dispatcher also takes a rels navigator, which only its ConvertSheet branch
 * uses. Any other element is walked child by child through ApplyTemplatesSheetChildren, and
 * text-like nodes are copied to runtime.Output as strings.
 */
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
	private static void ApplyTemplatesSheetWithNumbering(XmlQueryRuntime runtime, XPathNavigator current, double position, XPathNavigator number, XPathNavigator objects)
	{
		// The writer is used only in the default branch, where a text-like node's value is written
		// out.
		XmlQueryOutput output = runtime.Output;
		// Each sequence starts as default and is filled only in the branch that needs it, so one
		// call builds just the sequences for the template it picks.
		XmlQueryItemSequence emptyRels = default(XmlQueryItemSequence);
		XmlQueryNodeSequence numberSequence = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence objectsSequence = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence chartsheetNumber = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence chartsheetObjects = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence worksheetNumber = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence worksheetObjects = default(XmlQueryNodeSequence);
		int childPosition;
		ContentIterator contentIterator = default(ContentIterator);
		// Non-element nodes map to -1 so they reach the default branch. e:worksheet (case 2) and
		// e:chartsheet (case 1) both reach WriteSheetTable with the same arguments; e:sheet is case 0.
		switch ((current.NodeType != XPathNodeType.Element) ? (-1) : ((!runtime.IsQNameEqual(current, 382, 14)) ? ((!runtime.IsQNameEqual(current, 383, 14)) ? ((!runtime.IsQNameEqual(current, 235, 14)) ? (-1) : 0) : 1) : 2))
		{
		case 0:
			// Here ConvertSheet receives an empty string as its first parameter, and position is not passed
			// on.
			emptyRels = XmlQueryItemSequence.CreateOrReuse(emptyRels, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
			numberSequence = XmlQueryNodeSequence.CreateOrReuse(numberSequence, number);
			objectsSequence = XmlQueryNodeSequence.CreateOrReuse(objectsSequence, objects);
			ConvertSheet(runtime, current, emptyRels, numberSequence, objectsSequence);
			break;
		case 1:
			chartsheetNumber = XmlQueryNodeSequence.CreateOrReuse(chartsheetNumber, number);
			chartsheetObjects = XmlQueryNodeSequence.CreateOrReuse(chartsheetObjects, objects);
			WriteSheetTable(runtime, current, position, chartsheetNumber, chartsheetObjects);
			break;
		case 2:
			worksheetNumber = XmlQueryNodeSequence.CreateOrReuse(worksheetNumber, number);
			worksheetObjects = XmlQueryNodeSequence.CreateOrReuse(worksheetObjects, objects);
			WriteSheetTable(runtime, current, position, worksheetNumber, worksheetObjects);
			break;
		default:
			// Bit n of each mask stands for XPathNodeType value n. 0x1FC covers Attribute through
			// Comment, so this test passes only for Root (0) and Element (1). For example, an
			// Element gives 1 << 1 = 0x2, and 0x2 & 0x1FC = 0.
			if (((1 << (int)current.NodeType) & 0x1FC) == 0)
			{
				// The counter is raised before each call, so the first child gets position 1,
				// matching XPath's 1-based position().
				childPosition = 0;
				contentIterator.Create(current);
				while (contentIterator.MoveNext())
				{
					childPosition++;
					// Only the runtime, the child and its position go down; number and objects
					// stop at this level.
					ApplyTemplatesSheetChildren(runtime, contentIterator.Current, XsltConvert.ToDouble(childPosition));
				}
			}
			else if (((1 << (int)current.NodeType) & 0x18B) == 0)
			{
				// The node reaches here only if 0x18B (Root, Element, Namespace,
				// ProcessingInstruction, Comment) misses its bit. For a Text node, 1 << 4 = 0x10,
				// and 0x10 & 0x18B = 0. Namespace, processing-instruction and comment nodes fall
				// through both tests and write nothing.
				output.WriteString(current.Value);
			}
			break;
		}
	}

	/// <summary>
	/// Uses the same dispatch as ApplyTemplatesSheetWithNumbering, with one extra parameter.
	/// </summary>
	private static void ApplyTemplatesSheetWithRelsAndNumbering(XmlQueryRuntime runtime, XPathNavigator current, double position, XPathNavigator rels, XPathNavigator number, XPathNavigator objects)
	{
		XmlQueryOutput output = runtime.Output;
		XmlQueryNodeSequence relsSequence = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence numberSequence = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence objectsSequence = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence chartsheetNumber = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence chartsheetObjects = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence worksheetNumber = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence worksheetObjects = default(XmlQueryNodeSequence);
		int childPosition;
		ContentIterator contentIterator = default(ContentIterator);
		// This is the same name test and case order as the first dispatcher, so a given element
		// picks the same template in both.
		switch ((current.NodeType != XPathNodeType.Element) ? (-1) : ((!runtime.IsQNameEqual(current, 382, 14)) ? ((!runtime.IsQNameEqual(current, 383, 14)) ? ((!runtime.IsQNameEqual(current, 235, 14)) ? (-1) : 0) : 1) : 2))
		{
		case 0:
			// Here the caller's rels navigator fills the first sequence that ConvertSheet
			// receives, where the first dispatcher passes an empty string.
			relsSequence = XmlQueryNodeSequence.CreateOrReuse(relsSequence, rels);
			numberSequence = XmlQueryNodeSequence.CreateOrReuse(numberSequence, number);
			objectsSequence = XmlQueryNodeSequence.CreateOrReuse(objectsSequence, objects);
			ConvertSheet(runtime, current, relsSequence, numberSequence, objectsSequence);
			break;
		case 1:
			// The WriteSheetTable rules get only number and objects; rels is not passed.
			chartsheetNumber = XmlQueryNodeSequence.CreateOrReuse(chartsheetNumber, number);
			chartsheetObjects = XmlQueryNodeSequence.CreateOrReuse(chartsheetObjects, objects);
			WriteSheetTable(runtime, current, position, chartsheetNumber, chartsheetObjects);
			break;
		case 2:
			worksheetNumber = XmlQueryNodeSequence.CreateOrReuse(worksheetNumber, number);
			worksheetObjects = XmlQueryNodeSequence.CreateOrReuse(worksheetObjects, objects);
			WriteSheetTable(runtime, current, position, worksheetNumber, worksheetObjects);
			break;
		default:
			// These are the same masks as in the first dispatcher: Root and Element nodes recurse
			// into their children, and Attribute, Text and whitespace nodes have their value
			// written.
			if (((1 << (int)current.NodeType) & 0x1FC) == 0)
			{
				childPosition = 0;
				contentIterator.Create(current);
				while (contentIterator.MoveNext())
				{
					childPosition++;
					ApplyTemplatesSheetChildren(runtime, contentIterator.Current, XsltConvert.ToDouble(childPosition));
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
