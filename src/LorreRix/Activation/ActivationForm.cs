using System;
using System.Windows.Forms;
using AppConfig;
using LicenseHelpers;
using ValdaLor.Controls;
using ValdaLor.EasyLock;
using ValdaLor.Forms;

namespace LorreRix.Activation
{
    /// <summary>
    /// Takes an activation code and has the licence service register it for this machine; the
    /// licence counts as registered only when the service accepts the code.
    /// </summary>
    public partial class ActivationForm : LocalProForm
    {
        private readonly ActivationType type;
        private readonly LicenseSettings licence;
        private readonly string key;
        private string machineCode = "";

        public ActivationForm(ActivationType type, LicenseSettings licence, string key)
        {
            InitializeComponent();
            Init();
            this.type = type;
            this.licence = licence;
            this.key = key;
        }

        private void ActivationForm_Load(object sender, EventArgs e)
        {
            // The type only sets the title; both types make the same registration call.
            Text = type == ActivationType.Extension ? "تمدید مجوز" : "فعال سازی";
            try
            {
                // If the machine code cannot be read, an empty one is shown and sent with the
                // code.
                machineCode = CryptoHelper.GetMachineCode();
            }
            catch { }
            txtMachine.Text = machineCode;
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // Surrounding whitespace is dropped, and a blank code stops here before any service is
            // asked.
            string code = txtCode.Text.Trim();
            if (code == "")
            {
                MessageBoxFa.Show("کد فعال سازی را وارد کنید.", "هشدار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            // Stays false unless a service answers true; if both services fail, the code is
            // reported as rejected.
            bool accepted = false;
            try
            {
                accepted = new EasyWS.ir.valdalor.product_system.SystemWebService().AddSystem(key, code, CryptoHelper.ProductTag, machineCode);
            }
            catch
            {
                // The second service is asked only when the first cannot be reached.
                try
                {
                    accepted = new EasyWS.ir.valdalors_system.SystemWebService().AddSystem(key, code, CryptoHelper.ProductTag, machineCode);
                }
                catch { }
            }
            if (!accepted)
            {
                MessageBoxFa.Show("کد فعال سازی پذیرفته نشد.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // Reached only after a service accepted the code; DialogResult OK tells the caller
            // activation succeeded.
            licence.IsRegistered = true;
            MessageBoxFa.Show("برنامه فعال شد.", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
