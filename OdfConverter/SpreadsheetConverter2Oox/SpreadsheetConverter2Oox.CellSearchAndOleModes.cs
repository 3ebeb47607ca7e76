public static partial class SpreadsheetConverter2Oox {
		static void ApplyTemplatesCellSearch (System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator node, global::System.Xml.XPath.XPathNavigator rowNumber, global::System.Xml.XPath.XPathNavigator colNumber, global::System.Xml.XPath.XPathNavigator searchColNum, global::System.Xml.XPath.XPathNavigator searchRowNum)
		{
			// The output writer is used only in the text branch of the default case, where the
			// node's string value is written straight to the result.
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			// Each case has its own group of four locals, and all start null. So every call builds
			// new wrappers, and nothing carries over between calls, recursive calls included.
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowRowNumber = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowColNumber = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowSearchColNum = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowSearchRowNum = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence coveredColNumber = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence coveredRowNumber = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence coveredSearchColNum = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence coveredSearchRowNum = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellColNumber = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellRowNumber = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellSearchColNum = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellSearchRowNum = null;
			// Declared here but started by Create only in the default branch, so the default
			// struct is not used before then.
			System.Xml.Xsl.Runtime.ContentIterator iterator = default(System.Xml.Xsl.Runtime.ContentIterator);
			// Only element nodes go through the three name tests, which run in this order. Results
			// 2 and 1 both lead to SearchCellForCellText and 0 leads to SearchRowForCellText. A
			// non-element or an unmatched element gives -1 and falls to the default walk below.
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
				// Each navigator is wrapped as a one-node sequence, because the search helpers
				// take item lists, not single navigators.
				rowRowNumber = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowRowNumber, rowNumber);
				rowColNumber = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowColNumber, colNumber);
				rowSearchColNum = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowSearchColNum, searchColNum);
				rowSearchRowNum = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowSearchRowNum, searchRowNum);
				// The arguments go in the order rowNumber, colNumber, searchColNum, searchRowNum.
				SearchRowForCellText(runtime, node, rowRowNumber, rowColNumber, rowSearchColNum, rowSearchRowNum);

				break;
			case 1:
				// SearchCellForCellText takes colNumber before rowNumber, while SearchRowForCellText takes rowNumber then colNumber. The
				// order of the wrapped sequences must keep each value in the parameter slot SearchCellForCellText
				// expects.
				coveredColNumber = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(coveredColNumber, colNumber);
				coveredRowNumber = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(coveredRowNumber, rowNumber);
				coveredSearchColNum = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(coveredSearchColNum, searchColNum);
				coveredSearchRowNum = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(coveredSearchRowNum, searchRowNum);
				// Unlike case 0, the wrapped values go to SearchCellForCellText, with colNumber
				// first.
				SearchCellForCellText(runtime, node, coveredColNumber, coveredRowNumber, coveredSearchColNum, coveredSearchRowNum);

				break;
			case 2:
				// The same argument order as case 1 applies: colNumber before rowNumber.
				cellColNumber = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellColNumber, colNumber);
				cellRowNumber = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellRowNumber, rowNumber);
				cellSearchColNum = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellSearchColNum, searchColNum);
				cellSearchRowNum = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellSearchRowNum, searchRowNum);
				SearchCellForCellText(runtime, node, cellColNumber, cellRowNumber, cellSearchColNum, cellSearchRowNum);

				break;
			default:
				// The mask tests the bit for the node's XPathNodeType. Element is 1, so 1 << 1 is
				// 2 and 2 & 508 is 0, which sends Root and Element nodes here to have their
				// children walked. Text is 4, so 16 & 508 is 16 and this test fails.
				if (0 == ((1 << (int)node.NodeType) & 508))
				{
					// The iterator visits the node's child content in document order. For a node
					// with no children the first MoveNext returns false and the loop ends at once.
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
					// For a text node 16 & 395 is 0, so attribute, text and whitespace nodes reach
					// this branch and write their value.
					output.WriteString(node.Value);
					break;
				}
				// Namespace is 3, and 8 & 508 and 8 & 395 are both 8. So namespace, comment and
				// processing-instruction nodes match neither branch and write nothing.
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
			// These are item sequences rather than node sequences because they hold atomic strings
			// instead of navigators.
			System.Xml.Xsl.Runtime.XmlQueryItemSequence rowRowNumber = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence rowColNumber = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence rowSearchColNum = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence rowSearchRowNum = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence coveredColNumber = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence coveredRowNumber = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence coveredSearchColNum = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence coveredSearchRowNum = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence cellColNumber = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence cellRowNumber = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence cellSearchColNum = null;
			System.Xml.Xsl.Runtime.XmlQueryItemSequence cellSearchRowNum = null;
			System.Xml.Xsl.Runtime.ContentIterator iterator = default(System.Xml.Xsl.Runtime.ContentIterator);
			// The three name tests run in the same order as in ApplyTemplatesCellSearch, so a node
			// reaches the same helper. Only the argument values differ.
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
				// Each of the four parameters becomes an empty string, so a matched row reached by
				// recursion gets empty row, column and search values.
				rowRowNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(rowRowNumber, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				rowColNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(rowColNumber, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				rowSearchColNum = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(rowSearchColNum, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				rowSearchRowNum = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(rowSearchRowNum, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				SearchRowForCellText(runtime, node, rowRowNumber, rowColNumber, rowSearchColNum, rowSearchRowNum);

				break;
			case 1:
				// The same empty-string default fills all four slots, in SearchCellForCellText's
				// order of colNumber before rowNumber.
				coveredColNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(coveredColNumber, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				coveredRowNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(coveredRowNumber, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				coveredSearchColNum = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(coveredSearchColNum, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				coveredSearchRowNum = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(coveredSearchRowNum, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				SearchCellForCellText(runtime, node, coveredColNumber, coveredRowNumber, coveredSearchColNum, coveredSearchRowNum);

				break;
			case 2:
				cellColNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(cellColNumber, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				cellRowNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(cellRowNumber, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				cellSearchColNum = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(cellSearchColNum, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				cellSearchRowNum = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(cellSearchRowNum, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				SearchCellForCellText(runtime, node, cellColNumber, cellRowNumber, cellSearchColNum, cellSearchRowNum);

				break;
			default:
				// This self-call is how descendants are reached, and each level again gets empty
				// defaults. The depth of recursion follows the depth of the document tree.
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
					// The output rule is the same as in ApplyTemplatesCellSearch: attribute, text
					// and whitespace values are written as text.
					output.WriteString(node.Value);
					break;
				}
				break;
			}
		}

		/// <summary>
		/// Variant of ApplyTemplatesCellSearch that takes colNumber first and rowNumber as an already built
		/// item list. That list is handed on as it is, while the other three navigators are wrapped as
		/// one-node sequences.
		/// </summary>
		static void ApplyTemplatesCellSearchFirstCell (System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator node, global::System.Xml.XPath.XPathNavigator colNumber, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathItem> rowNumber, global::System.Xml.XPath.XPathNavigator searchColNum, global::System.Xml.XPath.XPathNavigator searchRowNum)
		{
			// rowNumber is already an IList, so no case has a wrapper local for it. Only the three
			// navigators are wrapped.
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowColNumber = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowSearchColNum = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowSearchRowNum = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence coveredColNumber = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence coveredSearchColNum = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence coveredSearchRowNum = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellColNumber = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellSearchColNum = null;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence cellSearchRowNum = null;
			System.Xml.Xsl.Runtime.ContentIterator iterator = default(System.Xml.Xsl.Runtime.ContentIterator);
			// The dispatch is the same as in ApplyTemplatesCellSearch. Only the shape of the
			// arguments differs.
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
				// For SearchRowForCellText the list goes first, ahead of colNumber, searchColNum and searchRowNum. For SearchCellForCellText it goes
				// second, after colNumber.
				rowColNumber = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowColNumber, colNumber);
				rowSearchColNum = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowSearchColNum, searchColNum);
				rowSearchRowNum = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowSearchRowNum, searchRowNum);
				// The caller's list object is passed as it is, so the helper sees exactly the
				// items the caller put in it. An empty list arrives empty.
				SearchRowForCellText(runtime, node, rowNumber, rowColNumber, rowSearchColNum, rowSearchRowNum);

				break;
			case 1:
				coveredColNumber = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(coveredColNumber, colNumber);
				coveredSearchColNum = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(coveredSearchColNum, searchColNum);
				coveredSearchRowNum = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(coveredSearchRowNum, searchRowNum);
				// The list is passed here in the second slot, unlike the SearchRowForCellText call above.
				SearchCellForCellText(runtime, node, coveredColNumber, rowNumber, coveredSearchColNum, coveredSearchRowNum);

				break;
			case 2:
				// As in case 1, the list goes in the second slot, after the wrapped colNumber.
				cellColNumber = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellColNumber, colNumber);
				cellSearchColNum = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellSearchColNum, searchColNum);
				cellSearchRowNum = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(cellSearchRowNum, searchRowNum);
				SearchCellForCellText(runtime, node, cellColNumber, rowNumber, cellSearchColNum, cellSearchRowNum);

				break;
			default:
				// The node-kind masks match the other dispatchers: Root and Element nodes have
				// their children walked, and text-like nodes are written.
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
					// For an attribute, text or whitespace node the string value goes straight to
					// the output.
					output.WriteString(node.Value);
					break;
				}
				break;
			}
		}

		/// <summary>
		/// Calls WriteOleObject only when the node matches the single name tested here, passing the caller's
		/// position and sheetId. Any other Root or Element node has its children numbered from 1
		/// and sent to ApplyTemplatesOleObjectChildren. Any other text-like node has its value written out.
		/// </summary>
		static void ApplyTemplatesOleObject (System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator node, double position, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathItem> sheetId)
		{
			// These dispatchers test a single name, so a plain if replaces the switch used by the
			// cell-search dispatchers.
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			if (((node.NodeType != global::System.Xml.XPath.XPathNodeType.Element) ?
				-1 :
				(runtime.IsQNameEqual(node, 57, 53) ?
					0 :
					-1
				)
			) == 0)
			{
				// position and sheetId pass through unchanged. The return skips the child walk, so
				// a matched node's children are never dispatched from here.
				WriteOleObject(runtime, node, position, sheetId);
				return;
			}
			// count starts at 0 before each walk and is raised before each call, so the first
			// child gets position 1.
			int count;
			System.Xml.Xsl.Runtime.ContentIterator iterator = default(System.Xml.Xsl.Runtime.ContentIterator);
			if (0 == ((1 << (int)node.NodeType) & 508))
			{
				count = 0;
				iterator.Create(node);
				while (true)
				{
					if (!iterator.MoveNext()) break;
					// Every child counts, text and whitespace nodes included. In an element whose
					// children are text, element, text, the inner element gets position 2.
					count++;
					// Descendants get ApplyTemplatesOleObjectChildren, not this method, so the caller's sheetId is not
					// passed past this level.
					ApplyTemplatesOleObjectChildren(runtime, iterator.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(count));
				}
			} else if (0 == ((1 << (int)node.NodeType) & 395))
			{
				// The caller's position does nothing on this path. It reaches WriteOleObject only
				// for a matched node.
				output.WriteString(node.Value);
			}
		}

		/// <summary>
		/// Same as ApplyTemplatesOleObject, but with no sheetId supplied. When the name matches, WriteOleObject gets a one-item
		/// sequence that holds an empty string.
		/// </summary>
		static void ApplyTemplatesOleObjectChildren (System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator node, double position)
		{
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			// This starts null and is filled only in the matching branch, so each matched node
			// gets a new one-item sequence.
			System.Xml.Xsl.Runtime.XmlQueryItemSequence sequence = null;
			if (((node.NodeType != global::System.Xml.XPath.XPathNodeType.Element) ?
				-1 :
				(runtime.IsQNameEqual(node, 57, 53) ?
					0 :
					-1
				)
			) == 0)
			{
				// The empty string is built as an atomic value and wrapped, and WriteOleObject
				// receives it as sheetId.
				sequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(sequence, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
				// position is the value the parent's loop worked out: this node's 1-based index
				// among its parent's children.
				WriteOleObject(runtime, node, position, sequence);
				return;
			}
			int count;
			System.Xml.Xsl.Runtime.ContentIterator iterator = default(System.Xml.Xsl.Runtime.ContentIterator);
			if (0 == ((1 << (int)node.NodeType) & 508))
			{
				// Numbering restarts at 1 under every parent, so positions count within one
				// parent, not across the document.
				count = 0;
				iterator.Create(node);
				while (true)
				{
					if (!iterator.MoveNext()) break;
					count++;
					ApplyTemplatesOleObjectChildren(runtime, iterator.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(count));
				}
			} else if (0 == ((1 << (int)node.NodeType) & 395))
			{
				// Text-like nodes that do not match are copied out as text at every depth.
				output.WriteString(node.Value);
			}
		}

		/// <summary>
		/// Same logic as ApplyTemplatesOleObject. The matching node gets the caller's position and sheetId, and its
		/// children are numbered from 1 through ApplyTemplatesOleObjectChildren.
		/// nextObjectIndex is not read.
		/// </summary>
		static void ApplyTemplatesNextOleObject (System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator node, double position, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathItem> sheetId, global::System.Xml.XPath.XPathNavigator nextObjectIndex)
		{
			// The output writer is used only by the text branch at the end.
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			if (((node.NodeType != global::System.Xml.XPath.XPathNodeType.Element) ?
				-1 :
				(runtime.IsQNameEqual(node, 57, 53) ?
					0 :
					-1
				)
			) == 0)
			{
				// For a matched node this behaves exactly like ApplyTemplatesOleObject. The
				// caller's position and sheetId go through and the children are not walked.
				WriteOleObject(runtime, node, position, sheetId);
				return;
			}
			int count;
			System.Xml.Xsl.Runtime.ContentIterator iterator = default(System.Xml.Xsl.Runtime.ContentIterator);
			// The masks are the same as above: for Element, 2 & 508 is 0, so only Root and Element
			// nodes are walked.
			if (0 == ((1 << (int)node.NodeType) & 508))
			{
				count = 0;
				iterator.Create(node);
				while (true)
				{
					if (!iterator.MoveNext()) break;
					count++;
					// Descendants go through ApplyTemplatesOleObjectChildren and get empty-string defaults, not the sheetId
					// given to this method.
					ApplyTemplatesOleObjectChildren(runtime, iterator.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(count));
				}
			} else if (0 == ((1 << (int)node.NodeType) & 395))
			{
				// Attribute, text and whitespace nodes write their value; namespace, comment and
				// processing-instruction nodes write nothing.
				output.WriteString(node.Value);
			}
		}
	}
