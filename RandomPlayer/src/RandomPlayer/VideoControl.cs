/*
 * A bottom control bar for one video, or for all videos when the id is -1, placed over the main
 * form. The constructor builds a dark panel with two rows: a seek bar above a single-row strip of
 * eleven fixed-index columns of buttons and labels. The panel is added hidden, and SetLocation
 * later decides whether it fits and where it goes. Other code sets and clears bit flags in m_State
 * through AddState, DeleteState and Clear, and ButtonUpdateEntity turns those flags and global
 * mute and fullscreen settings into icons and tooltips. Static handlers act on the global
 * converter and playlist for a video id.
 */
namespace RandomPlayer
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class VideoControl : IDisposable
    {
        /// <summary>
        /// Video index this bar controls, or -1 for the bar that acts on all videos. The seek bar
        /// paints and reacts to the mouse differently for -1.
        /// </summary>
        public int m_Id;
        public bool m_MainControl;
        /// <summary>
        /// Bit flags read by SetLocation, ButtonUpdateEntity and VideoControl_Start. For example,
        /// 0x10 selects the play icon and is set when VideoControl_Start pauses, and 0x800 hides
        /// the Start and Sound buttons and the seek bar.
        /// </summary>
        public int m_State;
        public TableLayoutPanel m_MainPanel;
        /// <summary>
        /// Result of the last fit check in SetLocation, which SetVisible respects, so
        /// SetVisible(true) cannot show a panel judged not to fit.
        /// </summary>
        public bool m_MainPanelVisible;
        public TableLayoutPanel m_Under;
        public Button m_Start;
        public Button m_Sound;
        public Button m_Stop;
        public Button m_Shuffle;
        public PictureBox m_SeekBar;
        /// <summary>
        /// Played fraction drawn by SeekBar_Paint. The value -1 means no progress bar is drawn, and
        /// Clear resets it to -1.
        /// </summary>
        public double m_SeekBarRate;
        public Label m_Time1;
        public Label m_Time2;
        public Label m_Label1;
        public Label m_Label2;
        public Button m_Config;
        public Button m_Resize;
        public Button m_Fullscreen;
        /// <summary>
        /// One tooltip shared by every instance's seek bar; SeekBar_MouseLeave clears all its tips
        /// at once.
        /// </summary>
        public static ToolTip s_SeekBarToolTip;

        public VideoControl(int id, [MarshalAs(UnmanagedType.U1)] bool mainControl, int videoLength)
        {
            this.m_Id = id;
            this.m_MainControl = mainControl;
            this.m_State = 0;
            this.m_SeekBarRate = -1;
            this.m_MainPanel = new TableLayoutPanel();
            m_SeekBar = new PictureBox();
            this.m_SeekBar.Dock = DockStyle.Fill;
            this.m_SeekBar.Margin = new Padding(0);
            this.m_SeekBar.TabStop = false;
            this.m_SeekBar.Paint += new PaintEventHandler(this.SeekBar_Paint);
            this.m_Under = new TableLayoutPanel();
            // Low eight bits of the id are OR'd into each button constant; for id 2 this is 2, and
            // for id -1 it is 0xff.
            int idBits = id & 0xff;
            this.m_Start = AddControls.CreateButton(idBits | Constant.BT_VIDEO_START, 1, null, null);
            this.m_Sound = AddControls.CreateButton(idBits | Constant.BT_VIDEO_SOUND, 1, null, null);
            this.m_Sound.MouseEnter += new System.EventHandler(this.Sound_MouseEnter);
            // Only the main control gets a Stop button and, below, a Fullscreen button.
            if (this.m_MainControl)
            {
                this.m_Stop = AddControls.CreateButton(idBits | Constant.BT_VIDEO_STOP, 1, "stop-32.png", null);
                Globals.s_ToolTip.SetToolTip(this.m_Stop, Utility.GetString("rs_Command_Stop"));
            }
            if (Globals.s_CurrentPlaylist.m_Style != SC_CONVERT_STYLE.DYNAMIC)
            {
                this.m_Shuffle = AddControls.CreateButton(idBits | Constant.BT_VIDEO_SHUFFLE, 1, "shuffle-32.png", null);
                Globals.s_ToolTip.SetToolTip(this.m_Shuffle, Utility.GetString("rs_Command_File_Randam"));
            }
            // A config button exists when there is a single video or this is not the main control,
            // and, in the chroma-key style, only for id 0.
            if (videoLength == 1 || !this.m_MainControl)
            {
                if ((Globals.s_CurrentPlaylist.m_Style != SC_CONVERT_STYLE.DYNAMIC) || (this.m_Id == 0))
                {
                    this.m_Config = AddControls.CreateButton(idBits | Constant.BT_VIDEO_CONFIG, 1, "settings-12-32.png", null);
                    this.m_Config.MouseEnter += new EventHandler(this.Config_MouseEnter);
                    Globals.s_ToolTip.SetToolTip(this.m_Config, Utility.GetString("rs_ToolTip_Config"));
                }
            }
            // Resize button only for a sub video in a multi-video layout outside the DYNAMIC
            // style.
            if (((videoLength != 1) && !this.m_MainControl) && (Globals.s_CurrentPlaylist.m_Style != SC_CONVERT_STYLE.DYNAMIC))
            {
                this.m_Resize = AddControls.CreateButton(idBits | Constant.BT_CONVERT_CANCEL, 1, null, null);
            }
            if (this.m_MainControl)
            {
                this.m_Fullscreen = AddControls.CreateButton(idBits | Constant.BT_VIDEO_FULL, 1, null, null);
            }
            this.m_Time1 = AddControls.CreateLabel("", 10f);
            this.m_Time1.TextAlign = ContentAlignment.MiddleRight;
            this.m_Time2 = AddControls.CreateLabel("", 10f);
            // Label1 exists only with more than one video; for id 0 it reads the Sub string
            // followed by 1, and the tooltip's {0} becomes 1 too.
            if (videoLength != 1)
            {
                this.m_Label1 = AddControls.CreateLabel("", 10f);
                if (id == -1)
                {
                    this.m_Label1.Text = Utility.GetString("rs_Control_Main");
                    Globals.s_ToolTip.SetToolTip(this.m_Label1, Utility.GetString("rs_ToolTip_Main"));
                }
                else
                {
                    int number = id + 1;
                    this.m_Label1.Text = Utility.GetString("rs_Control_Sub") + number.ToString();
                    Globals.s_ToolTip.SetToolTip(this.m_Label1, Utility.GetString("rs_ToolTip_Sub").Replace("{0}", number.ToString()));
                }
            }
            this.m_Label2 = AddControls.CreateLabel("", 10f);
            this.m_MainPanel.BackColor = Color.FromArgb(0xff, 0x15, 0x15, 0x15);
            this.m_MainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.m_MainPanel.RowCount = 2;
            // Heights add up from the rows: id -1 gives a 1-pixel seek bar row plus 48 for the
            // strip (0x31 = 49), others a 40-pixel seek bar plus 48 (0x58 = 88). Only the latter
            // get seek and thumbnail mouse handlers.
            if (this.m_Id == -1)
            {
                this.m_MainPanel.Size = new Size(100, 0x31);
                this.m_MainPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 1f));
            }
            else
            {
                this.m_MainPanel.Size = new Size(100, 0x58);
                this.m_MainPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
                this.m_SeekBar.MouseUp += new MouseEventHandler(this.SeekBar_MouseUp);
                this.m_SeekBar.MouseMove += new MouseEventHandler(this.SeekBar_MouseMove);
                this.m_SeekBar.MouseLeave += new EventHandler(SeekBar_MouseLeave);
            }
            this.m_MainPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 48f));
            this.m_MainPanel.Controls.Add(this.m_SeekBar, 0, 0);
            this.m_MainPanel.Controls.Add(this.m_Under, 0, 1);
            this.m_MainPanel.Margin = new Padding(0);
            this.m_MainPanel.Visible = false;
            this.m_Under.Dock = DockStyle.Fill;
            // Every column style is added even when its control is absent, using width 0, so
            // indexes stay fixed: 0 label, 1 start, 2 sound, 3 stop, 4 shuffle, 5 and 6 times, 7
            // label2, 8 config, 9 resize, 10 fullscreen. SetLocation rewrites styles 1 to 6 by
            // these indexes.
            this.m_Under.ColumnCount = 11;
            if (this.m_Label1 != null)
            {
                this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            }
            else
            {
                this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0f));
            }
            this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48f));
            if (this.m_Sound != null)
            {
                this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48f));
            }
            else
            {
                this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0f));
            }
            if (this.m_Stop != null)
            {
                this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48f));
            }
            else
            {
                this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0f));
            }
            if (this.m_Shuffle != null)
            {
                this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48f));
            }
            else
            {
                this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0f));
            }
            this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
            this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90f));
            this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            if (this.m_Config != null)
            {
                this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48f));
            }
            else
            {
                this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0f));
            }
            if (this.m_Resize != null)
            {
                this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48f));
            }
            else
            {
                this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0f));
            }
            if (this.m_Fullscreen != null)
            {
                this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48f));
            }
            else
            {
                this.m_Under.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0f));
            }
            this.m_Under.RowCount = 1;
            this.m_Under.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            // Each control goes into the column whose style was set for it above; absent ones
            // leave their zero-width column empty.
            if (this.m_Label1 != null)
            {
                this.m_Under.Controls.Add(this.m_Label1, 0, 0);
            }
            this.m_Under.Controls.Add(this.m_Start, 1, 0);
            if (this.m_Sound != null)
            {
                this.m_Under.Controls.Add(this.m_Sound, 2, 0);
            }
            if (this.m_Stop != null)
            {
                this.m_Under.Controls.Add(this.m_Stop, 3, 0);
            }
            if (this.m_Shuffle != null)
            {
                this.m_Under.Controls.Add(this.m_Shuffle, 4, 0);
            }
            this.m_Under.Controls.Add(this.m_Time1, 5, 0);
            this.m_Under.Controls.Add(this.m_Time2, 6, 0);
            this.m_Under.Controls.Add(this.m_Label2, 7, 0);
            if (this.m_Config != null)
            {
                this.m_Under.Controls.Add(this.m_Config, 8, 0);
            }
            if (this.m_Resize != null)
            {
                this.m_Under.Controls.Add(this.m_Resize, 9, 0);
            }
            if (this.m_Fullscreen != null)
            {
                this.m_Under.Controls.Add(this.m_Fullscreen, 10, 0);
            }
            this.m_Under.Margin = new Padding(0);
            // The panel is attached hidden. InitChildIndex is called before SetChildIndex places
            // the panel at z-order index 20 among the form's controls.
            Globals.s_MainForm.Controls.Add(this.m_MainPanel);
            Globals.s_MainForm.InitChildIndex();
            Globals.s_MainForm.Controls.SetChildIndex(this.m_MainPanel, 20);
        }

        /// <summary>
        /// Reached from Dispose(true); it only detaches the panel from the main form.
        /// </summary>
        private void Release()
        {
            this.Close();
        }

        public void Close()
        {
            Globals.s_MainForm.Controls.Remove(this.m_MainPanel);
        }

        /// <summary>
        /// Drops the seek bar fill and clears bits 0x10, 0x400 and 0x800 (-17, -1025 and -2049 are
        /// their complements). ButtonUpdate is called after each bit.
        /// </summary>
        public void Clear()
        {
            this.m_SeekBarRate = -1;
            this.m_State &= -17;
            this.ButtonUpdate();
            this.m_State &= -1025;
            this.ButtonUpdate();
            this.m_State &= -2049;
            this.ButtonUpdate();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Release();
            }
        }

        /// <summary>
        /// Applies visibility only if SetLocation last found the panel fits; otherwise the call
        /// does nothing and the panel stays hidden.
        /// </summary>
        public void SetVisible([MarshalAs(UnmanagedType.U1)] bool visible)
        {
            if (this.m_MainPanelVisible)
            {
                this.m_MainPanel.Visible = visible;
            }
        }

        public void AddState(int state)
        {
            this.m_State |= state;
            this.ButtonUpdate();
        }

        /// <summary>
        /// Passes command 3 and this bar's id to MainForm.MainFormProcessInvoke. AddState,
        /// DeleteState, Clear and SetLocation call it after changing what the buttons show.
        /// </summary>
        public void ButtonUpdate()
        {
            MainForm.MainFormProcessInvoke(3, new int[] { this.m_Id });
        }

        public void DeleteState(int state)
        {
            this.m_State &= ~state;
            this.ButtonUpdate();
        }

        /// <summary>
        /// Fits the bar to the bottom edge of a video rectangle and picks which columns show by
        /// width. A video must be at least the panel height plus 48 tall: a sub bar of 88 needs 136
        /// pixels. Bit 0x80 also hides it.
        /// </summary>
        public void SetLocation(int videoTop, int videoLeft, int videoHeight, int videoWidht)
        {
            this.m_MainPanelVisible = true;
            if (videoHeight < (this.m_MainPanel.Height + 0x30))
            {
                this.m_MainPanelVisible = false;
            }
            else if ((this.m_State & 0x80) != 0)
            {
                this.m_MainPanelVisible = false;
            }
            if (!this.m_MainPanelVisible)
            {
                this.m_MainPanel.Visible = false;
            }
            else
            {
                Button button;
                int panelTop = (videoTop + videoHeight) - this.m_MainPanel.Height;
                // With bit 2, a video whose bottom passes the canvas height minus 49 pulls the
                // panel up by the excess: with canvas 600 and bottom 580, overflow is 551 - 580 =
                // -29, so the panel rises 29 pixels.
                if ((this.m_State & 2) != 0)
                {
                    int overflow = (Globals.s_CanvasSizeY - 0x31) - (videoTop + videoHeight);
                    if (overflow < 0)
                    {
                        panelTop += overflow;
                    }
                }
                // In the DYNAMIC style, bit 0x100 stacks the panel one more panel height higher
                // with the Front label, and bit 0x200 sets the Back label without moving it. With
                // neither bit set, Label2 keeps its previous text.
                if (Globals.s_CurrentPlaylist.m_Style == SC_CONVERT_STYLE.DYNAMIC)
                {
                    if ((this.m_State & 0x100) != 0)
                    {
                        panelTop -= this.m_MainPanel.Height;
                        this.m_Label2.Text = Utility.GetString("rs_Control_Front");
                    }
                    else if ((this.m_State & 0x200) != 0)
                    {
                        this.m_Label2.Text = Utility.GetString("rs_Control_Back");
                    }
                }
                int panelLeft = videoLeft;
                int panelWidth = videoWidht;
                // Bit 1 starts the panel 48 pixels further right and makes it 48 narrower.
                if ((this.m_State & 1) != 0)
                {
                    panelLeft = videoLeft + 0x30;
                    panelWidth = videoWidht - 0x30;
                }
                // The main control always sits at the bottom of the canvas; this overrides the top
                // computed above but keeps the left and width adjustments.
                if (this.m_MainControl)
                {
                    panelTop = Globals.s_CanvasSizeY - this.m_MainPanel.Height;
                }
                this.m_MainPanel.Top = panelTop;
                this.m_MainPanel.Left = panelLeft;
                this.m_MainPanel.Width = panelWidth;
                // Three width tiers: under 288 hides Start, Sound, Stop and Shuffle and both time
                // columns. Under 448 shows the buttons but not the times. Otherwise it shows
                // everything, with times at 70 and 90. A width of 300 lands in the middle tier.
                if (panelWidth < 0x120)
                {
                    this.m_Under.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, 0f);
                    this.m_Start.Visible = false;
                    if (this.m_Sound != null)
                    {
                        this.m_Under.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, 0f);
                        this.m_Sound.Visible = false;
                    }
                    if (this.m_Stop != null)
                    {
                        this.m_Under.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, 0f);
                        this.m_Stop.Visible = false;
                    }
                    // Column 4 is zeroed even without a Shuffle button. The wider tiers restore it
                    // only when the button exists, so without one it keeps the constructor's zero
                    // width.
                    this.m_Under.ColumnStyles[4] = new ColumnStyle(SizeType.Absolute, 0f);
                    button = this.m_Shuffle;
                    if (button != null)
                    {
                        button.Visible = false;
                    }
                    this.m_Under.ColumnStyles[5] = new ColumnStyle(SizeType.Absolute, 0f);
                    this.m_Under.ColumnStyles[6] = new ColumnStyle(SizeType.Absolute, 0f);
                }
                else if (panelWidth < 0x1c0)
                {
                    this.m_Under.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, 48f);
                    this.m_Start.Visible = true;
                    if (this.m_Sound != null)
                    {
                        this.m_Under.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, 48f);
                        this.m_Sound.Visible = true;
                    }
                    if (this.m_Stop != null)
                    {
                        this.m_Under.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, 48f);
                        this.m_Stop.Visible = true;
                    }
                    button = this.m_Shuffle;
                    if (button != null)
                    {
                        this.m_Under.ColumnStyles[4] = new ColumnStyle(SizeType.Absolute, 48f);
                        button.Visible = true;
                    }
                    this.m_Under.ColumnStyles[5] = new ColumnStyle(SizeType.Absolute, 0f);
                    this.m_Under.ColumnStyles[6] = new ColumnStyle(SizeType.Absolute, 0f);
                }
                else
                {
                    this.m_Under.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, 48f);
                    this.m_Start.Visible = true;
                    if (this.m_Sound != null)
                    {
                        this.m_Under.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, 48f);
                        this.m_Sound.Visible = true;
                    }
                    if (this.m_Stop != null)
                    {
                        this.m_Under.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, 48f);
                        this.m_Stop.Visible = true;
                    }
                    button = this.m_Shuffle;
                    if (button != null)
                    {
                        this.m_Under.ColumnStyles[4] = new ColumnStyle(SizeType.Absolute, 48f);
                        button.Visible = true;
                    }
                    this.m_Under.ColumnStyles[5] = new ColumnStyle(SizeType.Absolute, 70f);
                    this.m_Under.ColumnStyles[6] = new ColumnStyle(SizeType.Absolute, 90f);
                }
                this.ButtonUpdate();
            }
        }

        /// <summary>
        /// Applies m_State and global settings to visibility, icons and tooltips. Bit 0x800 hides
        /// Start, Sound and the seek bar. Bit 0x10 shows the play icon, else pause. Bit 0x400 shows
        /// the muted icon with the sound-error tip ahead of any mute setting. The main control
        /// reads the global base mute; others read their own playlist entry's mute.
        /// </summary>
        public void ButtonUpdateEntity()
        {
            if ((this.m_State & 0x800) == 0)
            {
                this.m_Start.Visible = true;
                this.m_Sound.Visible = true;
                this.m_SeekBar.Visible = true;
            }
            else
            {
                this.m_Start.Visible = false;
                this.m_Sound.Visible = false;
                this.m_SeekBar.Visible = false;
            }
            if ((this.m_State & 0x10) != 0)
            {
                this.m_Start.ImageKey = "play-32.png";
                Globals.s_ToolTip.SetToolTip(this.m_Start, Utility.GetString("rs_ToolTip_Start"));
            }
            else
            {
                this.m_Start.ImageKey = "pause-32.png";
                Globals.s_ToolTip.SetToolTip(this.m_Start, Utility.GetString("rs_ToolTip_Pause"));
            }
            Button sound = this.m_Sound;
            if (sound != null)
            {
                if ((this.m_State & 0x400) != 0)
                {
                    sound.ImageKey = "mute-3-32.png";
                    Globals.s_ToolTip.SetToolTip(this.m_Sound, Utility.GetString("rs_ToolTip_SoundError"));
                }
                else if (this.m_MainControl)
                {
                    if (Globals.s_Config.m_SoundBaseMute)
                    {
                        sound.ImageKey = "mute-3-32.png";
                        Globals.s_ToolTip.SetToolTip(this.m_Sound, Utility.GetString("rs_ToolTip_MuteOff"));
                    }
                    else
                    {
                        sound.ImageKey = "volume-up-4-32.png";
                        Globals.s_ToolTip.SetToolTip(this.m_Sound, Utility.GetString("rs_ToolTip_Mute"));
                    }
                }
                else if (Globals.s_CurrentPlaylist.m_MVP[this.m_Id].m_SoundMute)
                {
                    sound.ImageKey = "mute-3-32.png";
                    Globals.s_ToolTip.SetToolTip(this.m_Sound, Utility.GetString("rs_ToolTip_MuteOff"));
                }
                else
                {
                    sound.ImageKey = "volume-up-4-32.png";
                    Globals.s_ToolTip.SetToolTip(this.m_Sound, Utility.GetString("rs_ToolTip_Mute"));
                }
            }
            Button resize = this.m_Resize;
            if (resize != null)
            {
                // Bit 0x40 selects the restore icon; otherwise the resize icon.
                if ((this.m_State & 0x40) != 0)
                {
                    resize.ImageKey = "resize-9-32.png";
                    Globals.s_ToolTip.SetToolTip(this.m_Resize, Utility.GetString("rs_ToolTip_Restore"));
                }
                else
                {
                    resize.ImageKey = "resize-6-32.png";
                    Globals.s_ToolTip.SetToolTip(this.m_Resize, Utility.GetString("rs_ToolTip_Resize"));
                }
            }
            if (this.m_Fullscreen != null)
            {
                // A sizable border means windowed mode, so the button offers fullscreen; any other
                // border style shows the collapse icon.
                if (Globals.s_MainForm.FormBorderStyle == FormBorderStyle.Sizable)
                {
                    this.m_Fullscreen.ImageKey = "fullscreen-12-32.png";
                    Globals.s_ToolTip.SetToolTip(this.m_Fullscreen, Utility.GetString("rs_ToolTip_Fullscreen"));
                }
                else
                {
                    this.m_Fullscreen.ImageKey = "collapse-32.png";
                    Globals.s_ToolTip.SetToolTip(this.m_Fullscreen, Utility.GetString("rs_Command_Fullscreen_Off"));
                }
            }
        }

        /// <summary>
        /// Converts the click's x to a fraction of the bar width and passes it to
        /// VideoControl_SeekBar: x 150 on a 600-wide bar gives 0.25.
        /// </summary>
        public void SeekBar_MouseUp(object sender, MouseEventArgs e)
        {
            double x = e.X;
            VideoControl_SeekBar(this.m_Id, (double) (x / ((double) this.m_SeekBar.Width)));
        }

        /// <summary>
        /// Computes the same fraction as a click and asks ThumbnailShow for a preview near the
        /// panel. The seek bar tooltip changes only when ThumbnailShow returns text.
        /// </summary>
        public void SeekBar_MouseMove(object sender, MouseEventArgs e)
        {
            double x = e.X;
            double rate = x / ((double) this.m_SeekBar.Width);
            string text = Globals.s_AddControls.ThumbnailShow(this.m_Id, rate, this.m_MainPanel.Top, this.m_MainPanel.Left, this.m_MainPanel.Width);
            if (text != null)
            {
                s_SeekBarToolTip.SetToolTip(this.m_SeekBar, text);
            }
        }

        /// <summary>
        /// Static because it reads only shared state: it clears the shared tooltip and hides the
        /// thumbnail.
        /// </summary>
        public static void SeekBar_MouseLeave(object sender, EventArgs e)
        {
            s_SeekBarToolTip.RemoveAll();
            Globals.s_AddControls.ThumbnailHidden();
        }

        /// <summary>
        /// Nothing is painted while the global converter is null. Id -1 gets a flat lighter gray.
        /// </summary>
        public void SeekBar_Paint(object sender, PaintEventArgs e)
        {
            if (Globals.s_Conv != null)
            {
                if (this.m_Id == -1)
                {
                    e.Graphics.Clear(Color.FromArgb(0xff, 0x66, 0x66, 0x66));
                }
                else
                {
                    e.Graphics.Clear(Color.FromArgb(0xff, 0x33, 0x33, 0x33));
                    // The fill width is rate times bar width: 0.25 on a 600-pixel bar paints 150
                    // pixels white.
                    if (this.m_SeekBarRate != -1.0)
                    {
                        double width = this.m_SeekBar.Width;
                        e.Graphics.FillRectangle(Brushes.White, 0, 0, (int) (this.m_SeekBarRate * width), this.m_SeekBar.Height);
                    }
                    // The last list element is a center index, not a position; every earlier
                    // element is an x position. For [10, 50, 90, 130, 1], the lines at 50 and 90
                    // (indexes 1 and 2) use the center pen, and those at 10 and 130 use the side
                    // pen.
                    if ((Globals.s_ThumbnailLines != null) && (Globals.s_ThumbnailLines.Count > 0))
                    {
                        int centerIndex = (int) Globals.s_ThumbnailLines[Globals.s_ThumbnailLines.Count - 1];
                        for (int index = 0; index < Globals.s_ThumbnailLines.Count - 1; index++)
                        {
                            int lineX = (int) Globals.s_ThumbnailLines[index];
                            if ((index != centerIndex) && (index != (centerIndex + 1)))
                            {
                                e.Graphics.DrawLine(Globals.s_AddControls.m_ThumbnailPenSide, lineX, 0, lineX, this.m_SeekBar.Height);
                            }
                            else
                            {
                                e.Graphics.DrawLine(Globals.s_AddControls.m_ThumbnailPenCenter, lineX, 0, lineX, this.m_SeekBar.Height);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the volume control just above the panel, aligned with the Sound button in form
        /// coordinates. The main control passes -1 so the base volume is shown.
        /// </summary>
        public void Sound_MouseEnter(object sender, EventArgs e)
        {
            int vId;
            if (this.m_MainControl)
            {
                vId = -1;
            }
            else
            {
                vId = this.m_Id;
            }
            Globals.s_AddControls.VolumeShow(vId, this.m_MainPanel.Top - Globals.s_AddControls.m_VolumeControl.Height, this.m_Sound.Left + this.m_MainPanel.Left);
        }

        public void Config_MouseEnter(object sender, EventArgs e)
        {
            Globals.s_AddControls.ConfigShow(this.m_Id);
        }

        /// <summary>
        /// For -1, toggles bit 0x10 on the main control and sends the same value to every video
        /// index below m_VideoLength: 1 when the bit becomes set, 0 when cleared. A single video
        /// gets -1 instead of an explicit value.
        /// </summary>
        public static void VideoControl_Start(int vId)
        {
            if (vId == -1)
            {
                VideoControl mainVideoControl = Globals.s_Conv.m_MainVideoControl;
                int pause;
                if ((mainVideoControl.m_State & 0x10) != 0)
                {
                    pause = 0;
                    mainVideoControl.m_State &= -17;
                    mainVideoControl.ButtonUpdate();
                }
                else
                {
                    pause = 1;
                    mainVideoControl.m_State |= 0x10;
                    mainVideoControl.ButtonUpdate();
                }
                for (int i = 0; i < Globals.s_Conv.m_VideoLength; i++)
                {
                    Globals.s_Conv.Pause(i, pause);
                }
            }
            else
            {
                Globals.s_Conv.Pause(vId, -1);
            }
        }

        /// <summary>
        /// A sub video that is not the main control flips its own mute; id -1 or the main control
        /// flips the base mute.
        /// </summary>
        public static void VideoControl_Sound(int vId)
        {
            if ((vId != -1) && !Globals.s_Conv.m_VideoParams[vId].videoControl.m_MainControl)
            {
                Module1.ApplyVideoMute(vId, !Globals.s_CurrentPlaylist.m_MVP[vId].m_SoundMute);
            }
            else
            {
                Module1.ApplyBaseMute(!Globals.s_Config.m_SoundBaseMute, true);
            }
        }

        public static void VideoControl_Stop(int vId)
        {
            Globals.s_MainForm.PageMove(-1, -1);
        }

        public static void VideoControl_Config(int vId)
        {
            // In the DYNAMIC style, config is never toggled from here.
            if (Globals.s_CurrentPlaylist.m_Style != SC_CONVERT_STYLE.DYNAMIC)
            {
                Globals.s_AddControls.m_ConfigSwitch.Checked = !Globals.s_AddControls.m_ConfigSwitch.Checked;
            }
        }

        /// <summary>
        /// An explicit mode is stored as is. With -1, the same video toggles between NORMAL and the
        /// last other mode, and a different video gets the last other mode. For example, if NORMAL
        /// with old mode X, a click on the same video gives X and a second gives NORMAL. ResetSize
        /// runs after the video id is recorded.
        /// </summary>
        public static void VideoControl_Resize(int vId, int mode)
        {
            if (mode != -1)
            {
                Globals.s_CurrentPlaylist.m_SplitMode = mode;
            }
            else if (Globals.s_CurrentPlaylist.m_SplitVid == vId)
            {
                if (Globals.s_CurrentPlaylist.m_SplitMode == SC_SPLIT_MODE.NORMAL)
                {
                    Globals.s_CurrentPlaylist.m_SplitMode = Globals.s_CurrentPlaylist.m_SplitModeOld;
                }
                else
                {
                    Globals.s_CurrentPlaylist.m_SplitMode = SC_SPLIT_MODE.NORMAL;
                }
            }
            else
            {
                Globals.s_CurrentPlaylist.m_SplitMode = Globals.s_CurrentPlaylist.m_SplitModeOld;
            }
            Globals.s_CurrentPlaylist.m_SplitVid = vId;
            int splitMode = Globals.s_CurrentPlaylist.m_SplitMode;
            // This method only stores a mode other than NORMAL as the old mode, and shows the split
            // control only for those modes.
            if (splitMode != SC_SPLIT_MODE.NORMAL)
            {
                Globals.s_CurrentPlaylist.m_SplitModeOld = splitMode;
                Globals.s_AddControls.m_SplitControl.Visible = true;
            }
            else
            {
                Globals.s_AddControls.m_SplitControl.Visible = false;
            }
            Globals.s_Conv.ResetSize();
        }

        public static void VideoControl_Fullscreen(int vId)
        {
            Globals.s_MainForm.Fullscreen(true, true);
        }

        /// <summary>
        /// Only with a video count other than 1, and only when an active video is set or the volume
        /// control is hidden. A cursor within the all-videos bar's height of the canvas bottom
        /// selects -1. Otherwise, unless config is open, it selects the first video whose rectangle
        /// contains the cursor, edges included.
        /// </summary>
        public static void VideoControl_MouseMove()
        {
            Point clientPoint = Globals.s_MainForm.PointToClient(Cursor.Position);
            if ((Globals.s_Conv.m_VideoLength != 1) && ((Globals.s_Conv.m_ActiveVid != -1) || !Globals.s_AddControls.m_VolumeControl.Visible))
            {
                if ((Globals.s_CanvasSizeY - Globals.s_Conv.m_AllVideoControl.m_MainPanel.Height) < clientPoint.Y)
                {
                    ChangeActiveVid(-1);
                }
                else if (!Globals.s_AddControls.m_ConfigControl.Visible)
                {
                    for (int i = 0; i < Globals.s_Conv.m_VideoLength; i++)
                    {
                        if ((((Globals.s_Conv.m_VideoParams[i].xStart <= clientPoint.X) && (Globals.s_Conv.m_VideoParams[i].xEnd >= clientPoint.X)) && (Globals.s_Conv.m_VideoParams[i].yStart <= clientPoint.Y)) && (Globals.s_Conv.m_VideoParams[i].yEnd >= clientPoint.Y))
                        {
                            // Returning on the first hit means the lowest index wins where
                            // rectangles overlap. With no hit, the active video is unchanged.
                            ChangeActiveVid(i);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on a change of id: it hides the config and volume controls and asks the main
        /// form to show the video controls.
        /// </summary>
        public static void ChangeActiveVid(int vId)
        {
            if (Globals.s_Conv.m_ActiveVid != vId)
            {
                Globals.s_Conv.m_ActiveVid = vId;
                Globals.s_AddControls.m_ConfigControl.Visible = false;
                Globals.s_AddControls.m_VolumeControl.Visible = false;
                Globals.s_MainForm.SetVideoControlVisible(true);
            }
        }
    }
}
