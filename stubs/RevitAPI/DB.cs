// Stand-in for Autodesk Revit's API (namespace Autodesk.Revit.DB), which only runs inside Revit.
// It holds just the members this project calls, under Revit's names: a document keeps its elements
// by id, parameters store what is set, and changes need an open transaction. How a document is
// filled (Document.Add, Element.AddParameter) is this stand-in's own small API.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public bool IsAlmostEqualTo(XYZ source) => IsAlmostEqualTo(source, 1.0e-9);

        public bool IsAlmostEqualTo(XYZ source, double tolerance) =>
            Math.Abs(X - source.X) <= tolerance && Math.Abs(Y - source.Y) <= tolerance && Math.Abs(Z - source.Z) <= tolerance;

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:0.000000000}, {1:0.000000000}, {2:0.000000000})", X, Y, Z);
    }

    public class ElementId : IEquatable<ElementId>
    {
        public ElementId(long id) { Value = id; }

        public long Value { get; }

        public bool Equals(ElementId other) => other is not null && other.Value == Value;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => Value.GetHashCode();
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
    }

    public enum StorageType { None = 0, Integer = 1, Double = 2, String = 3, ElementId = 4 }

    public class Parameter
    {
        private readonly Element _owner;
        private object _value;

        internal Parameter(Element owner, StorageType storageType, bool isReadOnly)
        {
            _owner = owner;
            StorageType = storageType;
            IsReadOnly = isReadOnly;
        }

        public StorageType StorageType { get; }
        public bool IsReadOnly { get; }

        public bool Set(string value) => Store(StorageType.String, value);
        public bool Set(int value) => Store(StorageType.Integer, value);
        public bool Set(double value) => Store(StorageType.Double, value);

        public string AsString() => _value as string;
        public int AsInteger() => _value is int i ? i : 0;
        public double AsDouble() => _value is double d ? d : 0;

        private bool Store(StorageType storageType, object value)
        {
            if (IsReadOnly) throw new InvalidOperationException("The parameter is read-only.");
            _owner.Document?.CheckModifiable();
            if (storageType != StorageType) return false;
            _value = value;
            return true;
        }
    }

    public class Element
    {
        private readonly Dictionary<string, Parameter> _parameters = new Dictionary<string, Parameter>();

        public ElementId Id { get; internal set; }
        public Document Document { get; internal set; }
        public string Name { get; set; }
        public Location Location { get; set; }

        public Parameter LookupParameter(string name) => _parameters.TryGetValue(name, out var p) ? p : null;

        public Parameter AddParameter(string name, StorageType storageType, bool isReadOnly = false) =>
            _parameters[name] = new Parameter(this, storageType, isReadOnly);
    }

    public class ElementType : Element
    {
        /// <summary>This stand-in has no previews to render.</summary>
        public Bitmap GetPreviewImage(Size size) => null;
    }

    public class HostObjAttributes : ElementType { }

    public enum WallKind { Unknown = -1, Basic = 0, Curtain = 1, Stacked = 2 }

    public class WallType : HostObjAttributes
    {
        public WallKind Kind { get; set; }
    }

    public class Family : Element { }

    public class FamilySymbol : ElementType
    {
        public Family Family { get; set; }
    }

    public class FamilyInstance : Element
    {
        public FamilySymbol Symbol { get; set; }
    }

    public class View : Element { }

    public class DimensionType : ElementType { }

    public class Dimension : Element
    {
        public View View { get; internal set; }
        public Curve Curve { get; internal set; }
        public ReferenceArray References { get; internal set; }
        public DimensionType DimensionType { get; set; }
    }

    public class IndependentTag : Element { }

    public class DetailCurve : Element { }

    public enum TextAlignFlags { }

    public class ElementSet { }

    public class Location { }

    public class LocationCurve : Location
    {
        public LocationCurve(Curve curve) { Curve = curve; }

        public Curve Curve { get; set; }
    }

    public class Curve
    {
        private readonly XYZ[] _ends;

        protected Curve(XYZ end0, XYZ end1) { _ends = new[] { end0, end1 }; }

        public XYZ GetEndPoint(int index) => _ends[index];
    }

    public class Line : Curve
    {
        private Line(XYZ end0, XYZ end1) : base(end0, end1) { }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            if (endpoint1.IsAlmostEqualTo(endpoint2))
                throw new ArgumentException("The points are too close to make a line.");
            return new Line(endpoint1, endpoint2);
        }
    }

    public class Reference
    {
        public Reference(Element element) { ElementId = element.Id; }

        public ElementId ElementId { get; }
    }

    public class ReferenceArray : List<Reference>
    {
        public void Append(Reference reference) => Add(reference);
        public int Size => Count;
    }

    public class Document
    {
        private readonly Dictionary<ElementId, Element> _elements = new Dictionary<ElementId, Element>();
        private long _nextId = 1;

        public Document() { Create = new Creation.Document(this); }

        public Creation.Document Create { get; }

        internal Transaction OpenTransaction { get; set; }

        public Element GetElement(ElementId id) => id != null && _elements.TryGetValue(id, out var e) ? e : null;

        public T Add<T>(T element) where T : Element
        {
            element.Id = new ElementId(_nextId++);
            element.Document = this;
            _elements.Add(element.Id, element);
            return element;
        }

        internal void CheckModifiable()
        {
            if (OpenTransaction == null)
                throw new InvalidOperationException("Attempt to modify the model outside of transaction.");
        }
    }

    public class Transaction : IDisposable
    {
        private readonly Document _document;

        public Transaction(Document document, string name) { _document = document; }

        public void Start()
        {
            if (_document.OpenTransaction != null) throw new InvalidOperationException("A transaction is already open.");
            _document.OpenTransaction = this;
        }

        /// <summary>
        /// Commit only closes the transaction, the same as Dispose, so this stub keeps every change
        /// either way. In Revit, disposing a started transaction that was never committed rolls its
        /// changes back.
        /// </summary>
        public void Commit() => Dispose();

        public void Dispose()
        {
            if (_document.OpenTransaction == this) _document.OpenTransaction = null;
        }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType { Undefined = 0, Steel = 1, Concrete = 2, Wood = 3, Other = 4, PrecastConcrete = 5, Generic = 6, Aluminum = 7 }
}

namespace Autodesk.Revit.Creation
{
    using Autodesk.Revit.DB;

    public class Document
    {
        private readonly DB.Document _document;

        internal Document(DB.Document document) { _document = document; }

        public Dimension NewDimension(View view, Line line, ReferenceArray references)
        {
            _document.CheckModifiable();
            if (references.Size < 2) throw new ArgumentException("A dimension needs two references or more.");
            return _document.Add(new Dimension { View = view, Curve = line, References = references });
        }
    }
}
