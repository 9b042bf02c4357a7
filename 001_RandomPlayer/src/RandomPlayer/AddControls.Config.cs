using System;
using System.Windows.Forms;

namespace RandomPlayer
{
    public partial class AddControls
    {
        public void SetTrackBarValueF(int vId, int index, int value)
        {
        }
        public void ConfigSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        public void EditColorTemplate(bool edit)
        {
        }
        public void ColorDlg()
        {
        }
        public void ConfigControl_OnScroll(object sender, ScrollEventArgs e)
        {
        }
        public void Panel_VisibleChanged(object sender, EventArgs e)
        {
        }
        public string ThumbnailShow(int vId, double rate, int top, int left, int width)
        {
            return null;
        }
        public void Thumbnail_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
