/*
 * Builds a fixed-size panel titled Säkerhet: one group box holding sixteen text boxes, each beside a
 * Swedish label on the same row and tagged "layer", one for each layer code of chapter 644. Each box
 * is named after its settings key with the dash as an underscore (T_64420 for T-64420), which is how
 * the main form reads and stores its value. The panel reads and stores no values itself.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeVik
{
    /// <summary>
    /// The main form reads sakerhet1.Controls[0].Controls, so the group box must stay this
    /// control's first child or none of these layer values are captured.
    /// </summary>
    public class Sakerhet : UserControl
    {
        TextBox T_64420;
        TextBox T_64421;
        TextBox T_64422;
        TextBox T_64423;
        TextBox T_64424;
        TextBox T_64451;
        TextBox T_64452;
        TextBox T_64480;
        TextBox T_64481;
        TextBox T_64482;
        TextBox T_64483;
        TextBox T_64484;
        TextBox T_64485;
        TextBox T_64486;
        TextBox T_64487;
        /// <summary>
        /// The letter suffix does not change where an empty value is shown: T-64400V becomes
        /// T_64400V, which starts with T_644, so the main form opens the Säkerhet chapter.
        /// </summary>
        TextBox T_64400V;
        GroupBox groupBox14;
        Label label1;
        Label label2;
        Label label3;
        Label label4;
        Label label5;
        Label label6;
        Label label7;
        Label label8;
        Label label9;
        Label label10;
        Label label11;
        Label label12;
        Label label13;
        Label label14;
        Label label15;
        Label label16;
        /// <summary>
        /// Nothing here assigns it, so it stays null and Dispose goes straight to the base call.
        /// </summary>
        private IContainer components = null;

        public Sakerhet()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            // The base call disposes the group box and the boxes and labels inside it, since they
            // are child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// One row per layer code, 25 pixels apart from y 24, with the tab order following the
        /// rows from top to bottom.
        /// </summary>
        private void InitializeComponent()
        {
            T_64420 = new TextBox();
            T_64421 = new TextBox();
            T_64422 = new TextBox();
            T_64423 = new TextBox();
            T_64424 = new TextBox();
            T_64451 = new TextBox();
            T_64452 = new TextBox();
            T_64480 = new TextBox();
            T_64481 = new TextBox();
            T_64482 = new TextBox();
            T_64483 = new TextBox();
            T_64484 = new TextBox();
            T_64485 = new TextBox();
            T_64486 = new TextBox();
            T_64487 = new TextBox();
            T_64400V = new TextBox();
            groupBox14 = new GroupBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            label9 = new Label();
            label10 = new Label();
            label11 = new Label();
            label12 = new Label();
            label13 = new Label();
            label14 = new Label();
            label15 = new Label();
            label16 = new Label();
            groupBox14.SuspendLayout();
            this.SuspendLayout();

            T_64420.Location = new Point(365, 24);
            T_64420.Name = "T_64420";
            T_64420.Size = new Size(100, 20);
            T_64420.TabIndex = 0;
            T_64420.Tag = "layer";

            label1.AutoSize = true;
            label1.Location = new Point(6, 24);
            label1.Name = "label1";
            label1.TabIndex = 16;
            label1.Text = "Centralutrustning Säkerhet - Lagernamn:";

            T_64421.Location = new Point(365, 49);
            T_64421.Name = "T_64421";
            T_64421.Size = new Size(100, 20);
            T_64421.TabIndex = 1;
            T_64421.Tag = "layer";

            label2.AutoSize = true;
            label2.Location = new Point(6, 49);
            label2.Name = "label2";
            label2.TabIndex = 17;
            label2.Text = "Kopplingsutrustningar (V1.1) - Lagernamn:";

            T_64422.Location = new Point(365, 74);
            T_64422.Name = "T_64422";
            T_64422.Size = new Size(100, 20);
            T_64422.TabIndex = 2;
            T_64422.Tag = "layer";

            label3.AutoSize = true;
            label3.Location = new Point(6, 74);
            label3.Name = "label3";
            label3.TabIndex = 18;
            label3.Text = "Reläer och reläskydd (V2.1, V2.2) - Lagernamn:";

            T_64423.Location = new Point(365, 99);
            T_64423.Name = "T_64423";
            T_64423.Size = new Size(100, 20);
            T_64423.TabIndex = 3;
            T_64423.Tag = "layer";

            label4.AutoSize = true;
            label4.Location = new Point(6, 99);
            label4.Name = "label4";
            label4.TabIndex = 19;
            label4.Text = "Säkringar, jordfelsbrytare m m (V2.3) - Lagernamn:";

            T_64424.Location = new Point(365, 124);
            T_64424.Name = "T_64424";
            T_64424.Size = new Size(100, 20);
            T_64424.TabIndex = 4;
            T_64424.Tag = "layer";

            label5.AutoSize = true;
            label5.Location = new Point(6, 124);
            label5.Name = "label5";
            label5.TabIndex = 20;
            label5.Text = "Överspännings-, övervakningsskydd (V2.4, V2.6) - Lagernamn:";

            T_64451.Location = new Point(365, 149);
            T_64451.Name = "T_64451";
            T_64451.Size = new Size(100, 20);
            T_64451.TabIndex = 5;
            T_64451.Tag = "layer";

            label6.AutoSize = true;
            label6.Location = new Point(6, 149);
            label6.Name = "label6";
            label6.TabIndex = 21;
            label6.Text = "Ledningar, kablar (J4) - Lagernamn:";

            T_64452.Location = new Point(365, 174);
            T_64452.Name = "T_64452";
            T_64452.Size = new Size(100, 20);
            T_64452.TabIndex = 6;
            T_64452.Tag = "layer";

            label7.AutoSize = true;
            label7.Location = new Point(6, 174);
            label7.Name = "label7";
            label7.TabIndex = 22;
            label7.Text = "Kopplingsdon, förbindningsdon (J5.3-5) - Lagernamn:";

            T_64480.Location = new Point(365, 199);
            T_64480.Name = "T_64480";
            T_64480.Size = new Size(100, 20);
            T_64480.TabIndex = 7;
            T_64480.Tag = "layer";

            label8.AutoSize = true;
            label8.Location = new Point(6, 199);
            label8.Name = "label8";
            label8.TabIndex = 23;
            label8.Text = "Apparater i säkerhetsanläggn (V7) - Lagernamn:";

            T_64481.Location = new Point(365, 224);
            T_64481.Name = "T_64481";
            T_64481.Size = new Size(100, 20);
            T_64481.TabIndex = 8;
            T_64481.Tag = "layer";

            label9.AutoSize = true;
            label9.Location = new Point(6, 224);
            label9.Name = "label9";
            label9.TabIndex = 24;
            label9.Text = "Apparater i signalanläggn (V7.1) - Lagernamn:";

            T_64482.Location = new Point(365, 249);
            T_64482.Name = "T_64482";
            T_64482.Size = new Size(100, 20);
            T_64482.TabIndex = 9;
            T_64482.Tag = "layer";

            label10.AutoSize = true;
            label10.Location = new Point(6, 249);
            label10.Name = "label10";
            label10.TabIndex = 25;
            label10.Text = "Apparater i kontrollanläggn (V7.2) - Lagernamn:";

            T_64483.Location = new Point(365, 274);
            T_64483.Name = "T_64483";
            T_64483.Size = new Size(100, 20);
            T_64483.TabIndex = 10;
            T_64483.Tag = "layer";

            label11.AutoSize = true;
            label11.Location = new Point(6, 274);
            label11.Name = "label11";
            label11.TabIndex = 26;
            label11.Text = "Apparater i telefonanläggn (V7.3) - Lagernamn:";

            T_64484.Location = new Point(365, 299);
            T_64484.Name = "T_64484";
            T_64484.Size = new Size(100, 20);
            T_64484.TabIndex = 11;
            T_64484.Tag = "layer";

            label12.AutoSize = true;
            label12.Location = new Point(6, 299);
            label12.Name = "label12";
            label12.TabIndex = 27;
            label12.Text = "Apparater i ljud- och bildöverföring (V7.4) - Lagernamn:";

            T_64485.Location = new Point(365, 324);
            T_64485.Name = "T_64485";
            T_64485.Size = new Size(100, 20);
            T_64485.TabIndex = 12;
            T_64485.Tag = "layer";

            label13.AutoSize = true;
            label13.Location = new Point(6, 324);
            label13.Name = "label13";
            label13.TabIndex = 28;
            label13.Text = "Apparater i larmanläggn (V7.6) - Lagernamn:";

            T_64486.Location = new Point(365, 349);
            T_64486.Name = "T_64486";
            T_64486.Size = new Size(100, 20);
            T_64486.TabIndex = 13;
            T_64486.Tag = "layer";

            label14.AutoSize = true;
            label14.Location = new Point(6, 349);
            label14.Name = "label14";
            label14.TabIndex = 29;
            label14.Text = "Kommunikationsenheter i datorsystem (V8.3) - Lagernamn:";

            T_64487.Location = new Point(365, 374);
            T_64487.Name = "T_64487";
            T_64487.Size = new Size(100, 20);
            T_64487.TabIndex = 14;
            T_64487.Tag = "layer";

            label15.AutoSize = true;
            label15.Location = new Point(6, 374);
            label15.Name = "label15";
            label15.TabIndex = 30;
            label15.Text = "Övervakningsapparater (U5) - Lagernamn:";

            T_64400V.Location = new Point(365, 399);
            T_64400V.Name = "T_64400V";
            T_64400V.Size = new Size(100, 20);
            T_64400V.TabIndex = 15;
            T_64400V.Tag = "layer";

            label16.AutoSize = true;
            label16.Location = new Point(6, 399);
            label16.Name = "label16";
            label16.TabIndex = 31;
            label16.Text = "Text för säkerhet - Lagernamn:";

            groupBox14.Controls.Add(T_64420);
            groupBox14.Controls.Add(T_64421);
            groupBox14.Controls.Add(T_64422);
            groupBox14.Controls.Add(T_64423);
            groupBox14.Controls.Add(T_64424);
            groupBox14.Controls.Add(T_64451);
            groupBox14.Controls.Add(T_64452);
            groupBox14.Controls.Add(T_64480);
            groupBox14.Controls.Add(T_64481);
            groupBox14.Controls.Add(T_64482);
            groupBox14.Controls.Add(T_64483);
            groupBox14.Controls.Add(T_64484);
            groupBox14.Controls.Add(T_64485);
            groupBox14.Controls.Add(T_64486);
            groupBox14.Controls.Add(T_64487);
            groupBox14.Controls.Add(T_64400V);
            groupBox14.Controls.Add(label1);
            groupBox14.Controls.Add(label2);
            groupBox14.Controls.Add(label3);
            groupBox14.Controls.Add(label4);
            groupBox14.Controls.Add(label5);
            groupBox14.Controls.Add(label6);
            groupBox14.Controls.Add(label7);
            groupBox14.Controls.Add(label8);
            groupBox14.Controls.Add(label9);
            groupBox14.Controls.Add(label10);
            groupBox14.Controls.Add(label11);
            groupBox14.Controls.Add(label12);
            groupBox14.Controls.Add(label13);
            groupBox14.Controls.Add(label14);
            groupBox14.Controls.Add(label15);
            groupBox14.Controls.Add(label16);
            groupBox14.Location = new Point(10, 10);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new Size(484, 433);
            groupBox14.TabIndex = 0;
            groupBox14.TabStop = false;
            groupBox14.Text = "Säkerhet";

            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(groupBox14);
            this.Name = "Sakerhet";
            this.Size = new Size(506, 446);
            groupBox14.ResumeLayout(false);
            groupBox14.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
