public static partial class SpreadsheetConverter2Oox
{
/// <summary>
/// Returns the nodes whose keyed attribute equals key0. The index for id 20 is built on first use
/// for this root and cached in the runtime, so later lookups on the same root skip the scan.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyTimeStyleByName(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string key0) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      // FindIndex succeeds only if an index with this id was already registered for this root.
      // Otherwise the whole document is scanned once below.
      if (!runtime.FindIndex(root, 20, out ind)) {
        System.Xml.Xsl.Runtime.XmlQueryRuntime _runtime = runtime;
        System.Xml.XPath.XPathNavigator _root = root;
        int _indexId = 20;
        System.Xml.Xsl.Runtime.XmlILIndex _ind = ind;
        System.Xml.Xsl.Runtime.DescendantIterator docOrderDistinct = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        // Scanning starts from the document root, not from the passed node, so every matching
        // element in the document is indexed wherever the call starts.
        nav.MoveToRoot();
        docOrderDistinct.Create(nav, runtime.GetNameFilter(15), false);
        while (docOrderDistinct.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, docOrderDistinct.Current);
          // Elements without the key attribute are skipped and cannot be found by any key.
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
            // Several elements may share one key value. All of them are kept, in document order,
            // under that key.
            _ind.Add(attrNav.Value, docOrderDistinct.Current);
            _ind = ind;
          }
        }
        // Registering under _indexId ties the cache to this id. Another key definition reusing the
        // id would get this index back instead of its own.
        _runtime.AddNewIndex(_root, _indexId, _ind);
      }
      return ind.Lookup(key0);
    }

/// <summary>
/// Same element filter and key attribute as KeyTimeStyleByName, but cached under id 21. The two build and hold
/// separate indexes.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyTimeStyleByNameSecond(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string key0) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      if (!runtime.FindIndex(root, 21, out ind)) {
        System.Xml.Xsl.Runtime.XmlQueryRuntime _runtime = runtime;
        System.Xml.XPath.XPathNavigator _root = root;
        int _indexId = 21;
        System.Xml.Xsl.Runtime.XmlILIndex _ind = ind;
        System.Xml.Xsl.Runtime.DescendantIterator docOrderDistinct = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        docOrderDistinct.Create(nav, runtime.GetNameFilter(15), false);
        while (docOrderDistinct.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, docOrderDistinct.Current);
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
            _ind.Add(attrNav.Value, docOrderDistinct.Current);
            _ind = ind;
          }
        }
        _runtime.AddNewIndex(_root, _indexId, _ind);
      }
      return ind.Lookup(key0);
    }

/// <summary>
/// Indexes a different element filter from KeyTimeStyleByName and KeyTimeStyleByNameSecond, using the same key attribute, under id 22.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyFontFaceByName(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string key0) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      if (!runtime.FindIndex(root, 22, out ind)) {
        System.Xml.Xsl.Runtime.XmlQueryRuntime _runtime = runtime;
        System.Xml.XPath.XPathNavigator _root = root;
        int _indexId = 22;
        System.Xml.Xsl.Runtime.XmlILIndex _ind = ind;
        System.Xml.Xsl.Runtime.DescendantIterator docOrderDistinct = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        docOrderDistinct.Create(nav, runtime.GetNameFilter(16), false);
        while (docOrderDistinct.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, docOrderDistinct.Current);
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
            _ind.Add(attrNav.Value, docOrderDistinct.Current);
            _ind = ind;
          }
        }
        _runtime.AddNewIndex(_root, _indexId, _ind);
      }
      return ind.Lookup(key0);
    }

