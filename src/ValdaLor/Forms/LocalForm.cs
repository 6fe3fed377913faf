using System.Windows.Forms;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Base of the program's windows: laid out right to left for Persian.
    /// </summary>
    public class LocalForm : Form
    {
        public LocalForm()
        {
            RightToLeft = RightToLeft.Yes;
        }
    }
}
