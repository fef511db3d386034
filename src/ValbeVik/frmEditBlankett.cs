/*
 * Lets the user pick a saved user-defined template, shows its data and writes edits back to the
 * XML template list. On load, the standard radio buttons are set from IsTidiGare. Then loadForm
 * fills BlanketTypes with the built-in types for the checked standard, and loadBlanketts
 * deserializes the saved list into XmlData and binds it to BlankettList behind a "Välj..."
 * placeholder row. Picking an entry stores it in selectedItem and copies its parent type, standard
 * and texts into the controls. "Byta ut Fil" picks another drawing, from any folder, for the entry.
 * btnAddBlankett_Click then validates the input, copies that drawing into AppPath under its name,
 * writes the input onto the matching entry in XmlData and serializes the whole list back to the
 * same file. Both drop-downs use "Välj..." as their placeholder, and several handlers test for
 * that text.
 */
namespace ValbeVik
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using iutility;

    /// <summary>
    /// Dialog whose state lives in XmlData and selectedItem; controls are rebuilt from them by
    /// loadForm, loadBlanketts and the selection handler.
    /// </summary>
    public partial class frmEditBlankett : Form
    {
        /// <summary>
        /// Listor från xml
        /// </summary>
        private BLANKETTYPS XmlData;

        /// <summary>
        /// Gets or sets vald post i dropdown-listan
        /// </summary>
        private BLANKETTYP selectedItem;

        /// <summary>
        /// The drawing picked with "Byta ut Fil", with its folder; null until one is picked for
        /// the chosen entry.
        /// </summary>
        private string fullPathName;

        public frmEditBlankett()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Read once in the Load handler to pick the starting standard; switching the radio buttons
        /// does not update it.
        /// </summary>
        public bool IsTidiGare { get; set; }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void frmEditBlankett_Load(object sender, EventArgs e)
        {
            // Each Checked change raises the matching CheckedChanged handler, which already
            // rebuilds BlanketTypes through loadForm before the explicit call below.
            if (this.IsTidiGare)
            {
                this.radioTidigare.Checked = true;
                this.radioGallande.Checked = false;
            }
            else
            {
                this.radioGallande.Checked = true;
                this.radioTidigare.Checked = false;
            }

            try
            {
                // loadForm must run before loadBlanketts. Binding BlankettList raises
                // BlankettList_SelectedIndexChanged, which searches BlanketTypes.Items for the
                // parent type.
                this.loadForm();
                this.loadBlanketts();
                // Same white background that BlankettList_DropDownClosed restores.
                this.BlankettList.BackColor = Color.FromArgb(255, 255, 255);
            }
            catch (Exception ex)
            {
                // Any load failure is shown with its stack trace, and the dialog stays open with
                // whatever was bound.
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Laddar användardefinierade listor från xml kontroll om den finns
        /// </summary>
        private void loadBlanketts()
        {
            // The list file is looked up directly under AppPath. When it is missing, XmlData is
            // empty and BlankettList is left unbound, so no entry can be chosen.
            if (!File.Exists(iutility.GblVal.AppPath + "\\" + GblVal.IxdeRoTELE_BlankettList)) 
            {
                this.XmlData = new BLANKETTYPS();
                return;
            }

            // Läser in xml-file
            TextReader textReader = null;
            try
            {
                // Deserializes the whole file into one BLANKETTYPS object graph.
                XmlSerializer deserializer = new XmlSerializer(typeof(BLANKETTYPS));
                textReader = new StreamReader(iutility.GblVal.AppPath + "\\" + GblVal.IxdeRoTELE_BlankettList);
                this.XmlData = (BLANKETTYPS)deserializer.Deserialize(textReader);
            }
            catch (Exception)
            {
                // A read or parse error is swallowed. On a first load XmlData is still null, so an
                // empty list replaces it.
                if (this.XmlData == null) 
                {
                    this.XmlData = new BLANKETTYPS();
                }
            }
            finally
            {
                // The reader is closed on both the success and the failure path, so the file is
                // not left open for the later save.
                if (textReader != null)
                {
                    textReader.Close();
                }
            }

            // BlankettList is bound only when the deserialized object carries a list. Otherwise
            // the drop-down stays empty.
            if (this.XmlData != null && this.XmlData.BLANKETTYPList != null)
            {
                List<BLANKETTYP> blanketts = new List<BLANKETTYP>();

                // blanketts
                blanketts.Add(new BLANKETTYP { DisplayMember = "Välj...", ValueMember = null });
                // The placeholder goes first, so index 0 is never a saved entry;
                // BlankettList_SelectedIndexChanged relies on this. Only own form types are
                // offered; the standard ones in the same file are not edited here.
                blanketts.AddRange(this.XmlData.BLANKETTYPList.Where(b => b.IsCustom).ToArray());

                this.BlankettList.DataSource = blanketts.ToList();
                this.BlankettList.DisplayMember = "DisplayMember";
                // SelectedValue yields the entry's Id, though the handlers read SelectedItem
                // directly.
                this.BlankettList.ValueMember = "Id";
            }
        }

        private void loadForm()
        {
            // Rebuilds the built-in type list for the checked standard. With neither radio
            // checked, as after a save, items stays empty.
            List<BLANKETTYP> items = new List<BLANKETTYP>();

            // The two editions share most display names but map several of them to different
            // ValueMember strings.
            if (this.radioGallande.Checked)
            {
                // Sida A från standarden
                items.Add(new BLANKETTYP { DisplayMember = "NÄTKARTA", ValueMember = "BLANKETT1" });
                items.Add(new BLANKETTYP { DisplayMember = "ÖVERSIKTSCHEMA", ValueMember = "BLANKETT2" });
                items.Add(new BLANKETTYP { DisplayMember = "ÖVERSIKTSCHEMA A3", ValueMember = "BLANKETT2A3" });
                items.Add(new BLANKETTYP { DisplayMember = "STRUKTURSCHEMA", ValueMember = "BLANKETT3" });
                items.Add(new BLANKETTYP { DisplayMember = "STRUKTURSCHEMA A3", ValueMember = "BLANKETT3A3" });
                items.Add(new BLANKETTYP { DisplayMember = "INSTALLATIONSRITNING", ValueMember = "BLANKETT4" });
                items.Add(new BLANKETTYP { DisplayMember = "FÖRDELNINGSLISTA", ValueMember = "BLANKETT5" });
                items.Add(new BLANKETTYP { DisplayMember = "MONTERINGSRITNING Sid 1", ValueMember = "BLANKETT6" });
                items.Add(new BLANKETTYP { DisplayMember = "MONTERINGSRITNING Sid 1, 19\"", ValueMember = "BLANKETT619" });
                items.Add(new BLANKETTYP { DisplayMember = "MONTERINGSRITNING Sid 2", ValueMember = "BLANKETT7" });
                items.Add(new BLANKETTYP { DisplayMember = "PROVNINGSPROTOKOLL", ValueMember = "BLANKETT25" });
                items.Add(new BLANKETTYP { DisplayMember = "PLINTKORT 10 par", ValueMember = "BLANKETT9" });
                items.Add(new BLANKETTYP { DisplayMember = "PLINTKORT 10 klämma", ValueMember = "BLANKETT10" });
                items.Add(new BLANKETTYP { DisplayMember = "PLINTKORT 20 klämma", ValueMember = "BLANKETT11" });
                items.Add(new BLANKETTYP { DisplayMember = "PLINTKORT 100 par. 25 st 4-parskablar", ValueMember = "BLANKETT12" });
                items.Add(new BLANKETTYP { DisplayMember = "PLINTKORT 100 par. 24 st 4-parskablar", ValueMember = "BLANKETT121" });
                items.Add(new BLANKETTYP { DisplayMember = "PLINTKORT 100 par. 100-parkabel", ValueMember = "BLANKETT122" });
                items.Add(new BLANKETTYP { DisplayMember = "PANELKORT 24 portar koppar", ValueMember = "BLANKETT13" });
                items.Add(new BLANKETTYP { DisplayMember = "PANELKORT 48 portar koppar", ValueMember = "BLANKETT1348K" });
                items.Add(new BLANKETTYP { DisplayMember = "PANELKORT 50 portar tele", ValueMember = "BLANKETT1350T" });
                items.Add(new BLANKETTYP { DisplayMember = "PANELKORT 24 portar fiber", ValueMember = "BLANKETT1324F" });
                items.Add(new BLANKETTYP { DisplayMember = "PANELKORT 48 portar fiber", ValueMember = "BLANKETT1348F" });
                items.Add(new BLANKETTYP { DisplayMember = "PANELKORT 12 A/B portar fiber", ValueMember = "BLANKETT1312ABF" });
                items.Add(new BLANKETTYP { DisplayMember = "PANELKORT 24 A/B portar fiber", ValueMember = "BLANKETT1324ABF" });
                items.Add(new BLANKETTYP { DisplayMember = "STYCKLISTA Klass A", ValueMember = "BLANKETT14" });
                items.Add(new BLANKETTYP { DisplayMember = "STYCKLISTA Klass B", ValueMember = "BLANKETT15" });
                items.Add(new BLANKETTYP { DisplayMember = "STYCKLISTA Klass B med antal", ValueMember = "BLANKETT15B" });
                items.Add(new BLANKETTYP { DisplayMember = "KABELLISTA", ValueMember = "BLANKETT16" });
                items.Add(new BLANKETTYP { DisplayMember = "KANALISATIONSLISTA", ValueMember = "BLANKETT17" });
                items.Add(new BLANKETTYP { DisplayMember = "FÖRBINDNINGSSCHEMA", ValueMember = "BLANKETT18" });
                items.Add(new BLANKETTYP { DisplayMember = "FÖRBINDNINGSSCHEMA A3", ValueMember = "BLANKETT183" });
                items.Add(new BLANKETTYP { DisplayMember = "FÖRBINDNINGSTABELL", ValueMember = "BLANKETT20" });
                items.Add(new BLANKETTYP { DisplayMember = "ANSLUTNINGSKORT", ValueMember = "BLANKETT21" });
                items.Add(new BLANKETTYP { DisplayMember = "SKARVSCHEMA", ValueMember = "BLANKETT22" });
                items.Add(new BLANKETTYP { DisplayMember = "DOKUMENTFÖRTECKNING", ValueMember = "BLANKETTA4S" });
                // Several display names share one ValueMember. The lookup in
                // BlankettList_SelectedIndexChanged matches on DisplayMember, so shared values do
                // not collide there.
                items.Add(new BLANKETTYP { DisplayMember = "ANLÄGGNINGSBESKRIVNING", ValueMember = "BLANKETTA4S" });
                items.Add(new BLANKETTYP { DisplayMember = "SEKTIONSFÖRTECKNING", ValueMember = "BLANKETTA4S" });
                items.Add(new BLANKETTYP { DisplayMember = "STRÖMFÖRBRUKNINGSBERÄKNING", ValueMember = "BLANKETTA4S" });
                items.Add(new BLANKETTYP { DisplayMember = "DISPOSITIONSRITNING", ValueMember = "BLANKETTA4S" });
                items.Add(new BLANKETTYP { DisplayMember = "DRIFT OCH SKÖTSELINSTRUKTIONER", ValueMember = "BLANKETTA4S" });
                items.Add(new BLANKETTYP { DisplayMember = "GRUPPFÖRTECKNING", ValueMember = "BLANKETTA4S" });

                // Sida B från standarden
                items.Add(new BLANKETTYP { DisplayMember = "SLUTRAPPORT", ValueMember = "BLANKETT30" });
                items.Add(new BLANKETTYP { DisplayMember = "CE-INTYG", ValueMember = "BLANKETT31" });
                items.Add(new BLANKETTYP { DisplayMember = "ELSÄKERHETSINTYG", ValueMember = "BLANKETT32" });
                items.Add(new BLANKETTYP { DisplayMember = "ISOLATIONSMÄTNINGSINTYG", ValueMember = "BLANKETT33" });
                items.Add(new BLANKETTYP { DisplayMember = "ANLÄGGNINGSINTYG DATANÄT", ValueMember = "BLANKETT34" });
            }
            else if (this.radioTidigare.Checked)
            {
                // Sida A från standarden
                items.Add(new BLANKETTYP { DisplayMember = "NÄTKARTA", ValueMember = "BLANKETT1" });
                items.Add(new BLANKETTYP { DisplayMember = "NÄTSCHEMA", ValueMember = "BLANKETT2GS" });
                items.Add(new BLANKETTYP { DisplayMember = "NÄTSCHEMA A3", ValueMember = "BLANKETT2A3GS" });
                items.Add(new BLANKETTYP { DisplayMember = "STRUKTURSCHEMA", ValueMember = "BLANKETT3" });
                items.Add(new BLANKETTYP { DisplayMember = "STRUKTURSCHEMA A3", ValueMember = "BLANKETT3A3" });
                items.Add(new BLANKETTYP { DisplayMember = "INSTALLATIONSRITNING", ValueMember = "BLANKETT4" });
                items.Add(new BLANKETTYP { DisplayMember = "STÄLLFÖRTECKNNG", ValueMember = "BLANKETT5GS" });
                items.Add(new BLANKETTYP { DisplayMember = "MONTERINGSRITNING Sid 1", ValueMember = "BLANKETT6GS" });
                items.Add(new BLANKETTYP { DisplayMember = "MONTERINGSRITNING Sid 1 Extra", ValueMember = "BLANKETT6GSX" });
                items.Add(new BLANKETTYP { DisplayMember = "MONTERINGSRITNING Sid 2", ValueMember = "BLANKETT7GS" });
                items.Add(new BLANKETTYP { DisplayMember = "PROVNINGSPROTOKOLL", ValueMember = "BLANKETT25GS" });
                items.Add(new BLANKETTYP { DisplayMember = "PLINTKORT 10 par", ValueMember = "BLANKETT9GS" });
                items.Add(new BLANKETTYP { DisplayMember = "PLINTKORT 10 klämma", ValueMember = "BLANKETT10GS" });
                items.Add(new BLANKETTYP { DisplayMember = "PLINTKORT 20 klämma", ValueMember = "BLANKETT11GS" });
                items.Add(new BLANKETTYP { DisplayMember = "PLINTKORT 100 par. 25 st 4-parskablar", ValueMember = "BLANKETT12GS" });
                items.Add(new BLANKETTYP { DisplayMember = "PLINTKORT 100 par. 24 st 4-parskablar", ValueMember = "BLANKETT121GS" });
                items.Add(new BLANKETTYP { DisplayMember = "PLINTKORT 100 par. 100-parkabel", ValueMember = "BLANKETT122GS" });
                items.Add(new BLANKETTYP { DisplayMember = "PANELKORT 24 portar koppar", ValueMember = "BLANKETT13GS" });
                items.Add(new BLANKETTYP { DisplayMember = "PANELKORT 48 portar koppar", ValueMember = "BLANKETT1348KGS" });
                items.Add(new BLANKETTYP { DisplayMember = "PANELKORT 50 portar tele", ValueMember = "BLANKETT1350TGS" });
                items.Add(new BLANKETTYP { DisplayMember = "PANELKORT 24 portar fiber", ValueMember = "BLANKETT1324FGS" });
                items.Add(new BLANKETTYP { DisplayMember = "PANELKORT 48 portar fiber", ValueMember = "BLANKETT1348FGS" });
                items.Add(new BLANKETTYP { DisplayMember = "PANELKORT 12 A/B portar fiber", ValueMember = "BLANKETT1312ABFGS" });
                items.Add(new BLANKETTYP { DisplayMember = "PANELKORT 24 A/B portar fiber", ValueMember = "BLANKETT1324ABFGS" });
                items.Add(new BLANKETTYP { DisplayMember = "APPARATLISTA Klass A", ValueMember = "BLANKETT14GS" });
                items.Add(new BLANKETTYP { DisplayMember = "KABELLISTA", ValueMember = "BLANKETT16" });
                items.Add(new BLANKETTYP { DisplayMember = "KANALISATIONSLISTA", ValueMember = "BLANKETT17" });
                items.Add(new BLANKETTYP { DisplayMember = "FÖRBINDNINGSSCHEMA", ValueMember = "BLANKETT18" });
                items.Add(new BLANKETTYP { DisplayMember = "FÖRBINDNINGSSCHEMA A3", ValueMember = "BLANKETT183" });
                items.Add(new BLANKETTYP { DisplayMember = "FÖRBINDNINGSTABELL", ValueMember = "BLANKETT19GS" });
                items.Add(new BLANKETTYP { DisplayMember = "ANSLUTNINGSKORT", ValueMember = "BLANKETT21" });
                items.Add(new BLANKETTYP { DisplayMember = "SKARVSCHEMA", ValueMember = "BLANKETT22" });
                items.Add(new BLANKETTYP { DisplayMember = "DOKUMENTFÖRTECKNING", ValueMember = "BLANKETTA4S" });
                items.Add(new BLANKETTYP { DisplayMember = "ANLÄGGNINGSBESKRIVNING", ValueMember = "BLANKETTA4S" });
                items.Add(new BLANKETTYP { DisplayMember = "SEKTIONSFÖRTECKNING", ValueMember = "BLANKETTA4S" });
                items.Add(new BLANKETTYP { DisplayMember = "STRÖMFÖRBRUKNINGSBERÄKNING", ValueMember = "BLANKETTA4S" });
                items.Add(new BLANKETTYP { DisplayMember = "DISPOSITIONSRITNING", ValueMember = "BLANKETTA4S" });
                items.Add(new BLANKETTYP { DisplayMember = "DRIFT OCH SKÖTSELINSTRUKTIONER", ValueMember = "BLANKETTA4S" });
                items.Add(new BLANKETTYP { DisplayMember = "GRUPPFÖRTECKNING", ValueMember = "BLANKETTA4S" });
            }

            var standardLista = new List<BLANKETTYP>();
            standardLista.Add(new BLANKETTYP { DisplayMember = "Välj...", ValueMember = null });
            // Sorted by display text with the default string comparer, which follows the current
            // culture for letters such as Å, Ä and Ö.
            standardLista.AddRange(items.OrderBy(item => item.DisplayMember));
            // These three generic entries are appended after sorting, so they always stay at the
            // bottom, below the placeholder and the sorted types.
            standardLista.Add(new BLANKETTYP { DisplayMember = "Blankett A4S", ValueMember = "BLANKETTA4S" });
            standardLista.Add(new BLANKETTYP { DisplayMember = "Blankett A4L", ValueMember = "BLANKETTA4L" });
            standardLista.Add(new BLANKETTYP { DisplayMember = "Blankett A3L", ValueMember = "BLANKETTA3L" });

            // A fresh list is bound each time, replacing the previous items and their selection.
            this.BlanketTypes.DataSource = standardLista.ToList();
            this.BlanketTypes.DisplayMember = "DisplayMember";
            this.BlanketTypes.ValueMember = "ValueMember";
        }

        /// <summary>
        /// Checking one radio button unchecks the other, so a switch raises both handlers and
        /// loadForm runs twice.
        /// </summary>
        private void radioGallande_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.loadForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Mirrors radioGallande_CheckedChanged; either handler alone would rebuild the list for
        /// whichever button is now checked.
        /// </summary>
        private void radioTidigare_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.loadForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Validates in order: list text, file name, a chosen entry, a text no other entry uses,
        /// then the presence of the drawing file (after copying in a drawing picked with "Byta ut
        /// Fil"). Each failure shows a message and returns without touching XmlData.
        /// </summary>
        private void btnAddBlankett_Click(object sender, EventArgs e)
        {
            // Kontrollerar
            if (this.BlanketTypeDisplayName.Text == string.Empty)
            {
                MessageBox.Show("Felaktig text i listan");
                return;
            }

            // ValueName is read-only, so it is filled only by BrowseFileName_Click or by picking
            // an entry.
            if (this.ValueName.Text == string.Empty)
            {
                MessageBox.Show("Felaktigt filnamn");
                return;
            }

            // The placeholder row, or an unbound list, leaves no entry to update.
            if (this.BlankettList.SelectedIndex <= 0)
            {
                MessageBox.Show("Felaktig blankett");
                return;
            }

            // Måste kontrollera att kamarinamnen inte finns tidigare i xml-filen
            // och hoppar över det i så fall
            var duplicates = this.XmlData.BLANKETTYPList.Where(b => b.DisplayMember == this.BlanketTypeDisplayName.Text && b.Id != this.selectedItem.Id).ToArray();
            // Another entry already using the text stops the save before the entry is changed.
            if (duplicates.Length > 0)
            {
                MessageBox.Show(this.BlanketTypeDisplayName.Text + " Finns redan");
                return;
            }

            // Byta ut Fil: a drawing picked in another folder, or under another name, is copied
            // into AppPath under the entry's file name, replacing the drawing of that name there.
            if (this.fullPathName != null)
            {
                FileInfo chosen = new FileInfo(this.fullPathName);
                if (!string.Equals(chosen.DirectoryName, new DirectoryInfo(iutility.GblVal.AppPath).FullName, StringComparison.OrdinalIgnoreCase)
                    || !string.Equals(chosen.Name, this.ValueName.Text + ".dwg", StringComparison.OrdinalIgnoreCase))
                {
                    File.Copy(chosen.FullName, iutility.GblVal.AppPath + "\\" + this.ValueName.Text + ".dwg", true);
                }
            }

            // The drawing must sit directly under AppPath. For example, ValueName "MINBLANKETT"
            // requires AppPath\MINBLANKETT.dwg to exist.
            if (!File.Exists(iutility.GblVal.AppPath + "\\" + this.ValueName.Text + ".dwg"))
            {
                MessageBox.Show("Fil saknas " + iutility.GblVal.AppPath + "\\" + this.ValueName.Text + ".dwg");
                return;
            }

            // Finds the saved entry by the Id of selectedItem and edits that object directly, so
            // the later serialization picks up the change.
            var entry = this.XmlData.BLANKETTYPList.Where(b => b.Id == this.selectedItem.Id).FirstOrDefault();

            entry.DisplayMember = this.BlanketTypeDisplayName.Text;
            entry.ValueMember = this.ValueName.Text;
            entry.ParentBlankett = this.BlanketTypes.Text;

            // With neither radio checked, IsTidigare keeps the value it already had.
            if (this.radioTidigare.Checked)
            {
                entry.IsTidigare = true;
            }
            else if (this.radioGallande.Checked)
            {
                entry.IsTidigare = false;
            }

            // Spara data
            try
            {
                // Serializes the whole XmlData and overwrites the file, so every entry, not only
                // the edited one, is rewritten.
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(BLANKETTYPS));
                using (TextWriter textWriter = new StreamWriter(iutility.GblVal.AppPath + "\\" + GblVal.IxdeRoTELE_BlankettList))
                {
                    serializer.Serialize(textWriter, this.XmlData);
                }

                // Clears the form after a save. Unchecking both radios makes loadForm rebuild
                // BlanketTypes with only the placeholder and the three generic entries.
                this.BlanketTypeDisplayName.Text = string.Empty;
                this.ValueName.Text = string.Empty;
                this.fullPathName = null;
                this.radioGallande.Checked = false;
                this.radioTidigare.Checked = false;
                // Setting Text on a DropDownList combo box selects the item with that text. This
                // returns both lists to their placeholder rows and raises
                // BlankettList_SelectedIndexChanged, which stops at the placeholder.
                this.BlankettList.Text = "Välj...";
                this.BlanketTypes.Text = "Välj...";
                MessageBox.Show("Egen blankett är nu editerad i listan");
            }
            catch (Exception ex)
            {
                // Write errors are reported, and the form fields keep the user's input.
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Copies the chosen entry into the form: parent type, standard and the two texts.
        /// </summary>
        private void BlankettList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The placeholder is recognized by its text; the tooltip is left showing in that case.
            if (this.BlankettList.Text == "Välj...")
            {
                return;
            }
            else
            {
                this.toolTip1.Hide(this.BlankettList);
            }

            // Ej vald?
            this.selectedItem = (BLANKETTYP)this.BlankettList.SelectedItem;
            // A second guard for the placeholder row, which is always at index 0. At this point
            // selectedItem already holds that row.
            if (this.BlankettList.SelectedIndex == 0) return;

            if (this.selectedItem != null)
            {
                // Setting the radios raises their CheckedChanged handlers, which rebuild
                // BlanketTypes through loadForm, so the parent type is chosen after them.
                if (this.selectedItem.IsTidigare)
                {
                    this.radioTidigare.Checked = true;
                    this.radioGallande.Checked = false;
                }
                else
                {
                    this.radioTidigare.Checked = false;
                    this.radioGallande.Checked = true;
                }

                // Ställ in dropdownen
                var foundNameInList = this.BlanketTypes.Items.Cast<BLANKETTYP>().Where(b => b.DisplayMember == this.selectedItem.ParentBlankett).FirstOrDefault();
                if (foundNameInList != null)
                    this.BlanketTypes.SelectedItem = foundNameInList;

                this.fullPathName = null;

                this.BlanketTypeDisplayName.Text = this.selectedItem.DisplayMember;
                this.ValueName.Text = this.selectedItem.ValueMember;
            }
        }

        /// <summary>
        /// Byta ut Fil: lets the user pick a .dwg file, starting in AppPath but from any folder.
        /// </summary>
        private void BrowseFileName_Click(object sender, EventArgs e)
        {
            var fileDialog = new OpenFileDialog();
            fileDialog.Filter = "*.dwg|*.dwg";
            fileDialog.Title = "Välj ritningsfil";
            fileDialog.InitialDirectory = iutility.GblVal.AppPath;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // Keeps the file name up to its first dot as the entry's file name; the save copies
                // the file into AppPath under it. For example, C:\x\MIN.BLANKETT.dwg gives "MIN",
                // and the save copies it to AppPath\MIN.dwg.
                this.ValueName.Text = new FileInfo(fileDialog.FileName).Name.Split('.')[0];
                this.fullPathName = fileDialog.FileName;
            }
        }

        /// <summary>
        /// Paints each row of the owner-drawn BlankettList. For the highlighted row it also shows a
        /// tooltip with the parent type and the standard's name.
        /// </summary>
        private void BlankettList_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to paint, for example for an empty control.
            if (e.Index == -1) return;

            // The tooltip position is the mouse position, shifted right by the item width and down
            // by twice the control height, converted through BlankettList.PointToClient.
            Point pos = BlankettList.PointToClient(new Point(Control.MousePosition.X + e.Bounds.Width, Control.MousePosition.Y + BlankettList.Height * 2));
            if (((e.State & DrawItemState.Selected) == DrawItemState.Selected))
            {
                BLANKETTYP obj;
                obj = (BLANKETTYP)BlankettList.Items[e.Index];
                // The placeholder row hides the tooltip instead of showing one. The tooltip text
                // joins ParentBlankett and the standard label with "|".
                if (obj.DisplayMember != "Välj...")
                {
                    string standardLabel = !obj.IsTidigare ? "Gällande standard 455 12 01, utgåva 6, T1" : "Tidigare standard 455 12 00-38 utgåva 5";
                    toolTip1.Show(obj.ParentBlankett + "|" + standardLabel, this, pos);
                }
                else
                {
                    toolTip1.Hide(this.BlankettList);
                }
            }

            // Draw the background for each item.
            e.DrawBackground();

            // Define the default color of the brush as black.
            Brush myBrush;
            {
                // Every row uses black text; the selection highlight comes only from
                // DrawBackground.
                myBrush = Brushes.Black;
            }

            // Draw the current item text based on the current Font and the custom brush settings.
            BLANKETTYP item = (BLANKETTYP)BlankettList.Items[e.Index];

            // Draws the display text at the row's top-left corner. Nothing else draws row text,
            // because the control is owner-drawn.
            e.Graphics.DrawString(item.DisplayMember,
                e.Font, myBrush, new Point(e.Bounds.X, e.Bounds.Y));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Restores the white background each time the list closes.
        /// </summary>
        private void BlankettList_DropDownClosed(object sender, EventArgs e)
        {
            BlankettList.BackColor = Color.FromArgb(255, 255, 255);
        }
    }
}
