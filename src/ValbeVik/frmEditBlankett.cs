/*
 * Edits one existing custom template in the same list file that frmAddBlanket maintains. On load
 * the form reads the list into XmlData and binds the entries matching IsTidiGare;
 * listView1_SelectedIndexChanged takes the chosen entry into selectedBlankett and fills the edit
 * fields. Saving overwrites that entry's fields inside XmlData, copies a newly chosen drawing into
 * GblVal.AppPath under the new name when needed, writes the whole list back and closes the form.
 * The caller then reloads from the file, so no result is handed back directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using iutility;

namespace ValbeVik
{
    public partial class frmEditBlankett : Form
    {
        /// <summary>
        /// The whole custom list as read from the file; an edit changes one entry inside it in
        /// place and then serializes all of it.
        /// </summary>
        BLANKETTYPS XmlData;

        /// <summary>
        /// Entry picked in the list view; btnAddBlankett_Click finds its stored counterpart by this
        /// entry's Id, so it has to be set before saving.
        /// </summary>
        private BLANKETTYP selectedBlankett;
        public frmEditBlankett()
        {
            InitializeComponent();

            

        }

        /// <summary>
        /// Ändras den här så ändras den i alla rutiner också
        /// </summary>
        public bool IsTidiGare
        { get; set; }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void frmEditBlankett_Load(object sender, EventArgs e)
        {
            // Unlike frmAddBlanket, the radio buttons here have no CheckedChanged handlers in the
            // designer, so setting them rebuilds no list.
            if (IsTidiGare)
            {
                radioTidigare.Checked = true;
                radioGallande.Checked = false;
            }
            else
            {
                radioGallande.Checked = true;
                radioTidigare.Checked = false;
            }

            // Hidden until loadBlanketts has read the file; loadBlanketts shows panel1 again and
            // decides whether label7 and comboBox1 appear.
            panel1.Visible = false;
            label7.Visible = false;
            comboBox1.Visible = false;

            // loadForm binds comboBox1 to the standard form types, but loadBlanketts runs next and
            // rebinds comboBox1 to the custom entries, so the second binding is what the user
            // sees.
            loadForm();
            loadBlanketts();
        }


        private void loadForm()
        {
            // Same form-type lists and ordering as frmAddBlanket.loadForm, bound to comboBox1
            // instead of BlankettList; the two copies have to be kept in step by hand.
            List<BLANKETTYP> b = new List<BLANKETTYP>();

            if (radioGallande.Checked)
            {
                b.Add(new BLANKETTYP() { DisplayMember = "NÄTKARTA", ValueMember = "BLANKETT1" });
                b.Add(new BLANKETTYP() { DisplayMember = "ÖVERSIKTSCHEMA", ValueMember = "BLANKETT2" });
                b.Add(new BLANKETTYP() { DisplayMember = "ÖVERSIKTSCHEMA A3", ValueMember = "BLANKETT2A3" });
                b.Add(new BLANKETTYP() { DisplayMember = "STRUKTURSCHEMA", ValueMember = "BLANKETT3" });
                b.Add(new BLANKETTYP() { DisplayMember = "STRUKTURSCHEMA A3", ValueMember = "BLANKETT3A3" });
                b.Add(new BLANKETTYP() { DisplayMember = "INSTALLATIONSRITNING", ValueMember = "BLANKETT4" });
                b.Add(new BLANKETTYP() { DisplayMember = "FÖRDELNINGSLISTA", ValueMember = "BLANKETT5" });
                b.Add(new BLANKETTYP() { DisplayMember = "MONTERINGSRITNING Sid 1", ValueMember = "BLANKETT6" });
                b.Add(new BLANKETTYP() { DisplayMember = "MONTERINGSRITNING Sid 1, 19\"", ValueMember = "BLANKETT619" });
                b.Add(new BLANKETTYP() { DisplayMember = "MONTERINGSRITNING Sid 2", ValueMember = "BLANKETT7" });
                b.Add(new BLANKETTYP() { DisplayMember = "PROVNINGSPROTOKOLL", ValueMember = "BLANKETT25" });
                b.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 10 par", ValueMember = "BLANKETT9" });
                b.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 10 klämma", ValueMember = "BLANKETT10" });
                b.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 20 klämma", ValueMember = "BLANKETT11" });
                b.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 100 par. 25 st 4-parskablar", ValueMember = "BLANKETT12" });
                b.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 100 par. 24 st 4-parskablar", ValueMember = "BLANKETT121" });
                b.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 100 par. 100-parkabel", ValueMember = "BLANKETT122" });
                b.Add(new BLANKETTYP() { DisplayMember = "PANELKORT 24 portar koppar", ValueMember = "BLANKETT13" });
                b.Add(new BLANKETTYP() { DisplayMember = "PANELKORT 48 portar koppar", ValueMember = "BLANKETT1348K" });
                b.Add(new BLANKETTYP() { DisplayMember = "PANELKORT 50 portar tele", ValueMember = "BLANKETT1350T" });
                b.Add(new BLANKETTYP() { DisplayMember = "PANELKORT 24 portar fiber", ValueMember = "BLANKETT1324F" });
                b.Add(new BLANKETTYP() { DisplayMember = "PANELKORT 48 portar fiber", ValueMember = "BLANKETT1348F" });
                b.Add(new BLANKETTYP() { DisplayMember = "PANELKORT 12 A/B portar fiber", ValueMember = "BLANKETT1312ABF" });
                b.Add(new BLANKETTYP() { DisplayMember = "PANELKORT 24 A/B portar fiber", ValueMember = "BLANKETT1324ABF" });
                b.Add(new BLANKETTYP() { DisplayMember = "STYCKLISTA Klass A", ValueMember = "BLANKETT14" });
                b.Add(new BLANKETTYP() { DisplayMember = "STYCKLISTA Klass B", ValueMember = "BLANKETT15" });
                b.Add(new BLANKETTYP() { DisplayMember = "STYCKLISTA Klass B med antal", ValueMember = "BLANKETT15B" });
                b.Add(new BLANKETTYP() { DisplayMember = "KABELLISTA", ValueMember = "BLANKETT16" });
                b.Add(new BLANKETTYP() { DisplayMember = "KANALISATIONSLISTA", ValueMember = "BLANKETT17" });
                b.Add(new BLANKETTYP() { DisplayMember = "FÖRBINDNINGSSCHEMA", ValueMember = "BLANKETT18" });
                b.Add(new BLANKETTYP() { DisplayMember = "FÖRBINDNINGSSCHEMA A3", ValueMember = "BLANKETT183" });
                b.Add(new BLANKETTYP() { DisplayMember = "FÖRBINDNINGSTABELL", ValueMember = "BLANKETT20" });
                b.Add(new BLANKETTYP() { DisplayMember = "ANSLUTNINGSKORT", ValueMember = "BLANKETT21" });
                b.Add(new BLANKETTYP() { DisplayMember = "SKARVSCHEMA", ValueMember = "BLANKETT22" });
                b.Add(new BLANKETTYP() { DisplayMember = "DOKUMENTFÖRTECKNING", ValueMember = "BLANKETTA4S" });
                b.Add(new BLANKETTYP() { DisplayMember = "ANLÄGGNINGSBESKRIVNING", ValueMember = "BLANKETTA4S" });
                b.Add(new BLANKETTYP() { DisplayMember = "SEKTIONSFÖRTECKNING", ValueMember = "BLANKETTA4S" });
                b.Add(new BLANKETTYP() { DisplayMember = "STRÖMFÖRBRUKNINGSBERÄKNING", ValueMember = "BLANKETTA4S" });
                b.Add(new BLANKETTYP() { DisplayMember = "DISPOSITIONSRITNING", ValueMember = "BLANKETTA4S" });
                b.Add(new BLANKETTYP() { DisplayMember = "DRIFT OCH SKÖTSELINSTRUKTIONER", ValueMember = "BLANKETTA4S" });
                b.Add(new BLANKETTYP() { DisplayMember = "GRUPPFÖRTECKNING", ValueMember = "BLANKETTA4S" });
                b.Add(new BLANKETTYP() { DisplayMember = "SLUTRAPPORT", ValueMember = "BLANKETT30" });
                b.Add(new BLANKETTYP() { DisplayMember = "CE-INTYG", ValueMember = "BLANKETT31" });
                b.Add(new BLANKETTYP() { DisplayMember = "ELSÄKERHETSINTYG", ValueMember = "BLANKETT32" });
                b.Add(new BLANKETTYP() { DisplayMember = "ISOLATIONSMÄTNINGSINTYG", ValueMember = "BLANKETT33" });
                b.Add(new BLANKETTYP() { DisplayMember = "ANLÄGGNINGSINTYG DATANÄT", ValueMember = "BLANKETT34" });
            }
            else if (radioTidigare.Checked)
            {
                b.Add(new BLANKETTYP() { DisplayMember = "NÄTKARTA", ValueMember = "BLANKETT1" });
                b.Add(new BLANKETTYP() { DisplayMember = "NÄTSCHEMA", ValueMember = "BLANKETT2GS" });
                b.Add(new BLANKETTYP() { DisplayMember = "NÄTSCHEMA A3", ValueMember = "BLANKETT2A3GS" });
                b.Add(new BLANKETTYP() { DisplayMember = "STRUKTURSCHEMA", ValueMember = "BLANKETT3" });
                b.Add(new BLANKETTYP() { DisplayMember = "STRUKTURSCHEMA A3", ValueMember = "BLANKETT3A3" });
                b.Add(new BLANKETTYP() { DisplayMember = "INSTALLATIONSRITNING", ValueMember = "BLANKETT4" });
                b.Add(new BLANKETTYP() { DisplayMember = "STÄLLFÖRTECKNNG", ValueMember = "BLANKETT5GS" });
                b.Add(new BLANKETTYP() { DisplayMember = "MONTERINGSRITNING Sid 1", ValueMember = "BLANKETT6GS" });
                b.Add(new BLANKETTYP() { DisplayMember = "MONTERINGSRITNING Sid 1 Extra", ValueMember = "BLANKETT6GSX" });
                b.Add(new BLANKETTYP() { DisplayMember = "MONTERINGSRITNING Sid 2", ValueMember = "BLANKETT7GS" });
                b.Add(new BLANKETTYP() { DisplayMember = "PROVNINGSPROTOKOLL", ValueMember = "BLANKETT25GS" });
                b.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 10 par", ValueMember = "BLANKETT9GS" });
                b.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 10 klämma", ValueMember = "BLANKETT10GS" });
                b.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 20 klämma", ValueMember = "BLANKETT11GS" });
                b.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 100 par. 25 st 4-parskablar", ValueMember = "BLANKETT12GS" });
                b.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 100 par. 24 st 4-parskablar", ValueMember = "BLANKETT121GS" });
                b.Add(new BLANKETTYP() { DisplayMember = "PLINTKORT 100 par. 100-parkabel", ValueMember = "BLANKETT122GS" });
                b.Add(new BLANKETTYP() { DisplayMember = "PANELKORT 24 portar koppar", ValueMember = "BLANKETT13GS" });
                b.Add(new BLANKETTYP() { DisplayMember = "PANELKORT 48 portar koppar", ValueMember = "BLANKETT1348KGS" });
                b.Add(new BLANKETTYP() { DisplayMember = "PANELKORT 50 portar tele", ValueMember = "BLANKETT1350TGS" });
                b.Add(new BLANKETTYP() { DisplayMember = "PANELKORT 24 portar fiber", ValueMember = "BLANKETT1324FGS" });
                b.Add(new BLANKETTYP() { DisplayMember = "PANELKORT 48 portar fiber", ValueMember = "BLANKETT1348FGS" });
                b.Add(new BLANKETTYP() { DisplayMember = "PANELKORT 12 A/B portar fiber", ValueMember = "BLANKETT1312ABFGS" });
                b.Add(new BLANKETTYP() { DisplayMember = "PANELKORT 24 A/B portar fiber", ValueMember = "BLANKETT1324ABFGS" });
                b.Add(new BLANKETTYP() { DisplayMember = "APPARATLISTA Klass A", ValueMember = "BLANKETT14GS" });
                b.Add(new BLANKETTYP() { DisplayMember = "KABELLISTA", ValueMember = "BLANKETT16" });
                b.Add(new BLANKETTYP() { DisplayMember = "KANALISATIONSLISTA", ValueMember = "BLANKETT17" });
                b.Add(new BLANKETTYP() { DisplayMember = "FÖRBINDNINGSSCHEMA", ValueMember = "BLANKETT18" });
                b.Add(new BLANKETTYP() { DisplayMember = "FÖRBINDNINGSSCHEMA A3", ValueMember = "BLANKETT183" });
                b.Add(new BLANKETTYP() { DisplayMember = "FÖRBINDNINGSTABELL", ValueMember = "BLANKETT19GS" });
                b.Add(new BLANKETTYP() { DisplayMember = "ANSLUTNINGSKORT", ValueMember = "BLANKETT21" });
                b.Add(new BLANKETTYP() { DisplayMember = "SKARVSCHEMA", ValueMember = "BLANKETT22" });
                b.Add(new BLANKETTYP() { DisplayMember = "DOKUMENTFÖRTECKNING", ValueMember = "BLANKETTA4S" });
                b.Add(new BLANKETTYP() { DisplayMember = "ANLÄGGNINGSBESKRIVNING", ValueMember = "BLANKETTA4S" });
                b.Add(new BLANKETTYP() { DisplayMember = "SEKTIONSFÖRTECKNING", ValueMember = "BLANKETTA4S" });
                b.Add(new BLANKETTYP() { DisplayMember = "STRÖMFÖRBRUKNINGSBERÄKNING", ValueMember = "BLANKETTA4S" });
                b.Add(new BLANKETTYP() { DisplayMember = "DISPOSITIONSRITNING", ValueMember = "BLANKETTA4S" });
                b.Add(new BLANKETTYP() { DisplayMember = "DRIFT OCH SKÖTSELINSTRUKTIONER", ValueMember = "BLANKETTA4S" });
                b.Add(new BLANKETTYP() { DisplayMember = "GRUPPFÖRTECKNING", ValueMember = "BLANKETTA4S" });
            }

            List<BLANKETTYP> newb = new List<BLANKETTYP>();

            newb.Add(new BLANKETTYP() { DisplayMember = "Välj...", ValueMember = null });
            newb.AddRange(b.OrderBy(item => item.DisplayMember));
            newb.Add(new BLANKETTYP() { DisplayMember = "Blankett A4S", ValueMember = "BLANKETTA4S" });
            newb.Add(new BLANKETTYP() { DisplayMember = "Blankett A4L", ValueMember = "BLANKETTA4L" });
            newb.Add(new BLANKETTYP() { DisplayMember = "Blankett A3L", ValueMember = "BLANKETTA3L" });

            comboBox1.DataSource = newb.ToList();
            comboBox1.DisplayMember = "DisplayMember";
            comboBox1.ValueMember = "ValueMember";


        }

        /// <summary>
        /// Unlike frmAddBlanket, the full path is kept in txtEditFullPathName, so a drawing from
        /// any folder can be copied in on save; the name up to the first dot becomes the new file
        /// name, e.g. D:\Ritn\Kort.ny.dwg gives Kort.
        /// </summary>
        private void BrowseFileName_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "*.dwg|*.dwg";
            fileDialog.InitialDirectory = iutility.GblVal.AppPath;
            fileDialog.Title = "Välj ritningsfil";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                txtEditFullPathName.Text = new FileInfo(fileDialog.FileName).FullName;
                txtEditNewFileName.Text = new FileInfo(fileDialog.FileName).Name.Split(new char[] { '.' })[0];
            }
        }

        private void btnAddBlankett_Click(object sender, EventArgs e)
        {
            // Same validation order as adding, except the drawing is checked at its full chosen
            // path rather than inside GblVal.AppPath.
            if (txtEditListValue.Text == string.Empty)
            {
                MessageBox.Show("Felaktig text i listan");
            }
            else if (txtEditNewFileName.Text == string.Empty)
            {
                MessageBox.Show("Felaktigt filnamn");
            }
            else if (comboBox1.Text == "Välj...")
            {
                MessageBox.Show("Felaktig blankett");
            }
            else if (!File.Exists(txtEditFullPathName.Text))
            {
                MessageBox.Show("Fil saknas " + txtEditFullPathName.Text);
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;

                 // New values are built in a temporary entry and then copied field by field onto
                 // the stored entry, so the stored entry keeps its place in the list but receives
                 // the temporary entry's fresh Guid as its Id.
                 BLANKETTYP b = new BLANKETTYP();
                b.DisplayMember = txtEditListValue.Text;
                b.ValueMember = txtEditNewFileName.Text;
                b.IsCustom = true;
                if (radioTidigare.Checked) b.IsTidigare = true;
                else if (radioGallande.Checked) b.IsTidigare = false;
                b.ParentBlankett = comboBox1.Text;
                b.Id = Guid.NewGuid();

                // The stored entry is looked up in XmlData by the selected entry's Id; changing
                // that object is what makes the later serialization save the edit.
                BLANKETTYP bo = XmlData.BLANKETTYPList.Where(bt => bt.Id == selectedBlankett.Id).FirstOrDefault();

                bo.DisplayMember = b.DisplayMember;
                bo.IsTidigare = b.IsTidigare;
                bo.ValueMember = b.ValueMember;
                bo.ParentBlankett = b.ParentBlankett;
                bo.Id = b.Id;

                if (!string.IsNullOrEmpty(txtEditNewFileName.Text))
                {
                    string newFilePath = iutility.GblVal.AppPath + "\\" + txtEditNewFileName.Text + ".dwg";

                    // Copies only when the chosen file and the target differ after full-path
                    // normalisation, ignoring case. Choosing GblVal.AppPath\Kort.dwg with new name
                    // Kort skips the copy, which matters because deleting the target first would
                    // otherwise delete the source itself.
                    if (!string.Equals(Path.GetFullPath(txtEditFullPathName.Text), Path.GetFullPath(newFilePath), StringComparison.OrdinalIgnoreCase))
                    {
                        // File.Copy without overwrite throws if the target exists, so an older
                        // drawing with the new name is deleted first. A drawing under the entry's
                        // old name is left in place.
                        if (File.Exists(newFilePath))
                            File.Delete(newFilePath);

                        File.Copy(txtEditFullPathName.Text, iutility.GblVal.AppPath + "\\" + txtEditNewFileName.Text + ".dwg" );
                    }
                }

                // Writes the list; on success it also closes this form.
                addBlanket();
                this.Cursor = Cursors.Arrow;

            }

        }

        /// <summary>
        /// Reads the list file as frmAddBlanket.loadBlanketts does, then filters by IsTidiGare into
        /// comboBox1. Example: with IsTidiGare true and two of five entries marked IsTidigare,
        /// label7 and comboBox1 become visible and list those two; with IsTidiGare false both stay
        /// hidden, though comboBox1 is still bound to the current-standard entries.
        /// </summary>
        private void loadBlanketts()
        {
            if (!File.Exists(iutility.GblVal.AppPath + "\\" + GblVal.IxdeRoTELE_BlankettList))
            {
                XmlData = new BLANKETTYPS();
            }
            else
            {
                TextReader reader = null;

                try
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(BLANKETTYPS));
                    reader = new StreamReader(iutility.GblVal.AppPath + "\\" + GblVal.IxdeRoTELE_BlankettList);
                    object obj = deserializer.Deserialize(reader);
                    XmlData = (BLANKETTYPS)obj;
                }
                catch (Exception ex)
                {
                    if (XmlData == null)
                    {
                        XmlData = new BLANKETTYPS();
                    }
                }
                finally
                {
                    if (reader != null) reader.Close();
                }
            }

            panel1.Visible = true;

            label7.Visible = IsTidiGare && XmlData.BLANKETTYPList.Where(n => n.IsTidigare).Count() > 0;
            comboBox1.Visible = IsTidiGare && XmlData.BLANKETTYPList.Where(n => n.IsTidigare).Count() > 0;

            List<BLANKETTYP> l;

            if (IsTidiGare)
            {
                l = XmlData.BLANKETTYPList.Where(n => n.IsTidigare).ToList();
            }
            else
            { 
                l = XmlData.BLANKETTYPList.Where(n => !n.IsTidigare).ToList();
            }

            comboBox1.DataSource = l.ToList();
            comboBox1.DisplayMember = "DisplayMember";
            comboBox1.ValueMember = "ValueMember";
        }

        /// <summary>
        /// Adds no entry: the edited entry already lives inside XmlData, so this only ensures a
        /// non-null array, writes the whole list and, on success, clears the fields and closes the
        /// form. A failed write keeps the form open with the fields filled.
        /// </summary>
        private void addBlanket()
        {
            try
            {

                if (XmlData.BLANKETTYPList == null)
                {
                    XmlData.BLANKETTYPList = new BLANKETTYP[0];
                }

                
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(BLANKETTYPS));
                    using (TextWriter writer = new StreamWriter(iutility.GblVal.AppPath + "\\" + GblVal.IxdeRoTELE_BlankettList))
                    {
                        serializer.Serialize(writer, XmlData);
                    }

                    txtEditNewFileName.Text = string.Empty;
                    txtEditListValue.Text = string.Empty;
                    txtEditFullPathName.Text = string.Empty;
                    comboBox1.Text = "Välj...";
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("Egen blankett är nu editerad i listan");
                    this.Close();
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show(ex.Message + " " + ex.StackTrace);
                    this.Cursor = Cursors.Arrow;
                }



            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
                this.Cursor = Cursors.Arrow;
            }
        }


        /// <summary>
        /// Closes without saving; only btnAddBlankett_Click writes the list file.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Same as Cancel: nothing is pending, because a successful save already wrote the file and
        /// closed the form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }



        /// <summary>
        /// Acts only when exactly one row is selected, and the row's Tag has to hold the BLANKETTYP
        /// to edit. Fills the fields from it, sets the standard radio buttons from its IsTidigare
        /// and enables the edit and remove buttons.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView listview = sender as ListView;

            if(listview.SelectedItems != null && listview.SelectedItems.Count == 1)
            {
                selectedBlankett = listview.SelectedItems[0].Tag as BLANKETTYP;

                txtEditNewFileName.Text = selectedBlankett.ValueMember;
                // The stored drawing path is rebuilt from GblVal.AppPath and ValueMember, the same
                // rule used everywhere else, so saving without picking a new file compares this
                // path with itself and copies nothing.
                txtEditFullPathName.Text = iutility.GblVal.AppPath + "\\" + selectedBlankett.ValueMember + ".dwg";
                txtEditListValue.Text = selectedBlankett.DisplayMember;
                radioGallande.Checked = !selectedBlankett.IsTidigare;
                radioTidigare.Checked = selectedBlankett.IsTidigare;

                comboBox1.Text = selectedBlankett.ParentBlankett;

                btnEdit.Enabled = true;
                btnRemove.Enabled = true;
            }
        }
    }
}
