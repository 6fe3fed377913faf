using System;
using System.Windows.Forms;
using LorreRix.About;
using ValdaLor.Code;
using Xunit;

namespace LorreRix.Tests
{
    public class ToolTests
    {
        public ToolTests()
        {
            TestDatabase.Init();
        }

        [Fact]
        public void UpdateWindowSavesTheAutomaticCheckOptionOnClose()
        {
            // AutoUpdate 2 must show the box checked. Once it is unchecked, closing the window
            // saves 1.
            Utils.DisplayData.AutoUpdate = 2;
            UpdateForm form = new UpdateForm(false);
            form.Show();
            CheckBox auto = null;
            foreach (Control control in form.Controls)
                auto = control as CheckBox ?? auto;
            Assert.True(auto.Checked);

            auto.Checked = false;
            form.Close();

            // A new DisplayInfo reads the stored value, not the one held in Utils.DisplayData.
            DisplayInfo saved = new DisplayInfo();
            saved.Read();
            Assert.Equal(1, saved.AutoUpdate);
        }
    }
}
