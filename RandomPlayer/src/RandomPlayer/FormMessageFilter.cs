/*
 * Inspects window messages before they are dispatched and acts on them in a fixed order. While the
 * shortcut-key page waits for input, the pressed key or button is stored into that command slot.
 * Otherwise, and only once a Conversion exists, mouse moves bring back the video controls, button
 * releases go to the color eyedropper, and other key, button and wheel presses are matched against
 * the configured commands. RunCommand maps a command id to a window, playback, volume, split, seek
 * or file action, aimed at the active video for individual commands and at every video otherwise.
 * Returning true consumes the message.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace RandomPlayer
{
    partial class FormMessageFilter : IMessageFilter
    {
        /// <summary>
        /// Win32 ids for mouse move and button releases; the press and key ids come from Globals.
        /// </summary>
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_RBUTTONUP = 0x0205;
        private const int WM_MBUTTONUP = 0x0208;

        public int m_MouseFirst;

        public FormMessageFilter()
        {
            m_MouseFirst = 0;
        }

        /// <summary>キーとマウスのボタン・ホイールのメッセージか</summary>
        private static bool IsInput(int msg)
        {
            // Only press-type messages count, so a key or button release never captures or
            // triggers a command; wheel messages in both directions are included.
            return msg == Globals.WM_KEYDOWN || msg == Globals.WM_LBUTTONDOWN || msg == Globals.WM_RBUTTONDOWN
                || msg == Globals.WM_MBUTTONDOWN || msg == Globals.WM_XBUTTONDOWN || msg == Globals.WM_MOUSEWHEEL
                || msg == Globals.WM_MOUSEHWHEEL;
        }

        /// <summary>
        /// The check order matters: capture mode overrides everything else, and nothing after it
        /// runs until Globals.s_Conv is set.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // ショートカットキーページの入力待ち: 押したキーをそのセルに割り当てる
            if (Globals.s_CommandInput != -1)
            {
                // In capture mode every message returns false unless it is a recognized press with
                // a nonzero key, so other messages still reach their controls.
                if (IsInput(m.Msg))
                {
                    Command command = Command.InputCommand(ref m);
                    // A key of 0 counts as no usable input, so capture stays pending and the
                    // message passes through.
                    if (command.key != 0)
                    {
                        // Stores into the config command at index s_CommandInput and shows its
                        // text in the selected grid cell; s_CommandInput is left unchanged here.
                        Command.CopyCommand(command, Globals.s_Config.m_Commands[Globals.s_CommandInput]);
                        Globals.s_SelectedCell.Value = command.text;
                        return true;
                    }
                }
                return false;
            }
            if (Globals.s_Conv == null)
            {
                return false;
            }
            // Mouse moves are never consumed; the stopwatch time recorded below is where the
            // auto-hide delay is measured from.
            if (m.Msg == WM_MOUSEMOVE)
            {
                // 再生中のマウス移動: アクティブな動画の切り替えと自動非表示の解除
                VideoControl.VideoControl_MouseMove();
                if (!VideoControl.s_ControlVisible)
                {
                    Globals.s_MainForm.SetVideoControlVisible(true);
                }
                VideoControl.s_LastActivity = Globals.s_Conv.m_Stopwatch.ElapsedMilliseconds;
                return false;
            }
            // The release message id is passed on so the eyedropper can tell which button was
            // released; these messages are never consumed.
            if (m.Msg == WM_LBUTTONUP || m.Msg == WM_RBUTTONUP || m.Msg == WM_MBUTTONUP)
            {
                // スポイト
                Globals.s_AddControls.ColorSpuitSelect(m.Msg);
                return false;
            }
            // Shortcuts are skipped while Globals.s_TextInput is true, so those key presses reach
            // the control normally.
            if (!Globals.s_TextInput && IsInput(m.Msg))
            {
                Command input = Command.InputCommand(ref m);
                if (input.key != 0)
                {
                    foreach (Command command in Globals.s_Config.m_Commands)
                    {
                        // The first command whose search value equals the input wins, so a
                        // duplicate later in the list never runs; the message is consumed only
                        // when a command runs.
                        if (command.search == input.search)
                        {
                            RunCommand(command.id, command.individual);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// コマンドを実行する。個別のコマンドはアクティブな動画に、なければ全部の動画に
        /// </summary>
        public static void RunCommand(int id, bool individual)
        {
            Conversion conv = Globals.s_Conv;
            MainForm form = Globals.s_MainForm;
            // -1 means every video. Example: with 3 videos and active index 1, an individual
            // command targets {1} and a non-individual one {0,1,2}; an active index of -1 also
            // targets all.
            int vId = individual ? conv.m_ActiveVid : -1;
            ArrayList targets = new ArrayList();
            for (int i = 0; i < conv.m_VideoLength; i++)
            {
                if (vId == -1 || vId == i)
                {
                    targets.Add(i);
                }
            }
            // Split layouts apply only when the video count is not 1 and the playlist style is not
            // chroma key.
            bool split = conv.m_VideoLength != 1 && Globals.s_CurrentPlaylist.m_Style != (int)Globals.Style.ChromaKey;

            switch (id)
            {
                case Globals.CONTROL_CLOSE:
                    form.WindowClose();
                    break;
                case Globals.CONTROL_FULLSCREEN:
                    form.Fullscreen(true, false);
                    break;
                case Globals.CONTROL_FULLSCREEN_OFF:
                    form.Fullscreen(false, false);
                    break;
                case Globals.CONTROL_MINIMIZE:
                    form.WindowMinimize();
                    break;
                case Globals.CONTROL_NORMAL:
                    form.WindowNorma();
                    break;
                case Globals.CONTROL_MAXIMIZE:
                    form.WindowMaximized();
                    break;
                case Globals.CONTROL_START:
                    // Start and stop always pass -1, ignoring the individual flag.
                    VideoControl.VideoControl_Start(-1);
                    break;
                case Globals.CONTROL_STOP:
                    VideoControl.VideoControl_Stop(-1);
                    break;
                case Globals.CONTROL_VOLUME_MUTE:
                    VideoControl.VideoControl_Sound(vId);
                    break;
                case Globals.CONTROL_VOLUME_MAX:
                case Globals.CONTROL_VOLUME_UP:
                case Globals.CONTROL_VOLUME_DOWN:
                    // Up adds 0.1 and down subtracts 0.1; MAX ignores the step and sets 1. With
                    // vId -1 the base volume changes, otherwise only that video's volume.
                    float step = id == Globals.CONTROL_VOLUME_UP ? 0.1f : -0.1f;
                    if (vId == -1)
                    {
                        if (id == Globals.CONTROL_VOLUME_MAX)
                        {
                            Module1.SetBaseVolumeAndApply(1f, true);
                        }
                        else
                        {
                            Module1.AdjustBaseVolume(step);
                        }
                    }
                    else
                    {
                        if (id == Globals.CONTROL_VOLUME_MAX)
                        {
                            Module1.SetVideoVolumeAndApply(vId, 1f);
                        }
                        else
                        {
                            Module1.AdjustVideoVolume(vId, step);
                        }
                    }
                    break;
                case Globals.CONTROL_SPLIT_NONE:
                case Globals.CONTROL_SPLIT_H_UP:
                case Globals.CONTROL_SPLIT_H_UNDER:
                case Globals.CONTROL_SPLIT_V_LEFT:
                case Globals.CONTROL_SPLIT_V_RIGHT:
                    if (split)
                    {
                        // Indexing by id - CONTROL_SPLIT_NONE needs the five split ids to be
                        // consecutive in this order, e.g. CONTROL_SPLIT_H_UNDER (NONE + 2) picks
                        // HORIZONTAL_UNDER.
                        int[] modes = { SC_SPLIT_MODE.NORMAL, SC_SPLIT_MODE.HORIZONTAL_UP, SC_SPLIT_MODE.HORIZONTAL_UNDER, SC_SPLIT_MODE.VERTICAL_LEFT, SC_SPLIT_MODE.VERTICAL_RIGHT };
                        VideoControl.VideoControl_Resize(Globals.s_CurrentPlaylist.m_SplitVid, modes[id - Globals.CONTROL_SPLIT_NONE]);
                    }
                    break;
                case Globals.CONTROL_CONTROLS:
                    form.SetVideoControlVisible(!VideoControl.s_ControlVisible);
                    break;
                case Globals.CONTROL_FILTER:
                    Command.SwitchFilters();
                    break;
                case Globals.CONTROL_HOME:
                case Globals.CONTROL_MID:
                case Globals.CONTROL_FOR1:
                case Globals.CONTROL_FOR2:
                case Globals.CONTROL_FOR3:
                case Globals.CONTROL_FOR4:
                case Globals.CONTROL_FOR5:
                case Globals.CONTROL_BACK1:
                case Globals.CONTROL_BACK2:
                case Globals.CONTROL_BACK3:
                case Globals.CONTROL_BACK4:
                case Globals.CONTROL_BACK5:
                    // Each seek id is applied to every target through JumpTimeCalculation, which
                    // receives the id itself.
                    foreach (int target in targets)
                    {
                        Command.JumpTimeCalculation(target, id);
                    }
                    break;
                case Globals.CONTROL_FILE_NEXT:
                    // Next and previous step the file order by +1 or -1 with no video index, while
                    // shuffle passes vId.
                    conv.SetFilesOrder(1);
                    break;
                case Globals.CONTROL_FILE_PREV:
                    conv.SetFilesOrder(-1);
                    break;
                case Globals.CONTROL_FILE_RANDAM:
                    conv.SetFilesShuffle(vId);
                    break;
                case Globals.CONTROL_FILE_MOVE:
                    using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                    {
                        // Cancelling leaves the switch without moving anything; the using block
                        // still disposes the dialog.
                        if (dialog.ShowDialog(form) != DialogResult.OK)
                        {
                            break;
                        }
                        foreach (int target in targets)
                        {
                            string file = conv.m_VideoParams[target].filePath;
                            // Each file keeps its name inside the chosen folder; null paths are
                            // skipped, and an entry is removed only after its move succeeds.
                            if (file != null && Utility.MoveFile(file, Path.Combine(dialog.SelectedPath, Path.GetFileName(file))))
                            {
                                conv.RemoveFile(target);
                            }
                        }
                    }
                    break;
                case Globals.CONTROL_FILE_DELETE:
                    // Lists every target path on its own line in brackets after the localized
                    // prompt; nothing is deleted unless OK is chosen.
                    string names = "";
                    foreach (int target in targets)
                    {
                        names += "\n[" + conv.m_VideoParams[target].filePath + "]";
                    }
                    if (MessageBox.Show(form, Utility.GetString("rs_Msg_Delete") + names, Utility.GetString("rs_Msg_Confirmation"),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        foreach (int target in targets)
                        {
                            string file = conv.m_VideoParams[target].filePath;
                            // An entry is removed only when its file was deleted; null paths are
                            // skipped.
                            if (file != null && Utility.DeleteFile(file))
                            {
                                conv.RemoveFile(target);
                            }
                        }
                    }
                    break;
            }
        }
    }
}
