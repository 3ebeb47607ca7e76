using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Oox
{
	/// <summary>
	/// Applies templates to one node in this mode. Element matches go to their templates, and text
	/// under a parent matching name 68 is dropped. Any other node falls through to the built-in
	/// rules: walk the children of root and element nodes, and copy the value of attribute and text
	/// nodes.
	/// </summary>
	private static void ApplyTemplatesPlainText(XmlQueryRuntime runtime, XPathNavigator node)
	{
		PrecedingSiblingDocOrderIterator precedingSiblingDocOrderIterator0 = default(PrecedingSiblingDocOrderIterator), precedingSiblingDocOrderIterator1 = default(PrecedingSiblingDocOrderIterator), precedingSiblingDocOrderIterator2 = default(PrecedingSiblingDocOrderIterator), precedingSiblingDocOrderIterator3 = default(PrecedingSiblingDocOrderIterator);
		ParentIterator parentIterator0 = default(ParentIterator);
		ContentIterator contentIterator0 = default(ContentIterator);
		XmlQueryOutput output = runtime.Output;
		// The branches are tested in template priority order, and the first match returns, so
		// reordering them changes which template wins.
		if (node.NodeType == XPathNodeType.Element)
		{
			if (runtime.IsQNameEqual(node, 54, 30))
			{
				// The element goes to a sibling-sensitive template only if it has a preceding
				// sibling that passes name filter 35. Without one, the element falls through to
				// the built-in child walk.
				precedingSiblingDocOrderIterator0.Create(node, runtime.GetNameFilter(35));
				if (precedingSiblingDocOrderIterator0.MoveNext())
				{
					WritePlainParagraphBreak(runtime, node);
					return;
				}
				precedingSiblingDocOrderIterator1.Create(node, runtime.GetNameFilter(35));
				if (precedingSiblingDocOrderIterator1.MoveNext())
				{
					WritePlainParagraphBreakCopy(runtime, node);
					return;
				}
				precedingSiblingDocOrderIterator2.Create(node, runtime.GetNameFilter(35));
				if (precedingSiblingDocOrderIterator2.MoveNext())
				{
					WriteShadowedPlainParagraphBreak(runtime, node);
					return;
				}
				precedingSiblingDocOrderIterator3.Create(node, runtime.GetNameFilter(35));
				if (precedingSiblingDocOrderIterator3.MoveNext())
				{
					WriteShadowedLineBreak(runtime, node);
					return;
				}
			}
			else if (runtime.IsQNameEqual(node, 80, 30))
			{
				WritePlainTextSpaces(runtime, node);
				return;
			}
			else if (runtime.IsQNameEqual(node, 438, 30))
			{
				// A text:tab converts as a text:s without text:c: one space.
				WritePlainTextSpaces(runtime, node);
				return;
			}
		}
		else if (((1 << (int)node.NodeType) & 0b1110000) != 0)
		{
			parentIterator0.Create(node, runtime.GetNameFilter(68));
			// Only text whose parent fails name filter 68 goes to ie. Text under such a parent is
			// dropped entirely.
			if (!parentIterator0.MoveNext())
			{
				WriteParagraphText(runtime, node);
			}
			return;
		}
		// This mask is zero only for Root (0) and Element (1), so only those two node types
		// recurse into their content.
		if (((1 << (int)node.NodeType) & 0b111111100) == 0)
		{
			contentIterator0.Create(node);
			while (contentIterator0.MoveNext())
			{
				// Recursion keeps the same mode, so descendants are matched by this method and not
				// by the default templates.
				ApplyTemplatesPlainText(runtime, contentIterator0.Current);
			}
		}
		else if (((1 << (int)node.NodeType) & 0b110001011) == 0)
		{
			output.WriteString(node.Value);
		}
	}

	/// <summary>
	/// Same mode shape as ApplyTemplatesPlainText, plus a template for elements named by 81. Text under a parent that
	/// fails filter 68 goes to WriteParagraphTextRun instead of WriteParagraphText.
	/// </summary>
	private static void ApplyTemplatesRichText(XmlQueryRuntime runtime, XPathNavigator node)
	{
		PrecedingSiblingDocOrderIterator precedingSiblingDocOrderIterator0 = default(PrecedingSiblingDocOrderIterator), precedingSiblingDocOrderIterator1 = default(PrecedingSiblingDocOrderIterator), precedingSiblingDocOrderIterator2 = default(PrecedingSiblingDocOrderIterator), precedingSiblingDocOrderIterator3 = default(PrecedingSiblingDocOrderIterator);
		ParentIterator parentIterator0 = default(ParentIterator);
		ContentIterator contentIterator0 = default(ContentIterator);
		XmlQueryOutput output = runtime.Output;
		if (node.NodeType == XPathNodeType.Element)
		{
			if (runtime.IsQNameEqual(node, 54, 30))
			{
				precedingSiblingDocOrderIterator0.Create(node, runtime.GetNameFilter(35));
				if (precedingSiblingDocOrderIterator0.MoveNext())
				{
					WriteStyledParagraphBreak(runtime, node);
					return;
				}
				precedingSiblingDocOrderIterator1.Create(node, runtime.GetNameFilter(35));
				if (precedingSiblingDocOrderIterator1.MoveNext())
				{
					WriteStyledParagraphBreakCopy(runtime, node);
					return;
				}
				precedingSiblingDocOrderIterator2.Create(node, runtime.GetNameFilter(35));
				if (precedingSiblingDocOrderIterator2.MoveNext())
				{
					WriteShadowedStyledParagraphBreak(runtime, node);
					return;
				}
				precedingSiblingDocOrderIterator3.Create(node, runtime.GetNameFilter(35));
				if (precedingSiblingDocOrderIterator3.MoveNext())
				{
					WriteShadowedParagraphBreakRun(runtime, node);
					return;
				}
			}
			else if (runtime.IsQNameEqual(node, 80, 30))
			{
				WriteRichTextSpaces(runtime, node);
				return;
			}
			else if (runtime.IsQNameEqual(node, 438, 30))
			{
				// A text:tab converts as a text:s without text:c: one space.
				WriteRichTextSpaces(runtime, node);
				return;
			}
			else if (runtime.IsQNameEqual(node, 81, 30))
			{
				WriteSpanRunTemplate(runtime, node);
				return;
			}
		}
		else if (((1 << (int)node.NodeType) & 0b1110000) != 0)
		{
			parentIterator0.Create(node, runtime.GetNameFilter(68));
			if (!parentIterator0.MoveNext())
			{
				WriteParagraphTextRun(runtime, node);
			}
			return;
		}
		if (((1 << (int)node.NodeType) & 0b111111100) == 0)
		{
			contentIterator0.Create(node);
			while (contentIterator0.MoveNext())
			{
				ApplyTemplatesRichText(runtime, contentIterator0.Current);
			}
		}
		else if (((1 << (int)node.NodeType) & 0b110001011) == 0)
		{
			output.WriteString(node.Value);
		}
	}

	/// <summary>
	/// Element 82 is handed to a template only when its parent's family-like attribute (names 45/6)
	/// equals "table-cell". Element 221 and all text are suppressed in this mode.
	/// </summary>
	private static void ApplyTemplatesFonts(XmlQueryRuntime runtime, XPathNavigator node)
	{
		XPathNavigator xPathNavigator0 = default(XPathNavigator), xPathNavigator1 = default(XPathNavigator), xPathNavigator2 = default(XPathNavigator), xPathNavigator3 = default(XPathNavigator);
		XmlQueryItemSequence xmlQueryItemSequence0 = default(XmlQueryItemSequence), xmlQueryItemSequence1 = default(XmlQueryItemSequence);
		ContentIterator contentIterator0 = default(ContentIterator);
		XmlQueryOutput output = runtime.Output;
		if (node.NodeType == XPathNodeType.Element)
		{
			if (runtime.IsQNameEqual(node, 82, 6))
			{
				xPathNavigator0 = SyncToNavigator(xPathNavigator0, node);
				// A parent that is missing or has no such attribute gives no match, and the
				// element falls through to the child walk.
				if (xPathNavigator0.MoveToParent())
				{
					xPathNavigator1 = SyncToNavigator(xPathNavigator1, xPathNavigator0);
					if (xPathNavigator1.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(xPathNavigator1.Value, "table-cell"))
					{
						// The template's string parameter gets an empty string as its default
						// value.
						xmlQueryItemSequence1 = XmlQueryItemSequence.CreateOrReuse(xmlQueryItemSequence1, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
						WriteCellStyleFontTemplate(runtime, node, xmlQueryItemSequence1);
						return;
					}
				}
				xPathNavigator2 = SyncToNavigator(xPathNavigator2, node);
				if (xPathNavigator2.MoveToParent())
				{
					xPathNavigator3 = SyncToNavigator(xPathNavigator3, xPathNavigator2);
					if (xPathNavigator3.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(xPathNavigator3.Value, "table-cell"))
					{
						xmlQueryItemSequence0 = XmlQueryItemSequence.CreateOrReuse(xmlQueryItemSequence0, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
						WriteCellStyleFont(runtime, node, xmlQueryItemSequence0);
						return;
					}
				}
			}
			else if (runtime.IsQNameEqual(node, 221, 22))
			{
				return;
			}
		}
		else if (((1 << (int)node.NodeType) & 0b1110000) != 0)
		{
			return;
		}
		if (((1 << (int)node.NodeType) & 0b111111100) == 0)
		{
			contentIterator0.Create(node);
			while (contentIterator0.MoveNext())
			{
				ApplyTemplatesFonts(runtime, contentIterator0.Current);
			}
		}
		else if (((1 << (int)node.NodeType) & 0b110001011) == 0)
		{
			output.WriteString(node.Value);
		}
	}

	/// <summary>
	/// Like ApplyTemplatesFonts, but it tests the parent attribute for "text". There is no text-suppression branch,
	/// so text nodes are copied through the fallback.
	/// </summary>
	private static void ApplyTemplatesTextStyleFonts(XmlQueryRuntime runtime, XPathNavigator node)
	{
		XPathNavigator xPathNavigator0 = default(XPathNavigator), xPathNavigator1 = default(XPathNavigator), xPathNavigator2 = default(XPathNavigator), xPathNavigator3 = default(XPathNavigator);
		ContentIterator contentIterator0 = default(ContentIterator);
		XmlQueryOutput output = runtime.Output;
		if (node.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(node, 82, 6))
		{
			xPathNavigator0 = SyncToNavigator(xPathNavigator0, node);
			if (xPathNavigator0.MoveToParent())
			{
				xPathNavigator1 = SyncToNavigator(xPathNavigator1, xPathNavigator0);
				if (xPathNavigator1.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(xPathNavigator1.Value, "text"))
				{
					// An empty string is passed as the template parameter's default.
					WriteTextStyleFontTemplate(runtime, node, "");
					return;
				}
			}
			xPathNavigator2 = SyncToNavigator(xPathNavigator2, node);
			if (xPathNavigator2.MoveToParent())
			{
				xPathNavigator3 = SyncToNavigator(xPathNavigator3, xPathNavigator2);
				if (xPathNavigator3.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(xPathNavigator3.Value, "text"))
				{
					WriteTextStyleFont(runtime, node, "");
					return;
				}
			}
		}
		if (((1 << (int)node.NodeType) & 0b111111100) == 0)
		{
			contentIterator0.Create(node);
			while (contentIterator0.MoveNext())
			{
				ApplyTemplatesTextStyleFonts(runtime, contentIterator0.Current);
			}
		}
		else if (((1 << (int)node.NodeType) & 0b110001011) == 0)
		{
			output.WriteString(node.Value);
		}
	}

	/// <summary>
	/// Only element 214 has a template here. Every other node uses the built-in rules, so text
	/// anywhere outside 214 is copied.
	/// </summary>
	private static void ApplyTemplatesFillsWithObject(XmlQueryRuntime runtime, XPathNavigator node)
	{
		XmlQueryOutput output = runtime.Output;
		XmlQueryItemSequence xmlQueryItemSequence1 = default(XmlQueryItemSequence);
		ContentIterator contentIterator0 = default(ContentIterator);
		if (node.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(node, 214, 6))
		{
			xmlQueryItemSequence1 = XmlQueryItemSequence.CreateOrReuse(xmlQueryItemSequence1, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
			WriteCellFillWithObject(runtime, node, xmlQueryItemSequence1);
			return;
		}
		if (((1 << (int)node.NodeType) & 0b111111100) == 0)
		{
			contentIterator0.Create(node);
			while (contentIterator0.MoveNext())
			{
				ApplyTemplatesFillsWithObject(runtime, contentIterator0.Current);
			}
		}
		else if (((1 << (int)node.NodeType) & 0b110001011) == 0)
		{
			output.WriteString(node.Value);
		}
	}

	/// <summary>
	/// Element 214 goes to re. Text-like nodes are dropped, so text is output only from inside a
	/// matched template.
	/// </summary>
	private static void ApplyTemplatesFills(XmlQueryRuntime runtime, XPathNavigator node)
	{
		XmlQueryOutput output = runtime.Output;
		ContentIterator contentIterator0 = default(ContentIterator);
		if (node.NodeType == XPathNodeType.Element)
		{
			if (runtime.IsQNameEqual(node, 214, 6))
			{
				WriteCellFillWithoutObject(runtime, node);
				return;
			}
		}
		else if (((1 << (int)node.NodeType) & 0b1110000) != 0)
		{
			return;
		}
		if (((1 << (int)node.NodeType) & 0b111111100) == 0)
		{
			contentIterator0.Create(node);
			while (contentIterator0.MoveNext())
			{
				ApplyTemplatesFills(runtime, contentIterator0.Current);
			}
		}
		else if (((1 << (int)node.NodeType) & 0b110001011) == 0)
		{
			output.WriteString(node.Value);
		}
	}

	/// <summary>
	/// Dispatch with fourteen tunnel-like context nodes that are forwarded unchanged to the cell
	/// templates. Position is the 1-based index of this node among its parent's content, as XPath
	/// position() gives it.
	/// </summary>
	private static void ApplyTemplatesCellXfs(XmlQueryRuntime runtime, XPathNavigator node, double position, XPathNavigator styleNode, XPathNavigator numFmtNode, XPathNavigator maxLineCharsNode, XPathNavigator lineHeightNode, XPathNavigator linesPerPageNode, XPathNavigator defaultPageWidthNode, XPathNavigator defaultPageHeightNode, XPathNavigator leftMarginNode, XPathNavigator rightMarginNode, XPathNavigator topMarginNode, XPathNavigator bottomMarginNode, XPathNavigator headerMarginNode, XPathNavigator footerMarginNode, XPathNavigator currentSheetNode)
	{
		XPathNavigator xPathNavigator0 = default(XPathNavigator), xPathNavigator1 = default(XPathNavigator);
		ContentIterator contentIterator0 = default(ContentIterator);
		XmlQueryOutput output = runtime.Output;
		if (node.NodeType == XPathNodeType.Element)
		{
			// The element must be name 17 and carry attribute 45/6 equal to "table-cell". The
			// first matching template wins.
			if (runtime.IsQNameEqual(node, 17, 6))
			{
				xPathNavigator0 = SyncToNavigator(xPathNavigator0, node);
				if (xPathNavigator0.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(xPathNavigator0.Value, "table-cell"))
				{
					// Each context node is wrapped as a one-item sequence, because the target
					// templates take sequences, not single navigators.
					XmlQueryNodeSequence styleSequence = XmlQueryNodeSequence.CreateOrReuse(null, styleNode);
					XmlQueryNodeSequence numFmtSequence = XmlQueryNodeSequence.CreateOrReuse(null, numFmtNode);
					XmlQueryNodeSequence maxLineCharsSequence = XmlQueryNodeSequence.CreateOrReuse(null, maxLineCharsNode);
					XmlQueryNodeSequence lineHeightSequence = XmlQueryNodeSequence.CreateOrReuse(null, lineHeightNode);
					XmlQueryNodeSequence linesPerPageSequence = XmlQueryNodeSequence.CreateOrReuse(null, linesPerPageNode);
					XmlQueryNodeSequence defaultPageWidthSequence = XmlQueryNodeSequence.CreateOrReuse(null, defaultPageWidthNode);
					XmlQueryNodeSequence defaultPageHeightSequence = XmlQueryNodeSequence.CreateOrReuse(null, defaultPageHeightNode);
					XmlQueryNodeSequence leftMarginSequence = XmlQueryNodeSequence.CreateOrReuse(null, leftMarginNode);
					XmlQueryNodeSequence rightMarginSequence = XmlQueryNodeSequence.CreateOrReuse(null, rightMarginNode);
					XmlQueryNodeSequence topMarginSequence = XmlQueryNodeSequence.CreateOrReuse(null, topMarginNode);
					XmlQueryNodeSequence bottomMarginSequence = XmlQueryNodeSequence.CreateOrReuse(null, bottomMarginNode);
					XmlQueryNodeSequence headerMarginSequence = XmlQueryNodeSequence.CreateOrReuse(null, headerMarginNode);
					XmlQueryNodeSequence footerMarginSequence = XmlQueryNodeSequence.CreateOrReuse(null, footerMarginNode);
					XmlQueryNodeSequence currentSheetSequence = XmlQueryNodeSequence.CreateOrReuse(null, currentSheetNode);
					// Element children that match names 374/290 are cloned in document order.
					// Cloning keeps the collected nodes independent of the iterator, which moves
					// on.
					XmlQueryNodeSequence childSequence0 = XmlQueryNodeSequence.CreateOrReuse(null);
					ElementContentIterator elementContentIterator0 = default(ElementContentIterator);
					elementContentIterator0.Create(node, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
					while (elementContentIterator0.MoveNext())
					{
						childSequence0.AddClone(elementContentIterator0.Current);
					}
					XmlQueryItemSequence stringSequence0 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
					XmlQueryItemSequence stringSequence1 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
					// The same child set is built again for a second parameter. Each parameter
					// gets its own sequence instance.
					XmlQueryNodeSequence childSequence1 = XmlQueryNodeSequence.CreateOrReuse(null);
					ElementContentIterator elementContentIterator1 = default(ElementContentIterator);
					elementContentIterator1.Create(node, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
					while (elementContentIterator1.MoveNext())
					{
						childSequence1.AddClone(elementContentIterator1.Current);
					}
					WriteCellStyleXf(runtime, node, position, styleSequence, numFmtSequence, maxLineCharsSequence, lineHeightSequence, linesPerPageSequence, defaultPageWidthSequence, defaultPageHeightSequence, leftMarginSequence, rightMarginSequence, topMarginSequence, bottomMarginSequence, headerMarginSequence, footerMarginSequence, currentSheetSequence, childSequence0, stringSequence0, stringSequence1, childSequence1);
					return;
				}
				xPathNavigator1 = SyncToNavigator(xPathNavigator1, node);
				if (xPathNavigator1.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(xPathNavigator1.Value, "table-cell"))
				{
					XmlQueryNodeSequence styleSequence = XmlQueryNodeSequence.CreateOrReuse(null, styleNode);
					XmlQueryNodeSequence numFmtSequence = XmlQueryNodeSequence.CreateOrReuse(null, numFmtNode);
					XmlQueryNodeSequence maxLineCharsSequence = XmlQueryNodeSequence.CreateOrReuse(null, maxLineCharsNode);
					XmlQueryNodeSequence lineHeightSequence = XmlQueryNodeSequence.CreateOrReuse(null, lineHeightNode);
					XmlQueryNodeSequence linesPerPageSequence = XmlQueryNodeSequence.CreateOrReuse(null, linesPerPageNode);
					XmlQueryNodeSequence defaultPageWidthSequence = XmlQueryNodeSequence.CreateOrReuse(null, defaultPageWidthNode);
					XmlQueryNodeSequence defaultPageHeightSequence = XmlQueryNodeSequence.CreateOrReuse(null, defaultPageHeightNode);
					XmlQueryNodeSequence leftMarginSequence = XmlQueryNodeSequence.CreateOrReuse(null, leftMarginNode);
					XmlQueryNodeSequence rightMarginSequence = XmlQueryNodeSequence.CreateOrReuse(null, rightMarginNode);
					XmlQueryNodeSequence topMarginSequence = XmlQueryNodeSequence.CreateOrReuse(null, topMarginNode);
					XmlQueryNodeSequence bottomMarginSequence = XmlQueryNodeSequence.CreateOrReuse(null, bottomMarginNode);
					XmlQueryNodeSequence headerMarginSequence = XmlQueryNodeSequence.CreateOrReuse(null, headerMarginNode);
					XmlQueryNodeSequence footerMarginSequence = XmlQueryNodeSequence.CreateOrReuse(null, footerMarginNode);
					XmlQueryNodeSequence currentSheetSequence = XmlQueryNodeSequence.CreateOrReuse(null, currentSheetNode);
					XmlQueryNodeSequence childSequence0 = XmlQueryNodeSequence.CreateOrReuse(null);
					ElementContentIterator elementContentIterator0 = default(ElementContentIterator);
					elementContentIterator0.Create(node, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
					while (elementContentIterator0.MoveNext())
					{
						childSequence0.AddClone(elementContentIterator0.Current);
					}
					XmlQueryItemSequence stringSequence0 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
					XmlQueryItemSequence stringSequence1 = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
					XmlQueryNodeSequence childSequence1 = XmlQueryNodeSequence.CreateOrReuse(null);
					ElementContentIterator elementContentIterator1 = default(ElementContentIterator);
					elementContentIterator1.Create(node, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
					while (elementContentIterator1.MoveNext())
					{
						childSequence1.AddClone(elementContentIterator1.Current);
					}
					WriteCellXf(runtime, node, position, styleSequence, numFmtSequence, maxLineCharsSequence, lineHeightSequence, linesPerPageSequence, defaultPageWidthSequence, defaultPageHeightSequence, leftMarginSequence, rightMarginSequence, topMarginSequence, bottomMarginSequence, headerMarginSequence, footerMarginSequence, currentSheetSequence, childSequence0, stringSequence0, stringSequence1, childSequence1);
					return;
				}
			}
			else if (runtime.IsQNameEqual(node, 221, 22))
			{
				return;
			}
		}
		if (((1 << (int)node.NodeType) & 0b111111100) == 0)
		{
			// The counter starts at 0 and is raised before each call, so the first child gets
			// position 1.0. Three children get 1, 2 and 3, and the counter counts every kind of
			// content node, text included.
			int childPosition = 0;
			contentIterator0.Create(node);
			while (contentIterator0.MoveNext())
			{
				childPosition++;
				// Children are dispatched to ApplyTemplatesCellXfsChildren, not back into ApplyTemplatesCellXfs, and the context parameters are
				// not passed down.
				ApplyTemplatesCellXfsChildren(runtime, contentIterator0.Current, XsltConvert.ToDouble(childPosition));
			}
		}
		else if (((1 << (int)node.NodeType) & 0b110001011) == 0)
		{
			// Attribute and text values are written here without the checks that WriteString
			// performs.
			output.WriteStringUnchecked(node.Value);
		}
	}
}
