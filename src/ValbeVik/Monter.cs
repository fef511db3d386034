/*
 * Builds a fixed panel titled Monteringsplan for the mounting plan's settings (the TM keys): the
 * layer name, the layer and line colours, the three line types, the colours of details, and the
 * text height and style. Each control is named after the settings key it shows. The main form
 * fills the line-type and text-style lists from the CAD program and reads and stores the values;
 * the panel itself only copies the layer colour to the detail colour while TKOPPLA is checked.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeVik
{
    /// <summary>
    /// Only the three line-type lists and the text-style list are public, so the main form can fill
    /// them; the other controls are private and reachable only through the control tree by name.
    /// </summary>
    public class Monter : UserControl
    {
        GroupBox groupBox14;
        TextBox TMSysName;
        /// <summary>
        /// The four AcColorComboBox pickers are owner-drawn and limited to their list;
        /// InitializeComponent adds no items to them.
        /// </summary>
        AcColorComboBox TMLayCol;
        AcColorComboBox TMSysCol;
        public ComboBox TMLayLT;
        public ComboBox TMSysLT;
        public ComboBox TMSysLT1;
        AcColorComboBox TMLayDetD;
        /// <summary>
        /// Target of the copy in TMLayCol_SelectedIndexChanged; no handler is attached to its own
        /// change event.
        /// </summary>
        AcColorComboBox TMLayColD;
        /// <summary>
        /// Holds seven fixed heights from 1,8 to 10,0 mm, and nothing is selected until
        /// SelectedIndex is set, so it starts at -1.
        /// </summary>
        ComboBox TMTEXTHOJD;
        public ComboBox TMTEXTSTYLE;
        Label lblname;
        Label lblstock;
        Label lbllinecolor;
        Label lbllagelinetyp;
        Label lbllinetyp;
        Label lbllinetyp1;
        Label lbllayerdetail1;
        Label lbllayerdetail2;
        Label label35;
        Label label2;
        private IContainer components = null;

        public Monter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// While GblVal.TKOPPLAChecked is set, the colour picked for the layer is also picked for
        /// the layer of details.
        /// </summary>
        private void TMLayCol_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The copy is by position, so it gives the same colour only while both pickers list
            // colours in the same order; picking index 3 here sets TMLayColD to index 3, and a
            // cleared pick (-1) clears it too. While unchecked, the detail colour is left as it
            // is.
            if (GblVal.TKOPPLAChecked)
                TMLayColD.SelectedIndex = TMLayCol.SelectedIndex;
        }

        protected override void Dispose(bool disposing)
        {
            // The null check is needed because components is never assigned in this class.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows 27 pixels apart from y 22, labels at x 11 and inputs at x 259, with the tab order
        /// following the rows from top to bottom.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox14 = new GroupBox();
            TMSysName = new TextBox();
            TMLayCol = new AcColorComboBox();
            TMSysCol = new AcColorComboBox();
            TMLayLT = new ComboBox();
            TMSysLT = new ComboBox();
            TMSysLT1 = new ComboBox();
            TMLayDetD = new AcColorComboBox();
            TMLayColD = new AcColorComboBox();
            TMTEXTHOJD = new ComboBox();
            TMTEXTSTYLE = new ComboBox();
            lblname = new Label();
            lblstock = new Label();
            lbllinecolor = new Label();
            lbllagelinetyp = new Label();
            lbllinetyp = new Label();
            lbllinetyp1 = new Label();
            lbllayerdetail1 = new Label();
            lbllayerdetail2 = new Label();
            label35 = new Label();
            label2 = new Label();
            groupBox14.SuspendLayout();
            this.SuspendLayout();

            TMSysName.Location = new Point(259, 22);
            TMSysName.Name = "TMSysName";
            TMSysName.Size = new Size(121, 20);
            TMSysName.TabIndex = 0;
            TMSysName.Tag = "name";

            lblname.AutoSize = true;
            lblname.Location = new Point(11, 26);
            lblname.Name = "lblname";
            lblname.TabIndex = 10;
            lblname.Text = "Monteringsplan - Lagernamn";

            TMLayCol.DrawMode = DrawMode.OwnerDrawFixed;
            TMLayCol.DropDownStyle = ComboBoxStyle.DropDownList;
            TMLayCol.Location = new Point(259, 49);
            TMLayCol.Name = "TMLayCol";
            TMLayCol.Size = new Size(121, 21);
            TMLayCol.TabIndex = 1;
            TMLayCol.SelectedIndexChanged += new System.EventHandler(TMLayCol_SelectedIndexChanged);

            lblstock.AutoSize = true;
            lblstock.Location = new Point(11, 53);
            lblstock.Name = "lblstock";
            lblstock.TabIndex = 11;
            lblstock.Text = "Monteringsplan - Lagerfärg";

            TMSysCol.DrawMode = DrawMode.OwnerDrawFixed;
            TMSysCol.DropDownStyle = ComboBoxStyle.DropDownList;
            TMSysCol.Location = new Point(259, 76);
            TMSysCol.Name = "TMSysCol";
            TMSysCol.Size = new Size(121, 21);
            TMSysCol.TabIndex = 2;

            lbllinecolor.AutoSize = true;
            lbllinecolor.Location = new Point(11, 80);
            lbllinecolor.Name = "lbllinecolor";
            lbllinecolor.TabIndex = 12;
            lbllinecolor.Text = "Monteringsplan - Linjefärg";

            TMLayLT.DropDownStyle = ComboBoxStyle.DropDownList;
            TMLayLT.Location = new Point(259, 103);
            TMLayLT.Name = "TMLayLT";
            TMLayLT.Size = new Size(121, 21);
            TMLayLT.TabIndex = 3;
            TMLayLT.Tag = "linetype";

            lbllagelinetyp.AutoSize = true;
            lbllagelinetyp.Location = new Point(11, 107);
            lbllagelinetyp.Name = "lbllagelinetyp";
            lbllagelinetyp.TabIndex = 13;
            lbllagelinetyp.Text = "Monteringsplan - Lagerets linjetyp";

            TMSysLT.DropDownStyle = ComboBoxStyle.DropDownList;
            TMSysLT.Location = new Point(259, 130);
            TMSysLT.Name = "TMSysLT";
            TMSysLT.Size = new Size(121, 21);
            TMSysLT.TabIndex = 4;
            TMSysLT.Tag = "linetype";

            lbllinetyp.AutoSize = true;
            lbllinetyp.Location = new Point(11, 134);
            lbllinetyp.Name = "lbllinetyp";
            lbllinetyp.TabIndex = 14;
            lbllinetyp.Text = "Monteringsplan - Linjens linjetyp";

            TMSysLT1.DropDownStyle = ComboBoxStyle.DropDownList;
            TMSysLT1.Location = new Point(259, 157);
            TMSysLT1.Name = "TMSysLT1";
            TMSysLT1.Size = new Size(121, 21);
            TMSysLT1.TabIndex = 5;
            TMSysLT1.Tag = "linetype";

            lbllinetyp1.AutoSize = true;
            lbllinetyp1.Location = new Point(11, 161);
            lbllinetyp1.Name = "lbllinetyp1";
            lbllinetyp1.TabIndex = 15;
            lbllinetyp1.Text = "Monteringsplan - Streckad linje";

            TMLayDetD.DrawMode = DrawMode.OwnerDrawFixed;
            TMLayDetD.DropDownStyle = ComboBoxStyle.DropDownList;
            TMLayDetD.Location = new Point(259, 184);
            TMLayDetD.Name = "TMLayDetD";
            TMLayDetD.Size = new Size(121, 21);
            TMLayDetD.TabIndex = 6;

            lbllayerdetail1.AutoSize = true;
            lbllayerdetail1.Location = new Point(11, 188);
            lbllayerdetail1.Name = "lbllayerdetail1";
            lbllayerdetail1.TabIndex = 16;
            lbllayerdetail1.Text = "Monteringsplan - Färg på detaljer";

            TMLayColD.DrawMode = DrawMode.OwnerDrawFixed;
            TMLayColD.DropDownStyle = ComboBoxStyle.DropDownList;
            TMLayColD.Location = new Point(259, 211);
            TMLayColD.Name = "TMLayColD";
            TMLayColD.Size = new Size(121, 21);
            TMLayColD.TabIndex = 7;

            lbllayerdetail2.AutoSize = true;
            lbllayerdetail2.Location = new Point(11, 215);
            lbllayerdetail2.Name = "lbllayerdetail2";
            lbllayerdetail2.TabIndex = 17;
            lbllayerdetail2.Text = "Monteringsplan - Lagerfärg på detaljer";

            TMTEXTHOJD.DropDownStyle = ComboBoxStyle.DropDownList;
            TMTEXTHOJD.Items.AddRange(new object[] {
            "Texthöjd 1,8 mm",
            "Texthöjd 2,5 mm",
            "Texthöjd 3,0 mm",
            "Texthöjd 3,5 mm",
            "Texthöjd 5,0 mm",
            "Texthöjd 7,0 mm",
            "Texthöjd 10,0 mm"});
            TMTEXTHOJD.Location = new Point(259, 238);
            TMTEXTHOJD.Name = "TMTEXTHOJD";
            TMTEXTHOJD.Size = new Size(121, 21);
            TMTEXTHOJD.TabIndex = 8;

            label35.AutoSize = true;
            label35.Location = new Point(11, 242);
            label35.Name = "label35";
            label35.TabIndex = 18;
            label35.Text = "Monteringsplan - Ange texthöjd";

            TMTEXTSTYLE.DropDownStyle = ComboBoxStyle.DropDownList;
            TMTEXTSTYLE.Location = new Point(259, 265);
            TMTEXTSTYLE.Name = "TMTEXTSTYLE";
            TMTEXTSTYLE.Size = new Size(121, 21);
            TMTEXTSTYLE.TabIndex = 9;

            label2.AutoSize = true;
            label2.Location = new Point(11, 269);
            label2.Name = "label2";
            label2.TabIndex = 19;
            label2.Text = "Monteringsplan - Textstil";

            groupBox14.Controls.Add(TMSysName);
            groupBox14.Controls.Add(TMLayCol);
            groupBox14.Controls.Add(TMSysCol);
            groupBox14.Controls.Add(TMLayLT);
            groupBox14.Controls.Add(TMSysLT);
            groupBox14.Controls.Add(TMSysLT1);
            groupBox14.Controls.Add(TMLayDetD);
            groupBox14.Controls.Add(TMLayColD);
            groupBox14.Controls.Add(TMTEXTHOJD);
            groupBox14.Controls.Add(TMTEXTSTYLE);
            groupBox14.Controls.Add(lblname);
            groupBox14.Controls.Add(lblstock);
            groupBox14.Controls.Add(lbllinecolor);
            groupBox14.Controls.Add(lbllagelinetyp);
            groupBox14.Controls.Add(lbllinetyp);
            groupBox14.Controls.Add(lbllinetyp1);
            groupBox14.Controls.Add(lbllayerdetail1);
            groupBox14.Controls.Add(lbllayerdetail2);
            groupBox14.Controls.Add(label35);
            groupBox14.Controls.Add(label2);
            groupBox14.Location = new Point(10, 9);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new Size(393, 300);
            groupBox14.TabIndex = 0;
            groupBox14.TabStop = false;
            groupBox14.Text = "Monteringsplan";

            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(groupBox14);
            this.Name = "Monter";
            this.Size = new Size(415, 320);
            groupBox14.ResumeLayout(false);
            groupBox14.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
