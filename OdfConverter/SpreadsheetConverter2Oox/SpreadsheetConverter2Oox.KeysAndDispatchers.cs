public static partial class SpreadsheetConverter2Oox
{
	/// <summary>
	/// Dispatches one node for the pivot cell text mode: it turns the node's type and qualified
	/// name into a case number, sends matched elements to their writer, and walks or copies
	/// everything else in the default branch.
	/// </summary>
	private static void ApplyTemplatesPivotCellText(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node)
	{
		System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
		System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
		// Non-element nodes get 0 only for Text, SignificantWhitespace and Whitespace, whose type
		// bits make up the mask 112; any other non-element gets -1. Elements are tested against
		// six name-table index pairs in turn, giving 6 down to 1, or -1 when none match. Example:
		// a Whitespace node has type 6, so 1 << 6 is 64, and 64 & 112 is not zero, giving case 0.
		// A Comment has type 8, so 256 & 112 is zero, giving -1.
		switch (node.NodeType != System.Xml.XPath.XPathNodeType.Element ? ((1 << (int)node.NodeType) & 112) == 0 ? -1 : 0 : !runtime.IsQNameEqual(node, 57, 53) ? !runtime.IsQNameEqual(node, 55, 1) ? !runtime.IsQNameEqual(node, 80, 30) ? !runtime.IsQNameEqual(node, 29, 30) ? !runtime.IsQNameEqual(node, 81, 30) ? !runtime.IsQNameEqual(node, 54, 30) ? -1 : 1 : 2 : 3 : 4 : 5 : 6)
		{
		case 0:
			// Text and whitespace nodes in this mode are all handled by WritePivotTextNode rather than copied
			// through the default branch.
			WritePivotTextNode(runtime, node);
			break;
		case 1:
			// Cases 1 to 4 hand the matched element to its writer and do not visit its children
			// here, so the writer decides what happens to the element's content.
			WritePivotParagraphText(runtime, node);
			break;
		case 2:
			WritePivotSpanText(runtime, node);
			break;
		case 3:
			WritePivotLinkText(runtime, node);
			break;
		case 4:
			WritePivotSpaces(runtime, node);
			break;
		// Elements matched as case 5 or 6 write nothing and are not descended into, so their whole
		// subtree is left out of the output.
		case 5:
			break;
		case 6:
			break;
		default:
			// The mask 508 covers every type except Root and Element, so only those two are walked
			// here. Example: Root has type 0, so 1 & 508 is zero and its children are visited; an
			// Attribute has type 2, so 4 & 508 is not zero and the next test is made.
			if (((1 << (int)node.NodeType) & 508) == 0)
			{
				// The children iterator is set up only in this branch, from the unmatched Root or
				// Element.
				children.Create(node);
				while (children.MoveNext())
				{
					// Children re-enter this same dispatcher, so an element that cases 1 to 6
					// would match is still handled at any depth below an unmatched parent.
					// Recursion depth follows document depth.
					ApplyTemplatesPivotCellText(runtime, children.Current);
				}
			}
			else if (((1 << (int)node.NodeType) & 395) == 0)
			{
				// By this point text and whitespace nodes are already in case 0, and the mask 395
				// covers Root, Element, Namespace, ProcessingInstruction and Comment. This write
				// is therefore reached only by Attribute nodes; namespace, processing-instruction
				// and comment nodes write nothing.
				output.WriteString(node.Value);
			}
			break;
		}
	}

	/// <summary>
	/// Writes every item of a looked-up node list to the output in list order; an empty list writes
	/// nothing.
	/// </summary>
	private static void WriteKeyItems(System.Xml.Xsl.Runtime.XmlQueryOutput output, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> items)
	{
		for (int index = 0; index < items.Count; index++)
		{
			output.WriteItem(items[index]);
		}
	}

	/// <summary>
	/// Resolves an XSLT key by its qualified name and writes the matching nodes for keyValue. Some
	/// branches take the node lists that the key lookups return and write them through
	/// WriteKeyItems, while others call lookups that write their own output. A key with several
	/// lookups writes them one after another.
	/// </summary>
	private static void WriteKeyNodesByName(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string keyName, System.Xml.XmlQualifiedName keyQName, string keyValue, System.Xml.XPath.XPathNavigator context)
	{
		System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
		// Used only by the fallback branch. CreateOrReuse on this default value builds a new
		// sequence holding keyName for the error message.
		System.Xml.Xsl.Runtime.XmlQuerySequence<string> messageArguments = default(System.Xml.Xsl.Runtime.XmlQuerySequence<string>);
		// XmlQualifiedName.Equals compares both local name and namespace, so every key here must
		// have an empty namespace; a key name with a namespace reaches the error branch. The tests
		// run in order, and the first match ends the search.
		if (keyQName.Equals(new System.Xml.XmlQualifiedName("tableMasterPage", "")))
		{
			// NavigatorsToItems adapts the navigator list returned by the lookup into the item
			// list that WriteKeyItems expects.
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyTableStyleByName(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("StyleFamily", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyStyleByFamily(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("table-row", "")))
		{
			// This branch writes nothing here. KeyTableRow is called for its own output, unlike the
			// branches that pass a returned node list to WriteKeyItems.
			KeyTableRow(runtime, context, keyValue);
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("OldValue", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyCellContentChangeById(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("styleMap", "")))
		{
			// Like the table-row branch, KeyStyleMap is called for its own output and no list is
			// written here.
			KeyStyleMap(runtime, context, keyValue);
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("pageStyle", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyMasterPageByName(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("ConfigItem", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyConfigItemByName(runtime, context, keyValue)));
			// The second lookup's nodes are appended right after the first's. Nothing here removes
			// a node that both lookups return, so such a node is written twice.
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyConfigItemByNameSecond(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("hyperlink", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyLinkByHref(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyLinkByHrefSecond(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("font", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyFontFaceByName(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyFontFaceByNameSecond(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("time", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyTimeStyleByName(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyTimeStyleByNameSecond(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("date", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyDateStyleByName(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyDateStyleByNameSecond(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("currency", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyCurrencyStyleByName(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyCurrencyStyleByNameSecond(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("percentage", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyPercentageStyleByName(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyPercentageStyleByNameSecond(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("text", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyTextStyleByName(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyTextStyleByNameSecond(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("number", "")))
		{
			// The number key has four lookups, written KeyNumberStyleByName, ...Second, ...Third and
			// ...Fourth in that order.
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyNumberStyleByName(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyNumberStyleByNameSecond(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyNumberStyleByNameThird(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyNumberStyleByNameFourth(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("table-cell", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyCellByStyleName(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyCellByStyleNameSecond(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("numtextStyle", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyStyleByDataStyleName(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyStyleByDataStyleNameSecond(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("style", "")))
		{
			// The style key combines three lookups, and their results are concatenated in order
			// KeyStyleByName, KeyStyleByNameSecond, KeyStyleByNameThird.
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyStyleByName(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyStyleByNameSecond(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyStyleByNameThird(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("series", "")))
		{
			// The series, header, rows and pivot branches each make a single self-writing call,
			// with nothing passed to WriteKeyItems.
			KeyChartSeries(runtime, context, keyValue);
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("header", "")))
		{
			KeyTableHeaderRows(runtime, context, keyValue);
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("rows", "")))
		{
			KeyTableRowsElements(runtime, context, keyValue);
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("table", "")))
		{
			// KeyAllTables writes directly, and then KeyTableByName's node list is appended after it. The order of these
			// two calls fixes the output order.
			KeyAllTables(runtime, context, keyValue);
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(KeyTableByName(runtime, context, keyValue)));
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("pivot", "")))
		{
			KeyDataPilotTables(runtime, context, keyValue);
		}
		else if (keyQName.Equals(new System.Xml.XmlQualifiedName("chart", "")))
		{
			// Both chart lookups write their own output, KeyChartElements before KeyOfficeChartElements.
			KeyChartElements(runtime, context, keyValue);
			KeyOfficeChartElements(runtime, context, keyValue);
		}
		else
		{
			// keyName, not keyQName, is the argument of the message, so the error shows the key as
			// the caller spelled it.
			messageArguments = System.Xml.Xsl.Runtime.XmlQuerySequence<string>.CreateOrReuse(messageArguments, keyName);
			// ThrowException ends the transformation with the formatted undefined-key message, so
			// an unknown key never produces partial output.
			runtime.ThrowException(runtime.XsltFunctions.FormatMessage("Xslt_UndefinedKey", messageArguments));
		}
	}

	/// <summary>
	/// Dispatches one node for the number-format mode, forwarding the numId, format and styleName
	/// values to the matched element's writer, each wrapped as a one-node sequence. Each writer
	/// receives only the subset of the three values that its signature takes.
	/// </summary>
	private static void ApplyTemplatesNumFmtsConditional(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node, System.Xml.XPath.XPathNavigator numId, System.Xml.XPath.XPathNavigator format, System.Xml.XPath.XPathNavigator styleName)
	{
		System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
		// These three holders start empty, and CreateOrReuse fills them. Only one case runs per
		// call, so each holder is filled at most once, and a writer never receives a sequence
		// reused from another case.
		System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
		System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
		System.Xml.Xsl.Runtime.XmlQueryNodeSequence thirdSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
		System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
		// Non-elements always go to the default branch. Elements are matched against six
		// name-table index pairs that share the namespace index 22: 27 gives 5, 26 gives 4, 25
		// gives 9, 24 gives 8, 23 gives 7, 21 gives 6, and any other name gives -1. Example: an
		// element whose name pair is 24, 22 fails the 27 test and the next two, then matches 24
		// and goes to case 8, WritePercentageStyleNumFmt.
		switch (node.NodeType != System.Xml.XPath.XPathNodeType.Element ? -1 : !runtime.IsQNameEqual(node, 27, 22) ? !runtime.IsQNameEqual(node, 26, 22) ? !runtime.IsQNameEqual(node, 25, 22) ? !runtime.IsQNameEqual(node, 24, 22) ? !runtime.IsQNameEqual(node, 23, 22) ? !runtime.IsQNameEqual(node, 21, 22) ? -1 : 6 : 7 : 8 : 9 : 4 : 5)
		{
		case 0:
			WriteShadowedNumberNumFmt(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, numId),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence, format),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(thirdSequence, styleName));
			break;
		case 1:
			SkipShadowedTextNumFmt(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, numId),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence, styleName));
			break;
		case 2:
			WriteShadowedPercentNumFmt(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, numId),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence, format),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(thirdSequence, styleName));
			break;
		case 3:
			WriteCurrencyNumFmt(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, numId),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence, format),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(thirdSequence, styleName));
			break;
		case 4:
			// WriteDateStyleNumFmt and WriteTimeStyleNumFmt receive only numId. format and styleName are ignored for these
			// elements.
			WriteDateStyleNumFmt(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, numId));
			break;
		case 5:
			WriteTimeStyleNumFmt(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, numId));
			break;
		case 6:
			// WriteNumberStyleNumFmt, WritePercentageStyleNumFmt and WriteCurrencyStyleNumFmt receive all three parameters, in their original order.
			WriteNumberStyleNumFmt(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, numId),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence, format),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(thirdSequence, styleName));
			break;
		case 7:
			// SkipTextStyleNumFmt gets styleName as its second argument, and format is not passed.
			SkipTextStyleNumFmt(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, numId),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence, styleName));
			break;
		case 8:
			WritePercentageStyleNumFmt(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, numId),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence, format),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(thirdSequence, styleName));
			break;
		case 9:
			WriteCurrencyStyleNumFmt(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, numId),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence, format),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(thirdSequence, styleName));
			break;
		default:
			// Unmatched Root and Element nodes pass their children to ApplyTemplatesNumFmtsChildren rather than back into ApplyTemplatesNumFmtsConditional,
			// so the three parameters are not carried down to descendants.
			if (((1 << (int)node.NodeType) & 508) == 0)
			{
				children.Create(node);
				while (children.MoveNext())
				{
					// Root and Element nodes pass the mask tests the same way as in the pivot text
					// dispatcher: 1 << 0 and 1 << 1 have no bit in 508.
					ApplyTemplatesNumFmtsChildren(runtime, children.Current);
				}
			}
			else if (((1 << (int)node.NodeType) & 395) == 0)
			{
				// Attribute, Text and both whitespace types fail the 395 mask and have their
				// string value written. Example: a Text node has type 4, so 16 & 508 is not zero,
				// and 16 & 395 is zero, so its value is copied. Namespace, processing-instruction
				// and comment nodes write nothing.
				output.WriteString(node.Value);
			}
			break;
		}
	}
}
