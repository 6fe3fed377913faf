namespace LorreRix.Tools
{
    /// <summary>
    /// A small window with a running bar, shown while a list is rebuilt.
    /// </summary>
    public partial class AutoProgressForm : ValdaLor.Forms.LocalForm
    {
        public AutoProgressForm()
        {
            InitializeComponent();
            ValdaLor.Classes.ControlTools.SetFormFont(this);
        }
    }
}
