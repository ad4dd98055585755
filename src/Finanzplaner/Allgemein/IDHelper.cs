/*
 * Renumbers duplicate IDs in place and reports whether any ID changed.
 */
namespace Finanzplaner.Allgemein
{
    using System.Collections.Generic;

    public static class IDHelper
    {
        public static bool CheckForDoubleIDs(List<int> ids)
        {
            if (ids == null) return false;
            bool hasChanged = false;
            int max = 0;
            if (ids.Count > 1)
            {
                // Each ID is compared with every earlier one, and on a match it becomes one more
                // than the largest earlier value seen so far. Example: [3, 5, 3] becomes [3, 5, 4]
                // and the method returns true.
                for (int i = 1; i < ids.Count; i++)
                {
                    for (int j = 0; j < i; j++)
                    {
                        if (ids[j] > max) max = ids[j];
                        if (ids[i] == ids[j])
                        {
                            hasChanged = true;
                            ids[i] = max + 1;
                        }
                    }
                }
            }
            else if (ids.Count == 1)
            {
                return false;
            }

            return hasChanged;
        }
    }
}
