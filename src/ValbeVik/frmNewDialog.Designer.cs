namespace ValbeVik
{
    partial class frmNewDialog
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
            this.lblLTSCALE = new System.Windows.Forms.Label();
            this.txtLTSCALE = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLTSCALE
            // 
            this.lblLTSCALE.AutoSize = true;
            this.lblLTSCALE.Location = new System.Drawing.Point(12, 15);
            this.lblLTSCALE.Name = "lblLTSCALE";
            this.lblLTSCALE.TabIndex = 0;
            this.lblLTSCALE.Text = "Skalfaktor";
            // 
            // txtLTSCALE
            // 
            this.txtLTSCALE.Location = new System.Drawing.Point(160, 12);
            this.txtLTSCALE.Name = "txtLTSCALE";
            this.txtLTSCALE.Size = new System.Drawing.Size(100, 20);
            this.txtLTSCALE.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(104, 44);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(185, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmNewDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(272, 79);
            this.Controls.Add(this.lblLTSCALE);
            this.Controls.Add(this.txtLTSCALE);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IxdeRo TELE - Ange skalfaktor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public System.Windows.Forms.Label lblLTSCALE;
        public System.Windows.Forms.TextBox txtLTSCALE;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
