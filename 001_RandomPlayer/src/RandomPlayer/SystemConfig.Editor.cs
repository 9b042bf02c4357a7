using System.Windows.Forms;

namespace RandomPlayer
{
    public partial class SystemConfig
    {
        public void FilterDisplaySwitch()
        {
        }

        public DataGridView CreateDataGridView(string tag)
        {
            return new DataGridView { Tag = tag };
        }
    }
}
