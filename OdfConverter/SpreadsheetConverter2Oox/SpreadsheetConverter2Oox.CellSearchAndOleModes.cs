public static partial class SpreadsheetConverter2Oox {
		/// <summary>
		/// Applies the template that matches the node's element name and passes the four supplied
		/// navigators on. Each one is wrapped as a one-node sequence. Elements that match none of
		/// the names get the built-in rule: walk the children, or copy the text.
		/// </summary>
		static void ApplyTemplatesCellSearch (System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator node, global::System.Xml.XPath.XPathNavigator first, global::System.Xml.XPath.XPathNavigator second, global::System.Xml.XPath.XPathNavigator third, global::System.Xml.XPath.XPathNavigator fourth)
		{
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq2 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq3 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq4 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq5 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq6 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq7 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq8 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq9 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq10 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq11 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq12 = null;
			System.Xml.Xsl.Runtime.ContentIterator iterator = default(System.Xml.Xsl.Runtime.ContentIterator);
			// The tests run in this order, and the first match wins. Elements with none of the
			// names, and all non-element nodes, go to the default branch (-1).
			switch ((node.NodeType != global::System.Xml.XPath.XPathNodeType.Element) ?
				-1 :
				(runtime.IsQNameEqual(node, 19, 10) ?
					2 :
					(runtime.IsQNameEqual(node, 77, 10) ?
						1 :
						(runtime.IsQNameEqual(node, 44, 10) ?
							0 :
							-1
						)
					)
				)
			)
			{

			case 0:
				System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeA = runtime;
				global::System.Xml.XPath.XPathNavigator nodeA = node;
				seq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq1, first);
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence argA1 = seq1;
				seq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq2, second);
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence argA2 = seq2;
				seq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq3, third);
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence argA3 = seq3;
				seq4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq4, fourth);
				SearchRowForCellText(runtimeA, nodeA, argA1, argA2, argA3, seq4);

				break;
			case 1:
				System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeB = runtime;
				global::System.Xml.XPath.XPathNavigator nodeB = node;
				// The SearchCellForCellText call takes second before first, while SearchRowForCellText takes first then second. The
				// order of the wrapped sequences must keep each value in the parameter slot SearchCellForCellText
				// expects.
				seq5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq5, second);
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence argB1 = seq5;
				seq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq6, first);
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence argB2 = seq6;
				seq7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq7, third);
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence argB3 = seq7;
				seq8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq8, fourth);
				SearchCellForCellText(runtimeB, nodeB, argB1, argB2, argB3, seq8);

				break;
			case 2:
				System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeC = runtime;
				global::System.Xml.XPath.XPathNavigator nodeC = node;
				seq9 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq9, second);
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence argC1 = seq9;
				seq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq10, first);
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence argC2 = seq10;
				seq11 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq11, third);
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence argC3 = seq11;
				seq12 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq12, fourth);
				SearchCellForCellText(runtimeC, nodeC, argC1, argC2, argC3, seq12);

				break;
			default:
				// Bits 2 to 8 of 508 are Attribute, Namespace, Text, SignificantWhitespace,
				// Whitespace, ProcessingInstruction and Comment. A zero result therefore means the
				// node is the Root or an Element, and only then are its children walked. For
				// example, an Element is 1 << 1 = 2, and 2 & 508 = 0.
				if (0 == ((1 << (int)node.NodeType) & 508))
				{
					iterator.Create(node);
					while (true)
					{
						if (!iterator.MoveNext()) break;
						// Children are handled through ApplyTemplatesCellSearchChildren, not through this method. So the
						// supplied parameters reach only the node itself, and its descendants get
						// ApplyTemplatesCellSearchChildren's empty-string defaults.
						ApplyTemplatesCellSearchChildren(runtime, iterator.Current);
					}
					break;
				} else if (0 == ((1 << (int)node.NodeType) & 395))
				{
					output.WriteString(node.Value);
					break;
				}
				break;
			}
		}

		/// <summary>
		/// Same dispatch as ApplyTemplatesCellSearch, for callers with no parameters to pass. Every template parameter
		/// gets an empty-string atomic value instead.
		/// </summary>
		static void ApplyTemplatesCellSearchChildren (System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator node)
		{
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence seq1 = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence seq2 = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence seq3 = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence seq4 = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence seq5 = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence seq6 = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence seq7 = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence seq8 = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence seq9 = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence seq10 = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence seq11 = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence seq12 = null;
			System.Xml.Xsl.Runtime.ContentIterator iterator = default(System.Xml.Xsl.Runtime.ContentIterator);
			switch ((node.NodeType != global::System.Xml.XPath.XPathNodeType.Element) ?
				-1 :
				(runtime.IsQNameEqual(node, 19, 10) ?
					2 :
					(runtime.IsQNameEqual(node, 77, 10) ?
						1 :
						(runtime.IsQNameEqual(node, 44, 10) ?
							0 :
							-1
						)
					)
				)
			)
			{

			case 0:
				System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeA = runtime;
				global::System.Xml.XPath.XPathNavigator nodeA = node;
				// All four values are built from the same empty string with the same type code.
				// Only their slot in the call tells them apart.
				seq1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(seq1, (global::System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				System.Xml.Xsl.Runtime.XmlQueryItemSequence argA1 = seq1;
				seq2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(seq2, (global::System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				System.Xml.Xsl.Runtime.XmlQueryItemSequence argA2 = seq2;
				seq3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(seq3, (global::System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				System.Xml.Xsl.Runtime.XmlQueryItemSequence argA3 = seq3;
				seq4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(seq4, (global::System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				SearchRowForCellText(runtimeA, nodeA, argA1, argA2, argA3, seq4);

				break;
			case 1:
				System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeB = runtime;
				global::System.Xml.XPath.XPathNavigator nodeB = node;
				seq5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(seq5, (global::System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				System.Xml.Xsl.Runtime.XmlQueryItemSequence argB1 = seq5;
				seq6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(seq6, (global::System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				System.Xml.Xsl.Runtime.XmlQueryItemSequence argB2 = seq6;
				seq7 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(seq7, (global::System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				System.Xml.Xsl.Runtime.XmlQueryItemSequence argB3 = seq7;
				seq8 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(seq8, (global::System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				SearchCellForCellText(runtimeB, nodeB, argB1, argB2, argB3, seq8);

				break;
			case 2:
				System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeC = runtime;
				global::System.Xml.XPath.XPathNavigator nodeC = node;
				seq9 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(seq9, (global::System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				System.Xml.Xsl.Runtime.XmlQueryItemSequence argC1 = seq9;
				seq10 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(seq10, (global::System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				System.Xml.Xsl.Runtime.XmlQueryItemSequence argC2 = seq10;
				seq11 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(seq11, (global::System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				System.Xml.Xsl.Runtime.XmlQueryItemSequence argC3 = seq11;
				seq12 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(seq12, (global::System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				SearchCellForCellText(runtimeC, nodeC, argC1, argC2, argC3, seq12);

				break;
			default:
				// Root and Element nodes walk their children and recurse back into this method, so
				// each child gets the same name dispatch. For deep trees the recursion depth
				// equals the element depth.
				if (0 == ((1 << (int)node.NodeType) & 508))
				{
					iterator.Create(node);
					while (true)
					{
						if (!iterator.MoveNext()) break;
						ApplyTemplatesCellSearchChildren(runtime, iterator.Current);
					}
					break;
				} else if (0 == ((1 << (int)node.NodeType) & 395))
				{
					output.WriteString(node.Value);
					break;
				}
				break;
			}
		}

		/// <summary>
		/// Variant of up whose second argument is an already built item list. That list is handed
		/// on as it is, while the other three navigators are wrapped as one-node sequences.
		/// </summary>
		static void ApplyTemplatesCellSearchFirstCell (System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator node, global::System.Xml.XPath.XPathNavigator first, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathItem> second, global::System.Xml.XPath.XPathNavigator third, global::System.Xml.XPath.XPathNavigator fourth)
		{
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq2 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq3 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq4 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq5 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq6 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq7 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq8 = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq9 = null;
			System.Xml.Xsl.Runtime.ContentIterator iterator = default(System.Xml.Xsl.Runtime.ContentIterator);
			switch ((node.NodeType != global::System.Xml.XPath.XPathNodeType.Element) ?
				-1 :
				(runtime.IsQNameEqual(node, 19, 10) ?
					2 :
					(runtime.IsQNameEqual(node, 77, 10) ?
						1 :
						(runtime.IsQNameEqual(node, 44, 10) ?
							0 :
							-1
						)
					)
				)
			)
			{

			case 0:
				System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeA = runtime;
				global::System.Xml.XPath.XPathNavigator nodeA = node;
				// For SearchRowForCellText the list goes first, ahead of first, third and fourth. For SearchCellForCellText it goes
				// second, after first.
				global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathItem> listA = second;
				seq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq1, first);
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence argA1 = seq1;
				seq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq2, third);
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence argA2 = seq2;
				seq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq3, fourth);
				SearchRowForCellText(runtimeA, nodeA, listA, argA1, argA2, seq3);

				break;
			case 1:
				System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeB = runtime;
				global::System.Xml.XPath.XPathNavigator nodeB = node;
				seq4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq4, first);
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence argB1 = seq4;
				global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathItem> listB = second;
				seq5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq5, third);
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence argB2 = seq5;
				seq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq6, fourth);
				// The list is passed here in the second slot, unlike the SearchRowForCellText call above.
				SearchCellForCellText(runtimeB, nodeB, argB1, listB, argB2, seq6);

				break;
			case 2:
				System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeC = runtime;
				global::System.Xml.XPath.XPathNavigator nodeC = node;
				seq7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq7, first);
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence argC1 = seq7;
				global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathItem> listC = second;
				seq8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq8, third);
				System.Xml.Xsl.Runtime.XmlQueryNodeSequence argC2 = seq8;
				seq9 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq9, fourth);
				SearchCellForCellText(runtimeC, nodeC, argC1, listC, argC2, seq9);

				break;
			default:
				if (0 == ((1 << (int)node.NodeType) & 508))
				{
					iterator.Create(node);
					while (true)
					{
						if (!iterator.MoveNext()) break;
						// Children go through ApplyTemplatesCellSearchChildren, so the list and the navigators apply only to
						// this node, never to its descendants.
						ApplyTemplatesCellSearchChildren(runtime, iterator.Current);
					}
					break;
				} else if (0 == ((1 << (int)node.NodeType) & 395))
				{
					output.WriteString(node.Value);
					break;
				}
				break;
			}
		}

		/// <summary>
		/// Calls WriteOleObject only when the node matches the single name tested here, passing the caller's
		/// position and parameters. Any other Root or Element node has its children numbered from 1
		/// and sent to ApplyTemplatesOleObjectChildren. Any other text-like node has its value written out.
		/// </summary>
		static void ApplyTemplatesOleObject (System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator node, double position, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathItem> parameters)
		{
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			if (((node.NodeType != global::System.Xml.XPath.XPathNodeType.Element) ?
				-1 :
				(runtime.IsQNameEqual(node, 57, 53) ?
					0 :
					-1
				)
			) == 0)
			{
				// The position given here is the caller's, not one counted inside this method.
				WriteOleObject(runtime, node, position, parameters);
				return;
			}
			int count;
			System.Xml.Xsl.Runtime.ContentIterator iterator = default(System.Xml.Xsl.Runtime.ContentIterator);
			if (0 == ((1 << (int)node.NodeType) & 508))
			{
				// Positions are 1-based among the node's children, the way XPath counts them. For
				// three children, the calls get 1.0, 2.0 and 3.0.
				count = 0;
				iterator.Create(node);
				while (true)
				{
					if (!iterator.MoveNext()) break;
					// All children are counted, not only the elements, so text and comment
					// siblings also move the position up. A second element child that follows a
					// text node gets position 3.
					count++;
					// Descendants get ApplyTemplatesOleObjectChildren, not this method, so the caller's parameters are not
					// passed past this level.
					ApplyTemplatesOleObjectChildren(runtime, iterator.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(count));
				}
			} else if (0 == ((1 << (int)node.NodeType) & 395))
			{
				output.WriteString(node.Value);
			}
		}

		/// <summary>
		/// Same as us, but with no parameters supplied. When the name matches, WriteOleObject gets a one-item
		/// sequence that holds an empty string.
		/// </summary>
		static void ApplyTemplatesOleObjectChildren (System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator node, double position)
		{
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence sequence = null;
			if (((node.NodeType != global::System.Xml.XPath.XPathNodeType.Element) ?
				-1 :
				(runtime.IsQNameEqual(node, 57, 53) ?
					0 :
					-1
				)
			) == 0)
			{
				System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeArg = runtime;
				global::System.Xml.XPath.XPathNavigator nodeArg = node;
				double positionArg = position;
				// The default is built again at each match. CreateOrReuse gets null here because
				// sequence is a fresh local in each call.
				sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(sequence, (global::System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				WriteOleObject(runtimeArg, nodeArg, positionArg, sequence);
				return;
			}
			int count;
			System.Xml.Xsl.Runtime.ContentIterator iterator = default(System.Xml.Xsl.Runtime.ContentIterator);
			if (0 == ((1 << (int)node.NodeType) & 508))
			{
				count = 0;
				iterator.Create(node);
				while (true)
				{
					if (!iterator.MoveNext()) break;
					count++;
					// Each level starts its count again, so the position is always relative to the
					// node's own parent.
					ApplyTemplatesOleObjectChildren(runtime, iterator.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(count));
				}
			} else if (0 == ((1 << (int)node.NodeType) & 395))
			{
				output.WriteString(node.Value);
			}
		}

		/// <summary>
		/// Same logic as us. The matching node gets the caller's position and parameters, and its
		/// children are numbered from 1 through ApplyTemplatesOleObjectChildren.
		/// </summary>
		static void ApplyTemplatesNextOleObject (System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator node, double position, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathItem> parameters, global::System.Xml.XPath.XPathNavigator context)
		{
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			if (((node.NodeType != global::System.Xml.XPath.XPathNodeType.Element) ?
				-1 :
				(runtime.IsQNameEqual(node, 57, 53) ?
					0 :
					-1
				)
			) == 0)
			{
				WriteOleObject(runtime, node, position, parameters);
				return;
			}
			int count;
			System.Xml.Xsl.Runtime.ContentIterator iterator = default(System.Xml.Xsl.Runtime.ContentIterator);
			if (0 == ((1 << (int)node.NodeType) & 508))
			{
				count = 0;
				iterator.Create(node);
				while (true)
				{
					if (!iterator.MoveNext()) break;
					count++;
					// Descendants go through ApplyTemplatesOleObjectChildren and get empty-string defaults, not the parameters
					// given to this method.
					ApplyTemplatesOleObjectChildren(runtime, iterator.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(count));
				}
			} else if (0 == ((1 << (int)node.NodeType) & 395))
			{
				output.WriteString(node.Value);
			}
		}
	}
