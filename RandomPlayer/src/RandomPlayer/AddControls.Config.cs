/*
 * Handles the per-tile settings panel and the thumbnail strip shown above a seek bar. Panel
 * handlers write into the tile's stored MemoryVideoParam in the current playlist, then call
 * Globals.s_Conv.SetMemoryVideoParam so the tile's working settings are rebuilt. ThumbnailShow
 * maps a seek-bar position to a window of thumbnail seconds and records it in m_ThumbnailVId,
 * m_ThumbnailPosition, m_ThumbnailMax and Globals.s_ThumbnailLines. Thumbnail_Paint and
 * MakeThumbnail both read that shared state: the first draws whatever bitmaps are cached, and the
 * second decodes at most one missing bitmap per call.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace RandomPlayer
{
    public partial class AddControls
    {
        /// <summary>
        /// Stores slider value for tile vId at slot index and reapplies the tile's settings at
        /// once; SetMemoryVideoParam pairs slot i with the selected filter's variable method i.
        /// </summary>
        public void SetTrackBarValueF(int vId, int index, int value)
        {
            Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTrackBar[index] = value;
            Globals.s_Conv.SetMemoryVideoParam(vId);
        }
        /// <summary>
        /// フィルター(Tag 0)と色テンプレート(Tag 1)のコンボ。パネル表示中の選択だけを反映する
        /// </summary>
        public void ConfigSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = (ComboBox)sender;
            // Changes while the panel is hidden, or while the combo has no integer SelectedValue,
            // are ignored, so they never reach the stored settings.
            if (m_ConfigControl == null || !m_ConfigControl.Visible || !(comboBox.SelectedValue is int))
            {
                return;
            }
            // Any Tag other than 0 is treated as the colour template combo.
            if ((int)comboBox.Tag == 0)
            {
                SetFilterType((int)comboBox.SelectedValue);
            }
            else
            {
                SetColorTemplate((int)comboBox.SelectedValue);
            }
        }
        /// <summary>
        /// 色テンプレートの編集: 名前欄と保存・削除を、編集・追加の代わりに出す
        /// </summary>
        public void EditColorTemplate(bool edit)
        {
            if (edit)
            {
                // Entering edit mode seeds the name box with the template name currently shown.
                m_ConfigName.Text = m_ConfigColorSelect.Text;
            }
            m_ConfigName.Visible = edit;
            m_ConfigSave.Visible = edit;
            m_ConfigDelete.Visible = edit;
            m_ConfigAdd.Visible = !edit;
            // Edit only appears outside edit mode and only for template values of 6 or more, so
            // lower values cannot be edited from here.
            m_ConfigEdit.Visible = !edit && m_ConfigColorSelect.SelectedValue is int && (int)m_ConfigColorSelect.SelectedValue >= 6;
        }
        /// <summary>
        /// 透過色を色の選択ダイアログで選ぶ
        /// </summary>
        public void ColorDlg()
        {
            // The panel's Tag holds the id of the tile it is open for; the cast throws if Tag is
            // not a boxed int.
            int vId = (Int32)m_ConfigControl.Tag;
            MemoryVideoParam param = Globals.s_CurrentPlaylist.m_MVP[vId];
            // Stored components are 0..1 fractions, so they are scaled back to 0..255 to seed the
            // dialog.
            SetTransmissionColor(vId, Utility.SelectColor(param.m_FilterTransmissionR * 255, param.m_FilterTransmissionG * 255, param.m_FilterTransmissionB * 255, 255));
        }
        /// <summary>
        /// 透過色を記憶してボタンの色にし、タイルに反映する(ダイアログとスポイトから)
        /// </summary>
        public void SetTransmissionColor(int vId, Color color)
        {
            MemoryVideoParam param = Globals.s_CurrentPlaylist.m_MVP[vId];
            // Both colour buttons show the chosen colour, so the panel looks the same whichever
            // one was used.
            m_ConfigColorDlg.BackColor = color;
            m_ConfigColorSpuit.BackColor = color;
            // Stored as fractions of 255: R = 255 gives 1.0 and R = 128 gives about 0.502.
            param.m_FilterTransmissionR = color.R / 255F;
            param.m_FilterTransmissionG = color.G / 255F;
            param.m_FilterTransmissionB = color.B / 255F;
            // The alpha byte is fixed at 0xF8 rather than taken from the colour, and the RGB bytes
            // are packed below it. A pure red (255,0,0) gives 0xF8FF0000.
            param.m_FilterTransmissionARGB = unchecked((int)0xF8000000) | color.R << 16 | color.G << 8 | color.B;
            // Rebuilds the tile's working settings with the new colour.
            Globals.s_Conv.SetMemoryVideoParam(vId);
        }
        public void ConfigControl_OnScroll(object sender, ScrollEventArgs e)
        {
            // スクロール後の色スライダーを描き直す
            ((Control)sender).Invalidate(true);
        }
        public void Panel_VisibleChanged(object sender, EventArgs e)
        {
            if (m_ConfigControl.Visible)
            {
                // Raised in the z-order so it draws over the canvas and tile controls.
                m_ConfigControl.BringToFront();
            }
            else if (m_ConfigName != null)
            {
                // 閉じたら色テンプレートの編集をやめる
                EditColorTemplate(false);
            }
        }
        /// <summary>サムネイル作成用(最低優先度スレッド)</summary>
        private cv.VideoCapture m_ThumbnailCapture;

        /// <summary>
        /// シークバー上のマウス位置の時間を戻し、その前後のサムネイルをバーの上に表示する
        /// </summary>
        public string ThumbnailShow(int vId, double rate, int top, int left, int width)
        {
            VideoParam videoParam = Globals.s_Conv.m_VideoParams[vId];
            // With no known duration (still images report 0) or no file, the strip is hidden and
            // null is returned instead of a time string.
            if (videoParam.CS1_SorceSecond <= 0 || videoParam.filePath == null)
            {
                ThumbnailHidden();
                return null;
            }
            // rate is the 0..1 position along the bar, clamped into 0..duration; rate 0.5 on a 600
            // s file gives second 300.
            int second = Math.Max(0, Math.Min((int)(rate * videoParam.CS1_SorceSecond), videoParam.CS1_SorceSecond));
            int interval = Math.Max(1, Globals.s_Config.m_ThumbnailInterval);
            // last is the index of the final slot; 600 s with interval 10 gives 60, so slots 0..60
            // cover 0..600 s.
            int last = videoParam.CS1_SorceSecond / interval;
            int center = second / interval;
            // As many thumbnails as fit in width, at least one and no more than the slots that
            // exist; width 800 with thumbnail width 160 gives 5.
            m_ThumbnailMax = Math.Max(1, Math.Min(width / Globals.s_Config.m_ThumbnailWidth, last + 1));
            // Centres the window on the hovered slot but pulls it back so it never runs past the
            // last slot: with max 5, center 30 gives first 28, while center 60 gives min(58, 56) =
            // 56.
            int first = Math.Max(0, Math.Min(center - m_ThumbnailMax / 2, last + 1 - m_ThumbnailMax));
            m_ThumbnailPosition = first;

            // ファイルごとのサムネイル
            if (videoParam.thumbnailData == null)
            {
                // Bitmaps are cached per file path in Globals.s_ThumbnailCache, so returning to a
                // file reuses thumbnails already made.
                videoParam.thumbnailData = (Hashtable)Globals.s_ThumbnailCache[videoParam.filePath];
                if (videoParam.thumbnailData == null)
                {
                    videoParam.thumbnailData = new Hashtable();
                    Globals.s_ThumbnailCache[videoParam.filePath] = videoParam.thumbnailData;
                }
            }
            Globals.s_ThumbnailFile = videoParam.filePath;
            // MakeThumbnail reads this tile id together with the window above to decide what to
            // decode next.
            m_ThumbnailVId = vId;

            // シークバーの区切り線(最後は中央のサムネイルの番号)
            int barWidth = videoParam.videoControl.m_SeekBar.Width;
            // Gets m_ThumbnailMax + 1 slot boundaries in seek-bar pixels, then the centre offset
            // as the final entry, which Thumbnail_Paint reads back.
            Globals.s_ThumbnailLines.Clear();
            for (int i = 0; i <= m_ThumbnailMax; i++)
            {
                // Each boundary is capped at the duration and scaled to the bar, multiplying
                // before dividing to keep integer precision: boundary 300 s of a 600 s file on an
                // 800 px bar lands at 400 px.
                Globals.s_ThumbnailLines.Add(Math.Min((first + i) * interval, videoParam.CS1_SorceSecond) * barWidth / videoParam.CS1_SorceSecond);
            }
            Globals.s_ThumbnailLines.Add(center - first);

            int panelWidth = m_ThumbnailMax * Globals.s_Config.m_ThumbnailWidth;
            // The extra 30 px below the thumbnails holds the time labels that Thumbnail_Paint
            // draws at height + 4.
            m_ThumbnailControl.Size = new Size(panelWidth, Globals.s_Config.m_ThumbnailHeight + 30);
            // Centres the strip over the given span but never starts it left of 0; Top places its
            // bottom edge at top.
            m_ThumbnailControl.Left = Math.Max(0, left + (width - panelWidth) / 2);
            m_ThumbnailControl.Top = top - m_ThumbnailControl.Height;
            m_ThumbnailControl.Visible = true;
            m_ThumbnailCanvas.Invalidate();
            videoParam.videoControl.m_SeekBar.Invalidate();
            return Utility.GetTimeString(second);
        }
        public void Thumbnail_Paint(object sender, PaintEventArgs e)
        {
            // Returns early when no strip has been shown, or when the tile id no longer exists in
            // the current Conversion.
            if (m_ThumbnailVId < 0 || Globals.s_Conv == null || m_ThumbnailVId >= Globals.s_Conv.m_VideoLength)
            {
                return;
            }
            Hashtable data = Globals.s_Conv.m_VideoParams[m_ThumbnailVId].thumbnailData;
            int interval = Math.Max(1, Globals.s_Config.m_ThumbnailInterval);
            int width = Globals.s_Config.m_ThumbnailWidth;
            int height = Globals.s_Config.m_ThumbnailHeight;
            // Relies on ThumbnailShow having appended the centre offset as the last list entry.
            int center = (int)Globals.s_ThumbnailLines[Globals.s_ThumbnailLines.Count - 1];
            e.Graphics.Clear(m_ThumbnailControl.BackColor);
            for (int i = 0; i < m_ThumbnailMax; i++)
            {
                int second = (m_ThumbnailPosition + i) * interval;
                // A second not yet decoded and one stored as null after a failed read both give
                // null here, because the Hashtable indexer returns null for a missing key.
                Bitmap bitmap = data == null ? null : (Bitmap)data[second];
                Rectangle rectangle = new Rectangle(i * width, 0, width, height);
                if (bitmap != null)
                {
                    e.Graphics.DrawImage(bitmap, rectangle.X + (width - bitmap.Width) / 2, (height - bitmap.Height) / 2, bitmap.Width, bitmap.Height);
                }
                else if (m_ThumbnailLording != null)
                {
                    // 作成待ち
                    e.Graphics.DrawImage(m_ThumbnailLording, rectangle.X + (width - m_ThumbnailLording.Width) / 2, (height - m_ThumbnailLording.Height) / 2);
                }
                // The hovered slot is outlined with m_ThumbnailPenCenter; width - 1 and height - 1
                // keep the outline inside its cell.
                e.Graphics.DrawRectangle(i == center ? m_ThumbnailPenCenter : m_ThumbnailPenSide, rectangle.X, 0, width - 1, height - 1);
                e.Graphics.DrawString(Utility.GetTimeString(second), m_ThumbnailFont, Brushes.White, rectangle.X + 4, height + 4);
            }
        }

        /// <summary>
        /// 表示中のサムネイルでまだないものを一枚作る(最低優先度スレッドから)。作ったらtrue
        /// </summary>
        public bool MakeThumbnail()
        {
            Conversion conv = Globals.s_Conv;
            // The shared tile id is copied once, so the checks below and the lookup use the same
            // value.
            int vId = m_ThumbnailVId;
            if (conv == null || vId < 0 || vId >= conv.m_VideoLength)
            {
                return false;
            }
            VideoParam videoParam = conv.m_VideoParams[vId];
            Hashtable data = videoParam.thumbnailData;
            string file = videoParam.filePath;
            if (data == null || file == null)
            {
                return false;
            }
            int interval = Math.Max(1, Globals.s_Config.m_ThumbnailInterval);
            // Walks the visible slots left to right and handles only the first missing one, so one
            // call does at most one decode and the caller can loop until it returns false.
            for (int i = 0; i < m_ThumbnailMax; i++)
            {
                int second = (m_ThumbnailPosition + i) * interval;
                // A slot with any entry, even a null bitmap, is never decoded again.
                if (second <= videoParam.CS1_SorceSecond && !data.ContainsKey(second))
                {
                    // The capture is kept between calls and reopened only when the file changes,
                    // so neighbouring thumbnails of one file share one capture.
                    if (m_ThumbnailCapture == null || !m_ThumbnailCapture.File.Equals(file))
                    {
                        m_ThumbnailCapture = new cv.VideoCapture(file);
                    }
                    Bitmap bitmap = null;
                    if (m_ThumbnailCapture.IsOpened)
                    {
                        double scale = Utility.CalcScale(m_ThumbnailCapture.Width, m_ThumbnailCapture.Height, Globals.s_Config.m_ThumbnailWidth, Globals.s_Config.m_ThumbnailHeight);
                        // The read point is clamped to 0.1 s before the end, so a slot exactly at
                        // the duration still reads a frame; both sides use one scale factor, so
                        // the aspect ratio is kept.
                        bitmap = m_ThumbnailCapture.Read(Math.Min(second, m_ThumbnailCapture.Seconds - 0.1), (int)(m_ThumbnailCapture.Width * scale), (int)(m_ThumbnailCapture.Height * scale));
                    }
                    lock (data)
                    {
                        // Null is stored when the capture did not open, which marks the slot as
                        // done.
                        data[second] = bitmap;
                    }
                    return true;
                }
            }
            // false means every visible slot already has an entry, or there was no usable tile,
            // table or file.
            return false;
        }
    }
}
