/*
 * Builds a drawing's document designation from the user's choices on the main form and keeps the
 * title fields and the create-drawing button in step with it. Each selection handler copies the
 * chosen code into a matching label and then calls UpdateDrawingName, which reads those labels
 * back rather than the combo boxes. When radioGallande is checked, UpdateDrawingName hands off to
 * UpdateDrawingNameNewStandard; otherwise it assembles the older-scheme string itself. Both paths
 * write lblDokumentbeteckning, lblDokumentbeteckningnew, DOKBET1, BLANKETTYP and OBJEKT1, and both
 * end in EnablebtnCreateDwg. LoadOBJEKT rebuilds the object list with codes for whichever scheme
 * is checked at that moment, and GblVal carries the free-text options and the object prefix
 * between these methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using iutility;

namespace ValbeVik
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Joins, in a fixed order, the text of each text box whose paired check box is ticked, and
        /// stores the result in GblVal.TextOptions. The pairing is by name: the check box name
        /// without "chk", prefixed with "txt", so chkRegion finds txtRegion, searched recursively
        /// through child containers. Every check box therefore needs a text box named this way,
        /// because the found control is used directly.
        /// </summary>
        private void UpdateTextOptions()
        {
            var checks = new[] { chkNation, chkRegion, chkOmrade, chkByggnad, chkFordening, chkFalt, chkPanel };
           // Uses an empty separator, so ticking chkNation with "S" and chkPanel with "P1" gives
           // "SP1". With nothing ticked, the result is an empty string.
           string joined= string.Join( string.Empty, checks.Where(c => c.Checked)
                .Select(c => Controls.Find("txt" + c.Name.Replace("chk", string.Empty), true).FirstOrDefault().Text).ToArray());
            // The result is only stored here. Both designation builders read GblVal.TextOptions,
            // so they pick up the current check boxes only if this ran first.
            GblVal.TextOptions = joined;
        }

        /// <summary>
        /// If the user picks the sentinel entry GblVal.AddOBJEKT, this opens the AddOBJEKT dialog.
        /// On OK it saves the new object through DataAccess and reloads the list; on cancel it puts
        /// the placeholder text back and returns without rebuilding the designation. Any other item
        /// copies its code into lblOBJEKT.
        /// </summary>
        void OBJEKT_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items are the wrappers built by LoadOBJEKT. Entries with a null code keep their
            // bare name as DisplayMember, which is why comparing against the sentinel text works.
            var SelectedObjekt = (OBJEKT)OBJEKT.SelectedItem;
            if (SelectedObjekt != null && SelectedObjekt.DisplayMember == GblVal.AddOBJEKT)
            {
                using (var dlg = new AddOBJEKT())
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        DataAccess.AddObjekt(dlg.Objekt);
                    }
                    else
                    {
                        OBJEKT.Text = "Välj...";
                        return;
                    }
                }
                // Rebinding makes the saved object appear, provided the project conditions in
                // LoadOBJEKT hold. The sentinel is not restored as the selection afterwards, so
                // the combo does not reopen the dialog.
                LoadOBJEKT();
            }
            else
            {
                // The placeholder carries a null code, so SelectedValue is null for it and the
                // label is cleared.
                if (SelectedObjekt != null && OBJEKT.SelectedValue != null && OBJEKT.Text != "Välj...")
                {
                    lblOBJEKT.Text = SelectedObjekt.ValueMember;
                }
                else
                {
                    lblOBJEKT.Text = string.Empty;
                }

                UpdateDrawingName();
            }
        }

        /// <summary>
        /// Rebuilds the object list in this order: the placeholder, a fixed catalogue, project
        /// objects from the database, and the sentinel last. Each catalogue code comes from the
        /// checked scheme: radioGallande gives letter codes and radioTidigare gives two-digit
        /// codes. If neither is checked, the letter code is used. For example, ENTRÉSIGNAL becomes
        /// "C1" under the current scheme and "11" under the old one. The list must be reloaded
        /// whenever the scheme changes.
        /// </summary>
        void LoadOBJEKT()
        {
            var Objekt = new List<OBJEKT>();
            Objekt.Add(new OBJEKT { DisplayMember = "Välj...", ValueMember = null });

            Objekt.Add(new OBJEKT { DisplayMember = "GEMENSAMMA SYSTEM", ValueMember = radioGallande.Checked == true ? "B" : radioTidigare.Checked == true ? "00" : "B" });
            Objekt.Add(new OBJEKT { DisplayMember = "JORDNING OCH POTENTIALUTJÄMNING", ValueMember = radioGallande.Checked == true ? "L" : radioTidigare.Checked == true ? "00" : "L" });
            Objekt.Add(new OBJEKT { DisplayMember = "KANALISATION", ValueMember = radioGallande.Checked == true ? "K" : radioTidigare.Checked == true ? "00" : "K" });

            Objekt.Add(new OBJEKT { DisplayMember = "GEMENSAMT LEDNINGSNÄT, ALLMÄNT", ValueMember = radioGallande.Checked == true ? "B1" : radioTidigare.Checked == true ? "01" : "B1" });
            Objekt.Add(new OBJEKT { DisplayMember = "GEMENSAMT LEDNINGSNÄT, SÄKERHET", ValueMember = radioGallande.Checked == true ? "B2" : radioTidigare.Checked == true ? "02" : "B2" });
            Objekt.Add(new OBJEKT { DisplayMember = "GEMENSAMT LEDN.NÄT,TELE OCH DATA", ValueMember = radioGallande.Checked == true ? "B3" : radioTidigare.Checked == true ? "03" : "B3" });
            Objekt.Add(new OBJEKT { DisplayMember = "GEMENSAM STRÖMFÖRSÖRJNING ", ValueMember = radioGallande.Checked == true ? "B4" : radioTidigare.Checked == true ? "08" : "B4" });

            Objekt.Add(new OBJEKT { DisplayMember = "SIGNALERING", ValueMember = radioGallande.Checked == true ? "C" : radioTidigare.Checked == true ? "10" : "C" });
            Objekt.Add(new OBJEKT { DisplayMember = "ENTRÉSIGNAL", ValueMember = radioGallande.Checked == true ? "C1" : radioTidigare.Checked == true ? "11" : "C1" });
            Objekt.Add(new OBJEKT { DisplayMember = "KALLELSESIGNAL", ValueMember = radioGallande.Checked == true ? "C2" : radioTidigare.Checked == true ? "12" : "C2" });
            Objekt.Add(new OBJEKT { DisplayMember = "PERSONSÖKNING", ValueMember = radioGallande.Checked == true ? "C3" : radioTidigare.Checked == true ? "18" : "C3" });
            Objekt.Add(new OBJEKT { DisplayMember = "UPPTAGETMARKERING", ValueMember = radioGallande.Checked == true ? "C4" : radioTidigare.Checked == true ? "19" : "C4" });

            Objekt.Add(new OBJEKT { DisplayMember = "STYRNING, ÖVERVAKNING OCH INDIKERING", ValueMember = radioGallande.Checked == true ? "D" : radioTidigare.Checked == true ? "20" : "D" });
            Objekt.Add(new OBJEKT { DisplayMember = "MANÖVRERING", ValueMember = radioGallande.Checked == true ? "D1" : radioTidigare.Checked == true ? "21" : "D1" });
            Objekt.Add(new OBJEKT { DisplayMember = "INDIKERING OCH MÄTNING", ValueMember = radioGallande.Checked == true ? "D2" : radioTidigare.Checked == true ? "22" : "D2" });
            Objekt.Add(new OBJEKT { DisplayMember = "STYRNING", ValueMember = radioGallande.Checked == true ? "D3" : radioTidigare.Checked == true ? "23" : "D3" });
            Objekt.Add(new OBJEKT { DisplayMember = "PASSERKONTROLL", ValueMember = radioGallande.Checked == true ? "H4" : radioTidigare.Checked == true ? "28" : "H4" });

            Objekt.Add(new OBJEKT { DisplayMember = "TELEFONI", ValueMember = radioGallande.Checked == true ? "E" : radioTidigare.Checked == true ? "30" : "E" });
            Objekt.Add(new OBJEKT { DisplayMember = "TELEFON", ValueMember = radioGallande.Checked == true ? "E1" : radioTidigare.Checked == true ? "31" : "E1" });
            Objekt.Add(new OBJEKT { DisplayMember = "INTERNTELEFON", ValueMember = radioGallande.Checked == true ? "E3" : radioTidigare.Checked == true ? "34" : "E3" });
            Objekt.Add(new OBJEKT { DisplayMember = "PORTTELEFON", ValueMember = radioGallande.Checked == true ? "E2" : radioTidigare.Checked == true ? "35" : "E2" });
            Objekt.Add(new OBJEKT { DisplayMember = "SNABBTELEFON", ValueMember = radioGallande.Checked == true ? "E3" : radioTidigare.Checked == true ? "38" : "E3" });

            Objekt.Add(new OBJEKT { DisplayMember = "LJUD- OCH BILDÖVERFÖRING, AV", ValueMember = radioGallande.Checked == true ? "F" : radioTidigare.Checked == true ? "40" : "F" });
            Objekt.Add(new OBJEKT { DisplayMember = "LJUDDISTRIBUTION", ValueMember = radioGallande.Checked == true ? "F1" : radioTidigare.Checked == true ? "41" : "F1" });
            Objekt.Add(new OBJEKT { DisplayMember = "ANTENN, KABEL-TV", ValueMember = radioGallande.Checked == true ? "F2" : radioTidigare.Checked == true ? "43" : "F2" });
            Objekt.Add(new OBJEKT { DisplayMember = "BILDÖVERFÖRING, ITV", ValueMember = radioGallande.Checked == true ? "F3" : radioTidigare.Checked == true ? "44" : "F3" });
            Objekt.Add(new OBJEKT { DisplayMember = "ANTENN, KABEL-TV", ValueMember = radioGallande.Checked == true ? "F2" : radioTidigare.Checked == true ? "45" : "F2" });
            Objekt.Add(new OBJEKT { DisplayMember = "LJUDÖVERFÖRING VIA MAGNETFÄLT", ValueMember = radioGallande.Checked == true ? "F4" : radioTidigare.Checked == true ? "46" : "F4" });
            Objekt.Add(new OBJEKT { DisplayMember = "RADIOKOMMUNIKATION", ValueMember = radioGallande.Checked == true ? "F5" : radioTidigare.Checked == true ? "47" : "F5" });

            Objekt.Add(new OBJEKT { DisplayMember = "TIDGIVNING OCH TIDREGISTRERING", ValueMember = radioGallande.Checked == true ? "G" : radioTidigare.Checked == true ? "50" : "G" });
            Objekt.Add(new OBJEKT { DisplayMember = "TIDGIVNING", ValueMember = radioGallande.Checked == true ? "G1" : radioTidigare.Checked == true ? "51" : "G1" });
            Objekt.Add(new OBJEKT { DisplayMember = "TIDREGISTRERING", ValueMember = radioGallande.Checked == true ? "G2" : radioTidigare.Checked == true ? "52" : "G2" });
            Objekt.Add(new OBJEKT { DisplayMember = "TIDSIGNALERING (RASTSIGNAL) ", ValueMember = radioGallande.Checked == true ? "G3" : radioTidigare.Checked == true ? "53" : "G3" });

            Objekt.Add(new OBJEKT { DisplayMember = "SÄKERHETSSYSTEM ", ValueMember = radioGallande.Checked == true ? "H" : radioTidigare.Checked == true ? "60" : "H" });
            Objekt.Add(new OBJEKT { DisplayMember = "INTEGRERANDE SÄKERHETSSYSTEM", ValueMember = radioGallande.Checked == true ? "H9" : radioTidigare.Checked == true ? "60" : "H9" });
            Objekt.Add(new OBJEKT { DisplayMember = "BRANDLARM", ValueMember = radioGallande.Checked == true ? "H1" : radioTidigare.Checked == true ? "61" : "H1" });
            Objekt.Add(new OBJEKT { DisplayMember = "UTRYMNINGSLARM", ValueMember = radioGallande.Checked == true ? "H6" : radioTidigare.Checked == true ? "61" : "H6" });
            Objekt.Add(new OBJEKT { DisplayMember = "INBROTTSLARM", ValueMember = radioGallande.Checked == true ? "H2" : radioTidigare.Checked == true ? "62" : "H2" });
            Objekt.Add(new OBJEKT { DisplayMember = "ÖVERFALLSLARM", ValueMember = radioGallande.Checked == true ? "H3" : radioTidigare.Checked == true ? "62" : "H3" });
            Objekt.Add(new OBJEKT { DisplayMember = "NÖDSIGNAL", ValueMember = radioGallande.Checked == true ? "H5" : radioTidigare.Checked == true ? "64" : "H5" });
            Objekt.Add(new OBJEKT { DisplayMember = "BRANDDÖRRKONTROLL, SLÄCKSYSTEM MM", ValueMember = radioGallande.Checked == true ? "H7" : radioTidigare.Checked == true ? "66" : "H7" });
            Objekt.Add(new OBJEKT { DisplayMember = "TRYGGHETSLARM", ValueMember = radioGallande.Checked == true ? "H8" : radioTidigare.Checked == true ? "67" : "H8" });

            Objekt.Add(new OBJEKT { DisplayMember = "DATASYSTEM", ValueMember = radioGallande.Checked == true ? "J" : radioTidigare.Checked == true ? "70" : "J" });
            Objekt.Add(new OBJEKT { DisplayMember = "ANNAT", ValueMember = radioGallande.Checked == true ? "U" : radioTidigare.Checked == true ? "90" : "U" });


            // Database objects are added only when a project path is set, the project name and
            // path fields are filled, and a scheme is chosen. Otherwise the list holds just the
            // fixed catalogue.
            if (GblVal.CurrentProjectPath != null && GblVal.CurrentProjectPath != string.Empty && PROJECT_NAME.Text !=string.Empty  && PROJECT_PATH.Text != string.Empty && (radioTidigare.Checked == true || radioGallande.Checked == true))
            {
                var objektInTable = DataAccess.GetObjekt();
                if (objektInTable.Length > 0)
                {
                    Objekt.AddRange(objektInTable);
                }
            }

            // The sentinel goes last so it sits at the bottom of the drop-down. It has a null code
            // like the placeholder, so it never counts as a real selection elsewhere.
            Objekt.Add(new OBJEKT { DisplayMember = GblVal.AddOBJEKT, ValueMember = null });
            // The current selection is captured before the items are replaced, because rebinding
            // swaps out every item object.
            OBJEKT selectedobjekttorestore = null;
            if (OBJEKT.SelectedIndex != -1)
            {
                selectedobjekttorestore = (OBJEKT)OBJEKT.SelectedItem;
            }
            var displayObjekt = new List<OBJEKT>();
            // Wraps every entry so its visible text is "code  - name" (two spaces before the
            // dash), for example "B1  - GEMENSAMT LEDNINGSNÄT, ALLMÄNT". HiddenDisplayMember keeps
            // the plain name for the current-scheme OBJEKT1 text. Entries with a null code keep
            // their bare name.
            displayObjekt = Objekt.Select(objekt => new OBJEKT
            {
                DisplayMember = objekt.ValueMember != null ? objekt.ValueMember + "  - " + objekt.DisplayMember : objekt.DisplayMember,
                ValueMember = objekt.ValueMember,
                HiddenDisplayMember = objekt.DisplayMember
            }).ToList();
            // Binding to these property names makes SelectedValue return the code. It is null for
            // the placeholder and the sentinel, which is what the handlers test.
            OBJEKT.DataSource = displayObjekt.ToList();
            OBJEKT.DisplayMember = "DisplayMember";
            OBJEKT.ValueMember = "ValueMember";
            //Select previously selected item in drop down. If added.

             try
             {
          
                // The saved item is found again by matching both the combined text and the code.
                // After a scheme switch the code changes, for example "B1" to "01", so nothing
                // matches and the lookup yields null.
                if (selectedobjekttorestore != null&&selectedobjekttorestore.DisplayMember != GblVal.AddOBJEKT)
                {
                    OBJEKT.SelectedItem = OBJEKT.Items.Cast<OBJEKT>().Where(o => o.DisplayMember == selectedobjekttorestore.DisplayMember && o.ValueMember == selectedobjekttorestore.ValueMember)
                        .FirstOrDefault();
                }
       
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: 1525 " + ex.Message + " " + ex.StackTrace);
            }

        }

       



        /// <summary>
        /// Copies the classification code into its label, doubling each ampersand so the label
        /// shows a literal "&amp;" rather than using it as a mnemonic. For example, "A&amp;B" is
        /// stored as "A&amp;&amp;B". The builders later reverse this with Replace("&amp;&amp;",
        /// "&amp;") for lblDokumentbeteckningnew and DOKBET1.
        /// </summary>
        void Dokumentklassifiseringskod_SelectedIndexChanged(object sender, EventArgs e)
        {
            var SelectedDokumentklassifiseringskod = (Dokumentklassifiseringskod)Dokumentklassifiseringskod.SelectedItem;
            if (SelectedDokumentklassifiseringskod != null && Dokumentklassifiseringskod.SelectedValue != null)
            {
                if (SelectedDokumentklassifiseringskod.ValueMember != null)
                {
                    lblDokumentklassifiseringskod.Text = SelectedDokumentklassifiseringskod.ValueMember.Replace("&", "&&");
                }
                else
                {
                    lblDokumentklassifiseringskod.Text = string.Empty;
                }
            }
            else
            {
                lblDokumentklassifiseringskod.Text = string.Empty;
            }

            UpdateDrawingName();
        }

        /// <summary>
        /// Rebuilds the designation on every keystroke, so the labels always follow the serial
        /// number as typed.
        /// </summary>
        void Lopnummer_TextChanged(object sender, EventArgs e)
        {
            UpdateDrawingName();
        }

        /// <summary>
        /// Refreshes the designation first, because UpdateDrawingName copies the selected list
        /// entry's name into BLANKETTYP.Text, which is the text the check below reads. If the
        /// create-own entry is chosen, a modal frmAddBlanket opens with the current scheme.
        /// TabControl1_SelectedIndexChanged is then called with null arguments to refresh the form.
        /// </summary>
        void BLANKETTYP_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDrawingName();
            if (BLANKETTYPList.SelectedItem == null || BLANKETTYPList.SelectedValue == null)
                return;

            if (BLANKETTYP.Text == "Skapa / Lägg till egen Blankett")
            {
                using (var blankettfrm = new frmAddBlanket())
                {
                    if (radioTidigare.Checked == true)
                        blankettfrm.IsTidiGare = true;
                    else
                        blankettfrm.IsTidiGare = false;
                    blankettfrm.ShowDialog();
                }
                TabControl1_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Copies the aspect code into lblASPEKT. Under the current scheme it also enables
        /// Lopnummer and disables lblDokumentbeteckningnew. The builders and EnablebtnCreateDwg
        /// read that Enabled flag as a mode switch, so disabling it makes the button depend on the
        /// form-type selection.
        /// </summary>
        void ASPEKT_SelectedIndexChanged(object sender, EventArgs e)
        {
            var SelectedASPEKT = (Aspekt)ASPEKT.SelectedItem;
            if (SelectedASPEKT != null && ASPEKT.SelectedValue != null)
            {
                lblASPEKT.Text = SelectedASPEKT.ValueMember;
            }
            else
            {
                lblASPEKT.Text = string.Empty;
            }
            if (radioGallande.Checked == true)
            {
                Lopnummer.Enabled = true;
                lblDokumentbeteckningnew.Enabled = false;
            }
            UpdateDrawingName();
        }

        /// <summary>
        /// Builds the old-scheme designation in this order: "E64" (old scheme, free designation
        /// off), aspect, free-text options, object, classification code, serial number. Under the
        /// old scheme with lblDokumentbeteckningnew disabled, the object and serial get a leading
        /// dash. For example, aspect label "A", object "01", code "K" and serial "001" give
        /// "E64A-01K-001". Each step has its own try block, so one failing part does not stop the
        /// others.
        /// </summary>
        void UpdateDrawingName()
        {
            // The current scheme is handled entirely by the other builder, and none of the code
            // below runs for it.
            if (radioGallande.Checked == true)
            {
                UpdateDrawingNameNewStandard();
                EnablebtnCreateDwg();
                return;
            }
            var partialName = new StringBuilder();

            if (radioTidigare.Checked == true)
                if (chkFridokumentbeteckning.Checked == false)
                    partialName.Append("E64");

            try
            {
                // The label holds the code, not the combo's display text; the comparison with
                // "Välj..." keeps placeholder text out of the result.
                if (ASPEKT.SelectedValue != null && lblASPEKT.Text != "Välj...")
                {
                    partialName.Append(lblASPEKT.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Ln 1608 " + ex.Message + " " + ex.StackTrace);
            }
            try
            {
                // Because the current scheme returned early, the free-text options are appended
                // here only when neither scheme radio button is checked.
                if (chkFridokumentbeteckning.Checked == true)
                {
                    if (radioTidigare.Checked == false)
                        partialName.Append(GblVal.TextOptions);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Ln 1623 " + ex.Message + " " + ex.StackTrace);
            }


            try
            {
                if (OBJEKT.SelectedValue != null && lblOBJEKT.Text != "Välj...")
                {
                    if (radioTidigare.Checked == true && lblDokumentbeteckningnew.Enabled == false)
                    {
                        partialName.Append("-" + lblOBJEKT.Text);

                    }
                    else
                    {
                        partialName.Append(lblOBJEKT.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Ln 1636 " + ex.Message + " " + ex.StackTrace);
            }
            try
            {

                if (Dokumentklassifiseringskod.SelectedValue != null && lblDokumentklassifiseringskod.Text != "Välj...")
                {
                    partialName.Append(lblDokumentklassifiseringskod.Text);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Ln 1648 " + ex.Message + " " + ex.StackTrace);
            }
            try
            {

                // The serial is always appended, but the dash is added only in old-scheme mode
                // with a non-empty serial. An empty serial adds nothing.
                if (radioTidigare.Checked == true && Lopnummer.Text != string.Empty && lblDokumentbeteckningnew.Enabled == false)
                {
                    partialName.Append("-" + Lopnummer.Text);
                }
                else
                {
                    partialName.Append(Lopnummer.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Ln 1659 " + ex.Message + " " + ex.StackTrace);
            }

            try
            {
                // The labels are written when lblDokumentbeteckningnew is disabled or the old
                // scheme is checked. Otherwise they keep their earlier text unless the built
                // string is empty.
                if (lblDokumentbeteckningnew.Enabled == false)
                {
                    lblDokumentbeteckning.Text = partialName.ToString();
                    lblDokumentbeteckningnew.Text = partialName.ToString().Replace("&&", "&");
                }
                else if (radioTidigare.Checked == true)
                {
                    lblDokumentbeteckning.Text = partialName.ToString();
                    lblDokumentbeteckningnew.Text = partialName.ToString().Replace("&&", "&");
                }

                // An empty result clears both labels in every mode, so stale designations do not
                // survive after all choices are removed.
                if (partialName.ToString() == string.Empty)
                {

                    lblDokumentbeteckning.Text = string.Empty;
                    lblDokumentbeteckningnew.Text = string.Empty;

                }
                // DOKBET1 mirrors the displayed designation with any doubled ampersands collapsed.
                DOKBET1.Text = lblDokumentbeteckningnew.Text.Replace("&&", "&");
                // The "-ProvP" default is filled in only when the field is empty, so a value the
                // user typed is kept.
                if (txtPROVP.Text == string.Empty)
                {
                    txtPROVP.Text = "-ProvP";
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Ln 1676 " + ex.Message + " " + ex.StackTrace);
            }
            try
            {
                // BLANKETTYP shows the name of the selected form-type entry.
                // BLANKETTYP_SelectedIndexChanged compares against that text, so this copy must
                // happen first.
                if (BLANKETTYPList.SelectedItem != null && BLANKETTYPList.SelectedValue != null)
                {
                    try
                    {
                        BLANKETTYP.Text = ((BLANKETTYP)BLANKETTYPList.SelectedItem).DisplayMember;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: Ln 1689 " + ex.Message + " " + ex.StackTrace);
                    }
                }
                else
                {
                    BLANKETTYP.Text = string.Empty;
                }
                if (OBJEKT.SelectedItem != null && OBJEKT.SelectedValue != null)
                {
                    try
                    {


                        var selectedObjekt = (OBJEKT)OBJEKT.SelectedItem;
                        GblVal.OBJEKT1Prefix = string.Empty;
                        if (selectedObjekt != null)
                        {
                            // The old scheme uses the combined drop-down text. The next step
                            // collapses its double space, so "01  - GEMENSAMT LEDNINGSNÄT,
                            // ALLMÄNT" becomes "01 - GEMENSAMT LEDNINGSNÄT, ALLMÄNT".
                            GblVal.OBJEKT1Prefix = selectedObjekt.DisplayMember;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: Ln 1737 " + ex.Message + " " + ex.StackTrace);
                    }
                    try
                    {

                        OBJEKT1.Text = GblVal.OBJEKT1Prefix.Replace("  ", " ");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: Ln 1746 " + ex.Message + " " + ex.StackTrace);
                    }
                }
                else
                {
                    OBJEKT1.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Ln 1756 " + ex.Message + " " + ex.StackTrace);
            }
            EnablebtnCreateDwg();
            return;
        }

        /// <summary>
        /// Starts with the button disabled, then enables it in one of three cases. First, the
        /// new-designation label is enabled and non-empty. Second, under the old scheme, both the
        /// form type and the object have non-null codes. Third, under the current scheme, the form
        /// type has a non-null code. The placeholder and sentinel entries carry null codes, so they
        /// never enable it.
        /// </summary>
        void EnablebtnCreateDwg()
        {
            btnCreateDWG.Enabled = false;

            if (lblDokumentbeteckningnew.Enabled == true && lblDokumentbeteckningnew.Text != string.Empty)
            {
                btnCreateDWG.Enabled = true;

            }
            else if (radioTidigare.Checked == true)
            {
                if (BLANKETTYPList.SelectedItem != null && OBJEKT.SelectedItem != null && ((BLANKETTYP)BLANKETTYPList.SelectedItem).ValueMember != null && ((OBJEKT)OBJEKT.SelectedItem).ValueMember != null)
                {
                    btnCreateDWG.Enabled = true;
                }
            }
            else if (radioGallande.Checked == true)
            {
                if (BLANKETTYPList.SelectedItem != null && ((BLANKETTYP)BLANKETTYPList.SelectedItem).ValueMember != null)
                {
                    btnCreateDWG.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Builds the current-scheme designation in this order: "+" plus the free-text options when
        /// free designation is on, then aspect, object, classification code and serial. An aspect
        /// label of "+" suppresses the aspect, object and code, leaving only the free text and the
        /// serial. The base designation goes to lblDokumentbeteckningnewForObjekt and DOKBET1.
        /// lblDokumentbeteckningnew additionally gets page and continuation suffixes, so aspect
        /// "A", object "B1", code "K", serial "001" and page "2" give base "AB1K001" and display
        /// "AB1K001-2".
        /// </summary>
        void UpdateDrawingNameNewStandard()
        {


            var partialName = new StringBuilder();
            try
            {
                if (chkFridokumentbeteckning.Checked == true)
                {
                    // The "+" is added even when no text options are ticked. In that case the
                    // free-designation branch contributes just "+".
                    partialName.Append("+" + GblVal.TextOptions);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Ln 1623 " + ex.Message + " " + ex.StackTrace);
            }



            try
            {
                if (ASPEKT.SelectedValue != null && lblASPEKT.Text != "Välj...")
                {
                    if (lblASPEKT.Text == "+")
                    {

                    }
                    else
                    {
                        partialName.Append(lblASPEKT.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Ln 1608 " + ex.Message + " " + ex.StackTrace);
            }



            try
            {


                if (OBJEKT.SelectedValue != null && lblOBJEKT.Text != "Välj...")
                {

                    if (radioTidigare.Checked == true && lblDokumentbeteckningnew.Enabled == false)
                    {
                        partialName.Append("-" + lblOBJEKT.Text);

                    }
                    else
                    {
                        if (lblASPEKT.Text == "+")
                        {

                        }
                        else
                        {
                            partialName.Append(lblOBJEKT.Text);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Ln 1636 " + ex.Message + " " + ex.StackTrace);
            }
            try
            {

                if (Dokumentklassifiseringskod.SelectedValue != null && lblDokumentklassifiseringskod.Text != "Välj...")
                {
                    if (lblASPEKT.Text == "+")
                    {

                    }
                    else
                    {
                        partialName.Append(lblDokumentklassifiseringskod.Text);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Ln 1648 " + ex.Message + " " + ex.StackTrace);
            }
            try
            {

                // Same serial rule as the old-scheme builder: the dash is used only in old-scheme
                // mode with the label disabled, otherwise the serial is appended bare.
                if (radioTidigare.Checked == true && Lopnummer.Text != string.Empty && lblDokumentbeteckningnew.Enabled == false)
                {
                    partialName.Append("-" + Lopnummer.Text);
                }
                else
                {
                    partialName.Append(Lopnummer.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Ln 1659 " + ex.Message + " " + ex.StackTrace);
            }

            try
            {
                // The field is reset before the labels are set, so an exception part-way through
                // leaves it empty rather than stale.
                lblDokumentbeteckningnewForObjekt = string.Empty;
                lblDokumentbeteckning.Text = partialName.ToString();
                lblDokumentbeteckningnewForObjekt = partialName.ToString().Replace("&&", "&");

                // The page suffix is added only when txtSida is both enabled and non-empty.
                // txtForts below follows the same rule.
                if (txtSida.Text != string.Empty)
                {
                    if (txtSida.Enabled == true)
                    {
                        partialName.Append("-" + txtSida.Text);
                    }
                }
                if (txtForts.Text != string.Empty)
                {
                    if (txtForts.Enabled == true)
                    {
                        partialName.Append("-" + txtForts.Text);
                    }
                }

                lblDokumentbeteckningnew.Text = partialName.ToString().Replace("&&", "&");

                // The emptiness test uses the full string including suffixes. A page number alone
                // therefore keeps the labels filled even with nothing else chosen.
                if (partialName.ToString() == string.Empty)
                {

                    lblDokumentbeteckning.Text = string.Empty;
                    lblDokumentbeteckningnew.Text = string.Empty;
                    lblDokumentbeteckningnewForObjekt = string.Empty;


                }


                // DOKBET1 gets the base designation without page or continuation, unlike the old
                // scheme, where it copies the displayed label.
                DOKBET1.Text = lblDokumentbeteckningnewForObjekt;
                if (txtPROVP.Text == string.Empty)
                {
                    txtPROVP.Text = "-ProvP";
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Ln 1676 " + ex.Message + " " + ex.StackTrace);
            }

            try
            {
                if (BLANKETTYPList.SelectedItem != null && BLANKETTYPList.SelectedValue != null)
                {
                    try
                    {
                        BLANKETTYP.Text = ((BLANKETTYP)BLANKETTYPList.SelectedItem).DisplayMember;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: Ln 1689 " + ex.Message + " " + ex.StackTrace);
                    }
                }
                else
                {
                    BLANKETTYP.Text = string.Empty;
                }


                if (OBJEKT.SelectedItem != null && OBJEKT.SelectedValue != null)
                {
                    try
                    {
                        var selectedObjekt = (OBJEKT)OBJEKT.SelectedItem;
                        GblVal.OBJEKT1Prefix = string.Empty;
                        if (selectedObjekt != null)
                        {
                            // Under the current scheme, OBJEKT1 gets "name=code", for example
                            // "GEMENSAMT LEDNINGSNÄT, ALLMÄNT=B1", taken from HiddenDisplayMember
                            // rather than the combined drop-down text.
                            GblVal.OBJEKT1Prefix = selectedObjekt.HiddenDisplayMember + "=" + selectedObjekt.ValueMember;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: Ln 1737 " + ex.Message + " " + ex.StackTrace);
                    }
                    try
                    {

                        OBJEKT1.Text = GblVal.OBJEKT1Prefix.Replace("  ", " ");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: Ln 1746 " + ex.Message + " " + ex.StackTrace);
                    }
                }
                else
                {
                    OBJEKT1.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Ln 1756 " + ex.Message + " " + ex.StackTrace);
            }
        }
    }
}
