/*
 * Runs a rename dialog in which every selection, keystroke and tab switch ends in
 * UpdateDrawingName. That method joins the code labels beside the aspect, object and
 * classification lists with the location text and the sequence number. Each list's
 * SelectedIndexChanged handler first copies the chosen item's code into its label, so those labels
 * are shared state that UpdateDrawingName reads back. On load the lists are bound, earlier values
 * for SelectedDwgLkey are restored through DataAccess, and the designation is rebuilt one final
 * time. The OK handler checks the four lists and fills Formdata only when none is missing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValbeVik
{
    /// <summary>
    /// SelectedDwgLkey must be set before the form loads, because the Load handler reads it through
    /// RestoreRitningInformation. Formdata holds the result only after an OK click whose checks
    /// pass.
    /// </summary>
    public class frmRename : System.Windows.Forms.Form
    {

        #region Component Designer generated code
        #region designer "System.Windows.Forms.Form" implement methods

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form, so it stays null and the null check is
            // what keeps Dispose from throwing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.GroupBox10 = new System.Windows.Forms.GroupBox();
            this.lblASPEKT = new System.Windows.Forms.Label();
            this.Lopnummer = new System.Windows.Forms.TextBox();
            this.Label23 = new System.Windows.Forms.Label();
            this.lblDokumentbeteckning = new System.Windows.Forms.Label();
            this.lblOBJEKT = new System.Windows.Forms.Label();
            this.lblDokumentklassifiseringskod = new System.Windows.Forms.Label();
            this.Label33 = new System.Windows.Forms.Label();
            this.Dokumentklassifiseringskod = new System.Windows.Forms.ComboBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.ASPEKT = new System.Windows.Forms.ComboBox();
            this.OBJEKT = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.BLANKETTYPList = new System.Windows.Forms.ComboBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.textoptions = new System.Windows.Forms.GroupBox();
            this.txtPanel = new System.Windows.Forms.TextBox();
            this.chkPanel = new System.Windows.Forms.CheckBox();
            this.Label44 = new System.Windows.Forms.Label();
            this.txtFalt = new System.Windows.Forms.TextBox();
            this.chkFalt = new System.Windows.Forms.CheckBox();
            this.Label45 = new System.Windows.Forms.Label();
            this.txtFordening = new System.Windows.Forms.TextBox();
            this.chkFordening = new System.Windows.Forms.CheckBox();
            this.Label46 = new System.Windows.Forms.Label();
            this.txtByggnad = new System.Windows.Forms.TextBox();
            this.chkByggnad = new System.Windows.Forms.CheckBox();
            this.Label41 = new System.Windows.Forms.Label();
            this.txtOmrade = new System.Windows.Forms.TextBox();
            this.chkOmrade = new System.Windows.Forms.CheckBox();
            this.Label42 = new System.Windows.Forms.Label();
            this.txtRegion = new System.Windows.Forms.TextBox();
            this.chkRegion = new System.Windows.Forms.CheckBox();
            this.Label40 = new System.Windows.Forms.Label();
            this.txtNation = new System.Windows.Forms.TextBox();
            this.chkNation = new System.Windows.Forms.CheckBox();
            this.Label39 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.GroupBox10.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.textoptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(656, 327);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.GroupBox10);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(648, 301);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Ritningsinformation";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // GroupBox10
            // 
            this.GroupBox10.Controls.Add(this.lblASPEKT);
            this.GroupBox10.Controls.Add(this.Lopnummer);
            this.GroupBox10.Controls.Add(this.Label23);
            this.GroupBox10.Controls.Add(this.lblDokumentbeteckning);
            this.GroupBox10.Controls.Add(this.lblOBJEKT);
            this.GroupBox10.Controls.Add(this.lblDokumentklassifiseringskod);
            this.GroupBox10.Controls.Add(this.Label33);
            this.GroupBox10.Controls.Add(this.Dokumentklassifiseringskod);
            this.GroupBox10.Controls.Add(this.Label15);
            this.GroupBox10.Controls.Add(this.ASPEKT);
            this.GroupBox10.Controls.Add(this.OBJEKT);
            this.GroupBox10.Controls.Add(this.label34);
            this.GroupBox10.Controls.Add(this.BLANKETTYPList);
            this.GroupBox10.Controls.Add(this.Label13);
            this.GroupBox10.Controls.Add(this.Label14);
            this.GroupBox10.Location = new System.Drawing.Point(6, 6);
            this.GroupBox10.Name = "GroupBox10";
            this.GroupBox10.Size = new System.Drawing.Size(684, 289);
            this.GroupBox10.TabIndex = 2;
            this.GroupBox10.TabStop = false;
            this.GroupBox10.Text = "Skapa ritningsfil";
            // 
            // lblASPEKT
            // 
            this.lblASPEKT.AutoSize = true;
            this.lblASPEKT.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblASPEKT.Location = new System.Drawing.Point(537, 52);
            this.lblASPEKT.Name = "lblASPEKT";
            this.lblASPEKT.Size = new System.Drawing.Size(0, 13);
            this.lblASPEKT.TabIndex = 23;
            // 
            // Lopnummer
            // 
            this.Lopnummer.Location = new System.Drawing.Point(160, 132);
            this.Lopnummer.Name = "Lopnummer";
            this.Lopnummer.Size = new System.Drawing.Size(364, 20);
            this.Lopnummer.TabIndex = 12;
            this.Lopnummer.TextChanged += new System.EventHandler(this.Lopnummer_TextChanged);
            // 
            // Label23
            // 
            this.Label23.AutoSize = true;
            this.Label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label23.Location = new System.Drawing.Point(10, 135);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(65, 13);
            this.Label23.TabIndex = 21;
            this.Label23.Text = "Löpnummer:";
            // 
            // lblDokumentbeteckning
            // 
            this.lblDokumentbeteckning.AutoSize = true;
            this.lblDokumentbeteckning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDokumentbeteckning.Location = new System.Drawing.Point(160, 167);
            this.lblDokumentbeteckning.Name = "lblDokumentbeteckning";
            this.lblDokumentbeteckning.Size = new System.Drawing.Size(0, 13);
            this.lblDokumentbeteckning.TabIndex = 18;
            // 
            // lblOBJEKT
            // 
            this.lblOBJEKT.AutoSize = true;
            this.lblOBJEKT.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblOBJEKT.Location = new System.Drawing.Point(537, 81);
            this.lblOBJEKT.Name = "lblOBJEKT";
            this.lblOBJEKT.Size = new System.Drawing.Size(0, 13);
            this.lblOBJEKT.TabIndex = 17;
            // 
            // lblDokumentklassifiseringskod
            // 
            this.lblDokumentklassifiseringskod.AutoSize = true;
            this.lblDokumentklassifiseringskod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDokumentklassifiseringskod.Location = new System.Drawing.Point(537, 108);
            this.lblDokumentklassifiseringskod.Name = "lblDokumentklassifiseringskod";
            this.lblDokumentklassifiseringskod.Size = new System.Drawing.Size(0, 13);
            this.lblDokumentklassifiseringskod.TabIndex = 16;
            // 
            // Label33
            // 
            this.Label33.AutoSize = true;
            this.Label33.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label33.Location = new System.Drawing.Point(10, 167);
            this.Label33.Name = "Label33";
            this.Label33.Size = new System.Drawing.Size(143, 13);
            this.Label33.TabIndex = 12;
            this.Label33.Text = "Dokumentbeteckning (DCC):";
            // 
            // Dokumentklassifiseringskod
            // 
            this.Dokumentklassifiseringskod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Dokumentklassifiseringskod.FormattingEnabled = true;
            this.Dokumentklassifiseringskod.Location = new System.Drawing.Point(160, 105);
            this.Dokumentklassifiseringskod.Name = "Dokumentklassifiseringskod";
            this.Dokumentklassifiseringskod.Size = new System.Drawing.Size(365, 21);
            this.Dokumentklassifiseringskod.TabIndex = 11;
            this.Dokumentklassifiseringskod.SelectedIndexChanged += new System.EventHandler(this.Dokumentklassifiseringskod_SelectedIndexChanged);
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label15.Location = new System.Drawing.Point(10, 108);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(141, 13);
            this.Label15.TabIndex = 10;
            this.Label15.Text = "Dokumentklassifiseringskod:";
            // 
            // ASPEKT
            // 
            this.ASPEKT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ASPEKT.FormattingEnabled = true;
            this.ASPEKT.Location = new System.Drawing.Point(160, 47);
            this.ASPEKT.Name = "ASPEKT";
            this.ASPEKT.Size = new System.Drawing.Size(365, 21);
            this.ASPEKT.TabIndex = 9;
            this.ASPEKT.SelectedIndexChanged += new System.EventHandler(this.ASPEKT_SelectedIndexChanged);
            // 
            // OBJEKT
            // 
            this.OBJEKT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OBJEKT.FormattingEnabled = true;
            this.OBJEKT.Location = new System.Drawing.Point(160, 78);
            this.OBJEKT.Name = "OBJEKT";
            this.OBJEKT.Size = new System.Drawing.Size(365, 21);
            this.OBJEKT.TabIndex = 10;
            this.OBJEKT.SelectedIndexChanged += new System.EventHandler(this.OBJEKT_SelectedIndexChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label34.Location = new System.Drawing.Point(10, 50);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(43, 13);
            this.label34.TabIndex = 5;
            this.label34.Text = "Aspekt:";
            // 
            // BLANKETTYPList
            // 
            this.BLANKETTYPList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BLANKETTYPList.FormattingEnabled = true;
            this.BLANKETTYPList.Location = new System.Drawing.Point(160, 18);
            this.BLANKETTYPList.Name = "BLANKETTYPList";
            this.BLANKETTYPList.Size = new System.Drawing.Size(365, 21);
            this.BLANKETTYPList.TabIndex = 8;
            this.BLANKETTYPList.SelectedIndexChanged += new System.EventHandler(this.BLANKETTYPList_SelectedIndexChanged);
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label13.Location = new System.Drawing.Point(10, 81);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(41, 13);
            this.Label13.TabIndex = 5;
            this.Label13.Text = "Objekt:";
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label14.Location = new System.Drawing.Point(10, 21);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(60, 13);
            this.Label14.TabIndex = 0;
            this.Label14.Text = "Blankettyp:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textoptions);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(648, 301);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Textinställningar";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // textoptions
            // 
            this.textoptions.Controls.Add(this.txtPanel);
            this.textoptions.Controls.Add(this.chkPanel);
            this.textoptions.Controls.Add(this.Label44);
            this.textoptions.Controls.Add(this.txtFalt);
            this.textoptions.Controls.Add(this.chkFalt);
            this.textoptions.Controls.Add(this.Label45);
            this.textoptions.Controls.Add(this.txtFordening);
            this.textoptions.Controls.Add(this.chkFordening);
            this.textoptions.Controls.Add(this.Label46);
            this.textoptions.Controls.Add(this.txtByggnad);
            this.textoptions.Controls.Add(this.chkByggnad);
            this.textoptions.Controls.Add(this.Label41);
            this.textoptions.Controls.Add(this.txtOmrade);
            this.textoptions.Controls.Add(this.chkOmrade);
            this.textoptions.Controls.Add(this.Label42);
            this.textoptions.Controls.Add(this.txtRegion);
            this.textoptions.Controls.Add(this.chkRegion);
            this.textoptions.Controls.Add(this.Label40);
            this.textoptions.Controls.Add(this.txtNation);
            this.textoptions.Controls.Add(this.chkNation);
            this.textoptions.Controls.Add(this.Label39);
            this.textoptions.Location = new System.Drawing.Point(6, 7);
            this.textoptions.Name = "textoptions";
            this.textoptions.Size = new System.Drawing.Size(335, 288);
            this.textoptions.TabIndex = 1;
            this.textoptions.TabStop = false;
            this.textoptions.Text = "Referensbeteckning med placeringsaspekt";
            // 
            // txtPanel
            // 
            this.txtPanel.Location = new System.Drawing.Point(151, 250);
            this.txtPanel.Name = "txtPanel";
            this.txtPanel.Size = new System.Drawing.Size(144, 20);
            this.txtPanel.TabIndex = 33;
            // 
            // chkPanel
            // 
            this.chkPanel.AutoSize = true;
            this.chkPanel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPanel.Location = new System.Drawing.Point(119, 253);
            this.chkPanel.Name = "chkPanel";
            this.chkPanel.Size = new System.Drawing.Size(15, 14);
            this.chkPanel.TabIndex = 32;
            this.chkPanel.UseVisualStyleBackColor = true;
            // 
            // Label44
            // 
            this.Label44.AutoSize = true;
            this.Label44.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label44.Location = new System.Drawing.Point(30, 253);
            this.Label44.Name = "Label44";
            this.Label44.Size = new System.Drawing.Size(79, 13);
            this.Label44.TabIndex = 31;
            this.Label44.Text = "Modulplats (M):";
            // 
            // txtFalt
            // 
            this.txtFalt.Location = new System.Drawing.Point(151, 214);
            this.txtFalt.Name = "txtFalt";
            this.txtFalt.Size = new System.Drawing.Size(144, 20);
            this.txtFalt.TabIndex = 30;
            // 
            // chkFalt
            // 
            this.chkFalt.AutoSize = true;
            this.chkFalt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkFalt.Location = new System.Drawing.Point(119, 217);
            this.chkFalt.Name = "chkFalt";
            this.chkFalt.Size = new System.Drawing.Size(15, 14);
            this.chkFalt.TabIndex = 29;
            this.chkFalt.UseVisualStyleBackColor = true;
            // 
            // Label45
            // 
            this.Label45.AutoSize = true;
            this.Label45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label45.Location = new System.Drawing.Point(30, 217);
            this.Label45.Name = "Label45";
            this.Label45.Size = new System.Drawing.Size(43, 13);
            this.Label45.TabIndex = 28;
            this.Label45.Text = "Fält (S):";
            // 
            // txtFordening
            // 
            this.txtFordening.Location = new System.Drawing.Point(151, 178);
            this.txtFordening.Name = "txtFordening";
            this.txtFordening.Size = new System.Drawing.Size(144, 20);
            this.txtFordening.TabIndex = 27;
            // 
            // chkFordening
            // 
            this.chkFordening.AutoSize = true;
            this.chkFordening.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkFordening.Location = new System.Drawing.Point(119, 181);
            this.chkFordening.Name = "chkFordening";
            this.chkFordening.Size = new System.Drawing.Size(15, 14);
            this.chkFordening.TabIndex = 26;
            this.chkFordening.UseVisualStyleBackColor = true;
            // 
            // Label46
            // 
            this.Label46.AutoSize = true;
            this.Label46.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label46.Location = new System.Drawing.Point(30, 181);
            this.Label46.Name = "Label46";
            this.Label46.Size = new System.Drawing.Size(76, 13);
            this.Label46.TabIndex = 25;
            this.Label46.Text = "Fördelning (D):";
            // 
            // txtByggnad
            // 
            this.txtByggnad.Location = new System.Drawing.Point(151, 140);
            this.txtByggnad.Name = "txtByggnad";
            this.txtByggnad.Size = new System.Drawing.Size(144, 20);
            this.txtByggnad.TabIndex = 24;
            // 
            // chkByggnad
            // 
            this.chkByggnad.AutoSize = true;
            this.chkByggnad.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkByggnad.Location = new System.Drawing.Point(119, 143);
            this.chkByggnad.Name = "chkByggnad";
            this.chkByggnad.Size = new System.Drawing.Size(15, 14);
            this.chkByggnad.TabIndex = 23;
            this.chkByggnad.UseVisualStyleBackColor = true;
            // 
            // Label41
            // 
            this.Label41.AutoSize = true;
            this.Label41.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label41.Location = new System.Drawing.Point(30, 143);
            this.Label41.Name = "Label41";
            this.Label41.Size = new System.Drawing.Size(68, 13);
            this.Label41.TabIndex = 22;
            this.Label41.Text = "Byggnad (B):";
            // 
            // txtOmrade
            // 
            this.txtOmrade.Location = new System.Drawing.Point(151, 104);
            this.txtOmrade.Name = "txtOmrade";
            this.txtOmrade.Size = new System.Drawing.Size(144, 20);
            this.txtOmrade.TabIndex = 21;
            // 
            // chkOmrade
            // 
            this.chkOmrade.AutoSize = true;
            this.chkOmrade.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkOmrade.Location = new System.Drawing.Point(119, 107);
            this.chkOmrade.Name = "chkOmrade";
            this.chkOmrade.Size = new System.Drawing.Size(15, 14);
            this.chkOmrade.TabIndex = 20;
            this.chkOmrade.UseVisualStyleBackColor = true;
            // 
            // Label42
            // 
            this.Label42.AutoSize = true;
            this.Label42.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label42.Location = new System.Drawing.Point(30, 107);
            this.Label42.Name = "Label42";
            this.Label42.Size = new System.Drawing.Size(66, 13);
            this.Label42.TabIndex = 19;
            this.Label42.Text = "Område ( C):";
            // 
            // txtRegion
            // 
            this.txtRegion.Location = new System.Drawing.Point(151, 68);
            this.txtRegion.Name = "txtRegion";
            this.txtRegion.Size = new System.Drawing.Size(144, 20);
            this.txtRegion.TabIndex = 18;
            // 
            // chkRegion
            // 
            this.chkRegion.AutoSize = true;
            this.chkRegion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRegion.Location = new System.Drawing.Point(119, 71);
            this.chkRegion.Name = "chkRegion";
            this.chkRegion.Size = new System.Drawing.Size(15, 14);
            this.chkRegion.TabIndex = 17;
            this.chkRegion.UseVisualStyleBackColor = true;
            // 
            // Label40
            // 
            this.Label40.AutoSize = true;
            this.Label40.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label40.Location = new System.Drawing.Point(30, 71);
            this.Label40.Name = "Label40";
            this.Label40.Size = new System.Drawing.Size(61, 13);
            this.Label40.TabIndex = 16;
            this.Label40.Text = "Region (R):";
            // 
            // txtNation
            // 
            this.txtNation.Location = new System.Drawing.Point(151, 32);
            this.txtNation.Name = "txtNation";
            this.txtNation.Size = new System.Drawing.Size(144, 20);
            this.txtNation.TabIndex = 15;
            // 
            // chkNation
            // 
            this.chkNation.AutoSize = true;
            this.chkNation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkNation.Location = new System.Drawing.Point(119, 35);
            this.chkNation.Name = "chkNation";
            this.chkNation.Size = new System.Drawing.Size(15, 14);
            this.chkNation.TabIndex = 14;
            this.chkNation.UseVisualStyleBackColor = true;
            // 
            // Label39
            // 
            this.Label39.AutoSize = true;
            this.Label39.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label39.Location = new System.Drawing.Point(30, 35);
            this.Label39.Name = "Label39";
            this.Label39.Size = new System.Drawing.Size(58, 13);
            this.Label39.TabIndex = 13;
            this.Label39.Text = "Nation (N):";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(587, 345);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(77, 29);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(542, 345);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(38, 29);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmRename
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(679, 380);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmRename";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Formatizze";
            this.Load += new System.EventHandler(this.frmRename_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.GroupBox10.ResumeLayout(false);
            this.GroupBox10.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.textoptions.ResumeLayout(false);
            this.textoptions.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        internal System.Windows.Forms.GroupBox GroupBox10;
        /// <summary>
        /// These three labels have no designer text. The selection handlers write the chosen item's
        /// code into them, and UpdateDrawingName reads them back in aspect, object, classification
        /// order.
        /// </summary>
        internal System.Windows.Forms.Label lblASPEKT;
        /// <summary>
        /// Free text that UpdateDrawingName appends last. Its TextChanged handler rebuilds the
        /// designation on every keystroke.
        /// </summary>
        internal System.Windows.Forms.TextBox Lopnummer;
        internal System.Windows.Forms.Label Label23;
        /// <summary>
        /// Shows the built designation. btnOK_Click stores this Text as it stands, so any doubled
        /// ampersands are stored too.
        /// </summary>
        internal System.Windows.Forms.Label lblDokumentbeteckning;
        internal System.Windows.Forms.Label lblOBJEKT;
        internal System.Windows.Forms.Label lblDokumentklassifiseringskod;
        internal System.Windows.Forms.Label Label33;
        internal System.Windows.Forms.ComboBox Dokumentklassifiseringskod;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.ComboBox ASPEKT;
        internal System.Windows.Forms.ComboBox OBJEKT;
        internal System.Windows.Forms.Label label34;
        internal System.Windows.Forms.ComboBox BLANKETTYPList;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.Label Label14;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// The group's child controls are written into the saved DataMap by CtlsToDataMap and
        /// filled back from it by DataMapToCtls.
        /// </summary>
        internal System.Windows.Forms.GroupBox textoptions;
        /// <summary>
        /// Each location code is a chk/txt pair. UpdateTextOptions finds the text box by replacing
        /// "chk" with "txt" in the check box name, so every check box here needs a text box named
        /// that way.
        /// </summary>
        internal System.Windows.Forms.TextBox txtPanel;
        internal System.Windows.Forms.CheckBox chkPanel;
        internal System.Windows.Forms.Label Label44;
        internal System.Windows.Forms.TextBox txtFalt;
        internal System.Windows.Forms.CheckBox chkFalt;
        internal System.Windows.Forms.Label Label45;
        internal System.Windows.Forms.TextBox txtFordening;
        internal System.Windows.Forms.CheckBox chkFordening;
        internal System.Windows.Forms.Label Label46;
        internal System.Windows.Forms.TextBox txtByggnad;
        internal System.Windows.Forms.CheckBox chkByggnad;
        internal System.Windows.Forms.Label Label41;
        internal System.Windows.Forms.TextBox txtOmrade;
        internal System.Windows.Forms.CheckBox chkOmrade;
        internal System.Windows.Forms.Label Label42;
        internal System.Windows.Forms.TextBox txtRegion;
        internal System.Windows.Forms.CheckBox chkRegion;
        internal System.Windows.Forms.Label Label40;
        internal System.Windows.Forms.TextBox txtNation;
        internal System.Windows.Forms.CheckBox chkNation;
        internal System.Windows.Forms.Label Label39;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnOK;
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;
        #endregion  //designer "System.Windows.Forms.Form" implement methods
        #endregion  //Component Designer generated code

        public frmRename()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The button's DialogResult of Cancel closes the dialog without any code here, and
        /// Formdata is not touched.
        /// </summary>
        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Holds the text of the checked location fields joined with no separator, written by
        /// UpdateTextOptions. It is null until the first rebuild, and a null value concatenates
        /// as empty in UpdateDrawingName.
        /// </summary>
        public System.String TextOptions { get; set; }

        private void btnOK_Click(System.Object sender, System.EventArgs e)
        {
            // Collects the names of lists that have no real choice, in form, aspect, object,
            // classification order.
            List<string> msg = new List<string>();

            // The placeholder entries carry a null ValueMember, so SelectedValue is null for them.
            // The text checks also catch a list that is empty or unbound.
            if (String.IsNullOrEmpty(BLANKETTYPList.Text) || BLANKETTYPList.Text == "Välj..." || BLANKETTYPList.SelectedValue == null)
            {
                msg.Add("BLANKETTYP");
            }
            if (String.IsNullOrEmpty(ASPEKT.Text) || ASPEKT.Text == "Välj..." || ASPEKT.SelectedValue == null)
            {
                msg.Add("ASPEKT");
            }
            if (String.IsNullOrEmpty(OBJEKT.Text) || OBJEKT.Text == "Välj..." || OBJEKT.SelectedValue == null)
            {
                msg.Add("OBJEKT");
            }
            if (String.IsNullOrEmpty(Dokumentklassifiseringskod.Text) || Dokumentklassifiseringskod.Text == "Välj..." || Dokumentklassifiseringskod.SelectedValue == null)
            {
                msg.Add("Dokumentklassifiseringskod");
            }

            // With one name the join is just that name. With several names, only the last
            // separator is rewritten.
            string txt = String.Join(", ", msg.ToArray());
            if (msg.ToArray().Length > 1)
            {
                // For "BLANKETTYP, ASPEKT" the index is 10: Substring(0, 10) gives "BLANKETTYP",
                // and Substring(11) starts at the space and gives " ASPEKT". The result is
                // "BLANKETTYP & ASPEKT".
                int i = txt.LastIndexOf(", ");
                txt = txt.Substring(0, i) + " &" + txt.Substring(i + 1);
            }

            // When any name was collected, only the message is shown, Formdata keeps its
            // previous value and the dialog stays open.
            if (msg.ToArray().Length > 0)
            {
                MessageBox.Show("Cannot rename drawing set values for " + txt, GblVal.productcaption);
            }
            else {
                // Rebuilding first makes the stored designation match the current selections and
                // check boxes, even if no event has fired since the last change.
                UpdateDrawingName();
                iutility.DataMap map = new iutility.DataMap();
                map.SetParam("BLANKETTYPList", BLANKETTYPList.Text);
                map.SetParam("ASPEKT", ASPEKT.Text);
                map.SetParam("OBJEKT", OBJEKT.Text);
                map.SetParam("Dokumentklassifiseringskod", Dokumentklassifiseringskod.Text);
                map.SetParam("Lopnummer", Lopnummer.Text);
                map.SetParam("lblDokumentbeteckning", lblDokumentbeteckning.Text);
                // The new file name: the designation with the label's doubled ampersands single.
                map.SetParam("lblDokumentbeteckningnew", lblDokumentbeteckning.Text.Replace("&&", "&"));
                // The location check boxes and text boxes are added under keys chosen by
                // DataConverter. RestoreRitningInformation reads them back with DataMapToCtls.
                map.Append(iutility.DataConverter.CtlsToDataMap(textoptions.Controls));
                Formdata = map;
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Stays null until an OK click passes the checks.
        /// </summary>
        private iutility.DataMap formdata;
        public iutility.DataMap Formdata
        {
            get
            {
                return formdata;
            }
            set
            {
                formdata = value;
            }
        }

        /// <summary>
        /// Changing the form type does not add a code to the designation, but it still triggers a
        /// rebuild so the label stays current.
        /// </summary>
        private void BLANKETTYPList_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            UpdateDrawingName();
        }

        /// <summary>
        /// Rebuilds lblDokumentbeteckning from the three code labels, TextOptions and Lopnummer.
        /// Every change handler and the Load handler route through here.
        /// </summary>
        private void UpdateDrawingName()
        {
            // TextOptions is refreshed first, so the designation uses the current state of the
            // location check boxes rather than the state at the last rebuild.
            UpdateTextOptions();

            System.Text.StringBuilder dwgtag = new System.Text.StringBuilder();
            // A code label keeps its last code when its list goes back to the placeholder. That is
            // why the list text, not the label, decides whether the code is included.
            if (ASPEKT.Text != "Välj...")
            {
                dwgtag.Append(lblASPEKT.Text);
            }
            if (OBJEKT.Text != "Välj...")
            {
                dwgtag.Append(lblOBJEKT.Text);
            }
            if (Dokumentklassifiseringskod.Text != "Välj...")
            {
                dwgtag.Append(lblDokumentklassifiseringskod.Text);
            }

            // For aspect "=", object "B1", classification label "&&EAA", no checked location and
            // Lopnummer "001", the Text becomes "=B1&&EAA001", which the label displays as
            // "=B1&EAA001".
            lblDokumentbeteckning.Text = dwgtag.ToString() + TextOptions + Lopnummer.Text;
        }

        private void ASPEKT_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The cast relies on the list being bound to Aspekt objects, as frmRename_Load does.
            // For the placeholder, SelectedValue is null, so lblASPEKT keeps its previous code.
            Aspekt objaspekt = (Aspekt)ASPEKT.SelectedItem;
            if (objaspekt != null && ASPEKT.SelectedValue != null)
            {
                lblASPEKT.Text = objaspekt.ValueMember;
            }
            UpdateDrawingName();
        }

        private void OBJEKT_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The cast relies on LoadOBJEKT having bound OBJEKT items. A null SelectedValue leaves
            // lblOBJEKT unchanged, except for the add entry.
            OBJEKT selOBJEKT = (OBJEKT)OBJEKT.SelectedItem;
            if (selOBJEKT != null && (OBJEKT.SelectedValue != null || selOBJEKT.DisplayMember == GblVal.AddOBJEKT))
            {
                // The entry whose display text equals GblVal.AddOBJEKT is compared by display
                // text, because its value is null like the placeholder's.
                if (selOBJEKT.DisplayMember == GblVal.AddOBJEKT)
                {
                    using (AddOBJEKT frm = new AddOBJEKT())
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // A new object is stored only when the AddOBJEKT dialog returns OK.
                            // The using block disposes the dialog either way.
                            DataAccess.AddObjekt(frm.Objekt);
                        }
                    }
                    // The list is rebuilt so the stored objects are picked up. The return skips
                    // the label and designation update for this event.
                    LoadOBJEKT();
                    return;
                }
                lblOBJEKT.Text = selOBJEKT.ValueMember;
            }
            UpdateDrawingName();
        }

        /// <summary>
        /// Rebuilds the object list from scratch in this order: the placeholder, the fixed entries,
        /// any stored objects, and the add entry. Index 0 is therefore always the placeholder that
        /// RestoreRitningInformation falls back to.
        /// </summary>
        private void LoadOBJEKT()
        {
            List<OBJEKT> objekts = new List<OBJEKT>();

            objekts.Add(new OBJEKT() { DisplayMember = "Välj...", ValueMember = null });
            objekts.Add(new OBJEKT() { DisplayMember = "GEMENSAMMA SYSTEM", ValueMember = "B" });
            objekts.Add(new OBJEKT() { DisplayMember = "GEMENSAMT LEDNINGSNÄT, ALLMÄNT", ValueMember = "B1" });
            objekts.Add(new OBJEKT() { DisplayMember = "GEMENSAMT LEDNINGSNÄT, SÄKERHET", ValueMember = "B2" });
            objekts.Add(new OBJEKT() { DisplayMember = "GEMENSAMT LEDNINGSNÄT,TELE- OCH DATAKOMMUNIKATION", ValueMember = "B3" });
            objekts.Add(new OBJEKT() { DisplayMember = "GEMENSAM STRÖMFÖRSÖRJNING ", ValueMember = "B4" });

            objekts.Add(new OBJEKT() { DisplayMember = "SIGNALERING", ValueMember = "C" });
            objekts.Add(new OBJEKT() { DisplayMember = "ENTRÉSIGNAL", ValueMember = "C1" });
            objekts.Add(new OBJEKT() { DisplayMember = "KALLELSESIGNAL", ValueMember = "C2" });
            // ValueMember strings are copied into lblOBJEKT exactly as written, so every character
            // here ends up in the designation.
            objekts.Add(new OBJEKT() { DisplayMember = "PERSONSÖKNING", ValueMember = "C3" });
            objekts.Add(new OBJEKT() { DisplayMember = "UPPTAGETMARKERING", ValueMember = "C4" });

            objekts.Add(new OBJEKT() { DisplayMember = "STYRNING, ÖVERVAKNING OCH INDIKERING", ValueMember = "D" });
            objekts.Add(new OBJEKT() { DisplayMember = "MANÖVRERING", ValueMember = "D1" });
            objekts.Add(new OBJEKT() { DisplayMember = "INDIKERING OCH MÄTNING", ValueMember = "D2" });
            objekts.Add(new OBJEKT() { DisplayMember = "STYRNING", ValueMember = "D3" });

            objekts.Add(new OBJEKT() { DisplayMember = "TELEFONI", ValueMember = "E" });
            objekts.Add(new OBJEKT() { DisplayMember = "TELEFON", ValueMember = "E1" });
            objekts.Add(new OBJEKT() { DisplayMember = "PORTTELEFON", ValueMember = "E2" });
            objekts.Add(new OBJEKT() { DisplayMember = "INTERNTELEFON", ValueMember = "E3" });

            objekts.Add(new OBJEKT() { DisplayMember = "LJUD- OCH BILDÖVERFÖRING, AV", ValueMember = "F" });
            objekts.Add(new OBJEKT() { DisplayMember = "LJUDDISTRIBUTION", ValueMember = "F1" });
            objekts.Add(new OBJEKT() { DisplayMember = "ANTENN, KABEL-TV", ValueMember = "F2" });
            objekts.Add(new OBJEKT() { DisplayMember = "BILDÖVERFÖRING, ITV", ValueMember = "F3" });
            objekts.Add(new OBJEKT() { DisplayMember = "LJUDÖVERFÖRING VIA MAGNETFÄLT", ValueMember = "F4" });
            objekts.Add(new OBJEKT() { DisplayMember = "RADIOKOMMUNIKATION", ValueMember = "F5" });

            objekts.Add(new OBJEKT() { DisplayMember = "TIDGIVNING OCH TIDREGISTRERING", ValueMember = "G" });
            objekts.Add(new OBJEKT() { DisplayMember = "TIDGIVNING", ValueMember = "G1" });
            objekts.Add(new OBJEKT() { DisplayMember = "TIDREGISTRERING", ValueMember = "G2" });
            objekts.Add(new OBJEKT() { DisplayMember = "TIDSIGNALERING (RASTSIGNAL) ", ValueMember = "G3" });

            objekts.Add(new OBJEKT() { DisplayMember = "SÄKERHETSSYSTEM ", ValueMember = "H" });
            objekts.Add(new OBJEKT() { DisplayMember = "BRANDLARM", ValueMember = "H1" });
            objekts.Add(new OBJEKT() { DisplayMember = "INBROTTSLARM", ValueMember = "H2" });
            objekts.Add(new OBJEKT() { DisplayMember = "ÖVERFALLSLARM", ValueMember = "H3" });
            objekts.Add(new OBJEKT() { DisplayMember = "PASSERKONTROLL", ValueMember = "H4" });
            objekts.Add(new OBJEKT() { DisplayMember = "NÖDSIGNAL", ValueMember = "H5" });
            objekts.Add(new OBJEKT() { DisplayMember = "UTRYMNINGSLARM", ValueMember = "H6" });
            objekts.Add(new OBJEKT() { DisplayMember = "BRANDDÖRRKONTROLL, SLÄCKSYSTEM MM", ValueMember = "H7" });
            objekts.Add(new OBJEKT() { DisplayMember = "TRYGGHETSLARM", ValueMember = "H8" });
            objekts.Add(new OBJEKT() { DisplayMember = "INTEGRERANDE SÄKERHETSSYSTEM", ValueMember = "H9" });

            objekts.Add(new OBJEKT() { DisplayMember = "DATASYSTEM", ValueMember = "J" });

            objekts.Add(new OBJEKT() { DisplayMember = "KANALISATION", ValueMember = "K" });
            objekts.Add(new OBJEKT() { DisplayMember = "JORDNING OCH POTENTIALUTJÄMNING", ValueMember = "L" });

            objekts.Add(new OBJEKT() { DisplayMember = "ANNAT", ValueMember = "U" });

            // Stored objects are appended whenever a project path is set.
            if (GblVal.CurrentProjectPath != null && GblVal.CurrentProjectPath != String.Empty)
            {
                OBJEKT[] objektData = DataAccess.GetObjekt();
                // Only a non-empty result is appended. The code assumes GetObjekt returns an
                // array, since its Length is read without a null check.
                if (objektData.Length > 0) objekts.AddRange(objektData);
            }

            // Added after the stored objects so the add entry always ends the list.
            objekts.Add(new OBJEKT() { DisplayMember = GblVal.AddOBJEKT, ValueMember = null });

            // DataSource is set before DisplayMember and ValueMember, as in the other lists, and
            // ToList binds a fresh copy of the list.
            OBJEKT.DataSource = objekts.ToList();
            OBJEKT.DisplayMember = "DisplayMember";
            OBJEKT.ValueMember = "ValueMember";
        }

        private void Dokumentklassifiseringskod_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Unlike the other lists, this one has no placeholder entry, so every item has a code.
            Dokumentklassifiseringskod selDC = (Dokumentklassifiseringskod)Dokumentklassifiseringskod.SelectedItem;
            if (selDC != null && Dokumentklassifiseringskod.SelectedValue != null)
            {
                if (selDC.ValueMember != null)
                {
                    // Labels treat "&" as a mnemonic prefix. Doubling it makes "&EAA" display as
                    // "&EAA" instead of "EAA" with the E underlined.
                    lblDokumentklassifiseringskod.Text = selDC.ValueMember.Replace("&", "&&");
                }
            }
            UpdateDrawingName();
        }

        #region "Form Loads"
        /// <summary>
        /// The location fields on the second tab have no change handlers. Switching tabs is what
        /// brings their edits into the designation.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            UpdateDrawingName();
        }

        private void UpdateTextOptions()
        {
            // The array order fixes the order of the codes: Nation, Region, Område, Byggnad,
            // Fördelning, Fält, Modulplats.
            CheckBox[] chk = new CheckBox[] { chkNation, chkRegion, chkOmrade, chkByggnad, chkFordening, chkFalt, chkPanel };
            // Find searches nested controls, which is needed because the text boxes sit inside the
            // textoptions group. For example, with only chkNation ("SE") and chkByggnad ("B2")
            // checked, the result is "SEB2".
            string txt = string.Join(string.Empty, chk.Where(c => c.Checked == true).Select(c => this.Controls.Find("txt" + c.Name.Replace("chk", string.Empty), true).FirstOrDefault().Text).ToArray());
            // With no box checked the result is empty, which clears the codes.
            TextOptions = txt;
        }

        /// <summary>
        /// Binds all four lists, restores the saved drawing data, then rebuilds the designation.
        /// Setting a DataSource can raise SelectedIndexChanged while other lists are still unbound,
        /// so only the final UpdateDrawingName call sees the complete state.
        /// </summary>
        private void frmRename_Load(object sender, System.EventArgs e)
        {
            LoadOBJEKT();

            // Several entries share a code and differ only in display text. That text is what
            // btnOK_Click stores and what RestoreRitningInformation selects by, so these entries
            // stay distinct.
            List<Dokumentklassifiseringskod> items = new List<Dokumentklassifiseringskod>();
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Fortsättsblad, framsida", ValueMember = "&EAA" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Dokumentförteckning", ValueMember = "&EAB" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Innehållsförteckning", ValueMember = "&EAB" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Utrymningsplan", ValueMember = "&EBS" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Måttritning", ValueMember = "&EDA" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Underhålls- och handhavande instruktion", ValueMember = "&EDC" });

            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Nätkarta", ValueMember = "&EFA" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Översiktsschema", ValueMember = "&EFA" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Orienteringsritning", ValueMember = "&EFA" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Strukturschema", ValueMember = "&EFA" });

            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Blockschema", ValueMember = "&EFB" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Flödesschema", ValueMember = "&EFB" });

            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Funktionsbeskrivning", ValueMember = "&EFE" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Funktionsschema", ValueMember = "&EFF" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Signallista, larmlista", ValueMember = "&EPB" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Kretsschema", ValueMember = "&EFS" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Programlistning, källkod mm", ValueMember = "&EFT" });

            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Situationsplan", ValueMember = "&ELD" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Installationsritning/-schema (yttre)", ValueMember = "&ELD" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Kabelstråk, kanalisation (yttre)", ValueMember = "&ELD" });

            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Installationsritning/-schema (byggnad)", ValueMember = "&ELH" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Kabelstråk, kanalisation (byggnad)", ValueMember = "&ELH" });

            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Fördelningslista", ValueMember = "&EPB" });

            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Monteringsritning", ValueMember = "&ELU" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Dispositionsritning", ValueMember = "&ELU" });

            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Plintkort", ValueMember = "&EMA" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Panelkort", ValueMember = "&EMA" });

            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Stycklista", ValueMember = "&EPB" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Reservdelslista", ValueMember = "&EPB" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Skyltlista", ValueMember = "&EPB" });

            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Kabellista", ValueMember = "&EMB" });

            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Förbindningsschema", ValueMember = "&EMA" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Förbindningstabell", ValueMember = "&EMA" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Skarvschema", ValueMember = "&EMA" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Anslutningskort", ValueMember = "&EMA" });

            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Provningscertifikat/-intyg", ValueMember = "&EQA" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Materialcertifikat, miljödokumentation", ValueMember = "&EQA" });
            items.Add(new Dokumentklassifiseringskod() { DisplayMember = "Provningsprotokoll/-rapport", ValueMember = "&EQA" });

            Dokumentklassifiseringskod.DataSource = items.ToList();
            Dokumentklassifiseringskod.DisplayMember = "DisplayMember";
            Dokumentklassifiseringskod.ValueMember = "ValueMember";

            //Aspects
            List<Aspekt> aspekts = new List<Aspekt>();
            // The placeholder comes first with a null value, which the UpdateDrawingName text
            // checks and the btnOK_Click checks rely on.
            aspekts.Add(new Aspekt() { DisplayMember = "Välj...", ValueMember = null });
            aspekts.Add(new Aspekt() { DisplayMember = "Funktionsorienterad =", ValueMember = "=" });
            aspekts.Add(new Aspekt() { DisplayMember = "Produktorienterad –", ValueMember = "-" });
            aspekts.Add(new Aspekt() { DisplayMember = "Placeringsorienterad +", ValueMember = "+" });

            ASPEKT.DataSource = aspekts.ToList();
            ASPEKT.DisplayMember = "DisplayMember";
            ASPEKT.ValueMember = "ValueMember";


            //BLANKETT
            List<BLANKETTYP> blankett = new List<BLANKETTYP>();

            // radioGallande is tested first. If neither flag is set the list stays empty,
            // RestoreRitningInformation selects nothing, and btnOK_Click reports BLANKETTYP as
            // missing.
            if (GblVal.radioGallande)
            {
                blankett.Add(new BLANKETTYP() { DisplayMember = "Välj...", ValueMember = null });
                blankett.Add(new BLANKETTYP() { DisplayMember = "NÄTKARTA", ValueMember = "BLANKETT1" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "ÖVERSIKTSCHEMA", ValueMember = "BLANKETT2" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "STRUKTURSCHEMA", ValueMember = "BLANKETT3" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "INSTALLATIONSRITNING", ValueMember = "BLANKETT4" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "FÖRDELNINGSLISTA", ValueMember = "BLANKETT5" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "MONTERINGSRITNING Sid 1", ValueMember = "BLANKETT6" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "MONTERINGSRITNING Sid 1, 19\"", ValueMember = "BLANKETT619" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "MONTERINGSRITNING Sid 2", ValueMember = "BLANKETT7" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 10 par", ValueMember = "BLANKETT9" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 10 klämma", ValueMember = "BLANKETT10" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 20 klämma", ValueMember = "BLANKETT11" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 100 par", ValueMember = "BLANKETT12" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "PANELKORT", ValueMember = "BLANKETT13" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "STYCKLISTA Klass A", ValueMember = "BLANKETT14" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "STYCKLISTA Klass B", ValueMember = "BLANKETT15" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "KABELLISTA", ValueMember = "BLANKETT16" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "KANALISATIONSLISTA", ValueMember = "BLANKETT17" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "FÖRBINDNINGSSCHEMA", ValueMember = "BLANKETT18" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "FÖRBINDNINGSTABELL", ValueMember = "BLANKETT20" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "ANSLUTNINGSKORT", ValueMember = "BLANKETT21" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "SKARVSCHEMA", ValueMember = "BLANKETT22" });
            }
            else if (GblVal.radioTidigare)
            {
                blankett.Add(new BLANKETTYP() { DisplayMember = "Välj...", ValueMember = null });
                blankett.Add(new BLANKETTYP() { DisplayMember = "NÄTKARTA", ValueMember = "BLANKETT1" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "NÄTSCHEMA", ValueMember = "BLANKETT2GS" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "STRUKTURSCHEMA", ValueMember = "BLANKETT3" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "INSTALLATIONSRITNING", ValueMember = "BLANKETT4" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "STÄLLFÖRTECKNNG", ValueMember = "BLANKETT5GS" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "MONTERINGSRITNING Sid 1", ValueMember = "BLANKETT6GS" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "MONTERINGSRITNING Sid 2", ValueMember = "BLANKETT7GS" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 10 par", ValueMember = "BLANKETT9" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 10 klämma", ValueMember = "BLANKETT10" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 20 klämma", ValueMember = "BLANKETT11" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 100 par", ValueMember = "BLANKETT12" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "PANELKORT", ValueMember = "BLANKETT13" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "APPARATLISTA Klass A", ValueMember = "BLANKETT14GS" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "KABELLISTA", ValueMember = "BLANKETT16" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "KANALISATIONSLISTA", ValueMember = "BLANKETT17" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "FÖRBINDNINGSSCHEMA", ValueMember = "BLANKETT18" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "ANSLUTNINGSKORT", ValueMember = "BLANKETT21" });
                blankett.Add(new BLANKETTYP() { DisplayMember = "SKARVSCHEMA", ValueMember = "BLANKETT22" });
            }

            BLANKETTYPList.DataSource = blankett.ToList();
            BLANKETTYPList.DisplayMember = "DisplayMember";
            BLANKETTYPList.ValueMember = "ValueMember";

            // Restoring after all lists are bound lets the stored display texts match existing
            // items.
            RestoreRitningInformation();

            // Rebuilds from the restored selections, which replaces any designation text restored
            // from storage.
            UpdateDrawingName();
        }

        /// <summary>
        /// Key of the drawing whose saved values are loaded. It must be set before the form is
        /// shown.
        /// </summary>
        public int SelectedDwgLkey { get; set; }

        private void RestoreRitningInformation()
        {
            // The code assumes getDrawingData returns a map, since its Keys are read without a
            // null check.
            iutility.DataMap ritningtitel = DataAccess.getDrawingData(SelectedDwgLkey);


            if (ritningtitel.Keys.Contains("BLANKETTYPList"))
            {
                // Assigning Text on a DropDownList selects the item with that display text. The
                // resulting SelectedIndexChanged updates the code label and the designation.
                BLANKETTYPList.Text = ritningtitel.GetStrParam("BLANKETTYPList");
            }
            else if (BLANKETTYPList.Items.Count > 0) BLANKETTYPList.SelectedIndex = 0;

            if (ritningtitel.Keys.Contains("ASPEKT"))
            {
                ASPEKT.Text = ritningtitel.GetStrParam("ASPEKT");
            }
            else if (ASPEKT.Items.Count > 0) ASPEKT.SelectedIndex = 0;

            if (ritningtitel.Keys.Contains("OBJEKT"))
            {
                OBJEKT.Text = ItemName(ritningtitel.GetStrParam("OBJEKT"));
            }
            else if (OBJEKT.Items.Count > 0) OBJEKT.SelectedIndex = 0;

            if (ritningtitel.Keys.Contains("Dokumentklassifiseringskod"))
            {
                Dokumentklassifiseringskod.Text = ItemName(ritningtitel.GetStrParam("Dokumentklassifiseringskod"));
            }
            else if (Dokumentklassifiseringskod.Items.Count > 0) Dokumentklassifiseringskod.SelectedIndex = 0;

            // Setting Lopnummer raises TextChanged, so the designation is rebuilt here as well.
            if (ritningtitel.Keys.Contains("Lopnummer")) Lopnummer.Text = ritningtitel.GetStrParam("Lopnummer");
            // This restored designation is overwritten by the UpdateDrawingName call that
            // frmRename_Load makes after this method returns.
            if (ritningtitel.Keys.Contains("lblDokumentbeteckning")) lblDokumentbeteckning.Text = ritningtitel.GetStrParam("lblDokumentbeteckning");

            try
            {
                // Any exception is swallowed, so the location controls keep whatever state they
                // had at that point and the dialog still opens.
                iutility.DataConverter.DataMapToCtls(ritningtitel, textoptions.Controls);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// The main window stores the object and classification as "code - name", for example
        /// "E1  - TELEFON" or "&amp;EMB - Kabellista"; the lists here show the name alone.
        /// </summary>
        private static string ItemName(string text)
        {
            int i = text.IndexOf(" - ");
            return i < 0 ? text : text.Substring(i + 3);
        }

        /// <summary>
        /// Rebuilds the designation on each edit so the sequence number is shown as typed.
        /// </summary>
        private void Lopnummer_TextChanged(System.Object sender, System.EventArgs e)
        {
            UpdateDrawingName();
        }

        #endregion
    }

}
