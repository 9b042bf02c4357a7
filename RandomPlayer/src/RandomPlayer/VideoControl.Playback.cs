namespace RandomPlayer
{
    using System.Windows.Forms;

    public partial class VideoControl
    {
        /// <summary>コントロールバーを表示中か</summary>
        public static bool s_ControlVisible;

        /// <summary>最後にマウスが動いた時刻(再生開始からのms)</summary>
        public static long s_LastActivity;

        /// <summary>
        /// コントロールバー(全表示なら全部、そうでなければアクティブな動画と全体のバー)と上パネルの表示切り替え
        /// </summary>
        public static void VideoControlRepaint(bool visible)
        {
            // Without a conversion nothing changes, not even s_ControlVisible or the idle time.
            Conversion conv = Globals.s_Conv;
            if (conv == null)
            {
                return;
            }
            s_ControlVisible = visible;
            // Every show or hide restarts the autohide countdown.
            s_LastActivity = conv.m_Stopwatch.ElapsedMilliseconds;
            for (int i = 0; i < conv.m_VideoLength; i++)
            {
                // A video's own bar shows only while bars are visible and all bars are configured
                // to show, this video is active, or there is a single video.
                conv.m_VideoParams[i].videoControl.SetVisible(visible &&
                    (Globals.s_Config.m_AllShow || conv.m_ActiveVid == i || conv.m_VideoLength == 1));
            }
            if (conv.m_AllVideoControl.m_Id == -1)
            {
                conv.m_AllVideoControl.SetVisible(visible);
            }
            Globals.s_AddControls.m_TopControl.Visible = visible;
            if (visible)
            {
                Utility.CursorShow();
            }
            else
            {
                // Hiding also closes the config and volume popups; showing does not reopen them.
                Globals.s_AddControls.m_ConfigControl.Visible = false;
                Globals.s_AddControls.m_VolumeControl.Visible = false;
                Utility.CursorHide();
            }
        }

        /// <summary>
        /// 自動で隠す設定なら、マウスが止まって m_AutohideS 秒でバーとカーソルを隠す
        /// </summary>
        public static void Autohide()
        {
            // Idle time must strictly exceed the limit, so m_AutohideS of 3 waits over 3000 ms; an
            // open config popup prevents hiding.
            if (Globals.s_Config.m_Autohide && s_ControlVisible
                && Globals.s_Conv.m_Stopwatch.ElapsedMilliseconds - s_LastActivity > Globals.s_Config.m_AutohideS * 1000L
                && !Globals.s_AddControls.m_ConfigControl.Visible)
            {
                Globals.s_MainForm.SetVideoControlVisible(false);
            }
        }

        public static void VideoControl_SeekBar(int vId, double rate)
        {
            // Seconds become milliseconds, truncated: rate 0.25 on a 120 second source seeks to
            // 30000.
            Globals.s_Conv.SetSeekTime(vId, (int)(rate * Globals.s_Conv.m_VideoParams[vId].CS1_SorceSecond * 1000));
        }

        public static void VideoControl_Shuffle(int vId)
        {
            Globals.s_Conv.SetFilesShuffle(vId);
        }
    }
}
