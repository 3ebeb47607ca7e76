public static partial class SpreadsheetConverter2Oox
{
	private static void so(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node)
	{
		System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
		System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
		// Non-element nodes whose type bit falls in mask 112 (Text, SignificantWhitespace,
		// Whitespace) go to case 0. Every other non-element gets -1 and takes the default branch.
		// Elements are tested in this order, and the first QName match wins, so reordering the
		// tests changes which case is taken.
		switch (node.NodeType != System.Xml.XPath.XPathNodeType.Element ? ((1 << (int)node.NodeType) & 112) == 0 ? -1 : 0 : !runtime.IsQNameEqual(node, 57, 53) ? !runtime.IsQNameEqual(node, 55, 1) ? !runtime.IsQNameEqual(node, 80, 30) ? !runtime.IsQNameEqual(node, 29, 30) ? !runtime.IsQNameEqual(node, 81, 30) ? !runtime.IsQNameEqual(node, 54, 30) ? -1 : 1 : 2 : 3 : 4 : 5 : 6)
		{
		case 0:
			// Text and whitespace nodes in this mode are all handled by ke rather than copied
			// through the default branch.
			ke(runtime, node);
			break;
		case 1:
			ka(runtime, node);
			break;
		case 2:
			kb(runtime, node);
			break;
		case 3:
			kc(runtime, node);
			break;
		case 4:
			kd(runtime, node);
			break;
		// Cases 5 and 6 match elements but write nothing and do not visit their children, so
		// everything beneath those elements is suppressed.
		case 5:
			break;
		case 6:
			break;
		default:
			// Mask 508 covers Attribute through Comment, so this is true only for Root and
			// unmatched Element nodes. Their children are processed recursively in this same mode.
			if (((1 << (int)node.NodeType) & 508) == 0)
			{
				children.Create(node);
				while (children.MoveNext())
				{
					so(runtime, children.Current);
				}
			}
			else if (((1 << (int)node.NodeType) & 395) == 0)
			{
				output.WriteString(node.Value);
			}
			break;
		}
	}

	/// <summary>
	/// Writes each item in list order. An empty list writes nothing.
	/// </summary>
	private static void WriteKeyItems(System.Xml.Xsl.Runtime.XmlQueryOutput output, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> items)
	{
		for (int index = 0; index < items.Count; index++)
		{
			output.WriteItem(items[index]);
		}
	}

	/// <summary>
	/// Resolves a key by its qualified name, without a namespace, and writes the matching nodes for
	/// keyValue relative to context. Names are compared in the order listed, and the first equal
	/// one is used.
	/// </summary>
	private static void key(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string keyName, System.Xml.XmlQualifiedName keyQName, string keyValue, System.Xml.XPath.XPathNavigator context)
	{
		System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
		System.Xml.Xsl.Runtime.XmlQuerySequence<string> messageArguments = default(System.Xml.Xsl.Runtime.XmlQuerySequence<string>);
		if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("tableMasterPage", "")))
		{
			// The NavigatorsToItems results are written straight to output, so duplicates are
			// written as many times as they occur.
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(ap(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("StyleFamily", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(ao(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("table-row", "")))
		{
			// This branch writes nothing here. an is called for its own output, unlike the
			// branches that pass a returned node list to WriteKeyItems.
			an(runtime, context, keyValue);
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("OldValue", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(am(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("styleMap", "")))
		{
			al(runtime, context, keyValue);
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("pageStyle", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(ak(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("ConfigItem", "")))
		{
			// When a key has several lookups, their results are appended one after another in call
			// order, with no merging or removal of duplicates. Swapping these calls changes the
			// order of the output.
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(ai(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(aj(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("hyperlink", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(ag(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(ah(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("font", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(ae(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(af(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("time", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(ac(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(ad(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("date", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(aa(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(ab(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("currency", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(y(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(z(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("percentage", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(w(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(x(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("text", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(u(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(v(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("number", "")))
		{
			// The number key has four lookups, written q, r, s, t in that order.
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(q(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(r(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(s(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(t(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("table-cell", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(o(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(p(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("numtextStyle", "")))
		{
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(m(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(n(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("style", "")))
		{
			// The style key combines three lookups, and their results are concatenated in order j,
			// k, l.
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(j(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(k(runtime, context, keyValue)));
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(l(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("series", "")))
		{
			i(runtime, context, keyValue);
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("header", "")))
		{
			h(runtime, context, keyValue);
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("rows", "")))
		{
			g(runtime, context, keyValue);
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("table", "")))
		{
			// e writes directly, and then f's node list is appended after it. The order of these
			// two calls fixes the output order.
			e(runtime, context, keyValue);
			WriteKeyItems(output, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(f(runtime, context, keyValue)));
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("pivot", "")))
		{
			d(runtime, context, keyValue);
		}
		else if (keyQName.Equals((object)new System.Xml.XmlQualifiedName("chart", "")))
		{
			// Both chart lookups write their own output, b before c.
			b(runtime, context, keyValue);
			c(runtime, context, keyValue);
		}
		else
		{
			// Any key name not listed above aborts the transform with Xslt_UndefinedKey, using
			// keyName as the message argument. Adding a key declaration requires a new branch
			// here.
			messageArguments = System.Xml.Xsl.Runtime.XmlQuerySequence<string>.CreateOrReuse(messageArguments, keyName);
			runtime.ThrowException(runtime.XsltFunctions.FormatMessage("Xslt_UndefinedKey", (System.Collections.Generic.IList<string>)messageArguments));
		}
	}

	private static void sp(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node, System.Xml.XPath.XPathNavigator firstParam, System.Xml.XPath.XPathNavigator secondParam, System.Xml.XPath.XPathNavigator thirdParam)
	{
		System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
		System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
		System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
		System.Xml.Xsl.Runtime.XmlQueryNodeSequence thirdSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
		System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
		// Only elements are matched, and every other node type goes to default. The six QName
		// tests all share the same namespace index, and each one maps to a fixed case number, so
		// the case numbers do not follow the order of the tests.
		switch (node.NodeType != System.Xml.XPath.XPathNodeType.Element ? -1 : !runtime.IsQNameEqual(node, 27, 22) ? !runtime.IsQNameEqual(node, 26, 22) ? !runtime.IsQNameEqual(node, 25, 22) ? !runtime.IsQNameEqual(node, 24, 22) ? !runtime.IsQNameEqual(node, 23, 22) ? !runtime.IsQNameEqual(node, 21, 22) ? -1 : 6 : 7 : 8 : 9 : 4 : 5)
		{
		case 0:
			// Each CreateOrReuse starts from a default (null) sequence, so every call wraps its
			// parameter in a new single-node sequence.
			im(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, firstParam),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence, secondParam),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(thirdSequence, thirdParam));
			break;
		case 1:
			io(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, firstParam),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence, thirdParam));
			break;
		case 2:
			ip(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, firstParam),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence, secondParam),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(thirdSequence, thirdParam));
			break;
		case 3:
			iq(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, firstParam),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence, secondParam),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(thirdSequence, thirdParam));
			break;
		case 4:
			// fr and fs receive only firstParam. secondParam and thirdParam are ignored for these
			// elements.
			fr(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, firstParam));
			break;
		case 5:
			fs(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, firstParam));
			break;
		case 6:
			// fc, fe and ff receive all three parameters, in their original order.
			fc(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, firstParam),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence, secondParam),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(thirdSequence, thirdParam));
			break;
		case 7:
			// fd gets thirdParam as its second argument, and secondParam is not passed.
			fd(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, firstParam),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence, thirdParam));
			break;
		case 8:
			fe(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, firstParam),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence, secondParam),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(thirdSequence, thirdParam));
			break;
		case 9:
			ff(runtime, node,
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence, firstParam),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence, secondParam),
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(thirdSequence, thirdParam));
			break;
		default:
			// Unmatched Root and Element nodes pass their children to sq rather than back into sp,
			// so the three parameters are not carried down to descendants.
			if (((1 << (int)node.NodeType) & 508) == 0)
			{
				children.Create(node);
				while (children.MoveNext())
				{
					sq(runtime, children.Current);
				}
			}
			else if (((1 << (int)node.NodeType) & 395) == 0)
			{
				output.WriteString(node.Value);
			}
			break;
		}
	}
}
