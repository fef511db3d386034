/*
 * Builds a fixed-size panel titled Data: one group box holding sixteen text boxes, each beside a
 * Swedish label on the same row and tagged "layer", one for each layer code of chapter 643. Each box
 * is named after its settings key with the dash as an underscore (T_64320 for T-64320), which is how
 * the main form reads and stores its value. The panel reads and stores no values itself.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeVik
{
    /// <summary>
    /// No event handlers are attached, so the panel only holds the typed text until something
    /// outside reads it; InitializeComponent runs once, in the constructor.
    /// </summary>
    public class LData : UserControl
    {
        /// <summary>
        /// At run time only the Name string set in InitializeComponent is visible, so changing a
        /// Name breaks the lookup by key, while renaming the field alone does not.
        /// </summary>
        TextBox T_64320;
        TextBox T_64321;
        TextBox T_64322;
        TextBox T_64323;
        TextBox T_64324;
        TextBox T_64351;
        TextBox T_64352;
        TextBox T_64381;
        TextBox T_64382;
        TextBox T_64383;
        TextBox T_64384;
        TextBox T_64385;
        TextBox T_64386;
        TextBox T_64387;
        TextBox T_64388;
        /// <summary>
        /// The only key with a letter suffix, still mapped by the same rule: T_64300V stands for
        /// T-64300V.
        /// </summary>
        TextBox T_64300V;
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
        /// Stays null, since InitializeComponent adds nothing to it; base.Dispose still disposes
        /// the group box and the boxes it holds.
        /// </summary>
        private IContainer components = null;

        public LData()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The null check is needed because components is never assigned in this class.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// One row per layer code, 25 pixels apart from y 24, with the tab order following the
        /// rows from top to bottom.
        /// </summary>
        private void InitializeComponent()
        {
            T_64320 = new TextBox();
            T_64321 = new TextBox();
            T_64322 = new TextBox();
            T_64323 = new TextBox();
            T_64324 = new TextBox();
            T_64351 = new TextBox();
            T_64352 = new TextBox();
            T_64381 = new TextBox();
            T_64382 = new TextBox();
            T_64383 = new TextBox();
            T_64384 = new TextBox();
            T_64385 = new TextBox();
            T_64386 = new TextBox();
            T_64387 = new TextBox();
            T_64388 = new TextBox();
            T_64300V = new TextBox();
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

            T_64320.Location = new Point(365, 24);
            T_64320.Name = "T_64320";
            T_64320.Size = new Size(100, 20);
            T_64320.TabIndex = 0;
            T_64320.Tag = "layer";

            label1.AutoSize = true;
            label1.Location = new Point(6, 24);
            label1.Name = "label1";
            label1.TabIndex = 16;
            label1.Text = "Centralutrustning Data - Lagernamn:";

            T_64321.Location = new Point(365, 49);
            T_64321.Name = "T_64321";
            T_64321.Size = new Size(100, 20);
            T_64321.TabIndex = 1;
            T_64321.Tag = "layer";

            label2.AutoSize = true;
            label2.Location = new Point(6, 49);
            label2.Name = "label2";
            label2.TabIndex = 17;
            label2.Text = "Kopplingsutrustningar (V1.1) - Lagernamn:";

            T_64322.Location = new Point(365, 74);
            T_64322.Name = "T_64322";
            T_64322.Size = new Size(100, 20);
            T_64322.TabIndex = 2;
            T_64322.Tag = "layer";

            label3.AutoSize = true;
            label3.Location = new Point(6, 74);
            label3.Name = "label3";
            label3.TabIndex = 18;
            label3.Text = "Reläer och reläskydd (V2.1, V2.2) - Lagernamn:";

            T_64323.Location = new Point(365, 99);
            T_64323.Name = "T_64323";
            T_64323.Size = new Size(100, 20);
            T_64323.TabIndex = 3;
            T_64323.Tag = "layer";

            label4.AutoSize = true;
            label4.Location = new Point(6, 99);
            label4.Name = "label4";
            label4.TabIndex = 19;
            label4.Text = "Säkringar, jordfelsbrytare m m (V2.3) - Lagernamn:";

            T_64324.Location = new Point(365, 124);
            T_64324.Name = "T_64324";
            T_64324.Size = new Size(100, 20);
            T_64324.TabIndex = 4;
            T_64324.Tag = "layer";

            label5.AutoSize = true;
            label5.Location = new Point(6, 124);
            label5.Name = "label5";
            label5.TabIndex = 20;
            label5.Text = "Överspännings-, övervakningsskydd (V2.4, V2.6) - Lagernamn:";

            T_64351.Location = new Point(365, 149);
            T_64351.Name = "T_64351";
            T_64351.Size = new Size(100, 20);
            T_64351.TabIndex = 5;
            T_64351.Tag = "layer";

            label6.AutoSize = true;
            label6.Location = new Point(6, 149);
            label6.Name = "label6";
            label6.TabIndex = 21;
            label6.Text = "Ledningar, kablar (J4) - Lagernamn:";

            T_64352.Location = new Point(365, 174);
            T_64352.Name = "T_64352";
            T_64352.Size = new Size(100, 20);
            T_64352.TabIndex = 6;
            T_64352.Tag = "layer";

            label7.AutoSize = true;
            label7.Location = new Point(6, 174);
            label7.Name = "label7";
            label7.TabIndex = 22;
            label7.Text = "Kopplingsdon, förbindningsdon (J5.3-5) - Lagernamn:";

            T_64381.Location = new Point(365, 199);
            T_64381.Name = "T_64381";
            T_64381.Size = new Size(100, 20);
            T_64381.TabIndex = 7;
            T_64381.Tag = "layer";

            label8.AutoSize = true;
            label8.Location = new Point(6, 199);
            label8.Name = "label8";
            label8.TabIndex = 23;
            label8.Text = "Apparater i signalanläggn (V7.1) - Lagernamn:";

            T_64382.Location = new Point(365, 224);
            T_64382.Name = "T_64382";
            T_64382.Size = new Size(100, 20);
            T_64382.TabIndex = 8;
            T_64382.Tag = "layer";

            label9.AutoSize = true;
            label9.Location = new Point(6, 224);
            label9.Name = "label9";
            label9.TabIndex = 24;
            label9.Text = "Apparater i kontrollanläggn (V7.2) - Lagernamn:";

            T_64383.Location = new Point(365, 249);
            T_64383.Name = "T_64383";
            T_64383.Size = new Size(100, 20);
            T_64383.TabIndex = 9;
            T_64383.Tag = "layer";

            label10.AutoSize = true;
            label10.Location = new Point(6, 249);
            label10.Name = "label10";
            label10.TabIndex = 25;
            label10.Text = "Apparater i telefonanläggn (V7.3) - Lagernamn:";

            T_64384.Location = new Point(365, 274);
            T_64384.Name = "T_64384";
            T_64384.Size = new Size(100, 20);
            T_64384.TabIndex = 10;
            T_64384.Tag = "layer";

            label11.AutoSize = true;
            label11.Location = new Point(6, 274);
            label11.Name = "label11";
            label11.TabIndex = 26;
            label11.Text = "Apparater i ljud- och bildöverföring (V7.4) - Lagernamn:";

            T_64385.Location = new Point(365, 299);
            T_64385.Name = "T_64385";
            T_64385.Size = new Size(100, 20);
            T_64385.TabIndex = 11;
            T_64385.Tag = "layer";

            label12.AutoSize = true;
            label12.Location = new Point(6, 299);
            label12.Name = "label12";
            label12.TabIndex = 27;
            label12.Text = "Apparater i larmanläggn (V7.6) - Lagernamn:";

            T_64386.Location = new Point(365, 324);
            T_64386.Name = "T_64386";
            T_64386.Size = new Size(100, 20);
            T_64386.TabIndex = 12;
            T_64386.Tag = "layer";

            label13.AutoSize = true;
            label13.Location = new Point(6, 324);
            label13.Name = "label13";
            label13.TabIndex = 28;
            label13.Text = "Kommunikationsenheter i datorsystem (V8.3) - Lagernamn:";

            T_64387.Location = new Point(365, 349);
            T_64387.Name = "T_64387";
            T_64387.Size = new Size(100, 20);
            T_64387.TabIndex = 13;
            T_64387.Tag = "layer";

            label14.AutoSize = true;
            label14.Location = new Point(6, 349);
            label14.Name = "label14";
            label14.TabIndex = 29;
            label14.Text = "Övervakningsapparater (U5) - Lagernamn:";

            T_64388.Location = new Point(365, 374);
            T_64388.Name = "T_64388";
            T_64388.Size = new Size(100, 20);
            T_64388.TabIndex = 14;
            T_64388.Tag = "layer";

            label15.AutoSize = true;
            label15.Location = new Point(6, 374);
            label15.Name = "label15";
            label15.TabIndex = 30;
            label15.Text = "Mätinstrument (U6) - Lagernamn:";

            T_64300V.Location = new Point(365, 399);
            T_64300V.Name = "T_64300V";
            T_64300V.Size = new Size(100, 20);
            T_64300V.TabIndex = 15;
            T_64300V.Tag = "layer";

            label16.AutoSize = true;
            label16.Location = new Point(6, 399);
            label16.Name = "label16";
            label16.TabIndex = 31;
            label16.Text = "Text för data - Lagernamn:";

            groupBox14.Controls.Add(T_64320);
            groupBox14.Controls.Add(T_64321);
            groupBox14.Controls.Add(T_64322);
            groupBox14.Controls.Add(T_64323);
            groupBox14.Controls.Add(T_64324);
            groupBox14.Controls.Add(T_64351);
            groupBox14.Controls.Add(T_64352);
            groupBox14.Controls.Add(T_64381);
            groupBox14.Controls.Add(T_64382);
            groupBox14.Controls.Add(T_64383);
            groupBox14.Controls.Add(T_64384);
            groupBox14.Controls.Add(T_64385);
            groupBox14.Controls.Add(T_64386);
            groupBox14.Controls.Add(T_64387);
            groupBox14.Controls.Add(T_64388);
            groupBox14.Controls.Add(T_64300V);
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
            groupBox14.Text = "Data";

            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(groupBox14);
            this.Name = "LData";
            this.Size = new Size(506, 446);
            groupBox14.ResumeLayout(false);
            groupBox14.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
