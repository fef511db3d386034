/*
 * Builds a panel in one group box, with text-height and text-style drop-downs exposed as public
 * fields and two colour pickers kept private.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeVik
{
    public class TELEText : UserControl
    {
        public GroupBox grouptext;

        AcColorComboBox TCOLTXTL;
        AcColorComboBox TCOLTXT;
        Label label1;
        Label label2;
        Label label35;
        Label label52;
        private IContainer components = null;

        public TELEText()
        {
            InitializeComponent();
        }
        public ComboBox TTEXTSTYLE;
        public ComboBox TTEXTHOJD;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The height list holds seven fixed entries, but the style list starts empty, so its items
        /// must be filled from outside before a choice can be made.
        /// </summary>
        private void InitializeComponent()
        {
            grouptext = new GroupBox();
            TCOLTXTL = new AcColorComboBox();
            TCOLTXT = new AcColorComboBox();
            label1 = new Label();
            TTEXTSTYLE = new ComboBox();
            label52 = new Label();
            label2 = new Label();
            TTEXTHOJD = new ComboBox();
            label35 = new Label();
            grouptext.SuspendLayout();
            this.SuspendLayout();

            grouptext.Controls.Add(TCOLTXTL);
            grouptext.Controls.Add(TCOLTXT);
            grouptext.Controls.Add(label1);
            grouptext.Controls.Add(TTEXTSTYLE);
            grouptext.Controls.Add(label52);
            grouptext.Controls.Add(label2);
            grouptext.Controls.Add(TTEXTHOJD);
            grouptext.Controls.Add(label35);
            grouptext.Location = new Point(9, 3);
            grouptext.Name = "grouptext";
            grouptext.Size = new Size(381, 160);
            grouptext.TabIndex = 10;
            grouptext.TabStop = false;

            TCOLTXTL.ColorIndex = 0;
            TCOLTXTL.DrawMode = DrawMode.OwnerDrawFixed;
            TCOLTXTL.DropDownStyle = ComboBoxStyle.DropDownList;
            TCOLTXTL.FormattingEnabled = true;
            TCOLTXTL.Location = new Point(223, 120);
            TCOLTXTL.Name = "TCOLTXTL";
            TCOLTXTL.Size = new Size(121, 21);
            TCOLTXTL.TabIndex = 3;

            TCOLTXT.ColorIndex = 0;
            TCOLTXT.DrawMode = DrawMode.OwnerDrawFixed;
            TCOLTXT.DropDownStyle = ComboBoxStyle.DropDownList;
            TCOLTXT.FormattingEnabled = true;
            TCOLTXT.Location = new Point(223, 87);
            TCOLTXT.Name = "TCOLTXT";
            TCOLTXT.Size = new Size(121, 21);
            TCOLTXT.TabIndex = 2;

            label1.AutoSize = true;
            label1.Location = new Point(6, 124);
            label1.Name = "label1";
            label1.Size = new Size(161, 13);
            label1.TabIndex = 4;
            label1.Text = "Färg för text och hänvisningslinje";

            TTEXTSTYLE.DropDownStyle = ComboBoxStyle.DropDownList;
            TTEXTSTYLE.FormattingEnabled = true;
            TTEXTSTYLE.Location = new Point(223, 54);
            TTEXTSTYLE.Name = "TTEXTSTYLE";
            TTEXTSTYLE.Size = new Size(121, 21);
            TTEXTSTYLE.TabIndex = 1;

            label52.AutoSize = true;
            label52.Location = new Point(6, 91);
            label52.Name = "label52";
            label52.Size = new Size(46, 13);
            label52.TabIndex = 2;
            label52.Text = "Textfärg";

            label2.AutoSize = true;
            label2.Location = new Point(6, 58);
            label2.Name = "label2";
            label2.Size = new Size(40, 13);
            label2.TabIndex = 2;
            label2.Text = "Textstil";

            TTEXTHOJD.DropDownStyle = ComboBoxStyle.DropDownList;
            TTEXTHOJD.FormattingEnabled = true;
            TTEXTHOJD.Items.AddRange(new object[] {
                "Texthöjd 1,8 mm",
                "Texthöjd 2,5 mm",
                "Texthöjd 3,0 mm",
                "Texthöjd 3,5 mm",
                "Texthöjd 5,0 mm",
                "Texthöjd 7,0 mm",
                "Texthöjd 10,0 mm"});
            TTEXTHOJD.Location = new Point(223, 21);
            TTEXTHOJD.Name = "TTEXTHOJD";
            TTEXTHOJD.Size = new Size(121, 21);
            TTEXTHOJD.TabIndex = 0;

            label35.AutoSize = true;
            label35.Location = new Point(6, 25);
            label35.Name = "label35";
            label35.Size = new Size(72, 13);
            label35.TabIndex = 2;
            label35.Text = "Ange texthöjd";

            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(grouptext);
            this.Name = "TELEText";
            this.Size = new Size(412, 174);
            grouptext.ResumeLayout(false);
            grouptext.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
