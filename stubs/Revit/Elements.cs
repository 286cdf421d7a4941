// Stand-in for the Revit API (Autodesk.Revit.DB): documents, elements, parameters and the element
// collector, with only the members the project calls. Document.AddElement and Element.AddParameter
// are the stand-in's plain way to fill a document; Revit itself has neither.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Revit's Document has no public constructor; this one starts empty.
    /// </summary>
    public class Document
    {
        private readonly List<Element> _elements = new List<Element>();
        internal IEnumerable<Element> Elements => _elements;

        public T AddElement<T>(T element) where T : Element
        {
            // Ids here count up from 1 in adding order and UniqueId is a new GUID; Revit assigns
            // both itself.
            element.Id = new ElementId(_elements.Count + 1);
            element.UniqueId = Guid.NewGuid().ToString();
            element.Document = this;
            _elements.Add(element);
            return element;
        }
    }

    public class ElementId
    {
        public ElementId(int id) { IntegerValue = id; }
        public int IntegerValue { get; }
        public override string ToString() => IntegerValue.ToString();
        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;
        public override int GetHashCode() => IntegerValue;
        public static bool operator ==(ElementId a, ElementId b) => Equals(a, b);
        public static bool operator !=(ElementId a, ElementId b) => !Equals(a, b);
    }

    public class Parameter
    {
        private readonly string _value;
        internal Parameter(string definitionName, string value) { DefinitionName = definitionName; _value = value; }
        internal string DefinitionName { get; }
        public string AsString() => _value;
    }

    public partial class Element
    {
        private readonly List<Parameter> _parameters = new List<Parameter>();
        public ElementId Id { get; internal set; }
        public string UniqueId { get; internal set; }
        public Document Document { get; internal set; }

        public Element AddParameter(string name, string value)
        {
            _parameters.Add(new Parameter(name, value));
            return this;
        }

        public Parameter LookupParameter(string name) => _parameters.FirstOrDefault(p => p.DefinitionName == name);
    }

    public class ElementType : Element { }

    public class FamilySymbol : ElementType { }

    public class FamilyInstance : Element
    {
        /// <summary>
        /// The space is fixed at construction here; Revit works it out from the instance's
        /// location.
        /// </summary>
        public FamilyInstance(FamilySymbol symbol, Mechanical.Space space) { Symbol = symbol; Space = space; }
        public FamilySymbol Symbol { get; set; }
        public Mechanical.Space Space { get; }
    }

    public class SpatialElement : Element { }

    public class FilteredElementCollector
    {
        private IEnumerable<Element> _elements;
        public FilteredElementCollector(Document document) { _elements = document.Elements; }

        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        public IList<Element> ToElements() => _elements.ToList();
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public class Space : SpatialElement { }
}
