/*
 * Orders SortObject items ascending by their order field, placing null items after every non-null
 * one.
 */
using System.Collections.Generic;

namespace RandomPlayer
{
    public class Comp : IComparer<SortObject>
    {
        public virtual int Compare(SortObject a, SortObject b)
        {
            if (a == null)
            {
                return 1;
            }

            if (b == null)
            {
                return -1;
            }

            // Equal orders compare as equal.
            if (a.order == b.order)
            {
                return 0;
            }

            // Starts at -1 (a before b) and flips to 1 when a's order is larger, e.g. orders 3 vs
            // 5 give -1 and 5 vs 3 give 1.
            int reve = -1;
            if (a.order > b.order)
            {
                reve = -reve;
            }
            return reve;
        }
    }
}
