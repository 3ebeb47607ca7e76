public static partial class SpreadsheetConverter2Oox {

    /// <summary>
    /// Handles one node of the source tree. Paragraph elements whose attribute equals "table-cell"
    /// go to the xf writer WriteCellXf, other matching paragraphs go to WriteCellXf too, and every
    /// other node follows XSLT's built-in rules. The parameter i is the node's 1-based position
    /// among its parent's children, counted by the caller.
    /// </summary>
    private static void ApplyTemplatesContentCellXfsChildren(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator, double i) {
        System.Xml.XPath.XPathNavigator v4 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v5 = null;
        System.Xml.XPath.XPathNavigator v6 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v8 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v10 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v12 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v14 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v15 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v16 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v17 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v18 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v20 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v22 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v24 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v26 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v28 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v30 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v32 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v34 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v36 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v38 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v40 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v42 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v44 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v47 = null;
        System.Xml.Xsl.Runtime.ElementContentIterator v48 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v49 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v50 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v51 = null;
        System.Xml.Xsl.Runtime.ElementContentIterator v52 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v53 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v54 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v55 = null;
        System.Xml.Xsl.Runtime.ElementContentIterator v56 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v59 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v60 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v61 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v62 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v63 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v64 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v67 = null;
        System.Xml.Xsl.Runtime.ElementContentIterator v68 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ContentIterator v69 = default(System.Xml.Xsl.Runtime.ContentIterator);
        // Output is read once so the default branch can write text without fetching it again.
        System.Xml.Xsl.Runtime.XmlQueryOutput v70 = runtime.Output;
        int v71;
        // Only element nodes can take one of the named branches. Every other node type gets -1 and
        // falls to the built-in rules in the default branch.
        if (navigator.NodeType == System.Xml.XPath.XPathNodeType.Element) {
            if (runtime.IsQNameEqual(navigator, 17, 6)) {
                // A separate navigator is moved to the attribute so that navigator itself stays on
                // the element. Later steps still pass it to the property writers and iterate its
                // children.
                v4 = SyncToNavigator(v4, navigator);
                // Selector 3 wins when the attribute exists and equals "table-cell" exactly. The
                // comparison is ordinal and case-sensitive, so "Table-Cell" does not match.
                if (v4.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(v4.Value, "table-cell")) {
                    v71 = 3;
                }
                else {
                    v6 = SyncToNavigator(v6, navigator);
                    if (v6.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(v6.Value, "table-cell")) {
                        v71 = 1;
                    }
                    else {
                        v71 = -1;
                    }
                }
            }
            else {
                // An element with the other qualified name gets selector 2. That case writes
                // nothing and does not visit the element's children, so its whole subtree is
                // dropped from the output.
                v71 = !runtime.IsQNameEqual(navigator, 221, 22) ? -1 : 2;
            }
        }
        else {
            v71 = -1;
        }
        switch (v71) {
        case 0: {
            break;
        }
        case 1: {
            System.Xml.Xsl.Runtime.XmlQueryRuntime v72 = runtime;
            System.Xml.XPath.XPathNavigator v73 = navigator;
            double v74 = i;
            // Each optional parameter of the property writer is passed as a new one-item sequence.
            // Each call gets its own sequence, so a callee that keeps one does not see it change.
            v5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v5, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v75 = v5;
            v8 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v8, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v76 = v8;
            v10 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v10, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v77 = v10;
            v12 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v12, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v78 = v12;
            v14 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v14, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v79 = v14;
            v15 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v15, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v80 = v15;
            v16 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v16, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v81 = v16;
            v17 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v17, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v82 = v17;
            v59 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v59, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v83 = v59;
            v60 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v60, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v84 = v60;
            v61 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v61, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v85 = v61;
            v62 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v62, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v86 = v62;
            v63 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v63, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v87 = v63;
            v64 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v64, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v88 = v64;
            // The matching children of the element are cloned into a node sequence. Cloning keeps
            // each item fixed while the iterator moves on. If there are no matches, the sequence
            // is empty.
            v67 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v67);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v91 = v67;
            v68.Create(navigator, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
            while (v68.MoveNext()) {
                // The loop adds a clone instead of v68.Current, because the iterator reuses its
                // current navigator on each step.
                v91.AddClone(v68.Current);
                v91 = v67;
            }
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v92 = v67;
            v49 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v49, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v93 = v49;
            v50 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v50, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v94 = v50;
            // A second, separate copy of the same children is built. It fills the final parameter,
            // while the first copy fills an earlier position, so the two slots never share one
            // sequence object.
            v51 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v51);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v95 = v51;
            v52.Create(navigator, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
            while (v52.MoveNext()) {
                v95.AddClone(v52.Current);
                v95 = v51;
            }
            // The argument order must match WriteCellXf exactly. Both the positional
            // sequences and the two child copies line up by position, not by name.
            WriteCellXf(v72, v73, v74, v75, v76, v77, v78, v79, v80, v81, v82, v83, v84, v85, v86, v87, v88, v92, v93, v94, v51);
            // The property writer takes over the whole element, so its children are not visited
            // here.
            return;
        }
        case 2: {
            break;
        }
        case 3: {
            System.Xml.Xsl.Runtime.XmlQueryRuntime v96 = runtime;
            System.Xml.XPath.XPathNavigator v97 = navigator;
            double v98 = i;
            v18 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v18, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v99 = v18;
            v20 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v20, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v100 = v20;
            v22 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v22, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v101 = v22;
            v24 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v24, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v102 = v24;
            v26 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v26, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v103 = v26;
            v28 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v28, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v104 = v28;
            v30 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v30, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v105 = v30;
            v32 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v32, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v106 = v32;
            v34 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v34, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v107 = v34;
            v36 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v36, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v108 = v36;
            v38 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v38, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v109 = v38;
            v40 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v40, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v110 = v40;
            v42 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v42, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v111 = v42;
            v44 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v44, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v112 = v44;
            // Same child collection as in the paragraph case, built with the same names and also
            // built twice, this time for WriteCellXf.
            v47 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v47);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v114 = v47;
            v48.Create(navigator, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
            while (v48.MoveNext()) {
                v114.AddClone(v48.Current);
                v114 = v47;
            }
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v116 = v47;
            v53 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v53, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v117 = v53;
            v54 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v54, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v118 = v54;
            v55 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v55);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v119 = v55;
            v56.Create(navigator, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
            while (v56.MoveNext()) {
                v119.AddClone(v56.Current);
                v119 = v55;
            }
            // The argument order must match WriteCellXf. The method returns afterwards, so
            // the cell's children are handled only by that routine.
            WriteCellXf(v96, v97, v98, v99, v100, v101, v102, v103, v104, v105, v106, v107, v108, v109, v110, v111, v112, v116, v117, v118, v55);
            return;
        }
        default: {
            // 508 sets bits 2 to 8 of XPathNodeType, that is Attribute through Comment. The test
            // is zero only for Root (0) and Element (1). Those are the node kinds that have
            // children to walk.
            if ((1 << (int) navigator.NodeType & 508) == 0) {
                // The counter starts at 0 and is raised before each call, so the first child gets
                // position 1.0, the second 2.0, and so on. This matches XPath position(). A node
                // with no children makes no calls.
                int v115 = 0;
                v69.Create(navigator);
                while (v69.MoveNext()) {
                    v115++;
                    // Recursion depth follows the document's nesting depth. Each child is
                    // classified again from scratch, so a paragraph nested at any depth is still
                    // found.
                    ApplyTemplatesContentCellXfsChildren(runtime, v69.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(v115));
                }
            }
            else {
                // 395 sets bits 0, 1, 3, 7 and 8, that is Root, Element, Namespace,
                // ProcessingInstruction and Comment. Those kinds write nothing. Text, whitespace,
                // significant whitespace and attribute nodes that reach here are copied as text.
                if ((1 << (int) navigator.NodeType & 395) == 0) {
                    v70.WriteString(navigator.Value);
                }
            }
            break;
        }
        }
    }


    /// <summary>
    /// Works like ApplyTemplatesContentCellXfsChildren, but it passes the thirteen supplied navigators into the
    /// property writers in place of some of the empty defaults. Each navigator becomes a one-node
    /// sequence.
    /// </summary>
    private static void ApplyTemplatesContentCellXfs(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator, double i, System.Xml.XPath.XPathNavigator v1, System.Xml.XPath.XPathNavigator v2, System.Xml.XPath.XPathNavigator v3, System.Xml.XPath.XPathNavigator v4, System.Xml.XPath.XPathNavigator v5, System.Xml.XPath.XPathNavigator v6, System.Xml.XPath.XPathNavigator v7, System.Xml.XPath.XPathNavigator v8, System.Xml.XPath.XPathNavigator v9, System.Xml.XPath.XPathNavigator v10, System.Xml.XPath.XPathNavigator v11, System.Xml.XPath.XPathNavigator v12, System.Xml.XPath.XPathNavigator v13) {
        System.Xml.XPath.XPathNavigator v17 = null;
        System.Xml.XPath.XPathNavigator v18 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v19 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v20 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v21 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v22 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v23 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v24 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v25 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v26 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v27 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v28 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v29 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v30 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v31 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v32 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v33 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v34 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v35 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v36 = null;
        System.Xml.Xsl.Runtime.ElementContentIterator v37 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v39 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v40 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v41 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v42 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v43 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v44 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v45 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v46 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v47 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v48 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v49 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v50 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v51 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v52 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v53 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v56 = null;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence v57 = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence v58 = null;
        System.Xml.Xsl.Runtime.ElementContentIterator v59 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ContentIterator v61 = default(System.Xml.Xsl.Runtime.ContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryOutput v38 = runtime.Output;
        int v62;
        // The classification here is the same as in ApplyTemplatesContentCellXfsChildren. Both methods must sort nodes
        // the same way, so a change to one test belongs in both.
        if (navigator.NodeType == System.Xml.XPath.XPathNodeType.Element) {
            if (runtime.IsQNameEqual(navigator, 17, 6)) {
                v17 = SyncToNavigator(v17, navigator);
                if (v17.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(v17.Value, "table-cell")) {
                    v62 = 3;
                }
                else {
                    v18 = SyncToNavigator(v18, navigator);
                    if (v18.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6)) && string.Equals(v18.Value, "table-cell")) {
                        v62 = 1;
                    }
                    else {
                        v62 = -1;
                    }
                }
            }
            else {
                v62 = !runtime.IsQNameEqual(navigator, 221, 22) ? -1 : 2;
            }
        }
        else {
            v62 = -1;
        }
        switch (v62) {
        case 0: {
            break;
        }
        case 1: {
            System.Xml.Xsl.Runtime.XmlQueryRuntime v63 = runtime;
            System.Xml.XPath.XPathNavigator v64 = navigator;
            double v65 = i;
            // v1 to v9 fill the fourth through twelfth argument positions of the writer. Two
            // positional defaults follow, then v10 to v13. Moving any of these shifts every later
            // argument.
            v19 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v19, v1);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v66 = v19;
            v20 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v20, v2);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v67 = v20;
            v21 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v21, v3);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v68 = v21;
            v22 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v22, v4);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v69 = v22;
            v23 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v23, v5);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v70 = v23;
            v24 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v24, v6);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v71 = v24;
            v25 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v25, v7);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v72 = v25;
            v26 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v26, v8);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v73 = v26;
            v27 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v27, v9);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v74 = v27;
            // These two positions have no matching navigator parameter, so they get the same
            // one-item defaults that ApplyTemplatesContentCellXfsChildren uses.
            v28 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v28, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v75 = v28;
            v29 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v29, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v76 = v29;
            v30 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v30, v10);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v77 = v30;
            v31 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v31, v11);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v78 = v31;
            v32 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v32, v12);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v79 = v32;
            v33 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v33, v13);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v80 = v33;
            v34 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v34, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v81 = v34;
            v35 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v35, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v82 = v35;
            // Only one copy of the child elements is built here. The last argument receives it,
            // and the two positions before it take defaults.
            v36 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v36);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v83 = v36;
            v37.Create(navigator, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
            while (v37.MoveNext()) {
                v83.AddClone(v37.Current);
                v83 = v36;
            }
            WriteCellXf(v63, v64, v65, v66, v67, v68, v69, v70, v71, v72, v73, v74, v75, v76, v77, v78, v79, v80, v81, v82, v36);
            return;
        }
        case 2: {
            break;
        }
        case 3: {
            System.Xml.Xsl.Runtime.XmlQueryRuntime v84 = runtime;
            System.Xml.XPath.XPathNavigator v85 = navigator;
            double v86 = i;
            // The cell case maps v1 to v13 into the same argument positions as the paragraph case
            // above, so the two mappings stay parallel.
            v39 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v39, v1);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v87 = v39;
            v40 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v40, v2);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v88 = v40;
            v41 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v41, v3);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v89 = v41;
            v42 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v42, v4);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v90 = v42;
            v43 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v43, v5);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v91 = v43;
            v44 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v44, v6);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v92 = v44;
            v45 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v45, v7);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v93 = v45;
            v46 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v46, v8);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v94 = v46;
            v47 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v47, v9);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v95 = v47;
            v48 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v48, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v96 = v48;
            v49 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v49, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v97 = v49;
            v50 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v50, v10);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v98 = v50;
            v51 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v51, v11);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v99 = v51;
            v52 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v52, v12);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v100 = v52;
            v53 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v53, v13);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v101 = v53;
            v56 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v56, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v104 = v56;
            v57 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(v57, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence v105 = v57;
            v58 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(v58);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence v106 = v58;
            v59.Create(navigator, runtime.GetAtomizedName(374), runtime.GetAtomizedName(290));
            while (v59.MoveNext()) {
                v106.AddClone(v59.Current);
                v106 = v58;
            }
            WriteCellXf(v84, v85, v86, v87, v88, v89, v90, v91, v92, v93, v94, v95, v96, v97, v98, v99, v100, v101, v104, v105, v58);
            return;
        }
        default: {
            // The rule for Root and Element is the same as in ApplyTemplatesContentCellXfsChildren.
            if ((1 << (int) navigator.NodeType & 508) == 0) {
                int v107 = 0;
                v61.Create(navigator);
                while (v61.MoveNext()) {
                    v107++;
                    // Children are passed to ApplyTemplatesContentCellXfsChildren, not to this method. The supplied
                    // navigators v1 to v13 therefore apply only to the node given here, and any
                    // descendant paragraph or cell gets the defaults.
                    ApplyTemplatesContentCellXfsChildren(runtime, v61.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(v107));
                }
            }
            else {
                // The rule for which node types are written as text is the same as in
                // ApplyTemplatesContentCellXfsChildren.
                if ((1 << (int) navigator.NodeType & 395) == 0) {
                    v38.WriteStringUnchecked(navigator.Value);
                }
            }
            break;
        }
        }
    }
}
