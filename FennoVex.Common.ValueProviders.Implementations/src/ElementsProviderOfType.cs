/*
 * Supplies the elements of a Revit document that match a type fixed at construction, through the
 * generic value-provider interface.
 */
using System;
using System.Collections.Generic;
using FennoVex.Common.ValueProviders.Interfaces;
using FennoVex.ElementUtils;
using Autodesk.Revit.DB;

namespace FennoVex.Common.ValueProviders.Implementations.ElementValues
{
    public class ElementsProviderOfType : IValueProvider<Document, List<Element>>
    {
        private Type _type;

        public ElementsProviderOfType(Type type)
        {
            _type = type;
        }
        public List<Element> Provide(Document doc)
        {
            // Each call passes the stored type to the document extension again, with no caching in
            // this class.
            return doc.GetElementsOfCategoryClass(_type);
        }
    }
}
