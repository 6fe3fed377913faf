using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sms;
using ValdaLor.Code;

namespace ValdaLor.Forms
{
    public partial class SMSSendingForm : LocalProForm
    {
        private readonly List<SMSMessage> messages;

        public SMSSendingForm(List<SMSMessage> messages)
        {
            InitializeComponent();
            Init();
            this.messages = messages;
        }

        private void SMSSendingForm_Load(object sender, EventArgs e)
        {
            foreach (SMSMessage message in messages)
            {
                ListViewItem item = new ListViewItem(message.Name);
                item.SubItems.Add(message.Phone);
                item.SubItems.Add(message.Text);
                item.SubItems.Add("");
                lvMessages.Items.Add(item);
            }
            lblInfo.Text = "تعداد پیام: " + messages.Count;
            btnSend.Enabled = messages.Count > 0;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Only Load enables the button, so a list is sent once per form.
            btnSend.Enabled = false;
            int sent = 0;
            for (int i = 0; i < messages.Count; i++)
            {
                // Sends run one after another on the UI thread. Row i of the list view is
                // messages[i] because Load added the rows in the same order.
                bool ok = SmsGateway.Send(messages[i].Phone.Trim(), messages[i].Text);
                lvMessages.Items[i].SubItems[3].Text = ok ? "ارسال شد" : "ارسال نشد";
                if (ok)
                    sent++;
                // Percent done: with 4 messages, the third gives 3*100/4 = 75 and the last always
                // gives 100. Count is never zero inside the loop.
                pbStatus.Value = (i + 1) * 100 / messages.Count;
            }
            lblInfo.Text = "ارسال شده: " + sent + " از " + messages.Count;
        }
    }
}
