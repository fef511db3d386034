using System.Windows.Forms;
namespace ValbeVik
{
    public class FSchema : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FSchema()
        {
            InitializeComponent();
        }

        private void TFLayCol_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (GblVal.TKOPPLAChecked)
            {
                ComboBox source = (ComboBox)sender;
                Control[] found = this.Controls.Find(source.Name.Replace("LayCol", "LayColD"), true);
                if (found.Length != 0)
                {
                    ComboBox target = (ComboBox)found[0];
                    target.SelectedIndex = source.SelectedIndex;
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.TFLSysName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TFTEXTSTYLE = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TFLayColD = new AcColorComboBox();
            this.TFTEXTHOJD = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.lbllayerdetail2 = new System.Windows.Forms.Label();
            this.TFLayDetD = new AcColorComboBox();
            this.lbllayerdetail1 = new System.Windows.Forms.Label();
            this.TFSysLT1 = new System.Windows.Forms.ComboBox();
            this.lbllinetyp16 = new System.Windows.Forms.Label();
            this.TFSysName = new System.Windows.Forms.TextBox();
            this.TFSysLT = new System.Windows.Forms.ComboBox();
            this.TFLayLT = new System.Windows.Forms.ComboBox();
            this.TFSysCol = new AcColorComboBox();
            this.TFLayCol = new AcColorComboBox();
            this.lbllinetyp15 = new System.Windows.Forms.Label();
            this.lbllagelinetyp15 = new System.Windows.Forms.Label();
            this.lbllinecolor15 = new System.Windows.Forms.Label();
            this.lblstock15 = new System.Windows.Forms.Label();
            this.lblname15 = new System.Windows.Forms.Label();
            this.groupBox14.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.TFLSysName);
            this.groupBox14.Controls.Add(this.label1);
            this.groupBox14.Controls.Add(this.TFTEXTSTYLE);
            this.groupBox14.Controls.Add(this.label2);
            this.groupBox14.Controls.Add(this.TFLayColD);
            this.groupBox14.Controls.Add(this.TFTEXTHOJD);
            this.groupBox14.Controls.Add(this.label35);
            this.groupBox14.Controls.Add(this.lbllayerdetail2);
            this.groupBox14.Controls.Add(this.TFLayDetD);
            this.groupBox14.Controls.Add(this.lbllayerdetail1);
            this.groupBox14.Controls.Add(this.TFSysLT1);
            this.groupBox14.Controls.Add(this.lbllinetyp16);
            this.groupBox14.Controls.Add(this.TFSysName);
            this.groupBox14.Controls.Add(this.TFSysLT);
            this.groupBox14.Controls.Add(this.TFLayLT);
            this.groupBox14.Controls.Add(this.TFSysCol);
            this.groupBox14.Controls.Add(this.TFLayCol);
            this.groupBox14.Controls.Add(this.lbllinetyp15);
            this.groupBox14.Controls.Add(this.lbllagelinetyp15);
            this.groupBox14.Controls.Add(this.lbllinecolor15);
            this.groupBox14.Controls.Add(this.lblstock15);
            this.groupBox14.Controls.Add(this.lblname15);
            this.groupBox14.Location = new System.Drawing.Point(10, 9);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(393, 345);
            this.groupBox14.TabIndex = 8;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Förbindningsschema";
            // 
            // TFLSysName
            // 
            this.TFLSysName.Location = new System.Drawing.Point(259, 22);
            this.TFLSysName.Name = "TFLSysName";
            this.TFLSysName.Size = new System.Drawing.Size(121, 20);
            this.TFLSysName.TabIndex = 0;
            this.TFLSysName.Tag = "name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(151, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "Ledningar, kablar - Lagernamn";
            // 
            // TFTEXTSTYLE
            // 
            this.TFTEXTSTYLE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TFTEXTSTYLE.FormattingEnabled = true;
            this.TFTEXTSTYLE.Location = new System.Drawing.Point(259, 295);
            this.TFTEXTSTYLE.Name = "TFTEXTSTYLE";
            this.TFTEXTSTYLE.Size = new System.Drawing.Size(121, 21);
            this.TFTEXTSTYLE.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 299);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Förbindningsschema - Textstil";
            // 
            // TFLayColD
            // 
            this.TFLayColD.ColorIndex = ((short)(0));
            this.TFLayColD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.TFLayColD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TFLayColD.FormattingEnabled = true;
            this.TFLayColD.Location = new System.Drawing.Point(259, 239);
            this.TFLayColD.Name = "TFLayColD";
            this.TFLayColD.Size = new System.Drawing.Size(121, 21);
            this.TFLayColD.TabIndex = 8;
            // 
            // TFTEXTHOJD
            // 
            this.TFTEXTHOJD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TFTEXTHOJD.FormattingEnabled = true;
            this.TFTEXTHOJD.Items.AddRange(new object[] {
            "Texthöjd 1,8 mm",
            "Texthöjd 2,5 mm",
            "Texthöjd 3,0 mm",
            "Texthöjd 3,5 mm",
            "Texthöjd 5,0 mm",
            "Texthöjd 7,0 mm",
            "Texthöjd 10,0 mm"});
            this.TFTEXTHOJD.Location = new System.Drawing.Point(259, 267);
            this.TFTEXTHOJD.Name = "TFTEXTHOJD";
            this.TFTEXTHOJD.Size = new System.Drawing.Size(121, 21);
            this.TFTEXTHOJD.TabIndex = 9;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(11, 271);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(178, 13);
            this.label35.TabIndex = 2;
            this.label35.Text = "Förbindningsschema - Ange texthöjd";
            // 
            // lbllayerdetail2
            // 
            this.lbllayerdetail2.AutoSize = true;
            this.lbllayerdetail2.Location = new System.Drawing.Point(11, 243);
            this.lbllayerdetail2.Name = "lbllayerdetail2";
            this.lbllayerdetail2.Size = new System.Drawing.Size(210, 13);
            this.lbllayerdetail2.TabIndex = 28;
            this.lbllayerdetail2.Text = "Förbindningsschema - Lagerfärg på detaljer";
            // 
            // TFLayDetD
            // 
            this.TFLayDetD.ColorIndex = ((short)(0));
            this.TFLayDetD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.TFLayDetD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TFLayDetD.FormattingEnabled = true;
            this.TFLayDetD.Location = new System.Drawing.Point(259, 212);
            this.TFLayDetD.Name = "TFLayDetD";
            this.TFLayDetD.Size = new System.Drawing.Size(121, 21);
            this.TFLayDetD.TabIndex = 7;
            // 
            // lbllayerdetail1
            // 
            this.lbllayerdetail1.AutoSize = true;
            this.lbllayerdetail1.Location = new System.Drawing.Point(11, 216);
            this.lbllayerdetail1.Name = "lbllayerdetail1";
            this.lbllayerdetail1.Size = new System.Drawing.Size(186, 13);
            this.lbllayerdetail1.TabIndex = 26;
            this.lbllayerdetail1.Text = "Förbindningsschema - Färg på detaljer";
            // 
            // TFSysLT1
            // 
            this.TFSysLT1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TFSysLT1.FormattingEnabled = true;
            this.TFSysLT1.Items.AddRange(new object[] {
            "ByLayer",
            "ByBlock",
            "Continuous",
            "Dashed_4",
            "Dashed_KB"});
            this.TFSysLT1.Location = new System.Drawing.Point(259, 184);
            this.TFSysLT1.Name = "TFSysLT1";
            this.TFSysLT1.Size = new System.Drawing.Size(121, 21);
            this.TFSysLT1.TabIndex = 6;
            this.TFSysLT1.Tag = "linetype";
            // 
            // lbllinetyp16
            // 
            this.lbllinetyp16.AutoSize = true;
            this.lbllinetyp16.Location = new System.Drawing.Point(10, 188);
            this.lbllinetyp16.Name = "lbllinetyp16";
            this.lbllinetyp16.Size = new System.Drawing.Size(177, 13);
            this.lbllinetyp16.TabIndex = 24;
            this.lbllinetyp16.Text = "Förbindningsschema - Streckad linje";
            // 
            // TFSysName
            // 
            this.TFSysName.Location = new System.Drawing.Point(259, 49);
            this.TFSysName.Name = "TFSysName";
            this.TFSysName.Size = new System.Drawing.Size(121, 20);
            this.TFSysName.TabIndex = 1;
            this.TFSysName.Tag = "name";
            // 
            // TFSysLT
            // 
            this.TFSysLT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TFSysLT.FormattingEnabled = true;
            this.TFSysLT.Items.AddRange(new object[] {
            "ByLayer",
            "ByBlock",
            "Continuous",
            "Dashed_4",
            "Dashed_KB"});
            this.TFSysLT.Location = new System.Drawing.Point(259, 157);
            this.TFSysLT.Name = "TFSysLT";
            this.TFSysLT.Size = new System.Drawing.Size(121, 21);
            this.TFSysLT.TabIndex = 5;
            this.TFSysLT.Tag = "linetype";
            // 
            // TFLayLT
            // 
            this.TFLayLT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TFLayLT.FormattingEnabled = true;
            this.TFLayLT.Items.AddRange(new object[] {
            "Continuous",
            "Dashed_4",
            "Dashed_KB"});
            this.TFLayLT.Location = new System.Drawing.Point(259, 130);
            this.TFLayLT.Name = "TFLayLT";
            this.TFLayLT.Size = new System.Drawing.Size(121, 21);
            this.TFLayLT.TabIndex = 4;
            this.TFLayLT.Tag = "linetype";
            // 
            // TFSysCol
            // 
            this.TFSysCol.ColorIndex = ((short)(0));
            this.TFSysCol.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.TFSysCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TFSysCol.FormattingEnabled = true;
            this.TFSysCol.Location = new System.Drawing.Point(259, 103);
            this.TFSysCol.Name = "TFSysCol";
            this.TFSysCol.Size = new System.Drawing.Size(121, 21);
            this.TFSysCol.TabIndex = 3;
            // 
            // TFLayCol
            // 
            this.TFLayCol.ColorIndex = ((short)(0));
            this.TFLayCol.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.TFLayCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TFLayCol.FormattingEnabled = true;
            this.TFLayCol.Location = new System.Drawing.Point(259, 76);
            this.TFLayCol.Name = "TFLayCol";
            this.TFLayCol.Size = new System.Drawing.Size(121, 21);
            this.TFLayCol.TabIndex = 2;
            this.TFLayCol.SelectedIndexChanged += new System.EventHandler(this.TFLayCol_SelectedIndexChanged);
            // 
            // lbllinetyp15
            // 
            this.lbllinetyp15.AutoSize = true;
            this.lbllinetyp15.Location = new System.Drawing.Point(11, 161);
            this.lbllinetyp15.Name = "lbllinetyp15";
            this.lbllinetyp15.Size = new System.Drawing.Size(181, 13);
            this.lbllinetyp15.TabIndex = 15;
            this.lbllinetyp15.Text = "Förbindningsschema - Linjens linjetyp";
            // 
            // lbllagelinetyp15
            // 
            this.lbllagelinetyp15.AutoSize = true;
            this.lbllagelinetyp15.Location = new System.Drawing.Point(11, 134);
            this.lbllagelinetyp15.Name = "lbllagelinetyp15";
            this.lbllagelinetyp15.Size = new System.Drawing.Size(189, 13);
            this.lbllagelinetyp15.TabIndex = 14;
            this.lbllagelinetyp15.Text = "Förbindningsschema - Lagerets linjetyp";
            // 
            // lbllinecolor15
            // 
            this.lbllinecolor15.AutoSize = true;
            this.lbllinecolor15.Location = new System.Drawing.Point(11, 107);
            this.lbllinecolor15.Name = "lbllinecolor15";
            this.lbllinecolor15.Size = new System.Drawing.Size(153, 13);
            this.lbllinecolor15.TabIndex = 13;
            this.lbllinecolor15.Text = "Förbindningsschema - Linjefärg";
            // 
            // lblstock15
            // 
            this.lblstock15.AutoSize = true;
            this.lblstock15.Location = new System.Drawing.Point(11, 80);
            this.lblstock15.Name = "lblstock15";
            this.lblstock15.Size = new System.Drawing.Size(158, 13);
            this.lblstock15.TabIndex = 17;
            this.lblstock15.Text = "Förbindningsschema - Lagerfärg";
            // 
            // lblname15
            // 
            this.lblname15.AutoSize = true;
            this.lblname15.Location = new System.Drawing.Point(11, 53);
            this.lblname15.Name = "lblname15";
            this.lblname15.Size = new System.Drawing.Size(112, 13);
            this.lblname15.TabIndex = 12;
            this.lblname15.Text = "Symboler - Lagernamn";
            // 
            // FSchema
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox14);
            this.Name = "FSchema";
            this.Size = new System.Drawing.Size(415, 369);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox14;
        public AcColorComboBox TFLayColD;
        public Label lbllayerdetail2;
        public AcColorComboBox TFLayDetD;
        public Label lbllayerdetail1;
        public System.Windows.Forms.ComboBox TFSysLT1;
        public Label lbllinetyp16;
        public System.Windows.Forms.TextBox TFSysName;
        public System.Windows.Forms.ComboBox TFSysLT;
        public System.Windows.Forms.ComboBox TFLayLT;
        public AcColorComboBox TFSysCol;
        public AcColorComboBox TFLayCol;
        public Label lbllinetyp15;
        public Label lbllagelinetyp15;
        public Label lbllinecolor15;
        public Label lblstock15;
        public Label lblname15;
        public ComboBox TFTEXTSTYLE;
        private Label label2;
        public ComboBox TFTEXTHOJD;
        private Label label35;
        public TextBox TFLSysName;
        public Label label1;
    }
}