/// <summary>
/// Same definition as KeyFontFaceByName, cached separately under id 23.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyFontFaceByNameSecond(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string key0) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      if (!runtime.FindIndex(root, 23, out ind)) {
        System.Xml.Xsl.Runtime.XmlQueryRuntime _runtime = runtime;
        System.Xml.XPath.XPathNavigator _root = root;
        int _indexId = 23;
        System.Xml.Xsl.Runtime.XmlILIndex _ind = ind;
        System.Xml.Xsl.Runtime.DescendantIterator docOrderDistinct = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        docOrderDistinct.Create(nav, runtime.GetNameFilter(16), false);
        while (docOrderDistinct.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, docOrderDistinct.Current);
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
            _ind.Add(attrNav.Value, docOrderDistinct.Current);
            _ind = ind;
          }
        }
        _runtime.AddNewIndex(_root, _indexId, _ind);
      }
      return ind.Lookup(key0);
    }

/// <summary>
/// Keyed by a different attribute name than the indexes above, under id 24.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyLinkByHref(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string key0) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      if (!runtime.FindIndex(root, 24, out ind)) {
        System.Xml.Xsl.Runtime.XmlQueryRuntime _runtime = runtime;
        System.Xml.XPath.XPathNavigator _root = root;
        int _indexId = 24;
        System.Xml.Xsl.Runtime.XmlILIndex _ind = ind;
        System.Xml.Xsl.Runtime.DescendantIterator docOrderDistinct = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        docOrderDistinct.Create(nav, runtime.GetNameFilter(17), false);
        while (docOrderDistinct.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, docOrderDistinct.Current);
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(31), runtime.GetAtomizedName(32))) {
            _ind.Add(attrNav.Value, docOrderDistinct.Current);
            _ind = ind;
          }
        }
        _runtime.AddNewIndex(_root, _indexId, _ind);
      }
      return ind.Lookup(key0);
    }

/// <summary>
/// Same definition as KeyLinkByHref, cached separately under id 25.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyLinkByHrefSecond(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string key0) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      if (!runtime.FindIndex(root, 25, out ind)) {
        System.Xml.Xsl.Runtime.XmlQueryRuntime _runtime = runtime;
        System.Xml.XPath.XPathNavigator _root = root;
        int _indexId = 25;
        System.Xml.Xsl.Runtime.XmlILIndex _ind = ind;
        System.Xml.Xsl.Runtime.DescendantIterator docOrderDistinct = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        docOrderDistinct.Create(nav, runtime.GetNameFilter(17), false);
        while (docOrderDistinct.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, docOrderDistinct.Current);
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(31), runtime.GetAtomizedName(32))) {
            _ind.Add(attrNav.Value, docOrderDistinct.Current);
            _ind = ind;
          }
        }
        _runtime.AddNewIndex(_root, _indexId, _ind);
      }
      return ind.Lookup(key0);
    }

/// <summary>
/// Uses the same attribute namespace as KeyTimeStyleByName but a different local name, under id 26.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyConfigItemByName(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string key0) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      if (!runtime.FindIndex(root, 26, out ind)) {
        System.Xml.Xsl.Runtime.XmlQueryRuntime _runtime = runtime;
        System.Xml.XPath.XPathNavigator _root = root;
        int _indexId = 26;
        System.Xml.Xsl.Runtime.XmlILIndex _ind = ind;
        System.Xml.Xsl.Runtime.DescendantIterator docOrderDistinct = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        docOrderDistinct.Create(nav, runtime.GetNameFilter(18), false);
        while (docOrderDistinct.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, docOrderDistinct.Current);
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(34))) {
            _ind.Add(attrNav.Value, docOrderDistinct.Current);
            _ind = ind;
          }
        }
        _runtime.AddNewIndex(_root, _indexId, _ind);
      }
      return ind.Lookup(key0);
    }

/// <summary>
/// Element filter 24, keyed like KeyTimeStyleByName, under id 28.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyMasterPageByName(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string key0) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      if (!runtime.FindIndex(root, 28, out ind)) {
        System.Xml.Xsl.Runtime.XmlQueryRuntime _runtime = runtime;
        System.Xml.XPath.XPathNavigator _root = root;
        int _indexId = 28;
        System.Xml.Xsl.Runtime.XmlILIndex _ind = ind;
        System.Xml.Xsl.Runtime.DescendantIterator docOrderDistinct = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        docOrderDistinct.Create(nav, runtime.GetNameFilter(24), false);
        while (docOrderDistinct.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, docOrderDistinct.Current);
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
            _ind.Add(attrNav.Value, docOrderDistinct.Current);
            _ind = ind;
          }
        }
        _runtime.AddNewIndex(_root, _indexId, _ind);
      }
      return ind.Lookup(key0);
    }

