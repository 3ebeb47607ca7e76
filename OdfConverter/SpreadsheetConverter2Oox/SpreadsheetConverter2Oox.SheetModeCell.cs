#pragma warning disable 1591

    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Collections;
    using System.Collections.Generic;
    
    
    public static partial class SpreadsheetConverter2Oox {
        
        /// <summary>
        /// Dispatches the current node to the conversion template that matches its element name,
        /// like an apply-templates call in a single mode. Five element names, all in the namespace
        /// at name-table index 10, each go to their own template along with the caller's settings.
        /// Every other node falls to the built-in rules in the default branch. The settings are
        /// forwarded unchanged and never altered here. Each branch returns right after its call, so
        /// at most one template runs per node.
        /// </summary>
        private static void ApplyTemplatesSheetWithCellParams(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator o, IList<XPathItem> vs, IList<XPathItem> ps, XPathNavigator dt, XPathNavigator ni, XPathNavigator oi, IList<XPathItem> os, XPathNavigator pn, XPathNavigator po, XPathNavigator pp, XPathNavigator pq, XPathNavigator pr, XPathNavigator ps_, XPathNavigator pt, XPathNavigator pu) {
            // Only the default branch writes to the output directly.
            XmlQueryOutput output = runtime.Output;
            // Each holder serves one argument of one branch. All of them start null on every call,
            // so no sequence built for an earlier node carries over to this one.
            XmlQueryNodeSequence _cachedNode0 = null;
            XmlQueryItemSequence _cachedItem0 = null;
            XmlQueryItemSequence _cachedItem1 = null;
            XmlQueryNodeSequence _cachedNode1 = null;
            XmlQueryNodeSequence _cachedNode2 = null;
            XmlQueryNodeSequence _cachedNode3 = null;
            XmlQueryItemSequence _cachedItem2 = null;
            XmlQueryItemSequence _cachedItem3 = null;
            XmlQueryItemSequence _cachedItem4 = null;
            XmlQueryNodeSequence _cachedNode4 = null;
            XmlQueryNodeSequence _cachedNode5 = null;
            XmlQueryNodeSequence _cachedNode6 = null;
            XmlQueryNodeSequence _cachedNode7 = null;
            XmlQueryNodeSequence _cachedNode8 = null;
            XmlQueryNodeSequence _cachedNode9 = null;
            XmlQueryNodeSequence _cachedNode10 = null;
            XmlQueryNodeSequence _cachedNode11 = null;
            XmlQueryNodeSequence _cachedNode12 = null;
            XmlQueryNodeSequence _cachedNode13 = null;
            XmlQueryItemSequence _cachedItem5 = null;
            XmlQueryItemSequence _cachedItem6 = null;
            XmlQueryItemSequence _cachedItem7 = null;
            XmlQueryNodeSequence _cachedNode14 = null;
            XmlQueryNodeSequence _cachedNode15 = null;
            XmlQueryNodeSequence _cachedNode16 = null;
            XmlQueryNodeSequence _cachedNode17 = null;
            XmlQueryNodeSequence _cachedNode18 = null;
            XmlQueryNodeSequence _cachedNode19 = null;
            XmlQueryNodeSequence _cachedNode20 = null;
            XmlQueryNodeSequence _cachedNode21 = null;
            XmlQueryNodeSequence _cachedNode22 = null;
            XmlQueryNodeSequence _cachedNode23 = null;
            XmlQueryNodeSequence _cachedNode24 = null;
            XmlQueryNodeSequence _cachedNode25 = null;
            XmlQueryNodeSequence _cachedNode26 = null;
            XmlQueryNodeSequence _cachedNode27 = null;
            XmlQueryNodeSequence _cachedNode28 = null;
            XmlQueryNodeSequence _cachedNode29 = null;
            XmlQueryNodeSequence _cachedNode30 = null;
            XmlQueryNodeSequence _cachedNode31 = null;
            XmlQueryNodeSequence _cachedNode32 = null;
            XmlQueryNodeSequence _cachedNode33 = null;
            XmlQueryNodeSequence _cachedNode34 = null;
            XmlQueryNodeSequence _cachedNode35 = null;
            XmlQueryNodeSequence _cachedNode36 = null;
            XmlQueryNodeSequence _cachedNode37 = null;
            XmlQueryNodeSequence _cachedNode38 = null;
            XmlQueryNodeSequence _cachedNode39 = null;
            XmlQueryNodeSequence _cachedNode40 = null;
            XmlQueryNodeSequence _cachedNode41 = null;
            XmlQueryNodeSequence _cachedNode42 = null;
            XmlQueryNodeSequence _cachedNode43 = null;
            XmlQueryNodeSequence _cachedNode44 = null;
            XmlQueryNodeSequence _cachedNode45 = null;
            XmlQueryItemSequence _cachedItem8 = null;
            XmlQueryItemSequence _cachedItem9 = null;
            XmlQueryItemSequence _cachedItem10 = null;
            XmlQueryItemSequence _cachedItem11 = null;
            XmlQueryNodeSequence _cachedNode46 = null;
            XmlQueryNodeSequence _cachedNode47 = null;
            XmlQueryNodeSequence _cachedNode48 = null;
            XmlQueryItemSequence _cachedItem12 = null;
            XmlQueryItemSequence _cachedItem13 = null;
            XmlQueryItemSequence _cachedItem14 = null;
            XmlQueryNodeSequence _cachedNode49 = null;
            XmlQueryNodeSequence _cachedNode50 = null;
            XmlQueryNodeSequence _cachedNode51 = null;
            XmlQueryNodeSequence _cachedNode52 = null;
            XmlQueryNodeSequence _cachedNode53 = null;
            XmlQueryNodeSequence _cachedNode54 = null;
            XmlQueryNodeSequence _cachedNode55 = null;
            XmlQueryNodeSequence _cachedNode56 = null;
            XmlQueryNodeSequence _cachedNode57 = null;
            XmlQueryItemSequence _cachedItem15 = null;
            XmlQueryItemSequence _cachedItem16 = null;
            XmlQueryNodeSequence _cachedNode58 = null;
            XmlQueryNodeSequence _cachedNode59 = null;
            XmlQueryNodeSequence _cachedNode60 = null;
            XmlQueryNodeSequence _cachedNode61 = null;
            XmlQueryNodeSequence _cachedNode62 = null;
            XmlQueryNodeSequence _cachedNode63 = null;
            XmlQueryNodeSequence _cachedNode64 = null;
            XmlQueryNodeSequence _cachedNode65 = null;
            XmlQueryNodeSequence _cachedNode66 = null;
            XmlQueryNodeSequence _cachedNode67 = null;
            XmlQueryNodeSequence _cachedNode68 = null;
            XmlQueryNodeSequence _cachedNode69 = null;
            XmlQueryNodeSequence _cachedNode70 = null;
            XmlQueryNodeSequence _cachedNode71 = null;
            XmlQueryNodeSequence _cachedNode72 = null;
            XmlQueryNodeSequence _cachedNode73 = null;
            XmlQueryNodeSequence _cachedNode74 = null;
            XmlQueryNodeSequence _cachedNode75 = null;
            XmlQueryNodeSequence _cachedNode76 = null;
            XmlQueryNodeSequence _cachedNode77 = null;
            XmlQueryNodeSequence _cachedNode78 = null;
            XmlQueryNodeSequence _cachedNode79 = null;
            XmlQueryNodeSequence _cachedNode80 = null;
            XmlQueryNodeSequence _cachedNode81 = null;
            XmlQueryNodeSequence _cachedNode82 = null;
            XmlQueryNodeSequence _cachedNode83 = null;
            XmlQueryNodeSequence _cachedNode84 = null;
            XmlQueryNodeSequence _cachedNode85 = null;
            XmlQueryNodeSequence _cachedNode86 = null;
            XmlQueryNodeSequence _cachedNode87 = null;
            XmlQueryNodeSequence _cachedNode88 = null;
            XmlQueryNodeSequence _cachedNode89 = null;
            XmlQueryNodeSequence _cachedNode90 = null;
            XmlQueryNodeSequence _cachedNode91 = null;
            XmlQueryNodeSequence _cachedNode92 = null;
            XmlQueryNodeSequence _cachedNode93 = null;
            XmlQueryNodeSequence _cachedNode94 = null;
            XmlQueryNodeSequence _cachedNode95 = null;
            XmlQueryNodeSequence _cachedNode96 = null;
            XmlQueryNodeSequence _cachedNode97 = null;
            XmlQueryNodeSequence _cachedNode98 = null;
            XmlQueryNodeSequence _cachedNode99 = null;
            XmlQueryNodeSequence _cachedNode100 = null;
            XmlQueryNodeSequence _cachedNode101 = null;
            XmlQueryNodeSequence _cachedNode102 = null;
            XmlQueryNodeSequence _cachedNode103 = null;
            XmlQueryNodeSequence _cachedNode104 = null;
            XmlQueryNodeSequence _cachedNode105 = null;
            XmlQueryNodeSequence _cachedNode106 = null;
            XmlQueryNodeSequence _cachedNode107 = null;
            XmlQueryNodeSequence _cachedNode108 = null;
            XmlQueryNodeSequence _cachedNode109 = null;
            XmlQueryNodeSequence _cachedNode110 = null;
            XmlQueryNodeSequence _cachedNode111 = null;
            XmlQueryNodeSequence _cachedNode112 = null;
            XmlQueryNodeSequence _cachedNode113 = null;
            XmlQueryNodeSequence _cachedNode114 = null;
            // default(...) is only usable here because ContentIterator is a value type. Create
            // must run before MoveNext, so the iterator stays unusable outside the default branch.
            ContentIterator _cachedIter0 = default(ContentIterator);
            // Non-elements map to -1 before any name test, so the root, text and attributes never
            // reach a template from here. IsQNameEqual compares local name and namespace by their
            // name-table indices, so the match is on the expanded name and not the prefix. The
            // five local-name indices differ, so at most one test can succeed, and their order
            // only changes how many comparisons run. Local-name index 11 gives 4, 19 gives 12, 77
            // gives 11, 44 gives 10 and 134 gives 9. Any other element gives -1 and takes the
            // default branch.
            switch (current.NodeType != XPathNodeType.Element ? -1 : runtime.IsQNameEqual(current, 11, 10) ? 4 : runtime.IsQNameEqual(current, 19, 10) ? 12 : runtime.IsQNameEqual(current, 77, 10) ? 11 : runtime.IsQNameEqual(current, 44, 10) ? 10 : runtime.IsQNameEqual(current, 134, 10) ? 9 : -1) {
                case 0:
                {
                    XmlQueryRuntime _cachedRuntime0 = runtime;
                    XPathNavigator _cachedNavigator0 = current;
                    _cachedNode0 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode0, o);
                    XmlQueryNodeSequence n_o = _cachedNode0;
                    _cachedItem0 = XmlQueryItemSequence.CreateOrReuse(_cachedItem0, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence _n = _cachedItem0;
                    SpreadsheetConverter2Oox.SkipSheetColumnLowPrecedence(_cachedRuntime0, _cachedNavigator0, n_o, _n);
                    return;
                }
                case 1:
                {
                    XmlQueryRuntime _cachedRuntime1 = runtime;
                    XPathNavigator _cachedNavigator1 = current;
                    IList<XPathItem> _vs2 = vs;
                    IList<XPathItem> _ps2 = ps;
                    _cachedItem1 = XmlQueryItemSequence.CreateOrReuse(_cachedItem1, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence _lhs1 = _cachedItem1;
                    _cachedNode1 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode1, dt);
                    XmlQueryNodeSequence _lhs2 = _cachedNode1;
                    _cachedNode2 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode2, ni);
                    XmlQueryNodeSequence _lhs3 = _cachedNode2;
                    _cachedNode3 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode3, oi);
                    XmlQueryNodeSequence _lhs4 = _cachedNode3;
                    _cachedItem2 = XmlQueryItemSequence.CreateOrReuse(_cachedItem2, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence _lhs5 = _cachedItem2;
                    _cachedItem3 = XmlQueryItemSequence.CreateOrReuse(_cachedItem3, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence _lhs6 = _cachedItem3;
                    IList<XPathItem> _os7 = os;
                    _cachedItem4 = XmlQueryItemSequence.CreateOrReuse(_cachedItem4, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence _lhs7 = _cachedItem4;
                    _cachedNode4 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode4, pn);
                    XmlQueryNodeSequence _lhs8 = _cachedNode4;
                    _cachedNode5 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode5, po);
                    XmlQueryNodeSequence _lhs9 = _cachedNode5;
                    _cachedNode6 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode6, pp);
                    XmlQueryNodeSequence _lhs10 = _cachedNode6;
                    _cachedNode7 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode7, pq);
                    XmlQueryNodeSequence _lhs11 = _cachedNode7;
                    _cachedNode8 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode8, pr);
                    XmlQueryNodeSequence _lhs12 = _cachedNode8;
                    _cachedNode9 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode9, ps_);
                    XmlQueryNodeSequence _lhs13 = _cachedNode9;
                    _cachedNode10 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode10, pt);
                    XmlQueryNodeSequence _lhs14 = _cachedNode10;
                    _cachedNode11 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode11, pu);
                    SpreadsheetConverter2Oox.ConvertRowLowPrecedence(_cachedRuntime1, _cachedNavigator1, _vs2, _ps2, _lhs1, _lhs2, _lhs3, _lhs4, _lhs5, _lhs6, _os7, _lhs7, _lhs8, _lhs9, _lhs10, _lhs11, _lhs12, _lhs13, _lhs14, _cachedNode11);
                    return;
                }
                case 2:
                {
                    XmlQueryRuntime _cachedRuntime2 = runtime;
                    XPathNavigator _cachedNavigator2 = current;
                    _cachedNode12 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode12, o);
                    XmlQueryNodeSequence _lhs15 = _cachedNode12;
                    IList<XPathItem> _vs3 = vs;
                    IList<XPathItem> _ps3 = ps;
                    _cachedNode13 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode13, dt);
                    XmlQueryNodeSequence _lhs16 = _cachedNode13;
                    _cachedNode14 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode14, ni);
                    XmlQueryNodeSequence _lhs17 = _cachedNode14;
                    _cachedNode15 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode15, oi);
                    XmlQueryNodeSequence _lhs18 = _cachedNode15;
                    _cachedNode16 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode16, pn);
                    XmlQueryNodeSequence _lhs19 = _cachedNode16;
                    _cachedNode17 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode17, po);
                    XmlQueryNodeSequence _lhs20 = _cachedNode17;
                    _cachedNode18 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode18, pp);
                    XmlQueryNodeSequence _lhs21 = _cachedNode18;
                    _cachedNode19 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode19, pq);
                    XmlQueryNodeSequence _lhs22 = _cachedNode19;
                    _cachedNode20 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode20, pr);
                    XmlQueryNodeSequence _lhs23 = _cachedNode20;
                    _cachedNode21 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode21, ps_);
                    XmlQueryNodeSequence _lhs24 = _cachedNode21;
                    _cachedNode22 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode22, pt);
                    XmlQueryNodeSequence _lhs25 = _cachedNode22;
                    _cachedNode23 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode23, pu);
                    SpreadsheetConverter2Oox.ConvertCellLowPrecedence(_cachedRuntime2, _cachedNavigator2, _lhs15, _vs3, _ps3, _lhs16, _lhs17, _lhs18, _lhs19, _lhs20, _lhs21, _lhs22, _lhs23, _lhs24, _lhs25, _cachedNode23);
                    return;
                }
                case 3:
                {
                    XmlQueryRuntime _cachedRuntime3 = runtime;
                    XPathNavigator _cachedNavigator3 = current;
                    _cachedNode24 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode24, o);
                    XmlQueryNodeSequence _lhs26 = _cachedNode24;
                    IList<XPathItem> _vs4 = vs;
                    IList<XPathItem> _ps4 = ps;
                    _cachedNode25 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode25, dt);
                    XmlQueryNodeSequence _lhs27 = _cachedNode25;
                    _cachedNode26 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode26, ni);
                    XmlQueryNodeSequence _lhs28 = _cachedNode26;
                    _cachedNode27 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode27, oi);
                    XmlQueryNodeSequence _lhs29 = _cachedNode27;
                    _cachedNode28 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode28, pn);
                    XmlQueryNodeSequence _lhs30 = _cachedNode28;
                    _cachedNode29 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode29, po);
                    XmlQueryNodeSequence _lhs31 = _cachedNode29;
                    _cachedNode30 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode30, pp);
                    XmlQueryNodeSequence _lhs32 = _cachedNode30;
                    _cachedNode31 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode31, pq);
                    XmlQueryNodeSequence _lhs33 = _cachedNode31;
                    _cachedNode32 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode32, pr);
                    XmlQueryNodeSequence _lhs34 = _cachedNode32;
                    _cachedNode33 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode33, ps_);
                    XmlQueryNodeSequence _lhs35 = _cachedNode33;
                    _cachedNode34 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode34, pt);
                    XmlQueryNodeSequence _lhs36 = _cachedNode34;
                    _cachedNode35 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode35, pu);
                    SpreadsheetConverter2Oox.ConvertCellLowPrecedence(_cachedRuntime3, _cachedNavigator3, _lhs26, _vs4, _ps4, _lhs27, _lhs28, _lhs29, _lhs30, _lhs31, _lhs32, _lhs33, _lhs34, _lhs35, _lhs36, _cachedNode35);
                    return;
                }
                // Element with local-name index 11.
                case 4:
                {
                    XmlQueryRuntime _cachedRuntime4 = runtime;
                    XPathNavigator _cachedNavigator4 = current;
                    // This template takes a shorter list. o, vs, dt, ConvertRangeAddressList, oi, os and pu are not
                    // passed on. Its third argument comes from the node itself, not from the
                    // caller.
                    IList<XPathItem> _ps5 = ps;
                    // Empty-string default for a slot this caller does not supply.
                    _cachedItem5 = XmlQueryItemSequence.CreateOrReuse(_cachedItem5, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence _lhs37 = _cachedItem5;
                    // generate-id of the current element. Within one transformation the same node
                    // always yields the same id and different nodes yield different ids, so the
                    // callee gets a value that identifies this element alone.
                    _cachedItem6 = XmlQueryItemSequence.CreateOrReuse(_cachedItem6, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(runtime.GenerateId(current), 1, runtime))));
                    XmlQueryItemSequence _lhs38 = _cachedItem6;
                    // Single navigators are wrapped into one-item sequences because the callee's
                    // parameters are sequences. List parameters such as ps are passed straight
                    // through without wrapping.
                    _cachedNode36 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode36, pn);
                    XmlQueryNodeSequence _lhs39 = _cachedNode36;
                    _cachedNode37 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode37, po);
                    XmlQueryNodeSequence _lhs40 = _cachedNode37;
                    _cachedNode38 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode38, pp);
                    XmlQueryNodeSequence _lhs41 = _cachedNode38;
                    _cachedNode39 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode39, pq);
                    XmlQueryNodeSequence _lhs42 = _cachedNode39;
                    _cachedNode40 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode40, pr);
                    XmlQueryNodeSequence _lhs43 = _cachedNode40;
                    _cachedNode41 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode41, ps_);
                    XmlQueryNodeSequence _lhs44 = _cachedNode41;
                    _cachedNode42 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode42, pt);
                    // The argument order must follow WriteSheetData's parameter list exactly. Most slots share
                    // the same sequence type, so swapping two of them still compiles and silently
                    // changes the result.
                    SpreadsheetConverter2Oox.WriteSheetData(_cachedRuntime4, _cachedNavigator4, _ps5, _lhs37, _lhs38, _lhs39, _lhs40, _lhs41, _lhs42, _lhs43, _lhs44, _cachedNode42);
                    return;
                }
                case 5:
                {
                    XmlQueryRuntime _cachedRuntime5 = runtime;
                    XPathNavigator _cachedNavigator5 = current;
                    _cachedNode43 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode43, o);
                    XmlQueryNodeSequence _lhs45 = _cachedNode43;
                    _cachedItem7 = XmlQueryItemSequence.CreateOrReuse(_cachedItem7, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    SpreadsheetConverter2Oox.SkipSheetColumnMidPrecedence(_cachedRuntime5, _cachedNavigator5, _lhs45, _cachedItem7);
                    return;
                }
                case 6:
                {
                    XmlQueryRuntime _cachedRuntime6 = runtime;
                    XPathNavigator _cachedNavigator6 = current;
                    IList<XPathItem> _vs5 = vs;
                    IList<XPathItem> _ps6 = ps;
                    _cachedItem8 = XmlQueryItemSequence.CreateOrReuse(_cachedItem8, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence _lhs46 = _cachedItem8;
                    _cachedNode44 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode44, dt);
                    XmlQueryNodeSequence _lhs47 = _cachedNode44;
                    _cachedNode45 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode45, ni);
                    XmlQueryNodeSequence _lhs48 = _cachedNode45;
                    _cachedNode46 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode46, oi);
                    XmlQueryNodeSequence _lhs49 = _cachedNode46;
                    _cachedItem9 = XmlQueryItemSequence.CreateOrReuse(_cachedItem9, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence _lhs50 = _cachedItem9;
                    _cachedItem10 = XmlQueryItemSequence.CreateOrReuse(_cachedItem10, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence _lhs51 = _cachedItem10;
                    IList<XPathItem> _os8 = os;
                    _cachedItem11 = XmlQueryItemSequence.CreateOrReuse(_cachedItem11, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence _lhs52 = _cachedItem11;
                    _cachedNode47 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode47, pn);
                    XmlQueryNodeSequence _lhs53 = _cachedNode47;
                    _cachedNode48 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode48, po);
                    XmlQueryNodeSequence _lhs54 = _cachedNode48;
                    _cachedNode49 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode49, pp);
                    XmlQueryNodeSequence _lhs55 = _cachedNode49;
                    _cachedNode50 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode50, pq);
                    XmlQueryNodeSequence _lhs56 = _cachedNode50;
                    _cachedNode51 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode51, pr);
                    XmlQueryNodeSequence _lhs57 = _cachedNode51;
                    _cachedNode52 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode52, ps_);
                    XmlQueryNodeSequence _lhs58 = _cachedNode52;
                    _cachedNode53 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode53, pt);
                    XmlQueryNodeSequence _lhs59 = _cachedNode53;
                    _cachedNode54 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode54, pu);
                    SpreadsheetConverter2Oox.ConvertRowMidPrecedence(_cachedRuntime6, _cachedNavigator6, _vs5, _ps6, _lhs46, _lhs47, _lhs48, _lhs49, _lhs50, _lhs51, _os8, _lhs52, _lhs53, _lhs54, _lhs55, _lhs56, _lhs57, _lhs58, _lhs59, _cachedNode54);
                    return;
                }
                case 7:
                {
                    XmlQueryRuntime _cachedRuntime7 = runtime;
                    XPathNavigator _cachedNavigator7 = current;
                    _cachedNode55 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode55, o);
                    XmlQueryNodeSequence _lhs60 = _cachedNode55;
                    IList<XPathItem> _vs6 = vs;
                    IList<XPathItem> _ps7 = ps;
                    _cachedNode56 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode56, dt);
                    XmlQueryNodeSequence _lhs61 = _cachedNode56;
                    _cachedNode57 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode57, ni);
                    XmlQueryNodeSequence _lhs62 = _cachedNode57;
                    _cachedNode58 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode58, oi);
                    XmlQueryNodeSequence _lhs63 = _cachedNode58;
                    _cachedNode59 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode59, pn);
                    XmlQueryNodeSequence _lhs64 = _cachedNode59;
                    _cachedNode60 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode60, po);
                    XmlQueryNodeSequence _lhs65 = _cachedNode60;
                    _cachedNode61 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode61, pp);
                    XmlQueryNodeSequence _lhs66 = _cachedNode61;
                    _cachedNode62 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode62, pq);
                    XmlQueryNodeSequence _lhs67 = _cachedNode62;
                    _cachedNode63 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode63, pr);
                    XmlQueryNodeSequence _lhs68 = _cachedNode63;
                    _cachedNode64 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode64, ps_);
                    XmlQueryNodeSequence _lhs69 = _cachedNode64;
                    _cachedNode65 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode65, pt);
                    XmlQueryNodeSequence _lhs70 = _cachedNode65;
                    _cachedNode66 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode66, pu);
                    SpreadsheetConverter2Oox.ConvertCellMidPrecedence(_cachedRuntime7, _cachedNavigator7, _lhs60, _vs6, _ps7, _lhs61, _lhs62, _lhs63, _lhs64, _lhs65, _lhs66, _lhs67, _lhs68, _lhs69, _lhs70, _cachedNode66);
                    return;
                }
                case 8:
                {
                    XmlQueryRuntime _cachedRuntime8 = runtime;
                    XPathNavigator _cachedNavigator8 = current;
                    _cachedNode67 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode67, o);
                    XmlQueryNodeSequence _lhs71 = _cachedNode67;
                    IList<XPathItem> _vs7 = vs;
                    IList<XPathItem> _ps8 = ps;
                    _cachedNode68 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode68, dt);
                    XmlQueryNodeSequence _lhs72 = _cachedNode68;
                    _cachedNode69 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode69, ni);
                    XmlQueryNodeSequence _lhs73 = _cachedNode69;
                    _cachedNode70 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode70, oi);
                    XmlQueryNodeSequence _lhs74 = _cachedNode70;
                    _cachedNode71 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode71, pn);
                    XmlQueryNodeSequence _lhs75 = _cachedNode71;
                    _cachedNode72 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode72, po);
                    XmlQueryNodeSequence _lhs76 = _cachedNode72;
                    _cachedNode73 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode73, pp);
                    XmlQueryNodeSequence _lhs77 = _cachedNode73;
                    _cachedNode74 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode74, pq);
                    XmlQueryNodeSequence _lhs78 = _cachedNode74;
                    _cachedNode75 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode75, pr);
                    XmlQueryNodeSequence _lhs79 = _cachedNode75;
                    _cachedNode76 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode76, ps_);
                    XmlQueryNodeSequence _lhs80 = _cachedNode76;
                    _cachedNode77 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode77, pt);
                    XmlQueryNodeSequence _lhs81 = _cachedNode77;
                    _cachedNode78 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode78, pu);
                    SpreadsheetConverter2Oox.ConvertCellMidPrecedence(_cachedRuntime8, _cachedNavigator8, _lhs71, _vs7, _ps8, _lhs72, _lhs73, _lhs74, _lhs75, _lhs76, _lhs77, _lhs78, _lhs79, _lhs80, _lhs81, _cachedNode78);
                    return;
                }
                // Element with local-name index 134. Only o and an empty-string default are
                // forwarded, so none of the other settings reach SkipSheetColumn.
                case 9:
                {
                    XmlQueryRuntime _cachedRuntime9 = runtime;
                    XPathNavigator _cachedNavigator9 = current;
                    _cachedNode79 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode79, o);
                    XmlQueryNodeSequence _lhs82 = _cachedNode79;
                    _cachedItem12 = XmlQueryItemSequence.CreateOrReuse(_cachedItem12, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    SpreadsheetConverter2Oox.SkipSheetColumn(_cachedRuntime9, _cachedNavigator9, _lhs82, _cachedItem12);
                    return;
                }
                // Element with local-name index 44. ConvertRow takes the full twenty-argument list, but o
                // is not among them. Four slots get empty-string defaults in place of caller
                // values.
                case 10:
                {
                    XmlQueryRuntime _cachedRuntime10 = runtime;
                    XPathNavigator _cachedNavigator10 = current;
                    IList<XPathItem> _vs8 = vs;
                    IList<XPathItem> _ps9 = ps;
                    // Empty-string default; the same holds for the three other item slots filled
                    // below.
                    _cachedItem13 = XmlQueryItemSequence.CreateOrReuse(_cachedItem13, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence _lhs83 = _cachedItem13;
                    _cachedNode80 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode80, dt);
                    XmlQueryNodeSequence _lhs84 = _cachedNode80;
                    _cachedNode81 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode81, ni);
                    XmlQueryNodeSequence _lhs85 = _cachedNode81;
                    _cachedNode82 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode82, oi);
                    XmlQueryNodeSequence _lhs86 = _cachedNode82;
                    _cachedItem14 = XmlQueryItemSequence.CreateOrReuse(_cachedItem14, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence _lhs87 = _cachedItem14;
                    _cachedItem15 = XmlQueryItemSequence.CreateOrReuse(_cachedItem15, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence _lhs88 = _cachedItem15;
                    // os is a list and goes through as given, between the two groups of defaults,
                    // matching its position in ConvertRow's parameters.
                    IList<XPathItem> _os9 = os;
                    _cachedItem16 = XmlQueryItemSequence.CreateOrReuse(_cachedItem16, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                    XmlQueryItemSequence _lhs89 = _cachedItem16;
                    _cachedNode83 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode83, pn);
                    XmlQueryNodeSequence _lhs90 = _cachedNode83;
                    _cachedNode84 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode84, po);
                    XmlQueryNodeSequence _lhs91 = _cachedNode84;
                    _cachedNode85 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode85, pp);
                    XmlQueryNodeSequence _lhs92 = _cachedNode85;
                    _cachedNode86 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode86, pq);
                    XmlQueryNodeSequence _lhs93 = _cachedNode86;
                    _cachedNode87 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode87, pr);
                    XmlQueryNodeSequence _lhs94 = _cachedNode87;
                    _cachedNode88 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode88, ps_);
                    XmlQueryNodeSequence _lhs95 = _cachedNode88;
                    _cachedNode89 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode89, pt);
                    XmlQueryNodeSequence _lhs96 = _cachedNode89;
                    _cachedNode90 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode90, pu);
                    // The position of every argument matters: vs, ps, then a default, dt, ConvertRangeAddressList, oi,
                    // two defaults, os, a default, and WriteColumnAttributes through pu. Same-typed slots swapped by
                    // mistake still compile.
                    SpreadsheetConverter2Oox.ConvertRow(_cachedRuntime10, _cachedNavigator10, _vs8, _ps9, _lhs83, _lhs84, _lhs85, _lhs86, _lhs87, _lhs88, _os9, _lhs89, _lhs90, _lhs91, _lhs92, _lhs93, _lhs94, _lhs95, _lhs96, _cachedNode90);
                    return;
                }
                // Element with local-name index 77. This branch and the one for index 19 both call
                // ConvertCellAndNext with the same argument layout. A change to ConvertCellAndNext's parameters must be made in
                // both branches.
                case 11:
                {
                    XmlQueryRuntime _cachedRuntime11 = runtime;
                    XPathNavigator _cachedNavigator11 = current;
                    _cachedNode91 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode91, o);
                    XmlQueryNodeSequence _lhs97 = _cachedNode91;
                    IList<XPathItem> _vs9 = vs;
                    IList<XPathItem> _ps10 = ps;
                    _cachedNode92 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode92, dt);
                    XmlQueryNodeSequence _lhs98 = _cachedNode92;
                    _cachedNode93 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode93, ni);
                    XmlQueryNodeSequence _lhs99 = _cachedNode93;
                    _cachedNode94 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode94, oi);
                    XmlQueryNodeSequence _lhs100 = _cachedNode94;
                    _cachedNode95 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode95, pn);
                    XmlQueryNodeSequence _lhs101 = _cachedNode95;
                    _cachedNode96 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode96, po);
                    XmlQueryNodeSequence _lhs102 = _cachedNode96;
                    _cachedNode97 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode97, pp);
                    XmlQueryNodeSequence _lhs103 = _cachedNode97;
                    _cachedNode98 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode98, pq);
                    XmlQueryNodeSequence _lhs104 = _cachedNode98;
                    _cachedNode99 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode99, pr);
                    XmlQueryNodeSequence _lhs105 = _cachedNode99;
                    _cachedNode100 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode100, ps_);
                    XmlQueryNodeSequence _lhs106 = _cachedNode100;
                    _cachedNode101 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode101, pt);
                    XmlQueryNodeSequence _lhs107 = _cachedNode101;
                    _cachedNode102 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode102, pu);
                    SpreadsheetConverter2Oox.ConvertCellAndNext(_cachedRuntime11, _cachedNavigator11, _lhs97, _vs9, _ps10, _lhs98, _lhs99, _lhs100, _lhs101, _lhs102, _lhs103, _lhs104, _lhs105, _lhs106, _lhs107, _cachedNode102);
                    return;
                }
                // Element with local-name index 19; the call is identical to the branch for index
                // 77.
                case 12:
                {
                    XmlQueryRuntime _cachedRuntime12 = runtime;
                    XPathNavigator _cachedNavigator12 = current;
                    _cachedNode103 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode103, o);
                    XmlQueryNodeSequence _lhs108 = _cachedNode103;
                    IList<XPathItem> _vs10 = vs;
                    IList<XPathItem> _ps11 = ps;
                    _cachedNode104 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode104, dt);
                    XmlQueryNodeSequence _lhs109 = _cachedNode104;
                    _cachedNode105 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode105, ni);
                    XmlQueryNodeSequence _lhs110 = _cachedNode105;
                    _cachedNode106 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode106, oi);
                    XmlQueryNodeSequence _lhs111 = _cachedNode106;
                    _cachedNode107 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode107, pn);
                    XmlQueryNodeSequence _lhs112 = _cachedNode107;
                    _cachedNode108 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode108, po);
                    XmlQueryNodeSequence _lhs113 = _cachedNode108;
                    _cachedNode109 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode109, pp);
                    XmlQueryNodeSequence _lhs114 = _cachedNode109;
                    _cachedNode110 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode110, pq);
                    XmlQueryNodeSequence _lhs115 = _cachedNode110;
                    _cachedNode111 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode111, pr);
                    XmlQueryNodeSequence _lhs116 = _cachedNode111;
                    _cachedNode112 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode112, ps_);
                    XmlQueryNodeSequence _lhs117 = _cachedNode112;
                    _cachedNode113 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode113, pt);
                    XmlQueryNodeSequence _lhs118 = _cachedNode113;
                    _cachedNode114 = XmlQueryNodeSequence.CreateOrReuse(_cachedNode114, pu);
                    SpreadsheetConverter2Oox.ConvertCellAndNext(_cachedRuntime12, _cachedNavigator12, _lhs108, _vs10, _ps11, _lhs109, _lhs110, _lhs111, _lhs112, _lhs113, _lhs114, _lhs115, _lhs116, _lhs117, _lhs118, _cachedNode114);
                    return;
                }
                default:
                {
                    // Built-in rules, chosen by one bit per XPathNodeType value: Root 0, Element
                    // 1, Attribute 2, Namespace 3, Text 4, SignificantWhitespace 5, Whitespace 6,
                    // ProcessingInstruction 7, Comment 8. 508 has bits 2 to 8 set, so the first
                    // test is zero only for Root and Element, which descend into their children.
                    // 395 has bits 0, 1, 3, 7 and 8 set, so the second test is zero only for
                    // Attribute, Text and both whitespace kinds, which copy their string value.
                    // Example: Text is 4, and 1 << 4 = 16. 16 & 508 = 16, so there is no descent,
                    // and 16 & 395 = 0, so the text is written. Comment is 8, and 1 << 8 = 256.
                    // 256 & 395 = 256, so nothing is written; Namespace and ProcessingInstruction
                    // also produce nothing. The & 31 keeps the shift count within an int's 32
                    // bits. An element with none of the five names lands here as well: it is only
                    // descended into and writes no element of its own.
                    if ((1 << ((int)(current.NodeType) & 31) & 508) == 0) {
                        // The iterator yields child nodes in document order, never attributes or
                        // namespace nodes. Each child goes to ApplyTemplatesSheet with only the runtime and the
                        // node, so the settings given to this method do not pass down to the
                        // children.
                        _cachedIter0.Create(current);
                        while (_cachedIter0.MoveNext()) SpreadsheetConverter2Oox.ApplyTemplatesSheet(runtime, _cachedIter0.Current);
                    }
                    else if ((1 << ((int)(current.NodeType) & 31) & 395) == 0) output.WriteString(current.Value);
                    return;
                }
            }
        }
    }

#pragma warning restore 1591
