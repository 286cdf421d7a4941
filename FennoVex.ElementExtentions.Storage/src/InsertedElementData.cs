/*
 * Keeps a list of pairs that link a related Revit element to an element inserted for it, and
 * removes a pair by matching the inserted element's UniqueId.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace FennoVex.ElementExtentions.StorageClasses
{
    public class InsertedElementData
    {
        public List<InsertedElementDataItem> Items;

        public InsertedElementData()
        {
            Items = new List<InsertedElementDataItem>();
        }

        public InsertedElementDataItem AddItem(Element RelatedElement, Element InsertedElement)
        {
            InsertedElementDataItem item = new InsertedElementDataItem();
            item.RelatedElement = RelatedElement;
            item.InsertedElement = InsertedElement;
            AddItem(item);
            return item;
        }

        /// <summary>
        /// Items is a public field and may be set to null from outside, so it is recreated before
        /// adding; duplicates are not checked.
        /// </summary>
        public void AddItem(InsertedElementDataItem item)
        {
            if (Items == null) 
            {
                Items = new List<InsertedElementDataItem>();
            }
            Items.Add(item);
        }

        public void Delete(Element Inserted)
        {
            if (Items != null)
            {
                foreach (InsertedElementDataItem item in Items)
                {
                    if (item.InsertedElement.UniqueId == Inserted.UniqueId)
                    {
                        Items.Remove(item);
                        // Only the first match is removed, and leaving the loop right after Remove
                        // avoids continuing an enumeration the list has invalidated.
                        break;
                    }
                }
            }

        }
    }
}
