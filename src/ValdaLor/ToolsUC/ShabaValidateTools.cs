/*
 * Checks an IBAN typed into a text box. A validator extender first rejects input that is not
 * exactly two uppercase letters followed by 24 digits. The click handler then runs the mod-97
 * check. On success it fills read-only boxes with a bank name looked up from the three digits
 * after the check digits, and with the last 18 digits. ConvertToNumber and CheckForm serve the
 * check and the validation, and GetBankName maps codes to display names.
 */
using System;
using System.Windows.Forms;
using ValdaLor.EasyLock;
namespace ValdaLor.ToolsUC
{
	public class ShabaValidateTools : UserControl
	{
		private System.ComponentModel.IContainer components;
		private Button Button3;
		private TextBox ibantxt;
		private GroupBox GroupBox2;
		private TextBox lblmsg;
		private ValdaLor.Controls.ValidatorExtender ValidatorExtender2;
		private Label Label1;
		private Label cbkTxt;
		private Label Label3;
		private Label Label2;
		private TextBox cbkCodeTxt;
		private TextBox acc;
		public ShabaValidateTools()
		{
			this.InitializeComponent();
		}
		public void Init()
		{
		}
		private void Button3_Click(object sender, EventArgs e)
		{
			// Runs ValidatorExtender2_ValidatePro; the indexing and Int128.Parse below assume the
			// 26-character letters-then-digits shape it enforces.
			if (!this.ValidatorExtender2.Validate())
			{
				return;
			}
			string ibanStr = this.ibantxt.Text.Trim();
			string countryCode = this.ConvertToNumber(ibanStr[0]) + this.ConvertToNumber(ibanStr[1]);
			string ibanConvertionStr = ibanStr.Substring(2, 2);
			// Moves the two letters, now as digits, and the two check digits behind the 22-digit
			// rest, as the mod-97 rule requires; e.g. letters E and G become 1416, giving a
			// 28-digit number, which fits in Int128 but not in a 64-bit integer.
			Int128 allConvertionNumber = Int128.Parse(ibanStr.Substring(4, 22) + countryCode + ibanConvertionStr);
			// A valid IBAN leaves remainder 1 when divided by 97.
			if ((int)(allConvertionNumber % (Int128)97) == 1)
			{
				this.lblmsg.Text = "";
				this.acc.Text = this.GetBankName(ibanStr.Substring(4, 3));
				// Takes characters 8 to 25, skipping the three-digit bank code and the character
				// after it.
				this.cbkCodeTxt.Text = ibanStr.Substring(8, 18);
			}
			else
			{
				this.lblmsg.Text = "InValid country Code not correct";
				this.cbkCodeTxt.Text = "";
				this.acc.Text = "";
			}
		}
		private void ValidatorExtender2_ValidatePro(object sender, ValdaLor.Controls.ValidateProEventArgs e)
		{
			if (e.Control.Name == "ibantxt")
			{
				// Turns off the extender's default check for this box so only the rules below
				// decide.
				e.PerformDefault = false;
				if (this.ibantxt.Text.Trim() == "")
				{
					e.ErrorString = "inValid text cant Empty";
					e.ValidateOK = false;
					return;
				}
				if (this.ibantxt.Text.Trim().Length != 26)
				{
					e.ErrorString = "inValid text lenth not correct";
					e.ValidateOK = false;
					return;
				}
				else if (!this.CheckForm(this.ibantxt.Text.Trim()))
				{
					e.ErrorString = "inValid text must be [2 character flowed by 24 number]";
					e.ValidateOK = false;
					return;
				}
			}
		}
		/// <summary>
		/// Maps A to 10 through Z to 35; any other character yields an empty string, which would
		/// shorten the number, but CheckForm has already rejected such input.
		/// </summary>
		private string ConvertToNumber(char B_Char)
		{
			switch (B_Char)
			{
				case 'A':
					return "10";
				case 'B':
					return "11";
				case 'C':
					return "12";
				case 'D':
					return "13";
				case 'E':
					return "14";
				case 'F':
					return "15";
				case 'G':
					return "16";
				case 'H':
					return "17";
				case 'I':
					return "18";
				case 'J':
					return "19";
				case 'K':
					return "20";
				case 'L':
					return "21";
				case 'M':
					return "22";
				case 'N':
					return "23";
				case 'O':
					return "24";
				case 'P':
					return "25";
				case 'Q':
					return "26";
				case 'R':
					return "27";
				case 'S':
					return "28";
				case 'T':
					return "29";
				case 'U':
					return "30";
				case 'V':
					return "31";
				case 'W':
					return "32";
				case 'X':
					return "33";
				case 'Y':
					return "34";
				case 'Z':
					return "35";
				default:
					return "";
			}
		}
		/// <summary>
		/// Assumes at least two characters; the length check runs before this in the validator.
		/// </summary>
		private bool CheckForm(string chkValues)
		{
			for (int i = 0; i < 2; i++)
			{
				if (chkValues[i] < 'A' || chkValues[i] > 'Z')
				{
					return false;
				}
			}
			for (int i = 2; i < chkValues.Length; i++)
			{
				if (chkValues[i] < '0' || chkValues[i] > '9')
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Unlisted codes return an empty string, so the bank box stays blank even when the IBAN
		/// passed.
		/// </summary>
		private string GetBankName(string CBK_Code)
		{
			switch (CBK_Code)
			{
				case "010":
					return "الإسلامي";
				case "014":
					return "التجاري الدولي ـ مصر";
				case "022":
					return "بنك ABC";
				case "011":
					return "مصر";
				case "019":
					return "بنك القاهرة";
				case "017":
					return "مصر الدولي للإئتمان";
				case "078":
					return "البركة";
				case "075":
					return "المصري الباكستاني الإسلامي";
				case "020":
					return "بنك كريدي ليونيه";
				case "061":
					return "البنك الأهلي المتحد";
				case "066":
					return "الهجرة للتنمية والإستثمار";
				default:
					return "";
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Button3 = new System.Windows.Forms.Button();
			this.ibantxt = new System.Windows.Forms.TextBox();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.cbkCodeTxt = new System.Windows.Forms.TextBox();
			this.acc = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.cbkTxt = new System.Windows.Forms.Label();
			this.lblmsg = new System.Windows.Forms.TextBox();
			this.ValidatorExtender2 = new ValdaLor.Controls.ValidatorExtender(this.components);
			this.GroupBox2.SuspendLayout();
			base.SuspendLayout();
			this.Button3.Location = new System.Drawing.Point(24, 51);
			this.Button3.Name = "Button3";
			this.Button3.Size = new System.Drawing.Size(218, 45);
			this.Button3.TabIndex = 1;
			this.Button3.Text = "تحقق";
			this.Button3.UseVisualStyleBackColor = true;
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.ibantxt.BackColor = System.Drawing.Color.White;
			this.ibantxt.Location = new System.Drawing.Point(24, 24);
			this.ibantxt.Name = "ibantxt";
			this.ValidatorExtender2.SetRequired(this.ibantxt, true);
			this.ibantxt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ibantxt.Size = new System.Drawing.Size(218, 21);
			this.ibantxt.TabIndex = 0;
			this.GroupBox2.Controls.Add(this.Label3);
			this.GroupBox2.Controls.Add(this.Label2);
			this.GroupBox2.Controls.Add(this.cbkCodeTxt);
			this.GroupBox2.Controls.Add(this.acc);
			this.GroupBox2.Controls.Add(this.Label1);
			this.GroupBox2.Controls.Add(this.cbkTxt);
			this.GroupBox2.Controls.Add(this.lblmsg);
			this.GroupBox2.Controls.Add(this.ibantxt);
			this.GroupBox2.Controls.Add(this.Button3);
			this.GroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GroupBox2.Location = new System.Drawing.Point(0, 0);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(378, 197);
			this.GroupBox2.TabIndex = 5;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "تحقق من الأي بان الخاص بك";
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(248, 132);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(120, 13);
			this.Label3.TabIndex = 9;
			this.Label3.Text = "رقم حساب العميل الآي بان";
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(248, 159);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(47, 13);
			this.Label2.TabIndex = 10;
			this.Label2.Text = "اسم البنك";
			this.cbkCodeTxt.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.cbkCodeTxt.Location = new System.Drawing.Point(24, 129);
			this.cbkCodeTxt.Name = "cbkCodeTxt";
			this.cbkCodeTxt.ReadOnly = true;
			this.cbkCodeTxt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbkCodeTxt.Size = new System.Drawing.Size(218, 21);
			this.cbkCodeTxt.TabIndex = 3;
			this.acc.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.acc.Location = new System.Drawing.Point(24, 156);
			this.acc.Name = "acc";
			this.acc.ReadOnly = true;
			this.acc.Size = new System.Drawing.Size(218, 21);
			this.acc.TabIndex = 4;
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(248, 105);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(35, 13);
			this.Label1.TabIndex = 7;
			this.Label1.Text = "رمز البنك";
			this.cbkTxt.AutoSize = true;
			this.cbkTxt.Location = new System.Drawing.Point(248, 27);
			this.cbkTxt.Name = "cbkTxt";
			this.cbkTxt.Size = new System.Drawing.Size(62, 13);
			this.cbkTxt.TabIndex = 7;
			this.cbkTxt.Text = "24\\22 رقم الآي بان";
			this.lblmsg.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.lblmsg.Location = new System.Drawing.Point(24, 102);
			this.lblmsg.Name = "lblmsg";
			this.lblmsg.ReadOnly = true;
			this.lblmsg.Size = new System.Drawing.Size(218, 21);
			this.lblmsg.TabIndex = 2;
			this.ValidatorExtender2.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(ValidatorExtender2_ValidatePro);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.GroupBox2);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			base.Name = "ShabaValidateTools";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			base.Size = new System.Drawing.Size(378, 197);
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
