/*
 * Turns paragraph nodes into spreadsheet text output, and decides whether the column group that
 * ends at column 256 is collapsed. All three methods read XPathNavigator trees through an
 * XmlQueryRuntime and write straight to its XmlQueryOutput, so output order follows call order.
 * WriteParagraphBreakRun writes a run that holds a carriage return and takes its styling from the
 * first span child, then passes the paragraph's children to the rich-text templates if any text
 * exists. WriteLineBreak does the plain-text counterpart with no wrapping element.
 * CheckLastColumnCollapsed walks column elements forward, one recursive call per group, carrying a
 * running column number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Oox {
	/// <summary>
	/// Writes one shared-string run for a paragraph break. Its run properties come from the styles
	/// named on the first text:span child of paragraph. Its text is a single carriage return, and it
	/// is followed by the output of ApplyTemplatesRichText for every child of paragraph.
	/// </summary>
	static void WriteParagraphBreakRun(XmlQueryRuntime runtime, XPathNavigator paragraph) {
		// Every iterator is a value type set up later by its own Create call; each loop has its
		// own copy, so nested walks do not disturb one another.
		ElementContentIterator elementContentIterator = default(ElementContentIterator);
		UnionIterator unionIterator = default(UnionIterator);
		DescendantIterator descendantIterator = default(DescendantIterator);
		ParentIterator parentIterator = default(ParentIterator);
		XmlQueryNodeSequence sequence = null;
		XPathNavigator spanStyleNavigator = null;
		AncestorDocOrderIterator ancestorDocOrderIterator = default(AncestorDocOrderIterator);
		XPathNavigator cellStyleNavigator = null;
		AncestorDocOrderIterator ancestorDocOrderIterator1 = default(AncestorDocOrderIterator);
		XPathNavigator defaultStyleNavigator = null;
		XmlQueryNodeSequence sequence1 = null;
		XPathNavigator spanStyleNavigator1 = null;
		AncestorDocOrderIterator ancestorDocOrderIterator2 = default(AncestorDocOrderIterator);
		XPathNavigator cellStyleNavigator1 = null;
		AncestorDocOrderIterator ancestorDocOrderIterator3 = default(AncestorDocOrderIterator);
		XPathNavigator defaultStyleNavigator1 = null;
		NodeKindContentIterator nodeKindContentIterator = default(NodeKindContentIterator);
		ElementContentIterator elementContentIterator1 = default(ElementContentIterator);
		NodeKindContentIterator nodeKindContentIterator1 = default(NodeKindContentIterator);
		NodeKindContentIterator nodeKindContentIterator2 = default(NodeKindContentIterator);
		DescendantIterator descendantIterator1 = default(DescendantIterator);
		ContentIterator contentIterator = default(ContentIterator);
		XmlQueryOutput output = runtime.Output;
		// The r element stays open until after the t element below, so anything the style
		// templates write during the span loop lands inside r, ahead of t.
		output.WriteStartElement("", "r", MainNamespace);
		output.WriteNamespaceDeclaration("pzip", ZipNamespace);
		output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
		int spanCount = 0;
		elementContentIterator.Create(paragraph, runtime.GetAtomizedName(81), runtime.GetAtomizedName(30));
		while (elementContentIterator.MoveNext())
		{
			// Only the first text:span child is used; any later ones are ignored.
			spanCount++;
			if (spanCount > 1) {
				break;
			}
			if (spanCount == 1)
			{
				// The union merges the span's text:a descendants and its text:a parent (name filter
				// 17) and returns them in document order. hasLink only records whether the union
				// yields any node at all.
				unionIterator.Create(runtime);
				// The descendant walk is the union's left input. The parent walk is created only
				// when the union asks for its right input with InitRightIterator, and pullRight
				// picks which side feeds the next MoveNext call.
				descendantIterator.Create(elementContentIterator.Current, runtime.GetNameFilter(17), false);
				bool pullRight = false;
				bool hasLink = false;
				while (true)
				{
					XPathNavigator navigator;
					if (!pullRight)
					{
						navigator = descendantIterator.MoveNext() ? descendantIterator.Current : null;
					}
					else
					{
						navigator = parentIterator.MoveNext() ? parentIterator.Current : null;
					}
					// A null navigator tells the union that the requested side has no more nodes.
					SetIteratorResult unionResult = unionIterator.MoveNext(navigator);
					if (unionResult == SetIteratorResult.InitRightIterator)
					{
						parentIterator.Create(elementContentIterator.Current, runtime.GetNameFilter(17));
						pullRight = true;
					}
					else if (unionResult == SetIteratorResult.NeedLeftNode)
					{
						pullRight = false;
					}
					else if (unionResult == SetIteratorResult.NeedRightNode)
					{
						pullRight = true;
					}
					else
					{
						// Any other result means a node is ready (hasLink is true) or neither side
						// had one (false). The loop stops at the first node, so no further links
						// are counted.
						hasLink = unionResult != SetIteratorResult.NoMoreNodes;
						break;
					}
				}
				// Both branches gather the same styles. They differ only in calling ApplyTemplatesTextStyleNoHyperlink, or calling
				// ApplyTemplatesTextStyleWithHyperlink with an extra "true" argument.
				if (!hasLink)
				{
					// sequence starts out null, so CreateOrReuse builds a fresh, empty list here.
					sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
					// MoveToAttribute moves the navigator it is called on, so the test runs on
					// spanStyleNavigator and leaves elementContentIterator.Current on the span.
					spanStyleNavigator = SyncToNavigator(spanStyleNavigator, elementContentIterator.Current);
					if (spanStyleNavigator.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(30)))
					{
						string styleName = spanStyleNavigator.Value;
						// KeyStyleByName, KeyStyleByNameSecond and KeyStyleByNameThird all look up
						// styles for the span's text:style-name, and their results are gathered
						// into one sequence. If the attribute is missing, the
						// sequence stays empty and no run properties are written.
						IList<XPathNavigator> styles = KeyStyleByName(runtime, elementContentIterator.Current, styleName);
						for (int index = 0; index < styles.Count; index++)
						{
							// AddClone stores a copy of each navigator, so each entry keeps its
							// position after the key lookups return.
							sequence.AddClone(styles[index]);
						}
						styles = KeyStyleByNameSecond(runtime, elementContentIterator.Current, styleName);
						for (int index = 0; index < styles.Count; index++)
						{
							sequence.AddClone(styles[index]);
						}
						styles = KeyStyleByNameThird(runtime, elementContentIterator.Current, styleName);
						for (int index = 0; index < styles.Count; index++)
						{
							sequence.AddClone(styles[index]);
						}
					}
					// A style returned by more than one of the three key lookups is passed on only
					// once, in document order.
					IList<XPathNavigator> nodes = runtime.DocOrderDistinct(sequence);
					// The two ancestor lookups below depend only on the span, so every style in
					// nodes gets the same pair of fragments. If two distinct styles match, the
					// style template runs twice inside the same r.
					for (int index = 0; index < nodes.Count; index++)
					{
						XPathNavigator style = nodes[index];
						string cellStyleName = "";
						// cellStyleName is the table:style-name of a table:table-cell ancestor.
						// Ancestors come in document order, outermost first. The break therefore
						// keeps the outermost ancestor that has the attribute, not the nearest
						// one. If no ancestor has it, cellStyleName stays "" and is passed as an empty
						// fragment.
						ancestorDocOrderIterator.Create(elementContentIterator.Current, runtime.GetNameFilter(9), false);
						while (ancestorDocOrderIterator.MoveNext())
						{
							cellStyleNavigator = SyncToNavigator(cellStyleNavigator, ancestorDocOrderIterator.Current);
							if (cellStyleNavigator.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(10)))
							{
								cellStyleName = cellStyleNavigator.Value;
								break;
							}
						}
						// TextRtfConstruction wraps the plain string as a text-only fragment,
						// which is the form the style template takes as a parameter. An empty name
						// still gives a fragment, with an empty value.
						XPathNavigator cellStyleFragment = runtime.TextRtfConstruction(cellStyleName, "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/sharedStrings.xsl");
						string defaultCellStyleName = "";
						// The table:default-cell-style-name of a table:table-column ancestor follows
						// the same rule: the outermost matching ancestor wins, and the value is ""
						// when none is found.
						ancestorDocOrderIterator1.Create(elementContentIterator.Current, runtime.GetNameFilter(42), false);
						while (ancestorDocOrderIterator1.MoveNext())
						{
							defaultStyleNavigator = SyncToNavigator(defaultStyleNavigator, ancestorDocOrderIterator1.Current);
							if (defaultStyleNavigator.MoveToAttribute(runtime.GetAtomizedName(133), runtime.GetAtomizedName(10)))
							{
								defaultCellStyleName = defaultStyleNavigator.Value;
								break;
							}
						}
						// What this template writes goes inside the open r element, before t, and
						// becomes the run's properties.
						ApplyTemplatesTextStyleNoHyperlink(runtime, style, cellStyleFragment, runtime.TextRtfConstruction(defaultCellStyleName, "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/sharedStrings.xsl"));
					}
				}
				else
				{
					// This branch repeats the steps above with its own sequence, navigators and
					// iterators; only the final call differs.
					sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
					spanStyleNavigator1 = SyncToNavigator(spanStyleNavigator1, elementContentIterator.Current);
					if (spanStyleNavigator1.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(30)))
					{
						string styleName = spanStyleNavigator1.Value;
						IList<XPathNavigator> styles = KeyStyleByName(runtime, elementContentIterator.Current, styleName);
						for (int index = 0; index < styles.Count; index++)
						{
							sequence1.AddClone(styles[index]);
						}
						styles = KeyStyleByNameSecond(runtime, elementContentIterator.Current, styleName);
						for (int index = 0; index < styles.Count; index++)
						{
							sequence1.AddClone(styles[index]);
						}
						styles = KeyStyleByNameThird(runtime, elementContentIterator.Current, styleName);
						for (int index = 0; index < styles.Count; index++)
						{
							sequence1.AddClone(styles[index]);
						}
					}
					IList<XPathNavigator> nodes = runtime.DocOrderDistinct(sequence1);
					for (int index = 0; index < nodes.Count; index++)
					{
						XPathNavigator style = nodes[index];
						string cellStyleName = "";
						ancestorDocOrderIterator2.Create(elementContentIterator.Current, runtime.GetNameFilter(9), false);
						while (ancestorDocOrderIterator2.MoveNext())
						{
							cellStyleNavigator1 = SyncToNavigator(cellStyleNavigator1, ancestorDocOrderIterator2.Current);
							if (cellStyleNavigator1.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(10)))
							{
								cellStyleName = cellStyleNavigator1.Value;
								break;
							}
						}
						XPathNavigator cellStyleFragment = runtime.TextRtfConstruction(cellStyleName, "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/sharedStrings.xsl");
						string defaultCellStyleName = "";
						ancestorDocOrderIterator3.Create(elementContentIterator.Current, runtime.GetNameFilter(42), false);
						while (ancestorDocOrderIterator3.MoveNext())
						{
							defaultStyleNavigator1 = SyncToNavigator(defaultStyleNavigator1, ancestorDocOrderIterator3.Current);
							if (defaultStyleNavigator1.MoveToAttribute(runtime.GetAtomizedName(133), runtime.GetAtomizedName(10)))
							{
								defaultCellStyleName = defaultStyleNavigator1.Value;
								break;
							}
						}
						// The fifth argument, a fragment holding "true", is what sets this call
						// apart from the one in the branch without a link.
						ApplyTemplatesTextStyleWithHyperlink(runtime, style, cellStyleFragment, runtime.TextRtfConstruction(defaultCellStyleName, "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/sharedStrings.xsl"), runtime.TextRtfConstruction("true", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/sharedStrings.xsl"));
					}
				}
			}
		}
		// xml:space="preserve" marks the lone carriage return as significant whitespace, so XML
		// consumers keep it.
		output.WriteStartElement("", "t", MainNamespace);
		output.WriteStartAttributeUnchecked("xml", "space", "http://www.w3.org/XML/1998/namespace");
		output.WriteStringUnchecked("preserve");
		output.WriteEndAttributeUnchecked();
		output.StartElementContentUnchecked();
		// The run text is a single carriage return with no line feed.
		output.WriteStringUnchecked("\r");
		output.WriteEndElement();
		// This closes r. The rich-text output below is written after the run, as its siblings, not
		// inside it.
		output.WriteEndElement();
		// The children of paragraph are passed to ApplyTemplatesRichText only if some text exists.
		// That text can be a direct text child, text inside a text:span child, or text anywhere
		// under an element child. The checks run from cheapest to most expensive and stop at the
		// first hit.
		nodeKindContentIterator.Create(paragraph, XPathNodeType.Text);
		// MoveNext returns true as soon as the paragraph has one direct text child.
		bool hasText = nodeKindContentIterator.MoveNext();
		if (!hasText) {
			elementContentIterator1.Create(paragraph, runtime.GetAtomizedName(81), runtime.GetAtomizedName(30));
			while (!hasText && elementContentIterator1.MoveNext())
			{
				// This looks only at direct text children of each span child; text nested deeper
				// is left to the next check.
				nodeKindContentIterator1.Create(elementContentIterator1.Current, XPathNodeType.Text);
				hasText = nodeKindContentIterator1.MoveNext();
			}
		}
		if (!hasText) {
			nodeKindContentIterator2.Create(paragraph, XPathNodeType.Element);
			while (!hasText && nodeKindContentIterator2.MoveNext())
			{
				// Text at any depth under any element child counts, including span children
				// already checked. For example, a span whose only text sits in a nested element
				// fails the first two checks and passes here.
				descendantIterator1.Create(nodeKindContentIterator2.Current, runtime.GetTypeFilter(XPathNodeType.Text), false);
				hasText = descendantIterator1.MoveNext();
			}
		}
		if (hasText) {
			// ContentIterator visits every child node, text and elements alike, in document order.
			contentIterator.Create(paragraph);
			while (true)
			{
				if (!contentIterator.MoveNext()) {
					break;
				}
				ApplyTemplatesRichText(runtime, contentIterator.Current);
			}
		}
	}
	/// <summary>
	/// Writes a carriage return first, then hands every child of paragraph to ApplyTemplatesPlainText in document order.
	/// </summary>
	static void WriteLineBreak(XmlQueryRuntime runtime, XPathNavigator paragraph) {
		XmlQueryOutput output = runtime.Output;
		// Unlike WriteParagraphBreakRun, this writes the carriage return straight into whatever
		// element the caller has open, with no r or t wrapper and no xml:space.
		output.WriteString("\r");
		ContentIterator contentIterator = default(ContentIterator);
		// The children are passed on without any text check, so a paragraph with no children still
		// produces the carriage return on its own.
		contentIterator.Create(paragraph);
		while (true)
		{
			if (!contentIterator.MoveNext()) {
				break;
			}
			ApplyTemplatesPlainText(runtime, contentIterator.Current);
		}
	}
	/// <summary>
	/// Writes "true" when this column group reaches column 256 and is collapsed. Otherwise it moves
	/// on to the next column element and recurses into itself with "false". When no column follows,
	/// it writes result.
	/// </summary>
	static void CheckLastColumnCollapsed(XmlQueryRuntime runtime, XPathNavigator tableColumn, IList<XPathItem> colNumber, IList<XPathItem> result) {
		XPathNavigator repeatNavigator = null;
		XPathNavigator repeatValueNavigator = null;
		XPathNavigator visibilityNavigator = null;
		FollowingSiblingIterator followingSiblingIterator = default(FollowingSiblingIterator);
		FollowingSiblingIterator followingSiblingIterator1 = default(FollowingSiblingIterator);
		FollowingSiblingIterator followingSiblingIterator2 = default(FollowingSiblingIterator);
		XPathNavigator parentNavigator = null;
		XPathNavigator headerNavigator = null;
		FollowingSiblingIterator followingSiblingIterator3 = default(FollowingSiblingIterator);
		XPathNavigator headerRepeatNavigator = null;
		XPathNavigator headerRepeatValueNavigator = null;
		FollowingSiblingIterator followingSiblingIterator5 = default(FollowingSiblingIterator);
		ElementContentIterator elementContentIterator = default(ElementContentIterator);
		XPathNavigator childRepeatNavigator = null;
		XPathNavigator childRepeatValueNavigator = null;
		FollowingSiblingIterator followingSiblingIterator6 = default(FollowingSiblingIterator);
		XPathNavigator columnRepeatNavigator = null;
		XPathNavigator columnRepeatValueNavigator = null;
		XmlQueryOutput output = runtime.Output;
		// repeatNavigator is positioned on tableColumn before MoveToAttribute moves it, so
		// tableColumn itself stays on the column element.
		repeatNavigator = SyncToNavigator(repeatNavigator, tableColumn);
		string lastColumn;
		if (repeatNavigator.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)))
		{
			double firstColumn = XsltConvert.ToDouble(colNumber);
			repeatValueNavigator = SyncToNavigator(repeatValueNavigator, tableColumn);
			// lastColumn is the number of the last column this element covers: colNumber plus the
			// repeat count, minus one. For example, colNumber 250 and repeat 7 give 256. A repeat
			// value that is not a number makes the sum NaN, which never matches.
			lastColumn = XsltConvert.ToString(firstColumn + XsltConvert.ToDouble(repeatValueNavigator.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? repeatValueNavigator.Value : "") - 1d);
		}
		else
		{
			lastColumn = XsltConvert.ToString(colNumber);
		}
		// The test compares strings with "256", so the group must end exactly there. colNumber 250
		// with repeat 10 gives 259, which falls through to the walk onward.
		if (string.Equals(runtime.TextRtfConstruction(lastColumn, "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl").Value, "256"))
		{
			visibilityNavigator = SyncToNavigator(visibilityNavigator, tableColumn);
			// The visibility attribute must equal "collapse" exactly. A group that ends at 256
			// with any other value, or with no such attribute, also falls through.
			if (visibilityNavigator.MoveToAttribute(runtime.GetAtomizedName(129), runtime.GetAtomizedName(10)) && string.Equals(visibilityNavigator.Value, "collapse"))
			{
				output.WriteString("true");
				// Returning here means "true" is written once and no later column is visited.
				return;
			}
		}
		bool nextIsColumn = false;
		// Only the single next sibling node of any kind is examined, and its name is compared as
		// the literal prefix:local string. A different prefix, or a text or comment node in
		// between, fails the test.
		followingSiblingIterator.Create(tableColumn, runtime.GetTypeFilter(XPathNodeType.All));
		if (followingSiblingIterator.MoveNext())
		{
			XPathNavigator sibling = followingSiblingIterator.Current;
			nextIsColumn = string.Equals(sibling.Prefix.Length != 0 ? string.Concat(sibling.Prefix, ":", sibling.LocalName) : sibling.LocalName, "table:table-column");
		}
		if (nextIsColumn)
		{
			// The next column is the first following sibling that passes name filter 42. If there
			// is none, this path writes nothing.
			followingSiblingIterator6.Create(tableColumn, runtime.GetNameFilter(42));
			if (followingSiblingIterator6.MoveNext())
			{
				XPathNavigator column = followingSiblingIterator6.Current;
				// The next number comes from the current element's repeat, not from the next
				// column's. colNumber 3 with repeat 4 gives 7; with no repeat, 3 gives 4.
				columnRepeatNavigator = SyncToNavigator(columnRepeatNavigator, tableColumn);
				string nextColumn;
				if (columnRepeatNavigator.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)))
				{
					double firstColumn = XsltConvert.ToDouble(colNumber);
					columnRepeatValueNavigator = SyncToNavigator(columnRepeatValueNavigator, tableColumn);
					nextColumn = XsltConvert.ToString(firstColumn + XsltConvert.ToDouble(columnRepeatValueNavigator.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? columnRepeatValueNavigator.Value : ""));
				}
				else
				{
					nextColumn = XsltConvert.ToString(XsltConvert.ToDouble(colNumber) + 1d);
				}
				// The recursion passes "false" as the running result, so result only survives to
				// the end of the chain through the recursive call's own handling.
				CheckLastColumnCollapsed(runtime, column, XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(nextColumn, "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("false", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")));
			}
			return;
		}
		bool nextIsHeaderColumns = false;
		followingSiblingIterator1.Create(tableColumn, runtime.GetTypeFilter(XPathNodeType.All));
		if (followingSiblingIterator1.MoveNext())
		{
			XPathNavigator sibling = followingSiblingIterator1.Current;
			nextIsHeaderColumns = string.Equals(sibling.Prefix.Length != 0 ? string.Concat(sibling.Prefix, ":", sibling.LocalName) : sibling.LocalName, "table:table-header-columns");
		}
		if (nextIsHeaderColumns)
		{
			followingSiblingIterator5.Create(tableColumn, runtime.GetTypeFilter(XPathNodeType.All));
			if (followingSiblingIterator5.MoveNext())
			{
				// The next column is the first child of that following sibling with the name at
				// atomized index 134. Its number carries on from the current element, exactly as
				// in the branch above.
				elementContentIterator.Create(followingSiblingIterator5.Current, runtime.GetAtomizedName(134), runtime.GetAtomizedName(10));
				if (elementContentIterator.MoveNext())
				{
					XPathNavigator column = elementContentIterator.Current;
					childRepeatNavigator = SyncToNavigator(childRepeatNavigator, tableColumn);
					string nextColumn;
					if (childRepeatNavigator.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)))
					{
						double firstColumn = XsltConvert.ToDouble(colNumber);
						childRepeatValueNavigator = SyncToNavigator(childRepeatValueNavigator, tableColumn);
						nextColumn = XsltConvert.ToString(firstColumn + XsltConvert.ToDouble(childRepeatValueNavigator.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? childRepeatValueNavigator.Value : ""));
					}
					else
					{
						nextColumn = XsltConvert.ToString(XsltConvert.ToDouble(colNumber) + 1d);
					}
					CheckLastColumnCollapsed(runtime, column, XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(nextColumn, "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("false", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")));
				}
			}
			return;
		}
		bool nextIsColumnAgain = false;
		followingSiblingIterator2.Create(tableColumn, runtime.GetTypeFilter(XPathNodeType.All));
		if (followingSiblingIterator2.MoveNext())
		{
			XPathNavigator sibling = followingSiblingIterator2.Current;
			nextIsColumnAgain = string.Equals(sibling.Prefix.Length != 0 ? string.Concat(sibling.Prefix, ":", sibling.LocalName) : sibling.LocalName, "table:table-column");
		}
		if (nextIsColumnAgain)
		{
			// This repeats the first test, so it never holds here: a following table:table-column
			// was already handled above. If it did, the running result would be written unchanged.
			output.WriteString(XsltConvert.ToString(result));
			return;
		}
		// This is reached when the next sibling is neither a column nor a header group. If
		// tableColumn sits inside a table:table-header-columns element, the walk resumes after
		// that group.
		parentNavigator = SyncToNavigator(parentNavigator, tableColumn);
		if (parentNavigator.MoveToParent() && string.Equals(parentNavigator.Prefix.Length != 0 ? string.Concat(parentNavigator.Prefix, ":", parentNavigator.LocalName) : parentNavigator.LocalName, "table:table-header-columns"))
		{
			headerNavigator = SyncToNavigator(headerNavigator, tableColumn);
			if (headerNavigator.MoveToParent())
			{
				// headerNavigator now stands on the header group, so the following-sibling search
				// starts after the group, not after tableColumn. If no sibling passes filter 42,
				// nothing is written.
				followingSiblingIterator3.Create(headerNavigator, runtime.GetNameFilter(42));
				if (followingSiblingIterator3.MoveNext())
				{
					XPathNavigator column = followingSiblingIterator3.Current;
					headerRepeatNavigator = SyncToNavigator(headerRepeatNavigator, tableColumn);
					string nextColumn;
					if (headerRepeatNavigator.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)))
					{
						double firstColumn = XsltConvert.ToDouble(colNumber);
						headerRepeatValueNavigator = SyncToNavigator(headerRepeatValueNavigator, tableColumn);
						nextColumn = XsltConvert.ToString(firstColumn + XsltConvert.ToDouble(headerRepeatValueNavigator.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(10)) ? headerRepeatValueNavigator.Value : ""));
					}
					else
					{
						nextColumn = XsltConvert.ToString(XsltConvert.ToDouble(colNumber) + 1d);
					}
					CheckLastColumnCollapsed(runtime, column, XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(nextColumn, "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")), XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction("false", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/cell.xsl")));
				}
			}
			return;
		}
		// The chain ends here and writes the running result. Every recursive call receives
		// "false", so the caller's own result is written only when the top-level call's column has
		// nothing to move on to.
		output.WriteString(XsltConvert.ToString(result));
	}
}
