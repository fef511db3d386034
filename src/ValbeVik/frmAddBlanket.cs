/*
 * Lets the user keep a list of custom drawing templates, each tied to a standard form type, stored
 * as an XML-serialized BLANKETTYPS object in a list file under GblVal.AppPath. The same file holds
 * the standard form types that the main form lists; only the entries marked IsCustom are offered
 * for editing, deleting and export. On load, loadForm fills the form-type drop-down for the chosen
 * standard and loadBlanketts reads the list file into XmlData. Add, import and delete then change
 * XmlData in memory and write the whole object back to the same file. Editing is handed to
 * frmEditBlankett, after which this form reloads from disk so both forms work from one file.
 * Export writes the ticked entries to a .config file, packs it with their .dwg drawings into a zip
 * through System.IO.Packaging, and removes the loose .config. Every drawing is looked up as
 * GblVal.AppPath plus the entry's ValueMember plus .dwg, so templates only work with drawings
 * stored directly in that folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Packaging;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using iutility;

namespace ValbeVik
{
    public partial class frmAddBlanket : Form
    {
        /// <summary>
        /// In-memory copy of the whole custom list file. It is null until loadBlanketts runs, which
        /// falls back to an empty BLANKETTYPS when the file is missing or cannot be read; its
        /// BLANKETTYPList array may still be null on a fresh object. Add, import and delete change
        /// this object and then serialize all of it back, so after a successful write the file
        /// mirrors it.
        /// </summary>
        BLANKETTYPS XmlData;

        /// <summary>
        /// Upper limit for the buffer in the FileStream overload of CopyStream; smaller files get a
        /// buffer exactly their own length.
        /// </summary>
        private const long BUFFER_SIZE = 4096;
        public frmAddBlanket()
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

        private void frmAddBlanket_Load(object sender, EventArgs e)
        {
            // The designer wires CheckedChanged on both radio buttons, so these assignments can
            // already trigger loadForm before the explicit call below.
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

            // Order matters: loadForm fills the form-type drop-down, then loadBlanketts reloads
            // XmlData from disk. DeleteBlankett_Click and btnEditBlankett_Click call this handler
            // with null arguments to refresh after changes, which also resets the radio choice
            // back to IsTidiGare.
            try
            {
                loadForm();
                loadBlanketts();
            }
            catch (Exception ex)
            {
                // Any load failure is shown with its stack trace and the form stays open with
                // whatever was loaded before the exception.
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Ändras den här så ändras den i alla rutiner också
        /// </summary>
        private void loadForm()
        {
            // Each entry pairs the text shown in BlankettList with the base name of its standard
            // drawing. Several entries share BLANKETTA4S as their value, so the value alone does
            // not identify an entry; only the shown text does, which is why btnAddBlankett_Click
            // stores the text as ParentBlankett.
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
                // Earlier standard: many values carry a GS suffix where the current standard has
                // none, while entries such as KABELLISTA and SKARVSCHEMA reuse the same value in
                // both lists.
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

            // Final order: the placeholder, then the standard's types sorted by text with the
            // default culture-aware string comparison, then three generic entries kept at the end
            // outside the sort. If neither radio button is checked, only the placeholder and the
            // three generic entries appear.
            List<BLANKETTYP> newb = new List<BLANKETTYP>();

            // The placeholder has a null value; btnAddBlankett_Click rejects a selection by
            // comparing the shown text with this exact string, and addBlanket resets to it by
            // text, so all three places must change together.
            newb.Add(new BLANKETTYP() { DisplayMember = "Välj...", ValueMember = null });
            newb.AddRange(b.OrderBy(item => item.DisplayMember));
            newb.Add(new BLANKETTYP() { DisplayMember = "Blankett A4S", ValueMember = "BLANKETTA4S" });
            newb.Add(new BLANKETTYP() { DisplayMember = "Blankett A4L", ValueMember = "BLANKETTA4L" });
            newb.Add(new BLANKETTYP() { DisplayMember = "Blankett A3L", ValueMember = "BLANKETTA3L" });

            // DisplayMember and ValueMember name the BLANKETTYP properties the combo shows and
            // returns.
            BlankettList.DataSource = newb.ToList();
            BlankettList.DisplayMember = "DisplayMember";
            BlankettList.ValueMember = "ValueMember";


        }

        private void BrowseFileName_Click(object sender, EventArgs e)
        {
            // Only the file name up to its first dot is kept and the folder is dropped, e.g.
            // C:\Temp\Rack.v2.dwg gives Rack. btnAddBlankett_Click then looks for
            // GblVal.AppPath\Rack.dwg, so a drawing picked from another folder passes only if a
            // file with that base name already lies in GblVal.AppPath.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "*.dwg|*.dwg";
            fileDialog.InitialDirectory = iutility.GblVal.AppPath;
            fileDialog.Title = "Välj ritningsfil";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                ValueName.Text = (new FileInfo(fileDialog.FileName)).Name.Split(new char[] { '.' })[0];
            }
        }

        private void btnAddBlankett_Click(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first failure, each with its own message: empty
            // list text, empty file name, placeholder still chosen, then the drawing missing from
            // GblVal.AppPath.
            if (BlanketTypeDisplayName.Text == string.Empty)
            {
                MessageBox.Show("Felaktig text i listan");
            }
            else if (ValueName.Text == string.Empty)
            {
                MessageBox.Show("Felaktigt filnamn");
            }
            else if (BlankettList.Text == "Välj...")
            {
                MessageBox.Show("Felaktig blankett");
            }
            else if (!File.Exists(iutility.GblVal.AppPath + "\\" + ValueName.Text + ".dwg"))
            {
                // The message shows the full resolved path that was tested, which tells the user
                // which folder the drawing has to be in.
                MessageBox.Show("Fil saknas " + (new FileInfo(iutility.GblVal.AppPath + "\\" + ValueName.Text + ".dwg")).FullName);
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;

                // New entries are always marked IsCustom and get a fresh Guid as Id; import later
                // matches entries on this Id, while addBlanket refuses duplicates by shown text.
                BLANKETTYP b = new BLANKETTYP();
                b.DisplayMember = BlanketTypeDisplayName.Text;
                b.ValueMember = ValueName.Text;
                b.IsCustom = true;
                if (radioTidigare.Checked) b.IsTidigare = true;
                else if (radioGallande.Checked) b.IsTidigare = false;
                // ParentBlankett stores the shown text of the chosen form type rather than its
                // value, because several types share one value.
                b.ParentBlankett = BlankettList.Text;
                b.Id = Guid.NewGuid();
                addBlanket(b);
                this.Cursor = Cursors.Arrow;

            }

        }

        /// <summary>
        /// A missing file yields an empty BLANKETTYPS. A file that cannot be read or deserialized
        /// is reported and leaves XmlData as it was: null on the first load, so that no save
        /// writes an empty list over the file, and the previous in-memory list on a reload.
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
                    XmlData = (BLANKETTYPS)deserializer.Deserialize(reader);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + " " + ex.StackTrace);
                }
                finally
                {
                    // Closing in finally releases the file even when deserialization throws, so
                    // later writes to the same path are not blocked by this reader.
                    if (reader != null) reader.Close();
                }
            }
        }

        /// <summary>
        /// Appends one entry and persists the whole list; every path, including the duplicate exit
        /// and both catch blocks, resets the cursor that btnAddBlankett_Click set to WaitCursor.
        /// </summary>
        private void addBlanket(BLANKETTYP blankettyp)
        {
            try
            {

                // A fresh or empty list file can give a null array; replacing it with an empty one
                // lets ToList below work.
                if (XmlData.BLANKETTYPList == null)
                {
                    XmlData.BLANKETTYPList = new BLANKETTYP[0];
                }

                List<BLANKETTYP> l = XmlData.BLANKETTYPList.ToList();

                // The uniqueness rule for manual adds is the shown text: e.g. a second entry
                // called Kort A is refused even with a different drawing. Returning here leaves
                // both XmlData and the file unchanged.
                BLANKETTYP bl = l.Where(b => b.DisplayMember == blankettyp.DisplayMember).FirstOrDefault();
                if (bl != null)
                {
                    MessageBox.Show(bl.DisplayMember + " Finns redan");
                    this.Cursor = Cursors.Arrow;
                    return;
                }

                // XmlData is changed before the write, so if serialization fails the entry stays
                // in memory and is written with the next successful save of the list.
                l.Add(blankettyp);
                XmlData.BLANKETTYPList = l.ToArray();

                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(BLANKETTYPS));
                    // The StreamWriter on this path replaces the list file completely with the
                    // serialized XmlData.
                    using (TextWriter writer = new StreamWriter(iutility.GblVal.AppPath + "\\" + GblVal.IxdeRoTELE_BlankettList))
                    {
                        serializer.Serialize(writer, XmlData);
                    }

                    // The inputs are cleared only after a successful write, so a failed save
                    // leaves the user's values in place for another try. Setting Text on the
                    // drop-down list selects the placeholder item by its text.
                    BlanketTypeDisplayName.Text = string.Empty;
                    ValueName.Text = string.Empty;
                    BlankettList.Text = "Välj...";
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("Egen blankett är nu inlagd i listan");
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show(ex.Message + " " + ex.StackTrace);
                }



            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Closes without further saving; every change was already written to disk by the action
        /// that made it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Same as Cancel: nothing is pending, because add, import, delete and edit each write the
        /// list file immediately.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BrowseConfigFileName_Click(object sender, EventArgs e)
        {
            // Only fills in the path; nothing is read until btnImportBlankett_Click.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "*.config|*.config";
            fileDialog.Title = "Importera Egna Blanketter";
            fileDialog.InitialDirectory = iutility.GblVal.AppPath;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                txtImportConfig.Text = fileDialog.FileName;
            }
        }

        /// <summary>
        /// Merges entries from an exported .config file into XmlData in three stages: a quick XML
        /// check, full deserialization, then a per-entry merge followed by a write of the whole
        /// list.
        /// </summary>
        private void btnImportBlankett_Click(object sender, EventArgs e)
        {
            try
            {

                if (txtImportConfig.Text == string.Empty)
                {
                    MessageBox.Show("Felaktigt filnamn");
                    return;
                }

                if (!File.Exists(txtImportConfig.Text))
                {
                    MessageBox.Show("Felaktigt filnamn");
                    return;
                }

                try
                {
                    // The first pass only verifies that the file is XML containing a BLANKETTYPS
                    // element anywhere; with XmlResolver set to null no external resources are
                    // resolved while parsing. Any failure ends the import with the same short
                    // message and leaves XmlData untouched.
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(txtImportConfig.Text);
                    XmlNodeList nodes = doc.GetElementsByTagName("BLANKETTYPS");
                    if (nodes.Count == 0)
                    {
                        MessageBox.Show("Felaktigt fil");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Felaktigt fil");
                    return;
                }

                TextReader reader = null;

                BLANKETTYPS bImp = null;

                try
                {
                    // The second read deserializes the same file into a separate BLANKETTYPS; the
                    // finally closes the reader on every path, including the early return from the
                    // catch.
                    XmlSerializer deserializer = new XmlSerializer(typeof(BLANKETTYPS));
                    reader = new StreamReader(txtImportConfig.Text);
                    bImp = (BLANKETTYPS)deserializer.Deserialize(reader);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Felaktigt fil");
                    return;
                }
                finally
                {
                    if (reader != null) reader.Close();
                }

                List<BLANKETTYP> errors = new List<BLANKETTYP>();

                bool suc = false;

                // A file without entries skips the merge but still reaches the write below and
                // reports that nothing was imported.
                if (bImp != null && bImp.BLANKETTYPList != null)
                {

                    // XmlData is null here if the form's load failed or could not read the list
                    // file; the file is read again, and the import stops rather than write a list
                    // without its entries.
                    if (XmlData == null)
                    {
                        loadBlanketts();
                        if (XmlData == null) return;
                    }

                    if (XmlData.BLANKETTYPList == null)
                    {
                        XmlData.BLANKETTYPList = new BLANKETTYP[0];
                    }

                    List<BLANKETTYP> l = XmlData.BLANKETTYPList.ToList();

                    foreach (BLANKETTYP item in bImp.BLANKETTYPList)
                    {
                        // Entries are matched by Id, not by text: an entry whose Id already exists
                        // is skipped without a message, while one with a new Id is taken even if
                        // its shown text equals an existing entry.
                        BLANKETTYP bl = l.Where(b => b.Id == item.Id).FirstOrDefault();

                        if (bl == null)
                        {
                            // An entry is taken only if its drawing already lies in
                            // GblVal.AppPath; import copies no drawings, so the .dwg files from an
                            // export zip have to be placed there first. Each missing drawing shows
                            // its own message box.
                            if (File.Exists(iutility.GblVal.AppPath + "\\" + item.ValueMember + ".dwg"))
                            {
                                // suc is set by the first accepted entry and decides which closing
                                // message appears. Example: three entries, one with a known Id,
                                // one with a missing drawing and one accepted, give suc true and
                                // two items in errors.
                                suc = true;
                                l.Add(item);
                            }
                            else
                            {
                                MessageBox.Show("Fil saknas " + (new FileInfo(iutility.GblVal.AppPath + "\\" + item.ValueMember + ".dwg")).FullName);
                                errors.Add(item);
                            }

                        }
                        else
                        {
                            errors.Add(item);
                        }
                    }

                    // Accepted entries follow the existing ones, in the order they appear in the
                    // imported file.
                    XmlData.BLANKETTYPList = l.ToArray();

                }

                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(BLANKETTYPS));
                    // The list file is rewritten here whether or not anything was added.
                    using (TextWriter writer = new StreamWriter(iutility.GblVal.AppPath + "\\" + GblVal.IxdeRoTELE_BlankettList))
                    {
                        serializer.Serialize(writer, XmlData);
                    }

                    txtImportConfig.Text = string.Empty;
                    if (suc) MessageBox.Show("Egen blankett importerad till listan");
                    else MessageBox.Show("Hittar ingen blankett att Importera");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + " " + ex.StackTrace);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Each switch of standard raises CheckedChanged on both radio buttons, once for the one
        /// being cleared and once for the one being set, so loadForm runs twice; it only reads
        /// which button is checked.
        /// </summary>
        private void radioTidigare_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                loadForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Either handler rebuilds the drop-down from the current checked state, so the result is
        /// the same whichever fires last.
        /// </summary>
        private void radioGallande_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                loadForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Lets the user tick own entries by shown text and removes them from XmlData and the list
        /// file. The three guards give the same message for no object, no array and no own entry.
        /// </summary>
        private void DeleteBlankett_Click(object sender, EventArgs e)
        {
            try
            {
                BLANKETTYP b = null;

                if (XmlData == null)
                {
                    MessageBox.Show("Hittar ingen blankett att radera");
                    return;
                }

                if (XmlData.BLANKETTYPList == null)
                {
                    MessageBox.Show("Hittar ingen blankett att radera");
                    return;
                }

                if (!XmlData.BLANKETTYPList.Any(f => f.IsCustom))
                {
                    MessageBox.Show("Hittar ingen blankett att radera");
                    return;
                }

                // Every entry's shown text is offered; if two entries share a text both rows
                // appear, and each tick removes the first remaining match, so ticking both removes
                // both.
                List<string> values = XmlData.BLANKETTYPList.Where(f => f.IsCustom).Select(f => f.DisplayMember).ToList();

                // ShowInputDeleteDialog replaces values with only the ticked texts. With OK and
                // nothing ticked the loop does nothing, but the file is still rewritten and the
                // message shows an empty name list.
                if (ShowInputDeleteDialog(ref values) == DialogResult.Cancel)
                {
                    return;
                }

                foreach (string input in values)
                {
                    // If a text is no longer found, bl is null and List.Remove returns false, so
                    // nothing changes. Only list entries are removed; their .dwg drawings stay in
                    // GblVal.AppPath.
                    BLANKETTYP bl = XmlData.BLANKETTYPList.Where(bo => bo.IsCustom && bo.DisplayMember == input).FirstOrDefault();

                    List<BLANKETTYP> l = XmlData.BLANKETTYPList.ToList();

                    l.Remove(bl);

                    XmlData.BLANKETTYPList = l.ToArray();
                }

                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(BLANKETTYPS));
                    using (TextWriter writer = new StreamWriter(iutility.GblVal.AppPath + "\\" + GblVal.IxdeRoTELE_BlankettList))
                    {
                        serializer.Serialize(writer, XmlData);
                    }

                    MessageBox.Show(string.Join(", ", values.ToArray()) + " Blankett tagits bort");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + " " + ex.StackTrace);
                }

                // Reloads from disk so the drop-down and XmlData match the rewritten file; this
                // also resets the radio buttons to IsTidiGare.
                frmAddBlanket_Load(null, null);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds a modal checklist dialog at run time. The ref list supplies the rows and is
        /// replaced by the ticked rows after the dialog closes whatever the result, so callers
        /// check the returned DialogResult before using it.
        /// </summary>
        private DialogResult ShowInputDeleteDialog(ref List<string> checklist)
        {
            System.Drawing.Size size = new System.Drawing.Size(300, 270);
            System.Windows.Forms.Form inputBox = new System.Windows.Forms.Form();

            inputBox.TopMost = true;
            inputBox.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            inputBox.ClientSize = size;
            inputBox.Text = "Radera egen blankett";

            CheckedListBox checkedListBox = new CheckedListBox();
            checkedListBox.Size = new System.Drawing.Size(size.Width - 10, 223);
            checkedListBox.CheckOnClick = true;
            checkedListBox.Location = new System.Drawing.Point(5, 5);
            checkedListBox.Name = "SettingName";

            // Right-click menu acting on all rows: tick all, untick all, or flip each row's tick.
            // The lambdas capture checkedListBox, so they only touch this dialog's list.
            ContextMenuStrip cm = new System.Windows.Forms.ContextMenuStrip();

            System.Windows.Forms.ToolStripMenuItem selectAll = new System.Windows.Forms.ToolStripMenuItem();
            selectAll.Name = "itemSelectAll";
            selectAll.Text = "Välj alla";
            selectAll.Size = new System.Drawing.Size(300, 22);
            selectAll.Click += new EventHandler((o, ea) =>
            {
                for (int i = 0; i < checkedListBox.Items.Count; i++)
                {
                    checkedListBox.SetItemChecked(i, true);
                }
            });

            System.Windows.Forms.ToolStripMenuItem deselectAll = new System.Windows.Forms.ToolStripMenuItem();
            deselectAll.Name = "itemDeSelectAll";
            deselectAll.Text = "Välj bort alla";
            deselectAll.Size = new System.Drawing.Size(300, 22);
            deselectAll.Click += new EventHandler((o, ea) =>
            {
                for (int i = 0; i < checkedListBox.Items.Count; i++)
                {
                    checkedListBox.SetItemChecked(i, false);
                }
            });

            System.Windows.Forms.ToolStripMenuItem selectInvert = new System.Windows.Forms.ToolStripMenuItem();
            selectInvert.Name = "itemselectInvert";
            selectInvert.Text = "Välj Inverterat";
            selectInvert.Size = new System.Drawing.Size(300, 22);
            selectInvert.Click += new EventHandler((o, ea) =>
            {
                for (int i = 0; i < checkedListBox.Items.Count; i++)
                {
                    if (checkedListBox.GetItemCheckState(i) == CheckState.Checked)
                    {
                        checkedListBox.SetItemChecked(i, false);
                    }
                    else
                    {
                        checkedListBox.SetItemChecked(i, true);
                    }
                }
            });

            cm.Items.Add((ToolStripItem)selectAll);
            cm.Items.Add((ToolStripItem)deselectAll);
            cm.Items.Add((ToolStripItem)selectInvert);

            checkedListBox.ContextMenuStrip = cm;

            checkedListBox.Items.AddRange(checklist.ToArray());
            inputBox.Controls.Add(checkedListBox);

            Button okButton = new System.Windows.Forms.Button();
            okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "&OK";
            // Layout numbers: the 300x270 client area holds a 290x223 list at (5,5), and the
            // buttons sit at y 239 with OK at x 140 (300-80-80) and Cancel at x 220 (300-80).
            okButton.Location = new System.Drawing.Point(size.Width - 80 - 80, 239);
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            inputBox.Controls.Add(okButton);

            System.Windows.Forms.Button cancelButton = new System.Windows.Forms.Button();
            cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.Text = "&Cancel";
            cancelButton.Location = new System.Drawing.Point(size.Width - 80, 239);
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            inputBox.Controls.Add(cancelButton);

            inputBox.AcceptButton = okButton;
            inputBox.CancelButton = cancelButton;

            inputBox.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // AcceptButton and CancelButton map Enter and Esc to the two buttons, and with
            // ControlBox off the title bar shows no close button.
            inputBox.ControlBox = false;

            DialogResult result = inputBox.ShowDialog();
            // CheckedItems is read after ShowDialog returns; a form shown with ShowDialog is
            // hidden rather than disposed on close, so its controls can still be read here,
            // before it is disposed.
            checklist = checkedListBox.CheckedItems.Cast<string>().ToList();
            inputBox.Dispose();

            return result;

        }

        /// <summary>
        /// Same checklist dialog as ShowInputDeleteDialog with another title; the ref list likewise
        /// becomes the ticked texts even on Cancel.
        /// </summary>
        private DialogResult ShowExportDialog(ref List<string> checklist)
        {
            System.Drawing.Size size = new System.Drawing.Size(300, 270);
            System.Windows.Forms.Form inputBox = new System.Windows.Forms.Form();

            inputBox.TopMost = true;
            inputBox.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            inputBox.ClientSize = size;
            inputBox.Text = "Exportera blankett";

            CheckedListBox checkedListBox = new CheckedListBox();
            checkedListBox.Size = new System.Drawing.Size(size.Width - 10, 223);
            checkedListBox.CheckOnClick = true;
            checkedListBox.Location = new System.Drawing.Point(5, 5);
            checkedListBox.Name = "SettingName";

            ContextMenuStrip cm = new System.Windows.Forms.ContextMenuStrip();

            System.Windows.Forms.ToolStripMenuItem selectAll = new System.Windows.Forms.ToolStripMenuItem();
            selectAll.Name = "itemSelectAll";
            selectAll.Text = "Välj alla";
            selectAll.Size = new System.Drawing.Size(300, 22);
            selectAll.Click += new EventHandler((o, ea) =>
            {
                for (int i = 0; i < checkedListBox.Items.Count; i++)
                {
                    checkedListBox.SetItemChecked(i, true);
                }
            });

            System.Windows.Forms.ToolStripMenuItem deselectAll = new System.Windows.Forms.ToolStripMenuItem();
            deselectAll.Name = "itemDeSelectAll";
            deselectAll.Text = "Välj bort alla";
            deselectAll.Size = new System.Drawing.Size(300, 22);
            deselectAll.Click += new EventHandler((o, ea) =>
            {
                for (int i = 0; i < checkedListBox.Items.Count; i++)
                {
                    checkedListBox.SetItemChecked(i, false);
                }
            });

            System.Windows.Forms.ToolStripMenuItem selectInvert = new System.Windows.Forms.ToolStripMenuItem();
            selectInvert.Name = "itemselectInvert";
            selectInvert.Text = "Välj Inverterat";
            selectInvert.Size = new System.Drawing.Size(300, 22);
            selectInvert.Click += new EventHandler((o, ea) =>
            {
                for (int i = 0; i < checkedListBox.Items.Count; i++)
                {
                    if (checkedListBox.GetItemCheckState(i) == CheckState.Checked)
                    {
                        checkedListBox.SetItemChecked(i, false);
                    }
                    else
                    {
                        checkedListBox.SetItemChecked(i, true);
                    }
                }
            });

            cm.Items.Add((ToolStripItem)selectAll);
            cm.Items.Add((ToolStripItem)deselectAll);
            cm.Items.Add((ToolStripItem)selectInvert);

            checkedListBox.ContextMenuStrip = cm;

            checkedListBox.Items.AddRange(checklist.ToArray());
            inputBox.Controls.Add(checkedListBox);

            Button okButton = new System.Windows.Forms.Button();
            okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "&OK";
            okButton.Location = new System.Drawing.Point(size.Width - 80 - 80, 239);
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            inputBox.Controls.Add(okButton);

            System.Windows.Forms.Button cancelButton = new System.Windows.Forms.Button();
            cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.Text = "&Cancel";
            cancelButton.Location = new System.Drawing.Point(size.Width - 80, 239);
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            inputBox.Controls.Add(cancelButton);

            inputBox.AcceptButton = okButton;
            inputBox.CancelButton = cancelButton;

            inputBox.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            inputBox.ControlBox = false;

            DialogResult result = inputBox.ShowDialog();
            checklist = checkedListBox.CheckedItems.Cast<string>().ToList();
            inputBox.Dispose();
            return result;
        }

        private void selectAll_Click(object sender, EventArgs e)
        {

        }

        private void deselectAll_Click(object sender, EventArgs e)
        {

        }

        private void selectInvert_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Single-choice variant: a combo bound to a copy of the given BLANKETTYP list. After the
        /// dialog closes the combo is found again by its name SettingName and its selected item
        /// becomes input even on Cancel; with an empty list the selected item is null.
        /// </summary>
        private DialogResult ShowInputDialog(ref BLANKETTYP input, List<BLANKETTYP> blankettlist)
        {
            System.Drawing.Size size = new System.Drawing.Size(300, 70);
            System.Windows.Forms.Form inputBox = new System.Windows.Forms.Form();

            inputBox.TopMost = true;
            inputBox.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            inputBox.ClientSize = size;
            inputBox.Text = "Select Blankett to Delete";

            System.Windows.Forms.ComboBox comboBox = new System.Windows.Forms.ComboBox();
            comboBox.Size = new System.Drawing.Size(size.Width - 10, 23);
            comboBox.Location = new System.Drawing.Point(5, 5);
            comboBox.Name = "SettingName";

            comboBox.DataSource = blankettlist.ToList();
            comboBox.DisplayMember = "DisplayMember";
            comboBox.ValueMember = "ValueMember";

            inputBox.Controls.Add(comboBox);

            Button okButton = new System.Windows.Forms.Button();
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "&OK";
            okButton.Location = new System.Drawing.Point(size.Width - 80 - 80, 39);
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            inputBox.Controls.Add(okButton);

            System.Windows.Forms.Button cancelButton = new System.Windows.Forms.Button();
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.Text = "&Cancel";
            cancelButton.Location = new System.Drawing.Point(size.Width - 80, 39);
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            inputBox.Controls.Add(cancelButton);

            inputBox.AcceptButton = okButton;
            inputBox.CancelButton = cancelButton;

            inputBox.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            inputBox.ControlBox = false;

            DialogResult result = inputBox.ShowDialog();
            System.Windows.Forms.Control[] searchResults = inputBox.Controls.Find("SettingName", true);
            input = (BLANKETTYP)((ComboBox)searchResults[0]).SelectedItem;

            return result;
        }

        /// <summary>
        /// Opens frmEditBlankett only when at least one custom entry exists, passing on IsTidiGare.
        /// The edit form reads and writes the list file itself, so after it closes this form
        /// reloads from disk instead of trusting its own XmlData.
        /// </summary>
        private void btnEditBlankett_Click(object sender, EventArgs e)
        {
            if (XmlData == null)
            {
                MessageBox.Show("Hittar ingen blankett att redigera");
            }
            else if (XmlData.BLANKETTYPList == null)
            {
                MessageBox.Show("Hittar ingen blankett att redigera");
            }
            else if (!XmlData.BLANKETTYPList.Any(f => f.IsCustom))
            {
                MessageBox.Show("Hittar ingen blankett att redigera");
            }
            else
            {
                try
                {

                    frmEditBlankett frm = new frmEditBlankett();
                    frm.IsTidiGare = this.IsTidiGare;
                    frm.ShowDialog();
                    frmAddBlanket_Load(null, null);
                   
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + " " + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Exports ticked entries: writes them as a BLANKETTYPS file to the chosen .config path,
        /// zips that file together with each entry's drawing, then deletes the .config so only the
        /// zip remains.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (XmlData == null)
            {
                MessageBox.Show("Hittar ingen blankett att Exportera");
            }
            else if (XmlData.BLANKETTYPList == null)
            {
                MessageBox.Show("Hittar ingen blankett att Exportera");
            }
            else if (!XmlData.BLANKETTYPList.Any(f => f.IsCustom))
            {
                MessageBox.Show("Hittar ingen blankett att Exportera");
            }
            else
            {
                List<string> values = XmlData.BLANKETTYPList.Where(f => f.IsCustom).Select(f => f.DisplayMember).ToList();

                // Cancel ends without a message; OK with nothing ticked is caught just below.
                if (ShowExportDialog(ref values) == DialogResult.Cancel)
                {
                    return;
                }

               
                BLANKETTYPS bExp = new BLANKETTYPS();

                List<BLANKETTYP> bl = new List<BLANKETTYP>();

                if (values.Count == 0)
                {
                    MessageBox.Show("Ingen Egen Blankett är vald för export");
                    return;
                }

                foreach (string input in values)
                {
                    // Entries are looked up by shown text; with duplicate texts the first match is
                    // exported for each tick.
                    bl.Add(XmlData.BLANKETTYPList.Where(b => b.IsCustom && b.DisplayMember == input).FirstOrDefault());
                }

                if (bl.Count() != 0)
                {

                    SaveFileDialog savefiledialog = new SaveFileDialog();
                    savefiledialog.Filter = "*.config|*.config";
                    savefiledialog.Title = "Exportera Egna Blanketter";
                    string savefilename = string.Empty;

                    if (savefiledialog.ShowDialog() == DialogResult.OK)
                    {
                        savefilename = savefiledialog.FileName;
                    }
                    else
                    {
                        MessageBox.Show("Export av Egna Blanketter avbruten.");
                        return;
                    }

                    FileInfo containerFile = new FileInfo(savefilename.ToLower().Replace(".config", ".zip"));

                    // Only the zip is checked for an existing file: Yes falls through to overwrite
                    // it, No ends the export before anything is written. The .config at
                    // savefilename is overwritten without asking.
                    if(containerFile.Exists)
                    {
                        DialogResult dgr = MessageBox.Show("Fil finns redan. Vill du skriva över en?", GblVal.productcaption, MessageBoxButtons.YesNo);
                        if (dgr == DialogResult.Yes)
                        {
                        }
                        else
                        {
                            return;
                        }
                    }

                    bExp.BLANKETTYPList = bl.ToArray();
                    
                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(BLANKETTYPS));

                        using (TextWriter writer = new StreamWriter(savefilename))
                        {
                            serializer.Serialize(writer, bExp);
                        }

                        // The exported list file goes in first, then one drawing per entry as
                        // GblVal.AppPath plus ValueMember plus .dwg. A missing drawing makes
                        // AddFilesToZip throw into the catch below, which leaves the .config on
                        // disk.
                        List<string> fileNames = new List<string>();
                        fileNames.Add(savefilename);

                        foreach(BLANKETTYP file in bExp.BLANKETTYPList)
                        {
                            FileInfo fi = new FileInfo(iutility.GblVal.AppPath + "\\" + file.ValueMember + ".dwg");
                            fileNames.Add(fi.FullName);
                        }

                        AddFilesToZip(containerFile.FullName, fileNames);

                        // The loose .config is deleted only after the zip was written, since the
                        // zip holds its own copy.
                        if (File.Exists(savefilename))
                        {
                            File.Delete(savefilename);
                        }

                        MessageBox.Show("Export av Egna Blanketter är utförd till " + containerFile.FullName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Problem uppstod vid export av Egna Blanketer " + ex.Message + " " + ex.StackTrace);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a set of files to a zip container, regardless of whether it already exists or not 
        /// </summary>
        /// <param name="zipFilename">File name for the zip container</param>
        /// <param name="filesToAdd">Files to add to the zip container</param>
        public static void AddFilesToZip(string zipFilename, List<string> filesToAdd)
        {
            //Build the zip in memory, then write it over the target file
            using (MemoryStream packageStream = new MemoryStream())
            {
                // FileMode.Create starts an empty package in the memory stream. Each file becomes
                // a part named by its file name alone, so C:\App\Rack.dwg lands at the package
                // root; two inputs with the same file name collide and the later one replaces the
                // earlier.
                using (Package package = Package.Open(packageStream, FileMode.Create))
                {

                    //Iterate through each file
                    foreach (string fileName in filesToAdd)
                    {
                        //Relative pathing for zip
                        string zipFileName = @".\" + Path.GetFileName(fileName);

                        //Set the URI for the files within the container
                        Uri uri = PackUriHelper.CreatePartUri(new Uri(zipFileName, UriKind.Relative));

                        //Delete the part out of the package if it already exists
                        if (package.PartExists(uri))
                        {
                            package.DeletePart(uri);
                        }

                        //Create the part
                        PackagePart packagePart = package.CreatePart(uri, String.Empty, CompressionOption.Normal);

                        //Copy the file contents over into the container
                        using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                        {
                            using (Stream dest = packagePart.GetStream())
                            {
                                // fileStream is a FileStream, so overload resolution picks the
                                // FileStream overload of CopyStream with its size-limited buffer.
                                CopyStream(fileStream, dest);
                            }
                        }
                    }

                    // The package writes its parts and directory into the memory stream only when
                    // flushed, so it is flushed before the stream is copied out.
                    package.Flush();

                    // FileMode.Create replaces any existing zip at the target path, which is how
                    // the overwrite confirmed in btnExport_Click takes effect.
                    using (FileStream fileStream = new FileStream(zipFilename, FileMode.Create, FileAccess.Write))
                    {
                        // Copying reads from the current position, so the memory stream is rewound
                        // to copy the whole package; as a MemoryStream it selects the Stream
                        // overload of CopyStream.
                        packageStream.Position = 0;
                        CopyStream(packageStream, fileStream);

                    }

                }
            }
        } //AddFilesToZip

        /// <summary>
        /// Copies in fixed 4096-byte chunks (0x1000) until Read returns 0, writing only the bytes
        /// actually read, e.g. 10000 bytes go as 4096, 4096 and 1808.
        /// </summary>
        private static void CopyStream(Stream source, Stream target)
        {
            const int bufSize = 0x1000;
            byte[] buf = new byte[bufSize];
            int bytesRead = 0;
            while ((bytesRead = source.Read(buf, 0, bufSize)) > 0)
                target.Write(buf, 0, bytesRead);
        }

        /// <summary>
        /// Adds or replaces one file in a zip on disk, opening it in place with OpenOrCreate so
        /// existing parts are kept; a part with the same file name is deleted and recreated.
        /// </summary>
        private static void AddFileToZip(string zipFilename, string fileToAdd)
        {
            using (Package package = Package.Open(zipFilename, FileMode.OpenOrCreate))
            {
                string destFilename = ".\\" + Path.GetFileName(fileToAdd);
                Uri uri = PackUriHelper.CreatePartUri(new Uri(destFilename, UriKind.Relative));
                if (package.PartExists(uri))
                {
                    package.DeletePart(uri);
                }

                PackagePart part = package.CreatePart(uri, "", CompressionOption.Normal);

                using (FileStream fileStream = new FileStream(fileToAdd, FileMode.Open, FileAccess.Read))
                {
                    using (Stream dest = part.GetStream())
                    {
                        CopyStream(fileStream, dest);
                    }
                }
            }
        }

        private static void CopyStream(FileStream inputStream, Stream outputStream)
        {
            // The buffer is the file length capped at BUFFER_SIZE: a 1000-byte file gets a
            // 1000-byte buffer read once, a 10000-byte file a 4096-byte one. An empty file gives a
            // zero-length buffer, the first Read returns 0 and nothing is written.
            long bufferSize = inputStream.Length < BUFFER_SIZE ? inputStream.Length : BUFFER_SIZE;
            byte[] buffer = new byte[bufferSize];
            int bytesRead = 0;
            long bytesWritten = 0;
            while ((bytesRead = inputStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                outputStream.Write(buffer, 0, bytesRead);
                bytesWritten += bufferSize;
            }
        }
    }
}
