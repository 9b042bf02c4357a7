/*
 * Builds the overlay controls of the player's main form and routes their input into the current
 * playlist's per-video settings. The top bar, split bar, volume popup, thumbnail panel and icon
 * picker are each built at most once per process, guarded by static flags. The filter and colour
 * panel is torn down and rebuilt on every InitUiConfigControl call, and UpdateMenuButton rebuilds
 * the playlist menu. Every button made by CreateButton clicks into the one Button_Click switch on
 * Globals.s_AddControls, which reads the button's Tag as a command in the bits above the low 16
 * and an index in the low byte. The config panel's own Tag holds the index of the video being
 * edited: ConfigShow sets it, and the track bar, check box, colour and filter handlers read it,
 * write into Globals.s_CurrentPlaylist.m_MVP and mostly end by calling
 * Globals.s_Conv.SetMemoryVideoParam for that video.
 */
using System;

namespace RandomPlayer
{
    using System.Windows.Forms;
    using System.Drawing;
    using System.Data;

    public partial class AddControls
    {
        /// <summary>
        /// Standard Win32 mouse button-up message codes; ColorSpuitSelect compares its msg argument
        /// against these three to pick commit, cancel or sample-and-stay in eyedropper mode.
        /// </summary>
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_RBUTTONUP = 0x0205;
        private const int WM_MBUTTONUP = 0x0208;

        /// <summary>
        /// These flags are static, so they are shared by every AddControls instance: once a panel
        /// has been built, a later Init call on any instance does nothing, even if that instance's
        /// own fields are still null.
        /// </summary>
        private static bool s_TopControlPanelInitialized;
        private static bool s_SplitControlInitialized;
        private static bool s_VolumeControlInitialized;
        private static bool s_ThumbnailControlInitialized;
        private static bool s_Tab1SelectImageInitialized;

        /// <summary>
        /// Hover colour for the split bar and the resize bar. BarControl_MouseEnter applies it, and
        /// m_ColorBarLeave, which is also the colour the bars are created with, is restored on
        /// leave.
        /// </summary>
        public Color    m_ColorBarEnter;
        public Color    m_ColorBarLeave;
        /// <summary>
        /// Indexed by row of the playlist menu panel and sized to its RowCount, so it can hold null
        /// slots for rows that carry no button; readers must check for null.
        /// </summary>
        public Button[] m_MenuButtons;
        public ToolTip  m_MenuToolTip;

        public TableLayoutPanel m_Tab1ImageControl;
        public ListView         m_Tab1ImageList;
        public Button           m_Tab1ImageCancel;

        public TableLayoutPanel m_TopControl;
        public Button           m_TopSplitNormal;
        public Button           m_TopSplitHorizontalUp;
        public Button           m_TopSplitHorizontalUnder;
        public Button           m_TopSplitVerticalLeft;
        public Button           m_TopSplitVerticalRight;
        public Button           m_TopMinimize;
        public Button           m_TopNormal;
        public Button           m_TopClose;

        public Panel m_SplitControl;
        /// <summary>
        /// Set to 1 by SplitControl_MouseDown and back to 0 on mouse up; SplitControl_MouseMove
        /// only moves the bar while it is 1.
        /// </summary>
        public int m_SplitControlDrugFlg;
        /// <summary>
        /// Holds the Tag of the bar panel being dragged (1 for the config panel's top bar) and 0
        /// when no drag is active, so bar panels must carry a non-zero Tag.
        /// </summary>
        public int m_BarControlDrugFlg;

        public TableLayoutPanel m_ConfigControl;
        public CheckBox         m_ConfigSwitch;
        public Label[]          m_ConfigLabels;
        public ComboBox         m_ConfigSelect;
        public Button           m_ConfigOpenC;

        public TableLayoutPanel m_ConfigControlC;
        public Button           m_ConfigReset;
        public ComboBox        m_ConfigColorSelect;
        public Button           m_ConfigAdd;
        public Button           m_ConfigEdit;
        public TextBox          m_ConfigName;
        public Button           m_ConfigSave;
        public Button           m_ConfigDelete;
        public Label[] m_ConfigTrackBarLabelsC;
        public Label[] m_ConfigTrackBarOnOff;
        public TrackBar[]       m_ConfigTrackBarsC;
        public Label[] m_ConfigTrackBarLabelsF;
        public TrackBar[]       m_ConfigTrackBarsF;
        /// <summary>
        /// When true, the next ValueChanged from any track bar returns without storing its value,
        /// and that event clears the flag again.
        /// </summary>
        public bool             m_ConfigTrackBarChanging;
        public Button           m_ConfigColorDlg;
        public Button           m_ConfigColorSpuit;
        public Panel            m_ConfigBarControl;

        public TableLayoutPanel m_VolumeControl;
        /// <summary>
        /// -2 means the popup has not been shown yet, so VolumeBar_Paint draws nothing; -1 targets
        /// the base volume; any other value is a video index into m_MVP.
        /// </summary>
        public int              m_VolumeVid;
        public Label            m_VolumeLabel;
        public Button           m_VolumeMax;
        public PictureBox       m_VolumeBar;

        public TableLayoutPanel m_ThumbnailControl;
        public PictureBox       m_ThumbnailCanvas;
        public Bitmap           m_ThumbnailLording;
        public Pen              m_ThumbnailPenCenter;
        public Pen              m_ThumbnailPenSide;
        public Font             m_ThumbnailFont;
        /// <summary>
        /// m_ThumbnailMax and m_ThumbnailVId both use -1 for "no thumbnail"; ThumbnailHidden puts
        /// them back to that state.
        /// </summary>
        public int              m_ThumbnailMax;
        public int              m_ThumbnailVId;
        public int              m_ThumbnailPosition;

        /// <summary>
        /// Only the tooltip and the two bar colours are set up here; every panel is built later by
        /// its Init method. Those methods call CreateButton, which wires clicks to
        /// Globals.s_AddControls, so that global must be assigned before they run.
        /// </summary>
        public AddControls()
        {
            m_MenuToolTip     = new ToolTip();
            m_ConfigTrackBarChanging = false;

            m_ColorBarEnter = Color.FromArgb(255, 29, 192, 29);
            m_ColorBarLeave = Color.FromArgb(255, 51, 51, 51);
        }

