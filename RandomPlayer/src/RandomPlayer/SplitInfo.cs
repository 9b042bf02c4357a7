/*
 * Holds a row, a column, a width and a height as public fields.
 */
namespace RandomPlayer
{
    public class SplitInfo
    {
        public int row;
        public int col;
        public int width;
        public int height;
    }
}
