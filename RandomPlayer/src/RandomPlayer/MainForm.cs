/*
 * Drives the main window of a video player: it switches between a playlist page, a hotkey page, a
 * settings page and a start page by hiding all four tab panels and giving the chosen one the full
 * width of uip_Right, and it moves values between the grids and boxes and the shared
 * Globals.s_Config and current playlist, with LoadPlaylist filling the controls and SetConfig
 * reading them back. Calls from other threads reach the form through the Invoke wrappers, which
 * run the work on the UI thread and only log ObjectDisposedException once the form is gone.
 * MainForm_Load wires the delegates, builds the extra controls, starts two worker threads and
 * picks the first page. The timer callback then starts playback and plays files handed in from
 * arguments, drag and drop or another instance. m_InitFlg gates that callback, resize handling and
 * the final config write, and StopAll, called from Dispose, closes playback and saves the
 * settings.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using RandomPlayer;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Interop;
using System.Runtime;
using System.Drawing;

namespace RandomPlayer
{
    //****************************************************************************
    //*** メインフォーム
    //****************************************************************************
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Counts finished load steps; it stays 0 until MainForm_Load ends, and while it is 0 the
        /// timer callback returns at once, SizeChanged is ignored and StopAll writes no config.
        /// DelayInit raises it again later.
        /// </summary>
        public int m_InitFlg;
        /// <summary>
        /// Set before an exit that follows deleting the settings files, so that StopAll does not
        /// write them back during shutdown.
        /// </summary>
        public bool m_NoWriteUserConfig;
        /// <summary>
        /// Null means no start is pending; any non-null value, even the empty string set by
        /// ui_Start_Click, makes the next timer tick create a new Conversion and reset it to null.
        /// </summary>
        public string m_StartFlg;
        /// <summary>
        /// Paths from the last drop, kept until the next timer tick plays them and clears the
        /// field, so the drop handler itself does no playback work.
        /// </summary>
        public ArrayList m_DropData;

        /// <summary>
        /// Delegates handed to Invoke when a call comes from another thread; MainForm_Load assigns
        /// them before it starts the worker threads.
        /// </summary>
        private VideoControlDelegate m_VideoControlDelegate;
        private MainFormProcessDelegate m_MainFormProcessDelegate;
        private VoidDelegate m_DelayInitDelegate;
        private VoidDelegate m_TimerDelegate;

        /// <summary>
        /// Started in MainForm_Load; they are asked to end through Module1.s_ThreadEnd, which
        /// StopAll sets.
        /// </summary>
        private Thread m_RefreshThread;
        private Thread m_LowestThread;

        /// <summary>
        /// Text of the box that last got focus, taken in TextBox_Enter so TextBoxInt_Validating can
        /// put it back when the new text is not a number.
        /// </summary>
        private string m_TextOld;

        /// <summary>
        /// Builds the form; if any step throws, initialized stays false and the finally block
        /// disposes the half-built form before the exception leaves the constructor.
        /// </summary>
        public MainForm()
        {
            bool initialized = false;
            try
            {
                // Raises the whole process above normal priority, not just this thread.
                Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.AboveNormal;

                m_InitFlg = 0;

                //自動保存を行わない
                m_NoWriteUserConfig = false;

                //導入時起動
                m_StartFlg = null;

                //ドロップデータ
                m_DropData = null;

                Globals.InitGlobalData(this);

                InitializeComponent();

                Tag = 0;

                initialized = true;
            }
            finally
            {
                // Reached only when an exception skipped the line that sets initialized, so a
                // completed constructor never disposes here.
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }
        //********************************
        //AddControlsからの呼び出し。フォームをリサイズするとコントロールを作りなおす（ハンドルの再確保）ので非同期で呼び出す
        //********************************
        public void MainFormProcess(
            int no, // インデックス
            int[] args // 引数
            )
        {
            // Runs on the UI thread, reached through MainFormProcessInvoke; no selects the action
            // and args carries its integers, such as a tile index in args[0]. An unknown no does
            // nothing.
            switch (no)
            {
                case 0: // 一時停止
                    Globals.s_Conv.Pause(args[0], args[1]);
                    break;
                case 1: // 連続再生の順序を指定した順序で行う
                    Globals.s_Conv.SetFilesOrder(args[0]);
                    break;
                case 2: // 連続再生の順序をシャッフル
                    Globals.s_Conv.SetFilesShuffle(args[0]);
                    break;
                case 3: // 全てのVideoControlのボタンを更新
                    // -1 means every tile, so the shared control set is refreshed; any other value
                    // picks that single tile's own control.
                    if (args[0] == -1)
                    {
                        Globals.s_Conv.m_AllVideoControl.ButtonUpdateEntity();
                    }
                    else
                    {
                        Globals.s_Conv.m_VideoParams[args[0]].videoControl.ButtonUpdateEntity();
                    }
                    break;
                case 4: // ステータスを追加
                    Globals.s_Conv.m_VideoParams[args[0]].videoControl.AddState(args[1]);
                    break;
            }
        }
        //********************************
        //末端コントロールリサイズ（ハンドルの再確保）のディレイコール
        //********************************
        public void DelayInitInvoke()
        {
            try
            {
                // Invoke blocks the calling thread until DelayInit has run on the UI thread; a
                // form already torn down throws ObjectDisposedException, which is only logged.
                if (InvokeRequired)
                {
                    Invoke(m_DelayInitDelegate);
                }
                else
                {
                    DelayInit();
                }
            }
            catch (ObjectDisposedException e)
            {
                Debug.WriteLine("DelayInitInvoke:{0}", e.Message);
            }
            finally
            {
            }
        }
        //********************************
        //タイマーコール
        //********************************
        public void TimerInvoke()
        {
            try
            {
                // Called from a worker thread as the periodic tick; Invoke waits until
                // MainFormTimerProcess has run on the UI thread, so ticks never overlap with UI
                // work.
                if (InvokeRequired)
                {
                    Invoke(m_TimerDelegate);
                }
                else
                {
                    MainFormTimerProcess();
                }
            }
            catch (ObjectDisposedException e)
            {
                Debug.WriteLine("TimerInvoke:{0}", e.Message);
            }
            finally
            {
            }
        }
        //********************************
        //MainFormProcessのInvoke
        //********************************
        public static void MainFormProcessInvoke(
            int no, // インデックス
            params int[] args // 引数
            )
        {
            try
            {
                // Static so callers need no form reference. The int array is wrapped as one
                // element of the object array so Invoke passes it as the args parameter instead of
                // spreading its items as separate arguments.
                if (Globals.s_MainForm.InvokeRequired)
                {
                    Globals.s_MainForm.Invoke(Globals.s_MainForm.m_MainFormProcessDelegate, new object[] { no, args });
                }
                else
                {
                    Globals.s_MainForm.MainFormProcess(no, args);
                }
            }
            catch (ObjectDisposedException e)
            {
                Debug.WriteLine("MainFormProcessInvoke:{0}", e.Message);
            }
            finally
            {
            }
        }
        //********************************
        //ダイアログメニュー
        //********************************
        public void ui_MenuButton_Click(object sender, System.EventArgs e)
        {
            AddControls.MenuSwitch();
        }
        //********************************
        //フォームロード
        //********************************
        public void MainForm_Load(object sender, System.EventArgs e)
        {
            // The image lists are published to Globals first, because the playlist image button
            // and the menu code that InitUi triggers read them from there.
            Globals.s_ImageListAdd1 = imageListAdd1;
            Globals.s_ImageListAdd2 = imageListAdd3;
            Globals.s_ImageListMenu = Utility.GetImageList(Utility.GetCurrentPath("Icon"));
            ui_PlaylistImage.ImageList = Globals.s_ImageListMenu;

            // The delegates must exist before the threads below start, since those threads reach
            // the UI through Invoke with these delegates.
            m_VideoControlDelegate = VideoControl.VideoControlRepaint;
            m_MainFormProcessDelegate = MainFormProcess;

            m_TimerDelegate = MainFormTimerProcess;
            m_DelayInitDelegate = DelayInit;

            // InitUi restores the window bounds and playlist page; the AddControls calls then
            // create the overlay controls that InitChildIndex and Fullscreen need, so these calls
            // must stay before both.
            InitUi();
            Globals.s_AddControls.InitUiTopControlPanel();
            Globals.s_AddControls.InitUiSplitControl();
            Globals.s_AddControls.InitUiConfigControl();
            Globals.s_AddControls.InitUiVolumeControl();
            Globals.s_AddControls.InitUiThumbnailControl();

            // 親コントロールの設定
            InitChildIndex();

            //タイトル
            FileVersionInfo ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            // Example: a build 1.2.3 of the product gives "<ProductName> [Ver 1.2.3]"; the
            // revision part is left out.
            Text = ver.ProductName + " [Ver " + ver.FileMajorPart.ToString() + "." + ver.FileMinorPart.ToString() + "." + ver.FileBuildPart.ToString() + "]";

            // The end flag is cleared before the threads start so they do not stop at once after a
            // previous StopAll.
            Module1.s_ThreadEnd = false;
            m_RefreshThread = new System.Threading.Thread(new ParameterizedThreadStart(Module1.RefreshThread));
            m_RefreshThread.Priority = ThreadPriority.Normal;
            m_RefreshThread.Start();

            m_LowestThread = new System.Threading.Thread(new ParameterizedThreadStart(Module1.LowestThread));
            m_LowestThread.Priority = ThreadPriority.Lowest;
            m_LowestThread.Start();

            //マウスの入力をキャプチャ

            System.Windows.Forms.Application.AddMessageFilter(new FormMessageFilter());

            // Loading the selected playlist fills the page controls; m_InitFlg is raised only
            // after that, so the timer callback cannot start playback from half-filled settings.
            LoadPlaylist(Globals.s_Config.m_SelectedPlaylist);

            //ロード完了
            m_InitFlg++;

            // The first page is chosen in priority order: files given on the command line go
            // straight to playback; otherwise, with the startup check on and no -P option, the
            // start page opens; otherwise -P picks the page, falling back to Tab1 if its value is
            // not a number, or -1 keeps the current page when -P is absent.
            ArrayList page = (ArrayList)Globals.s_Options["-P"];
            if (Globals.s_EtcArgs.Count > 0)
            {
                //指定されたファイルを再生
                PageMove((int)Globals.Page.Playlist, -1);
            }
            else if (Globals.s_Config.m_Startup && page == null)
            {
                //導入前かつ起動時確認
                PageMove((int)Globals.Page.Start, -1);
            }
            else
            {
                //最初に表示するページを決定(-P オプション)
                PageMove(page != null && page.Count > 0 ? Utility.StringToInt((string)page[0], (int)Globals.Page.Tab1) : -1, Globals.s_Config.m_SelectedPlaylist);
            }

            // Called last, because Fullscreen shows or hides the top controls built by AddControls
            // above.
            Fullscreen(Globals.s_Config.m_Fullscreen, false);
        }
        //*** 開始 ***
        public void ui_Start_Click(object sender, System.EventArgs e)
        {
            // Saves the page's edits before the start flag is set, so the Conversion created on
            // the next tick reads the current values.
            SetConfig();
            m_StartFlg = "";

            PageMove((int)Globals.Page.Playlist, -1);
        }

        //********************************
        //セルボタンが押されたときの処理
        //********************************
        public void ui_Folders_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int i;

            // Index of the last row, which is the grid's new-row placeholder; its Edit button adds
            // a row and its Delete button is ignored.
            i = ui_Folders.RowCount - 1;
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == (int)ui_Folders.Columns.IndexOf(Edit))
                {
                    if ((ui_Folders.Rows[e.RowIndex].IsNewRow == false) &&
                        (ui_Folders.Rows[e.RowIndex].Cells[1].Value != null) &&
                        (ui_Folders.Rows[e.RowIndex].Cells[1].Value.Equals("") == false))
                    {
                        ui_FolderDialog.SelectedPath = ui_Folders.Rows[e.RowIndex].Cells[1].Value.ToString();
                    }
                    if (ui_FolderDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Adding a row when the placeholder was clicked inserts a real row at that
                        // index and moves the placeholder down, so the values below land in a real
                        // row.
                        if (e.RowIndex == i)
                        {
                            ui_Folders.Rows.Add();
                        }

                        // 自動選択
                        ui_Folders.Rows[e.RowIndex].Cells[(int)Select.Index].Value = true;
                        ui_Folders.Rows[e.RowIndex].Cells[(int)Folder.Index].Value = ui_FolderDialog.SelectedPath;
                    }
                }
                else if (e.ColumnIndex == (int)ui_Folders.Columns.IndexOf(Delete))
                {
                    // The placeholder row cannot be removed, so Delete on it is skipped.
                    if (e.RowIndex != i)
                    {
                        ui_Folders.Rows.RemoveAt(e.RowIndex);
                    }
                }
            }
        }
        //********************************
        //新規行の既定値
        //********************************
        public void ui_Files_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // 順序を初期化
            DataGridViewComboBoxCell dgv = (DataGridViewComboBoxCell)e.Row.Cells[3];
            // Gives a new file row the next order number: with orders "1" and "3" present
            // GetMaxOrder returns 3, and item 3 of the list is "4"; with no orders it returns 0,
            // giving "1".
            e.Row.Cells[3].Value = dgv.Items[GetMaxOrder()];
        }
        //********************************
        //リスト項目をクリックしたときの処理
        //********************************
        public void ui_Files_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 3 is the order combo box; editing starts and its list opens at once, so one
            // click is enough to choose an order.
            if (e.ColumnIndex == 3)
            {
                ui_Files.BeginEdit(false);
                DataGridViewComboBoxEditingControl dgv = (DataGridViewComboBoxEditingControl)ui_Files.EditingControl;
                dgv.DroppedDown = true;
            }
        }
        //********************************
        // 「コンフィグ」ボタンが押されたときの処理 
        //********************************
        public void ui_Configuration_Click(object sender, System.EventArgs e)
        {
            PageMove((int)Globals.Page.Config, -1);
        }
        //********************************
        //「フィルター設定」ボタンが押されたときの処理  
        //********************************
        public void ui_FilterConfig_Click(object sender, System.EventArgs e)
        {
            Globals.s_SystemConfig.FilterDisplaySwitch();
        }
        //********************************
        //セルボタン押下時の処理
        //********************************
        public void ui_Commands_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click while a hotkey is being entered only ends the entry and keeps the new value,
            // like OK; otherwise the clicked column decides the action on that row.
            int rb = 0, rn = 0;
            DataGridView dgv = (DataGridView)sender;

            if (Globals.s_CommandInput != -1)
            {
                SelectedCellClear();
            }
            else if (e.RowIndex >= 0)
            {
                rn = e.RowIndex;
                // Each grid row holds two commands: the Key1 column edits entry row*2 and the Key2
                // column edits row*2+1, so row 3 maps to entries 6 and 7.
                rb = e.RowIndex * 2;
                switch (e.ColumnIndex)
                {
                    case 2:
                    case 4:
                        {
                            Globals.s_CommandInput = rb;
                            if (e.ColumnIndex == 4)
                            {
                                Globals.s_CommandInput++;
                            }
                            ui_Tab2_EnterHotKey.Visible = true;
                            ui_Tab2_Ok.Visible = true;
                            ui_Tab2_Cancel.Visible = true;
                            // A copy of the command is kept in s_CommandBk before editing, so
                            // Cancel can restore it.
                            RandomPlayer.Command.CopyCommand(Globals.s_Config.m_Commands[Globals.s_CommandInput], Globals.s_CommandBk);

                            //選択したことを表示する
                            Globals.s_SelectedCell = dgv[e.ColumnIndex, e.RowIndex];
                            Globals.s_SelectedCell.Style.SelectionBackColor = System.Drawing.Color.White;
                            Globals.s_SelectedCell.Style.SelectionForeColor = System.Drawing.Color.Black;
                            Globals.s_SelectedCell.Style.BackColor = System.Drawing.Color.White;
                            Globals.s_SelectedCell.Style.ForeColor = System.Drawing.Color.Black;

                            break;
                        }
                    // Columns 3 and 5 clear the first or second key of the row and blank its cell;
                    // column 6 copies both entries back from the defaults in Command.s_Define.
                    case 3:
                        {
                            RandomPlayer.Command.Clear(Globals.s_Config.m_Commands[rb]);
                            ui_Commands.Rows[rn].Cells[2].Value = "";
                            break;
                        }
                    case 5:
                        {
                            RandomPlayer.Command.Clear(Globals.s_Config.m_Commands[1 + rb]);
                            ui_Commands.Rows[rn].Cells[4].Value = "";
                            break;
                        }
                    case 6:
                        {
                            RandomPlayer.Command.CopyCommand(RandomPlayer.Command.s_Define[rb], Globals.s_Config.m_Commands[rb]);
                            ui_Commands.Rows[rn].Cells[2].Value = Globals.s_Config.m_Commands[rb].text;
                            RandomPlayer.Command.CopyCommand(RandomPlayer.Command.s_Define[1 + rb], Globals.s_Config.m_Commands[1 + rb]);
                            ui_Commands.Rows[rn].Cells[4].Value = Globals.s_Config.m_Commands[1 + rb].text;
                            break;
                        }
                }
            }
        }
        //********************************
        //コマンド設定
        //********************************
        public void ui_HotKey_Click(object sender, EventArgs e)
        {
            PageMove((int)Globals.Page.HotKey, -1);
        }
        //********************************
        //スタート画面
        //********************************
        public void ui_StartScreen_Click(object sender, EventArgs e)
        {
            PageMove((int)Globals.Page.Start, -1);
        }

        //********************************
        //「設定」ページ
        //********************************
        //Okボタン
        public void ui_Tab2_Ok_Click(object sender, System.EventArgs e)
        {
            SelectedCellClear();
        }
        //Cancelボタン
        public void ui_Tab2_Cancel_Click(object sender, System.EventArgs e)
        {
            // Restores the backed-up command and its text in the selected cell, then ends the
            // entry; this relies on s_CommandInput still holding the index set when the cell was
            // clicked.
            RandomPlayer.Command.CopyCommand(Globals.s_CommandBk, Globals.s_Config.m_Commands[Globals.s_CommandInput]);
            Globals.s_SelectedCell.Value = Globals.s_Config.m_Commands[Globals.s_CommandInput].text;
            SelectedCellClear();
        }
        //高DPIモード
        public void ui_Tab3_Adapt_Click(object sender, EventArgs e)
        {
            // Stores a restart command line with the same -P form that MainForm_Load reads, then
            // exits the message loop.
            const int WINDOW_HIGH_DPI = 2;
            Globals.s_Restarting = "-P " + WINDOW_HIGH_DPI.ToString();
            System.Windows.Forms.Application.Exit();
        }
        //プレイリスト削除
        public void ui_PlaylistDelete_Click(object sender, EventArgs e)
        {
            // The playlist name is passed through Utility.GetString, the same lookup used for the
            // page title, before it is shown in the question.
            if (MessageBox.Show(this, Utility.GetString("rs_Msg_Delete")
                + "\n[" + Utility.GetString(Globals.s_CurrentPlaylist.m_PlaylistName) + "]",
                Utility.GetString("rs_Msg_Confirmation"), MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) == DialogResult.OK)
            {
                // After the delete, the menu is rebuilt and playlist 1 is loaded into the playlist
                // page.
                Config.DeletePlaylist();
                Globals.s_AddControls.UpdateMenuButton();
                PageMove((int)Globals.Page.Tab1, 1);
            }
        }
        //********************************
        //編集モードが切り替わった
        //********************************
        public void ui_EditMode_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEditMode();
        }
        //********************************
        //「初期化」ボタンが押されたときの処理
        //********************************
        public void ui_Tab3_InitializeAll_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show(this, Utility.GetString("rs_Msg_InitializeAll"),
                Utility.GetString("rs_Msg_Confirmation"), MessageBoxButtons.OKCancel,
                MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                // Stops the shutdown write in StopAll; without it, exiting would recreate the
                // settings files that are deleted on the next two lines.
                m_NoWriteUserConfig = true;
                Utility.DeleteFile(Utility.GetCurrentPath("SystemConfig.sys"));
                Utility.DeleteFile(Utility.GetCurrentPath("User.config"));
                const int WINDOW_INIT = 2;
                Globals.s_Restarting = "-P " + WINDOW_INIT.ToString();
                System.Windows.Forms.Application.Exit();
            }
        }
        //******************************
        //プレイリスト画像ボタン
        //******************************
        public void ui_PlaylistImage_Click(object sender, EventArgs e)
        {
            // Shows the image picker in place of the right panel; PageMove hides the picker again
            // when the next page opens.
            Globals.s_AddControls.InitUiTab1SelectImage();
            Globals.s_MainForm.uip_Right.Visible = false;
            Globals.s_AddControls.m_Tab1ImageControl.Visible = true;
        }
        //********************************
        //ボタンイベント
        //********************************
        public void Minimize_Click(Object sender, EventArgs e)
        {
            WindowMinimize();
        }
        public void Normal_Click(Object sender, EventArgs e)
        {
            WindowNorma();
        }
        public void Close_Click(Object sender, EventArgs e)
        {
            WindowClose();
        }
        //********************************
        //スタートページ
        //********************************
        public void InitUiStart()
        {
            // The start page texts are filled only on its first visit in a run.
            if (Module1.s_StartPageInitialized == false)
            {
                Module1.s_StartPageInitialized = true;
                ui_Tab4_Info.Text = Utility.GetString("rs_Start_Info");
                ui_Tab4_Message.Text = Utility.GetString("rs_Start_Message");
            }
        }
        //******************************
        //既定のプログラムの設定を開く
        //******************************
        public void ui_OpenProgram_Click(object sender, EventArgs e)
        {
            // Opens the Windows default apps settings page through its ms-settings URI.
            Process.Start("ms-settings:defaultapps");
        }

        //********************************
        //　Tagは"int,int"と設定されていることを想定
        public void TextBoxInt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Clamps a whole number into the range from the box's Tag "min,max". With Tag
            // "0,100000", "-5" becomes "0"; with "100,100000", "50" becomes "100"; text that is
            // not a number is replaced by the value saved on Enter. e.Cancel is never set, so
            // focus always moves on.
            TextBox tb = (TextBox)sender;
            if (int.TryParse(tb.Text, out int value))
            {
                string[] minmax = ((string)(tb.Tag)).Split(',');
                int min = int.Parse(minmax[0]);
                int max = int.Parse(minmax[1]);
                if (value < min)
                {
                    value = min;
                }
                else if (value > max)
                {
                    value = max;
                }
                tb.Text = value.ToString();
            }
            else
            {
                tb.Text = m_TextOld;
            }
        }
        //********************************
        //　Tagは"double"と設定されていることを想定
        public void TextBoxDouble_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Shows any number with one decimal, so "2" becomes "2.0"; text that does not parse is
            // replaced by the box's Tag.
            TextBox tb = (TextBox)sender;
            if (double.TryParse(tb.Text, out double value))
            {
                tb.Text = value.ToString("F1");
            }
            else
            {
                tb.Text = (string)tb.Tag;
            }
        }
        //********************************
        //ファイルのドラッグ受付
        //********************************
        public void Form_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted as a copy; every other kind of data shows the no-drop
            // cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        //********************************
        //ページ切り替え
        //********************************
        public void PageMove(int page, int param)
        {
            // Leaving the hotkey or settings page saves the config first; this checks the page
            // being left, before s_Page is changed below.
            if (Globals.s_Page == (int)Globals.Page.HotKey || Globals.s_Page == (int)Globals.Page.Config)
            {
                SetConfig();
                Config.WriteUserConfig(Globals.s_Config);
            }

            // ページ切り替え
            if (page != -1)
            {
                // -1 keeps the current page, so the call only refreshes it.
                Globals.s_Page = page;
            }
            uip_Right.Visible = false;
            if (Globals.s_Canvas != null)
            {
                Globals.s_Canvas.Visible = false;
            }
            Globals.s_TextInput = false;
            Globals.s_AddControls.AddControlsHidden();

            // Any running playback is closed and dropped, so every page change ends playback.
            if (Globals.s_Conv != null)
            {
                Globals.s_Conv.Close();
                Globals.s_Conv = null;
            }

            SelectedCellClear();

            uip_Tab1.Visible = false;

            uip_Tab2.Visible = false;

            uip_Tab3.Visible = false;

            uip_Tab4.Visible = false;

            if (Globals.s_AddControls.m_Tab1ImageControl != null)
            {
                Globals.s_AddControls.m_Tab1ImageControl.Visible = false;
            }

            // カラムのスタイルを初期化
            for (int i = 0; i < uip_Right.ColumnStyles.Count; i++)
            {
                // Every column of uip_Right is collapsed to zero width; the chosen page then gets
                // 100 percent of its column.
                uip_Right.ColumnStyles[i] = new ColumnStyle(SizeType.Absolute, 0);
            }

            //メニュー
            AddControls.MenuOpen(Globals.s_Config.m_MenuOpen);

            // Each tab is shown by setting the column indexed by its page value, so
            // Globals.Page.Tab1 to Start must equal the columns 0 to 3 where the designer placed
            // uip_Tab1 to uip_Tab4.
            switch (Globals.s_Page)
            {
                case (int)Globals.Page.Tab1:
                    //　プレイリストページ
                    uip_Tab1.Visible = true;
                    // On the playlist page, param selects the playlist to load; -1 keeps the one
                    // already selected.
                    uip_Right.ColumnStyles[(int)Globals.Page.Tab1] = new ColumnStyle(SizeType.Percent, 100);
                    uip_Right.Visible = true;
                    LoadPlaylist(param);
                    break;
                case (int)Globals.Page.HotKey:
                    //　ショートカットキーページ
                    uip_Tab2.Visible = true;
                    uip_Right.ColumnStyles[(int)Globals.Page.HotKey] = new ColumnStyle(SizeType.Percent, 100);
                    uip_Right.Visible = true;
                    InitUiHotkey();
                    break;
                case (int)Globals.Page.Config:
                    //　設定ページ
                    uip_Tab3.Visible = true;
                    uip_Right.ColumnStyles[(int)Globals.Page.Config] = new ColumnStyle(SizeType.Percent, 100);
                    uip_Right.Visible = true;
                    InitUiConfiguration();
                    break;
                case (int)Globals.Page.Start:
                    //　スタート画面
                    uip_Tab4.Visible = true;
                    uip_Right.ColumnStyles[(int)Globals.Page.Start] = new ColumnStyle(SizeType.Percent, 100);
                    uip_Right.Visible = true;
                    InitUiStart();
                    break;
                // Playback leaves uip_Right hidden and records Tab1 as the current page, so the
                // next PageMove with -1 returns to the playlist page.
                case (int)Globals.Page.Playlist:
                    // メニューページから再生
                    Globals.s_Page = (int)Globals.Page.Tab1;
                    break;
            }
        }
        //********************************
        //フルスクリーン
        //********************************
        public void Fullscreen(bool fullscreen, bool autoFlg)
        {
            // With autoFlg true the call toggles, going borderless when the window is sizable;
            // with autoFlg false the fullscreen argument decides.
            if (((autoFlg == true) && (this.FormBorderStyle == FormBorderStyle.Sizable)) ||
                ((autoFlg == false) && (fullscreen == true)))
            {
                FormBorderStyle = FormBorderStyle.None;
                // Going through Normal first makes the window maximize again with no border, even
                // if it was already maximized.
                WindowState = FormWindowState.Normal;
                WindowState = FormWindowState.Maximized;

                // Without a title bar the window needs its own minimize, restore and close
                // buttons, so these are shown on every page and on the top control.
                ui_Tab1_Minimize.Visible = true;
                ui_Tab1_Normal.Visible = true;
                ui_Tab1_Close.Visible = true;
                ui_Tab2_Minimize.Visible = true;
                ui_Tab2_Normal.Visible = true;
                ui_Tab2_Close.Visible = true;
                ui_Tab3_Minimize.Visible = true;
                ui_Tab3_Normal.Visible = true;
                ui_Tab3_Close.Visible = true;
                ui_Tab4_Minimize.Visible = true;
                ui_Tab4_Normal.Visible = true;
                ui_Tab4_Close.Visible = true;

                Globals.s_AddControls.m_TopMinimize.Visible = true;
                Globals.s_AddControls.m_TopNormal.Visible = true;
                Globals.s_AddControls.m_TopClose.Visible = true;
            }
            else
            {
                // Windowed mode restores the border and a normal window and hides those buttons
                // again, since the title bar provides them.
                FormBorderStyle = FormBorderStyle.Sizable;
                WindowState = FormWindowState.Normal;

                ui_Tab1_Minimize.Visible = false;
                ui_Tab1_Normal.Visible = false;
                ui_Tab1_Close.Visible = false;
                ui_Tab2_Minimize.Visible = false;
                ui_Tab2_Normal.Visible = false;
                ui_Tab2_Close.Visible = false;
                ui_Tab3_Minimize.Visible = false;
                ui_Tab3_Normal.Visible = false;
                ui_Tab3_Close.Visible = false;
                ui_Tab4_Minimize.Visible = false;
                ui_Tab4_Normal.Visible = false;
                ui_Tab4_Close.Visible = false;

                Globals.s_AddControls.m_TopMinimize.Visible = false;
                Globals.s_AddControls.m_TopNormal.Visible = false;
                Globals.s_AddControls.m_TopClose.Visible = false;
            }
            // Lets the playback controls refresh their buttons for the new mode.
            if (Globals.s_Conv != null)
            {
                Globals.s_Conv.m_MainVideoControl.ButtonUpdate();
            }
        }
        //********************************
        //ディレイ初期化
        //********************************
        public void DelayInit()
        {
            // Only raises the init counter; DelayInitInvoke runs it on the UI thread.
            m_InitFlg++;
        }

        //********************************
        //メインフォーム　初期化
        //********************************
        public void InitUi()
        {
            // Restores the window position and size saved by SetConfig in windowed mode.
            Top = Globals.s_Config.m_Top;
            Left = Globals.s_Config.m_Left;
            Width = Globals.s_Config.m_Width;
            Height = Globals.s_Config.m_Height;

            // メニュー幅
            uip_Left.Width = 48;

            // ビデオ設定
            uip_Right.Width = 1000;
            uip_Right.AutoScroll = false;

            // Builds the menu buttons before InitUiPlay prepares the folder grid.
            Globals.s_AddControls.UpdateMenuButton();

            // 開発用
            if (Globals.s_Debug == 1)
            {
                ui_FilterConfig.Visible = true;
            }

            InitUiPlay();
        }
        //********************************
        //フォームの親コントロールを設定
        //********************************
        public void InitChildIndex()
        {
            // Each SetChildIndex(…, 0) moves a control to the front, so later calls end up above
            // earlier ones; the thumbnail control ends up in front, then volume, config and top
            // controls.
            Controls.SetChildIndex(uip_Left, 0);
            Controls.SetChildIndex(uip_Right, 0);

            if (Globals.s_AddControls.m_Tab1ImageControl != null)
            {
                Controls.SetChildIndex(Globals.s_AddControls.m_Tab1ImageControl, 0);
            }

            Controls.SetChildIndex(Globals.s_AddControls.m_TopControl, 0);
            Controls.SetChildIndex(Globals.s_AddControls.m_ConfigControl, 0);
            Controls.SetChildIndex(Globals.s_AddControls.m_VolumeControl, 0);
            Controls.SetChildIndex(Globals.s_AddControls.m_ThumbnailControl, 0);
            // The split control gets index 10 and the canvas 100, which keeps them behind the
            // panels and overlays placed above.
            Controls.SetChildIndex(Globals.s_AddControls.m_SplitControl, 10);

            if (Globals.s_Canvas != null)
            {
                Controls.SetChildIndex(Globals.s_Canvas, 100);
            }
        }
        //********************************
        //ショートカットキーページ初期化
        //********************************
        public void InitUiHotkey()
        {
            // The command grid is filled only on the first visit in a run; later visits keep the
            // grid as edited.
            if (Module1.s_HotKeyPageInitialized == false)
            {
                Module1.s_HotKeyPageInitialized = true;

                ui_Tab2_Info.Text = Utility.GetString("rs_Command_Info");

                // 36 rows of two commands each cover 72 entries of m_Commands.
                this.ui_Commands.RowCount = 36;

                int rb = 0;
                for (int rn = 0; rn < this.ui_Commands.RowCount; rn++, rb += 2)
                {
                    this.ui_Commands.Rows[rn].Cells[0].Value = Globals.s_Config.m_Commands[rb].name;

                    // The individual flag is read only from the even entry of each pair.
                    if (Globals.s_Config.m_Commands[rb].individual == true)
                    {
                        this.ui_Commands.Rows[rn].Cells[1].Value = CheckState.Checked;
                    }

                    this.ui_Commands.Rows[rn].Cells[2].Value = Globals.s_Config.m_Commands[rb].text;
                    this.ui_Commands.Rows[rn].Cells[4].Value = Globals.s_Config.m_Commands[rb + 1].text;
                }
            }
        }
        //********************************
        //選択したセルの表示を通常に戻す
        //********************************
        public void SelectedCellClear()
        {
            // Ends a hotkey entry: the highlighted cell gets back the grey and white of the key
            // columns and the OK, Cancel and prompt controls are hidden. It is safe to call with
            // no entry running.
            if (Globals.s_CommandInput != -1)
            {
                if (Globals.s_SelectedCell != null)
                {
                    // 0x33 is 51, the same grey the designer gives the key cells.
                    Globals.s_SelectedCell.Style.SelectionBackColor = Color.FromArgb(0xFF, 0x33, 0x33, 0x33);
                    Globals.s_SelectedCell.Style.SelectionForeColor = Color.White;
                    Globals.s_SelectedCell.Style.BackColor = Color.FromArgb(0xFF, 0x33, 0x33, 0x33);
                    Globals.s_SelectedCell.Style.ForeColor = Color.White;
                    Globals.s_SelectedCell = null;
                }
            }
            // -1 is the value that means no hotkey entry is in progress.
            Globals.s_CommandInput = -1;
            ui_Tab2_EnterHotKey.Visible = false;
            ui_Tab2_Ok.Visible = false;
            ui_Tab2_Cancel.Visible = false;
        }
        //********************************
        //「設定」ページ
        //********************************
        //ページ初期化
        public void InitUiConfiguration()
        {
            // Fills the info text only on the first visit in a run.
            if (Module1.s_ConfigurationPageInitialized == false)
            {
                Module1.s_ConfigurationPageInitialized = true;

                ui_Tab3_Info.Text = Utility.GetString("rs_Setting_Info");
            }
        }
        //********************************
        //プレイリストを読み込んで設定を反映させる
        //********************************
        public void LoadPlaylist(int index)
        {
            // The first call in a run skips SetConfig; later calls save the edits of the outgoing
            // playlist before another one is loaded.
            if (Module1.s_PlaylistLoaded)
            {
                SetConfig();
            }
            Module1.s_PlaylistLoaded = true;
            if (index != -1)
            {
                Globals.s_Config.m_SelectedPlaylist = index;
            }
            if (Globals.s_Config.m_Playlists.Length <= 1)
            {
                AddControls.AddMenu();
            }
            // m_SelectedPlaylist indexes m_Playlists, so it must be within the array.
            Globals.s_CurrentPlaylist = Globals.s_Config.m_Playlists[Globals.s_Config.m_SelectedPlaylist];

            ui_Tab1_Title.Text = Utility.GetString(Globals.s_CurrentPlaylist.m_PlaylistName);
            ui_Tab1_Info.Text = Utility.GetString(Globals.s_CurrentPlaylist.m_PlaylistInfo);

            ui_PlaylistImage.ImageKey = Globals.s_CurrentPlaylist.m_ImageKey;

            ui_EditMode.Checked = Globals.s_CurrentPlaylist.m_EditMode;

            // フォルダー
            ui_Folders.Rows.Clear();
            // A folder grid is always left with at least one row, the placeholder.
            ui_Folders.RowCount = 1;
            if (Globals.s_CurrentPlaylist.folders != null)
            {
                // SetConfig stores one slot per grid row, placeholder included, and leaves that
                // slot null, so setting RowCount to the stored length rebuilds the same rows and
                // null entries stay blank.
                ui_Folders.RowCount = Globals.s_CurrentPlaylist.folders.Length;
                for (int i = 0; i < ui_Folders.RowCount; i++)
                {
                    FolderParam param = Globals.s_CurrentPlaylist.folders[i];
                    if (param != null)
                    {
                        if (param.select == true)
                        {
                            ui_Folders.Rows[i].Cells[(int)Select.Index].Value = CheckState.Checked;
                        }
                        ui_Folders.Rows[i].Cells[(int)Folder.Index].Value = Globals.s_CurrentPlaylist.folders[i].path;
                        if (Globals.s_CurrentPlaylist.folders[i].sub == true)
                        {
                            ui_Folders.Rows[i].Cells[(int)sub.Index].Value = CheckState.Checked;
                        }
                    }
                }
            }

            // ファイル
            DataGridViewComboBoxCell dgv = (DataGridViewComboBoxCell)this.ui_Files.Rows[0].Cells[3];
            // The cell is taken before Clear only to reach the order column's item list; the list
            // belongs to the column, so it stays valid after the rows are removed.
            ui_Files.Rows.Clear();
            ui_Files.RowCount = 1;
            if (Globals.s_CurrentPlaylist.files != null)
            {
                ui_Files.RowCount = Globals.s_CurrentPlaylist.files.Length;
                for (int i = 0; i < ui_Files.RowCount; i++)
                {
                    FolderParam param = Globals.s_CurrentPlaylist.files[i];
                    if (param != null)
                    {
                        if (param.select == true)
                        {
                            this.ui_Files.Rows[i].Cells[0].Value = CheckState.Checked;
                        }
                        // Orders are stored from 0, so a stored 2 selects item 2, shown as "3".
                        this.ui_Files.Rows[i].Cells[3].Value = dgv.Items[Globals.s_CurrentPlaylist.files[i].order];
                        this.ui_Files.Rows[i].Cells[1].Value = Globals.s_CurrentPlaylist.files[i].path;
                    }
                }
            }

            // Any play target other than Folder selects the file list.
            if (Globals.s_CurrentPlaylist.m_PlayTerget == (int)Globals.PlayTerget.Folder)
            {
                ui_SelectFolder.Checked = true;
            }
            else
            {
                ui_SelectFile.Checked = true;
            }
            ui_Randam.Checked = Globals.s_CurrentPlaylist.m_Randam;

            // Any style other than normal or split selects chroma key.
            if (Globals.s_CurrentPlaylist.m_Style == (int)Globals.Style.Nomal)
            {
                ui_StyleNomal.Checked = true;
            }
            else if (Globals.s_CurrentPlaylist.m_Style == (int)Globals.Style.Split)
            {
                ui_StyleSplit.Checked = true;
            }
            else
            {
                ui_StyleChromaKey.Checked = true;
            }

            ui_VideoLength.SelectedIndex = Globals.s_CurrentPlaylist.m_VideoLength;

            // 共通設定
            // 言語
            ui_Language.SelectedIndex = Globals.s_Config.m_Language;
            // 基本設定
            ui_JumpForward1.Text = Globals.s_Config.m_JumpForward_1.ToString();
            ui_JumpForward2.Text = Globals.s_Config.m_JumpForward_2.ToString();
            ui_JumpForward3.Text = Globals.s_Config.m_JumpForward_3.ToString();
            ui_JumpForward4.Text = Globals.s_Config.m_JumpForward_4.ToString();
            ui_JumpForward5.Text = Globals.s_Config.m_JumpForward_5.ToString();
            ui_JumpBackward1.Text = Globals.s_Config.m_JumpBackward_1.ToString();
            ui_JumpBackward2.Text = Globals.s_Config.m_JumpBackward_2.ToString();
            ui_JumpBackward3.Text = Globals.s_Config.m_JumpBackward_3.ToString();
            ui_JumpBackward4.Text = Globals.s_Config.m_JumpBackward_4.ToString();
            ui_JumpBackward5.Text = Globals.s_Config.m_JumpBackward_5.ToString();
            ui_Autohide.Checked = Globals.s_Config.m_Autohide;
            ui_AutohideS.Text = Globals.s_Config.m_AutohideS.ToString();
            ui_AllShow.Checked = Globals.s_Config.m_AllShow;
            // サムネイル設定
            ui_ThumbnailInterval.Text = Globals.s_Config.m_ThumbnailInterval.ToString();
            ui_ThumbnailWidth.Text = Globals.s_Config.m_ThumbnailWidth.ToString();
            ui_ThumbnailHeight.Text = Globals.s_Config.m_ThumbnailHeight.ToString();
            // スタートアップ
            ui_Startup.Checked = Globals.s_Config.m_Startup;

            // Runs last because it hides the unchecked options, which needs the radio buttons
            // already set above.
            UpdateEditMode();
        }
        //********************************
        //プレイリスト設定を反映
        //********************************
        public void SetConfig()
        {
            // hit records a change in the playlist name or image, the two values that need the
            // menu buttons redrawn.
            bool hit = false;

            // Fullscreen is assumed unless the window has a sizable border; the bounds are saved
            // only in windowed mode, so the borderless maximized size never replaces the stored
            // window size.
            Globals.s_Config.m_Fullscreen = true;
            if (FormBorderStyle == FormBorderStyle.Sizable)
            {
                Globals.s_Config.m_Top = this.Top;
                Globals.s_Config.m_Left = this.Left;
                Globals.s_Config.m_Width = this.Width;
                Globals.s_Config.m_Height = this.Height;
                Globals.s_Config.m_Fullscreen = false;
            }
            Globals.s_Config.m_ConfigControlHeight = Globals.s_AddControls.m_ConfigControl.Height;

            if (Globals.s_CurrentPlaylist != null)
            {
                // Playlist 0 is the one PlayFiles uses for dropped or passed files, and its
                // settings are never read back from the page.
                if (Globals.s_CurrentPlaylist != Globals.s_Config.m_Playlists[0])
                {
                    // The stored name is replaced only when the shown text differs from its
                    // GetString lookup, so an unedited name keeps its stored value instead of the
                    // looked-up text.
                    if (Utility.GetString(Globals.s_CurrentPlaylist.m_PlaylistName).Equals(ui_Tab1_Title.Text) == false)
                    {
                        hit = true;
                        Globals.s_CurrentPlaylist.m_PlaylistName = ui_Tab1_Title.Text;
                    }
                    if (Utility.GetString(Globals.s_CurrentPlaylist.m_PlaylistInfo).Equals(ui_Tab1_Info.Text) == false)
                    {
                        Globals.s_CurrentPlaylist.m_PlaylistInfo = ui_Tab1_Info.Text;
                    }

                    // The image key is always copied back, and hit is set only when it changed.
                    hit = Globals.s_CurrentPlaylist.m_ImageKey.Equals(ui_PlaylistImage.ImageKey) == false ? true : hit;
                    Globals.s_CurrentPlaylist.m_ImageKey = ui_PlaylistImage.ImageKey;

                    Globals.s_CurrentPlaylist.m_EditMode = ui_EditMode.Checked;

                    // One slot per grid row; rows with no path, including the placeholder, leave a
                    // null slot.
                    Globals.s_CurrentPlaylist.folders = new FolderParam[ui_Folders.RowCount];
                    for (int i = 0; i < ui_Folders.RowCount; i++)
                    {
                        if ((ui_Folders.Rows[i].IsNewRow == false) &&
                            (ui_Folders.Rows[i].Cells[(int)Folder.Index].Value != null) &&
                            (ui_Folders.Rows[i].Cells[(int)Folder.Index].Value.Equals("") == false))
                        {
                            Globals.s_CurrentPlaylist.folders[i] = new FolderParam();
                            Globals.s_CurrentPlaylist.folders[i].path = ui_Folders.Rows[i].Cells[(int)Folder.Index].Value.ToString();
                            // Anything other than a null or "false" counts as checked: a true set
                            // by code shows as "True", and CheckState.Checked from LoadPlaylist
                            // shows as "Checked".
                            if ((ui_Folders.Rows[i].Cells[(int)Select.Index].Value != null) &&
                                (ui_Folders.Rows[i].Cells[(int)Select.Index].Value.ToString().Equals("false") == false))
                            {
                                Globals.s_CurrentPlaylist.folders[i].select = true;
                            }
                            else
                            {
                                Globals.s_CurrentPlaylist.folders[i].select = false;
                            }
                            if ((ui_Folders.Rows[i].Cells[(int)sub.Index].Value != null) &&
                                (ui_Folders.Rows[i].Cells[(int)sub.Index].Value.ToString().Equals("false") == false))
                            {
                                Globals.s_CurrentPlaylist.folders[i].sub = true;
                            }
                            else
                            {
                                Globals.s_CurrentPlaylist.folders[i].sub = false;
                            }
                        }
                    }
                    // File rows follow the same rules as folder rows, plus the order column.
                    Globals.s_CurrentPlaylist.files = new FolderParam[ui_Files.RowCount];
                    for (int i = 0; i < ui_Files.RowCount; i++)
                    {
                        if (ui_Files.Rows[i].IsNewRow == false
                            && ui_Files.Rows[i].Cells[1].Value != null
                            && ui_Files.Rows[i].Cells[1].Value.Equals("") == false)
                        {
                            Globals.s_CurrentPlaylist.files[i] = new FolderParam();
                            // The grid shows the order as 1 to 16 but it is stored from 0, so a
                            // displayed "3" is saved as 2. An unreadable value falls back to 15,
                            // which is the last item, as does an order that was never set.
                            if (int.TryParse(Convert.ToString(ui_Files.Rows[i].Cells[3].Value), out int value))
                            {
                                Globals.s_CurrentPlaylist.files[i].order = value - 1;
                            }
                            else
                            {
                                Globals.s_CurrentPlaylist.files[i].order = 15;
                            }
                            Globals.s_CurrentPlaylist.files[i].path = ui_Files.Rows[i].Cells[1].Value.ToString();
                            if ((ui_Files.Rows[i].Cells[0].Value != null) &&
                                (ui_Files.Rows[i].Cells[0].Value.ToString().Equals("false") == false))
                            {
                                Globals.s_CurrentPlaylist.files[i].select = true;
                            }
                            else
                            {
                                Globals.s_CurrentPlaylist.files[i].select = false;
                            }
                        }
                    }

                    // Only two targets exist, so an unchecked folder option means the file list.
                    if (ui_SelectFolder.Checked == true)
                    {
                        Globals.s_CurrentPlaylist.m_PlayTerget = (int)Globals.PlayTerget.Folder;
                    }
                    else
                    {
                        Globals.s_CurrentPlaylist.m_PlayTerget = (int)Globals.PlayTerget.File;
                    }
                    Globals.s_CurrentPlaylist.m_Randam = ui_Randam.Checked;

                    if (ui_StyleNomal.Checked == true)
                    {
                        Globals.s_CurrentPlaylist.m_Style = (int)Globals.Style.Nomal;
                    }
                    else if (ui_StyleSplit.Checked == true)
                    {
                        Globals.s_CurrentPlaylist.m_Style = (int)Globals.Style.Split;
                    }
                    else
                    {
                        Globals.s_CurrentPlaylist.m_Style = (int)Globals.Style.ChromaKey;
                    }

                    Globals.s_CurrentPlaylist.m_VideoLength = ui_VideoLength.SelectedIndex;
                }
            }

            // An empty first jump box skips all shared settings, so int.Parse is not reached on
            // empty text; the other boxes depend on the Validating clamp to hold whole numbers.
            if (ui_JumpForward1.Text.Equals("") == false)
            {
                // 多言語
                Globals.s_Config.m_Language = ui_Language.SelectedIndex;
                // 基本設定
                Globals.s_Config.m_JumpForward_1 = int.Parse(ui_JumpForward1.Text);
                Globals.s_Config.m_JumpForward_2 = int.Parse(ui_JumpForward2.Text);
                Globals.s_Config.m_JumpForward_3 = int.Parse(ui_JumpForward3.Text);
                Globals.s_Config.m_JumpForward_4 = int.Parse(ui_JumpForward4.Text);
                Globals.s_Config.m_JumpForward_5 = int.Parse(ui_JumpForward5.Text);
                Globals.s_Config.m_JumpBackward_1 = int.Parse(ui_JumpBackward1.Text);
                Globals.s_Config.m_JumpBackward_2 = int.Parse(ui_JumpBackward2.Text);
                Globals.s_Config.m_JumpBackward_3 = int.Parse(ui_JumpBackward3.Text);
                Globals.s_Config.m_JumpBackward_4 = int.Parse(ui_JumpBackward4.Text);
                Globals.s_Config.m_JumpBackward_5 = int.Parse(ui_JumpBackward5.Text);
                Globals.s_Config.m_Autohide = ui_Autohide.Checked;
                Globals.s_Config.m_AutohideS = int.Parse(ui_AutohideS.Text);
                Globals.s_Config.m_AllShow = ui_AllShow.Checked;
                // サムネイル設定
                Globals.s_Config.m_ThumbnailInterval = int.Parse(ui_ThumbnailInterval.Text);
                Globals.s_Config.m_ThumbnailWidth = int.Parse(ui_ThumbnailWidth.Text);
                Globals.s_Config.m_ThumbnailHeight = int.Parse(ui_ThumbnailHeight.Text);
            }
            // スタートアップ
            Globals.s_Config.m_Startup = ui_Startup.Checked;

            // Redraws the menu buttons only when the name or image changed.
            if (hit)
            {
                Globals.s_AddControls.UpdateMenuButton();
            }
        }
        //********************************
        //　順序の最大値を取得
        //********************************
        public int GetMaxOrder()
        {
            // Returns the largest order shown in the file grid, which doubles as the item index of
            // the next order: with "1" and "5" it returns 5, whose item is "6".
            int value = 0;
            for (int i = 0; i < ui_Files.RowCount; i++)
            {
                if (ui_Files.Rows[i].IsNewRow == false
                    && ui_Files.Rows[i].Cells[3].Value != null
                    && int.TryParse(ui_Files.Rows[i].Cells[3].Value.ToString(), out int value2))
                {
                    // Rows whose order is empty or not a number are skipped.
                    value = value >= value2 ? value : value2;
                }
            }

            // 順序のコンボボックスは16番までの設定
            value = value < 16 ? value : 15;

            // The list has 16 items, indexes 0 to 15, so a maximum of 16 is cut to 15 and a new
            // row then also gets "16".
            return value;
        }
        //********************************
        //「再生対象」ページ
        //********************************
        //ページ初期化
        public void InitUiPlay()
        {
            // Runs once per run; the folder grid starts with only its placeholder row.
            if (Module1.s_PlayPageInitialized == false)
            {
                Module1.s_PlayPageInitialized = true;

                ui_Folders.TopLeftHeaderCell.Value = "";
                ui_Folders.RowCount = 1;
            }
        }

        //********************************
        public void PlayTerget_CheckedChanged(object sender, EventArgs e)
        {
            // Both target radio buttons share this handler, so either one changing shows the
            // matching grid.
            UpdatePlaybackTarget();
        }
        //********************************
        //再生時コントロールの表示の切り替え
        //********************************
        public void SetVideoControlVisible(
            bool visible // true:表示  false:非表示
            )
        {
            try
            {
                // Runs VideoControl.VideoControlRepaint on the UI thread, wrapping the flag in an
                // object array for Invoke.
                if (InvokeRequired)
                {
                    Invoke(m_VideoControlDelegate, new object[] { visible });
                }
                else
                {
                    VideoControl.VideoControlRepaint(visible);
                }
            }
            catch (ObjectDisposedException e)
            {
                Debug.WriteLine("SetVideoControlVisible:{0}", e.Message);
            }
            finally
            {
            }
        }
        //子フォームへのメソッド追加
        public void WindowMinimize()
        {
            // These act on Globals.s_MainForm rather than this, so other forms can call them on
            // the shared main form.
            Globals.s_MainForm.WindowState = FormWindowState.Minimized;
        }
        public void WindowNorma()
        {
            // Restoring means leaving fullscreen for the sizable window, not only changing the
            // window state.
            Globals.s_MainForm.Fullscreen(false, false);
        }
        public void WindowMaximized()
        {
            Globals.s_MainForm.WindowState = FormWindowState.Maximized;
        }
        public void WindowClose()
        {
            Globals.s_MainForm.Close();
        }
        //********************************
        //編集モードが切り替わったときの更新
        //********************************
        public void UpdateEditMode()
        {
            // Every option row is first set back to full height and shown, so leaving view mode
            // restores all of them; view mode then collapses the unchecked ones.
            uip_Tab1_Config.RowStyles[0] = new RowStyle(SizeType.Absolute, 192);
            ui_StyleNomal.Visible = true;
            ui_StyleSplit.Visible = true;
            ui_StyleChromaKey.Visible = true;
            uip_PlayStyle.RowStyles[1] = new RowStyle(SizeType.Absolute, 48);
            uip_PlayStyle.RowStyles[2] = new RowStyle(SizeType.Absolute, 48);
            uip_PlayStyle.RowStyles[3] = new RowStyle(SizeType.Absolute, 48);

            ui_SelectFolder.Visible = true;
            ui_SelectFile.Visible = true;
            uip_PlayTerget.RowStyles[2] = new RowStyle(SizeType.Absolute, 48);
            uip_PlayTerget.RowStyles[3] = new RowStyle(SizeType.Absolute, 48);

            // Edit mode lets the image, title and info be changed and shows the delete button.
            if (ui_EditMode.Checked)
            {
                ui_PlaylistImage.Enabled = true;
                ui_PlaylistImage.ForeColor = Color.White;
                ui_PlaylistImage.BackColor = Color.FromArgb(0xFF, 0x15, 0x15, 0x15);

                ui_Tab1_Title.ReadOnly = false;
                ui_Tab1_Info.ReadOnly = false;

                ui_PlaylistDelete.Visible = true;
            }
            else
            {
                ui_PlaylistImage.Enabled = false;
                ui_PlaylistImage.ForeColor = Color.Black;
                ui_PlaylistImage.BackColor = Color.Black;

                ui_Tab1_Title.ReadOnly = true;
                ui_Tab1_Info.ReadOnly = true;

                ui_PlaylistDelete.Visible = false;

                // View mode halves the style area and hides each style option that is not checked,
                // setting its row to 0 height so no gap is left.
                uip_Tab1_Config.RowStyles[0] = new RowStyle(SizeType.Absolute, 96);
                if (ui_StyleNomal.Checked == false)
                {
                    uip_PlayStyle.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
                    ui_StyleNomal.Visible = false;
                }
                if (ui_StyleSplit.Checked == false)
                {
                    uip_PlayStyle.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                    ui_StyleSplit.Visible = false;
                }
                if (ui_StyleChromaKey.Checked == false)
                {
                    uip_PlayStyle.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                    ui_StyleChromaKey.Visible = false;
                }

                // The matching grid is shown before the unselected target option is hidden.
                UpdatePlaybackTarget();
                if (ui_SelectFolder.Checked == false)
                {
                    ui_SelectFolder.Visible = false;
                    uip_PlayTerget.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                }
                if (ui_SelectFile.Checked == false)
                {
                    ui_SelectFile.Visible = false;
                    uip_PlayTerget.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                }
            }
        }
        //********************************
        //再生対象の表示切り替え
        //********************************
        public void UpdatePlaybackTarget()
        {
            // Only one grid is shown, with its row given all the height; the other row drops to 0
            // percent.
            if (ui_SelectFolder.Checked == true)
            {
                ui_Folders.Visible = true;
                uip_PlayTerget.RowStyles[4] = new RowStyle(SizeType.Percent, 100.0F);
                ui_Files.Visible = false;
                uip_PlayTerget.RowStyles[5] = new RowStyle(SizeType.Percent, 0);
            }
            else
            {
                ui_Folders.Visible = false;
                uip_PlayTerget.RowStyles[4] = new RowStyle(SizeType.Percent, 0);
                ui_Files.Visible = true;
                uip_PlayTerget.RowStyles[5] = new RowStyle(SizeType.Percent, 100.0F);
            }
        }
        //********************************
        //テキスト入力の開始・終了
        //********************************
        public void TextBox_Enter(object sender, EventArgs e)
        {
            // 入力前の値は TextBoxInt_Validating で戻すために保持する
            m_TextOld = ((Control)sender).Text;
            // s_TextInput marks that a text box has focus; PageMove also clears it, since a page
            // change may hide the box before Leave is raised.
            Globals.s_TextInput = true;
        }
        public void TextBox_Leave(object sender, EventArgs e)
        {
            // Clears the flag set on Enter.
            Globals.s_TextInput = false;
        }
        //********************************
        //フォームのサイズ変更
        //********************************
        public void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Resize handling waits until loading is done and playback exists.
            if (m_InitFlg > 0 && Globals.s_Conv != null)
            {
                Globals.s_Conv.ResetSize();
            }
        }
        //********************************
        //終了処理
        //********************************
        public void StopAll()
        {
            // Application.Exit disposes the form twice under Mono; the second time the grids are
            // already empty.
            if (IsDisposed)
            {
                return;
            }
            // Tells the worker threads started in MainForm_Load to end.
            Module1.s_ThreadEnd = true;
            if (Globals.s_Conv != null)
            {
                Globals.s_Conv.Close();
                Globals.s_Conv = null;
            }
            // 初期化直後(設定ファイル削除後)は書き出さない
            if (m_NoWriteUserConfig == false && m_InitFlg > 0)
            {
                // Saving is skipped after Initialize All and when loading never finished, so no
                // partial settings are written.
                SetConfig();
                Config.WriteUserConfig(Globals.s_Config);
            }
        }
        //********************************
        //タイマー処理(描画更新スレッドから呼ばれる)
        //********************************
        public void MainFormTimerProcess()
        {
            // Nothing runs until MainForm_Load has finished.
            if (m_InitFlg == 0)
            {
                return;
            }
            // 再生開始
            if (m_StartFlg != null)
            {
                // The flag is cleared before the Conversion is built, so later ticks do not start
                // playback again.
                m_StartFlg = null;
                Globals.s_Conv = new Conversion();
            }
            // 外から渡されたファイル(起動時の引数、ドロップ、二重起動から)
            ArrayList files = null;
            // Files are taken from one source per tick, in the order command line, drop, then
            // another instance; any source not taken waits for a later tick.
            if (Globals.s_EtcArgs.Count > 0)
            {
                files = Globals.s_EtcArgs;
                // A new list is put in place instead of clearing the old one, because files still
                // refers to the old list.
                Globals.s_EtcArgs = new ArrayList();
            }
            else if (m_DropData != null)
            {
                files = m_DropData;
                m_DropData = null;
            }
            else if (Globals.s_IpcData != null && Globals.s_IpcData.m_ArgsAddCount > 0)
            {
                files = Globals.s_IpcData.m_Args;
                Globals.s_IpcData.ClearArgs();
                // Files sent from another instance restore a minimized window and bring it to the
                // front.
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                Activate();
            }
            if (files != null)
            {
                PlayFiles(files);
            }
            // Runs on every tick while playback exists, after any new files have been started.
            if (Globals.s_Conv != null)
            {
                Globals.s_Conv.UpdateControls();
                VideoControl.Autohide();
            }
        }
        //********************************
        //ファイルのドロップ
        //********************************
        public void Form_DragDrop(object sender, DragEventArgs e)
        {
            // Stores the paths only; MainFormTimerProcess plays them on its next tick.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                m_DropData = new ArrayList((string[])e.Data.GetData(DataFormats.FileDrop, false));
            }
        }
        //********************************
        //ファイルを再生(プレイリスト0で、一つの動画に一ファイルずつ)
        //********************************
        public void PlayFiles(ArrayList files)
        {
            // Paths that are not existing files are dropped; if none remain, nothing changes and
            // the current page and playback stay.
            ArrayList existing = new ArrayList();
            foreach (string file in files)
            {
                // 存在しないパスは飛ばす
                if (File.Exists(file))
                {
                    existing.Add(file);
                }
            }
            if (existing.Count == 0)
            {
                return;
            }
            // PageMove closes any playback before playlist 0 is used and a new Conversion is made.
            PageMove((int)Globals.Page.Playlist, -1);
            Globals.s_CurrentPlaylist = Globals.s_Config.m_Playlists[0];
            Globals.s_Conv = new Conversion();
            // Files are given to the tiles in order; with three files and four tiles, tiles 0 to 2
            // get the files and tile 3 is shuffled only when the playlist plays at random.
            for (int i = 0; i < Globals.s_Conv.m_VideoLength; i++)
            {
                if (i < existing.Count)
                {
                    // 二つ目からのファイルは一覧に足す(SetFile が一覧を作り直すと、前のタイルの番号がずれる)
                    if (i > 0 && Globals.s_Conv.m_Files.IndexOf(existing[i]) == -1)
                    {
                        Globals.s_Conv.m_Files.Add(existing[i]);
                    }
                    // The first file goes straight to tile 0; later ones are added to m_Files
                    // first unless they are already there.
                    Globals.s_Conv.SetFile(i, (string)existing[i]);
                }
                else if (Globals.s_CurrentPlaylist.m_Randam)
                {
                    Globals.s_Conv.SetFilesShuffle(i);
                }
            }
        }
        //********************************
        //ファイルのセルボタンが押されたときの処理
        //********************************
        public void ui_Files_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int i;

            // Index of the placeholder row; as in the folder grid, Delete on it is ignored.
            i = ui_Files.RowCount - 1;
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == (int)ui_Files.Columns.IndexOf(dataGridViewButtonColumn1))
                {
                    if ((ui_Files.Rows[e.RowIndex].IsNewRow == false) &&
                        (ui_Files.Rows[e.RowIndex].Cells[1].Value != null) &&
                        (ui_Files.Rows[e.RowIndex].Cells[1].Value.Equals("") == false))
                    {
                        ui_OpenFileDialog.FileName = ui_Files.Rows[e.RowIndex].Cells[1].Value.ToString();
                    }
                    // The dialog allows several files. Clicking Open on row 0 of a three-row grid
                    // with files a and b puts a in row 0 and b in a new row 2; on the placeholder
                    // both go into new rows.
                    if (ui_OpenFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // 一つ目は押した行に、残りは新しい行に入れる
                        int row = e.RowIndex;
                        foreach (string file in ui_OpenFileDialog.FileNames)
                        {
                            // A file aimed at the placeholder first adds a real row there and
                            // gives it the next order.
                            if (row == ui_Files.RowCount - 1)
                            {
                                ui_Files.Rows.Add();
                                DataGridViewComboBoxCell dgv = (DataGridViewComboBoxCell)ui_Files.Rows[row].Cells[3];
                                ui_Files.Rows[row].Cells[3].Value = dgv.Items[GetMaxOrder()];
                            }

                            // 自動選択
                            ui_Files.Rows[row].Cells[0].Value = true;
                            ui_Files.Rows[row].Cells[1].Value = file;
                            // After the first file, each further file goes to the placeholder,
                            // which then adds another row.
                            row = ui_Files.RowCount - 1;
                        }
                    }
                }
                else if (e.ColumnIndex == (int)ui_Files.Columns.IndexOf(dataGridViewButtonColumn2))
                {
                    // The placeholder row cannot be removed, so Delete on it is skipped.
                    if (e.RowIndex != i)
                    {
                        ui_Files.Rows.RemoveAt(e.RowIndex);
                    }
                }
            }
        }
        //******************************
        //既定のプログラムに登録・解除
        //******************************
        public void ui_RegisterProgram_Click(object sender, EventArgs e)
        {
            // An empty option registers the program; " -D" is appended for removal.
            StartRegisterTool("");
        }
        public void ui_RemoveProgram_Click(object sender, EventArgs e)
        {
            StartRegisterTool(" -D");
        }
        //登録ツール(実行ファイルと同じフォルダ)を管理者権限で起動する
        public void StartRegisterTool(string option)
        {
            // Runs ST.exe from the program folder with the registration info file and this
            // executable's quoted path.
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(System.Windows.Forms.Application.StartupPath, "ST.exe"),
                "-I RegisterInfo.xml -E \"" + System.Windows.Forms.Application.ExecutablePath + "\"" + option);
            // The runas verb asks Windows for administrator rights before the tool starts.
            info.Verb = "runas";
            try
            {
                Process.Start(info);
            }
            catch (Exception ex)
            {
                // A failed start, such as a refused elevation prompt, is shown in a message box
                // instead of being thrown.
                MessageBox.Show(ex.Message, "Error [StartRegisterTool]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        //********************************
        //タブ1コンフィグ
        //********************************
        private void uip_Tab1_Config_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
