using System.Windows.Forms;

namespace RandomPlayer
{
    public partial class SystemConfig
    {
        /// <summary>
        /// フィルター設定画面の表示切り替え(初回に作る)
        /// </summary>
        public void FilterDisplaySwitch()
        {
            // m_FilterMethodInfo is filled before the panel is built. Building the panel selects a
            // filter, and loading its grids raises CellValueChanged, which reads this table.
            if (m_FilterControl == null)
            {
                m_FilterMethodInfo = GetFilterMethodInfo();
                InitUiFilterConfigControl();
            }
            m_FilterControl.Visible = !m_FilterControl.Visible;
            if (m_FilterControl.Visible)
            {
                m_FilterControl.BringToFront();
            }
        }

        /// <summary>
        /// フィルターのメソッド表(18列)。tag は "Methods" か "Variable"
        /// </summary>
        public DataGridView CreateDataGridView(string tag)
        {
            DataGridView grid = new DataGridView
            {
                Tag = tag,
                Dock = DockStyle.Fill,
                AllowUserToAddRows = true,
                RowHeadersVisible = false,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize
            };
            // The order of these 16 names fixes cell indexes 0 to 15, which LoadFilterConfig and
            // SetFilterConfig use. The two button columns then land at 16 and 17, which
            // FilterGrid_CellContentClick relies on.
            string[] names = { "index", "thread", "method", "input1", "input2", "output", "param1", "param2", "param3", "param4", "paramD1", "paramD2", "text", "def", "fixed1", "fixed2" };
            foreach (string name in names)
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = name, HeaderText = name, Width = name.Equals("text") ? 150 : 60 });
            }
            grid.Columns[0].ReadOnly = true;
            grid.Columns.Add(new DataGridViewButtonColumn { Name = "insert", HeaderText = "", Text = "Insert", UseColumnTextForButtonValue = true, Width = 60 });
            grid.Columns.Add(new DataGridViewButtonColumn { Name = "delete", HeaderText = "", Text = "Delete", UseColumnTextForButtonValue = true, Width = 60 });
            grid.CellContentClick += FilterGrid_CellContentClick;
            grid.CellValueChanged += FilterGrid_CellValueChanged;
            return grid;
        }
    }
}
