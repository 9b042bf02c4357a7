using System.Windows.Forms;

namespace RandomPlayer
{
    partial class FormMessageFilter : IMessageFilter
    {
        /// <summary>
        /// Always set to zero by the constructor; nothing else in this partial class reads or
        /// writes it.
        /// </summary>
        public int m_MouseFirst;

        public FormMessageFilter()
        {
            m_MouseFirst = 0;
        }

        private const int WM_MOUSEMOVE = 0x0200;

        public bool PreFilterMessage(ref Message m)
        {
            if (Globals.s_Conv != null && m.Msg == WM_MOUSEMOVE)
            {
                // 再生中のマウス移動: アクティブな動画の切り替えと自動非表示の解除
                VideoControl.VideoControl_MouseMove();
                if (!VideoControl.s_ControlVisible)
                {
                    Globals.s_MainForm.SetVideoControlVisible(true);
                }
                VideoControl.s_LastActivity = Globals.s_Conv.m_Stopwatch.ElapsedMilliseconds;
            }
            return false;
        }
    }
}
