namespace ValbeVik
{
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class frmEditBlankett
    {
        private GroupBox groupBox2;
        private Button btnAddBlankett;
        internal Button BrowseFileName;
        private TextBox ValueName;
        private TextBox BlanketTypeDisplayName;
        private Label label3;
        private Label label2;
        /// <summary>
        /// Owner-drawn list of saved templates, so BlankettList_DrawItem must paint every row
        /// itself.
        /// </summary>
        private ComboBox BlankettList;
        private Label label1;
        private Button btnClose;
        private GroupBox standards;
        private RadioButton radioTidigare;
        private RadioButton radioGallande;
        /// <summary>
        /// Disabled in the designer, so only code changes its selection; it shows the parent type
        /// of the chosen entry.
        /// </summary>
        private ComboBox BlanketTypes;
        private Label label4;
        /// <summary>
        /// Shown from BlankettList_DrawItem for the highlighted row and hidden once a real entry is
        /// selected.
        /// </summary>
        private ToolTip toolTip1;
        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns toolTip1, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. BlanketTypes is disabled, ValueName is read-only, BlankettList is
        /// owner-drawn, and the Load, CheckedChanged, click and list events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditBlankett));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BlanketTypes = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.standards = new System.Windows.Forms.GroupBox();
            this.radioTidigare = new System.Windows.Forms.RadioButton();
            this.radioGallande = new System.Windows.Forms.RadioButton();
            this.btnAddBlankett = new System.Windows.Forms.Button();
            this.BrowseFileName = new System.Windows.Forms.Button();
            this.ValueName = new System.Windows.Forms.TextBox();
            this.BlanketTypeDisplayName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BlankettList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2.SuspendLayout();
            this.standards.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.BlanketTypes);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.standards);
            this.groupBox2.Controls.Add(this.btnAddBlankett);
            this.groupBox2.Controls.Add(this.BrowseFileName);
            this.groupBox2.Controls.Add(this.ValueName);
            this.groupBox2.Controls.Add(this.BlanketTypeDisplayName);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.BlankettList);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(542, 249);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Redigera blankett";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // BlanketTypes
            // 
            this.BlanketTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BlanketTypes.Enabled = false;
            this.BlanketTypes.FormattingEnabled = true;
            this.BlanketTypes.Location = new System.Drawing.Point(169, 114);
            this.BlanketTypes.Name = "BlanketTypes";
            this.BlanketTypes.Size = new System.Drawing.Size(335, 21);
            this.BlanketTypes.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "Blankettyp:";
            // 
            // standards
            // 
            this.standards.Controls.Add(this.radioTidigare);
            this.standards.Controls.Add(this.radioGallande);
            this.standards.Location = new System.Drawing.Point(6, 61);
            this.standards.Name = "standards";
            this.standards.Size = new System.Drawing.Size(530, 47);
            this.standards.TabIndex = 2;
            this.standards.TabStop = false;
            this.standards.Text = "Standard";
            // 
            // radioTidigare
            // 
            this.radioTidigare.AutoSize = true;
            this.radioTidigare.Location = new System.Drawing.Point(263, 19);
            this.radioTidigare.Name = "radioTidigare";
            this.radioTidigare.Size = new System.Drawing.Size(218, 17);
            this.radioTidigare.TabIndex = 4;
            this.radioTidigare.Text = "Tidigare standard 455 12 00-38 utgåva 5";
            this.radioTidigare.UseVisualStyleBackColor = true;
            this.radioTidigare.CheckedChanged += new System.EventHandler(this.radioTidigare_CheckedChanged);
            // 
            // radioGallande
            // 
            this.radioGallande.AutoSize = true;
            this.radioGallande.Location = new System.Drawing.Point(4, 19);
            this.radioGallande.Name = "radioGallande";
            this.radioGallande.Size = new System.Drawing.Size(229, 17);
            this.radioGallande.TabIndex = 3;
            this.radioGallande.Text = "Gällande standard 455 12 01, utgåva 6, T1";
            this.radioGallande.UseVisualStyleBackColor = true;
            this.radioGallande.CheckedChanged += new System.EventHandler(this.radioGallande_CheckedChanged);
            // 
            // btnAddBlankett
            // 
            this.btnAddBlankett.Location = new System.Drawing.Point(168, 199);
            this.btnAddBlankett.Name = "btnAddBlankett";
            this.btnAddBlankett.Size = new System.Drawing.Size(116, 23);
            this.btnAddBlankett.TabIndex = 9;
            this.btnAddBlankett.Text = "Uppdatera Blankett";
            this.btnAddBlankett.UseVisualStyleBackColor = true;
            this.btnAddBlankett.Click += new System.EventHandler(this.btnAddBlankett_Click);
            // 
            // BrowseFileName
            // 
            this.BrowseFileName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BrowseFileName.Location = new System.Drawing.Point(364, 171);
            this.BrowseFileName.Name = "BrowseFileName";
            this.BrowseFileName.Size = new System.Drawing.Size(76, 25);
            this.BrowseFileName.TabIndex = 8;
            this.BrowseFileName.Text = "Byta ut Fil";
            this.BrowseFileName.UseVisualStyleBackColor = true;
            this.BrowseFileName.Click += new System.EventHandler(this.BrowseFileName_Click);
            // 
            // ValueName
            // 
            this.ValueName.Location = new System.Drawing.Point(168, 173);
            this.ValueName.Name = "ValueName";
            this.ValueName.ReadOnly = true;
            this.ValueName.Size = new System.Drawing.Size(181, 20);
            this.ValueName.TabIndex = 7;
            // 
            // BlanketTypeDisplayName
            // 
            this.BlanketTypeDisplayName.Location = new System.Drawing.Point(168, 143);
            this.BlanketTypeDisplayName.Name = "BlanketTypeDisplayName";
            this.BlanketTypeDisplayName.Size = new System.Drawing.Size(181, 20);
            this.BlanketTypeDisplayName.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 176);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Filnamn (*.dwg)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 146);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Text i listan";
            // 
            // BlankettList
            // 
            this.BlankettList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.BlankettList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BlankettList.FormattingEnabled = true;
            this.BlankettList.Location = new System.Drawing.Point(168, 24);
            this.BlankettList.Name = "BlankettList";
            this.BlankettList.Size = new System.Drawing.Size(335, 21);
            this.BlankettList.TabIndex = 1;
            this.BlankettList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.BlankettList_DrawItem);
            this.BlankettList.SelectedIndexChanged += new System.EventHandler(this.BlankettList_SelectedIndexChanged);
            this.BlankettList.DropDownClosed += new System.EventHandler(this.BlankettList_DropDownClosed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "List of Text i listan";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(479, 267);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Stäng";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmEditBlankett
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(573, 302);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditBlankett";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IxdeRo TELE - Redigera egen Blankett";
            this.Load += new System.EventHandler(this.frmEditBlankett_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.standards.ResumeLayout(false);
            this.standards.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
