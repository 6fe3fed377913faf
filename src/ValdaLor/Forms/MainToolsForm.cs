namespace ValdaLor.Forms
{
    /// <summary>
    /// The tools window: one page per tool of this version, today the clock and the three
    /// calendars (ZamanTools).
    /// </summary>
    public partial class MainToolsForm : LocalForm
    {
        public MainToolsForm()
        {
            InitializeComponent();
        }
    }
}
