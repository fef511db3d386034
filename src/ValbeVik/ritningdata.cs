/*
 * Shows a dialog whose text boxes are filled from a DataMap when the form loads. When OK is
 * clicked, the form builds a new map from those same controls. DataConverter does both
 * conversions, and it only ever receives the controls of the drawingdata group box; the OK and
 * Avbryt buttons sit outside it. A caller sets Formdata and DrawingName before showing the form,
 * then reads Formdata after ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using iutility;

namespace ValbeVik
{
    public class ritningdata : Form
    {
        /// <summary>
        /// Holds the map handed in by the caller until OK is clicked, when it is replaced by the
        /// map that CtlsToDataMap returns.
        /// </summary>
        iutility.DataMap formdata;
        /// <summary>
        /// An empty string selects the several-documents title on load; null is not equal to
        /// string.Empty, so it takes the single-drawing branch.
        /// </summary>
        private string drawingName;
        /// <summary>
        /// Every control added to this group box is passed to DataConverter on load and on OK,
        /// labels included, as are the disabled BLANKETTYP, OBJEKT1 and DOKBET1 boxes.
        /// </summary>
        internal System.Windows.Forms.GroupBox drawingdata;
        internal System.Windows.Forms.TextBox DOKBET1;
        internal System.Windows.Forms.Label label18;
        internal System.Windows.Forms.TextBox OBJEKT2;
        internal System.Windows.Forms.Label label37;
        internal System.Windows.Forms.TextBox OBJEKT1;
        internal System.Windows.Forms.Label label38;
        internal System.Windows.Forms.TextBox BLANKETTYP;
        internal System.Windows.Forms.Label label43;
        internal System.Windows.Forms.TextBox INNH5;
        internal System.Windows.Forms.Label Label25;
        internal System.Windows.Forms.TextBox INNH4;
        internal System.Windows.Forms.Label Label26;
        internal System.Windows.Forms.TextBox INNH3;
        internal System.Windows.Forms.Label Label27;
        internal System.Windows.Forms.TextBox INNH2;
        internal System.Windows.Forms.Label Label28;
        internal System.Windows.Forms.TextBox INNH1;
        internal System.Windows.Forms.Label Label29;
        internal System.Windows.Forms.TextBox REV;
        internal System.Windows.Forms.Label Label30;
        internal System.Windows.Forms.TextBox UTSKRIVEN;
        internal System.Windows.Forms.Label Label31;
        internal System.Windows.Forms.TextBox STATUS;
        internal System.Windows.Forms.Label Label32;
        internal System.Windows.Forms.TextBox SIDA;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.TextBox FORTS;
        internal System.Windows.Forms.Label Label24;
        internal System.Windows.Forms.TextBox ANM5;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.TextBox ANM4;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.TextBox ANM3;
        internal System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.TextBox ANM2;
        internal System.Windows.Forms.Label Label21;
        internal System.Windows.Forms.TextBox ANM1;
        internal System.Windows.Forms.Label Label22;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.TextBox DOKBET2;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.TextBox RevDate;
        internal System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;

        public ritningdata()
        {
            InitializeComponent();
        }

        public iutility.DataMap Formdata
        {
            get { return formdata; }
            set { formdata = value; }
        }

        public string DrawingName
        {
            get
            {
                return drawingName;
            }
            set
            {
                drawingName = value;

            }
        }
        /// <summary>
        /// btnOK has DialogResult.OK, so the dialog closes after this handler returns, and the
        /// caller sees the rebuilt map.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Formdata = DataConverter.CtlsToDataMap(drawingdata.Controls);
        }

        /// <summary>
        /// Nothing is written back, so Formdata keeps the map that was loaded, whatever was typed.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        private void ritningdata_Load(object sender, EventArgs e)
        {
            // For example, an empty name gives "Redigera ritningsdata – Flera document", while
            // "A-101" gives "Redigera ritningsdata - A-101".
            if (DrawingName == string.Empty)
            {
                this.Text = "Redigera ritningsdata – Flera document";
            }
            else
            {
                this.Text = "Redigera ritningsdata - " + DrawingName;
            }
            // Runs once, before the form is first shown, so changes to Formdata made after that
            // are not displayed.
            DataConverter.DataMapToCtls(Formdata, drawingdata.Controls);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ControlBox is false, so the title bar has no close box, and the Load handler is hooked
        /// up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.drawingdata = new System.Windows.Forms.GroupBox();
            this.RevDate = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.DOKBET2 = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.DOKBET1 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.OBJEKT2 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.OBJEKT1 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.BLANKETTYP = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.INNH5 = new System.Windows.Forms.TextBox();
            this.Label25 = new System.Windows.Forms.Label();
            this.INNH4 = new System.Windows.Forms.TextBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.INNH3 = new System.Windows.Forms.TextBox();
            this.Label27 = new System.Windows.Forms.Label();
            this.INNH2 = new System.Windows.Forms.TextBox();
            this.Label28 = new System.Windows.Forms.Label();
            this.INNH1 = new System.Windows.Forms.TextBox();
            this.Label29 = new System.Windows.Forms.Label();
            this.REV = new System.Windows.Forms.TextBox();
            this.Label30 = new System.Windows.Forms.Label();
            this.UTSKRIVEN = new System.Windows.Forms.TextBox();
            this.Label31 = new System.Windows.Forms.Label();
            this.STATUS = new System.Windows.Forms.TextBox();
            this.Label32 = new System.Windows.Forms.Label();
            this.SIDA = new System.Windows.Forms.TextBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.FORTS = new System.Windows.Forms.TextBox();
            this.Label24 = new System.Windows.Forms.Label();
            this.ANM5 = new System.Windows.Forms.TextBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.ANM4 = new System.Windows.Forms.TextBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.ANM3 = new System.Windows.Forms.TextBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.ANM2 = new System.Windows.Forms.TextBox();
            this.Label21 = new System.Windows.Forms.Label();
            this.ANM1 = new System.Windows.Forms.TextBox();
            this.Label22 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.drawingdata.SuspendLayout();
            this.SuspendLayout();
            // 
            // drawingdata
            // 
            this.drawingdata.Controls.Add(this.RevDate);
            this.drawingdata.Controls.Add(this.label1);
            this.drawingdata.Controls.Add(this.DOKBET2);
            this.drawingdata.Controls.Add(this.Label5);
            this.drawingdata.Controls.Add(this.DOKBET1);
            this.drawingdata.Controls.Add(this.label18);
            this.drawingdata.Controls.Add(this.OBJEKT2);
            this.drawingdata.Controls.Add(this.label37);
            this.drawingdata.Controls.Add(this.OBJEKT1);
            this.drawingdata.Controls.Add(this.label38);
            this.drawingdata.Controls.Add(this.BLANKETTYP);
            this.drawingdata.Controls.Add(this.label43);
            this.drawingdata.Controls.Add(this.INNH5);
            this.drawingdata.Controls.Add(this.Label25);
            this.drawingdata.Controls.Add(this.INNH4);
            this.drawingdata.Controls.Add(this.Label26);
            this.drawingdata.Controls.Add(this.INNH3);
            this.drawingdata.Controls.Add(this.Label27);
            this.drawingdata.Controls.Add(this.INNH2);
            this.drawingdata.Controls.Add(this.Label28);
            this.drawingdata.Controls.Add(this.INNH1);
            this.drawingdata.Controls.Add(this.Label29);
            this.drawingdata.Controls.Add(this.REV);
            this.drawingdata.Controls.Add(this.Label30);
            this.drawingdata.Controls.Add(this.UTSKRIVEN);
            this.drawingdata.Controls.Add(this.Label31);
            this.drawingdata.Controls.Add(this.STATUS);
            this.drawingdata.Controls.Add(this.Label32);
            this.drawingdata.Controls.Add(this.SIDA);
            this.drawingdata.Controls.Add(this.Label17);
            this.drawingdata.Controls.Add(this.FORTS);
            this.drawingdata.Controls.Add(this.Label24);
            this.drawingdata.Controls.Add(this.ANM5);
            this.drawingdata.Controls.Add(this.Label16);
            this.drawingdata.Controls.Add(this.ANM4);
            this.drawingdata.Controls.Add(this.Label19);
            this.drawingdata.Controls.Add(this.ANM3);
            this.drawingdata.Controls.Add(this.Label20);
            this.drawingdata.Controls.Add(this.ANM2);
            this.drawingdata.Controls.Add(this.Label21);
            this.drawingdata.Controls.Add(this.ANM1);
            this.drawingdata.Controls.Add(this.Label22);
            this.drawingdata.Location = new System.Drawing.Point(12, 8);
            this.drawingdata.Name = "drawingdata";
            this.drawingdata.Size = new System.Drawing.Size(721, 310);
            this.drawingdata.TabIndex = 3;
            this.drawingdata.TabStop = false;
            this.drawingdata.Text = "Ritningsdata";
            // 
            // RevDate
            // 
            this.RevDate.Location = new System.Drawing.Point(537, 72);
            this.RevDate.Name = "RevDate";
            this.RevDate.Size = new System.Drawing.Size(167, 20);
            this.RevDate.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(360, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 73;
            this.label1.Text = "Reviderings datum:";
            // 
            // DOKBET2
            // 
            this.DOKBET2.Location = new System.Drawing.Point(579, 125);
            this.DOKBET2.Name = "DOKBET2";
            this.DOKBET2.Size = new System.Drawing.Size(125, 20);
            this.DOKBET2.TabIndex = 15;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label5.Location = new System.Drawing.Point(360, 128);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(172, 13);
            this.Label5.TabIndex = 71;
            this.Label5.Text = "Dokumentbeteckning (Anl.ägaren):";
            // 
            // DOKBET1
            // 
            this.DOKBET1.Enabled = false;
            this.DOKBET1.Location = new System.Drawing.Point(200, 98);
            this.DOKBET1.Name = "DOKBET1";
            this.DOKBET1.Size = new System.Drawing.Size(142, 20);
            this.DOKBET1.TabIndex = 3;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label18.Location = new System.Drawing.Point(13, 102);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(143, 13);
            this.label18.TabIndex = 64;
            this.label18.Text = "Dokumentbeteckning (DCC):";
            // 
            // OBJEKT2
            // 
            this.OBJEKT2.Location = new System.Drawing.Point(200, 72);
            this.OBJEKT2.Name = "OBJEKT2";
            this.OBJEKT2.Size = new System.Drawing.Size(142, 20);
            this.OBJEKT2.TabIndex = 2;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label37.Location = new System.Drawing.Point(13, 76);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(68, 13);
            this.label37.TabIndex = 62;
            this.label37.Text = "Objekt rad 2:";
            // 
            // OBJEKT1
            // 
            this.OBJEKT1.Enabled = false;
            this.OBJEKT1.Location = new System.Drawing.Point(200, 46);
            this.OBJEKT1.Name = "OBJEKT1";
            this.OBJEKT1.Size = new System.Drawing.Size(142, 20);
            this.OBJEKT1.TabIndex = 1;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label38.Location = new System.Drawing.Point(13, 50);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(68, 13);
            this.label38.TabIndex = 60;
            this.label38.Text = "Objekt rad 1:";
            // 
            // BLANKETTYP
            // 
            this.BLANKETTYP.Enabled = false;
            this.BLANKETTYP.Location = new System.Drawing.Point(200, 20);
            this.BLANKETTYP.Name = "BLANKETTYP";
            this.BLANKETTYP.Size = new System.Drawing.Size(142, 20);
            this.BLANKETTYP.TabIndex = 0;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label43.Location = new System.Drawing.Point(13, 24);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(60, 13);
            this.label43.TabIndex = 58;
            this.label43.Text = "Blankettyp:";
            // 
            // INNH5
            // 
            this.INNH5.Location = new System.Drawing.Point(200, 231);
            this.INNH5.Name = "INNH5";
            this.INNH5.Size = new System.Drawing.Size(142, 20);
            this.INNH5.TabIndex = 8;
            // 
            // Label25
            // 
            this.Label25.AutoSize = true;
            this.Label25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label25.Location = new System.Drawing.Point(13, 235);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(74, 13);
            this.Label25.TabIndex = 56;
            this.Label25.Text = "Innehåll rad 5:";
            // 
            // INNH4
            // 
            this.INNH4.Location = new System.Drawing.Point(200, 205);
            this.INNH4.Name = "INNH4";
            this.INNH4.Size = new System.Drawing.Size(142, 20);
            this.INNH4.TabIndex = 7;
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label26.Location = new System.Drawing.Point(13, 209);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(74, 13);
            this.Label26.TabIndex = 54;
            this.Label26.Text = "Innehåll rad 4:";
            // 
            // INNH3
            // 
            this.INNH3.Location = new System.Drawing.Point(200, 179);
            this.INNH3.Name = "INNH3";
            this.INNH3.Size = new System.Drawing.Size(142, 20);
            this.INNH3.TabIndex = 6;
            // 
            // Label27
            // 
            this.Label27.AutoSize = true;
            this.Label27.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label27.Location = new System.Drawing.Point(13, 183);
            this.Label27.Name = "Label27";
            this.Label27.Size = new System.Drawing.Size(74, 13);
            this.Label27.TabIndex = 52;
            this.Label27.Text = "Innehåll rad 3:";
            // 
            // INNH2
            // 
            this.INNH2.Location = new System.Drawing.Point(200, 153);
            this.INNH2.Name = "INNH2";
            this.INNH2.Size = new System.Drawing.Size(142, 20);
            this.INNH2.TabIndex = 5;
            // 
            // Label28
            // 
            this.Label28.AutoSize = true;
            this.Label28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label28.Location = new System.Drawing.Point(13, 157);
            this.Label28.Name = "Label28";
            this.Label28.Size = new System.Drawing.Size(74, 13);
            this.Label28.TabIndex = 50;
            this.Label28.Text = "Innehåll rad 2:";
            // 
            // INNH1
            // 
            this.INNH1.Location = new System.Drawing.Point(200, 127);
            this.INNH1.Name = "INNH1";
            this.INNH1.Size = new System.Drawing.Size(142, 20);
            this.INNH1.TabIndex = 4;
            // 
            // Label29
            // 
            this.Label29.AutoSize = true;
            this.Label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label29.Location = new System.Drawing.Point(13, 131);
            this.Label29.Name = "Label29";
            this.Label29.Size = new System.Drawing.Size(74, 13);
            this.Label29.TabIndex = 48;
            this.Label29.Text = "Innehåll rad 1:";
            // 
            // REV
            // 
            this.REV.Location = new System.Drawing.Point(537, 44);
            this.REV.Name = "REV";
            this.REV.Size = new System.Drawing.Size(167, 20);
            this.REV.TabIndex = 12;
            // 
            // Label30
            // 
            this.Label30.AutoSize = true;
            this.Label30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label30.Location = new System.Drawing.Point(360, 48);
            this.Label30.Name = "Label30";
            this.Label30.Size = new System.Drawing.Size(119, 13);
            this.Label30.TabIndex = 40;
            this.Label30.Text = "Revideringsbeteckning:";
            // 
            // UTSKRIVEN
            // 
            this.UTSKRIVEN.Location = new System.Drawing.Point(537, 98);
            this.UTSKRIVEN.Name = "UTSKRIVEN";
            this.UTSKRIVEN.Size = new System.Drawing.Size(167, 20);
            this.UTSKRIVEN.TabIndex = 14;
            // 
            // Label31
            // 
            this.Label31.AutoSize = true;
            this.Label31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label31.Location = new System.Drawing.Point(360, 102);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(77, 13);
            this.Label31.TabIndex = 42;
            this.Label31.Text = "Utskriftsdatum:";
            // 
            // STATUS
            // 
            this.STATUS.Location = new System.Drawing.Point(537, 19);
            this.STATUS.Name = "STATUS";
            this.STATUS.Size = new System.Drawing.Size(167, 20);
            this.STATUS.TabIndex = 11;
            // 
            // Label32
            // 
            this.Label32.AutoSize = true;
            this.Label32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label32.Location = new System.Drawing.Point(360, 23);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(40, 13);
            this.Label32.TabIndex = 38;
            this.Label32.Text = "Status:";
            // 
            // SIDA
            // 
            this.SIDA.Location = new System.Drawing.Point(200, 257);
            this.SIDA.Name = "SIDA";
            this.SIDA.Size = new System.Drawing.Size(142, 20);
            this.SIDA.TabIndex = 9;
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label17.Location = new System.Drawing.Point(13, 261);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(31, 13);
            this.Label17.TabIndex = 24;
            this.Label17.Text = "Sida:";
            // 
            // FORTS
            // 
            this.FORTS.Location = new System.Drawing.Point(200, 283);
            this.FORTS.Name = "FORTS";
            this.FORTS.Size = new System.Drawing.Size(142, 20);
            this.FORTS.TabIndex = 10;
            // 
            // Label24
            // 
            this.Label24.AutoSize = true;
            this.Label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label24.Location = new System.Drawing.Point(13, 287);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(90, 13);
            this.Label24.TabIndex = 26;
            this.Label24.Text = "Fortsättningsblad:";
            // 
            // ANM5
            // 
            this.ANM5.Location = new System.Drawing.Point(537, 257);
            this.ANM5.Name = "ANM5";
            this.ANM5.Size = new System.Drawing.Size(167, 20);
            this.ANM5.TabIndex = 20;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label16.Location = new System.Drawing.Point(360, 261);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(93, 13);
            this.Label16.TabIndex = 20;
            this.Label16.Text = "Anmärkning rad 5:";
            // 
            // ANM4
            // 
            this.ANM4.Location = new System.Drawing.Point(537, 231);
            this.ANM4.Name = "ANM4";
            this.ANM4.Size = new System.Drawing.Size(167, 20);
            this.ANM4.TabIndex = 19;
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label19.Location = new System.Drawing.Point(360, 235);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(93, 13);
            this.Label19.TabIndex = 18;
            this.Label19.Text = "Anmärkning rad 4:";
            // 
            // ANM3
            // 
            this.ANM3.Location = new System.Drawing.Point(537, 205);
            this.ANM3.Name = "ANM3";
            this.ANM3.Size = new System.Drawing.Size(167, 20);
            this.ANM3.TabIndex = 18;
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label20.Location = new System.Drawing.Point(360, 209);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(93, 13);
            this.Label20.TabIndex = 16;
            this.Label20.Text = "Anmärkning rad 3:";
            // 
            // ANM2
            // 
            this.ANM2.Location = new System.Drawing.Point(537, 179);
            this.ANM2.Name = "ANM2";
            this.ANM2.Size = new System.Drawing.Size(167, 20);
            this.ANM2.TabIndex = 17;
            // 
            // Label21
            // 
            this.Label21.AutoSize = true;
            this.Label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label21.Location = new System.Drawing.Point(360, 183);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(93, 13);
            this.Label21.TabIndex = 14;
            this.Label21.Text = "Anmärkning rad 2:";
            // 
            // ANM1
            // 
            this.ANM1.Location = new System.Drawing.Point(537, 153);
            this.ANM1.Name = "ANM1";
            this.ANM1.Size = new System.Drawing.Size(167, 20);
            this.ANM1.TabIndex = 16;
            // 
            // Label22
            // 
            this.Label22.AutoSize = true;
            this.Label22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label22.Location = new System.Drawing.Point(360, 157);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(93, 13);
            this.Label22.TabIndex = 12;
            this.Label22.Text = "Anmärkning rad 1:";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(577, 324);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(658, 324);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ritningdata
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(745, 354);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.drawingdata);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ritningdata";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Ritningsdata";
            this.Load += new System.EventHandler(this.ritningdata_Load);
            this.drawingdata.ResumeLayout(false);
            this.drawingdata.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
