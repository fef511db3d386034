namespace ValbeVik
{
    partial class frmskapafiler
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
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClosethis = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(360, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "Filen skapas från vald blankett. Välj hur du vill fortsätta när filen är skapad.";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(12, 52);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Skapa";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnClosethis
            // 
            this.btnClosethis.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnClosethis.Location = new System.Drawing.Point(128, 52);
            this.btnClosethis.Name = "btnClosethis";
            this.btnClosethis.Size = new System.Drawing.Size(128, 23);
            this.btnClosethis.TabIndex = 2;
            this.btnClosethis.Text = "Skapa och stäng";
            this.btnClosethis.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btnCancel.Location = new System.Drawing.Point(262, 52);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmskapafiler
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 87);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClosethis);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmskapafiler";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IxdeRo TELE - Skapa fil";
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.Button btnClosethis;
        private System.Windows.Forms.Button btnCancel;
    }
}
