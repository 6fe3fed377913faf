using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Formatters;
using LorreRix.About;
using ValdaLor.Code;
using ValdaLor.ToolsUC;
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
        public void ZamanToolsShowsTodayInTheThreeCalendars()
        {
            using (ZamanTools tools = new ZamanTools())
            {
                List<string> texts = new List<string>();
                Collect(tools, texts);

                Assert.Contains(DateFormatter.ToPersianDateString(DateTime.Today) + "   " + DateFormatter.GetDayOfWeekName(DateTime.Today), texts);
                Assert.Contains(DateTime.Today.ToLongDateString(), texts);
                Assert.Contains(texts, t => t.EndsWith(DateFormatter.ToHijriString(DateTime.Today)));
            }
        }

        [Fact]
        public void UpdateWindowSavesTheAutomaticCheckOptionOnClose()
        {
            Utils.DisplayData.AutoUpdate = 2;
            UpdateForm form = new UpdateForm(false);
            form.Show();
            CheckBox auto = null;
            foreach (Control control in form.Controls)
                auto = control as CheckBox ?? auto;
            Assert.True(auto.Checked);

            auto.Checked = false;
            form.Close();

            DisplayInfo saved = new DisplayInfo();
            saved.Read();
            Assert.Equal(1, saved.AutoUpdate);
        }

        private static void Collect(Control control, List<string> texts)
        {
            foreach (Control child in control.Controls)
            {
                texts.Add(child.Text);
                Collect(child, texts);
            }
        }
    }
}