/// <summary>
/// Writes every matching element in the document to the output, but only when key0 equals string1.
/// Any other key writes nothing. No index is built, so each call rescans the document.
/// </summary>
private static void KeyStyleMap(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string key0) {
      System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
      System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator);
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      string string1 = "";
      // string.Equals with a null key0 returns false, so a null key also writes nothing.
      if (string.Equals(string1, key0)) {
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        descendants.Create(nav, runtime.GetNameFilter(25), false);
        while (descendants.MoveNext()) {
          System.Xml.XPath.XPathItem current = descendants.Current;
          output.WriteItem(current);
        }
      }
    }

/// <summary>
/// Keyed by yet another attribute, under id 29.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyCellContentChangeById(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string key0) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      if (!runtime.FindIndex(root, 29, out ind)) {
        System.Xml.Xsl.Runtime.XmlQueryRuntime _runtime = runtime;
        System.Xml.XPath.XPathNavigator _root = root;
        int _indexId = 29;
        System.Xml.Xsl.Runtime.XmlILIndex _ind = ind;
        System.Xml.Xsl.Runtime.DescendantIterator docOrderDistinct = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        docOrderDistinct.Create(nav, runtime.GetNameFilter(26), false);
        while (docOrderDistinct.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, docOrderDistinct.Current);
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(43), runtime.GetAtomizedName(10))) {
            _ind.Add(attrNav.Value, docOrderDistinct.Current);
            _ind = ind;
          }
        }
        _runtime.AddNewIndex(_root, _indexId, _ind);
      }
      return ind.Lookup(key0);
    }

/// <summary>
/// Same behaviour as KeyStyleMap, over name filter 27.
/// </summary>
private static void KeyTableRow(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string key0) {
      System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
      System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator);
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      string string1 = "";
      if (string.Equals(string1, key0)) {
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        descendants.Create(nav, runtime.GetNameFilter(27), false);
        while (descendants.MoveNext()) {
          System.Xml.XPath.XPathItem current = descendants.Current;
          output.WriteItem(current);
        }
      }
    }

/// <summary>
/// Indexes the filter-8 elements by the attribute that KeyTableStyleByName tests against "table".
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyStyleByFamily(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string key0) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      if (!runtime.FindIndex(root, 30, out ind)) {
        System.Xml.Xsl.Runtime.XmlQueryRuntime _runtime = runtime;
        System.Xml.XPath.XPathNavigator _root = root;
        int _indexId = 30;
        System.Xml.Xsl.Runtime.XmlILIndex _ind = ind;
        System.Xml.Xsl.Runtime.DescendantIterator docOrderDistinct = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        docOrderDistinct.Create(nav, runtime.GetNameFilter(8), false);
        while (docOrderDistinct.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, docOrderDistinct.Current);
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6))) {
            _ind.Add(attrNav.Value, docOrderDistinct.Current);
            _ind = ind;
          }
        }
        _runtime.AddNewIndex(_root, _indexId, _ind);
      }
      return ind.Lookup(key0);
    }

