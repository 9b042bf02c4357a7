using System.Collections.Generic;

namespace RandomPlayer
{
    public class Comp : IComparer<SortObject>
    {
        public virtual int Compare(SortObject a, SortObject b)
        {
            // Null items sort after every non-null item.
            if (a == null)
            {
                return 1;
            }

            if (b == null)
            {
                return -1;
            }

            int reve = -1;
            // Ties return 1 as well, so Compare(a, b) and Compare(b, a) both return 1 for equal
            // orders and the sort order of ties is not defined.
            if (a.order >= b.order)
            {
                reve = -reve;
            }
            return reve;
        }
    }
}
