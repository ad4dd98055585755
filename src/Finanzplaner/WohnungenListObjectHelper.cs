using System;
using System.Collections.Generic;

namespace Finanzplaner
{
    /// <summary>
    /// The list work on the units (Wohnungen) of one property: add with a new FP24ID, remove by ID.
    /// </summary>
    public sealed class WohnungenListObjectHelper
    {
        private readonly Immobilie mImmobilie;

        public WohnungenListObjectHelper(Immobilie immobilie)
        {
            this.mImmobilie = immobilie;
        }

        /// <summary>
        /// Adds the unit (a new one for null) with a new FP24ID and returns it.
        /// </summary>
        public Wohnung AddItem(Wohnung item = null)
        {
            Wohnung wohnung = item ?? new Wohnung();
            wohnung.FP24ID = Guid.NewGuid().ToString();
            this.mImmobilie.Wohnungen.Add(wohnung);
            return wohnung;
        }

        public bool RemoveItemByID(string fp24Id)
        {
            return RemoveItemsByIDs(new List<string> { fp24Id }) > 0;
        }

        /// <summary>
        /// Removes every unit whose FP24ID is in the list and returns how many were removed.
        /// </summary>
        public int RemoveItemsByIDs(List<string> listOfIds)
        {
            return this.mImmobilie.Wohnungen.RemoveAll(x => listOfIds.Contains(x.FP24ID));
        }
    }
}
