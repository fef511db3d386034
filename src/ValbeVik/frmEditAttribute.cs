/*
 * Edits the stored attributes of drawings imported from the older register, whose attribute
 * names vary from drawing to drawing: each attribute of FormData is a row of name and value. The
 * caller sets FormData and DrawingName (empty for several drawings) before showing the form and
 * reads FormData after OK; a value shown as GblVal.VARIES and left so is not saved by the caller.
 */
using System;
using System.Windows.Forms;
using iutility;

namespace ValbeVik
{
    public partial class frmEditAttribute : Form
    {
        public frmEditAttribute()
        {
            InitializeComponent();
        }

        public DataMap FormData { get; set; }

        public string DrawingName { get; set; }

        private void frmEditAttribute_Load(object sender, EventArgs e)
        {
            this.Text = DrawingName == string.Empty ? "Redigera attribut – Flera dokument" : "Redigera attribut - " + DrawingName;
            attributes.Rows.Clear();
            if (FormData == null) return;
            foreach (string key in FormData.GetKeys())
            {
                attributes.Rows.Add(key, FormData.GetStrParam(key));
            }
        }

        /// <summary>
        /// FormData becomes the names and values as edited.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            attributes.EndEdit();
            DataMap map = new DataMap();
            foreach (DataGridViewRow row in attributes.Rows)
            {
                if (!row.IsNewRow)
                    map.SetParam(Convert.ToString(row.Cells[0].Value), Convert.ToString(row.Cells[1].Value));
            }
            FormData = map;
        }
    }
}
