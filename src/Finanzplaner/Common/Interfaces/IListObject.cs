/*
 * Collection contract that adds an item and returns it, and removes one or many items by string
 * id; T has no constraint.
 */
using System.Collections.Generic;

namespace Finanzplaner.Common.Interfaces
{
    public interface IListObject<T>
    {
        T AddItem(T item);

        bool RemoveItemByID(string fp24Id);

        int RemoveItemsByIDs(List<string> listOfIds);
    }
}
