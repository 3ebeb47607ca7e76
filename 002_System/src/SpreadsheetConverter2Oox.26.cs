using System.Collections;
using System.IO;
using System.Runtime;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.CodeDom.Compiler;
using System.Collections.Generic;

public static partial class SpreadsheetConverter2Oox
 {
    private static void ts(XmlQueryRuntime runtime,
      XPathNavigator _input, XPathNavigator d0Position,
      XPathNavigator d1Param, XPathNavigator dxfsParam)
    {
      XmlQueryOutput output = runtime.Output;
      switch (_input.NodeType == XPathNodeType.Element
        ? (runtime.IsQNameEqual(_input, 82, 6) ? 3
          : (runtime.IsQNameEqual(_input, 17, 6) ? 2 : -1))
        : -1)
      {
        case 2: {
          gz(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, d0Position), XmlQueryNodeSequence.CreateOrReuse(null, d1Param), XmlQueryNodeSequence.CreateOrReuse(null, dxfsParam));
          return;
        }
        case 3: {
          ha(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, d0Position), XmlQueryNodeSequence.CreateOrReuse(null, d1Param), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
          return;
        }
        default: {
          if (0 == ((1 << (int)_input.NodeType) & 508))
          {
            ContentIterator children = new ContentIterator();
            children.Create(_input);
            while (children.MoveNext())
              tj(runtime, children.Current);
          }
          else if (0 == ((1 << (int)_input.NodeType) & 395))
              output.WriteString(_input.Value);
          break;
        }
      }
    }
    
    private static void tt(XmlQueryRuntime runtime,
      XPathNavigator _input, XPathNavigator d0Position)
    {
      XmlQueryOutput output = runtime.Output;
      switch (_input.NodeType == XPathNodeType.Element
        ? (runtime.IsQNameEqual(_input, 82, 6) ? 3
          : (runtime.IsQNameEqual(_input, 17, 6) ? 2 : -1))
        : -1)
      {
        case 2: {
          gz(runtime, _input, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), XmlQueryNodeSequence.CreateOrReuse(null, d0Position), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("false", 1, runtime)));
          return;
        }
        case 3: {
          ha(runtime, _input, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), XmlQueryNodeSequence.CreateOrReuse(null, d0Position), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
          return;
        }
        default: {
          if (0 == ((1 << (int)_input.NodeType) & 508))
          {
            ContentIterator children = new ContentIterator();
            children.Create(_input);
            while (children.MoveNext())
              tj(runtime, children.Current);
          }
          else if (0 == ((1 << (int)_input.NodeType) & 395))
              output.WriteString(_input.Value);
          break;
        }
      }
    }
    
    private static void tu(XmlQueryRuntime runtime,
      XPathNavigator _input, XPathNavigator d0Position,
      XPathNavigator dblContentTypesParam)
    {
      XmlQueryOutput output = runtime.Output;
      switch (_input.NodeType == XPathNodeType.Element
        ? (runtime.IsQNameEqual(_input, 82, 6) ? 3
          : (runtime.IsQNameEqual(_input, 17, 6) ? 2 : -1))
        : -1)
      {
        case 2: {
          gz(runtime, _input, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), XmlQueryNodeSequence.CreateOrReuse(null, d0Position), XmlQueryNodeSequence.CreateOrReuse(null, dblContentTypesParam));
          return;
        }
        case 3: {
          ha(runtime, _input, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), XmlQueryNodeSequence.CreateOrReuse(null, d0Position), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
          return;
        }
        default: {
          if (0 == ((1 << (int)_input.NodeType) & 508))
          {
            ContentIterator children = new ContentIterator();
            children.Create(_input);
            while (children.MoveNext())
              tj(runtime, children.Current);
          }
          else if (0 == ((1 << (int)_input.NodeType) & 395))
              output.WriteString(_input.Value);
          break;
        }
      }
    }
    
    private static void tv(XmlQueryRuntime runtime,
      XPathNavigator _input, XPathNavigator d0Position)
    {
      XmlQueryOutput output = runtime.Output;
      if (_input.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(_input, 44, 10))
        jc(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, d0Position));
      else 
      {
        if (0 == ((1 << (int)_input.NodeType) & 508))
        {
          ContentIterator children = new ContentIterator();
          children.Create(_input);
          while (children.MoveNext())
            tw(runtime, children.Current);
        }
        else if (0 == ((1 << (int)_input.NodeType) & 395))
            output.WriteString(_input.Value);
      }
    }
    
    private static void tw(XmlQueryRuntime runtime,
      XPathNavigator _input)
    {
      XmlQueryOutput output = runtime.Output;
      if (_input.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(_input, 44, 10))
        jc(runtime, _input, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
      else 
      {
        if (0 == ((1 << (int)_input.NodeType) & 508))
        {
          ContentIterator children = new ContentIterator();
          children.Create(_input);
          while (children.MoveNext())
            tw(runtime, children.Current);
        }
        else if (0 == ((1 << (int)_input.NodeType) & 395))
            output.WriteString(_input.Value);
      }
    }
    
    private static void tx(XmlQueryRuntime runtime,
      XPathNavigator _input, XPathNavigator d0Position)
    {
      XmlQueryOutput output = runtime.Output;
      if (_input.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(_input, 44, 10))
        jl(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, d0Position));
      else 
      {
        if (0 == ((1 << (int)_input.NodeType) & 508))
        {
          ContentIterator children = new ContentIterator();
          children.Create(_input);
          while (children.MoveNext())
            ty(runtime, children.Current);
        }
        else if (0 == ((1 << (int)_input.NodeType) & 395))
            output.WriteString(_input.Value);
      }
    }
    
    private static void ty(XmlQueryRuntime runtime,
      XPathNavigator _input)
    {
      XmlQueryOutput output = runtime.Output;
      if (_input.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(_input, 44, 10))
        jl(runtime, _input, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
      else 
      {
        if (0 == ((1 << (int)_input.NodeType) & 508))
        {
          ContentIterator children = new ContentIterator();
          children.Create(_input);
          while (children.MoveNext())
            ty(runtime, children.Current);
        }
        else if (0 == ((1 << (int)_input.NodeType) & 395))
            output.WriteString(_input.Value);
      }
    }
    
    private static void tz(XmlQueryRuntime runtime,
      XPathNavigator _input, IList<XPathItem> d0Pos, XPathNavigator d1ColsCollection, IList<XPathItem> d2ColspansList, IList<XPathItem> d3Position, XPathNavigator phExcel9Paragraphsv0000)
    {
      XmlQueryOutput output = runtime.Output;
      switch (_input.NodeType == XPathNodeType.Element
        ? (runtime.IsQNameEqual(_input, 19, 10) ? 2 : (runtime.IsQNameEqual(_input, 44, 10) ? 1 : -1))
        : ((1 << (int)_input.NodeType) & 112) == 0 ? -1 : 0)
      {
        case 0:
          break;
        case 1: {
          kf(runtime, _input, d0Pos, d2ColspansList, d3Position);
          break;
        }
        case 2: {
          kg(runtime, _input, d0Pos, XmlQueryNodeSequence.CreateOrReuse(null, d1ColsCollection), d2ColspansList, d3Position, XmlQueryNodeSequence.CreateOrReuse(null, phExcel9Paragraphsv0000));
          break;
        }
        default: {
          if (0 == ((1 << (int)_input.NodeType) & 508))
          {
            ContentIterator children = new ContentIterator();
            children.Create(_input);
            while (children.MoveNext())
              rv(runtime, children.Current);
          }
          else if (0 == ((1 << (int)_input.NodeType) & 395))
            output.WriteString(_input.Value);
          break;
        }
      }
    }
    
    private static void ua(XmlQueryRuntime runtime,
      XPathNavigator _input, XPathNavigator d0Position, IList<XPathItem> d1ColsCollection, IList<XPathItem> d2ColspansList)
    {
      XmlQueryOutput output = runtime.Output;
      switch (_input.NodeType == XPathNodeType.Element
        ? (runtime.IsQNameEqual(_input, 19, 10) ? 2 : (runtime.IsQNameEqual(_input, 44, 10) ? 1 : -1))
        : ((1 << (int)_input.NodeType) & 112) == 0 ? -1 : 0)
      {
        case 0:
          break;
        case 1: {
          kf(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, d0Position), d1ColsCollection, d2ColspansList);
          break;
        }
        case 2: {
          kg(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, d0Position), XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)), d1ColsCollection, d2ColspansList, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
          break;
        }
        default: {
          if (0 == ((1 << (int)_input.NodeType) & 508))
          {
            ContentIterator children = new ContentIterator();
            children.Create(_input);
            while (children.MoveNext())
              rv(runtime, children.Current);
          }
          else if (0 == ((1 << (int)_input.NodeType) & 395))
            output.WriteString(_input.Value);
          break;
        }
      }
    }
    
    private static void ub(XmlQueryRuntime runtime,
      XPathNavigator _input)
    {
      XmlQueryOutput output = runtime.Output;
      switch (_input.NodeType == XPathNodeType.Element
        ? (runtime.IsQNameEqual(_input, 42, 10) ? 2
          : (runtime.IsQNameEqual(_input, 375, 10) ? 1 : (runtime.IsQNameEqual(_input, 376, 10) ? 3 : -1)))
        : -1)
      {
        case 1: {
          kr(runtime, _input);
          return;
        }
        case 2: {
          kr(runtime, _input);
          return;
        }
        case 3: {
          kr(runtime, _input);
          return;
        }
        default: {
          if (0 == ((1 << (int)_input.NodeType) & 508))
          {
            ContentIterator children = new ContentIterator();
            children.Create(_input);
            while (children.MoveNext())
              ub(runtime, children.Current);
          }
          else if (0 == ((1 << (int)_input.NodeType) & 395))
              output.WriteString(_input.Value);
          break;
        }
      }
    }
    
    private static void uc(XmlQueryRuntime runtime,
      XPathNavigator _input, XPathNavigator d0Position)
    {
      XmlQueryOutput output = runtime.Output;
      switch (_input.NodeType == XPathNodeType.Element
        ? (runtime.IsQNameEqual(_input, 376, 10) ? 3
          : (runtime.IsQNameEqual(_input, 42, 10) ? 2 : (runtime.IsQNameEqual(_input, 377, 10) ? 1 : (runtime.IsQNameEqual(_input, 375, 10) ? 0 : -1))))
        : -1)
      {
        case 0: {
          la(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, d0Position));
          return;
        }
        case 1: {
          la(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, d0Position));
          return;
        }
        case 2: {
          la(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, d0Position));
          return;
        }
        case 3: {
          la(runtime, _input, XmlQueryNodeSequence.CreateOrReuse(null, d0Position));
          return;
        }
        default: {
          if (0 == ((1 << (int)_input.NodeType) & 508))
          {
            ContentIterator children = new ContentIterator();
            children.Create(_input);
            while (children.MoveNext())
              ud(runtime, children.Current);
          }
          else if (0 == ((1 << (int)_input.NodeType) & 395))
              output.WriteString(_input.Value);
          break;
        }
      }
    }
  }