/// <summary>
/// Unlike KeyStyleByFamily, only elements whose tested attribute is exactly "table" are indexed, and they are
/// keyed by a second attribute. For example, an element with the tested attribute "table" and key
/// attribute "T1" is found under "T1". Elements lacking either attribute, or with any other value,
/// are left out.
/// </summary>
private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> KeyTableStyleByName(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, string key0) {
      System.Xml.Xsl.Runtime.XmlILIndex ind;
      if (!runtime.FindIndex(root, 31, out ind)) {
        System.Xml.Xsl.Runtime.XmlQueryRuntime _runtime = runtime;
        System.Xml.XPath.XPathNavigator _root = root;
        int _indexId = 31;
        System.Xml.Xsl.Runtime.XmlILIndex _ind = ind;
        System.Xml.Xsl.Runtime.DescendantIterator docOrderDistinct = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator), attrNav = default(System.Xml.XPath.XPathNavigator), idNav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, root);
        nav.MoveToRoot();
        docOrderDistinct.Create(nav, runtime.GetNameFilter(8), false);
        while (docOrderDistinct.MoveNext()) {
          attrNav = SyncToNavigator(attrNav, docOrderDistinct.Current);
          if (attrNav.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(6))) {
            // The comparison is ordinal and case-sensitive, so "Table" does not match.
            if (string.Equals(attrNav.Value, "table")) {
              idNav = SyncToNavigator(idNav, docOrderDistinct.Current);
              if (idNav.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(6))) {
                _ind.Add(idNav.Value, docOrderDistinct.Current);
                _ind = ind;
              }
            }
          }
        }
        _runtime.AddNewIndex(_root, _indexId, _ind);
      }
      return ind.Lookup(key0);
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
      // All namespace declarations must be written before any child content. Declarations after a
      // child element are no longer allowed on this element.
      output.WriteStartElement("", "Properties", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties");
      output.WriteNamespaceDeclaration("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");
      output.WriteNamespaceDeclaration("dc", "http://purl.org/dc/elements/1.1/");
      output.WriteNamespaceDeclaration("pzip", "urn:lanlebex:xmlns:post-processings:zip");
      output.WriteNamespaceDeclaration("math", "http://www.w3.org/1998/Math/MathML");
      output.WriteNamespaceDeclaration("xdr", "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing");
      output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
      output.WriteNamespaceDeclaration("meta", "urn:oasis:names:tc:opendocument:xmlns:meta:1.0");
      output.WriteNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
      output.WriteNamespaceDeclaration("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
      output.WriteNamespaceDeclaration("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
      output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
      output.WriteNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
      output.WriteNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
      output.WriteNamespaceDeclaration("pxsi", "urn:lanlebex:xmlns:post-processings:pivotTable");
      output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
      output.WriteNamespaceDeclaration("x", "urn:schemas-microsoft-com:office:excel");
      // WriteAppUserDefinedFields and WriteAppApplication run before the metadata items, so their output always comes first inside
      // Properties.
      WriteAppUserDefinedFields(runtime);
      WriteAppApplication(runtime);
      {
        System.Xml.XPath.XPathNavigator metaDoc = runtime.ExternalContext.GetDataSource("meta.xml", "file:///d:/jdoe/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/odf2oox.xsl");
        // If the metadata file cannot be loaded, the Properties element is still written, holding
        // only the output of WriteAppUserDefinedFields and WriteAppApplication.
        if ((metaDoc != null)) {
          documentIterator.Create(metaDoc, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
          while (documentIterator.MoveNext()) {
            groupIterator.Create(documentIterator.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
            while (groupIterator.MoveNext()) {
              // The counter restarts for each group and is 1-based. For example, three items in a
              // group are passed positions 1, 2 and 3.
              int position = 0;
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
      output.WriteEndElement();
    }

/// <summary>
/// Writes one package entry holding the comments part for the given sheet.
/// </summary>
private static void WriteCommentsPart(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, double sheetId) {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      output.WriteStartElement("pzip", "entry", "urn:lanlebex:xmlns:post-processings:zip");
      output.WriteNamespaceDeclaration("math", "http://www.w3.org/1998/Math/MathML");
      output.WriteNamespaceDeclaration("xdr", "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing");
      output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
      output.WriteNamespaceDeclaration("meta", "urn:oasis:names:tc:opendocument:xmlns:meta:1.0");
      output.WriteNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
      output.WriteNamespaceDeclaration("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
      output.WriteNamespaceDeclaration("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
      output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
      output.WriteNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
      output.WriteNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
      output.WriteNamespaceDeclaration("pxsi", "urn:lanlebex:xmlns:post-processings:pivotTable");
      output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
      output.WriteNamespaceDeclaration("x", "urn:schemas-microsoft-com:office:excel");
      // The target attribute must be written before WriteSheetComments adds child content, because an attribute
      // cannot follow content.
      output.WriteStartAttributeUnchecked("pzip", "target", "urn:lanlebex:xmlns:post-processings:zip");
      // The double is formatted by XSLT rules, so sheetId 3 gives "xl/comments3.xml". A fractional
      // id would appear in the file name, for example 3.5 gives "comments3.5.xml".
      output.WriteStringUnchecked(((("xl/comments" + System.Xml.Xsl.Runtime.XsltConvert.ToString(sheetId)) + ".") + "xml"));
      output.WriteEndAttributeUnchecked();
      WriteSheetComments(runtime, sheetId);
      output.WriteEndElement();
    }
    
    /// <summary>
    /// Writes the relationships entry for one drawing. The path is built from key0 in the same way
    /// as the drawing part itself in WriteDrawingPart, so the two file names line up.
    /// </summary>
    private static void WriteDrawingRelationshipsPart(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, double key0) {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      output.WriteStartElement("pzip", "entry", "urn:lanlebex:xmlns:post-processings:zip");
      output.WriteNamespaceDeclaration("math", "http://www.w3.org/1998/Math/MathML");
      output.WriteNamespaceDeclaration("xdr", "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing");
      output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
      output.WriteNamespaceDeclaration("meta", "urn:oasis:names:tc:opendocument:xmlns:meta:1.0");
      output.WriteNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
      output.WriteNamespaceDeclaration("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
      output.WriteNamespaceDeclaration("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
      output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
      output.WriteNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
      output.WriteNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
      output.WriteNamespaceDeclaration("pxsi", "urn:lanlebex:xmlns:post-processings:pivotTable");
      output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
      output.WriteNamespaceDeclaration("x", "urn:schemas-microsoft-com:office:excel");
      output.WriteStartAttributeUnchecked("pzip", "target", "urn:lanlebex:xmlns:post-processings:zip");
      // For example, key0 2 gives "xl/drawings/_rels/drawing2.xml.rels".
      output.WriteStringUnchecked(((((("xl/drawings/_rels" + "/") + "drawing") + System.Xml.Xsl.Runtime.XsltConvert.ToString(key0)) + ".") + "xml.rels"));
      output.WriteEndAttributeUnchecked();
      WriteEmptyDrawingRelationships(runtime, root, key0);
      output.WriteEndElement();
    }
    
    /// <summary>
    /// The file name uses sheetId, while the content is produced by WriteEmptyVmlDrawingRelationships from sheetNum. The two are
    /// separate parameters and are not checked against each other.
    /// </summary>
    private static void WriteVmlDrawingRelationshipsPart(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, double sheetId, System.Xml.XPath.XPathNavigator sheetNum) {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      output.WriteStartElement("pzip", "entry", "urn:lanlebex:xmlns:post-processings:zip");
      output.WriteNamespaceDeclaration("math", "http://www.w3.org/1998/Math/MathML");
      output.WriteNamespaceDeclaration("xdr", "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing");
      output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
      output.WriteNamespaceDeclaration("meta", "urn:oasis:names:tc:opendocument:xmlns:meta:1.0");
      output.WriteNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
      output.WriteNamespaceDeclaration("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
      output.WriteNamespaceDeclaration("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
      output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
      output.WriteNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
      output.WriteNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
      output.WriteNamespaceDeclaration("pxsi", "urn:lanlebex:xmlns:post-processings:pivotTable");
      output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
      output.WriteNamespaceDeclaration("x", "urn:schemas-microsoft-com:office:excel");
      output.WriteStartAttributeUnchecked("pzip", "target", "urn:lanlebex:xmlns:post-processings:zip");
      // For example, sheetId 1 gives "xl/drawings/_rels/vmlDrawing1.vml.rels".
      output.WriteStringUnchecked(((((("xl/drawings/_rels" + "/") + "vmlDrawing") + System.Xml.Xsl.Runtime.XsltConvert.ToString(sheetId)) + ".") + "vml.rels"));
      output.WriteEndAttributeUnchecked();
      WriteEmptyVmlDrawingRelationships(runtime, root, sheetNum);
      output.WriteEndElement();
    }
    
    /// <summary>
    /// Writes the drawing part itself, with its content produced by WriteDrawingShapes from root. The number in the
    /// path must match the one used for its relationships entry in WriteDrawingRelationshipsPart.
    /// </summary>
    private static void WriteDrawingPart(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, double key0) {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      output.WriteStartElement("pzip", "entry", "urn:lanlebex:xmlns:post-processings:zip");
      output.WriteNamespaceDeclaration("math", "http://www.w3.org/1998/Math/MathML");
      output.WriteNamespaceDeclaration("xdr", "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing");
      output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
      output.WriteNamespaceDeclaration("meta", "urn:oasis:names:tc:opendocument:xmlns:meta:1.0");
      output.WriteNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
      output.WriteNamespaceDeclaration("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
      output.WriteNamespaceDeclaration("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
      output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
      output.WriteNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
      output.WriteNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
      output.WriteNamespaceDeclaration("pxsi", "urn:lanlebex:xmlns:post-processings:pivotTable");
      output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
      output.WriteNamespaceDeclaration("x", "urn:schemas-microsoft-com:office:excel");
      output.WriteStartAttributeUnchecked("pzip", "target", "urn:lanlebex:xmlns:post-processings:zip");
      // For example, key0 2 gives "xl/drawings/drawing2.xml".
      output.WriteStringUnchecked(((((("xl/drawings" + "/") + "drawing") + System.Xml.Xsl.Runtime.XsltConvert.ToString(key0)) + ".") + "xml"));
      output.WriteEndAttributeUnchecked();
      WriteDrawingShapes(runtime, root);
      output.WriteEndElement();
    }
    
    /// <summary>
    /// Writes the single revision-headers relationships entry. The path takes no parameter, so
    /// every call targets the same package entry.
    /// </summary>
    private static void WriteRevisionHeadersRelationshipsPart(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      output.WriteStartElement("pzip", "entry", "urn:lanlebex:xmlns:post-processings:zip");
      output.WriteNamespaceDeclaration("math", "http://www.w3.org/1998/Math/MathML");
      output.WriteNamespaceDeclaration("xdr", "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing");
      output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
      output.WriteNamespaceDeclaration("meta", "urn:oasis:names:tc:opendocument:xmlns:meta:1.0");
      output.WriteNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
      output.WriteNamespaceDeclaration("svg", "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0");
      output.WriteNamespaceDeclaration("table", "urn:oasis:names:tc:opendocument:xmlns:table:1.0");
      output.WriteNamespaceDeclaration("xlink", "http://www.w3.org/1999/xlink");
      output.WriteNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
      output.WriteNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
      output.WriteNamespaceDeclaration("pxsi", "urn:lanlebex:xmlns:post-processings:pivotTable");
      output.WriteNamespaceDeclaration("draw", "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0");
      output.WriteNamespaceDeclaration("x", "urn:schemas-microsoft-com:office:excel");
      output.WriteStartAttributeUnchecked("pzip", "target", "urn:lanlebex:xmlns:post-processings:zip");
      // The concatenated path is always "xl/revisions/_rels/revisionHeaders.xml.rels".
      output.WriteStringUnchecked((((("xl/revisions" + "/") + "_rels") + "/") + "revisionHeaders.xml.rels"));
      output.WriteEndAttributeUnchecked();
      WriteRevisionHeadersRelationships(runtime);
      output.WriteEndElement();
    }
}
