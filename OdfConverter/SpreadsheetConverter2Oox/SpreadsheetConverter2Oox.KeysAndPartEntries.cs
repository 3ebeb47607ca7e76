public static partial class SpreadsheetConverter2Oox
{
/// <summary>
/// Returns the elements of name filter 15 whose style:name equals name. The index for id 20 is built on first use
/// for this root and cached in the runtime, so later lookups on the same root skip the scan.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyTimeStyleByName(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string name) {
      // FindIndex fills ind through its out parameter; the code below calls ind.Add without
      // creating anything, so when no cached index exists it relies on ind being a fresh, empty
      // index that it can fill.
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      // The index is registered even when the scan finds no matching element. A document with no
      // such elements is therefore not rescanned on later calls either; it simply keeps returning
      // no matches.
      if (!runtime.FindIndex(root, 20, out ind)) {
        System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        // Moving to the document root makes the scan cover the whole document rather than only the
        // subtree below the node the caller passed in.
        nav.MoveToRoot();
        // The false argument leaves the starting root node itself out, so only its descendants
        // that pass name filter 15 are visited, in document order.
        descendants.Create(nav, runtime.GetNameFilter(15), false);
        while (descendants.MoveNext()) {
          // attrNav is re-synced to each element because a successful MoveToAttribute leaves it on
          // the attribute. Without this, the next element's attribute test would start from the
          // wrong node.
          attrNav = SyncToNavigator(attrNav, descendants.Current);
          // MoveToAttribute takes the local name first and the namespace second. An element
          // without this attribute is skipped and can never be returned by any key value.
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
            // The key is the attribute's string value. Two elements with the same value both end
            // up under that key, in the order the scan meets them, so a lookup can return more
            // than one element.
            ind.Add(attrNav.Value, descendants.Current);
          }
        }
        // Registering under id 20 ties the cache to this id. Another key definition reusing the
        // id would get this index back instead of its own.
        runtime.AddNewIndex(root, 20, ind);
      }
      // The match is exact string equality: "T1" does not find "t1" or " T1". A value that no
      // element carries yields an empty list, with no exception.
      return ind.Lookup(name);
    }

/// <summary>
/// Same element filter and key attribute as KeyTimeStyleByName, but cached under id 21. The two build and hold
/// separate indexes.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyTimeStyleByNameSecond(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string name) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      // Because id 21 differs from id 20, the first call to this method on a root scans the
      // document again even if KeyTimeStyleByName has already built its index there.
      if (!runtime.FindIndex(root, 21, out ind)) {
        System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        // The filter and key attribute here match those of KeyTimeStyleByName, so for the same
        // root and name both methods return the same elements.
        descendants.Create(nav, runtime.GetNameFilter(15), false);
        while (descendants.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, descendants.Current);
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
            ind.Add(attrNav.Value, descendants.Current);
          }
        }
        // Only id 21 is filled here, so KeyTimeStyleByName never sees this index.
        runtime.AddNewIndex(root, 21, ind);
      }
      return ind.Lookup(name);
    }

/// <summary>
/// Indexes a different element filter from KeyTimeStyleByName and KeyTimeStyleByNameSecond, using the same key attribute, under id 22.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyFontFaceByName(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string name) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      // The first call per root builds the index; later calls with the same root go straight to
      // Lookup.
      if (!runtime.FindIndex(root, 22, out ind)) {
        System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        // Name filter 16 selects different elements from the filter-15 scan of KeyTimeStyleByName.
        // The key attribute is the same pair 12 and 6.
        descendants.Create(nav, runtime.GetNameFilter(16), false);
        while (descendants.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, descendants.Current);
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
            ind.Add(attrNav.Value, descendants.Current);
          }
        }
        runtime.AddNewIndex(root, 22, ind);
      }
      // Returns an empty list when no element carries this value.
      return ind.Lookup(name);
    }

/// <summary>
/// Same definition as KeyFontFaceByName, cached separately under id 23.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyFontFaceByNameSecond(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string name) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      // The cache is separate from KeyFontFaceByName's index under id 22, so each method scans the
      // document once per root.
      if (!runtime.FindIndex(root, 23, out ind)) {
        System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        // Same filter 16 and key attribute as KeyFontFaceByName, so both return the same elements
        // for the same root and name.
        descendants.Create(nav, runtime.GetNameFilter(16), false);
        while (descendants.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, descendants.Current);
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
            ind.Add(attrNav.Value, descendants.Current);
          }
        }
        runtime.AddNewIndex(root, 23, ind);
      }
      return ind.Lookup(name);
    }

