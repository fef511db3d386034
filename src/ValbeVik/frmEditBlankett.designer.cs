using System.ComponentModel;
using System.Windows.Forms;

namespace ValbeVik
{
    partial class frmEditBlankett
    {
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditBlankett));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtEditFullPathName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnAddBlankett = new System.Windows.Forms.Button();
            this.BrowseFileName = new System.Windows.Forms.Button();
            this.txtEditNewFileName = new System.Windows.Forms.TextBox();
            this.txtEditListValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BlankettList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.standards = new System.Windows.Forms.GroupBox();
            this.radioTidigare = new System.Windows.Forms.RadioButton();
            this.radioGallande = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.standards.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(554, 399);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txtEditFullPathName);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.btnRemove);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Location = new System.Drawing.Point(17, 210);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(525, 181);
            this.panel1.TabIndex = 1;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(157, 139);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(334, 21);
            this.comboBox1.TabIndex = 17;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(65, 137);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 26);
            this.label7.TabIndex = 16;
            this.label7.Text = "Motsvarande\r\ntidigare nummer";
            // 
            // txtEditFullPathName
            // 
            this.txtEditFullPathName.Location = new System.Drawing.Point(157, 86);
            this.txtEditFullPathName.Name = "txtEditFullPathName";
            this.txtEditFullPathName.ReadOnly = true;
            this.txtEditFullPathName.Size = new System.Drawing.Size(367, 20);
            this.txtEditFullPathName.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(88, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Fullt filnamn";
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(443, 42);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(76, 25);
            this.btnRemove.TabIndex = 12;
            this.btnRemove.Text = "Radera";
            this.btnRemove.UseVisualStyleBackColor = true;
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(443, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(76, 25);
            this.btnEdit.TabIndex = 11;
            this.btnEdit.Text = "Redigera";
            this.btnEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnAddBlankett);
            this.groupBox2.Controls.Add(this.BrowseFileName);
            this.groupBox2.Controls.Add(this.txtEditNewFileName);
            this.groupBox2.Controls.Add(this.txtEditListValue);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.BlankettList);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.standards);
            this.groupBox2.Location = new System.Drawing.Point(12, 17);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(536, 199);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Editera blankett";
            // 
            // btnAddBlankett
            // 
            this.btnAddBlankett.Location = new System.Drawing.Point(168, 164);
            this.btnAddBlankett.Name = "btnAddBlankett";
            this.btnAddBlankett.Size = new System.Drawing.Size(116, 23);
            this.btnAddBlankett.TabIndex = 8;
            this.btnAddBlankett.Text = "Spara";
            this.btnAddBlankett.UseVisualStyleBackColor = true;
            this.btnAddBlankett.Click += new System.EventHandler(this.btnAddBlankett_Click);
            // 
            // BrowseFileName
            // 
            this.BrowseFileName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BrowseFileName.Location = new System.Drawing.Point(352, 136);
            this.BrowseFileName.Name = "BrowseFileName";
            this.BrowseFileName.Size = new System.Drawing.Size(76, 25);
            this.BrowseFileName.TabIndex = 7;
            this.BrowseFileName.Text = "Byta ut Fil";
            this.BrowseFileName.UseVisualStyleBackColor = true;
            this.BrowseFileName.Click += new System.EventHandler(this.BrowseFileName_Click);
            // 
            // txtEditNewFileName
            // 
            this.txtEditNewFileName.Location = new System.Drawing.Point(168, 138);
            this.txtEditNewFileName.Name = "txtEditNewFileName";
            this.txtEditNewFileName.ReadOnly = true;
            this.txtEditNewFileName.Size = new System.Drawing.Size(181, 20);
            this.txtEditNewFileName.TabIndex = 6;
            // 
            // txtEditListValue
            // 
            this.txtEditListValue.Location = new System.Drawing.Point(168, 108);
            this.txtEditListValue.Name = "txtEditListValue";
            this.txtEditListValue.Size = new System.Drawing.Size(181, 20);
            this.txtEditListValue.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(155, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Nytt filnamn för den aktuella filen";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Text i listan";
            // 
            // BlankettList
            // 
            this.BlankettList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BlankettList.FormattingEnabled = true;
            this.BlankettList.Location = new System.Drawing.Point(168, 77);
            this.BlankettList.Name = "BlankettList";
            this.BlankettList.Size = new System.Drawing.Size(335, 21);
            this.BlankettList.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Blankettyp:";
            // 
            // standards
            // 
            this.standards.Controls.Add(this.radioTidigare);
            this.standards.Controls.Add(this.radioGallande);
            this.standards.Location = new System.Drawing.Point(6, 19);
            this.standards.Name = "standards";
            this.standards.Size = new System.Drawing.Size(524, 47);
            this.standards.TabIndex = 1;
            this.standards.TabStop = false;
            this.standards.Text = "Standard";
            // 
            // radioTidigare
            // 
            this.radioTidigare.AutoSize = true;
            this.radioTidigare.Location = new System.Drawing.Point(274, 19);
            this.radioTidigare.Name = "radioTidigare";
            this.radioTidigare.Size = new System.Drawing.Size(218, 17);
            this.radioTidigare.TabIndex = 3;
            this.radioTidigare.Text = "Tidigare standard 455 12 00-38 utgåva 5";
            this.radioTidigare.UseVisualStyleBackColor = true;
            // 
            // radioGallande
            // 
            this.radioGallande.AutoSize = true;
            this.radioGallande.Checked = true;
            this.radioGallande.Location = new System.Drawing.Point(5, 19);
            this.radioGallande.Name = "radioGallande";
            this.radioGallande.Size = new System.Drawing.Size(229, 17);
            this.radioGallande.TabIndex = 2;
            this.radioGallande.TabStop = true;
            this.radioGallande.Text = "Gällande standard 455 12 01, utgåva 6, T1";
            this.radioGallande.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(410, 417);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(491, 417);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.button2_Click);
            // 
            // frmEditBlankett
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(578, 449);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditBlankett";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IxdeRo TELE - lägga till egen Blankett";
            this.Load += new System.EventHandler(this.frmEditBlankett_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.standards.ResumeLayout(false);
            this.standards.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBox1;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox groupBox2;
        private TextBox txtEditListValue;
        private Label label3;
        private Label label2;
        private ComboBox BlankettList;
        private Label label1;
        private GroupBox standards;
        private RadioButton radioTidigare;
        private RadioButton radioGallande;
        private TextBox txtEditNewFileName;
        private Button btnAddBlankett;
        internal Button BrowseFileName;
        private Panel panel1;
        private Button btnRemove;
        private Button btnEdit;
        private TextBox txtEditFullPathName;
        private Label label4;
        private Label label7;
        private ComboBox comboBox1;
    }
}