        /// <summary>
        /// Panels are built lazily, so each one is hidden only if it exists. The thumbnail panel
        /// goes through ThumbnailHidden so that its markers and line list are reset too. The icon
        /// picker is left as it is.
        /// </summary>
        public void AddControlsHidden()
        {
            if (m_TopControl    != null) m_TopControl.Visible    = false;
            if (m_SplitControl  != null) m_SplitControl.Visible  = false;
            if (m_ConfigControl != null) m_ConfigControl.Visible = false;
            if (m_VolumeControl != null) m_VolumeControl.Visible = false;
            if (m_ThumbnailControl != null) ThumbnailHidden();
        }
        /// <summary>
        /// Builds a 48x48 flat dark button whose Tag is buttonId. Button_Click later decodes that
        /// Tag, so buttonId must follow the same layout: a command above the low 16 bits and an
        /// index in the low byte.
        /// </summary>
        public static Button CreateButton(int buttonId, int imageList, string imageKey, string text)
        {
            var button = new Button
            {
                Tag = buttonId,
                Size = new System.Drawing.Size(48, 48),
                BackColor = Color.FromArgb(255, 21, 21, 21),
                FlatAppearance =
                {
                    BorderSize = 0,
                    MouseOverBackColor = Color.FromArgb(255, 51, 51, 51),
                },
                FlatStyle = FlatStyle.Flat,
                Font      = new Font("MS UI Gothic", 14),
                ForeColor = Color.White,
                Margin    = new Padding(0),
                TextAlign = ContentAlignment.MiddleLeft,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                UseVisualStyleBackColor = false
            };
            // The handler is taken from the global instance rather than from this, so buttons made
            // by any caller, including the static helpers, end up in the same switch.
            button.Click += Globals.s_AddControls.Button_Click;

            // 1 selects s_ImageListAdd1 and 2 selects s_ImageListAdd2. Any other value falls
            // through to the menu list, so UpdateMenuButton's 3 means the playlist icon list.
            if (imageList == 1)
            {
                button.ImageList = Globals.s_ImageListAdd1;
            }
            else if (imageList == 2)
            {
                button.ImageList = Globals.s_ImageListAdd2;
            }
            else
            {
                button.ImageList = Globals.s_ImageListMenu;
            }

            if (imageKey != null)
            {
                button.ImageKey = imageKey;
            }

            if (text != null)
            {
                // The leading space keeps the text apart from the image, which sits before it
                // because of TextImageRelation.ImageBeforeText.
                button.Text = " " + Utility.GetString(text);
            }

            // Text stays empty only when text was null, since any non-null text gets the leading
            // space. An image-only button therefore centres its icon, and a labelled one puts it
            // on the left.
            if(button.Text.Equals(""))
            {
                button.ImageAlign = ContentAlignment.MiddleCenter;
            }
            else
            {
                button.ImageAlign = ContentAlignment.MiddleLeft;
            }

            return button;
        }
        /// <summary>
        /// Lays the top bar out in ten columns: the five split buttons in 48 px columns 0 to 4, an
        /// empty 100 px column 5, a percent column 6 that takes up the rest of the width, and the
        /// three window buttons in 48 px columns 7 to 9. At 500 px wide the filler gets 500 - 5*48
        /// - 100 - 3*48 = 16 px.
        /// </summary>
        public void InitUiTopControlPanel()
        {
            if(!s_TopControlPanelInitialized)
            {
                // The flag is set before anything is built, so a second call returns at once even
                // if building threw part way through.
                s_TopControlPanelInitialized = true;

                m_TopSplitNormal = CreateButton(Constant.BT_SPLIT_NORMAL, 1, "SPLIT_NORMAL.png", null);
                Globals.s_ToolTip2.SetToolTip(m_TopSplitNormal, Utility.GetString("rs_Command_Split_Normal"));
                m_TopSplitHorizontalUp = CreateButton(Constant.BT_SPLIT_HORIZONTAL_UP, 1, "SPLIT_H_UP.png", null);
                Globals.s_ToolTip2.SetToolTip(m_TopSplitHorizontalUp, Utility.GetString("rs_Command_Split_H_Up"));
                m_TopSplitHorizontalUnder = CreateButton(Constant.BT_SPLIT_HORIZONTAL_UNDER, 1, "SPLIT_H_UNDER.png", null);
                Globals.s_ToolTip2.SetToolTip(m_TopSplitHorizontalUnder, Utility.GetString("rs_Command_Split_H_Under"));
                m_TopSplitVerticalLeft = CreateButton(Constant.BT_SPLIT_VERTICAL_LEFT, 1, "SPLIT_V_LEFT.png", null);
                Globals.s_ToolTip2.SetToolTip(m_TopSplitVerticalLeft, Utility.GetString("rs_Command_Split_V_Left"));
                m_TopSplitVerticalRight = CreateButton(Constant.BT_SPLIT_VERTICAL_RIGHT, 1, "SPLIT_V_RIGHT.png", null);
                Globals.s_ToolTip2.SetToolTip(m_TopSplitVerticalRight, Utility.GetString("rs_Command_Split_V_Right"));

                m_TopMinimize = CreateButton(Constant.BT_TOP_MINIMIZE, 2, "MINIMIZE-WINDOW-32.png", null);
                Globals.s_ToolTip2.SetToolTip(m_TopMinimize, Utility.GetString("rs_Command_Minimize"));
                m_TopNormal = CreateButton(Constant.BT_TOP_NORMAL,   2, "RESTORE-WINDOW-32.png", null);
                Globals.s_ToolTip2.SetToolTip(m_TopNormal, Utility.GetString("rs_Command_Normal"));
                m_TopClose = CreateButton(Constant.BT_TOP_CLOSE,    2, "X-MARK-5-32.png", null);
                Globals.s_ToolTip2.SetToolTip(m_TopClose,      Utility.GetString("rs_Command_Close"));

                //ウィンドウ表示前はWindowsボタンの中身がstring.Emptyになってしまうので暫定対応
                m_TopMinimize.Visible = false;
                m_TopNormal.Visible   = false;
                m_TopClose.Visible    = false;

                m_TopControl = new TableLayoutPanel
                {
                    Size = new System.Drawing.Size(500, 48),
                    BackColor = Color.FromArgb(255, 21, 21, 21),
                    Dock = DockStyle.Top,
                    ColumnCount = 10,
                    RowCount = 1,
                    Margin = new Padding(0)
                };
                // The ten styles must line up with ColumnCount and with the column numbers used in
                // the Controls.Add calls below.
                m_TopControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48));
                m_TopControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48));
                m_TopControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48));
                m_TopControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48));
                m_TopControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48));
                m_TopControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
                m_TopControl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                m_TopControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48));
                m_TopControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48));
                m_TopControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48));
                m_TopControl.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

                m_TopControl.Controls.Add(m_TopSplitNormal, 0, 0);
                m_TopControl.Controls.Add(m_TopSplitHorizontalUp, 1, 0);
                m_TopControl.Controls.Add(m_TopSplitHorizontalUnder, 2, 0);
                m_TopControl.Controls.Add(m_TopSplitVerticalLeft, 3, 0);
                m_TopControl.Controls.Add(m_TopSplitVerticalRight, 4, 0);

                m_TopControl.Controls.Add(m_TopMinimize, 7, 0);
                m_TopControl.Controls.Add(m_TopNormal, 8, 0);
                m_TopControl.Controls.Add(m_TopClose, 9, 0);

                m_TopControl.Margin = new Padding(0);

                // Added straight to the main form with Dock Top, so its position among the form's
                // controls decides the docking order.
                Globals.s_MainForm.Controls.Add(m_TopControl);
            }
        }
        /// <summary>
        /// Split layouts are hidden when there is a single video or the playlist style is DYNAMIC.
        /// It dereferences the five split buttons, so InitUiTopControlPanel must have run first.
        /// </summary>
        public void UpdateTopControlPanel()
        {
            if (Globals.s_Conv.m_VideoLength == 1 || Globals.s_CurrentPlaylist.m_Style == SC_CONVERT_STYLE.DYNAMIC)
            {
                m_TopSplitNormal.Visible = false;
                m_TopSplitHorizontalUp.Visible = false;
                m_TopSplitHorizontalUnder.Visible = false;
                m_TopSplitVerticalLeft.Visible = false;
                m_TopSplitVerticalRight.Visible = false;
            }
            else
            {
                m_TopSplitNormal.Visible = true;
                m_TopSplitHorizontalUp.Visible = true;
                m_TopSplitHorizontalUnder.Visible = true;
                m_TopSplitVerticalLeft.Visible = true;
                m_TopSplitVerticalRight.Visible = true;
            }
        }
        /// <summary>
        /// The bar starts at 1x1 and hidden; RepaintSplitControl with init true sets its real size
        /// and cursor for the current split mode. It shares the hover colour handlers with the
        /// config resize bar but drags through its own handlers.
        /// </summary>
        public void InitUiSplitControl()
        {
            if (!s_SplitControlInitialized)
            {
                s_SplitControlInitialized = true;

                m_SplitControl = new Panel
                {
                    Size = new System.Drawing.Size(1, 1),
                    BackColor = m_ColorBarLeave,
                    Margin = new Padding(0),
                    Visible = false
                };

                m_SplitControl.MouseDown += SplitControl_MouseDown;
                m_SplitControl.MouseUp += SplitControl_MouseUp;
                m_SplitControl.MouseMove += SplitControl_MouseMove;
                m_SplitControl.MouseEnter += BarControl_MouseEnter;
                m_SplitControl.MouseLeave += BarControl_MouseLeave;

                Globals.s_MainForm.Controls.Add(m_SplitControl);
            }
        }
        public void InitUiConfigControl()
        {
            // The panel is rebuilt from scratch on every call, and any earlier one is taken off
            // the form and disposed first.
            if(m_ConfigControl != null)
            {
                Globals.s_MainForm.Controls.Remove(m_ConfigControl);
                m_ConfigControl.Dispose();
            }

            m_ConfigColorDlg = CreateButton(Constant.BT_CONFIG_COLOR_DLG, 1, null, "");
            m_ConfigColorDlg.Visible = false;
            m_ConfigColorDlg.Dock = DockStyle.Fill;

            m_ConfigColorSpuit = CreateButton(Constant.BT_CONFIG_COLOR_SPUIT, 1, "eyedropper-32.png", Utility.GetString("rs_Control_ColorDropper"));
            m_ConfigColorSpuit.Visible = false;
            m_ConfigColorSpuit.Dock = DockStyle.Fill;

            m_ConfigSwitch = CreateCheckBox(Utility.GetString("rs_Control_FilterEnabled"), "");

            // Filter choices for the combo: Value is the filter id, which UpdateConfigControl
            // later matches against m_FilterId through SelectedValue, and Display is the localised
            // name.
            DataTable filterTable = new DataTable();
            filterTable.Columns.Add("Value", typeof(Int32));
            filterTable.Columns.Add("Display", typeof(String));
            if (Globals.s_SystemConfig.m_FilterConfigs != null)
            {
                // Starts at index 2, so the first two filter configs are never offered, and
                // configs flagged NOT_SELECTABLE are skipped as well. A null config array leaves
                // the table empty.
                for (int i = 2; i < Globals.s_SystemConfig.m_FilterConfigs.Length; i++)
                {
                    FilterConfig cfg = Globals.s_SystemConfig.m_FilterConfigs[i];
                    if ((cfg.m_Options & SC_FILTER_OPTIONS.NOT_SELECTABLE) == 0)
                    {
                        filterTable.Rows.Add(cfg.m_FilterId, Utility.GetString(Globals.s_SystemConfig.m_FilterConfigs[i].m_FilterName));
                    }
                }
            }
            // Both combos share one SelectedIndexChanged handler; this one carries Tag 0 and the
            // colour template combo Tag 1.
            m_ConfigSelect = CreateComboBox(0);
            m_ConfigSelect.DataSource = filterTable;
            Globals.s_ToolTip2.SetToolTip(m_ConfigSelect, Utility.GetString("rs_ToolTip_FilterSelect"));
            // Labels 0 and 1 are the Min/Max headings over the colour sliders in the inner colour
            // panel; labels 2 and 3 head the filter sliders in the outer panel. The Max labels are
            // right-aligned so that they sit over the slider's right end.
            m_ConfigLabels = new Label[4];
            m_ConfigLabels[0] = CreateLabel(Utility.GetString("rs_Control_Min"));
            m_ConfigLabels[1] = CreateLabel(Utility.GetString("rs_Control_Max"));
            m_ConfigLabels[1].TextAlign = ContentAlignment.MiddleRight;
            m_ConfigLabels[2] = CreateLabel(Utility.GetString("rs_Control_Min"));
            m_ConfigLabels[3] = CreateLabel(Utility.GetString("rs_Control_Max"));
            m_ConfigLabels[3].TextAlign = ContentAlignment.MiddleRight;

            // Colour slider arrays get one slot per entry of m_VariableMethodsC. The filter slider
            // arrays are fixed at CONFIG_TRACKBAR_MAX, and UpdateConfigControl shows only as many
            // as the chosen filter has variables.
            m_ConfigTrackBarLabelsC = new Label[Globals.s_SystemConfig.m_VariableMethodsC.Length];
            m_ConfigTrackBarOnOff   = new Label[Globals.s_SystemConfig.m_VariableMethodsC.Length];
            m_ConfigTrackBarsC      = new TrackBar[Globals.s_SystemConfig.m_VariableMethodsC.Length];
            m_ConfigTrackBarLabelsF = new Label[Constant.CONFIG_TRACKBAR_MAX];
            m_ConfigTrackBarsF      = new TrackBar[Constant.CONFIG_TRACKBAR_MAX];

            // Tag starts at 0, so the handlers that cast Tag to Int32 address video 0 until
            // ConfigShow stores the real index. The five column widths 600+50+250+150+100 add up
            // to the 1150 px width; UpdateConfigControl collapses column 0 to 0 to get the 550 px
            // narrow form.
            m_ConfigControl = new TableLayoutPanel
            {
                Tag = 0,
                Size = new System.Drawing.Size(1150, Globals.s_Config.m_ConfigControlHeight),
                BackColor = Color.FromArgb(255, 21, 21, 21),
                Dock = DockStyle.None,
                ColumnCount = 5,
                RowCount = 8,
                Margin = new Padding(0),
                Padding = new Padding(5)
            };
            m_ConfigControl.VisibleChanged += Panel_VisibleChanged;
            m_ConfigControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 600));
            m_ConfigControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
            m_ConfigControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250));
            m_ConfigControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            m_ConfigControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            // Row 0 is only 5 px high and holds the drag bar; rows 1 to 6 are 48 px control rows;
            // the last percent row takes the remaining height.
            m_ConfigControl.RowStyles.Add(new RowStyle(SizeType.Absolute, 5));
            m_ConfigControl.RowStyles.Add(new RowStyle(SizeType.Absolute, 48));
            m_ConfigControl.RowStyles.Add(new RowStyle(SizeType.Absolute, 48));
            m_ConfigControl.RowStyles.Add(new RowStyle(SizeType.Absolute, 48));
            m_ConfigControl.RowStyles.Add(new RowStyle(SizeType.Absolute, 48));
            m_ConfigControl.RowStyles.Add(new RowStyle(SizeType.Absolute, 48));
            m_ConfigControl.RowStyles.Add(new RowStyle(SizeType.Absolute, 48));
            m_ConfigControl.RowStyles.Add(new RowStyle(SizeType.Percent, 100));



            // Tag 1 is the value BarControl_MouseMove checks before it resizes this panel.
            // Spanning all five columns of the 5 px top row makes the whole top edge the resize
            // handle.
            m_ConfigBarControl = CreateBarControl(1);
            m_ConfigControl.Controls.Add(m_ConfigBarControl, 0, 0);
            m_ConfigControl.SetColumnSpan(m_ConfigBarControl, 5);

            // Header block of the colour section: six columns of 50+200+50+150+50+50 = 550 px and
            // three rows of 48 = 144 px, matching its Size. It fills column 0, rows 1 to 3, of the
            // outer panel.
            TableLayoutPanel panel = new TableLayoutPanel
            {
                Size = new System.Drawing.Size(550, 144),
                BackColor = Color.FromArgb(255, 21, 21, 21),
                ColumnCount = 6,
                RowCount = 3,
            };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
            panel.RowStyles.Add(new RowStyle(SizeType.Absolute, 48));
            panel.RowStyles.Add(new RowStyle(SizeType.Absolute, 48));
            panel.RowStyles.Add(new RowStyle(SizeType.Absolute, 48));

            m_ConfigControl.Controls.Add(panel, 0, 1);
            m_ConfigControl.SetRowSpan(panel, 3);

            // Row 0 holds reset, the template combo across columns 1 to 3, then edit and add. Row
            // 1 holds the name box with save and delete. Row 2 holds the Min/Max labels.
            // UpdateConfigControl decides which of edit, add, save and delete are visible.
            m_ConfigReset = CreateButton(Constant.BT_CONFIG_COLOR_RESET, 2, "action-undo-32.png", null);
            m_ConfigReset.Dock = DockStyle.Fill;
            m_ConfigReset.Margin = new Padding(3);
            Globals.s_ToolTip2.SetToolTip(m_ConfigReset, Utility.GetString("rs_ToolTip_ColorReset"));
            panel.Controls.Add(m_ConfigReset, 0, 0);
            m_ConfigColorSelect = CreateComboBox(1);
            // false keeps the user templates in their stored order; only the save path asks for a
            // sort.
            m_ConfigColorSelect.DataSource = GetColorTemplates(false);
            Globals.s_ToolTip2.SetToolTip(m_ConfigColorSelect, Utility.GetString("rs_ToolTip_ColorSelect"));
            panel.Controls.Add(m_ConfigColorSelect, 1, 0);
            panel.SetColumnSpan(m_ConfigColorSelect, 3);

            m_ConfigEdit = CreateButton(Constant.BT_CONFIG_COLOR_EDIT, 2, "edit-5-32.png", null);
            m_ConfigEdit.Margin = new Padding(3);
            // Edit and the name box start hidden. UpdateConfigControl shows edit only when a user
            // template (value 6 or more) is selected, and shows save and delete instead while the
            // name box is visible.
            m_ConfigEdit.Visible = false;
            Globals.s_ToolTip2.SetToolTip(m_ConfigEdit, Utility.GetString("rs_ToolTip_ColorEdit"));
            panel.Controls.Add(m_ConfigEdit, 4, 0);
            m_ConfigAdd = CreateButton(Constant.BT_CONFIG_COLOR_ADD, 2, "add-list-32.png", null);
            m_ConfigAdd.Margin = new Padding(3);
            Globals.s_ToolTip2.SetToolTip(m_ConfigAdd, Utility.GetString("rs_ToolTip_ColorAdd"));
            panel.Controls.Add(m_ConfigAdd, 5, 0);


            m_ConfigName = CreateTextBox(0);
            m_ConfigName.Visible = false;
            Globals.s_ToolTip2.SetToolTip(m_ConfigName, Utility.GetString("rs_ToolTip_ColorName"));
            panel.Controls.Add(m_ConfigName, 1, 1);
            panel.SetColumnSpan(m_ConfigName, 3);

            m_ConfigSave = CreateButton(Constant.BT_CONFIG_COLOR_SAVE, 2, "hdd-32.png", null);
            m_ConfigSave.Margin = new Padding(3);
            Globals.s_ToolTip2.SetToolTip(m_ConfigSave, Utility.GetString("rs_ToolTip_ColorSave"));
            panel.Controls.Add(m_ConfigSave, 4, 1);
            m_ConfigDelete = CreateButton(Constant.BT_CONFIG_COLOR_DELETE, 2, "x-mark-32.png", null);
            m_ConfigDelete.Margin = new Padding(3);
            Globals.s_ToolTip2.SetToolTip(m_ConfigDelete, Utility.GetString("rs_ToolTip_ColorDelete"));
            panel.Controls.Add(m_ConfigDelete, 5, 1);

            panel.Controls.Add(m_ConfigLabels[0], 3, 2);
            panel.Controls.Add(m_ConfigLabels[1], 4, 2);
            panel.SetColumnSpan(m_ConfigLabels[1], 2);



            // One 48 px row per colour variable plus a percent filler row. The four columns
            // 250+50+150+100 make 550 px, and the height is the row count times 48, for example 10
            // variables give 480 px.
            m_ConfigControlC = new TableLayoutPanel
            {
                BackColor = Color.FromArgb(255, 21, 21, 21),
                ColumnCount = 4,
                RowCount = Globals.s_SystemConfig.m_VariableMethodsC.Length + 1
            };
            m_ConfigControlC.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250));
            m_ConfigControlC.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
            m_ConfigControlC.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            m_ConfigControlC.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            for (int i = 0; i < Globals.s_SystemConfig.m_VariableMethodsC.Length; i++)
            {
                m_ConfigControlC.RowStyles.Add(new RowStyle(SizeType.Absolute, 48));
            }
            m_ConfigControlC.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            m_ConfigControlC.Size = new System.Drawing.Size(550, Globals.s_SystemConfig.m_VariableMethodsC.Length * 48);

            // The colour table sits in an auto-scrolling panel that spans rows 4 to 7, so a table
            // taller than those rows can be scrolled rather than clipped.
            Panel control = new Panel();
            control.Dock = DockStyle.Fill;
            control.AutoScroll = true;
            control.Controls.Add(m_ConfigControlC);
            control.Scroll += ConfigControl_OnScroll;

            m_ConfigControl.Controls.Add(control, 0, 4);
            m_ConfigControl.SetRowSpan(control, 4);

            // Each colour row holds the name label in column 0, a small ON/OFF label in column 1
            // and the slider across columns 2 and 3. The ON/OFF label starts with the name text,
            // which SetTrackBarValueC replaces with ON or OFF.
            for (int i = 0; i < Globals.s_SystemConfig.m_VariableMethodsC.Length; i++)
            {
                m_ConfigTrackBarLabelsC[i] = CreateLabel(Utility.GetString(Globals.s_SystemConfig.m_VariableMethodsC[i].text));
                m_ConfigControlC.Controls.Add(m_ConfigTrackBarLabelsC[i], 0, i);

                m_ConfigTrackBarOnOff[i] = CreateLabel(Utility.GetString(Globals.s_SystemConfig.m_VariableMethodsC[i].text), 10);
                m_ConfigControlC.Controls.Add(m_ConfigTrackBarOnOff[i], 1, i);

                // The Tag is i + TAG_C_FILTER: TrackBar_ValueChanged takes the low byte as the row
                // index and the bits above 16 as the kind, so i must stay below 256 for the index
                // to come back intact.
                m_ConfigTrackBarsC[i] = CreateTrackBar(i + Constant.TAG_C_FILTER);
                m_ConfigTrackBarsC[i].Minimum = Globals.s_SystemConfig.m_VariableMethodsC[i].input1;
                m_ConfigTrackBarsC[i].Maximum = Globals.s_SystemConfig.m_VariableMethodsC[i].input2;
                // Ranges narrower than 30 step by 1 and wider ones by 10; for example 0..20 ticks
                // every 1 and 0..255 every 10. Minimum and Maximum come from the variable's input1
                // and input2.
                if (m_ConfigTrackBarsC[i].Maximum - m_ConfigTrackBarsC[i].Minimum < 30)
                {
                    m_ConfigTrackBarsC[i].TickFrequency = 1;
                    m_ConfigTrackBarsC[i].LargeChange = 1;
                }
                else
                {
                    m_ConfigTrackBarsC[i].TickFrequency = 10;
                    m_ConfigTrackBarsC[i].LargeChange = 10;
                }
                m_ConfigControlC.Controls.Add(m_ConfigTrackBarsC[i], 2, i);

                m_ConfigControlC.SetColumnSpan(m_ConfigTrackBarsC[i], 2);
            }

            // The toggle button for the colour section sits in the narrow column 1 and spans
            // CONFIG_TRACKBAR_MAX + 4 rows, so it runs down the whole height next to the filter
            // controls.
            m_ConfigOpenC = CreateButton(Constant.BT_CONFIG_OPEN_C, 2, null, "");
            m_ConfigOpenC.Dock = DockStyle.Fill;
            m_ConfigControl.Controls.Add(m_ConfigOpenC, 1, 1);
            m_ConfigControl.SetRowSpan(m_ConfigOpenC, Constant.CONFIG_TRACKBAR_MAX + 4);

            // Filter on/off and filter choice take rows 1 and 2 across columns 2 to 4;
            // UpdateConfigControl hides both for the DYNAMIC style.
            m_ConfigControl.Controls.Add(m_ConfigSwitch, 2, 1);
            m_ConfigControl.SetColumnSpan(m_ConfigSwitch, 3);
            m_ConfigControl.Controls.Add(m_ConfigSelect, 2, 2);
            m_ConfigControl.SetColumnSpan(m_ConfigSelect, 3);


            m_ConfigControl.Controls.Add(m_ConfigLabels[2], 3, 3);
            m_ConfigControl.Controls.Add(m_ConfigLabels[3], 4, 3);
            // Filter slider i goes in row i + 4, below the Min/Max labels of row 3, with its label
            // in column 2 and the slider across columns 3 and 4. Its Tag is i + TAG_F_FILTER,
            // decoded the same way as the colour sliders.
            for (int i = 0; i < Constant.CONFIG_TRACKBAR_MAX; i++)
            {
                m_ConfigTrackBarLabelsF[i] = CreateLabel("");
                int row = i + 4;
                m_ConfigControl.Controls.Add(m_ConfigTrackBarLabelsF[i], 2, row);
                m_ConfigTrackBarsF[i] = CreateTrackBar(i + Constant.TAG_F_FILTER);
                m_ConfigControl.Controls.Add(m_ConfigTrackBarsF[i], 3, row);

                m_ConfigControl.SetColumnSpan(m_ConfigTrackBarsF[i], 2);
            }

            // The colour dialog and eyedropper buttons are created hidden; UpdateConfigControl
            // shows them only for filters with the HAS_DONT_USE_COLOR option.
            m_ConfigControl.Controls.Add(m_ConfigColorDlg, 2, Constant.CONFIG_TRACKBAR_MAX + 3);
            m_ConfigControl.Controls.Add(m_ConfigColorSpuit, 3, Constant.CONFIG_TRACKBAR_MAX + 3);
            m_ConfigControl.SetColumnSpan(m_ConfigColorSpuit, 2);


            m_ConfigControl.Margin = new Padding(0);
            m_ConfigControl.Padding = new Padding(5);
            // Built hidden; ConfigShow positions it above a video's panel and makes it visible.
            m_ConfigControl.Visible = false;
            Globals.s_MainForm.Controls.Add(m_ConfigControl);
        }
        /// <summary>
        /// Binds the panel to video vId and places it so that its bottom edge touches the top of
        /// that video's main panel. Slider values are reloaded only when the video differs from the
        /// one in Tag, so reopening for the same video refreshes just the layout.
        /// </summary>
        public void ConfigShow(int vId)
        {
            bool update = false;
            if (m_ConfigControl.Tag == null || (Int32)m_ConfigControl.Tag != vId)
            {
                update = true;
            }
            m_ConfigControl.Tag = vId;
            // The height is clamped to at least 300 and at most the video panel's Top. For
            // example, height 250 with Top 600 becomes 300 and the panel's Top is 300; with Top
            // 200 the height becomes 200 and the panel's Top is 0.
            m_ConfigControl.Height = Math.Min(Math.Max(m_ConfigControl.Height, 300), Globals.s_Conv.m_VideoParams[vId].videoControl.m_MainPanel.Top);
            m_ConfigControl.Top = Globals.s_Conv.m_VideoParams[vId].videoControl.m_MainPanel.Top - Globals.s_AddControls.m_ConfigControl.Height;
            if(!m_ConfigControl.Visible)
            {
                // On first show the colour combo goes back to row 0, the blank entry with value
                // -1.
                if (m_ConfigColorSelect.SelectedIndex > 0)
                {
                    m_ConfigColorSelect.SelectedIndex = 0;
                }
                m_ConfigControl.Visible = true;
            }
            UpdateConfigControl(update);
        }
        /// <summary>
        /// Looks up the filter config of video vId, takes its variable method at index and hands
        /// the method's thread config, the method and the stored slider value to
        /// SystemConfig.SetFilterVariable; index must lie within that filter's m_VariableMethods.
        /// </summary>
        public void SetFilterVariable(int vId, int index)
        {
            FilterConfig cfg = Globals.s_SystemConfig.m_FilterConfigs[Globals.s_CurrentPlaylist.m_MVP[vId].GetFilterConfigIndex()];
            FilterMethod m = cfg.m_VariableMethods[index];
            SystemConfig.SetFilterVariable(cfg.m_Methods[m.threadId], m, Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTrackBar[index]);
        }
        /// <summary>
        /// Gives a 0..100 slider at 50 with steps of 1 and 10; callers overwrite Minimum, Maximum
        /// and the steps. Tag must follow the kind-plus-index layout that TrackBar_ValueChanged
        /// decodes.
        /// </summary>
        public TrackBar CreateTrackBar(int tag)
        {
            var control = new TrackBar
            {
                Tag = tag,
                Dock = DockStyle.Fill
            };
            control.Minimum = 0;
            control.Maximum = 100;
            control.Value = 50;
            control.TickFrequency = 10;
            control.SmallChange = 1;
            control.LargeChange = 10;
            // Colour and filter sliders share this handler and are told apart by their Tag alone.
            control.ValueChanged += TrackBar_ValueChanged;

            return control;
        }
        /// <summary>
        /// Its CheckedChanged handler reads m_ConfigSwitch instead of the sender, so a box made
        /// here only has effect when it is the filter switch.
        /// </summary>
        public CheckBox CreateCheckBox(string text, string tag)
        {
            var checkBox = new CheckBox
            {
                Text = text,
                Tag = tag,
                Dock = DockStyle.Fill,
                AutoSize = true,
                ForeColor = Color.White,
                Font = new Font("MS UI Gothic", 14),
                TextAlign = ContentAlignment.MiddleLeft
            };
            checkBox.CheckedChanged += CheckBox_CheckedChanged;

            return checkBox;
        }
        /// <summary>
        /// The Tag is copied into m_BarControlDrugFlg on mouse down, so it has to be non-zero for a
        /// drag to register.
        /// </summary>
        public Panel CreateBarControl(int tag)
        {
            var control = new Panel
            {
                Tag = tag,
                Dock = DockStyle.Fill,
                Cursor = Cursors.HSplit,
                BackColor = m_ColorBarLeave,
                Margin = new Padding(0)
            };
            control.MouseDown += BarControl_MouseDown;
            control.MouseUp += BarControl_MouseUp;
            control.MouseMove += BarControl_MouseMove;
            control.MouseEnter += BarControl_MouseEnter;
            control.MouseLeave += BarControl_MouseLeave;

            return control;
        }
        /// <summary>
        /// Decodes the sender's Tag: the low byte is the row index and the bits above 16 pick
        /// colour or filter. For example, Tag TAG_C_FILTER + 3 stores the value into colour row 3
        /// of the video in the panel's Tag.
        /// </summary>
        public void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            var trackBar = (TrackBar)sender;

            Int32 tag = (Int32)m_ConfigControl.Tag;
            Int32 type = (Int32)trackBar.Tag;
            Int32 index = type & 0xFF;

            // Returning here drops exactly one change and clears the flag, so whoever sets it must
            // be sure that a ValueChanged will follow.
            if (m_ConfigTrackBarChanging)
            {
                m_ConfigTrackBarChanging = false;
                return;
            }

            switch (type & 0xFFFF0000)
            {
                case Constant.TAG_C_FILTER:
                    SetTrackBarValueC(tag, index, trackBar.Value);
                    break;
                case Constant.TAG_F_FILTER:
                    SetTrackBarValueF(tag, index, trackBar.Value);
                    break;
            }
        }
        /// <summary>
        /// Sends an explicit 1 or 0, never -1, so SwitchFilter stores the state instead of toggling
        /// it. UpdateConfigControl setting Checked from the stored switch also comes through here
        /// and writes that state back.
        /// </summary>
        public void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = (CheckBox)sender;
            int onOff = m_ConfigSwitch.Checked ? 1 : 0;
            Int32 tag = (Int32)m_ConfigControl.Tag;
            SwitchFilter(tag, onOff);
        }
        /// <summary>
        /// Rebuilds the playlist menu with one row per playlist plus one for the add button.
        /// Earlier buttons are taken off the panel and their tooltips dropped before new ones are
        /// made. Each row style added here is 48 px high.
        /// </summary>
        public void UpdateMenuButton()
        {
            Globals.s_MainForm.uip_MenuPlaylist.RowCount = Globals.s_Config.m_Playlists.Length + 1;
            for(int i = 0; i < Globals.s_MainForm.uip_MenuPlaylist.RowCount; ++i)
            {
                Globals.s_MainForm.uip_MenuPlaylist.RowStyles.Add(new RowStyle(SizeType.Absolute, 48));
            }
            if (m_MenuButtons != null)
            {
                m_MenuToolTip.RemoveAll();
                for (int i = 0; i < m_MenuButtons.Length; ++i)
                {
                    if (m_MenuButtons[i] != null)
                    {
                        Globals.s_MainForm.uip_MenuPlaylist.Controls.Remove(m_MenuButtons[i]);
                    }
                }
            }
            m_MenuButtons = new Button[Globals.s_MainForm.uip_MenuPlaylist.RowCount];
            int n = 0;
            // Playlist 0 gets no button. For example, with 4 playlists RowCount is 5, playlists 1
            // to 3 fill rows 0 to 2, the extra ++n skips row 3, and the add button lands in row 4,
            // leaving slot 3 of the array null.
            for (int i = 1; i < Globals.s_Config.m_Playlists.Length; ++i)
            {
                Playlist playlist = Globals.s_Config.m_Playlists[i];
                // The playlist index goes into the low byte of the Tag, which Button_Click passes
                // to PageMove; index 255 would read as -1 there.
                m_MenuButtons[n] = CreateButton(i | Constant.BT_MENU_LIST, 3, playlist.m_ImageKey, playlist.m_PlaylistName);
                m_MenuButtons[n].Dock = DockStyle.Fill;
                m_MenuButtons[n].TabIndex = 0;
                m_MenuToolTip.SetToolTip(m_MenuButtons[n], Utility.GetString(Globals.s_Config.m_Playlists[i].m_PlaylistName));
                Globals.s_MainForm.uip_MenuPlaylist.Controls.Add(m_MenuButtons[n], 0, n);
                ++n;
            }
            ++n;
            m_MenuButtons[n] = CreateButton(Constant.BT_MENU_ADD, 2, "add-list-32.png", Utility.GetString("rs_Playlist_Add"));
            m_MenuButtons[n].Dock = DockStyle.Fill;
            m_MenuToolTip.SetToolTip(m_MenuButtons[n], Utility.GetString("rs_Playlist_Add"));
            Globals.s_MainForm.uip_MenuPlaylist.Controls.Add(m_MenuButtons[n], 0, n);

            // Reapplies the open or closed text colours to the new buttons, which CreateButton
            // made white.
            UpdateMenuText();
        }
        /// <summary>
        /// Creates a playlist, rebuilds the menu so that it shows, then opens page 0 on the new
        /// playlist.
        /// </summary>
        public static void AddMenu()
        {
            var pl = Config.AddPlaylist();
            Globals.s_AddControls.UpdateMenuButton();
            Globals.s_MainForm.PageMove(0, pl);
        }
        /// <summary>
        /// The menu counts as closed while the left pane is 48 px wide or less, so a click flips it
        /// to the other state, and the choice is kept in m_MenuOpen.
        /// </summary>
        public static void MenuSwitch()
        {
            if (Globals.s_MainForm.uip_Left.Width <= 48)
            {
                Globals.s_Config.m_MenuOpen = true;
            }
            else
            {
                Globals.s_Config.m_MenuOpen = false;
            }
            MenuOpen(Globals.s_Config.m_MenuOpen);
        }
        /// <summary>
        /// Open gives a 384 px pane with scrolling; closed gives a 48 px pane, just wide enough for
        /// the 48 px icons, with scrolling off.
        /// </summary>
        public static void MenuOpen(bool open)
        {
            if (open)
            {
                Globals.s_MainForm.uip_Left.Width = 384;
                Globals.s_MainForm.uip_MenuScroll.AutoScroll = true;
            }
            else
            {
                Globals.s_MainForm.uip_Left.Width = 48;
                Globals.s_MainForm.uip_MenuScroll.AutoScroll = false;
            }
            UpdateMenuText();
        }
        /// <summary>
        /// While the pane is collapsed, the button and menu texts take the start screen's back
        /// colour so that they blend into the background while the icons stay visible; when it is
        /// open they are white. m_MenuButtons must already exist.
        /// </summary>
        public static void UpdateMenuText()
        {
            if (Globals.s_MainForm.uip_Left.Width <= 48)
            {
                for (int i = 0; i < Globals.s_AddControls.m_MenuButtons.Length; ++i)
                {
                    if (Globals.s_AddControls.m_MenuButtons[i] != null)
                    {
                        Globals.s_AddControls.m_MenuButtons[i].ForeColor = Globals.s_MainForm.ui_StartScreen.BackColor;
                    }
                }
                Globals.s_MainForm.ui_StartScreen.ForeColor = Globals.s_MainForm.ui_StartScreen.BackColor;
                Globals.s_MainForm.ui_HotKey.ForeColor = Globals.s_MainForm.ui_StartScreen.BackColor;
                Globals.s_MainForm.ui_Configuration.ForeColor = Globals.s_MainForm.ui_StartScreen.BackColor;
            }
            else
            {
                for (int i = 0; i < Globals.s_AddControls.m_MenuButtons.Length; ++i)
                {
                    if (Globals.s_AddControls.m_MenuButtons[i] != null)
                    {
                        Globals.s_AddControls.m_MenuButtons[i].ForeColor = Color.White;
                    }
                }
                Globals.s_MainForm.ui_StartScreen.ForeColor = Color.White;
                Globals.s_MainForm.ui_HotKey.ForeColor = Color.White;
                Globals.s_MainForm.ui_Configuration.ForeColor = Color.White;
            }
        }
        /// <summary>
        /// Builds the icon picker: a large-icon list holding every key of s_ImageListMenu in one
        /// group, above a cancel button, hidden until shown.
        /// </summary>
        public void InitUiTab1SelectImage()
        {
            if (!s_Tab1SelectImageInitialized)
            {
                s_Tab1SelectImageInitialized = true;

                m_Tab1ImageCancel = CreateButton(Constant.BT_TAB1_CANCEL, 1, null, Utility.GetString("rs_Cancel"));
                m_Tab1ImageCancel.Size = new System.Drawing.Size(400, 72);
                m_Tab1ImageCancel.FlatAppearance.BorderSize = 1;
                m_Tab1ImageCancel.Margin = new Padding(2);
                m_Tab1ImageList = new ListView
                {
                    Size = new System.Drawing.Size(967, 700),
                    Margin = new Padding(2),
                    BackColor = Color.FromArgb(255, 21, 21, 21)
                };
                m_Tab1ImageList.Click += Globals.s_AddControls.ImageList_Click;
                m_Tab1ImageList.View = View.LargeIcon;
                m_Tab1ImageList.LargeImageList = Globals.s_ImageListMenu;
                var lvGroup = new ListViewGroup(Utility.GetString("rs_Control_SelectIcon"));
                m_Tab1ImageList.Groups.Add(lvGroup);

                // Each item has empty text and refers to its image by key, so the key can be read
                // back from the selected item.
                foreach (string key in Globals.s_ImageListMenu.Images.Keys)
                {
                    m_Tab1ImageList.Items.Add(new ListViewItem("", key, lvGroup));
                }
                m_Tab1ImageControl = new TableLayoutPanel
                {
                    BackColor = Color.FromArgb(255, 21, 21, 21),
                    Dock = DockStyle.Fill,
                    ColumnCount = 1,
                    RowCount = 2,
                    Margin = new Padding(0)
                };
                m_Tab1ImageControl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                m_Tab1ImageControl.RowStyles.Add(new RowStyle(SizeType.Absolute, 700));
                m_Tab1ImageControl.RowStyles.Add(new RowStyle(SizeType.Absolute, 48));

                m_Tab1ImageControl.Controls.Add(m_Tab1ImageList, 0, 0);
                m_Tab1ImageControl.Controls.Add(m_Tab1ImageCancel, 0, 1);

                m_Tab1ImageControl.Visible = false;

                Globals.s_MainForm.Controls.Add(m_Tab1ImageControl);
                Globals.s_MainForm.InitChildIndex();
            }
        }
        /// <summary>
        /// With update set to true, the guard below ignores clicks unless the picker is showing. A
        /// pick copies the icon key onto the playlist image, then hides the picker and shows the
        /// right pane, as cancel does.
        /// </summary>
        public void ImageList_Click(object sender, EventArgs e)
        {
            bool update = true;

            var lv = (ListView)sender;
            if (lv.SelectedItems.Count == 0) return;
            if (m_Tab1ImageControl.Visible != update) return;
            Globals.s_MainForm.ui_PlaylistImage.ImageKey = lv.SelectedItems[0].ImageKey;
            m_Tab1ImageControl.Visible = false;
            Globals.s_MainForm.uip_Right.Visible = true;
        }
        /// <summary>
        /// With init true it sizes the bar and sets its cursor for the split mode; otherwise it
        /// turns the mouse position into a fraction of the canvas and stores it. In both cases it
        /// then places the bar at the stored fraction. Modes not listed, such as no split, leave
        /// the bar alone.
        /// </summary>
        public void RepaintSplitControl(bool init, int x, int y)
        {
            switch (Globals.s_CurrentPlaylist.m_SplitMode)
            {
            case SC_SPLIT_MODE.HORIZONTAL_UP:
                if (init)
                {
                    m_SplitControl.Cursor = Cursors.HSplit;
                    m_SplitControl.Size = new System.Drawing.Size(Globals.s_Canvas.Width - 48, 3);
                }
                else
                {
                    // Upper split fractions are held between 0.5 and 0.9; for example, y = 300 on
                    // an 800 px canvas gives 0.375, which is raised to 0.5 and puts the bar at y =
                    // 400.
                    float answer = (float)y / Globals.s_Canvas.Height;
                    if (answer < 0.5) answer = 0.5F;
                    else if (answer > 0.9) answer = 0.9F;
                    Globals.s_CurrentPlaylist.m_SplitHorizontal_Up = answer;
                }
                // Horizontal bars start 48 px in from the left edge and run to the canvas width.
                m_SplitControl.Location = new System.Drawing.Point(48, (int)(Globals.s_CurrentPlaylist.m_SplitHorizontal_Up * (double)Globals.s_Canvas.Height));
                break;
            case SC_SPLIT_MODE.HORIZONTAL_UNDER:
                if (init)
                {
                    m_SplitControl.Cursor = Cursors.HSplit;
                    m_SplitControl.Size = new System.Drawing.Size(Globals.s_Canvas.Width - 48, 3);
                }
                else
                {
                    // Lower split fractions are held between 0.1 and 0.5, the mirror range of the
                    // upper split.
                    float answer = (float)y / Globals.s_Canvas.Height;
                    if (answer < 0.1) answer = 0.1F;
                    else if (answer > 0.5) answer = 0.5F;
                    Globals.s_CurrentPlaylist.m_SplitHorizontal_Under = answer;
                }
                m_SplitControl.Location = new System.Drawing.Point(48, (int)(Globals.s_CurrentPlaylist.m_SplitHorizontal_Under * (double)Globals.s_Canvas.Height));
                break;
            case SC_SPLIT_MODE.VERTICAL_LEFT:
                if (init)
                {
                    m_SplitControl.Cursor = Cursors.VSplit;
                    // Vertical bars are 3 px wide and start 48 px down, with 96 px taken off the
                    // height to leave 48 px at each end.
                    m_SplitControl.Size = new System.Drawing.Size(3, Globals.s_Canvas.Height - 96);
                }
                else
                {
                    float answer = (float)x / Globals.s_Canvas.Width;
                    if (answer < 0.5) answer = 0.5F;
                    else if (answer > 0.9) answer = 0.9F;
                    Globals.s_CurrentPlaylist.m_SplitVertical_Left = answer;
                }
                // Moved 2 px left so that the 3 px bar sits over the split line instead of beside
                // it.
                m_SplitControl.Location = new System.Drawing.Point((int)(Globals.s_CurrentPlaylist.m_SplitVertical_Left * (double)Globals.s_Canvas.Width) - 2, 48);
                break;
            case SC_SPLIT_MODE.VERTICAL_RIGHT:
                if (init)
                {
                    m_SplitControl.Cursor = Cursors.VSplit;
                    m_SplitControl.Size = new System.Drawing.Size(3, Globals.s_Canvas.Height - 96);
                }
                else
                {
                    // Right split fractions are held between 0.1 and 0.5, the mirror range of the
                    // left split.
                    float answer = (float)x / Globals.s_Canvas.Width;
                    if (answer < 0.1) answer = 0.1F;
                    else if (answer > 0.5) answer = 0.5F;
                    Globals.s_CurrentPlaylist.m_SplitVertical_Right = answer;
                }
                m_SplitControl.Location = new System.Drawing.Point((int)(Globals.s_CurrentPlaylist.m_SplitVertical_Right * (double)Globals.s_Canvas.Width), 48);
                break;
            }
        }
        /// <summary>
        /// Returns value / base held within [min, max]; for example, 300 over 800 with range 0.5 to
        /// 0.9 gives 0.5. The division is in float, so a base of 0 gives infinity, which is clamped
        /// to max, or NaN for 0/0, which passes both tests and comes back as NaN.
        /// </summary>
        public float CalcSplit(int value, int @base, float min, float max)
        {
            float answer = (float)value / @base;
            if (answer < min) answer = min;
            else if (answer > max) answer = max;
            return answer;
        }
        public void SplitControl_MouseDown(object sender, MouseEventArgs e)
        {
            m_SplitControlDrugFlg = 1;
        }
        public void SplitControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Once the drag ends, ResetSize lays the videos out again using the fractions stored
            // during the drag.
            m_SplitControlDrugFlg = 0;
            Globals.s_Conv.ResetSize();
        }
        public void SplitControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_SplitControlDrugFlg == 1)
            {
                // The cursor is read in form coordinates instead of from e, because e is relative
                // to the bar, which moves as it is dragged.
                System.Drawing.Point position = Globals.s_MainForm.PointToClient(Cursor.Position);
                RepaintSplitControl(false, position.X, position.Y);
            }
        }
        public void BarControl_MouseEnter(object sender, EventArgs e)
        {
            var panel = (Panel)sender;
            panel.BackColor = m_ColorBarEnter;
        }
        public void BarControl_MouseLeave(object sender, EventArgs e)
        {
            var panel = (Panel)sender;
            panel.BackColor = m_ColorBarLeave;
        }
        /// <summary>
        /// Records which bar is being dragged by its Tag; mouse up puts the flag back to 0.
        /// </summary>
        public void BarControl_MouseDown(object sender, MouseEventArgs e)
        {
            var panel = (Panel)sender;
            m_BarControlDrugFlg = (Int32)panel.Tag;
        }
        public void BarControl_MouseUp(object sender, MouseEventArgs e)
        {
            m_BarControlDrugFlg = 0;
        }
        /// <summary>
        /// Only bar 1, the config panel's top edge, does anything. The panel grows upward as the
        /// cursor rises while its bottom stays on the video panel's Top: with Top 700, cursor y 250
        /// gives height 450 at Top 250; cursor y 500 gives 200, which is raised to 300 at Top 400.
        /// </summary>
        public void BarControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_BarControlDrugFlg != 0)
            {
                int vId = (Int32)m_ConfigControl.Tag;
                if (m_BarControlDrugFlg == 1)
                {
                    System.Drawing.Point position = Globals.s_MainForm.PointToClient(Cursor.Position);

                    m_ConfigControl.Height = Math.Min(Math.Max(Globals.s_Conv.m_VideoParams[vId].videoControl.m_MainPanel.Top - position.Y, 300), Globals.s_Conv.m_VideoParams[vId].videoControl.m_MainPanel.Top);
                    m_ConfigControl.Top = Globals.s_Conv.m_VideoParams[vId].videoControl.m_MainPanel.Top - Globals.s_AddControls.m_ConfigControl.Height;
                }
            }
        }
        /// <summary>
        /// Refreshes the panel for the video in Tag. Layout, visibility and the filter switch are
        /// updated on every call; with change true the colour-button colours, the slider ranges and
        /// the slider values are also reloaded from the video's stored settings.
        /// </summary>
        public void UpdateConfigControl(bool change)
        {
            int vId = (Int32)m_ConfigControl.Tag;
            FilterConfig cfgFilter = Globals.s_SystemConfig.m_FilterConfigs[Globals.s_CurrentPlaylist.m_MVP[vId].GetFilterConfigIndex()];
            if (Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterColorAttributeOpen)
            {
                // With the colour section open, column 0 is 600 px and the panel 1150 px wide;
                // closed, column 0 is 0 and the panel is 550 px, matching the other four columns.
                m_ConfigControl.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, 600);
                m_ConfigControl.Width = 1150;
                m_ConfigControlC.Visible = true;
                Globals.s_ToolTip.SetToolTip(m_ConfigOpenC, Utility.GetString("rs_ToolTip_ColorClose"));
                m_ConfigOpenC.ImageKey = "arrow-26-32.png";
            }
            else
            {
                m_ConfigControl.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, 0);
                m_ConfigControl.Width = 550;
                m_ConfigControlC.Visible = false;
                Globals.s_ToolTip.SetToolTip(m_ConfigOpenC, Utility.GetString("rs_ToolTip_ColorOpen"));
                m_ConfigOpenC.ImageKey = "arrow-90-32.png";
            }
            // Right-aligns the panel with the video panel. For example, a video panel at Left 100
            // and 960 px wide with the narrow 550 px form gives Left 510.
            m_ConfigControl.Left = Globals.s_Conv.m_VideoParams[vId].videoControl.m_MainPanel.Width + Globals.s_Conv.m_VideoParams[vId].videoControl.m_MainPanel.Left - Globals.s_AddControls.m_ConfigControl.Width;

            if (Globals.s_CurrentPlaylist.m_Style == SC_CONVERT_STYLE.DYNAMIC)
            {
                m_ConfigSwitch.Visible = false;
                m_ConfigSelect.Visible = false;
                m_ConfigColorDlg.Text = Utility.GetString("rs_Control_ColorDlg2");
            }
            else
            {
                m_ConfigSwitch.Visible = true;
                m_ConfigSelect.Visible = true;
                m_ConfigColorDlg.Text = Utility.GetString("rs_Control_ColorDlg1");

                // Filter ids go through SelectedValue, so the id has to match a Value row of the
                // filter table; the switch box is checked only when the stored switch is exactly
                // 1.
                m_ConfigSelect.SelectedValue = Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterId;
                if (Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterSwitch == 1)
                {
                    m_ConfigSwitch.Checked = true;
                }
                else
                {
                    m_ConfigSwitch.Checked = false;
                }
            }
            // While a template name is being edited, save and delete replace edit and add.
            if(m_ConfigName.Visible)
            {
                m_ConfigEdit.Visible = false;
                m_ConfigAdd.Visible = false;
                m_ConfigSave.Visible = true;
                m_ConfigDelete.Visible = true;
            }
            else
            {
                // Values 6 and above are user templates, the only ones that can be edited; -1 and
                // the built-in values 0 to 5 hide edit.
                if((Int32)m_ConfigColorSelect.SelectedValue >= 6)
                {
                    m_ConfigEdit.Visible = true;
                }
                else
                {
                    m_ConfigEdit.Visible = false;
                }
                m_ConfigAdd.Visible = true;
                m_ConfigSave.Visible = false;
                m_ConfigDelete.Visible = false;
            }

            if (change)
            {
                if ((cfgFilter.m_Options & SC_FILTER_OPTIONS.HAS_DONT_USE_COLOR) != 0)
                {
                    m_ConfigColorDlg.Visible = true;
                    m_ConfigColorSpuit.Visible = true;
                    var condFilter = Globals.s_CurrentPlaylist.m_MVP[vId];
                    // Each transmission channel is a 0..1 fraction scaled to 0..255 and cut to an
                    // integer; for example 0.5 gives 127. Color.FromArgb throws for a channel
                    // outside 0..255.
                    m_ConfigColorDlg.BackColor = Color.FromArgb(255, (int)(condFilter.m_FilterTransmissionR * 255), (int)(condFilter.m_FilterTransmissionG * 255), (int)(condFilter.m_FilterTransmissionB * 255));
                    m_ConfigColorSpuit.BackColor = m_ConfigColorDlg.BackColor;
                }
                else
                {
                    m_ConfigColorDlg.Visible = false;
                    m_ConfigColorSpuit.Visible = false;
                }


                for (int i = 0; i < Globals.s_SystemConfig.m_VariableMethodsC.Length; i++)
                {
                    // Setting a different Value raises ValueChanged, which stores it through
                    // SetTrackBarValueC; an equal Value raises nothing, so the call is made by
                    // hand. Either way the ON/OFF label and the video param are refreshed once per
                    // row.
                    if (m_ConfigTrackBarsC[i].Value != Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTrackBarC[i])
                    {
                        m_ConfigTrackBarsC[i].Value = Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTrackBarC[i];
                    }
                    else
                    {
                        SetTrackBarValueC(vId, i, Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTrackBarC[i]);
                    }
                }

                int len = 0;
                if (cfgFilter.m_VariableMethods != null)
                {
                    len = cfgFilter.m_VariableMethods.Length;
                }
                if (len == 0)
                {
                    m_ConfigLabels[0].Visible = false;
                    m_ConfigLabels[1].Visible = false;
                }
                else
                {
                    m_ConfigLabels[0].Visible = true;
                    m_ConfigLabels[1].Visible = true;
                }

                // Filter sliders beyond the filter's variable count are hidden. Minimum and
                // Maximum are set before Value because a TrackBar rejects a Value outside its
                // range.
                for (int i = 0; i < Constant.CONFIG_TRACKBAR_MAX; i++)
                {
                    if (len > i)
                    {
                        m_ConfigTrackBarLabelsF[i].Text = Utility.GetString(cfgFilter.m_VariableMethods[i].text);
                        m_ConfigTrackBarLabelsF[i].Visible = true;
                        m_ConfigTrackBarsF[i].Visible = true;
                        m_ConfigTrackBarsF[i].Minimum = cfgFilter.m_VariableMethods[i].input1;
                        m_ConfigTrackBarsF[i].Maximum = cfgFilter.m_VariableMethods[i].input2;
                        if(m_ConfigTrackBarsF[i].Maximum - m_ConfigTrackBarsF[i].Minimum < 30)
                        {
                            m_ConfigTrackBarsF[i].TickFrequency = 1;
                            m_ConfigTrackBarsF[i].LargeChange = 1;
                        }
                        else
                        {
                            m_ConfigTrackBarsF[i].TickFrequency = 10;
                            m_ConfigTrackBarsF[i].LargeChange = 10;
                        }
                        // Same pattern as the colour sliders: an unchanged value is applied
                        // directly, since no ValueChanged will come.
                        if (m_ConfigTrackBarsF[i].Value != Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTrackBar[i])
                        {
                            m_ConfigTrackBarsF[i].Value = Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTrackBar[i];
                        }
                        else
                        {
                            SetTrackBarValueF(vId, i, Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTrackBar[i]);
                        }
                    }
                    else
                    {
                        m_ConfigTrackBarLabelsF[i].Visible = false;
                        m_ConfigTrackBarsF[i].Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Stores a colour slider value, shows ON when it differs from the variable's default and
        /// OFF when it matches, then pushes the video's params.
        /// </summary>
        public void SetTrackBarValueC(int vId, int index, int value)
        {
            Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTrackBarC[index] = value;
            if(Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTrackBarC[index] != Globals.s_SystemConfig.m_VariableMethodsC[index].def)
            {
                m_ConfigTrackBarOnOff[index].Text = "ON";
            }
            else
            {
                m_ConfigTrackBarOnOff[index].Text = "OFF";
            }
            Globals.s_Conv.SetMemoryVideoParam(vId);
        }
        /// <summary>
        /// Builds the rows for the colour template combo: a blank row with value -1, the built-in
        /// templates with values 0 up, then the user templates with values i + 6. With 6 built-ins
        /// and 2 user templates the values are -1, 0 to 5, 6 and 7.
        /// </summary>
        public static DataTable GetColorTemplates(bool sort)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Value", typeof(Int32));
            table.Columns.Add("Display", typeof(String));

            {
                table.Rows.Add(-1, "");
            }
            for (int i = 0; i < Globals.s_ColorTemplates.Length; ++i)
            {
                table.Rows.Add(i, Utility.GetString(Globals.s_ColorTemplates[i].m_Name));
            }

            if(Globals.s_Config.m_ColorTemplates != null)
            {
                // With sort true the user template array in Globals.s_Config is replaced by one
                // reordered with CompString on the raw names, so every value - 6 index refers to
                // the new order afterwards.
                if (sort)
                {
                    int len = Globals.s_Config.m_ColorTemplates.Length;
                    SortObject[] SortData = new SortObject[len];
                    for (int i = 0; i < Globals.s_Config.m_ColorTemplates.Length; i++)
                    {
                        SortData[i] = new SortObject();
                        SortData[i].@string = Globals.s_Config.m_ColorTemplates[i].m_Name;
                        SortData[i].index = i;
                    }
                    Array.Sort(SortData, new CompString());
                    ColorTemplate[] array = Globals.s_Config.m_ColorTemplates;
                    ColorTemplate[] temp = new ColorTemplate[array.Length];
                    for (int i = 0; i < Globals.s_Config.m_ColorTemplates.Length; i++)
                    {
                        temp[i] = array[SortData[i].index];
                    }
                    Globals.s_Config.m_ColorTemplates = temp;
                }

                for (int i = 0; i < Globals.s_Config.m_ColorTemplates.Length; ++i)
                {
                    table.Rows.Add(i + 6, Utility.GetString(Globals.s_Config.m_ColorTemplates[i].m_Name));
                }
            }
            return table;
        }
        /// <summary>
        /// Puts every colour variable of the current video back to its default, returns the combo
        /// to the blank row, then reloads the sliders, which also refreshes the ON/OFF labels and
        /// pushes the params.
        /// </summary>
        public void ResetColorTemplate()
        {
            int vId = (Int32)m_ConfigControl.Tag;

            for (int i = 0; i < Globals.s_SystemConfig.m_VariableMethodsC.Length; i++)
            {
                Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTrackBarC[i] = Globals.s_SystemConfig.m_VariableMethodsC[i].def;
            }

            if (m_ConfigColorSelect.SelectedIndex > 0)
            {
                m_ConfigColorSelect.SelectedIndex = 0;
            }

            UpdateConfigControl(true);
        }
        /// <summary>
        /// Builds the volume popup: the max button over the level bar in a 48 px column, and a
        /// label in an auto-sized second column that is shown only for the base volume.
        /// </summary>
        public void InitUiVolumeControl()
        {
            if(!s_VolumeControlInitialized)
            {
                s_VolumeControlInitialized = true;

                // -2 keeps VolumeBar_Paint from drawing before VolumeShow picks a target.
                m_VolumeVid  = -2;
                m_VolumeLabel = CreateLabel(Utility.GetString("rs_Control_Base"), 10);
                m_VolumeLabel.TextAlign = ContentAlignment.BottomLeft;
                m_VolumeMax   = CreateButton(Constant.BT_VOLUME_MAX, 1, "volume-up-4-32.png", "");
                m_VolumeBar   = new PictureBox
                {
                    Size = new System.Drawing.Size(35, 100)
                };
                // Centres the 35 px bar in the 48 px column: (48 - 35) / 2 is 6 in integer
                // division, so 6 px on each side.
                m_VolumeBar.Margin = new Padding((48 - m_VolumeBar.Size.Width) / 2);
                m_VolumeBar.TabStop = false;
                m_VolumeBar.MouseUp += VolumeBar_MouseUp;
                m_VolumeBar.Paint += VolumeBar_Paint;

                m_VolumeControl = new TableLayoutPanel
                {
                    Size = new System.Drawing.Size(140, 170),
                    BackColor = Color.FromArgb(255, 21, 21, 21),
                    Dock = DockStyle.None,
                    ColumnCount = 2,
                    RowCount = 2
                };
                m_VolumeControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48));
                m_VolumeControl.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                m_VolumeControl.RowStyles.Add(new RowStyle(SizeType.Absolute, 48));
                m_VolumeControl.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

                m_VolumeControl.Controls.Add(m_VolumeMax, 0, 0);
                m_VolumeControl.Controls.Add(m_VolumeBar, 0, 1);
                m_VolumeControl.Controls.Add(m_VolumeLabel, 1, 1);
                m_VolumeControl.Margin = new Padding(0);
                m_VolumeControl.Padding = new Padding(5);
                m_VolumeControl.Visible = false;

                Globals.s_MainForm.Controls.Add(m_VolumeControl);
            }
        }
        /// <summary>
        /// Builds the thumbnail panel and the drawing resources used by its Paint handler: a red
        /// centre pen, a grey side pen, a font and a loading image, created once and reused.
        /// </summary>
        public void InitUiThumbnailControl()
        {
            if (!s_ThumbnailControlInitialized)
            {
                s_ThumbnailControlInitialized = true;

                m_ThumbnailLording = (Bitmap)Globals.s_ImageListAdd2.Images["historical-32.png"];
                m_ThumbnailPenCenter = new Pen(Color.FromArgb(255, 198, 0, 0), 1);
                m_ThumbnailPenSide = new Pen(Color.FromArgb(255, 102, 102, 102), 1);
                m_ThumbnailFont = new Font("MS UI Gothic", 14);
                m_ThumbnailVId = -1;
                m_ThumbnailMax = -1;

                m_ThumbnailCanvas = new PictureBox
                {
                    Dock = DockStyle.Fill,
                    TabStop = false,
                    Margin = new Padding(0)
                };
                m_ThumbnailCanvas.Paint += Thumbnail_Paint;

                m_ThumbnailControl = new TableLayoutPanel
                {
                    BackColor = Color.FromArgb(255, 21, 21, 21),
                    Dock = DockStyle.None,
                    ColumnCount = 1,
                    RowCount = 1
                };
                m_ThumbnailControl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                m_ThumbnailControl.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

                m_ThumbnailControl.Controls.Add(m_ThumbnailCanvas, 0, 0);
                m_ThumbnailControl.Margin = new Padding(0);
                m_ThumbnailControl.Visible = false;

                Globals.s_MainForm.Controls.Add(m_ThumbnailControl);
            }
        }
        /// <summary>
        /// Resets the thumbnail markers to -1, hides the panel and empties the shared thumbnail
        /// line list; it needs InitUiThumbnailControl to have run.
        /// </summary>
        public void ThumbnailHidden()
        {
            m_ThumbnailMax = -1;
            m_ThumbnailVId = -1;
            m_ThumbnailControl.Visible = false;
            Globals.s_ThumbnailLines.Clear();
        }
        /// <summary>
        /// Points the popup at vId and places it. For -1, the base volume, it is 140 px wide with
        /// the label; for a video it narrows to 58 px, the 48 px column plus 5 px of padding on
        /// each side.
        /// </summary>
        public void VolumeShow(int vId, int top, int left)
        {
            m_VolumeVid = vId;
            m_VolumeControl.Top = top;
            m_VolumeControl.Left = left;
            if (m_VolumeVid == -1)
            {
                m_VolumeControl.Size = new System.Drawing.Size(140, 170);
                m_VolumeLabel.Visible = true;
            }
            else
            {
                m_VolumeControl.Size = new System.Drawing.Size(58, 170);
                m_VolumeLabel.Visible = false;
            }
            m_VolumeControl.Visible = true;
            // Repaints the bar at once so that it shows the new target's level and not the
            // previous one.
            m_VolumeBar.Invalidate();
            Globals.s_MainForm.SetVideoControlVisible(true);
        }
        /// <summary>
        /// Draws the level as a white block rising from the bottom of a grey bar and sets the
        /// tooltip to the percentage. For example, volume 0.37 on a 100 px bar reads "37" and fills
        /// 37 px. Muted targets draw an empty bar; only the base volume gets a mute text.
        /// </summary>
        public void VolumeBar_Paint(object sender, PaintEventArgs e)
        {
            const int MULTI_FACTOR = 100;
            int hight = 0;
            if (m_VolumeVid != -2)
            {
                string text = null;
                if (m_VolumeVid == -1)
                {
                    if (Globals.s_Config.m_SoundBaseMute)
                    {
                        text = Utility.GetString("rs_ToolTip_Mute");
                    }
                    else
                    {
                        text = ((decimal)Globals.s_Config.m_SoundBaseVolume * MULTI_FACTOR).ToString("0");
                        hight = (int)(Globals.s_Config.m_SoundBaseVolume * m_VolumeBar.Height);
                    }
                }
                else if (!Globals.s_CurrentPlaylist.m_MVP[m_VolumeVid].m_SoundMute)
                {
                    text = ((decimal)Globals.s_CurrentPlaylist.m_MVP[m_VolumeVid].m_SoundVolume * MULTI_FACTOR).ToString("0");
                    hight = (int)(Globals.s_CurrentPlaylist.m_MVP[m_VolumeVid].m_SoundVolume * m_VolumeBar.Height);
                }
                Globals.s_ToolTip.SetToolTip(m_VolumeBar, text);
                e.Graphics.Clear(Color.FromArgb(255, 51, 51, 51));
                // A zero height, from mute or zero volume, leaves just the grey background.
                if (hight > 0)
                {
                    e.Graphics.FillRectangle(Brushes.White, 0, m_VolumeBar.Height - hight, m_VolumeBar.Width, hight);
                }
            }
        }
        /// <summary>
        /// The volume comes from where the button is released: (Height - Y) / Height, so on a 100
        /// px bar a release at y = 25 gives 0.75, and the top edge gives 1. No clamping is done
        /// here.
        /// </summary>
        public void VolumeBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_VolumeVid == -1)
            {
                float hight = m_VolumeBar.Height - e.Y;
                Module1.SetBaseVolumeAndApply(hight / m_VolumeBar.Height, true);
            }
            else
            {
                float hight = m_VolumeBar.Height - e.Y;
                Module1.SetVideoVolumeAndApply(m_VolumeVid, hight / m_VolumeBar.Height);
            }
        }
        /// <summary>
        /// Decodes the clicked button's Tag: msg keeps the bits above the low 16, and the low byte
        /// is the video or playlist index, where 0xFF stands for -1. For example, Tag
        /// BT_VIDEO_START | 2 starts video 2; bits 8 to 15 are ignored.
        /// </summary>
        public void Button_Click(object sender, EventArgs e)
        {
            int msg;
            int vId;
            int no;
            var button = (Button)sender;
            int Tag = (Int32)button.Tag;
            msg = Tag & ~0xFFFF;
            vId = Tag & 0xFF;
            if (vId == 0xFF)
            {
                no = -1;
            }
            else
            {
                no = vId;
            }
            vId = no;
            switch (msg)
            {
            case Constant.BT_TAB1_CANCEL:
                m_Tab1ImageControl.Visible = false;
                Globals.s_MainForm.uip_Right.Visible = true;
                break;
            case Constant.BT_TOP_MINIMIZE:
                Globals.s_MainForm.WindowMinimize();
                break;
            case Constant.BT_TOP_NORMAL:
                Globals.s_MainForm.WindowNorma();
                break;
            case Constant.BT_TOP_CLOSE:
                Globals.s_MainForm.WindowClose();
                break;
            case Constant.BT_SPLIT_NORMAL:
            case Constant.BT_SPLIT_HORIZONTAL_UP:
            case Constant.BT_SPLIT_HORIZONTAL_UNDER:
            case Constant.BT_SPLIT_VERTICAL_LEFT:
            case Constant.BT_SPLIT_VERTICAL_RIGHT:
                // Split buttons pass their whole Tag as the layout code for the video currently
                // split.
                VideoControl.VideoControl_Resize(Globals.s_CurrentPlaylist.m_SplitVid, Tag);
                break;
            case Constant.BT_VOLUME_MAX:
                int v = m_VolumeVid;
                if (v == -1)
                {
                    // Max sets the target volume to 1, full scale, either the base volume or one
                    // video's.
                    Module1.SetBaseVolumeAndApply(1, true);
                }
                else
                {
                    Module1.SetVideoVolumeAndApply(v, 1);
                }
                break;
            case Constant.BT_CONFIG_COLOR_RESET:
                ResetColorTemplate();
                break;
            case Constant.BT_CONFIG_COLOR_ADD:
                // Adds a user template seeded with the current colour slider values. The combo is
                // then rebuilt and the new row selected: a blank row, 6 built-ins and Length user
                // rows put the last user row at index Length + 6, for example 9 when there are 3.
                if (Globals.s_Config.m_ColorTemplates == null)
                {
                    Globals.s_Config.m_ColorTemplates = new ColorTemplate[1];
                }
                else
                {
                    Array.Resize(ref Globals.s_Config.m_ColorTemplates, Globals.s_Config.m_ColorTemplates.Length + 1);
                }
                Globals.s_Config.m_ColorTemplates[Globals.s_Config.m_ColorTemplates.Length - 1] = new ColorTemplate();
                for (int i = 0; i < Globals.s_SystemConfig.m_VariableMethodsC.Length; i++)
                {
                    Globals.s_Config.m_ColorTemplates[Globals.s_Config.m_ColorTemplates.Length - 1].m_TrackBarC[i] = m_ConfigTrackBarsC[i].Value;
                }
                m_ConfigColorSelect.DataSource = GetColorTemplates(false);
                m_ConfigColorSelect.SelectedIndex = Globals.s_Config.m_ColorTemplates.Length + 6;
                EditColorTemplate(true);
                break;
            case Constant.BT_CONFIG_COLOR_EDIT:
                EditColorTemplate(true);
                break;
            case Constant.BT_CONFIG_COLOR_SAVE:
                {
                    // Save and delete work on the selected user template, value minus 6, so a user
                    // template must be selected.
                    int i = (Int32)m_ConfigColorSelect.SelectedValue - 6;
                    // The name is compared in its localised form and is replaced only when the
                    // text box differs from it.
                    if (!Utility.GetString(Globals.s_Config.m_ColorTemplates[i].m_Name).Equals(m_ConfigName.Text))
                    {
                        Globals.s_Config.m_ColorTemplates[i].m_Name = m_ConfigName.Text;
                    }
                    for (int j = 0; j < Globals.s_SystemConfig.m_VariableMethodsC.Length; j++)
                    {
                        Globals.s_Config.m_ColorTemplates[i].m_TrackBarC[j] = m_ConfigTrackBarsC[j].Value;
                    }
                    // Sorting reorders the stored template array before the config is written, so
                    // the saved file keeps the templates in name order.
                    m_ConfigColorSelect.DataSource = GetColorTemplates(true);
                    Globals.s_MainForm.SetConfig();
                    Config.WriteUserConfig(Globals.s_Config);
                    break;
                }
            case Constant.BT_CONFIG_COLOR_DELETE:
                int index = (Int32)m_ConfigColorSelect.SelectedValue - 6;
                // Closes the gap by moving later templates down one slot and then shrinking the
                // array by one; for example, deleting index 0 of 3 moves 1 to 0 and 2 to 1 and
                // leaves 2.
                for (int i = index; i < Globals.s_Config.m_ColorTemplates.Length - 1; i++)
                {
                    int j = i + 1;
                    Globals.s_Config.m_ColorTemplates[i] = Globals.s_Config.m_ColorTemplates[j];
                }
                Array.Resize(ref Globals.s_Config.m_ColorTemplates, Globals.s_Config.m_ColorTemplates.Length - 1);
                m_ConfigColorSelect.DataSource = GetColorTemplates(false);
                Globals.s_MainForm.SetConfig();
                Config.WriteUserConfig(Globals.s_Config);
                break;
            case Constant.BT_CONFIG_OPEN_C:
                {
                    // Flips the colour section open or closed for this video and refreshes with
                    // change false, so only the layout changes and the slider values are not
                    // reloaded.
                    int configVid = (Int32)m_ConfigControl.Tag;
                    bool open = !Globals.s_CurrentPlaylist.m_MVP[configVid].m_FilterColorAttributeOpen;
                    Globals.s_CurrentPlaylist.m_MVP[configVid].m_FilterColorAttributeOpen = open;
                    UpdateConfigControl(false);
                    break;
                }
            case Constant.BT_CONFIG_COLOR_DLG:
                ColorDlg();
                break;
            case Constant.BT_CONFIG_COLOR_SPUIT:
                ColorSpuit();
                break;
            case Constant.BT_MENU_ADD:
                AddMenu();
                break;
            case Constant.BT_MENU_LIST:
                // For menu buttons the low byte is the playlist index, passed to PageMove as the
                // page target.
                Globals.s_MainForm.PageMove(0, vId);
                break;
            case Constant.BT_VIDEO_START:
                VideoControl.VideoControl_Start(vId);
                break;
            case Constant.BT_VIDEO_CONFIG:
                VideoControl.VideoControl_Config(vId);
                break;
            case Constant.BT_VIDEO_SOUND:
                VideoControl.VideoControl_Sound(vId);
                break;
            case Constant.BT_VIDEO_STOP:
                VideoControl.VideoControl_Stop(vId);
                break;
            case Constant.BT_VIDEO_SHUFFLE:
                VideoControl.VideoControl_Shuffle(vId);
                break;
            case Constant.BT_VIDEO_FULL:
                VideoControl.VideoControl_Fullscreen(vId);
                break;
            case Constant.BT_CONVERT_CANCEL:
                // -1 as the layout code asks VideoControl_Resize to undo the conversion for this
                // video.
                VideoControl.VideoControl_Resize(vId, -1);
                break;
            case Constant.BT_FILTER_RESET:
                Globals.s_SystemConfig.FilterAdapt();
                break;
            // Save does what reset does, then also writes the system config.
            case Constant.BT_FILTER_SAVE:
                Globals.s_SystemConfig.FilterAdapt();
                Globals.s_MainForm.SetConfig();
                SystemConfig.WriteSystemConfig(Globals.s_SystemConfig);
                break;
            }
        }
        /// <summary>
        /// White label that fills its cell with no margin, in the given point size.
        /// </summary>
        public static Label CreateLabel(string text, float size)
        {
            var label = new Label
            {
                Text = text,
                Dock = DockStyle.Fill,
                AutoSize = true,
                ForeColor = Color.White,
                Font = new Font("MS UI Gothic", size),
                TextAlign = ContentAlignment.MiddleLeft,
                Margin = new Padding(0)
            };
            return label;
        }
        public static Label CreateLabel(string text)
        {
            return CreateLabel(text, 14);
        }
        /// <summary>
        /// Dark single-border text box whose focus enter and leave go to main form handlers.
        /// </summary>
        public TextBox CreateTextBox(int tag)
        {
            var textBox = new TextBox
            {
                Tag = tag,
                Width = 450,
                Font = new Font("MS UI Gothic", 14),
                ForeColor = Color.White,
                BackColor = Color.FromArgb(255, 51, 51, 51),
                BorderStyle = BorderStyle.FixedSingle
            };
            textBox.Enter += Globals.s_MainForm.TextBox_Enter;
            textBox.Leave += Globals.s_MainForm.TextBox_Leave;
            return textBox;
        }
        /// <summary>
        /// DropDownList allows picking only; ValueMember and DisplayMember name the two columns of
        /// the DataTables built in this class.
        /// </summary>
        public ComboBox CreateComboBox(int tag)
        {
            var comboBox = new ComboBox
            {
                Tag = tag,
                Width = 450,
                Font = new Font("MS UI Gothic", 14),
                ValueMember = "Value",
                DisplayMember = "Display",
                DropDownStyle = ComboBoxStyle.DropDownList,
                // Its own context binds the DataSource at once (Mono does not bind it when the
                // combo is added to the form later).
                BindingContext = new BindingContext()
            };
            comboBox.SelectedIndexChanged += ConfigSelect_SelectedIndexChanged;
            return comboBox;
        }
        /// <summary>
        /// A new filter id replaces the video's filter, marks every filter slider slot -1, pushes
        /// the params and reloads the panel; picking the current id does nothing.
        /// </summary>
        public void SetFilterType(int filterType)
        {
            int vId = (Int32)m_ConfigControl.Tag;
            if (Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterId != filterType)
            {
                Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterId = filterType;
                for (int i = 0; i < Constant.CONFIG_TRACKBAR_MAX; ++i)
                {
                    Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTrackBar[i] = -1;
                }
                Globals.s_Conv.SetMemoryVideoParam(vId);
                UpdateConfigControl(true);
            }
        }
        /// <summary>
        /// onOff -1 toggles the switch, turning 1 into 0 and any other value into 1; any other
        /// onOff is stored as it is. The params are pushed in both cases.
        /// </summary>
        public static void SwitchFilter(int vId, int onOff)
        {
            if (onOff == -1)
            {
                var condFilter = Globals.s_CurrentPlaylist.m_MVP[vId];
                if (condFilter.m_FilterSwitch == 1)
                {
                    condFilter.m_FilterSwitch = 0;
                }
                else
                {
                    condFilter.m_FilterSwitch = 1;
                }
            }
            else
            {
                Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterSwitch = onOff;
            }
            Globals.s_Conv.SetMemoryVideoParam(vId);
        }
        /// <summary>
        /// Enters eyedropper mode for the video in the panel's Tag: the video is recorded globally,
        /// the canvas shows a hand cursor, and the spuit flag is set and pushed. ColorSpuitSelect
        /// ends the mode.
        /// </summary>
        public void ColorSpuit()
        {
            int vId = (Int32)m_ConfigControl.Tag;
            Globals.s_SpuitModeVid = vId;
            Globals.s_Canvas.Cursor = Cursors.Hand;
            Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTransmissionSpuit = 1;
            Globals.s_Conv.SetMemoryVideoParam(vId);
        }
        /// <summary>
        /// Does nothing unless eyedropper mode is on (s_SpuitModeVid not -1). Left-up leaves the
        /// mode and samples, middle-up samples but stays in the mode, right-up cancels without
        /// sampling, and other messages are ignored.
        /// </summary>
        public void ColorSpuitSelect(int msg)
        {
            if (Globals.s_SpuitModeVid != -1)
            {
                int index = Globals.s_SpuitModeVid;
                if (msg == WM_LBUTTONUP)
                {
                    Globals.s_SpuitModeVid = -1;
                    Globals.s_Canvas.Cursor = Cursors.Default;
                    Globals.s_CurrentPlaylist.m_MVP[index].m_FilterTransmissionSpuit = 0;
                }
                else if (msg == WM_RBUTTONUP)
                {
                    Globals.s_SpuitModeVid = -1;
                    Globals.s_Canvas.Cursor = Cursors.Default;
                    Globals.s_CurrentPlaylist.m_MVP[index].m_FilterTransmissionSpuit = 0;
                    Globals.s_Conv.SetMemoryVideoParam(index);
                    return;
                }
                else if (msg != WM_MBUTTONUP)
                {
                    return;
                }
                // Captures the whole screen that holds the main form into a bitmap of that
                // screen's size, then reads the pixel under the cursor.
                Screen screen = Screen.FromControl(Globals.s_MainForm);
                Bitmap printscreen = new Bitmap(screen.Bounds.Width, screen.Bounds.Height);
                var graphics = Graphics.FromImage(printscreen);
                graphics.CopyFromScreen(screen.Bounds.X, screen.Bounds.Y, 0, 0, printscreen.Size);   //スクリーン全体をキャプチャー
                if (graphics != null) graphics.Dispose();
                Point pos = Cursor.Position;

                // Cursor.Position is in virtual-screen coordinates and the bitmap holds the form's
                // screen from its own top-left corner, so the cursor is moved by that corner.
                Color pixelColor = printscreen.GetPixel(pos.X - screen.Bounds.X, pos.Y - screen.Bounds.Y);
                printscreen.Dispose();
                SetTransmissionColor(index, pixelColor);
            }
        }
        /// <summary>
        /// Applies the combo choice: a negative value resets to defaults, 0 to 5 copies a built-in
        /// template, and 6 or more copies user template value - 6. Edit mode is left first in every
        /// case.
        /// </summary>
        public void SetColorTemplate(int colorTemplate)
        {
            int vId = (Int32)m_ConfigControl.Tag;
            EditColorTemplate(false);
            if (colorTemplate < 0)
            {
                ResetColorTemplate();
            }
            else if (colorTemplate < 6)
            {
                // Built-in templates are copied for the full length of the video's array, so their
                // arrays must be at least that long.
                for (int i = 0; i < Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTrackBarC.Length; ++i)
                {
                    Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTrackBarC[i] = Globals.s_ColorTemplates[colorTemplate].m_TrackBarC[i];
                }
                UpdateConfigControl(true);
            }
            else
            {
                colorTemplate -= 6;
                for (int i = 0; i < Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTrackBarC.Length; ++i)
                {
                    // User templates may hold fewer values than the video's array; copying stops
                    // at the shorter length and leaves the rest unchanged.
                    if (i >= Globals.s_Config.m_ColorTemplates[colorTemplate].m_TrackBarC.Length) break;
                    Globals.s_CurrentPlaylist.m_MVP[vId].m_FilterTrackBarC[i] = Globals.s_Config.m_ColorTemplates[colorTemplate].m_TrackBarC[i];
                }
                UpdateConfigControl(true);
            }
        }
    }
}
