// Stand-in for the Direct2D/DirectX 9 renderer, which is not rebuilt: it keeps each tile's current
// frame and draws it, scaled into the tile's rectangle, when the canvas paints. Filters are not drawn.
using System.Collections.Generic;
using System.Drawing;

namespace DirectX9
{
    public static class Renderer
    {
        private static readonly Dictionary<int, Bitmap> s_Frames = new Dictionary<int, Bitmap>();

        public static void SetFrame(int vId, Bitmap frame)
        {
            lock (s_Frames)
            {
                Bitmap old;
                if (s_Frames.TryGetValue(vId, out old) && old != null && old != frame)
                {
                    old.Dispose();
                }
                s_Frames[vId] = frame;
            }
        }

        public static bool HasFrame(int vId)
        {
            lock (s_Frames)
            {
                return s_Frames.ContainsKey(vId) && s_Frames[vId] != null;
            }
        }

        public static void Clear()
        {
            lock (s_Frames)
            {
                foreach (Bitmap frame in s_Frames.Values)
                {
                    if (frame != null)
                    {
                        frame.Dispose();
                    }
                }
                s_Frames.Clear();
            }
        }

        /// <summary>Draws the tile's frame centred in the rectangle, keeping its aspect ratio.</summary>
        public static void Draw(Graphics graphics, int vId, Rectangle rectangle)
        {
            lock (s_Frames)
            {
                Bitmap frame;
                if (!s_Frames.TryGetValue(vId, out frame) || frame == null || rectangle.Width <= 0 || rectangle.Height <= 0)
                {
                    return;
                }
                double scale = RandomPlayer.Utility.CalcScale(frame.Width, frame.Height, rectangle.Width, rectangle.Height);
                int width = (int)(frame.Width * scale);
                int height = (int)(frame.Height * scale);
                graphics.DrawImage(frame, rectangle.X + (rectangle.Width - width) / 2, rectangle.Y + (rectangle.Height - height) / 2, width, height);
            }
        }
    }
}
