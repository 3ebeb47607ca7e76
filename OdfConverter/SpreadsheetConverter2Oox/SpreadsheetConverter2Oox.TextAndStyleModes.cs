/*
 * Implements apply-templates dispatch for several XSLT modes, each walking an XPath navigator tree
 * and writing through the one XmlQueryOutput held by the XmlQueryRuntime. Each dispatcher checks a
 * node's XPathNodeType and qualified name. A match is handed to a Write… template method, and the
 * call returns. Every other node follows the XSLT built-in rules: root and element nodes recurse
 * into their children in the same mode, attribute and text values are copied, and comments,
 * processing instructions and namespaces write nothing. All but the cell-format mode dispatch
 * children back into themselves, so a mode stays fixed for a whole subtree.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Oox
{
	/// <summary>
	/// Applies templates to one node in this mode. Element matches go to their templates, and text
	/// under a parent matching name filter 68 is dropped. Any other node falls through to the
	/// built-in rules: walk the children of root and element nodes, and copy the value of attribute
	/// and text nodes.
	/// </summary>
	private static void ApplyTemplatesPlainText(XmlQueryRuntime runtime, XPathNavigator node)
	{
		// Each iterator is a default struct and is only set up by Create on the branch that uses
		// it. Each test builds its own preceding-sibling iterator from the node with name filter
		// 35, so each scan starts from the node itself.
		PrecedingSiblingDocOrderIterator precedingSiblingDocOrderIterator0 = default(PrecedingSiblingDocOrderIterator), precedingSiblingDocOrderIterator1 = default(PrecedingSiblingDocOrderIterator), precedingSiblingDocOrderIterator2 = default(PrecedingSiblingDocOrderIterator), precedingSiblingDocOrderIterator3 = default(PrecedingSiblingDocOrderIterator);
		ParentIterator parentIterator0 = default(ParentIterator);
		ContentIterator contentIterator0 = default(ContentIterator);
		// Cached for the built-in copy at the end of the method; template methods take the runtime
		// and reach the output themselves.
		XmlQueryOutput output = runtime.Output;
		if (node.NodeType == XPathNodeType.Element)
		{
			// For element (54, 30), the first test whose iterator finds a preceding sibling
			// passing filter 35 picks the template. A node with no such sibling matches none of
			// the four tests and falls through to the built-in child walk below.
			if (runtime.IsQNameEqual(node, 54, 30))
			{
				precedingSiblingDocOrderIterator0.Create(node, runtime.GetNameFilter(35));
				// MoveNext is true as soon as one matching preceding sibling exists; only its
				// existence matters, and the sibling itself is never read.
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
				// Element (80, 30) is handled wholly by the template; its children are not walked
				// in this mode.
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
			// Reached for Text, SignificantWhitespace and Whitespace nodes: mask 0b1110000 sets
			// bits 4, 5 and 6, their XPathNodeType values. For example, Text = 4 gives 1 << 4 =
			// 0b10000, which overlaps the mask. The parent iterator yields the parent only if it
			// passes name filter 68.
			parentIterator0.Create(node, runtime.GetNameFilter(68));
			// Only text whose parent fails name filter 68 goes to WriteParagraphText. Text under such
			// a parent is dropped entirely.
			if (!parentIterator0.MoveNext())
			{
				WriteParagraphText(runtime, node);
			}
			// Returning here whether or not anything was written keeps every text-like node away
			// from the value copy at the end.
			return;
		}
		// Mask 0b111111100 covers type values 2 through 8, so a zero result leaves only Root (0)
		// and Element (1). These include an element (54, 30) whose sibling tests all failed, and
		// they recurse into each child in this mode.
		if (((1 << (int)node.NodeType) & 0b111111100) == 0)
		{
			contentIterator0.Create(node);
			while (contentIterator0.MoveNext())
			{
				// Recursion depth follows document depth, and children are visited in document
				// order.
				ApplyTemplatesPlainText(runtime, contentIterator0.Current);
			}
		}
		else if (((1 << (int)node.NodeType) & 0b110001011) == 0)
		{
			// Mask 0b110001011 holds bits 0, 1, 3, 7 and 8 (Root, Element, Namespace,
			// ProcessingInstruction, Comment). Text kinds returned earlier, so only an Attribute
			// (1 << 2 = 0b100, no overlap) has its value copied here. A Comment, 1 << 8, overlaps
			// the mask and writes nothing.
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
			// Same first-match rule as the other mode. A node with no preceding sibling passing
			// filter 35 falls through to the child walk.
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
				// Element (80, 30) is handled wholly by the template; its children are not walked
				// here.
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
				// Only this mode has a template for element (81, 30). The template receives the
				// element, and the dispatcher does not walk its children.
				WriteSpanRunTemplate(runtime, node);
				return;
			}
		}
		else if (((1 << (int)node.NodeType) & 0b1110000) != 0)
		{
			// Text, SignificantWhitespace and Whitespace nodes stop here, written only when the
			// parent fails filter 68, so none reach the value copy below.
			parentIterator0.Create(node, runtime.GetNameFilter(68));
			if (!parentIterator0.MoveNext())
			{
				WriteParagraphTextRun(runtime, node);
			}
			return;
		}
		// Root and element nodes, including a matched element whose sibling tests failed, recurse
		// into this same mode.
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
			// Only attribute values reach this copy, because text kinds have already returned.
			output.WriteString(node.Value);
		}
	}

	private static void ApplyTemplatesFonts(XmlQueryRuntime runtime, XPathNavigator node)
	{
		// Separate navigator pairs serve the two parent tests, each synced from the node before
		// moving to its parent.
		XPathNavigator parentNavigator0 = default(XPathNavigator), familyNavigator0 = default(XPathNavigator), parentNavigator1 = default(XPathNavigator), familyNavigator1 = default(XPathNavigator);
		XmlQueryItemSequence emptyHyperlink0 = default(XmlQueryItemSequence), emptyHyperlink1 = default(XmlQueryItemSequence);
		ContentIterator contentIterator0 = default(ContentIterator);
		XmlQueryOutput output = runtime.Output;
		if (node.NodeType == XPathNodeType.Element)
		{
			// Element (82, 6) is chosen by its parent. The parent's attribute with name 45 in
			// namespace 6 must equal "table-cell" exactly under ordinal string.Equals. A root
			// parent without that attribute, or any other value, sends the element to the child
			// walk below.
			if (runtime.IsQNameEqual(node, 82, 6))
			{
				parentNavigator0 = SyncToNavigator(parentNavigator0, node);
				if (parentNavigator0.MoveToParent())
				{
					familyNavigator0 = SyncToNavigator(familyNavigator0, parentNavigator0);
					if (familyNavigator0.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(familyNavigator0.Value, "table-cell"))
					{
						// The template's extra argument is a one-item sequence holding an atomic
						// value made from a string literal. CreateOrReuse reuses the local if it
						// already holds a sequence.
						emptyHyperlink1 = XmlQueryItemSequence.CreateOrReuse(emptyHyperlink1, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
						WriteCellStyleFontTemplate(runtime, node, emptyHyperlink1);
						return;
					}
				}
				parentNavigator1 = SyncToNavigator(parentNavigator1, node);
				if (parentNavigator1.MoveToParent())
				{
					familyNavigator1 = SyncToNavigator(familyNavigator1, parentNavigator1);
					if (familyNavigator1.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(familyNavigator1.Value, "table-cell"))
					{
						emptyHyperlink0 = XmlQueryItemSequence.CreateOrReuse(emptyHyperlink0, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
						WriteCellStyleFont(runtime, node, emptyHyperlink0);
						return;
					}
				}
			}
			else if (runtime.IsQNameEqual(node, 221, 22))
			{
				// Element (221, 22) returns with no output and no recursion, so its whole subtree
				// is skipped in this mode.
				return;
			}
		}
		else if (((1 << (int)node.NodeType) & 0b1110000) != 0)
		{
			// Text and whitespace nodes write nothing in this mode, so outside a matched template
			// the walk produces no character data.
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
			// Only attribute values can be copied here.
			output.WriteString(node.Value);
		}
	}

	/// <summary>
	/// Like ApplyTemplatesFonts, but it tests the parent attribute for "text". There is no text-suppression branch,
	/// so text nodes are copied through the fallback.
	/// </summary>
	private static void ApplyTemplatesTextStyleFonts(XmlQueryRuntime runtime, XPathNavigator node)
	{
		XPathNavigator parentNavigator0 = default(XPathNavigator), familyNavigator0 = default(XPathNavigator), parentNavigator1 = default(XPathNavigator), familyNavigator1 = default(XPathNavigator);
		ContentIterator contentIterator0 = default(ContentIterator);
		XmlQueryOutput output = runtime.Output;
		// Elements other than (82, 6), and an element (82, 6) whose parent test fails, continue to
		// the child walk.
		if (node.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(node, 82, 6))
		{
			parentNavigator0 = SyncToNavigator(parentNavigator0, node);
			if (parentNavigator0.MoveToParent())
			{
				familyNavigator0 = SyncToNavigator(familyNavigator0, parentNavigator0);
				// Same parent-attribute test as the other font mode, but the value must equal
				// "text". For example, a parent value of "table-cell" fails both tests here.
				if (familyNavigator0.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(familyNavigator0.Value, "text"))
				{
					// Unlike the other font mode, the extra argument is passed as a plain string,
					// not as a sequence.
					WriteTextStyleFontTemplate(runtime, node, "");
					return;
				}
			}
			parentNavigator1 = SyncToNavigator(parentNavigator1, node);
			if (parentNavigator1.MoveToParent())
			{
				familyNavigator1 = SyncToNavigator(familyNavigator1, parentNavigator1);
				if (familyNavigator1.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(familyNavigator1.Value, "text"))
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

	private static void ApplyTemplatesFillsWithObject(XmlQueryRuntime runtime, XPathNavigator node)
	{
		XmlQueryOutput output = runtime.Output;
		XmlQueryItemSequence emptyObject = default(XmlQueryItemSequence);
		ContentIterator contentIterator0 = default(ContentIterator);
		// Element (214, 6) matches with no parent or attribute test, and its subtree is left to
		// the template.
		if (node.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(node, 214, 6))
		{
			emptyObject = XmlQueryItemSequence.CreateOrReuse(emptyObject, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
			WriteCellFillWithObject(runtime, node, emptyObject);
			return;
		}
		// This mode has no branch for text kinds, so text and whitespace fall to the copy below
		// and are written out.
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
			// Attribute, text and whitespace values are written here, while comments and
			// processing instructions are not.
			output.WriteString(node.Value);
		}
	}

	/// <summary>
	/// Element 214 goes to WriteCellFillWithoutObject. Text-like nodes are dropped, so text is output only from inside a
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
				// The match takes no extra argument, in contrast to the object variant above.
				WriteCellFillWithoutObject(runtime, node);
				return;
			}
		}
		else if (((1 << (int)node.NodeType) & 0b1110000) != 0)
		{
			// Text kinds stop here with no output.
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
	/// Dispatch with fourteen context nodes that are forwarded unchanged to the cell templates: the
	/// number-style counts, the file and attribute names and the font and fill counts that
	/// WriteStylesPart passes. Position is the 1-based index of this node among its parent's content,
	/// as XPath position() gives it.
	/// </summary>
	private static void ApplyTemplatesCellXfs(XmlQueryRuntime runtime, XPathNavigator node, double position, XPathNavigator numStyleCount, XPathNavigator styleNumStyleCount, XPathNavigator percentStyleCount, XPathNavigator stylePercentStyleCount, XPathNavigator currencyStyleCount, XPathNavigator styleCurrencyStyleCount, XPathNavigator dateStyleCount, XPathNavigator styleDateStyleCount, XPathNavigator timeStyleCount, XPathNavigator FileName, XPathNavigator AtributeName, XPathNavigator contentFontsCount, XPathNavigator styleFontsCount, XPathNavigator contentFillCount)
	{
		XPathNavigator familyNavigator0 = default(XPathNavigator), familyNavigator1 = default(XPathNavigator);
		ContentIterator contentIterator0 = default(ContentIterator);
		XmlQueryOutput output = runtime.Output;
		if (node.NodeType == XPathNodeType.Element)
		{
			// Element (17, 6) tests its own attribute 45 in namespace 6, not its parent's, against
			// "table-cell". If the test fails, or the attribute is absent, the element recurses
			// into its children.
			if (runtime.IsQNameEqual(node, 17, 6))
			{
				familyNavigator0 = SyncToNavigator(familyNavigator0, node);
				if (familyNavigator0.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(familyNavigator0.Value, "table-cell"))
				{
					// Each context navigator is wrapped in a new one-node sequence; passing null
					// to CreateOrReuse builds a fresh sequence on every call.
					XmlQueryNodeSequence numStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, numStyleCount);
					XmlQueryNodeSequence styleNumStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, styleNumStyleCount);
					XmlQueryNodeSequence percentStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, percentStyleCount);
					XmlQueryNodeSequence stylePercentStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, stylePercentStyleCount);
					XmlQueryNodeSequence currencyStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, currencyStyleCount);
					XmlQueryNodeSequence styleCurrencyStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, styleCurrencyStyleCount);
					XmlQueryNodeSequence dateStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, dateStyleCount);
					XmlQueryNodeSequence styleDateStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, styleDateStyleCount);
					XmlQueryNodeSequence timeStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, timeStyleCount);
					XmlQueryNodeSequence fileNameSequence = XmlQueryNodeSequence.CreateOrReuse(null, FileName);
					XmlQueryNodeSequence attributeNameSequence = XmlQueryNodeSequence.CreateOrReuse(null, AtributeName);
					XmlQueryNodeSequence contentFontsCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount);
					XmlQueryNodeSequence styleFontsCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount);
					XmlQueryNodeSequence contentFillCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, contentFillCount);
					// Collects the element children named 374 in namespace 290 in document order.
					// AddClone stores a copy of each navigator, so advancing the iterator does not
					// move the stored nodes.
					XmlQueryNodeSequence childSequence0 = XmlQueryNodeSequence.CreateOrReuse(null);
					ElementContentIterator elementContentIterator0 = default(ElementContentIterator);
					elementContentIterator0.Create(node, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
					while (elementContentIterator0.MoveNext())
					{
						childSequence0.AddClone(elementContentIterator0.Current);
					}
					// Two separate one-item sequences, each holding an atomic value made from a
					// string literal, fill two further template parameters.
					XmlQueryItemSequence hyperlinkSequence = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
					XmlQueryItemSequence hyperlinkIdSequence = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
					// A second, independent sequence is filled by the same child walk, so both
					// child arguments hold distinct clones of the same nodes.
					XmlQueryNodeSequence childSequence1 = XmlQueryNodeSequence.CreateOrReuse(null);
					ElementContentIterator elementContentIterator1 = default(ElementContentIterator);
					elementContentIterator1.Create(node, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
					while (elementContentIterator1.MoveNext())
					{
						childSequence1.AddClone(elementContentIterator1.Current);
					}
					// The position received from the caller is passed through unchanged, together
					// with all the wrapped sequences.
					WriteCellStyleXf(runtime, node, position, numStyleCountSequence, styleNumStyleCountSequence, percentStyleCountSequence, stylePercentStyleCountSequence, currencyStyleCountSequence, styleCurrencyStyleCountSequence, dateStyleCountSequence, styleDateStyleCountSequence, timeStyleCountSequence, fileNameSequence, attributeNameSequence, contentFontsCountSequence, styleFontsCountSequence, contentFillCountSequence, childSequence0, hyperlinkSequence, hyperlinkIdSequence, childSequence1);
					return;
				}
				familyNavigator1 = SyncToNavigator(familyNavigator1, node);
				if (familyNavigator1.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(familyNavigator1.Value, "table-cell"))
				{
					XmlQueryNodeSequence numStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, numStyleCount);
					XmlQueryNodeSequence styleNumStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, styleNumStyleCount);
					XmlQueryNodeSequence percentStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, percentStyleCount);
					XmlQueryNodeSequence stylePercentStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, stylePercentStyleCount);
					XmlQueryNodeSequence currencyStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, currencyStyleCount);
					XmlQueryNodeSequence styleCurrencyStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, styleCurrencyStyleCount);
					XmlQueryNodeSequence dateStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, dateStyleCount);
					XmlQueryNodeSequence styleDateStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, styleDateStyleCount);
					XmlQueryNodeSequence timeStyleCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, timeStyleCount);
					XmlQueryNodeSequence fileNameSequence = XmlQueryNodeSequence.CreateOrReuse(null, FileName);
					XmlQueryNodeSequence attributeNameSequence = XmlQueryNodeSequence.CreateOrReuse(null, AtributeName);
					XmlQueryNodeSequence contentFontsCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, contentFontsCount);
					XmlQueryNodeSequence styleFontsCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, styleFontsCount);
					XmlQueryNodeSequence contentFillCountSequence = XmlQueryNodeSequence.CreateOrReuse(null, contentFillCount);
					XmlQueryNodeSequence childSequence0 = XmlQueryNodeSequence.CreateOrReuse(null);
					ElementContentIterator elementContentIterator0 = default(ElementContentIterator);
					elementContentIterator0.Create(node, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
					while (elementContentIterator0.MoveNext())
					{
						childSequence0.AddClone(elementContentIterator0.Current);
					}
					XmlQueryItemSequence hyperlinkSequence = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
					XmlQueryItemSequence hyperlinkIdSequence = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
					XmlQueryNodeSequence childSequence1 = XmlQueryNodeSequence.CreateOrReuse(null);
					ElementContentIterator elementContentIterator1 = default(ElementContentIterator);
					elementContentIterator1.Create(node, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
					while (elementContentIterator1.MoveNext())
					{
						childSequence1.AddClone(elementContentIterator1.Current);
					}
					// The same argument list is built as for the other template, with the same
					// order and contents.
					WriteCellXf(runtime, node, position, numStyleCountSequence, styleNumStyleCountSequence, percentStyleCountSequence, stylePercentStyleCountSequence, currencyStyleCountSequence, styleCurrencyStyleCountSequence, dateStyleCountSequence, styleDateStyleCountSequence, timeStyleCountSequence, fileNameSequence, attributeNameSequence, contentFontsCountSequence, styleFontsCountSequence, contentFillCountSequence, childSequence0, hyperlinkSequence, hyperlinkIdSequence, childSequence1);
					return;
				}
			}
			else if (runtime.IsQNameEqual(node, 221, 22))
			{
				// Element (221, 22) and its subtree produce nothing in this mode.
				return;
			}
		}
		if (((1 << (int)node.NodeType) & 0b111111100) == 0)
		{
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
			// Attribute, text and whitespace values reach this copy, since the mode has no text
			// branch. It uses WriteStringUnchecked where the other modes use WriteString.
			output.WriteStringUnchecked(node.Value);
		}
	}
}
