/*
 * Builds a fixed Windows Forms panel titled Brand, where each text box beside a Swedish label
 * takes a drawing layer name for one equipment category. Every text box is tagged "layer". This
 * control reads and stores no values itself.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeVik
{
    public class Brand : UserControl
    {
        private TextBox T_64685;
        private TextBox T_64681;
        private TextBox T_64652;
        private TextBox T_64651;
        private TextBox T_64624;
        private Label label61;
        private Label label62;
        private Label label64;
        private Label label65;
        private Label label66;
        private Label label67;
        private Label label68;
        private Label label69;
        private GroupBox groupBox14;
        private TextBox T_64684;
        private TextBox T_64687;
        private TextBox T_64683;
        private TextBox T_64686;
        private TextBox T_64682;
        private TextBox T_64623;
        private TextBox T_64622;
        private TextBox T_64621;
        private TextBox T_64620;
        private Label label58;
        private Label label2;
        private Label label59;
        private Label label1;
        private Label label60;
        private Label label70;
        private TextBox T_64600V;
        private Label label3;
        /// <summary>
        /// Nothing assigns this container here, so Dispose only disposes it when it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Brand()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while all controls are placed, then resumed, so it runs once.
        /// AutoScaleMode None keeps the pixel positions unscaled.
        /// </summary>
        private void InitializeComponent()
        {
            T_64685 = new TextBox();
            T_64681 = new TextBox();
            T_64652 = new TextBox();
            T_64651 = new TextBox();
            T_64624 = new TextBox();
            label61 = new Label();
            label62 = new Label();
            label64 = new Label();
            label65 = new Label();
            label66 = new Label();
            label67 = new Label();
            label68 = new Label();
            label69 = new Label();
            groupBox14 = new GroupBox();
            T_64600V = new TextBox();
            label3 = new Label();
            T_64684 = new TextBox();
            T_64687 = new TextBox();
            T_64683 = new TextBox();
            T_64686 = new TextBox();
            T_64682 = new TextBox();
            T_64623 = new TextBox();
            T_64622 = new TextBox();
            T_64621 = new TextBox();
            T_64620 = new TextBox();
            label58 = new Label();
            label2 = new Label();
            label59 = new Label();
            label1 = new Label();
            label60 = new Label();
            label70 = new Label();
            groupBox14.SuspendLayout();
            SuspendLayout();
            //
            // T_64685
            //
            T_64685.Location = new Point(385, 293);
            T_64685.Name = "T_64685";
            T_64685.Size = new Size(100, 20);
            T_64685.TabIndex = 11;
            T_64685.Tag = "layer";
            //
            // T_64681
            //
            T_64681.Location = new Point(385, 196);
            T_64681.Name = "T_64681";
            T_64681.Size = new Size(100, 20);
            T_64681.TabIndex = 7;
            T_64681.Tag = "layer";
            //
            // T_64652
            //
            T_64652.Location = new Point(385, 172);
            T_64652.Name = "T_64652";
            T_64652.Size = new Size(100, 20);
            T_64652.TabIndex = 6;
            T_64652.Tag = "layer";
            //
            // T_64651
            //
            T_64651.Location = new Point(385, 145);
            T_64651.Name = "T_64651";
            T_64651.Size = new Size(100, 20);
            T_64651.TabIndex = 5;
            T_64651.Tag = "layer";
            //
            // T_64624
            //
            T_64624.Location = new Point(385, 119);
            T_64624.Name = "T_64624";
            T_64624.Size = new Size(100, 20);
            T_64624.TabIndex = 4;
            T_64624.Tag = "layer";
            //
            // label61
            //
            label61.AutoSize = true;
            label61.Location = new Point(6, 222);
            label61.Name = "label61";
            label61.Size = new Size(229, 13);
            label61.TabIndex = 0;
            label61.Text = "Apparater i kontrollanläggn (V7.2) - Lagernamn:";
            //
            // label62
            //
            label62.AutoSize = true;
            label62.Location = new Point(6, 199);
            label62.Name = "label62";
            label62.Size = new Size(222, 13);
            label62.TabIndex = 0;
            label62.Text = "Apparater i signalanläggn (V7.1) - Lagernamn:";
            //
            // label64
            //
            label64.AutoSize = true;
            label64.Location = new Point(6, 175);
            label64.Name = "label64";
            label64.Size = new Size(255, 13);
            label64.TabIndex = 0;
            label64.Text = "Kopplingsdon, förbindningsdon (J5.3-5) - Lagernamn:";
            //
            // label65
            //
            label65.AutoSize = true;
            label65.Location = new Point(6, 148);
            label65.Name = "label65";
            label65.Size = new Size(174, 13);
            label65.TabIndex = 0;
            label65.Text = "Ledningar, kablar (J4) - Lagernamn:";
            //
            // label66
            //
            label66.AutoSize = true;
            label66.Location = new Point(6, 122);
            label66.Name = "label66";
            label66.Size = new Size(303, 13);
            label66.TabIndex = 0;
            label66.Text = "Överspännings-, övervakningsskydd (V2.4, V2.6) - Lagernamn:";
            //
            // label67
            //
            label67.AutoSize = true;
            label67.Location = new Point(6, 96);
            label67.Name = "label67";
            label67.Size = new Size(241, 13);
            label67.TabIndex = 0;
            label67.Text = "Säkringar, jordfelsbrytare m m (V2.3) - Lagernamn:";
            //
            // label68
            //
            label68.AutoSize = true;
            label68.Location = new Point(6, 69);
            label68.Name = "label68";
            label68.Size = new Size(231, 13);
            label68.TabIndex = 0;
            label68.Text = "Reläer och reläskydd (V2.1, V2.2) - Lagernamn:";
            //
            // label69
            //
            label69.AutoSize = true;
            label69.Location = new Point(6, 45);
            label69.Name = "label69";
            label69.Size = new Size(204, 13);
            label69.TabIndex = 0;
            label69.Text = "Kopplingsutrustningar (V1.1) - Lagernamn:";
            //
            // groupBox14
            //
            groupBox14.Controls.Add(T_64600V);
            groupBox14.Controls.Add(label3);
            groupBox14.Controls.Add(T_64685);
            groupBox14.Controls.Add(T_64684);
            groupBox14.Controls.Add(T_64687);
            groupBox14.Controls.Add(T_64683);
            groupBox14.Controls.Add(T_64686);
            groupBox14.Controls.Add(T_64682);
            groupBox14.Controls.Add(T_64681);
            groupBox14.Controls.Add(T_64652);
            groupBox14.Controls.Add(T_64651);
            groupBox14.Controls.Add(T_64624);
            groupBox14.Controls.Add(T_64623);
            groupBox14.Controls.Add(T_64622);
            groupBox14.Controls.Add(T_64621);
            groupBox14.Controls.Add(T_64620);
            groupBox14.Controls.Add(label58);
            groupBox14.Controls.Add(label2);
            groupBox14.Controls.Add(label59);
            groupBox14.Controls.Add(label1);
            groupBox14.Controls.Add(label60);
            groupBox14.Controls.Add(label61);
            groupBox14.Controls.Add(label62);
            groupBox14.Controls.Add(label64);
            groupBox14.Controls.Add(label65);
            groupBox14.Controls.Add(label66);
            groupBox14.Controls.Add(label67);
            groupBox14.Controls.Add(label68);
            groupBox14.Controls.Add(label69);
            groupBox14.Controls.Add(label70);
            groupBox14.Location = new Point(10, 9);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new Size(500, 391);
            groupBox14.TabIndex = 10;
            groupBox14.TabStop = false;
            groupBox14.Text = "Brand";
            //
            // T_64600V
            //
            T_64600V.Location = new Point(386, 367);
            T_64600V.Name = "T_64600V";
            T_64600V.Size = new Size(100, 20);
            T_64600V.TabIndex = 14;
            T_64600V.Tag = "layer";
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new Point(7, 370);
            label3.Name = "label3";
            label3.Size = new Size(138, 13);
            label3.TabIndex = 2;
            label3.Text = "Text för brand - Lagernamn:";
            //
            // T_64684
            //
            T_64684.Location = new Point(385, 268);
            T_64684.Name = "T_64684";
            T_64684.Size = new Size(100, 20);
            T_64684.TabIndex = 10;
            T_64684.Tag = "layer";
            //
            // T_64687
            //
            T_64687.Location = new Point(385, 340);
            T_64687.Name = "T_64687";
            T_64687.Size = new Size(100, 20);
            T_64687.TabIndex = 13;
            T_64687.Tag = "layer";
            //
            // T_64683
            //
            T_64683.Location = new Point(385, 243);
            T_64683.Name = "T_64683";
            T_64683.Size = new Size(100, 20);
            T_64683.TabIndex = 9;
            T_64683.Tag = "layer";
            //
            // T_64686
            //
            T_64686.Location = new Point(385, 316);
            T_64686.Name = "T_64686";
            T_64686.Size = new Size(100, 20);
            T_64686.TabIndex = 12;
            T_64686.Tag = "layer";
            //
            // T_64682
            //
            T_64682.Location = new Point(385, 219);
            T_64682.Name = "T_64682";
            T_64682.Size = new Size(100, 20);
            T_64682.TabIndex = 8;
            T_64682.Tag = "layer";
            //
            // T_64623
            //
            T_64623.Location = new Point(385, 93);
            T_64623.Name = "T_64623";
            T_64623.Size = new Size(100, 20);
            T_64623.TabIndex = 3;
            T_64623.Tag = "layer";
            //
            // T_64622
            //
            T_64622.Location = new Point(385, 68);
            T_64622.Name = "T_64622";
            T_64622.Size = new Size(100, 20);
            T_64622.TabIndex = 2;
            T_64622.Tag = "layer";
            //
            // T_64621
            //
            T_64621.Location = new Point(385, 45);
            T_64621.Name = "T_64621";
            T_64621.Size = new Size(100, 20);
            T_64621.TabIndex = 1;
            T_64621.Tag = "layer";
            //
            // T_64620
            //
            T_64620.Location = new Point(385, 20);
            T_64620.Name = "T_64620";
            T_64620.Size = new Size(100, 20);
            T_64620.TabIndex = 0;
            T_64620.Tag = "layer";
            //
            // label58
            //
            label58.AutoSize = true;
            label58.Location = new Point(7, 296);
            label58.Name = "label58";
            label58.Size = new Size(214, 13);
            label58.TabIndex = 0;
            label58.Text = "Apparater i larmanläggn (V7.6) - Lagernamn:";
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new Point(6, 343);
            label2.Name = "label2";
            label2.Size = new Size(206, 13);
            label2.TabIndex = 0;
            label2.Text = "Övervakningsapparater (U5) - Lagernamn:";
            //
            // label59
            //
            label59.AutoSize = true;
            label59.Location = new Point(7, 271);
            label59.Name = "label59";
            label59.Size = new Size(263, 13);
            label59.TabIndex = 0;
            label59.Text = "Apparater i ljud- och bildöverföring (V7.4) - Lagernamn:";
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new Point(6, 319);
            label1.Name = "label1";
            label1.Size = new Size(280, 13);
            label1.TabIndex = 0;
            label1.Text = "Kommunikationsenheter i datorsystem (V8.3) - Lagernamn:";
            //
            // label60
            //
            label60.AutoSize = true;
            label60.Location = new Point(6, 246);
            label60.Name = "label60";
            label60.Size = new Size(227, 13);
            label60.TabIndex = 0;
            label60.Text = "Apparater i telefonanläggn (V7.3) - Lagernamn:";
            //
            // label70
            //
            label70.AutoSize = true;
            label70.Location = new Point(6, 20);
            label70.Name = "label70";
            label70.Size = new Size(182, 13);
            label70.TabIndex = 0;
            label70.Text = "Centralutrustning Brand - Lagernamn:";
            //
            // Brand
            //
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(groupBox14);
            Name = "Brand";
            Size = new Size(526, 406);
            groupBox14.ResumeLayout(false);
            groupBox14.PerformLayout();
            ResumeLayout(false);
        }
    }
}
