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

        public bool PreFilterMessage(ref Message m)
        {
            return false;
        }
    }
}
