/*
 * Runs the system settings page of the main form and records where the user left it. The six
 * system buttons choose the panel that the first page of klasstabControl shows: the mounting plan,
 * the connection diagram, or the layer names of Tele, Data, Säkerhet or Brand. The four chapter
 * buttons also choose whose ten systems the other ten pages show. A page is filled from the
 * chapter's entry in savedata, and SaveValues writes each edit back there, where OK and Apply
 * read it. saveselectedtab keeps the open tab, the active button and the name of the system
 * setting where the next load reads them. The file also fills the form-type list of the create tab
 * and shows or hides the drawing list's context-menu items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using iutility;

namespace ValbeVik
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        private void btnMon_Click(object sender, EventArgs e)
        {
            ShowSystem(btnMon, monter1, null);
        }

        private void btnFor_Click(object sender, EventArgs e)
        {
            ShowSystem(btnFor, fSchema1, null);
        }

        private void btnTele_Click(object sender, EventArgs e)
        {
            ShowSystem(btnTele, tele1, "Tele 641");
        }

        private void btnData_Click(object sender, EventArgs e)
        {
            ShowSystem(btnData, lData1, "Data 643");
        }

        private void btnSakerhet_Click(object sender, EventArgs e)
        {
            ShowSystem(btnSakerhet, sakerhet1, "Säkerhet 644");
        }

        private void btnBrand_Click(object sender, EventArgs e)
        {
            ShowSystem(btnBrand, brand1, "Brand 646");
        }

        /// <summary>
        /// The six panels that share the first page of klasstabControl.
        /// </summary>
        private UserControl[] SystemPanels
        {
            get { return new UserControl[] { monter1, fSchema1, tele1, lData1, sakerhet1, brand1 }; }
        }

        /// <summary>
        /// Shows the panel alone on the first page and remembers the button as the active system.
        /// A chapter, named as savedata names its systems without the page ("Tele 641"), also
        /// fills the ten system pages. Without one the pages keep the last chapter, and the first
        /// page is opened so that the panel is seen.
        /// </summary>
        private void ShowSystem(Button button, UserControl panel, string chapter)
        {
            activesystemkey = button.Name;
            foreach (UserControl p in SystemPanels)
                p.Visible = p == panel;
            if (chapter == null)
            {
                klasstabControl.SelectedIndex = 0;
            }
            else
            {
                vvsklass = chapter;
                klasstabControl_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Fills the ten system pages from savedata for the current chapter, Tele until a chapter
        /// button is pressed, and names each page after its system. A key in savedata carries the
        /// chapter number and the page (TSysName6432 is TSysName on page 2 of Data 643), a control
        /// only the plain name. The controls of the six panels, and those of the pages under the
        /// chapter's keys, are registered in GblVal.ControlsCollection, where OK and Apply look up
        /// a control's Tag to check its value. manual stays set while the pages are filled, so
        /// SaveValues does not write half filled pages back.
        /// </summary>
        private void klasstabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (vvsklass == null)
                vvsklass = "Tele 641";
            bool filling = manual;
            manual = true;
            foreach (UserControl panel in SystemPanels)
                foreach (Control c in panel.Controls[0].Controls)
                    GblVal.ControlsCollection[c.Name] = c;
            for (int page = 1; page < klasstabControl.TabPages.Count; page++)
            {
                DataMap system = savedata[vvsklass + page] as DataMap;
                if (system == null)
                    continue;
                string id = vvsklass.Split(' ')[1] + page;
                DataMap values = new DataMap();
                foreach (string key in system.Keys)
                    values.SetParam(key.Substring(0, key.Length - id.Length), system[key]);
                DataConverter.DataMapToCtls(values, klasstabControl.TabPages[page].Controls);
                foreach (Control c in klasstabControl.TabPages[page].Controls[0].Controls[0].Controls)
                    GblVal.ControlsCollection[c.Name + id] = c;
                klasstabControl.TabPages[page].Text = system.GetStrParam("TSysName" + id);
            }
            manual = filling;
        }

        /// <summary>
        /// Writes the values shown on a system page back into the current chapter's entry in
        /// savedata, under the keys with the chapter number and page. The first page, which holds
        /// the panels, has no entry.
        /// </summary>
        private void SaveValues(int page)
        {
            DataMap system = savedata[vvsklass + page] as DataMap;
            if (manual || system == null)
                return;
            string id = vvsklass.Split(' ')[1] + page;
            DataMap values = DataConverter.CtlsToDataMap(klasstabControl.TabPages[page].Controls);
            foreach (string key in system.Keys)
                system[key] = values.GetStrParam(key.Substring(0, key.Length - id.Length));
        }

        /// <summary>
        /// Keeps the open tab and the active system button where the load reads them: in GblVal
        /// for the next opening in this session and in CurrentProperties, which OK saves, for the
        /// next session, together with the name of the system setting in use.
        /// </summary>
        private void saveselectedtab()
        {
            GblVal.TabControl1SelectedIndex = TabControl1.SelectedIndex;
            GblVal.activesystemkey = activesystemkey;
            GblVal.CurrentProperties.SetParam("TabControl1SelectedIndex", TabControl1.SelectedIndex.ToString());
            GblVal.CurrentProperties.SetParam("activesystemkey", activesystemkey);
            GblVal.CurrentProperties.SetParam("lastsysteminstallning", GblVal.lastsysteminstallning);
        }

        /// <summary>
        /// Opens the panel or system page that shows the setting named key and focuses its
        /// control. The system is read from the key: TM is the mounting plan, TF the connection
        /// diagram, otherwise the chapter number after the name (T_64120 and TSysName6412 belong to
        /// Tele 641). Pressing the system's button registers the controls under their keys again.
        /// </summary>
        private void SetFocus(string key)
        {
            string chapter = Regex.Match(key, "^T[A-Za-z_]*(64[1346])").Groups[1].Value;
            if (key.StartsWith("TM"))
                btnMon_Click(null, null);
            else if (key.StartsWith("TF"))
                btnFor_Click(null, null);
            else if (chapter == "641")
                btnTele_Click(null, null);
            else if (chapter == "643")
                btnData_Click(null, null);
            else if (chapter == "644")
                btnSakerhet_Click(null, null);
            else if (chapter == "646")
                btnBrand_Click(null, null);
            Control ctrl;
            if (GblVal.ControlsCollection.TryGetValue(key, out ctrl))
                SetFocus(ctrl);
        }

        /// <summary>
        /// Fills the form-type list of the create tab for the chosen standard: "Välj...", the form
        /// types of the list file that belong to that standard, and the entry that opens
        /// frmAddBlanket. The file is read again each time, since frmAddBlanket may just have added
        /// to it. A chosen form type stays chosen; the entry that opens the dialog is not chosen
        /// again, or the dialog would open once more.
        /// </summary>
        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            XmlData = GblVal.DeserialiseObject<BLANKETTYPS>(iutility.GblVal.AppPath + "\\" + GblVal.IxdeRoTELE_BlankettList) ?? XmlData;
            List<BLANKETTYP> list = new List<BLANKETTYP> { new BLANKETTYP { DisplayMember = "Välj..." } };
            if (XmlData != null && XmlData.BLANKETTYPList != null)
                list.AddRange(XmlData.BLANKETTYPList.Where(b => b.IsTidigare == radioTidigare.Checked));
            list.Add(new BLANKETTYP { DisplayMember = "Skapa / Lägg till egen Blankett", ValueMember = "Skapa / Lägg till egen Blankett" });
            int chosen = list.FindIndex(b => b.DisplayMember == BLANKETTYPList.Text);
            BLANKETTYPList.DisplayMember = "DisplayMember";
            BLANKETTYPList.ValueMember = "ValueMember";
            BLANKETTYPList.DataSource = list;
            if (chosen > 0 && chosen < list.Count - 1)
                BLANKETTYPList.SelectedIndex = chosen;
        }

        /// <summary>
        /// Shows or hides the items that act on the drawings of the list. The kontrolleradb item
        /// stays, so the setting can be changed with an empty list too.
        /// </summary>
        private void ShowContextMenuItems(bool show)
        {
            foreach (ToolStripItem item in contextMenuStrip1.Items)
                if (item != kontrolleradbMenuItem)
                    item.Visible = show;
        }
    }
}