/// <summary>
/// Indexes the elements of name filter 17 under id 24, keyed by the attribute named by atomized
/// names 31 and 32. This attribute pair differs from the one used by the style-name keys.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyLinkByHref(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string href) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      if (!runtime.FindIndex(root, 24, out ind)) {
        System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        descendants.Create(nav, runtime.GetNameFilter(17), false);
        while (descendants.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, descendants.Current);
          // Elements of filter 17 that lack this attribute are left out of the index.
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(31), runtime.GetAtomizedName(32))) {
            ind.Add(attrNav.Value, descendants.Current);
          }
        }
        runtime.AddNewIndex(root, 24, ind);
      }
      // Lookup compares href as an exact string, with no normalisation of case or whitespace.
      return ind.Lookup(href);
    }

/// <summary>
/// Same definition as KeyLinkByHref, cached separately under id 25.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyLinkByHrefSecond(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string href) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      // Has its own cache id, 25, so the scan runs once more per root even after KeyLinkByHref has
      // built id 24.
      if (!runtime.FindIndex(root, 25, out ind)) {
        System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        descendants.Create(nav, runtime.GetNameFilter(17), false);
        while (descendants.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, descendants.Current);
          // Same attribute pair, 31 and 32, as KeyLinkByHref.
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(31), runtime.GetAtomizedName(32))) {
            ind.Add(attrNav.Value, descendants.Current);
          }
        }
        runtime.AddNewIndex(root, 25, ind);
      }
      return ind.Lookup(href);
    }

/// <summary>
/// Keys the elements of name filter 18 by config:name: the same local name as the key attribute of
/// KeyTimeStyleByName (style:name) but in another namespace, under id 26.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyConfigItemByName(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string name) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      // The index for id 26 is built the first time this method runs on a root.
      if (!runtime.FindIndex(root, 26, out ind)) {
        System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        descendants.Create(nav, runtime.GetNameFilter(18), false);
        while (descendants.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, descendants.Current);
          // Atomized name 34 is the namespace here, instead of 6 as in KeyTimeStyleByName. An
          // element carrying only the attribute in namespace 6 is therefore not indexed by this
          // key.
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(34))) {
            ind.Add(attrNav.Value, descendants.Current);
          }
        }
        runtime.AddNewIndex(root, 26, ind);
      }
      return ind.Lookup(name);
    }

/// <summary>
/// Element filter 24, keyed like KeyTimeStyleByName, under id 28.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyMasterPageByName(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string name) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      // The first call per root scans the document; later calls reuse the index stored under id
      // 28.
      if (!runtime.FindIndex(root, 28, out ind)) {
        System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        // Name filter 24 selects the elements; the key attribute pair 12 and 6 is the one
        // KeyTimeStyleByName uses.
        descendants.Create(nav, runtime.GetNameFilter(24), false);
        while (descendants.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, descendants.Current);
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
            ind.Add(attrNav.Value, descendants.Current);
          }
        }
        runtime.AddNewIndex(root, 28, ind);
      }
      // Several elements sharing a name are all returned, in document order.
      return ind.Lookup(name);
    }

/// <summary>
/// Writes every matching element in the document to the output, but only when keyValue is "".
/// Any other key writes nothing. No index is built, so each call rescans the document.
/// </summary>
private static void KeyStyleMap(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string keyValue) {
      System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
      System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator);
      // Results go to runtime.Output at its current position instead of being returned, so the
      // caller must be at a point where element items may be written.
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      // string.Equals with a null keyValue returns false, so a null key also writes nothing.
      if (string.Equals("", keyValue)) {
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        // The iterator starts below the document root, so every filter-25 element in the whole
        // document is written. An element nested inside another match is written as well.
        descendants.Create(nav, runtime.GetNameFilter(25), false);
        while (descendants.MoveNext()) {
          // Each matching element is written as a whole item, in document order.
          output.WriteItem(descendants.Current);
        }
      }
    }

