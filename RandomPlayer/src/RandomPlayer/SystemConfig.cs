/*
 * Loads and saves the filter configuration, builds a right-docked filter editor on the main form,
 * and moves filter method rows between FilterConfig objects and two grids. GetSystemConfig reads
 * SystemConfig.sys into a new SystemConfig, and WriteSystemConfig writes the filter data back
 * under a fixed version number. InitUiFilterConfigControl fills a selector with "New Filter" plus
 * one entry per saved filter. Choosing an entry runs FilterSelect_SelectedIndexChanged, which
 * resets the form and fills the grids through LoadFilterConfig. FilterAdapt reads the form back
 * through SetFilterConfig into Globals.s_SystemConfig and refreshes each video's parameters, while
 * SetFilterVariable and CalcVariable derive method parameters from a track bar value.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace RandomPlayer
{
    [Serializable]
    public partial class SystemConfig : SerializableSystemConfig
    {
        /// <summary>
        /// Root of the filter editor: a two-column, five-row table docked right on
        /// Globals.s_MainForm, created hidden.
        /// </summary>
        public TableLayoutPanel m_FilterControl;
        /// <summary>
        /// Item 0 is always "New Filter" and item k (k ≥ 1) shows m_FilterConfigs[k - 1], so every
        /// array lookup from the selection subtracts one.
        /// </summary>
        public ComboBox m_FilterSelect;
        public Button m_FilterAdapt;
        public Button m_FilterOk;
        /// <summary>
        /// FilterAdapt parses the Id, Options and TimeLag boxes with Utility.StringToInt, passing
        /// -1, 0 and -100 as the second argument.
        /// </summary>
        public TextBox m_FilterId;
        public TextBox m_FilterName;
        public TextBox m_FilterOptions;
        public TextBox m_FilterTimeLag;
        /// <summary>
        /// Grid for the main method chain; SetFilterConfig also derives m_NextThread and
        /// m_OutputLength from its rows.
        /// </summary>
        public DataGridView m_FilterMethods;
        /// <summary>
        /// Grid for the variable methods, whose rows end up in m_VariableMethods when its Tag
        /// equals "Variable".
        /// </summary>
        public DataGridView m_FilterVariable;
        /// <summary>
        /// Maps a method id, boxed as int, to its FilterMethodInfo as built by GetFilterMethodInfo;
        /// FilterGrid_CellValueChanged indexes it, so it must be set before the method id column is
        /// edited.
        /// </summary>
        public Hashtable m_FilterMethodInfo;

        /// <summary>
        /// Always returns a new object; when ReadConfig returns null, only m_Version is set (to -1)
        /// and the filter fields keep their defaults, so callers can test m_Version to tell that
        /// nothing was loaded.
        /// </summary>
        public static SystemConfig GetSystemConfig()
        {
            SystemConfig systemConfig = new SystemConfig();
            // The file is read as the base type, and only the three stored fields are then copied
            // into the new SystemConfig.
            SerializableSystemConfig serializableSystemConfig = (SerializableSystemConfig)Config.ReadConfig(Utility.GetCurrentPath("SystemConfig.sys"), typeof(SerializableSystemConfig));
            if (serializableSystemConfig != null)
            {
                systemConfig.m_Version = serializableSystemConfig.m_Version;
                systemConfig.m_FilterConfigs = serializableSystemConfig.m_FilterConfigs;
                systemConfig.m_VariableMethodsC = serializableSystemConfig.m_VariableMethodsC;
            }
            else
            {
                systemConfig.m_Version = -1;
            }
            return systemConfig;
        }

        /// <summary>
        /// Copies only the filter configs and m_VariableMethodsC into a new base-type object,
        /// stamps it with a fixed version number regardless of config.m_Version, and returns
        /// whatever Config.WriteConfig returns.
        /// </summary>
        public static bool WriteSystemConfig(SystemConfig config)
        {
            SerializableSystemConfig serializableSystemConfig = new SerializableSystemConfig();
            serializableSystemConfig.m_Version = 20171020;
            serializableSystemConfig.m_FilterConfigs = config.m_FilterConfigs;
            serializableSystemConfig.m_VariableMethodsC = config.m_VariableMethodsC;
            return Config.WriteConfig(serializableSystemConfig, Utility.GetCurrentPath("SystemConfig.sys"), typeof(SerializableSystemConfig));
        }

        /// <summary>
        /// Returns one more than the largest m_FilterId: ids {0, 3, 1} give 4, and an empty array
        /// gives 0 because max starts at -1. m_FilterConfigs must not be null here.
        /// </summary>
        public int GetMaxFilterId()
        {
            int max = -1;
            int i = 0;
            FilterConfig[] mFilterConfigs = this.m_FilterConfigs;
            for (int length = mFilterConfigs.Length; i < length; i++)
            {
                int mFilterId = mFilterConfigs[i].m_FilterId;
                max = ((max < mFilterId) ? mFilterId : max);
            }
            return max + 1;
        }

        /// <summary>
        /// Builds the filter panel once. The Module1.s_FilterConfigControlInitialized flag guards a
        /// second call, which would otherwise add a second panel to the main form.
        /// </summary>
        public void InitUiFilterConfigControl()
        {
            // Setting the flag before building means a second call does nothing, even though the
            // flag belongs to Module1 rather than this instance.
            if (!Module1.s_FilterConfigControlInitialized)
            {
                Module1.s_FilterConfigControlInitialized = true;
                m_FilterSelect = new ComboBox();
                m_FilterSelect.SelectedIndexChanged += new EventHandler(FilterSelect_SelectedIndexChanged);
                m_FilterSelect.Width = 200;
                m_FilterSelect.Items.Add("New Filter");
                // Names come from Globals.s_SystemConfig rather than this instance, added in array
                // order so combo index minus one equals the array index.
                if (Globals.s_SystemConfig.m_FilterConfigs != null)
                {
                    int i = 0;
                    if (i < Globals.s_SystemConfig.m_FilterConfigs.Length)
                    {
                        FilterConfig[] mFilterConfigs = Globals.s_SystemConfig.m_FilterConfigs;
                        do
                        {
                            m_FilterSelect.Items.Add(mFilterConfigs[i].m_FilterName);
                            int num = i + 1;
                            // The array is re-read from Globals.s_SystemConfig on each pass, so
                            // the loop bound follows its current length.
                            mFilterConfigs = Globals.s_SystemConfig.m_FilterConfigs;
                            i = num;
                        }
                        while (i < mFilterConfigs.Length);
                    }
                }

                // Row 1 of the table holds the Id, Name, Options and TimeLag label and text box
                // pairs in one flow panel spanning both columns.
                FlowLayoutPanel flowLayoutPanel = new FlowLayoutPanel();
                flowLayoutPanel.Dock = DockStyle.Fill;

                Label label = new Label();
                label.AutoSize = true;
                label.Text = "Id";
                flowLayoutPanel.Controls.Add(label);
                m_FilterId = new TextBox();
                m_FilterId.Width = 50;
                flowLayoutPanel.Controls.Add(m_FilterId);
                Label label2 = new Label();
                label2.AutoSize = true;
                label2.Text = "Name";
                flowLayoutPanel.Controls.Add(label2);
                m_FilterName = new TextBox();
                m_FilterName.Width = 200;
                flowLayoutPanel.Controls.Add(m_FilterName);
                Label label3 = new Label();
                label3.AutoSize = true;
                label3.Text = "Options";
                flowLayoutPanel.Controls.Add(label3);
                m_FilterOptions = new TextBox();
                m_FilterOptions.Width = 50;
                flowLayoutPanel.Controls.Add(m_FilterOptions);
                Label label4 = new Label();
                label4.AutoSize = true;
                label4.Text = "TimeLag";
                flowLayoutPanel.Controls.Add(label4);
                m_FilterTimeLag = new TextBox();
                m_FilterTimeLag.Width = 50;
                flowLayoutPanel.Controls.Add(m_FilterTimeLag);
                m_FilterMethods = CreateDataGridView("Methods");
                m_FilterVariable = CreateDataGridView("Variable");
                m_FilterAdapt = AddControls.CreateButton(Constant.BT_FILTER_RESET, 1, null, "Adapt");
                m_FilterAdapt.Width = 100;
                m_FilterOk = AddControls.CreateButton(Constant.BT_FILTER_SAVE, 1, null, "OK");
                m_FilterOk.Width = 100;
                m_FilterControl = new TableLayoutPanel();
                // With DockStyle.Right the width of 1200 is kept and the height follows the form.
                m_FilterControl.Size = new System.Drawing.Size(1200, 500);
                m_FilterControl.BackColor = System.Drawing.Color.FromArgb(255, 153, 153, 153);
                m_FilterControl.Font = new System.Drawing.Font("MS UI Gothic", 9f);
                m_FilterControl.Dock = DockStyle.Right;
                m_FilterControl.ColumnCount = 2;
                m_FilterControl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
                m_FilterControl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
                // Rows: 0 selector (48 px), 1 field panel (100 px), 2 method grid (60% of the
                // rest), 3 variable grid (40%), 4 the Adapt and OK buttons side by side (48 px).
                m_FilterControl.RowCount = 5;
                m_FilterControl.RowStyles.Add(new RowStyle(SizeType.Absolute, 48f));
                m_FilterControl.RowStyles.Add(new RowStyle(SizeType.Absolute, 100f));
                m_FilterControl.RowStyles.Add(new RowStyle(SizeType.Percent, 60f));
                m_FilterControl.RowStyles.Add(new RowStyle(SizeType.Percent, 40f));
                m_FilterControl.RowStyles.Add(new RowStyle(SizeType.Absolute, 48f));
                m_FilterControl.Controls.Add(m_FilterSelect, 0, 0);
                m_FilterControl.Controls.Add(flowLayoutPanel, 0, 1);
                m_FilterControl.SetColumnSpan(flowLayoutPanel, 2);
                m_FilterControl.Controls.Add(m_FilterMethods, 0, 2);
                m_FilterControl.SetColumnSpan(m_FilterMethods, 2);
                m_FilterControl.Controls.Add(m_FilterVariable, 0, 3);
                m_FilterControl.SetColumnSpan(m_FilterVariable, 2);
                m_FilterControl.Controls.Add(m_FilterAdapt, 0, 4);
                m_FilterControl.Controls.Add(m_FilterOk, 1, 4);
                // Added hidden; the panel only appears once something sets Visible.
                m_FilterControl.Visible = false;
                Globals.s_MainForm.Controls.Add(m_FilterControl);
                // Setting SelectedIndex raises SelectedIndexChanged, which fills the form: with at
                // least one saved filter the first one (index 1) is loaded, otherwise the "New
                // Filter" defaults. This has to come last because the handler writes to the grids
                // and text boxes created above.
                m_FilterSelect.SelectedIndex = (m_FilterSelect.Items.Count > 1) ? 1 : 0;
            }
        }

        /// <summary>
        /// Builds a new table with one entry per known method id, naming the fields each method
        /// uses. SetFilterGridColor greys any column whose value here is not 1, so a field left out
        /// or set to 0, as input1 or output are for some entries, greys that column for that
        /// method.
        /// </summary>
        public Hashtable GetFilterMethodInfo()
        {
            Hashtable hashtable = new Hashtable();
            // Ids must be unique, since Hashtable.Add throws on a duplicate key.
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 11, param1 = 1 }, "CVTCOLOR");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 12, param1 = 1, param2 = 1, param3 = 1, param4 = 1 }, "RESIZE");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 13 }, "CLONE");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 14 }, "COPY");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 21, param1 = 1 }, "THRESHOLD");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 22, param1 = 1, param2 = 1, param3 = 1, param4 = 1, paramD1 = 1.0 }, "ADAPTIVETHRESHOLD");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 23, param1 = 1 }, "ERODE");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 24, param1 = 1, param2 = 1 }, "CANNY");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 25 }, "INRANGE");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 26, input2 = 1, param1 = 1, param2 = 1 }, "INPAINT");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 27, param1 = 1, output = 0 }, "FACE");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 31, input2 = 1 }, "BITWISE_AND");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 32, input2 = 1, paramD1 = 1.0, paramD2 = 1.0 }, "ADDWEIGHTED");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 41, param1 = 1 }, "BLUR");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 42, param1 = 1, param2 = 1 }, "BLUR GAUSSIAN");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 43, paramD1 = 1.0, paramD2 = 1.0 }, "BLUR BILATERAL");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 44, param1 = 1 }, "BLUR MEDIAN");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 101, param1 = 1, output = 0 }, "CUTCOLOR");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 102, paramD1 = 1.0, paramD2 = 1.0 }, "ADJUSTCOLOR");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 103 }, "REVERSAL");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 501, param1 = 1, output = 0 }, "D_DRAWBITMAP");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 502, param1 = 1, param2 = 1, output = 0 }, "D_DRAWBITMAP_SHIFT");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 505, output = 0 }, "D_DRAWRECTANGLE");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 512, param1 = 1, param2 = 1 }, "D_SCALE");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 514 }, "D_COPY");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 524, paramD1 = 1.0 }, "D_EDGE");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 526, input2 = 1, param1 = 1, param2 = 1, paramD1 = 1.0 }, "D_INPAINT");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 531, input2 = 1, param1 = 1 }, "D_BLEND");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 532, input2 = 1, param1 = 1, paramD1 = 1.0, paramD2 = 1.0 }, "D_ACOMPOSITE");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 533, input2 = 1, param1 = 1 }, "D_COMPOSITE");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 534, paramD1 = 1.0 }, "D_CHROMAKEY");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 542, paramD1 = 1.0 }, "D_GAUSSIANBLUR");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 543, param1 = 1, param2 = 1, param3 = 1 }, "D_MORPHOLOGY");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 551, param1 = 1 }, "D_POSTERIZE");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 552 }, "D_GRAY");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 553, paramD1 = 1.0 }, "D_SEPIA");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 554, input1 = 0, param1 = 1 }, "D_FIXEDBITMAP");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 555, param1 = 1, param2 = 1, param3 = 1, param4 = 1 }, "D_COLORM");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 556, paramD1 = 1.0 }, "D_GAMMA");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 561, paramD1 = 1.0 }, "D_BRIGHTNESS");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 562, paramD1 = 1.0 }, "D_SATURATION");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 563, paramD1 = 1.0 }, "D_HUE");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 564, paramD1 = 1.0 }, "D_CONTRAST");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 565, paramD1 = 1.0, fixed1 = 1 }, "D_HIGHLIGHTS");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 566, paramD1 = 1.0 }, "D_TEMPERATURE");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 567, paramD1 = 1.0, fixed1 = 1 }, "D_TINT");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 568, paramD1 = 1.0 }, "D_SHARPEN");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 700, input1 = 0, param1 = 1, param2 = 1, output = 0 }, "P_SHIFT");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 701, input1 = 0, param1 = 1, param2 = 1, output = 0 }, "P_DOT");
            AddMethodInfo(hashtable, new FilterMethodInfo { methodId = 702, input1 = 0, param1 = 1, output = 0 }, "P_CRT");
            return hashtable;
        }

        private static void AddMethodInfo(Hashtable hashtable, FilterMethodInfo methodInfo, string name)
        {
            // The display name pads the id to three digits: id 11 with "CVTCOLOR" becomes "011
            // CVTCOLOR", and id 501 gives "501 D_DRAWBITMAP".
            methodInfo.methodName = methodInfo.methodId.ToString("000") + " " + name;
            hashtable.Add(methodInfo.methodId, methodInfo);
        }

        /// <summary>
        /// Clears both grids to a single row, then either fills defaults for "New Filter" (index 0)
        /// or loads the selected FilterConfig, with combo index k mapping to m_FilterConfigs[k -
        /// 1].
        /// </summary>
        public void FilterSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_FilterMethods.Rows.Clear();
            m_FilterMethods.RowCount = 1;
            m_FilterVariable.Rows.Clear();
            m_FilterVariable.RowCount = 1;
            if (m_FilterSelect.SelectedIndex == 0)
            {
                // An empty Id is what FilterAdapt later parses for a new filter; the other boxes
                // get starting values the user can edit.
                m_FilterId.Text = "";
                m_FilterName.Text = "Name";
                m_FilterOptions.Text = "0";
                m_FilterTimeLag.Text = "-50";
                return;
            }
            int index = m_FilterSelect.SelectedIndex - 1;
            FilterConfig filterConfig = Globals.s_SystemConfig.m_FilterConfigs[index];
            m_FilterId.Text = filterConfig.m_FilterId.ToString();
            m_FilterName.Text = filterConfig.m_FilterName;
            m_FilterOptions.Text = filterConfig.m_Options.ToString();
            m_FilterTimeLag.Text = filterConfig.m_TimeLag.ToString();
            // m_Methods or m_VariableMethods may be null, in which case LoadFilterConfig leaves
            // the grid with its single row.
            LoadFilterConfig(m_FilterMethods, filterConfig.m_Methods);
            LoadFilterConfig(m_FilterVariable, filterConfig.m_VariableMethods);
        }

        /// <summary>
        /// Grows the grid to one row per method plus a trailing row and fills columns 0 to 15 in
        /// the same order SetFilterConfig reads them back. A null entry leaves its row empty, so
        /// row index still equals array index; a null array leaves the grid untouched.
        /// </summary>
        public static void LoadFilterConfig(DataGridView grid, FilterMethod[] methods)
        {
            if (methods == null)
            {
                return;
            }
            // Three methods give RowCount 4, with row 3 left empty.
            grid.RowCount = methods.Length + 1;
            int i = 0;
            if (i >= methods.Length)
            {
                return;
            }
            do
            {
                if (methods[i] != null)
                {
                    // Column 0 is only a row label ("00", "01", ...); SetFilterConfig does not
                    // read it back.
                    grid.Rows[i].Cells[0].Value = i.ToString("00");
                    grid.Rows[i].Cells[1].Value = methods[i].threadId;
                    grid.Rows[i].Cells[2].Value = methods[i].methodId;
                    grid.Rows[i].Cells[3].Value = methods[i].input1;
                    grid.Rows[i].Cells[4].Value = methods[i].input2;
                    grid.Rows[i].Cells[5].Value = methods[i].output;
                    grid.Rows[i].Cells[6].Value = methods[i].param1;
                    grid.Rows[i].Cells[7].Value = methods[i].param2;
                    grid.Rows[i].Cells[8].Value = methods[i].param3;
                    grid.Rows[i].Cells[9].Value = methods[i].param4;
                    grid.Rows[i].Cells[10].Value = methods[i].paramD1;
                    grid.Rows[i].Cells[11].Value = methods[i].paramD2;
                    grid.Rows[i].Cells[12].Value = methods[i].text;
                    grid.Rows[i].Cells[13].Value = methods[i].def;
                    grid.Rows[i].Cells[14].Value = methods[i].fixed1;
                    grid.Rows[i].Cells[15].Value = methods[i].fixed2;
                }
                i++;
            }
            while (i < methods.Length);
        }

        /// <summary>
        /// A click in column 16 inserts an empty row above the clicked row, and a click in column
        /// 17 deletes it. Header clicks (RowIndex -1) are ignored, and the last row cannot be
        /// deleted, which preserves the trailing row that SetFilterConfig leaves out.
        /// </summary>
        public void FilterGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            int lastRow = dataGridView.RowCount - 1;
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 16)
                {
                    object[] values = new object[0];
                    dataGridView.Rows.Insert(e.RowIndex, values);
                }
                else if (e.ColumnIndex == 17 && e.RowIndex != lastRow)
                {
                    dataGridView.Rows.RemoveAt(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// When column 2 (the method id) of a row changes, looks up that id's FilterMethodInfo and
        /// shades the row; an unknown id yields null from the Hashtable and leaves the colors as
        /// they were.
        /// </summary>
        public void FilterGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            if (e.RowIndex != -1 && e.ColumnIndex == 2)
            {
                // CellToInt's result is boxed as an int key, matching the keys AddMethodInfo
                // stored.
                FilterMethodInfo fmi = (FilterMethodInfo)m_FilterMethodInfo[Utility.CellToInt(dataGridView.Rows[e.RowIndex].Cells[2].Value)];
                if (fmi != null)
                {
                    SetFilterGridColor(dataGridView, fmi, e.RowIndex);
                }
            }
        }

        /// <summary>
        /// For the grid tagged "Variable", columns 0, 1, 3 to 5 and 13 get fixed states (0 grey,
        /// the others enabled), while the param, paramD and fixed columns follow fmi. For any other
        /// grid, the input and output columns follow fmi and column 13 is always grey. Columns 2
        /// and 12 are never touched, nor are 0 and 1 in the method grid.
        /// </summary>
        public void SetFilterGridColor(DataGridView grid, FilterMethodInfo fmi, int row)
        {
            if (((string)grid.Tag).Equals("Variable"))
            {
                SetBackColor(grid, 0, 0, row);
                SetBackColor(grid, 1, 1, row);
                SetBackColor(grid, 1, 3, row);
                SetBackColor(grid, 1, 4, row);
                SetBackColor(grid, 1, 5, row);
                SetBackColor(grid, fmi.param1, 6, row);
                SetBackColor(grid, fmi.param2, 7, row);
                SetBackColor(grid, fmi.param3, 8, row);
                SetBackColor(grid, fmi.param4, 9, row);
                // paramD values are truncated to int, so 1.0 or 1.5 enables the column while 0.9
                // becomes 0 and greys it.
                SetBackColor(grid, (int)fmi.paramD1, 10, row);
                SetBackColor(grid, (int)fmi.paramD2, 11, row);
                SetBackColor(grid, 1, 13, row);
                SetBackColor(grid, fmi.fixed1, 14, row);
                SetBackColor(grid, fmi.fixed2, 15, row);
            }
            else
            {
                SetBackColor(grid, fmi.input1, 3, row);
                SetBackColor(grid, fmi.input2, 4, row);
                SetBackColor(grid, fmi.output, 5, row);
                SetBackColor(grid, fmi.param1, 6, row);
                SetBackColor(grid, fmi.param2, 7, row);
                SetBackColor(grid, fmi.param3, 8, row);
                SetBackColor(grid, fmi.param4, 9, row);
                SetBackColor(grid, (int)fmi.paramD1, 10, row);
                SetBackColor(grid, (int)fmi.paramD2, 11, row);
                SetBackColor(grid, 0, 13, row);
                SetBackColor(grid, fmi.fixed1, 14, row);
                SetBackColor(grid, fmi.fixed2, 15, row);
            }
        }

        /// <summary>
        /// onOff 1 resets both style colors to Color.Empty so the grid's inherited colors show
        /// through; any other value, such as 0, 2 or -1, paints the cell and its selection gray.
        /// </summary>
        public void SetBackColor(DataGridView grid, int onOff, int col, int row)
        {
            if (onOff == 1)
            {
                grid[col, row].Style.BackColor = Color.Empty;
                grid[col, row].Style.SelectionBackColor = Color.Empty;
                return;
            }
            Color gray = Color.Gray;
            grid[col, row].Style.BackColor = gray;
            gray = Color.Gray;
            grid[col, row].Style.SelectionBackColor = gray;
        }

        /// <summary>
        /// With "New Filter" selected, appends a new FilterConfig to Globals.s_SystemConfig;
        /// otherwise, overwrites the selected one in place. Only memory changes here, and nothing
        /// is written to SystemConfig.sys.
        /// </summary>
        public void FilterAdapt()
        {
            FilterConfig filterConfig;
            if (m_FilterSelect.SelectedIndex == 0)
            {
                FilterConfig[] mFilterConfigs = Globals.s_SystemConfig.m_FilterConfigs;
                if (mFilterConfigs == null)
                {
                    Globals.s_SystemConfig.m_FilterConfigs = new FilterConfig[1];
                }
                else
                {
                    // Array.Resize copies into a longer array and replaces the field, so the new
                    // slot is the last one and starts null.
                    Array.Resize(ref Globals.s_SystemConfig.m_FilterConfigs, mFilterConfigs.Length + 1);
                }
                filterConfig = new FilterConfig();
                filterConfig.m_FilterId = Utility.StringToInt(m_FilterId.Text, -1);
                FilterConfig[] mFilterConfigs2 = Globals.s_SystemConfig.m_FilterConfigs;
                mFilterConfigs2[mFilterConfigs2.Length - 1] = filterConfig;
                filterConfig.m_FilterId = Utility.StringToInt(m_FilterId.Text, -1);
                filterConfig.m_FilterName = m_FilterName.Text;
                filterConfig.m_Options = Utility.StringToInt(m_FilterOptions.Text, 0);
                filterConfig.m_TimeLag = Utility.StringToInt(m_FilterTimeLag.Text, -100);
                SetFilterConfig(m_FilterMethods, filterConfig);
                SetFilterConfig(m_FilterVariable, filterConfig);
                // Appending the name keeps combo index equal to array index plus one; selecting it
                // raises SelectedIndexChanged, which reloads the form from the stored config.
                m_FilterSelect.Items.Add(filterConfig.m_FilterName);
                m_FilterSelect.SelectedIndex = m_FilterSelect.Items.Count - 1;
            }
            else
            {
                int index = m_FilterSelect.SelectedIndex - 1;
                filterConfig = Globals.s_SystemConfig.m_FilterConfigs[index];
                filterConfig.m_FilterId = Utility.StringToInt(m_FilterId.Text, -1);
                filterConfig.m_FilterName = m_FilterName.Text;
                filterConfig.m_Options = Utility.StringToInt(m_FilterOptions.Text, 0);
                filterConfig.m_TimeLag = Utility.StringToInt(m_FilterTimeLag.Text, -100);
                SetFilterConfig(m_FilterMethods, filterConfig);
                SetFilterConfig(m_FilterVariable, filterConfig);
            }
            // When bit 0x10 of Options is set, as in Options 16 or 17, this filter's variable
            // methods become the global m_VariableMethodsC and the config controls are rebuilt
            // through InitUiConfigControl.
            if ((filterConfig.m_Options & 0x10) != 0)
            {
                Globals.s_SystemConfig.m_VariableMethodsC = filterConfig.m_VariableMethods;
                Globals.s_AddControls.InitUiConfigControl();
            }
            // Calls SetMemoryVideoParam for each video index from 0 to m_VideoLength - 1; nothing
            // happens when there is no converter or its length is 0.
            if (Globals.s_Conv != null)
            {
                int vId = 0;
                if (vId < Globals.s_Conv.m_VideoLength)
                {
                    do
                    {
                        Globals.s_Conv.SetMemoryVideoParam(vId);
                        vId++;
                    }
                    while (vId < Globals.s_Conv.m_VideoLength);
                }
            }
        }

        /// <summary>
        /// Reads every row except the trailing one into a new FilterMethod array, with columns 1 to
        /// 15 mapped to fields in LoadFilterConfig's order. The grid tagged "Variable" only sets
        /// m_VariableMethods; any other grid sets m_Methods and also picks m_NextThread and
        /// m_OutputLength from per-thread counts.
        /// </summary>
        public static void SetFilterConfig(DataGridView grid, FilterConfig filterConfig)
        {
            int thread2Count = 0;
            int thread3Count = 0;
            int faceCount = 0;
            int thread2OutputCount = 0;
            int thread3OutputCount = 0;
            // Length RowCount - 1 leaves out the last row, and a row flagged IsNewRow leaves a
            // null slot, which LoadFilterConfig skips.
            FilterMethod[] array = new FilterMethod[grid.RowCount - 1];
            for (int i = 0; i < grid.RowCount - 1; i++)
            {
                if (!grid.Rows[i].IsNewRow)
                {
                    array[i] = new FilterMethod();
                    array[i].threadId = Utility.CellToInt(grid.Rows[i].Cells[1].Value);
                    array[i].methodId = Utility.CellToInt(grid.Rows[i].Cells[2].Value);
                    array[i].input1 = Utility.CellToInt(grid.Rows[i].Cells[3].Value);
                    array[i].input2 = Utility.CellToInt(grid.Rows[i].Cells[4].Value);
                    array[i].output = Utility.CellToInt(grid.Rows[i].Cells[5].Value);
                    array[i].param1 = Utility.CellToInt(grid.Rows[i].Cells[6].Value);
                    array[i].param2 = Utility.CellToInt(grid.Rows[i].Cells[7].Value);
                    array[i].param3 = Utility.CellToInt(grid.Rows[i].Cells[8].Value);
                    array[i].param4 = Utility.CellToInt(grid.Rows[i].Cells[9].Value);
                    array[i].paramD1 = Utility.CellToDouble(grid.Rows[i].Cells[10].Value);
                    array[i].paramD2 = Utility.CellToDouble(grid.Rows[i].Cells[11].Value);
                    array[i].text = Utility.CellToString(grid.Rows[i].Cells[12].Value);
                    array[i].def = Utility.CellToInt(grid.Rows[i].Cells[13].Value);
                    array[i].fixed1 = Utility.CellToInt(grid.Rows[i].Cells[14].Value);
                    array[i].fixed2 = Utility.CellToInt(grid.Rows[i].Cells[15].Value);
                    FilterMethod filterMethod = array[i];
                    // Only outputs 10 to 19 count toward the output length of thread 2 or 3.
                    if (filterMethod.output >= 10 && filterMethod.output <= 19)
                    {
                        if (filterMethod.threadId == 2)
                        {
                            thread2OutputCount++;
                        }
                        else if (filterMethod.threadId == 3)
                        {
                            thread3OutputCount++;
                        }
                    }
                    if (filterMethod.threadId == 2)
                    {
                        thread2Count++;
                    }
                    else if (filterMethod.threadId == 3)
                    {
                        thread3Count++;
                        // Method id 27, listed as FACE in GetFilterMethodInfo, is only counted on
                        // thread 3.
                        if (filterMethod.methodId == 27)
                        {
                            faceCount++;
                        }
                    }
                }
            }
            if (((string)grid.Tag).Equals("Variable"))
            {
                filterConfig.m_VariableMethods = array;
                return;
            }
            filterConfig.m_Methods = array;
            // Checked in order: no thread-2 rows gives next thread 3 and length 1; thread-2 rows
            // with no thread-3 rows give 0 and the thread-2 output count; rows on both threads
            // give 1 without id 27 on thread 3, or 2 with it, each using the thread-3 output
            // count. For example, thread-2 rows with outputs 10 and 11 plus one thread-3 row with
            // id 21 and output 12 give NextThread 1 and OutputLength 1.
            if (thread2Count == 0)
            {
                filterConfig.m_NextThread = 3;
                filterConfig.m_OutputLength = 1;
            }
            else if (thread3Count == 0)
            {
                filterConfig.m_NextThread = 0;
                filterConfig.m_OutputLength = thread2OutputCount;
            }
            else if (faceCount == 0)
            {
                filterConfig.m_NextThread = 1;
                filterConfig.m_OutputLength = thread3OutputCount;
            }
            else
            {
                filterConfig.m_NextThread = 2;
                filterConfig.m_OutputLength = thread3OutputCount;
            }
        }

        /// <summary>
        /// Recomputes param1 to param4 and paramD1 to paramD2 of filterMethod from a track bar
        /// value, using the variable row's field of the same name as the coefficient and its output
        /// column as the operator. Rows with threadId 100 or more change nothing. Int fields
        /// truncate the double result: coefficient 2, operator 1 and value 30 give param1 = 60.
        /// </summary>
        public static void SetFilterVariable(FilterMethod filterMethod, FilterMethod variableMethod, int trackBarValue)
        {
            double value = trackBarValue;
            if (variableMethod.threadId < 100)
            {
                // A coefficient of 0 returns the current value, so only the fields set in the
                // variable row change.
                filterMethod.param1 = (int)CalcVariable(variableMethod.param1, variableMethod.output, value, filterMethod.param1, variableMethod);
                filterMethod.param2 = (int)CalcVariable(variableMethod.param2, variableMethod.output, value, filterMethod.param2, variableMethod);
                filterMethod.param3 = (int)CalcVariable(variableMethod.param3, variableMethod.output, value, filterMethod.param3, variableMethod);
                filterMethod.param4 = (int)CalcVariable(variableMethod.param4, variableMethod.output, value, filterMethod.param4, variableMethod);
                filterMethod.paramD1 = CalcVariable(variableMethod.paramD1, variableMethod.output, value, filterMethod.paramD1, variableMethod);
                filterMethod.paramD2 = CalcVariable(variableMethod.paramD2, variableMethod.output, value, filterMethod.paramD2, variableMethod);
            }
        }

        /// <summary>
        /// Returns def unchanged when param is 0, which also rules out dividing by zero. Operators:
        /// 0 gives value / param, 1 gives param * value, 2 gives param + value, 3 gives value * 2,
        /// while 20 and 21 take the value mirrored within input1 + input2 and then divide or
        /// multiply it by param. Any other operator keeps def, and even that kept def is negated
        /// when the lowest bit of fixed2 is set.
        /// </summary>
        public static double CalcVariable(double param, int operatorSymbol, double value, double def, FilterMethod variableMethod)
        {
            double result = def;
            if (param != 0.0)
            {
                switch (operatorSymbol)
                {
                    case 0:
                        result = value / param;
                        break;
                    case 1:
                        result = param * value;
                        break;
                    case 2:
                        result = param + value;
                        break;
                    case 3:
                        result = value * 2.0;
                        break;
                    case 20:
                        // With input1 0, input2 100, value 30 and param 2, this gives (100 - 30) /
                        // 2 = 35, and a value of 100 gives 0.
                        result = (variableMethod.input2 + variableMethod.input1 - value) / param;
                        break;
                    case 21:
                        result = (variableMethod.input2 + variableMethod.input1 - value) * param;
                        break;
                }
                if ((variableMethod.fixed2 & 1) != 0)
                {
                    // fixed2 of 1 or 3 turns 60 into -60; fixed2 of 2 leaves it at 60.
                    result = 0.0 - result;
                }
            }
            return result;
        }
    }
}
