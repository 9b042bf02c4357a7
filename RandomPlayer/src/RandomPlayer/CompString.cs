/*
 * Orders SortObject items ascending by their string field using string.CompareTo, with null items
 * placed after every non-null one.
 */
using System;
using System.Collections.Generic;

namespace RandomPlayer
{
    public class CompString : IComparer<SortObject>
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
            int result = a.@string.CompareTo(b.@string);
            // Equal strings compare as equal.
            if (result == 0)
            {
                return 0;
            }

            // Collapses CompareTo's signed result to exactly 1 or -1, e.g. a result of 7 becomes 1
            // and -3 becomes -1.
            int reve = 1;
            if (result <= 0)
            {
                reve = -reve;
            }
            return reve;
        }
    }
}
