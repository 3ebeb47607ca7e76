public static partial class SpreadsheetConverter2Odf {
    
    private static void ApplyTemplatesCell(
                System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, 
                System.Xml.XPath.XPathNavigator context, 
                double position, 
                System.Xml.XPath.XPathNavigator strings, 
                System.Xml.XPath.XPathNavigator rowNumber, 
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
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence stringsSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence rowNumberSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence5 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        // This matches an e:c element (local name and namespace at indexes 190 and 14 of the name
        // table). Any other node, including a non-element with the same name, falls through to the
        // built-in walk below.
        if (((context.NodeType == System.Xml.XPath.XPathNodeType.Element) 
                    && runtime.IsQNameEqual(context, 190, 14))) {
            // CreateOrReuse wraps the navigator as a one-node sequence. stringsSequence starts out null,
            // so a new sequence is created on every call.
            stringsSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(stringsSequence, strings);
            rowNumberSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(rowNumberSequence, rowNumber);
            sequence3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence3, nodes3);
            sequence4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence4, nodes4);
            sequence5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence5, nodes5);
            string emptyText = "";
            sequence6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence6, nodes6);
            sequence7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence7, nodes7);
            sequence8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence8, nodes8);
            // The ninth WriteTableCell argument is a fixed empty string in both ApplyTemplatesCell and ApplyTemplatesCellChildren. Only the other
            // eight arguments come from the caller, so keep their slot order the same in both
            // methods.
            WriteTableCell(runtime, context, position, stringsSequence, rowNumberSequence, sequence3, sequence4, sequence5, emptyText, sequence6, sequence7, sequence8);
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
            // Each default is built as its own one-item sequence, so the eight arguments are
            // distinct objects even though they hold equal values.
            items1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items1, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            items2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items2, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            items3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            items4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items4, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            items5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items5, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            string emptyText = "";
            items6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items6, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            items7 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items7, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            items8 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items8, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            WriteTableCell(runtime, context, position, items1, items2, items3, items4, items5, emptyText, items6, items7, items8);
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
    /// ApplyTemplatesSheetData is the two-argument variant for e:sheetData elements, and it forwards
    /// the caller's strings and columns to WriteTableRows. No position is tracked here, so WriteTableRows never receives one. Children are
    /// walked through ApplyTemplatesSheetDataChildren with empty defaults.
    /// </summary>
    private static void ApplyTemplatesSheetData(
                System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, 
                System.Xml.XPath.XPathNavigator context, 
                System.Xml.XPath.XPathNavigator strings, 
                System.Xml.XPath.XPathNavigator columns) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence stringsSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence columnsSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        if (((context.NodeType == System.Xml.XPath.XPathNodeType.Element) 
                    && runtime.IsQNameEqual(context, 33, 14))) {
            stringsSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(stringsSequence, strings);
            columnsSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(columnsSequence, columns);
            WriteTableRows(runtime, context, stringsSequence, columnsSequence);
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
            items1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items1, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            items2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items2, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            WriteTableRows(runtime, context, items1, items2);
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
    /// ApplyTemplatesDrawing is the same shape as ApplyTemplatesSheetData, but for e:drawing, and it hands off to WriteChartFrames. Only the
    /// context node receives the caller's objects and sheetRels, and children go through ApplyTemplatesDrawingChildren.
    /// </summary>
    private static void ApplyTemplatesDrawing(
                System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, 
                System.Xml.XPath.XPathNavigator context, 
                System.Xml.XPath.XPathNavigator objects, 
                System.Xml.XPath.XPathNavigator sheetRels) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence objectsSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sheetRelsSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        if (((context.NodeType == System.Xml.XPath.XPathNodeType.Element) 
                    && runtime.IsQNameEqual(context, 41, 14))) {
            objectsSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(objectsSequence, objects);
            sheetRelsSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sheetRelsSequence, sheetRels);
            WriteChartFrames(runtime, context, objectsSequence, sheetRelsSequence);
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
            items1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items1, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            items2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items2, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            WriteChartFrames(runtime, context, items1, items2);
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
    /// ApplyTemplatesSheetWithRels routes three named elements. e:worksheet and e:chartsheet both go to WriteSheetTable with the caller's position
    /// and two empty defaults. e:sheet goes to ConvertSheet with the caller's rels, the number 1 and an
    /// empty default. Other Root and Element nodes walk their children through ApplyTemplatesSheetChildren, so the caller's
    /// rels are used only for the context node itself.
    /// </summary>
    private static void ApplyTemplatesSheetWithRels(
                System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, 
                System.Xml.XPath.XPathNavigator context, 
                double position, 
                System.Xml.XPath.XPathNavigator rels) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence relsSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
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
                // The caller's rels go into the first ConvertSheet slot. ApplyTemplatesSheetChildren passes an empty default in this
                // slot instead.
                relsSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(relsSequence, rels);
                // The number 1 is passed as a double atomic value, the same constant in ApplyTemplatesSheetWithRels and ApplyTemplatesSheetChildren.
                // Only ConvertSheet's first argument differs between the two methods.
                items1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items1, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime));
                items2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items2, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                ConvertSheet(runtime, context, relsSequence, items1, items2);
                return;
            }
            items3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            items4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items4, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            // The position is the caller's index among all of the parent's children, counting text
            // and comments, so it can exceed the number of elements. For children text, element,
            // text, element, the second element receives 4, not 2.
            WriteSheetTable(runtime, context, position, items3, items4);
            return;
        }
        // This is reached only for an e:worksheet element. It makes the same WriteSheetTable call as the
        // e:chartsheet branch, so a change to one usually belongs in both.
        items5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items5, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        items6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items6, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        WriteSheetTable(runtime, context, position, items5, items6);
    }
    
    /// <summary>
    /// ApplyTemplatesSheetChildren is the default counterpart of ApplyTemplatesSheetWithRels. It routes the same three names to the same handlers,
    /// but ConvertSheet's first slot gets an empty-string default where ApplyTemplatesSheetWithRels passes its rels. Children recurse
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
                // The ConvertSheet argument order here is empty default, 1, empty default. It must stay
                // aligned with ApplyTemplatesSheetWithRels's order of rels, 1, empty default, because ConvertSheet reads its
                // arguments by position.
                items1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items1, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                items2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items2, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime));
                items3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items3, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
                ConvertSheet(runtime, context, items1, items2, items3);
                return;
            }
            items4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items4, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            items5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items5, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            // As in ApplyTemplatesSheetWithRels, this forwards the caller's sibling position unchanged, so WriteSheetTable sees
            // positions counted across every child node, not just elements.
            WriteSheetTable(runtime, context, position, items4, items5);
            return;
        }
        items6 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items6, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        items7 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(items7, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
        WriteSheetTable(runtime, context, position, items6, items7);
    }
}
