// Stand-in for Revit's API (Autodesk.Revit.DB), which only the Revit host provides. It holds just what
// lets this suite's code run: elements with ids, UniqueIds, names and parameters in a document, XYZ
// arithmetic and lines. It is not Revit.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(int id) { IntegerValue = id; }
        public int IntegerValue { get; }
        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString();
    }

    public class Parameter
    {
        private string _value;
        public Parameter(string name) { Name = name; }
        public string Name { get; }
        /// <summary>
        /// Set here always stores the value and gives true, even outside a transaction; Revit
        /// throws when a parameter is changed with no open transaction.
        /// </summary>
        public bool Set(string value) { _value = value; return true; }
        public string AsString() => _value;
    }

    public class Element
    {
        private readonly Dictionary<string, Parameter> _parameters = new Dictionary<string, Parameter>();
        public ElementId Id { get; internal set; }
        public string UniqueId { get; internal set; }
        public Document Document { get; internal set; }
        public virtual string Name { get; set; }

        /// <summary>Adds a parameter the element carries, as its family or a shared parameter would.</summary>
        public Parameter AddParameter(string name, string value = null)
        {
            var parameter = new Parameter(name);
            parameter.Set(value);
            _parameters[name] = parameter;
            return parameter;
        }

        public Parameter LookupParameter(string name) => _parameters.TryGetValue(name, out var p) ? p : null;
    }

    /// <summary>A model: its elements by id and by UniqueId.</summary>
    public class Document
    {
        private readonly List<Element> _elements = new List<Element>();

        public T Add<T>(T element) where T : Element
        {
            element.Id = new ElementId(_elements.Count + 1);
            element.UniqueId = Guid.NewGuid().ToString();
            element.Document = this;
            _elements.Add(element);
            return element;
        }

        public Element GetElement(ElementId id) => _elements.FirstOrDefault(e => e.Id.Equals(id));
        public Element GetElement(string uniqueId) => _elements.FirstOrDefault(e => e.UniqueId == uniqueId);
        public IEnumerable<Element> Elements => _elements;
    }

    /// <summary>A view; as in Revit, a name another view of the document holds is refused.</summary>
    public class View : Element
    {
        private string _name;
        public override string Name
        {
            get => _name;
            set
            {
                if (Document != null && Document.Elements.OfType<View>().Any(v => v != this && v.Name == value))
                    throw new Exceptions.ArgumentException("Name must be unique.");
                _name = value;
            }
        }
    }

    public class FamilySymbol : Element { }
    public class Dimension : Element { }
    public class IndependentTag : Element { }
    public class Reference { }
    public class Transform { }

    public class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double DistanceTo(XYZ other) => Math.Sqrt((X - other.X) * (X - other.X) + (Y - other.Y) * (Y - other.Y) + (Z - other.Z) * (Z - other.Z));
        public bool IsAlmostEqualTo(XYZ other) => DistanceTo(other) < 1e-9;
        public override string ToString() => $"({X:0.000000000}, {Y:0.000000000}, {Z:0.000000000})";
    }

    public abstract class Curve
    {
        protected XYZ[] EndPoints;
        public XYZ GetEndPoint(int index) => EndPoints[index];
    }

    public class Line : Curve
    {
        /// <summary>
        /// Any two points are accepted here, even equal ones; Revit throws when the points are
        /// closer than its short-curve tolerance.
        /// </summary>
        public static Line CreateBound(XYZ start, XYZ end) => new Line { EndPoints = new[] { start, end } };
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType { Undefined, Steel, Concrete, Wood, Other, PrecastConcrete, Generic, Aluminum }
}

namespace Autodesk.Revit.Exceptions
{
    public class ArgumentException : System.ArgumentException
    {
        public ArgumentException(string message) : base(message) { }
    }
}
