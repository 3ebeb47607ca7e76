public static partial class SpreadsheetConverter2Odf {
    
    // Functions
    private static void ApplyTemplatesCell(
                System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, 
                System.Xml.XPath.XPathNavigator context, 
                double position, 
                System.Xml.XPath.XPathNavigator nodes1, 
                System.Xml.XPath.XPathNavigator nodes2, 
                System.Xml.XPath.XPathNavigator nodes3, 
                System.Xml.XPath.XPathNavigator nodes4, 
                System.Xml.XPath.XPathNavigator nodes5, 
                System.Xml.XPath.XPathNavigator nodes6, 
                System.Xml.XPath.XPathNavigator nodes7, 
                System.Xml.XPath.XPathNavigator nodes8) {
        // ApplyTemplatesCell dispatches one node using the caller's eight node arguments. A matching element goes
        // to WriteTableCell with those arguments. Any other node gets the built-in treatment: Root and Element
        // children are walked through ApplyTemplatesCellChildren, and text-like values are copied to the output.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence5 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        // This matches an element by the local-name and namespace entries at indexes 190 and 14 of
        // the runtime's name tables. Any other node, including a non-element with the same name,
        // falls through to the built-in walk below.
        if (((context.NodeType == System.Xml.XPath.XPathNodeType.Element) 
                    && runtime.IsQNameEqual(context, 190, 14))) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime = runtime;
            System.Xml.XPath.XPathNavigator callContext = context;
            double callPosition = position;
            // CreateOrReuse wraps the navigator as a one-node sequence. sequence1 starts out null,
            // so a new sequence is created on every call.
            sequence1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence1, nodes1);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence arg1 = sequence1;
            sequence2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence2, nodes2);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence arg2 = sequence2;
            sequence3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence3, nodes3);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence arg3 = sequence3;
            sequence4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence4, nodes4);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence arg4 = sequence4;
            sequence5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence5, nodes5);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence arg5 = sequence5;
            string emptyText = "";
            sequence6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence6, nodes6);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence arg6 = sequence6;
            sequence7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence7, nodes7);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence arg7 = sequence7;
            sequence8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence8, nodes8);
            // The ninth WriteTableCell argument is a fixed empty string in both ApplyTemplatesCell and ApplyTemplatesCellChildren. Only the other
            // eight arguments come from the caller, so keep their slot order the same in both
            // methods.
            WriteTableCell(callRuntime, callContext, callPosition, arg1, arg2, arg3, arg4, arg5, emptyText, arg6, arg7, sequence8);
            return;
        }
        int childPosition;
        System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
        // Bit n of the mask stands for XPathNodeType value n. 508 sets bits 2 through 8 (Attribute
        // through Comment), so this test passes only for Root (0) and Element (1), the only node
        // kinds whose children are walked. For example, Element gives 1 << 1 = 2, and 2 & 508 = 0.
        if (((((1 << ((int)(context.NodeType)))
                    & 508) 
                    == 0))) {
            childPosition = 0;
            children.Create(context);
            for (; children.MoveNext(); ) {
                // childPosition counts every child the iterator yields, including text and
                // comments, starting at 1. For children text, element, comment, the element
                // receives position 2. The count is converted to double because XPath positions
                // are numbers.
                childPosition = (childPosition + 1);
                // Children go to ApplyTemplatesCellChildren, not back into ApplyTemplatesCell. The caller's nodes therefore reach WriteTableCell only
                // when the context node itself matches, and a matching descendant gets ApplyTemplatesCellChildren's
                // empty-string defaults instead.
                ApplyTemplatesCellChildren(runtime, children.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(childPosition));
            }
        }
        else {
            // 395 sets bits 0, 1, 3, 7 and 8 (Root, Element, Namespace, ProcessingInstruction,
            // Comment). Text is therefore written only for Attribute, Text, SignificantWhitespace
            // and Whitespace nodes, and namespace, processing-instruction and comment nodes
            // produce nothing. For example, Text gives 1 << 4 = 16, and 16 & 395 = 0, so it is
            // written. Comment gives 1 << 8 = 256, and 256 & 395 = 256, so it is skipped. This
            // matches the XSLT built-in template rule.
            if (((((1 << ((int)(context.NodeType)))
                        & 395) 
                        == 0))) {
                output.WriteString(context.Value);
            }
        }
    }
    
    /// <summary>
    /// ApplyTemplatesCellChildren does the same dispatch as ApplyTemplatesCell but has no arguments to pass on. Every sequence parameter of
    /// WriteTableCell gets an empty-string default, and children recurse back into ApplyTemplatesCellChildren, so the whole subtree
    /// sees the defaults.
    /// </summary>
    private static void ApplyTemplatesCellChildren(
                System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, 
                System.Xml.XPath.XPathNavigator context, 
                double position) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items1 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items6 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items7 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items8 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        if (((context.NodeType == System.Xml.XPath.XPathNodeType.Element) 
                    && runtime.IsQNameEqual(context, 190, 14))) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime = runtime;
            System.Xml.XPath.XPathNavigator callContext = context;
            double callPosition = position;
            // Each default is built as its own one-item sequence, so the eight arguments are
            // distinct objects even though they hold equal values.
            items1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items1, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence arg1 = items1;
            items2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items2, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence arg2 = items2;
            items3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items3, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence arg3 = items3;
            items4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items4, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence arg4 = items4;
            items5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items5, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence arg5 = items5;
            string emptyText = "";
            items6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items6, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence arg6 = items6;
            items7 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items7, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence arg7 = items7;
            items8 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items8, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
            WriteTableCell(callRuntime, callContext, callPosition, arg1, arg2, arg3, arg4, arg5, emptyText, arg6, arg7, items8);
            return;
        }
        int childPosition;
        System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
        if (((((1 << ((int)(context.NodeType)))
                    & 508) 
                    == 0))) {
            childPosition = 0;
            children.Create(context);
            for (; children.MoveNext(); ) {
                childPosition = (childPosition + 1);
                // The recursion stays in ApplyTemplatesCellChildren, so defaults persist at every depth. Recursion depth
                // equals the element nesting depth of the input.
                ApplyTemplatesCellChildren(runtime, children.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(childPosition));
            }
        }
        else {
            if (((((1 << ((int)(context.NodeType)))
                        & 395) 
                        == 0))) {
                output.WriteString(context.Value);
            }
        }
    }
    
    /// <summary>
    /// ApplyTemplatesSheetData is the two-argument variant for elements matching name entries 33 and 14, and it forwards
    /// both caller nodes to WriteTableRows. No position is tracked here, so WriteTableRows never receives one. Children are
    /// walked through ApplyTemplatesSheetDataChildren with empty defaults.
    /// </summary>
    private static void ApplyTemplatesSheetData(
                System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, 
                System.Xml.XPath.XPathNavigator context, 
                System.Xml.XPath.XPathNavigator nodes1, 
                System.Xml.XPath.XPathNavigator nodes2) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        if (((context.NodeType == System.Xml.XPath.XPathNodeType.Element) 
                    && runtime.IsQNameEqual(context, 33, 14))) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime = runtime;
            System.Xml.XPath.XPathNavigator callContext = context;
            sequence1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence1, nodes1);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence arg1 = sequence1;
            sequence2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence2, nodes2);
            WriteTableRows(callRuntime, callContext, arg1, sequence2);
            return;
        }
        System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
        if (((((1 << ((int)(context.NodeType)))
                    & 508) 
                    == 0))) {
            children.Create(context);
            for (; children.MoveNext(); ) {
                // Unlike ApplyTemplatesCell and ApplyTemplatesCellChildren, this loop keeps no child counter, because neither WriteTableRows nor ApplyTemplatesSheetDataChildren
                // takes a position.
                ApplyTemplatesSheetDataChildren(runtime, children.Current);
            }
        }
        else {
            if (((((1 << ((int)(context.NodeType)))
                        & 395) 
                        == 0))) {
                output.WriteString(context.Value);
            }
        }
    }
    
    /// <summary>
    /// ApplyTemplatesSheetDataChildren is the default counterpart of ApplyTemplatesSheetData. A matching element at any depth reaches WriteTableRows with two
    /// empty-string defaults, and other nodes get the built-in walk.
    /// </summary>
    private static void ApplyTemplatesSheetDataChildren(
                System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, 
                System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items1 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        if (((context.NodeType == System.Xml.XPath.XPathNodeType.Element) 
                    && runtime.IsQNameEqual(context, 33, 14))) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime = runtime;
            System.Xml.XPath.XPathNavigator callContext = context;
            items1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items1, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence arg1 = items1;
            items2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items2, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
            WriteTableRows(callRuntime, callContext, arg1, items2);
            return;
        }
        System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
        if (((((1 << ((int)(context.NodeType)))
                    & 508) 
                    == 0))) {
            children.Create(context);
            for (; children.MoveNext(); ) {
                ApplyTemplatesSheetDataChildren(runtime, children.Current);
            }
        }
        else {
            if (((((1 << ((int)(context.NodeType)))
                        & 395) 
                        == 0))) {
                output.WriteString(context.Value);
            }
        }
    }
    
    /// <summary>
    /// ApplyTemplatesDrawing is the same shape as ApplyTemplatesSheetData, but for name entries 41 and 14, and it hands off to WriteChartFrames. Only the
    /// context node receives the caller's nodes, and children go through ApplyTemplatesDrawingChildren.
    /// </summary>
    private static void ApplyTemplatesDrawing(
                System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, 
                System.Xml.XPath.XPathNavigator context, 
                System.Xml.XPath.XPathNavigator nodes1, 
                System.Xml.XPath.XPathNavigator nodes2) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        if (((context.NodeType == System.Xml.XPath.XPathNodeType.Element) 
                    && runtime.IsQNameEqual(context, 41, 14))) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime = runtime;
            System.Xml.XPath.XPathNavigator callContext = context;
            sequence1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence1, nodes1);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence arg1 = sequence1;
            sequence2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence2, nodes2);
            WriteChartFrames(callRuntime, callContext, arg1, sequence2);
            return;
        }
        System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
        if (((((1 << ((int)(context.NodeType)))
                    & 508) 
                    == 0))) {
            children.Create(context);
            for (; children.MoveNext(); ) {
                ApplyTemplatesDrawingChildren(runtime, children.Current);
            }
        }
        else {
            if (((((1 << ((int)(context.NodeType)))
                        & 395) 
                        == 0))) {
                output.WriteString(context.Value);
            }
        }
    }
    
    /// <summary>
    /// ApplyTemplatesDrawingChildren is the default counterpart of ApplyTemplatesDrawing. It recurses into itself, so every matching element
    /// below the starting node reaches WriteChartFrames with empty-string defaults.
    /// </summary>
    private static void ApplyTemplatesDrawingChildren(
                System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, 
                System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items1 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        if (((context.NodeType == System.Xml.XPath.XPathNodeType.Element) 
                    && runtime.IsQNameEqual(context, 41, 14))) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime = runtime;
            System.Xml.XPath.XPathNavigator callContext = context;
            items1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items1, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence arg1 = items1;
            items2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items2, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
            WriteChartFrames(callRuntime, callContext, arg1, items2);
            return;
        }
        System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
        if (((((1 << ((int)(context.NodeType)))
                    & 508) 
                    == 0))) {
            children.Create(context);
            for (; children.MoveNext(); ) {
                ApplyTemplatesDrawingChildren(runtime, children.Current);
            }
        }
        else {
            if (((((1 << ((int)(context.NodeType)))
                        & 395) 
                        == 0))) {
                output.WriteString(context.Value);
            }
        }
    }
    
    /// <summary>
    /// ApplyTemplatesSheetWithRels routes three named elements. Entries 382 and 383 both go to WriteSheetTable with the caller's position
    /// and two empty defaults. Entry 235 goes to ConvertSheet with the caller's nodes, the number 1 and an
    /// empty default. Other Root and Element nodes walk their children through ApplyTemplatesSheetChildren, so the caller's
    /// nodes are used only for the context node itself.
    /// </summary>
    private static void ApplyTemplatesSheetWithRels(
                System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, 
                System.Xml.XPath.XPathNavigator context, 
                double position, 
                System.Xml.XPath.XPathNavigator nodes) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodeSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items1 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items6 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        // The nested negated tests form an if/else-if chain turned inside out. Each level reaches
        // the handler below it only when the name matches, and the innermost block is the built-in
        // walk, which needs its own return so it does not fall into the handlers.
        if (((context.NodeType != System.Xml.XPath.XPathNodeType.Element) 
                    || !runtime.IsQNameEqual(context, 382, 14))) {
            if (((context.NodeType != System.Xml.XPath.XPathNodeType.Element) 
                        || !runtime.IsQNameEqual(context, 383, 14))) {
                if (((context.NodeType != System.Xml.XPath.XPathNodeType.Element) 
                            || !runtime.IsQNameEqual(context, 235, 14))) {
                    int childPosition;
                    System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
                    if (((((1 << ((int)(context.NodeType)))
                                & 508) 
                                == 0))) {
                        childPosition = 0;
                        children.Create(context);
                        for (; children.MoveNext(); ) {
                            childPosition = (childPosition + 1);
                            ApplyTemplatesSheetChildren(runtime, children.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(childPosition));
                        }
                    }
                    else {
                        if (((((1 << ((int)(context.NodeType)))
                                    & 395) 
                                    == 0))) {
                            output.WriteString(context.Value);
                        }
                    }
                    return;
                }
                System.Xml.Xsl.Runtime.XmlQueryRuntime tableRuntime = runtime;
                System.Xml.XPath.XPathNavigator tableContext = context;
                // The caller's nodes go into the first ConvertSheet slot. ApplyTemplatesSheetChildren passes an empty default in this
                // slot instead.
                nodeSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodeSequence, nodes);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence tableNodes = nodeSequence;
                // The number 1 is passed as a double atomic value, the same constant in ApplyTemplatesSheetWithRels and ApplyTemplatesSheetChildren.
                // Only ConvertSheet's first argument differs between the two methods.
                items1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items1, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence tableNumber = items1;
                items2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items2, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                ConvertSheet(tableRuntime, tableContext, tableNodes, tableNumber, items2);
                return;
            }
            System.Xml.Xsl.Runtime.XmlQueryRuntime sheetRuntime = runtime;
            System.Xml.XPath.XPathNavigator sheetContext = context;
            // The position is the caller's index among all of the parent's children, counting text
            // and comments, so it can exceed the number of elements. For children text, element,
            // text, element, the second element receives 4, not 2.
            double sheetPosition = position;
            items3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items3, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence sheetArg = items3;
            items4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items4, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
            WriteSheetTable(sheetRuntime, sheetContext, sheetPosition, sheetArg, items4);
            return;
        }
        // This is reached only for an element matching entry 382. It makes the same WriteSheetTable call as the
        // 383 branch, so a change to one usually belongs in both.
        System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime = runtime;
        System.Xml.XPath.XPathNavigator callContext = context;
        double callPosition = position;
        items5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items5, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
        System.Xml.Xsl.Runtime.XmlQueryItemSequence callArg = items5;
        items6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items6, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
        WriteSheetTable(callRuntime, callContext, callPosition, callArg, items6);
    }
    
    /// <summary>
    /// ApplyTemplatesSheetChildren is the default counterpart of ApplyTemplatesSheetWithRels. It routes the same three names to the same handlers,
    /// but ConvertSheet's first slot gets an empty-string default where ApplyTemplatesSheetWithRels passes its nodes. Children recurse
    /// into ApplyTemplatesSheetChildren, so defaults apply at every depth.
    /// </summary>
    private static void ApplyTemplatesSheetChildren(
                System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, 
                System.Xml.XPath.XPathNavigator context, 
                double position) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items1 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items2 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items4 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items6 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence items7 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        if (((context.NodeType != System.Xml.XPath.XPathNodeType.Element) 
                    || !runtime.IsQNameEqual(context, 382, 14))) {
            if (((context.NodeType != System.Xml.XPath.XPathNodeType.Element) 
                        || !runtime.IsQNameEqual(context, 383, 14))) {
                if (((context.NodeType != System.Xml.XPath.XPathNodeType.Element) 
                            || !runtime.IsQNameEqual(context, 235, 14))) {
                    int childPosition;
                    System.Xml.Xsl.Runtime.ContentIterator children = default(System.Xml.Xsl.Runtime.ContentIterator);
                    if (((((1 << ((int)(context.NodeType)))
                                & 508) 
                                == 0))) {
                        childPosition = 0;
                        children.Create(context);
                        for (; children.MoveNext(); ) {
                            childPosition = (childPosition + 1);
                            // The counter restarts at 0 for each parent, so positions are local to
                            // one parent's children and never carry over between subtrees.
                            ApplyTemplatesSheetChildren(runtime, children.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(childPosition));
                        }
                    }
                    else {
                        if (((((1 << ((int)(context.NodeType)))
                                    & 395) 
                                    == 0))) {
                            output.WriteString(context.Value);
                        }
                    }
                    return;
                }
                System.Xml.Xsl.Runtime.XmlQueryRuntime tableRuntime = runtime;
                System.Xml.XPath.XPathNavigator tableContext = context;
                // The ConvertSheet argument order here is empty default, 1, empty default. It must stay
                // aligned with ApplyTemplatesSheetWithRels's order of nodes, 1, empty default, because ConvertSheet reads its
                // arguments by position.
                items1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items1, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence tableArg = items1;
                items2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items2, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence tableNumber = items2;
                items3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items3, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                ConvertSheet(tableRuntime, tableContext, tableArg, tableNumber, items3);
                return;
            }
            System.Xml.Xsl.Runtime.XmlQueryRuntime sheetRuntime = runtime;
            System.Xml.XPath.XPathNavigator sheetContext = context;
            // As in ApplyTemplatesSheetWithRels, this forwards the caller's sibling position unchanged, so WriteSheetTable sees
            // positions counted across every child node, not just elements.
            double sheetPosition = position;
            items4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items4, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence sheetArg = items4;
            items5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items5, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
            WriteSheetTable(sheetRuntime, sheetContext, sheetPosition, sheetArg, items5);
            return;
        }
        System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime = runtime;
        System.Xml.XPath.XPathNavigator callContext = context;
        double callPosition = position;
        items6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items6, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
        System.Xml.Xsl.Runtime.XmlQueryItemSequence callArg = items6;
        items7 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items7, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
        WriteSheetTable(callRuntime, callContext, callPosition, callArg, items7);
    }
}
