using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FennoVex.ElementUtils
{
    public static class ElementExtensions
    {
        /// <summary>
        /// The document's elements of the given element class.
        /// </summary>
        public static List<Element> GetElementsOfCategoryClass(this Document doc, Type type)
        {
            return new FilteredElementCollector(doc).OfClass(type).ToElements().ToList();
        }

        /// <summary>
        /// The element's parameter of that name, or null.
        /// </summary>
        public static Parameter GetParameter(this Element element, string name)
        {
            return element.LookupParameter(name);
        }
    }
}
