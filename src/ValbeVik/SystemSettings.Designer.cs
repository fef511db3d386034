namespace ValbeVik
{
	partial class SystemSettings : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Nödvändig designervariabel.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Rensa alla resurser som används.
		/// </summary>
		/// <param name="disposing">sant om hanterade resurser ska kastas bort; annars falskt.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Komponentkonstruktörsgenererad kod

		/// <summary> 
		/// Metoden krävs för Designer-stöd. Ändra inte innehållet i metoden med
		/// kodredigeraren.
		/// </summary>
		private void InitializeComponent()
        {
            this.groupBoxbrand = new System.Windows.Forms.GroupBox();
            this.TLayColD = new ValbeVik.AcColorComboBox();
            this.lbllayerdetail2 = new System.Windows.Forms.Label();
            this.TLayDetD = new ValbeVik.AcColorComboBox();
            this.lbllayerdetail1 = new System.Windows.Forms.Label();
            this.TSysLTR = new System.Windows.Forms.ComboBox();
            this.lbllinetyp16 = new System.Windows.Forms.Label();
            this.TSysName = new System.Windows.Forms.TextBox();
            this.TSysLTW = new System.Windows.Forms.ComboBox();
            this.TSysLT = new System.Windows.Forms.ComboBox();
            this.TLayLT = new System.Windows.Forms.ComboBox();
            this.TSysCol = new ValbeVik.AcColorComboBox();
            this.TLayCol = new ValbeVik.AcColorComboBox();
            this.lbllinewidth15 = new System.Windows.Forms.Label();
            this.lbllinetyp15 = new System.Windows.Forms.Label();
            this.lbllagelinetyp15 = new System.Windows.Forms.Label();
            this.lbllinecolor15 = new System.Windows.Forms.Label();
            this.lblstock15 = new System.Windows.Forms.Label();
            this.lblname15 = new System.Windows.Forms.Label();
            this.groupBoxbrand.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxbrand
            // 
            this.groupBoxbrand.Controls.Add(this.TLayColD);
            this.groupBoxbrand.Controls.Add(this.lbllayerdetail2);
            this.groupBoxbrand.Controls.Add(this.TLayDetD);
            this.groupBoxbrand.Controls.Add(this.lbllayerdetail1);
            this.groupBoxbrand.Controls.Add(this.TSysLTR);
            this.groupBoxbrand.Controls.Add(this.lbllinetyp16);
            this.groupBoxbrand.Controls.Add(this.TSysName);
            this.groupBoxbrand.Controls.Add(this.TSysLTW);
            this.groupBoxbrand.Controls.Add(this.TSysLT);
            this.groupBoxbrand.Controls.Add(this.TLayLT);
            this.groupBoxbrand.Controls.Add(this.TSysCol);
            this.groupBoxbrand.Controls.Add(this.TLayCol);
            this.groupBoxbrand.Controls.Add(this.lbllinewidth15);
            this.groupBoxbrand.Controls.Add(this.lbllinetyp15);
            this.groupBoxbrand.Controls.Add(this.lbllagelinetyp15);
            this.groupBoxbrand.Controls.Add(this.lbllinecolor15);
            this.groupBoxbrand.Controls.Add(this.lblstock15);
            this.groupBoxbrand.Controls.Add(this.lblname15);
            this.groupBoxbrand.Location = new System.Drawing.Point(3, 3);
            this.groupBoxbrand.Name = "groupBoxbrand";
            this.groupBoxbrand.Size = new System.Drawing.Size(379, 282);
            this.groupBoxbrand.TabIndex = 4;
            this.groupBoxbrand.TabStop = false;
            // 
            // TLayColD
            // 
            this.TLayColD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TLayColD.ColorIndex = ((short)(0));
            this.TLayColD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.TLayColD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TLayColD.FormattingEnabled = true;
            this.TLayColD.Location = new System.Drawing.Point(251, 242);
            this.TLayColD.Name = "TLayColD";
            this.TLayColD.Size = new System.Drawing.Size(121, 21);
            this.TLayColD.TabIndex = 8;
            // 
            // lbllayerdetail2
            // 
            this.lbllayerdetail2.AutoSize = true;
            this.lbllayerdetail2.Location = new System.Drawing.Point(16, 246);
            this.lbllayerdetail2.Name = "lbllayerdetail2";
            this.lbllayerdetail2.Size = new System.Drawing.Size(135, 13);
            this.lbllayerdetail2.TabIndex = 10;
            this.lbllayerdetail2.Text = "Avloppsystem 1 - Lagerfärg";
            // 
            // TLayDetD
            // 
            this.TLayDetD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TLayDetD.ColorIndex = ((short)(0));
            this.TLayDetD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.TLayDetD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TLayDetD.FormattingEnabled = true;
            this.TLayDetD.Location = new System.Drawing.Point(251, 215);
            this.TLayDetD.Name = "TLayDetD";
            this.TLayDetD.Size = new System.Drawing.Size(121, 21);
            this.TLayDetD.TabIndex = 7;
            // 
            // lbllayerdetail1
            // 
            this.lbllayerdetail1.AutoSize = true;
            this.lbllayerdetail1.Location = new System.Drawing.Point(16, 219);
            this.lbllayerdetail1.Name = "lbllayerdetail1";
            this.lbllayerdetail1.Size = new System.Drawing.Size(135, 13);
            this.lbllayerdetail1.TabIndex = 8;
            this.lbllayerdetail1.Text = "Avloppsystem 1 - Lagerfärg";
            // 
            // TSysLTR
            // 
            this.TSysLTR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TSysLTR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TSysLTR.FormattingEnabled = true;
            this.TSysLTR.Items.AddRange(new object[] {
            "ByLayer",
            "ByBlock",
            "Continuous",
            "Dashed_4",
            "Dashed_KB"});
            this.TSysLTR.Location = new System.Drawing.Point(251, 161);
            this.TSysLTR.Name = "TSysLTR";
            this.TSysLTR.Size = new System.Drawing.Size(121, 21);
            this.TSysLTR.TabIndex = 5;
            this.TSysLTR.Tag = "linetype";
            // 
            // lbllinetyp16
            // 
            this.lbllinetyp16.AutoSize = true;
            this.lbllinetyp16.Location = new System.Drawing.Point(15, 165);
            this.lbllinetyp16.Name = "lbllinetyp16";
            this.lbllinetyp16.Size = new System.Drawing.Size(156, 13);
            this.lbllinetyp16.TabIndex = 6;
            this.lbllinetyp16.Text = "Avloppsystem 1 - Rörets linjetyp";
            // 
            // TSysName
            // 
            this.TSysName.Location = new System.Drawing.Point(251, 26);
            this.TSysName.Name = "TSysName";
            this.TSysName.Size = new System.Drawing.Size(121, 20);
            this.TSysName.TabIndex = 0;
            this.TSysName.Tag = "name";
            // 
            // TSysLTW
            // 
            this.TSysLTW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TSysLTW.FormattingEnabled = true;
            this.TSysLTW.Items.AddRange(new object[] {
            "0.00",
            "0.05",
            "0.15",
            "0.20",
            "0.25",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70"});
            this.TSysLTW.Location = new System.Drawing.Point(251, 188);
            this.TSysLTW.Name = "TSysLTW";
            this.TSysLTW.Size = new System.Drawing.Size(121, 21);
            this.TSysLTW.TabIndex = 6;
            this.TSysLTW.Tag = "number";
            // 
            // TSysLT
            // 
            this.TSysLT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TSysLT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TSysLT.FormattingEnabled = true;
            this.TSysLT.Items.AddRange(new object[] {
            "ByLayer",
            "ByBlock",
            "Continuous",
            "Dashed_4",
            "Dashed_KB"});
            this.TSysLT.Location = new System.Drawing.Point(251, 134);
            this.TSysLT.Name = "TSysLT";
            this.TSysLT.Size = new System.Drawing.Size(121, 21);
            this.TSysLT.TabIndex = 4;
            this.TSysLT.Tag = "linetype";
            // 
            // TLayLT
            // 
            this.TLayLT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TLayLT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TLayLT.FormattingEnabled = true;
            this.TLayLT.Items.AddRange(new object[] {
            "Continuous",
            "Dashed_4",
            "Dashed_KB"});
            this.TLayLT.Location = new System.Drawing.Point(251, 107);
            this.TLayLT.Name = "TLayLT";
            this.TLayLT.Size = new System.Drawing.Size(121, 21);
            this.TLayLT.TabIndex = 3;
            this.TLayLT.Tag = "linetype";
            // 
            // TSysCol
            // 
            this.TSysCol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TSysCol.ColorIndex = ((short)(0));
            this.TSysCol.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.TSysCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TSysCol.FormattingEnabled = true;
            this.TSysCol.Location = new System.Drawing.Point(251, 80);
            this.TSysCol.Name = "TSysCol";
            this.TSysCol.Size = new System.Drawing.Size(121, 21);
            this.TSysCol.TabIndex = 2;
            // 
            // TLayCol
            // 
            this.TLayCol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TLayCol.ColorIndex = ((short)(0));
            this.TLayCol.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.TLayCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TLayCol.FormattingEnabled = true;
            this.TLayCol.Location = new System.Drawing.Point(251, 53);
            this.TLayCol.Name = "TLayCol";
            this.TLayCol.Size = new System.Drawing.Size(121, 21);
            this.TLayCol.TabIndex = 1;
            this.TLayCol.SelectedIndexChanged += new System.EventHandler(this.TLayCol_SelectedIndexChanged);
            // 
            // lbllinewidth15
            // 
            this.lbllinewidth15.AutoSize = true;
            this.lbllinewidth15.Location = new System.Drawing.Point(16, 192);
            this.lbllinewidth15.Name = "lbllinewidth15";
            this.lbllinewidth15.Size = new System.Drawing.Size(151, 13);
            this.lbllinewidth15.TabIndex = 0;
            this.lbllinewidth15.Text = "Avloppsystem 1 - Rörets bredd";
            // 
            // lbllinetyp15
            // 
            this.lbllinetyp15.AutoSize = true;
            this.lbllinetyp15.Location = new System.Drawing.Point(16, 138);
            this.lbllinetyp15.Name = "lbllinetyp15";
            this.lbllinetyp15.Size = new System.Drawing.Size(156, 13);
            this.lbllinetyp15.TabIndex = 0;
            this.lbllinetyp15.Text = "Avloppsystem 1 - Rörets linjetyp";
            // 
            // lbllagelinetyp15
            // 
            this.lbllagelinetyp15.AutoSize = true;
            this.lbllagelinetyp15.Location = new System.Drawing.Point(16, 111);
            this.lbllagelinetyp15.Name = "lbllagelinetyp15";
            this.lbllagelinetyp15.Size = new System.Drawing.Size(166, 13);
            this.lbllagelinetyp15.TabIndex = 0;
            this.lbllagelinetyp15.Text = "Avloppsystem 1 - Lagerets linjetyp";
            // 
            // lbllinecolor15
            // 
            this.lbllinecolor15.AutoSize = true;
            this.lbllinecolor15.Location = new System.Drawing.Point(16, 84);
            this.lbllinecolor15.Name = "lbllinecolor15";
            this.lbllinecolor15.Size = new System.Drawing.Size(125, 13);
            this.lbllinecolor15.TabIndex = 0;
            this.lbllinecolor15.Text = "Avloppsystem 1 - Rörfärg";
            // 
            // lblstock15
            // 
            this.lblstock15.AutoSize = true;
            this.lblstock15.Location = new System.Drawing.Point(16, 57);
            this.lblstock15.Name = "lblstock15";
            this.lblstock15.Size = new System.Drawing.Size(135, 13);
            this.lblstock15.TabIndex = 0;
            this.lblstock15.Text = "Avloppsystem 1 - Lagerfärg";
            // 
            // lblname15
            // 
            this.lblname15.AutoSize = true;
            this.lblname15.Location = new System.Drawing.Point(16, 30);
            this.lblname15.Name = "lblname15";
            this.lblname15.Size = new System.Drawing.Size(118, 13);
            this.lblname15.TabIndex = 0;
            this.lblname15.Text = "Avloppsystem 1 - Namn";
            // 
            // SystemSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxbrand);
            this.Name = "SystemSettings";
            this.Size = new System.Drawing.Size(397, 299);
            this.groupBoxbrand.ResumeLayout(false);
            this.groupBoxbrand.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion
		public System.Windows.Forms.GroupBox groupBoxbrand;
		public System.Windows.Forms.Label lbllinewidth15;
		public System.Windows.Forms.Label lbllinetyp15;
		public System.Windows.Forms.Label lbllagelinetyp15;
		public System.Windows.Forms.Label lbllinecolor15;
		public System.Windows.Forms.Label lblstock15;
		public System.Windows.Forms.Label lblname15;
		public System.Windows.Forms.TextBox TSysName;
		public System.Windows.Forms.ComboBox TSysLTW;
		public System.Windows.Forms.ComboBox TSysLT;
		public System.Windows.Forms.ComboBox TLayLT;
		public AcColorComboBox TSysCol;
		public AcColorComboBox TLayCol;
		public System.Windows.Forms.ComboBox TSysLTR;
		public System.Windows.Forms.Label lbllinetyp16;
		public AcColorComboBox TLayColD;
		public System.Windows.Forms.Label lbllayerdetail2;
		public AcColorComboBox TLayDetD;
		public System.Windows.Forms.Label lbllayerdetail1;
	}
}
