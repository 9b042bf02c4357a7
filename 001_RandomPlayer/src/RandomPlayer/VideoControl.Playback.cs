namespace RandomPlayer
{
    public partial class VideoControl
    {
        public static void VideoControlRepaint(bool visible)
        {
        }

        public static void VideoControl_SeekBar(int vId, double rate)
        {
        }

        public static void VideoControl_Shuffle(int vId)
        {
        }
    }
}