/// <summary>
/// Indexes the elements of name filter 26 under id 29, keyed by the attribute named by atomized
/// names 43 and 10. The first call per root builds the index and later calls reuse it.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyCellContentChangeById(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string id) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      if (!runtime.FindIndex(root, 29, out ind)) {
        System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        descendants.Create(nav, runtime.GetNameFilter(26), false);
        while (descendants.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, descendants.Current);
          // Only elements carrying this attribute can be found. Elements that share a value are
          // all returned for it.
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(43), runtime.GetAtomizedName(10))) {
            ind.Add(attrNav.Value, descendants.Current);
          }
        }
        runtime.AddNewIndex(root, 29, ind);
      }
      // An unknown id gives an empty list.
      return ind.Lookup(id);
    }

/// <summary>
/// Same behaviour as KeyStyleMap, over name filter 27.
/// </summary>
private static void KeyTableRow(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string keyValue) {
      System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
      System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator);
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      // As in KeyStyleMap, only an empty keyValue writes anything; null or any other string leaves
      // the output untouched.
      if (string.Equals("", keyValue)) {
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        // Name filter 27 selects the elements written, starting below the document root.
        descendants.Create(nav, runtime.GetNameFilter(27), false);
        while (descendants.MoveNext()) {
          output.WriteItem(descendants.Current);
        }
      }
    }

/// <summary>
/// Indexes the filter-8 elements by the attribute that KeyTableStyleByName tests against "table".
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyStyleByFamily(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string family) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      // Cached under id 30; the first call on a root scans the whole document.
      if (!runtime.FindIndex(root, 30, out ind)) {
        System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        // Name filter 8 is the same filter KeyTableStyleByName scans, so both keys cover the same
        // set of elements.
        descendants.Create(nav, runtime.GetNameFilter(8), false);
        while (descendants.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, descendants.Current);
          // Attribute 45 in namespace 6 becomes the key, so a lookup with "table" returns every
          // filter-8 element whose attribute equals "table".
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6))) {
            ind.Add(attrNav.Value, descendants.Current);
          }
        }
        runtime.AddNewIndex(root, 30, ind);
      }
      // Returns every element with the given value, in document order, or an empty list if none
      // has it.
      return ind.Lookup(family);
    }

/// <summary>
/// Unlike KeyStyleByFamily, only elements whose tested attribute is exactly "table" are indexed, and they are
/// keyed by a second attribute. For example, an element with the tested attribute "table" and key
/// attribute "T1" is found under "T1". Elements lacking either attribute, or with any other value,
/// are left out.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyTableStyleByName(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string name) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      if (!runtime.FindIndex(root, 31, out ind)) {
        System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
        // A third navigator, idNav, is needed because attrNav is left on the tested attribute. The
        // key attribute has to be read starting again from the element itself.
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator), idNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        descendants.Create(nav, runtime.GetNameFilter(8), false);
        while (descendants.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, descendants.Current);
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6))) {
            // The comparison is exact and case-sensitive, so "Table" or "table " is not indexed.
            if (string.Equals(attrNav.Value, "table")) {
              // idNav is re-synced to the same element that attrNav came from.
              idNav = SyncToNavigator(idNav, descendants.Current);
              // The key attribute pair is 12 and 6, as in KeyTimeStyleByName. An element that
              // passes the "table" test but lacks this attribute is dropped.
              if (idNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
                ind.Add(idNav.Value, descendants.Current);
              }
            }
          }
        }
        // The index is stored under id 31 even when no element passed both tests, so later calls
        // skip the scan.
        runtime.AddNewIndex(root, 31, ind);
      }
      // Only the filtered elements can be returned, so a name that belongs to a filter-8 element
      // whose tested attribute is not "table" gives an empty list.
      return ind.Lookup(name);
    }

