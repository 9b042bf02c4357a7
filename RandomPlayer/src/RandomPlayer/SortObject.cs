/*
 * Holds a sort key, either order or string, alongside an index and an item.
 */
namespace RandomPlayer
{
    public class SortObject
    {
        public int order;
        public int index;
        public string @string;
        public object @object;
    }
}
