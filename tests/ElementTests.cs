/*
 * Exercises two element helpers on a Document filled through AddElement: a provider that lists the
 * document's elements of one class, and InsertedElementData, which keeps a list of related and
 * inserted element pairs and removes one entry per Delete.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using FennoVex.Common.ValueProviders.Implementations.ElementValues;
using FennoVex.ElementExtentions.StorageClasses;
using Xunit;

namespace FennoVex.Tests
{
    public class ElementTests
    {
        [Fact]
        public void ProviderGivesTheDocumentsElementsOfTheClass()
        {
            var doc = new Document();
            var symbol = doc.AddElement(new FamilySymbol());
            var space = doc.AddElement(new Space());
            var a = doc.AddElement(new FamilyInstance(symbol, space));
            var b = doc.AddElement(new FamilyInstance(symbol, space));

            Assert.Equal(new Element[] { a, b }, new ElementsProviderOfType(typeof(FamilyInstance)).Provide(doc));
            // FamilySymbol counts as an ElementType, so the provider must match subclasses too;
            // the instances and the Space are left out.
            Assert.Equal(new Element[] { symbol }, new ElementsProviderOfType(typeof(ElementType)).Provide(doc));
        }

        [Fact]
        public void InsertedElementsAreRecordedAndTheFirstMatchIsDeleted()
        {
            var doc = new Document();
            var related = doc.AddElement(new Element());
            var inserted = doc.AddElement(new Element());
            var data = new InsertedElementData();

            var first = data.AddItem(related, inserted);
            // Items is nulled to show that AddItem starts a new list; it then holds first, the
            // swapped pair and a copy of first, and Delete drops only the leading entry.
            data.Items = null;
            data.AddItem(first);
            data.AddItem(new InsertedElementDataItem { RelatedElement = inserted, InsertedElement = related });
            data.AddItem(related, inserted);

            data.Delete(inserted);
            Assert.Equal(new[] { related, inserted }, data.Items.Select(i => i.InsertedElement));
        }
    }
}
