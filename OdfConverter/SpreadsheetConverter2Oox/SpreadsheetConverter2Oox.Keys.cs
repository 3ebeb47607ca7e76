using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the lookups of the keys that WriteKeyNodesByName resolves by name, built like KeyTimeStyleByName to KeyTableStyleByName
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// The lookup of the keys below: writes the document's elements of name filter filter, but only
    /// when keyValue is ""; like KeyStyleMap, no index is built.
    /// </summary>
    private static void KeyElements(XmlQueryRuntime runtime, XPathNavigator root, string keyValue, int filter) {
        DescendantIterator descendants = default(DescendantIterator);
        XPathNavigator nav = null;
        XmlQueryOutput output = runtime.Output;
        if (string.Equals("", keyValue)) {
            nav = SyncToNavigator(nav, root);
            nav.MoveToRoot();
            descendants.Create(nav, runtime.GetNameFilter(filter), false);
            while (descendants.MoveNext()) {
                output.WriteItem(descendants.Current);
            }
        }
    }

    /// <summary>
    /// Key "chart": writes the chart:chart elements (filter 0) of the document, but only
    /// when keyValue is ""; like KeyStyleMap, no index is built.
    /// </summary>
    private static void KeyChartElements(XmlQueryRuntime runtime, XPathNavigator root, string keyValue) {
        KeyElements(runtime, root, keyValue, 0);
    }

    /// <summary>
    /// Key "chart": writes the office:chart elements (filter 1) of the document, but only
    /// when keyValue is ""; like KeyStyleMap, no index is built.
    /// </summary>
    private static void KeyOfficeChartElements(XmlQueryRuntime runtime, XPathNavigator root, string keyValue) {
        KeyElements(runtime, root, keyValue, 1);
    }

    /// <summary>
    /// Key "pivot": writes the table:data-pilot-table elements (filter 2) of the document, but only
    /// when keyValue is ""; like KeyStyleMap, no index is built.
    /// </summary>
    private static void KeyDataPilotTables(XmlQueryRuntime runtime, XPathNavigator root, string keyValue) {
        KeyElements(runtime, root, keyValue, 2);
    }

    /// <summary>
    /// Key "table": writes the table:table elements (filter 3) of the document, but only
    /// when keyValue is ""; like KeyStyleMap, no index is built.
    /// </summary>
    private static void KeyAllTables(XmlQueryRuntime runtime, XPathNavigator root, string keyValue) {
        KeyElements(runtime, root, keyValue, 3);
    }

    /// <summary>
    /// Key "table": the table:table elements (filter 3) by table:name, under index id 0.
    /// </summary>
    private static IList<XPathNavigator> KeyTableByName(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        XmlILIndex ind;
        if (!runtime.FindIndex(root, 0, out ind)) {
            DescendantIterator descendants = default(DescendantIterator);
            XPathNavigator nav = null, attrNav = null;
            nav = SyncToNavigator(nav, root);
            nav.MoveToRoot();
            descendants.Create(nav, runtime.GetNameFilter(3), false);
            while (descendants.MoveNext()) {
                attrNav = SyncToNavigator(attrNav, descendants.Current);
                if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(10))) {
                    ind.Add(attrNav.Value, descendants.Current);
                }
            }
            runtime.AddNewIndex(root, 0, ind);
        }
        return ind.Lookup(name);
    }

    /// <summary>
    /// Key "rows": writes the table:table-rows elements (filter 4) of the document, but only
    /// when keyValue is ""; like KeyStyleMap, no index is built.
    /// </summary>
    private static void KeyTableRowsElements(XmlQueryRuntime runtime, XPathNavigator root, string keyValue) {
        KeyElements(runtime, root, keyValue, 4);
    }

    /// <summary>
    /// Key "header": writes the table:table-header-rows elements (filter 5) of the document, but only
    /// when keyValue is ""; like KeyStyleMap, no index is built.
    /// </summary>
    private static void KeyTableHeaderRows(XmlQueryRuntime runtime, XPathNavigator root, string keyValue) {
        KeyElements(runtime, root, keyValue, 5);
    }

    /// <summary>
    /// Key "series": writes the chart:series elements (filter 6) of the document, but only
    /// when keyValue is ""; like KeyStyleMap, no index is built.
    /// </summary>
    private static void KeyChartSeries(XmlQueryRuntime runtime, XPathNavigator root, string keyValue) {
        KeyElements(runtime, root, keyValue, 6);
    }

    /// <summary>
    /// Key "numtextStyle": the style:style elements (filter 8) by style:data-style-name, under index id 4.
    /// </summary>
    private static IList<XPathNavigator> KeyStyleByDataStyleName(XmlQueryRuntime runtime, XPathNavigator root, string dataStyleName) {
        XmlILIndex ind;
        if (!runtime.FindIndex(root, 4, out ind)) {
            DescendantIterator descendants = default(DescendantIterator);
            XPathNavigator nav = null, attrNav = null;
            nav = SyncToNavigator(nav, root);
            nav.MoveToRoot();
            descendants.Create(nav, runtime.GetNameFilter(8), false);
            while (descendants.MoveNext()) {
                attrNav = SyncToNavigator(attrNav, descendants.Current);
                if (attrNav.MoveToAttribute(runtime.GetAtomizedName(18), runtime.GetAtomizedName(6))) {
                    ind.Add(attrNav.Value, descendants.Current);
                }
            }
            runtime.AddNewIndex(root, 4, ind);
        }
        return ind.Lookup(dataStyleName);
    }

    /// <summary>
    /// Same definition as KeyStyleByDataStyleName, whose index serves it.
    /// </summary>
    private static IList<XPathNavigator> KeyStyleByDataStyleNameSecond(XmlQueryRuntime runtime, XPathNavigator root, string dataStyleName) {
        return KeyStyleByDataStyleName(runtime, root, dataStyleName);
    }

    /// <summary>
    /// Key "table-cell": the table:table-cell elements (filter 9) by table:style-name, under index id 6.
    /// </summary>
    private static IList<XPathNavigator> KeyCellByStyleName(XmlQueryRuntime runtime, XPathNavigator root, string styleName) {
        XmlILIndex ind;
        if (!runtime.FindIndex(root, 6, out ind)) {
            DescendantIterator descendants = default(DescendantIterator);
            XPathNavigator nav = null, attrNav = null;
            nav = SyncToNavigator(nav, root);
            nav.MoveToRoot();
            descendants.Create(nav, runtime.GetNameFilter(9), false);
            while (descendants.MoveNext()) {
                attrNav = SyncToNavigator(attrNav, descendants.Current);
                if (attrNav.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(10))) {
                    ind.Add(attrNav.Value, descendants.Current);
                }
            }
            runtime.AddNewIndex(root, 6, ind);
        }
        return ind.Lookup(styleName);
    }

    /// <summary>
    /// Same definition as KeyCellByStyleName, whose index serves it.
    /// </summary>
    private static IList<XPathNavigator> KeyCellByStyleNameSecond(XmlQueryRuntime runtime, XPathNavigator root, string styleName) {
        return KeyCellByStyleName(runtime, root, styleName);
    }

    /// <summary>
    /// Key "number": the number:number-style elements (filter 10) by style:name, under index id 8.
    /// </summary>
    private static IList<XPathNavigator> KeyNumberStyleByName(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        XmlILIndex ind;
        if (!runtime.FindIndex(root, 8, out ind)) {
            DescendantIterator descendants = default(DescendantIterator);
            XPathNavigator nav = null, attrNav = null;
            nav = SyncToNavigator(nav, root);
            nav.MoveToRoot();
            descendants.Create(nav, runtime.GetNameFilter(10), false);
            while (descendants.MoveNext()) {
                attrNav = SyncToNavigator(attrNav, descendants.Current);
                if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
                    ind.Add(attrNav.Value, descendants.Current);
                }
            }
            runtime.AddNewIndex(root, 8, ind);
        }
        return ind.Lookup(name);
    }

    /// <summary>
    /// Same definition as KeyNumberStyleByName, whose index serves it.
    /// </summary>
    private static IList<XPathNavigator> KeyNumberStyleByNameSecond(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        return KeyNumberStyleByName(runtime, root, name);
    }

    /// <summary>
    /// Same definition as KeyNumberStyleByName, whose index serves it.
    /// </summary>
    private static IList<XPathNavigator> KeyNumberStyleByNameThird(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        return KeyNumberStyleByName(runtime, root, name);
    }

    /// <summary>
    /// Same definition as KeyNumberStyleByName, whose index serves it.
    /// </summary>
    private static IList<XPathNavigator> KeyNumberStyleByNameFourth(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        return KeyNumberStyleByName(runtime, root, name);
    }

    /// <summary>
    /// Key "text": the number:text-style elements (filter 11) by style:name, under index id 12.
    /// </summary>
    private static IList<XPathNavigator> KeyTextStyleByName(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        XmlILIndex ind;
        if (!runtime.FindIndex(root, 12, out ind)) {
            DescendantIterator descendants = default(DescendantIterator);
            XPathNavigator nav = null, attrNav = null;
            nav = SyncToNavigator(nav, root);
            nav.MoveToRoot();
            descendants.Create(nav, runtime.GetNameFilter(11), false);
            while (descendants.MoveNext()) {
                attrNav = SyncToNavigator(attrNav, descendants.Current);
                if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
                    ind.Add(attrNav.Value, descendants.Current);
                }
            }
            runtime.AddNewIndex(root, 12, ind);
        }
        return ind.Lookup(name);
    }

    /// <summary>
    /// Same definition as KeyTextStyleByName, whose index serves it.
    /// </summary>
    private static IList<XPathNavigator> KeyTextStyleByNameSecond(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        return KeyTextStyleByName(runtime, root, name);
    }

    /// <summary>
    /// Key "percentage": the number:percentage-style elements (filter 12) by style:name, under index id 14.
    /// </summary>
    private static IList<XPathNavigator> KeyPercentageStyleByName(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        XmlILIndex ind;
        if (!runtime.FindIndex(root, 14, out ind)) {
            DescendantIterator descendants = default(DescendantIterator);
            XPathNavigator nav = null, attrNav = null;
            nav = SyncToNavigator(nav, root);
            nav.MoveToRoot();
            descendants.Create(nav, runtime.GetNameFilter(12), false);
            while (descendants.MoveNext()) {
                attrNav = SyncToNavigator(attrNav, descendants.Current);
                if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
                    ind.Add(attrNav.Value, descendants.Current);
                }
            }
            runtime.AddNewIndex(root, 14, ind);
        }
        return ind.Lookup(name);
    }

    /// <summary>
    /// Same definition as KeyPercentageStyleByName, whose index serves it.
    /// </summary>
    private static IList<XPathNavigator> KeyPercentageStyleByNameSecond(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        return KeyPercentageStyleByName(runtime, root, name);
    }

    /// <summary>
    /// Key "currency": the number:currency-style elements (filter 13) by style:name, under index id 16.
    /// </summary>
    private static IList<XPathNavigator> KeyCurrencyStyleByName(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        XmlILIndex ind;
        if (!runtime.FindIndex(root, 16, out ind)) {
            DescendantIterator descendants = default(DescendantIterator);
            XPathNavigator nav = null, attrNav = null;
            nav = SyncToNavigator(nav, root);
            nav.MoveToRoot();
            descendants.Create(nav, runtime.GetNameFilter(13), false);
            while (descendants.MoveNext()) {
                attrNav = SyncToNavigator(attrNav, descendants.Current);
                if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
                    ind.Add(attrNav.Value, descendants.Current);
                }
            }
            runtime.AddNewIndex(root, 16, ind);
        }
        return ind.Lookup(name);
    }

    /// <summary>
    /// Same definition as KeyCurrencyStyleByName, whose index serves it.
    /// </summary>
    private static IList<XPathNavigator> KeyCurrencyStyleByNameSecond(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        return KeyCurrencyStyleByName(runtime, root, name);
    }

    /// <summary>
    /// Key "date": the number:date-style elements (filter 14) by style:name, under index id 18.
    /// </summary>
    private static IList<XPathNavigator> KeyDateStyleByName(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        XmlILIndex ind;
        if (!runtime.FindIndex(root, 18, out ind)) {
            DescendantIterator descendants = default(DescendantIterator);
            XPathNavigator nav = null, attrNav = null;
            nav = SyncToNavigator(nav, root);
            nav.MoveToRoot();
            descendants.Create(nav, runtime.GetNameFilter(14), false);
            while (descendants.MoveNext()) {
                attrNav = SyncToNavigator(attrNav, descendants.Current);
                if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
                    ind.Add(attrNav.Value, descendants.Current);
                }
            }
            runtime.AddNewIndex(root, 18, ind);
        }
        return ind.Lookup(name);
    }

    /// <summary>
    /// Same definition as KeyDateStyleByName, whose index serves it.
    /// </summary>
    private static IList<XPathNavigator> KeyDateStyleByNameSecond(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        return KeyDateStyleByName(runtime, root, name);
    }

    /// <summary>
    /// Key "ConfigItem": same definition as KeyConfigItemByName (config:config-item by config:name), cached
    /// separately under id 27.
    /// </summary>
    private static IList<XPathNavigator> KeyConfigItemByNameSecond(XmlQueryRuntime runtime, XPathNavigator root, string name) {
        XmlILIndex ind;
        if (!runtime.FindIndex(root, 27, out ind)) {
            DescendantIterator descendants = default(DescendantIterator);
            XPathNavigator nav = null, attrNav = null;
            nav = SyncToNavigator(nav, root);
            nav.MoveToRoot();
            descendants.Create(nav, runtime.GetNameFilter(18), false);
            while (descendants.MoveNext()) {
                attrNav = SyncToNavigator(attrNav, descendants.Current);
                if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(34))) {
                    ind.Add(attrNav.Value, descendants.Current);
                }
            }
            runtime.AddNewIndex(root, 27, ind);
        }
        return ind.Lookup(name);
    }
}
