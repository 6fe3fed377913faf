namespace LorreRix.Tools
{
    partial class PosPriceForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(0, 0);
            // 
            // lblFormName
            // 
            this.lblFormName.Size = new System.Drawing.Size(350, 50);
            // 
            // lblSep
            // 
            this.lblSep.Size = new System.Drawing.Size(350, 1);
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(240, 72);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(95, 20);
            this.lblPrice.TabIndex = 1;
            this.lblPrice.Text = "مبلغ:";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(15, 70);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPrice.Size = new System.Drawing.Size(220, 20);
            this.txtPrice.TabIndex = 2;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(105, 110);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(140, 29);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "ارسال به کارتخوان";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // PosPriceForm
            // 
            this.AcceptButton = this.btnSend;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 155);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblPrice);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PosPriceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مبلغ کارتخوان";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPrice;
        internal System.Windows.Forms.TextBox txtPrice;
        internal System.Windows.Forms.Button btnSend;
    }
}
