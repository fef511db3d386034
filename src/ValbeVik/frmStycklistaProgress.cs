/*
 * Progress window for a test protocol made from a parts list: once on screen it records the new
 * protocol drawing (newdwgfileinfo) with its data (dwgdata) in the project database, fills its
 * bar and closes itself. The caller keeps GblVal.IsCreateDrawing raised meanwhile, so the record
 * gets its creation date.
 */
using System;
using System.IO;
using System.Windows.Forms;
using iutility;

namespace ValbeVik
{
    public partial class frmStycklistaProgress : Form
    {
        public DataMap dwgdata;
        public FileInfo newdwgfileinfo;

        public frmStycklistaProgress()
        {
            InitializeComponent();
        }

        private void frmStycklistaProgress_Shown(object sender, EventArgs e)
        {
            try
            {
                DataAccess.updateDrawingData(dwgdata, newdwgfileinfo.FullName);
                progressBar1.Value = progressBar1.Maximum;
            }
            catch (Exception ex)
            {
                GblVal.AppendLog("Error: frmStycklistaProgress " + newdwgfileinfo.FullName + " " + ex.Message + " " + ex.StackTrace);
                MessageBox.Show("Fel vid registrering av " + newdwgfileinfo.Name + " " + ex.Message, GblVal.productcaption);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