/// <summary>
/// Writes the extended-properties root element. Its children come first from WriteAppUserDefinedFields and WriteAppApplication, then one
/// entry per item in the metadata file's groups.
/// </summary>
private static void WriteExtendedProperties(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
      System.Xml.Xsl.Runtime.ElementContentIterator documentIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator groupIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator itemIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      // The empty prefix makes the extended-properties namespace the default namespace, so
      // Properties and any unprefixed children written inside it belong to that namespace.
      output.WriteStartElement("", "Properties", ExtendedPropertiesNamespace);
      // Namespace declarations must follow WriteStartElement directly, before any child content,
      // so that they attach to Properties.
      output.WriteNamespaceDeclaration("vt", VTypesNamespace);
      output.WriteNamespaceDeclaration("dc", DcNamespace);
      output.WriteNamespaceDeclaration("pzip", ZipNamespace);
      output.WriteNamespaceDeclaration("math", "http://www.w3.org/1998/Math/MathML");
      output.WriteNamespaceDeclaration("xdr", SpreadsheetDrawingNamespace);
      output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
      output.WriteNamespaceDeclaration("meta", "urn:oasis:names:tc:opendocument:xmlns:meta:1.0");
      output.WriteNamespaceDeclaration("a", DrawingMainNamespace);
      output.WriteNamespaceDeclaration("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
      output.WriteNamespaceDeclaration("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
      output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
      output.WriteNamespaceDeclaration("v", VmlNamespace);
      output.WriteNamespaceDeclaration("o", VmlOfficeNamespace);
      output.WriteNamespaceDeclaration("pxsi", "urn:lanlebex:xmlns:post-processings:pivotTable");
      output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
      output.WriteNamespaceDeclaration("x", VmlExcelNamespace);
      // WriteAppUserDefinedFields and WriteAppApplication run before the metadata items, so their output always comes first inside
      // Properties.
      WriteAppUserDefinedFields(runtime);
      WriteAppApplication(runtime);
      {
        // meta.xml is resolved relative to MainXslUri; a null result is handled below.
        System.Xml.XPath.XPathNavigator metaDoc = runtime.ExternalContext.GetDataSource("meta.xml", MainXslUri);
        // If the metadata file cannot be loaded, the Properties element is still written, holding
        // only the output of WriteAppUserDefinedFields and WriteAppApplication.
        if ((metaDoc != null)) {
          // Walks the child elements of the loaded document whose local name and namespace match
          // atomized names 0 and 1.
          documentIterator.Create(metaDoc, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
          while (documentIterator.MoveNext()) {
            // Each group is a child element, matched by names 2 and 1, of the element found in the
            // outer loop.
            groupIterator.Create(documentIterator.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
            while (groupIterator.MoveNext()) {
              // Position is reset for every group, so numbering restarts per group. For example, a
              // group with three items passes 1, 2 and 3, and the next group starts again at 1.
              int position = 0;
              // Items are matched by names 64 and 4, in another namespace than the document and
              // group elements. Other children of a group are not counted in position.
              itemIterator.Create(groupIterator.Current, runtime.GetAtomizedName(64), runtime.GetAtomizedName(4));
              while (itemIterator.MoveNext()) {
                position = (position + 1);
                // The position is passed as a double, matching the XSLT number type ApplyTemplatesDefault expects.
                ApplyTemplatesDefault(runtime, itemIterator.Current, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(position));
              }
            }
          }
        }
      }
      // Closes Properties only after every group and item has been processed.
      output.WriteEndElement();
    }

/// <summary>
/// Writes one zip entry for the comments of sheet sheetId, with its content produced by
/// WriteSheetComments. For example, sheetId 3 turns into the target "xl/comments3.xml".
/// </summary>
private static void WriteCommentsPart(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, double sheetId) {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      // The entry element uses the pzip prefix in ZipNamespace.
      output.WriteStartElement("pzip", "entry", ZipNamespace);
      // This list declares the same prefixes as Properties in WriteExtendedProperties, without vt
      // and dc.
      output.WriteNamespaceDeclaration("math", "http://www.w3.org/1998/Math/MathML");
      output.WriteNamespaceDeclaration("xdr", SpreadsheetDrawingNamespace);
      output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
      output.WriteNamespaceDeclaration("meta", "urn:oasis:names:tc:opendocument:xmlns:meta:1.0");
      output.WriteNamespaceDeclaration("a", DrawingMainNamespace);
      output.WriteNamespaceDeclaration("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
      output.WriteNamespaceDeclaration("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
      output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
      output.WriteNamespaceDeclaration("v", VmlNamespace);
      output.WriteNamespaceDeclaration("o", VmlOfficeNamespace);
      output.WriteNamespaceDeclaration("pxsi", "urn:lanlebex:xmlns:post-processings:pivotTable");
      output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
      output.WriteNamespaceDeclaration("x", VmlExcelNamespace);
      // The target attribute must be written before WriteSheetComments adds child content, because an attribute
      // cannot follow content.
      output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
      // XsltConvert.ToString formats a double as an XPath number, so sheetId 3.0 gives "3" and the
      // path reads "xl/comments3.xml" with no decimal part.
      output.WriteStringUnchecked(((("xl/comments" + System.Xml.Xsl.Runtime.XsltConvert.ToString(sheetId)) + ".") + "xml"));
      output.WriteEndAttributeUnchecked();
      // WriteSheetComments receives the same sheetId that appears in the path, which keeps the
      // file name and its content tied to one sheet.
      WriteSheetComments(runtime, sheetId);
      output.WriteEndElement();
    }
    
    /// <summary>
    /// Writes the relationships entry for one drawing. The path is built from sheetId in the same way
    /// as the drawing part itself in WriteDrawingPart, so the two file names line up.
    /// </summary>
    private static void WriteDrawingRelationshipsPart(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator table, double sheetId) {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      output.WriteStartElement("pzip", "entry", ZipNamespace);
      output.WriteNamespaceDeclaration("math", "http://www.w3.org/1998/Math/MathML");
      output.WriteNamespaceDeclaration("xdr", SpreadsheetDrawingNamespace);
      output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
      output.WriteNamespaceDeclaration("meta", "urn:oasis:names:tc:opendocument:xmlns:meta:1.0");
      output.WriteNamespaceDeclaration("a", DrawingMainNamespace);
      output.WriteNamespaceDeclaration("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
      output.WriteNamespaceDeclaration("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
      output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
      output.WriteNamespaceDeclaration("v", VmlNamespace);
      output.WriteNamespaceDeclaration("o", VmlOfficeNamespace);
      output.WriteNamespaceDeclaration("pxsi", "urn:lanlebex:xmlns:post-processings:pivotTable");
      output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
      output.WriteNamespaceDeclaration("x", VmlExcelNamespace);
      output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
      // For example, sheetId 2 gives "xl/drawings/_rels/drawing2.xml.rels".
      output.WriteStringUnchecked(((((("xl/drawings/_rels" + "/") + "drawing") + System.Xml.Xsl.Runtime.XsltConvert.ToString(sheetId)) + ".") + "xml.rels"));
      output.WriteEndAttributeUnchecked();
      // WriteEmptyDrawingRelationships receives both table and sheetId, while the file name uses
      // only sheetId.
      WriteEmptyDrawingRelationships(runtime, table, sheetId);
      output.WriteEndElement();
    }
    
    /// <summary>
    /// The file name uses sheetId, while the content is produced by WriteEmptyVmlDrawingRelationships from sheetNum. The two are
    /// separate parameters and are not checked against each other.
    /// </summary>
    private static void WriteVmlDrawingRelationshipsPart(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator table, double sheetId, System.Xml.XPath.XPathNavigator sheetNum) {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      // Like the other entry writers, this one opens a pzip entry and declares its prefixes before
      // the target attribute.
      output.WriteStartElement("pzip", "entry", ZipNamespace);
      output.WriteNamespaceDeclaration("math", "http://www.w3.org/1998/Math/MathML");
      output.WriteNamespaceDeclaration("xdr", SpreadsheetDrawingNamespace);
      output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
      output.WriteNamespaceDeclaration("meta", "urn:oasis:names:tc:opendocument:xmlns:meta:1.0");
      output.WriteNamespaceDeclaration("a", DrawingMainNamespace);
      output.WriteNamespaceDeclaration("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
      output.WriteNamespaceDeclaration("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
      output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
      output.WriteNamespaceDeclaration("v", VmlNamespace);
      output.WriteNamespaceDeclaration("o", VmlOfficeNamespace);
      output.WriteNamespaceDeclaration("pxsi", "urn:lanlebex:xmlns:post-processings:pivotTable");
      output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
      output.WriteNamespaceDeclaration("x", VmlExcelNamespace);
      output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
      // For example, sheetId 2 gives "xl/drawings/_rels/vmlDrawing2.vml.rels".
      output.WriteStringUnchecked(((((("xl/drawings/_rels" + "/") + "vmlDrawing") + System.Xml.Xsl.Runtime.XsltConvert.ToString(sheetId)) + ".") + "vml.rels"));
      output.WriteEndAttributeUnchecked();
      // The content comes from sheetNum, not sheetId, so the path and the content can refer to
      // different numbers if a caller passes differing values.
      WriteEmptyVmlDrawingRelationships(runtime, table, sheetNum);
      output.WriteEndElement();
    }
    
    /// <summary>
    /// Writes the drawing part itself, with its content produced by WriteDrawingShapes from table. The number in the
    /// path must match the one used for its relationships entry in WriteDrawingRelationshipsPart.
    /// </summary>
    private static void WriteDrawingPart(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator table, double sheetId) {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      output.WriteStartElement("pzip", "entry", ZipNamespace);
      output.WriteNamespaceDeclaration("math", "http://www.w3.org/1998/Math/MathML");
      output.WriteNamespaceDeclaration("xdr", SpreadsheetDrawingNamespace);
      output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
      output.WriteNamespaceDeclaration("meta", "urn:oasis:names:tc:opendocument:xmlns:meta:1.0");
      output.WriteNamespaceDeclaration("a", DrawingMainNamespace);
      output.WriteNamespaceDeclaration("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
      output.WriteNamespaceDeclaration("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
      output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
      output.WriteNamespaceDeclaration("v", VmlNamespace);
      output.WriteNamespaceDeclaration("o", VmlOfficeNamespace);
      output.WriteNamespaceDeclaration("pxsi", "urn:lanlebex:xmlns:post-processings:pivotTable");
      output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
      output.WriteNamespaceDeclaration("x", VmlExcelNamespace);
      output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
      // For example, sheetId 2 gives "xl/drawings/drawing2.xml".
      output.WriteStringUnchecked(((((("xl/drawings" + "/") + "drawing") + System.Xml.Xsl.Runtime.XsltConvert.ToString(sheetId)) + ".") + "xml"));
      output.WriteEndAttributeUnchecked();
      // WriteDrawingShapes receives only table, so sheetId affects the file name but not the
      // shapes written.
      WriteDrawingShapes(runtime, table);
      output.WriteEndElement();
    }
    
    /// <summary>
    /// Writes a single entry whose target is the fixed path
    /// "xl/revisions/_rels/revisionHeaders.xml.rels", with no sheet number. Its content comes from
    /// WriteRevisionHeadersRelationships.
    /// </summary>
    private static void WriteRevisionHeadersRelationshipsPart(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      output.WriteStartElement("pzip", "entry", ZipNamespace);
      output.WriteNamespaceDeclaration("math", "http://www.w3.org/1998/Math/MathML");
      output.WriteNamespaceDeclaration("xdr", SpreadsheetDrawingNamespace);
      output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
      output.WriteNamespaceDeclaration("meta", "urn:oasis:names:tc:opendocument:xmlns:meta:1.0");
      output.WriteNamespaceDeclaration("a", DrawingMainNamespace);
      output.WriteNamespaceDeclaration("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
      output.WriteNamespaceDeclaration("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
      output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
      output.WriteNamespaceDeclaration("v", VmlNamespace);
      output.WriteNamespaceDeclaration("o", VmlOfficeNamespace);
      output.WriteNamespaceDeclaration("pxsi", "urn:lanlebex:xmlns:post-processings:pivotTable");
      output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
      output.WriteNamespaceDeclaration("x", VmlExcelNamespace);
      // The target attribute is written before any child content, as in the other entry writers.
      output.WriteStartAttributeUnchecked("pzip", "target", ZipNamespace);
      output.WriteStringUnchecked((((("xl/revisions" + "/") + "_rels") + "/") + "revisionHeaders.xml.rels"));
      output.WriteEndAttributeUnchecked();
      // WriteRevisionHeadersRelationships is given only the runtime, so its output depends on no
      // sheet or table argument.
      WriteRevisionHeadersRelationships(runtime);
      output.WriteEndElement();
    }
}
