/*
 * Stand-in for the maker's separate attribute mapping module (XSLBuilder), opened by
 * VVSUIClass.ShowAttributeMapDialog. It pairs attribute tags of the drawings to import (SourceXML)
 * with the register's attribute names (TargetXML) and saves the pairs to MappingFileName, one
 * line NAME=TAG per pair (register name = drawing tag), the file ValbeVik.GblVal.GetMappedDM reads
 * when register drawings are imported. "Kopiera" hands the pairs to the CAD host through
 * GblVal.CopyAttributePointer, which copies the values of the source attributes to the target
 * attributes.
 * Both XML files list names as <attributes><attribute name="TAG"/>...</attributes>.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using iutility;

namespace XSLBuilder
{
    public static class GblVal
    {
        /// <summary>
        /// Copies attribute values: keys are source tags, values target tags.
        /// </summary>
        public delegate void CopyAttribute(DataMap tagMapping);
        public static CopyAttribute CopyAttributePointer;
    }

    /// <summary>
    /// Attribute mapping dialog: source tags, target names and the pairs made of them.
    /// </summary>
    public class XSLMapper : Form
    {
        public string SourceXML { get; set; }
        public string TargetXML { get; set; }
        public string MappingFileName { get; set; }

        private ListBox lstSource;
        private ListBox lstTarget;
        private ListBox lstPairs;
        private Button btnPair;
        private Button btnRemove;
        private Button btnSave;
        private Button btnCopy;
        private Button btnClose;
        /// <summary>
        /// Target name → source tag, in the order the pairs were made.
        /// </summary>
        private readonly DataMap pairs = new DataMap();

        public XSLMapper()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pairs made so far: target name → source tag.
        /// </summary>
        public DataMap Mapping
        {
            get
            {
                DataMap dm = new DataMap();
                dm.Append(pairs);
                return dm;
            }
        }

        /// <summary>
        /// Fills both lists from the XML files and the pairs from the mapping file, where present.
        /// </summary>
        public void LoadAttributes()
        {
            lstSource.Items.Clear();
            lstSource.Items.AddRange(ReadNames(SourceXML));
            lstTarget.Items.Clear();
            lstTarget.Items.AddRange(ReadNames(TargetXML));
            foreach (string key in pairs.Keys)
                pairs.Remove(key);
            if (File.Exists(MappingFileName))
            {
                foreach (string line in File.ReadAllLines(MappingFileName))
                {
                    int split = line.IndexOf('=');
                    if (split > 0)
                        pairs.SetParam(line.Substring(0, split).Trim(), line.Substring(split + 1).Trim());
                }
            }
            ShowPairs();
        }

        /// <summary>
        /// Pairs a source tag with a target name; a target has one source, so an earlier pair for
        /// the same target is replaced.
        /// </summary>
        public void AddPair(string sourceTag, string targetName)
        {
            pairs.SetParam(targetName, sourceTag);
            ShowPairs();
        }

        public void RemovePair(string targetName)
        {
            pairs.Remove(targetName);
            ShowPairs();
        }

        /// <summary>
        /// Writes the pairs to MappingFileName as lines NAME=TAG (target name = source tag).
        /// </summary>
        public void SaveMapping()
        {
            File.WriteAllLines(MappingFileName, pairs.Keys.Select(k => k + "=" + pairs.GetStrParam(k)).ToArray());
        }

        /// <summary>
        /// Hands the pairs to the CAD host as source tag → target tag.
        /// </summary>
        public void CopyAttributes()
        {
            DataMap tagMapping = new DataMap();
            foreach (string target in pairs.Keys)
                tagMapping.SetParam(pairs.GetStrParam(target), target);
            GblVal.CopyAttributePointer(tagMapping);
        }

        /// <summary>
        /// The name attributes of the attribute elements of an XML file; none when it is missing.
        /// </summary>
        private static string[] ReadNames(string xmlFile)
        {
            if (!File.Exists(xmlFile))
                return new string[0];
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlFile);
            return doc.SelectNodes("/attributes/attribute").Cast<XmlElement>()
                .Select(n => n.GetAttribute("name")).Where(n => n != string.Empty).ToArray();
        }

        private void ShowPairs()
        {
            lstPairs.Items.Clear();
            foreach (string target in pairs.Keys)
                lstPairs.Items.Add(pairs.GetStrParam(target) + " -> " + target);
        }

        private void XSLMapper_Load(object sender, EventArgs e)
        {
            try
            {
                LoadAttributes();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Attributfilerna kunde inte läsas: " + ex.Message, Text);
            }
        }

        private void btnPair_Click(object sender, EventArgs e)
        {
            if (lstSource.SelectedItem == null || lstTarget.SelectedItem == null)
            {
                MessageBox.Show("Välj ett källattribut och ett målattribut.", Text);
                return;
            }
            AddPair(lstSource.SelectedItem.ToString(), lstTarget.SelectedItem.ToString());
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstPairs.SelectedIndex >= 0)
                RemovePair(pairs.Keys[lstPairs.SelectedIndex]);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveMapping();
                MessageBox.Show("Mappningen är sparad i " + MappingFileName, Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Mappningen kunde inte sparas: " + ex.Message, Text);
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                CopyAttributes();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Attributen kunde inte kopieras: " + ex.Message, Text);
            }
        }

        private static ListBox NewList(string name, int x)
        {
            ListBox lst = new ListBox();
            lst.Location = new System.Drawing.Point(x, 30);
            lst.Name = name;
            lst.Size = new System.Drawing.Size(180, 264);
            return lst;
        }

        private static Label NewLabel(string text, int x)
        {
            Label lbl = new Label();
            lbl.Location = new System.Drawing.Point(x, 12);
            lbl.Size = new System.Drawing.Size(180, 16);
            lbl.Text = text;
            return lbl;
        }

        private static Button NewButton(string name, string text, int x, int y, EventHandler click)
        {
            Button btn = new Button();
            btn.Location = new System.Drawing.Point(x, y);
            btn.Name = name;
            btn.Size = new System.Drawing.Size(84, 23);
            btn.Text = text;
            btn.Click += click;
            return btn;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            lstSource = NewList("lstSource", 12);
            lstTarget = NewList("lstTarget", 198);
            lstPairs = NewList("lstPairs", 384);
            lstPairs.Width = 220;
            btnPair = NewButton("btnPair", "Koppla", 198, 302, btnPair_Click);
            btnRemove = NewButton("btnRemove", "Ta bort", 384, 302, btnRemove_Click);
            btnSave = NewButton("btnSave", "Spara", 340, 342, btnSave_Click);
            btnCopy = NewButton("btnCopy", "Kopiera", 430, 342, btnCopy_Click);
            btnClose = NewButton("btnClose", "Stäng", 520, 342, delegate { Close(); });
            btnClose.DialogResult = DialogResult.Cancel;

            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(616, 377);
            Controls.AddRange(new Control[] {
                NewLabel("Källattribut (ritning):", 12), lstSource,
                NewLabel("Målattribut (register):", 198), lstTarget,
                NewLabel("Kopplingar:", 384), lstPairs,
                btnPair, btnRemove, btnSave, btnCopy, btnClose });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "XSLMapper";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Attributmappning";
            Load += new EventHandler(XSLMapper_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
