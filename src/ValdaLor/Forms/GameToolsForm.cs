namespace ValdaLor.Forms
{
    /// <summary>
    /// The games window that the main window's menu opens. What it held is not in this source
    /// (nothing beyond two game icons among the unused images), so it only says so.
    /// </summary>
    public partial class GameToolsForm : LocalForm
    {
        public GameToolsForm()
        {
            InitializeComponent();
        }
    }
}
