/*
 * Builds a fixed-size panel: one group box holding sixteen text boxes, each next to a label on the
 * same row and tagged "layer". The constructor builds everything through InitializeComponent. No
 * events or accessors are wired up, so the private boxes are reachable only through the control
 * tree.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeVik
{
    public class Tele : UserControl
    {
        TextBox T_64120;
        TextBox T_64121;
        TextBox T_64122;
        TextBox T_64123;
        TextBox T_64125;
        TextBox T_64151;
        TextBox T_64152;
        TextBox T_64181;
        TextBox T_64182;
        TextBox T_64183;
        TextBox T_64184;
        TextBox T_64185;
        TextBox T_64186;
        TextBox T_64187;
        TextBox T_64188;
        TextBox T_64100V;
        GroupBox groupBox14;
        Label label1;
        Label label2;
        Label label3;
        Label label58;
        Label label59;
        Label label60;
        Label label61;
        Label label62;
        Label label63;
        Label label64;
        Label label65;
        Label label66;
        Label label67;
        Label label68;
        Label label69;
        Label label70;
        private IContainer components = null;

        public Tele()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while the children are placed, so they are positioned in one
        /// pass. Tab indices 0–15 follow the rows from top (y 24) to bottom (y 399), which are
        /// spaced 25 pixels apart.
        /// </summary>
        private void InitializeComponent()
        {
            T_64120 = new TextBox();
            T_64121 = new TextBox();
            T_64122 = new TextBox();
            T_64123 = new TextBox();

            T_64125 = new TextBox();
            T_64151 = new TextBox();
            T_64152 = new TextBox();
            T_64181 = new TextBox();
            T_64182 = new TextBox();
            T_64183 = new TextBox();
            T_64184 = new TextBox();
            T_64185 = new TextBox();
            T_64186 = new TextBox();
            T_64187 = new TextBox();
            T_64188 = new TextBox();
            T_64100V = new TextBox();
            groupBox14 = new GroupBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label58 = new Label();
            label59 = new Label();
            label60 = new Label();
            label61 = new Label();
            label62 = new Label();
            label63 = new Label();
            label64 = new Label();
            label65 = new Label();
            label66 = new Label();
            label67 = new Label();
            label68 = new Label();
            label69 = new Label();
            label70 = new Label();
            groupBox14.SuspendLayout();
            this.SuspendLayout();

            T_64186.Location = new Point(365, 324);
            T_64186.Name = "T_64186";
            T_64186.Size = new Size(100, 20);
            T_64186.TabIndex = 12;
            T_64186.Tag = "layer";

            T_64123.Location = new Point(365, 99);
            T_64123.Name = "T_64123";
            T_64123.Size = new Size(100, 20);
            T_64123.TabIndex = 3;
            T_64123.Tag = "layer";

            T_64122.Location = new Point(365, 74);
            T_64122.Name = "T_64122";
            T_64122.Size = new Size(100, 20);
            T_64122.TabIndex = 2;
            T_64122.Tag = "layer";

            T_64121.Location = new Point(365, 49);
            T_64121.Name = "T_64121";
            T_64121.Size = new Size(100, 20);
            T_64121.TabIndex = 1;
            T_64121.Tag = "layer";

            T_64120.Location = new Point(365, 24);
            T_64120.Name = "T_64120";
            T_64120.Size = new Size(100, 20);
            T_64120.TabIndex = 0;
            T_64120.Tag = "layer";

            label58.AutoSize = true;
            label58.Location = new Point(7, 324);
            label58.Name = "label58";
            label58.Size = new Size(280, 13);
            label58.TabIndex = 0;
            label58.Text = "Kommunikationsenheter i datorsystem (V8.3) - Lagernamn:";

            label2.AutoSize = true;
            label2.Location = new Point(6, 374);
            label2.Name = "label2";
            label2.Size = new Size(161, 13);
            label2.TabIndex = 0;
            label2.Text = "Mätinstrument (U6) - Lagernamn:";

            label59.AutoSize = true;
            label59.Location = new Point(7, 299);
            label59.Name = "label59";
            label59.Size = new Size(214, 13);
            label59.TabIndex = 0;
            label59.Text = "Apparater i larmanläggn (V7.6) - Lagernamn:";

            label1.AutoSize = true;
            label1.Location = new Point(6, 349);
            label1.Name = "label1";
            label1.Size = new Size(206, 13);
            label1.TabIndex = 0;
            label1.Text = "Övervakningsapparater (U5) - Lagernamn:";

            label60.AutoSize = true;
            label60.Location = new Point(6, 274);
            label60.Name = "label60";
            label60.Size = new Size(263, 13);
            label60.TabIndex = 0;
            label60.Text = "Apparater i ljud- och bildöverföring (V7.4) - Lagernamn:";

            T_64185.Location = new Point(365, 299);
            T_64185.Name = "T_64185";
            T_64185.Size = new Size(100, 20);
            T_64185.TabIndex = 11;
            T_64185.Tag = "layer";

            T_64188.Location = new Point(365, 374);
            T_64188.Name = "T_64188";
            T_64188.Size = new Size(100, 20);
            T_64188.TabIndex = 14;
            T_64188.Tag = "layer";

            T_64184.Location = new Point(365, 274);
            T_64184.Name = "T_64184";
            T_64184.Size = new Size(100, 20);
            T_64184.TabIndex = 10;
            T_64184.Tag = "layer";

            T_64187.Location = new Point(365, 349);
            T_64187.Name = "T_64187";
            T_64187.Size = new Size(100, 20);
            T_64187.TabIndex = 13;
            T_64187.Tag = "layer";

            T_64183.Location = new Point(365, 249);
            T_64183.Name = "T_64183";
            T_64183.Size = new Size(100, 20);
            T_64183.TabIndex = 9;
            T_64183.Tag = "layer";

            groupBox14.Controls.Add(T_64100V);
            groupBox14.Controls.Add(label3);
            groupBox14.Controls.Add(T_64186);
            groupBox14.Controls.Add(T_64185);
            groupBox14.Controls.Add(T_64188);
            groupBox14.Controls.Add(T_64184);
            groupBox14.Controls.Add(T_64187);
            groupBox14.Controls.Add(T_64183);
            groupBox14.Controls.Add(T_64182);
            groupBox14.Controls.Add(T_64181);
            groupBox14.Controls.Add(T_64152);
            groupBox14.Controls.Add(T_64151);
            groupBox14.Controls.Add(T_64125);
            groupBox14.Controls.Add(T_64123);
            groupBox14.Controls.Add(T_64122);
            groupBox14.Controls.Add(T_64121);
            groupBox14.Controls.Add(T_64120);
            groupBox14.Controls.Add(label58);
            groupBox14.Controls.Add(label2);
            groupBox14.Controls.Add(label59);
            groupBox14.Controls.Add(label1);
            groupBox14.Controls.Add(label60);
            groupBox14.Controls.Add(label61);
            groupBox14.Controls.Add(label62);
            groupBox14.Controls.Add(label63);
            groupBox14.Controls.Add(label64);
            groupBox14.Controls.Add(label65);
            groupBox14.Controls.Add(label66);
            groupBox14.Controls.Add(label67);
            groupBox14.Controls.Add(label68);
            groupBox14.Controls.Add(label69);
            groupBox14.Controls.Add(label70);
            groupBox14.Location = new Point(10, 10);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new Size(484, 433);
            groupBox14.TabIndex = 7;
            groupBox14.TabStop = false;
            groupBox14.Text = "Tele";

            T_64100V.Location = new Point(366, 399);
            T_64100V.Name = "T_64100V";
            T_64100V.Size = new Size(100, 20);
            T_64100V.TabIndex = 15;
            T_64100V.Tag = "layer";

            label3.AutoSize = true;
            label3.Location = new Point(7, 399);
            label3.Name = "label3";
            label3.Size = new Size(128, 13);
            label3.TabIndex = 2;
            label3.Text = "Text för tele - Lagernamn:";

            T_64182.Location = new Point(365, 224);
            T_64182.Name = "T_64182";
            T_64182.Size = new Size(100, 20);
            T_64182.TabIndex = 8;
            T_64182.Tag = "layer";

            T_64181.Location = new Point(365, 199);
            T_64181.Name = "T_64181";
            T_64181.Size = new Size(100, 20);
            T_64181.TabIndex = 7;
            T_64181.Tag = "layer";

            T_64152.Location = new Point(365, 174);
            T_64152.Name = "T_64152";
            T_64152.Size = new Size(100, 20);
            T_64152.TabIndex = 6;
            T_64152.Tag = "layer";

            T_64151.Location = new Point(365, 149);
            T_64151.Name = "T_64151";
            T_64151.Size = new Size(100, 20);
            T_64151.TabIndex = 5;
            T_64151.Tag = "layer";

            T_64125.Location = new Point(365, 124);
            T_64125.Name = "T_64125";
            T_64125.Size = new Size(100, 20);
            T_64125.TabIndex = 4;
            T_64125.Tag = "layer";

            label61.AutoSize = true;
            label61.Location = new Point(6, 249);
            label61.Name = "label61";
            label61.Size = new Size(227, 13);
            label61.TabIndex = 0;
            label61.Text = "Apparater i telefonanläggn (V7.3) - Lagernamn:";

            label62.AutoSize = true;
            label62.Location = new Point(6, 224);
            label62.Name = "label62";
            label62.Size = new Size(229, 13);
            label62.TabIndex = 0;
            label62.Text = "Apparater i kontrollanläggn (V7.2) - Lagernamn:";

            label63.AutoSize = true;
            label63.Location = new Point(6, 199);
            label63.Name = "label63";
            label63.Size = new Size(222, 13);
            label63.TabIndex = 0;
            label63.Text = "Apparater i signalanläggn (V7.1) - Lagernamn:";

            label64.AutoSize = true;
            label64.Location = new Point(6, 174);
            label64.Name = "label64";
            label64.Size = new Size(255, 13);
            label64.TabIndex = 0;
            label64.Text = "Kopplingsdon, förbindningsdon (J5.3-5) - Lagernamn:";

            label65.AutoSize = true;
            label65.Location = new Point(6, 149);
            label65.Name = "label65";
            label65.Size = new Size(174, 13);
            label65.TabIndex = 0;
            label65.Text = "Ledningar, kablar (J4) - Lagernamn:";

            label66.AutoSize = true;
            label66.Location = new Point(6, 124);
            label66.Name = "label66";
            label66.Size = new Size(290, 13);
            label66.TabIndex = 0;
            label66.Text = "Centralutrustning i Allmänteleanläggningar (V7) - Lagernamn:";

            label67.AutoSize = true;
            label67.Location = new Point(6, 99);
            label67.Name = "label67";
            label67.Size = new Size(241, 13);
            label67.TabIndex = 0;
            label67.Text = "Säkringar, jordfelsbrytare m m (V2.3) - Lagernamn:";

            label68.AutoSize = true;
            label68.Location = new Point(6, 74);
            label68.Name = "label68";
            label68.Size = new Size(231, 13);
            label68.TabIndex = 0;
            label68.Text = "Reläer och reläskydd (V2.1, V2.2) - Lagernamn:";

            label69.AutoSize = true;
            label69.Location = new Point(6, 49);
            label69.Name = "label69";
            label69.Size = new Size(204, 13);
            label69.TabIndex = 0;
            label69.Text = "Kopplingsutrustningar (V1.1) - Lagernamn:";

            label70.AutoSize = true;
            label70.Location = new Point(6, 24);
            label70.Name = "label70";
            label70.Size = new Size(266, 13);
            label70.TabIndex = 0;
            label70.Text = "Centralutrustning Allmänteleanläggningar - Lagernamn: ";

            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(groupBox14);
            this.Name = "Tele";
            this.Size = new Size(506, 446);
            groupBox14.ResumeLayout(false);
            groupBox14.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
