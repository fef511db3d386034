/*
 * Declares the state and the control references of the add-in's main form, plus static access to
 * one shared instance of that form. The constructor runs InitializeComponent first and only then
 * stores itself as the shared instance, and only when none is stored yet, so the first frmMain
 * ever built becomes the one getInstance hands out. getInstance builds a form on first demand and
 * returns the stored one afterwards. Two small handlers act directly on the event sender or on the
 * drawing grid.
 */
using iutility;


using IxdeRoTELEFormatizze;





using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;

using System.Data.SQLite;
using System.Data.Common;

using Color = System.Drawing.Color;
using System.Management;
using LTCForm;

namespace ValbeVik
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the shared form. Only the first constructor call sets it, whether that call came
        /// through getInstance or a direct new. Nothing here resets it, so later instances never
        /// replace it.
        /// </summary>
        private static frmMain _view;
        private System.Windows.Forms.Button Buttontorestore;
        /// <summary>
        /// Both flags start false, the default for bool fields, and keep that value until some code
        /// assigns them.
        /// </summary>
        private bool formloaded;
        private bool boolCallClickMon;




        /// <summary>
        /// Receives mouse-down events, with the button and position in e. The body takes no action,
        /// so a press on the grid leaves only the grid's own default mouse handling.
        /// </summary>
        private void MyDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
        }
  
        
        /// <summary>
        /// Reads the current selection of DrawingList, the grid declared public below.
        /// </summary>
        private void DeleteRow_Click(object sender, EventArgs e)
        {
           // GetFirstRow with the Selected state scans from index 0 and returns the lowest
           // selected row index, or -1 when nothing is selected. With rows 2 and 5 selected,
           // firstselected is 2. Any use of firstselected must treat -1 as no selection before
           // indexing Rows, or Rows[-1] throws ArgumentOutOfRangeException.
           int firstselected= DrawingList.Rows.GetFirstRow(DataGridViewElementStates.Selected);
      

        }
        
        
        private string checkingcolumnstring;
       
        /// <summary>
        /// Null until assigned, like the other reference fields without an initializer. Reads must
        /// therefore come after whatever code fills it.
        /// </summary>
        private BLANKETTYPS XmlData;
        /// <summary>
        /// A plain string that is separate from the lblDokumentbeteckningnew text box declared
        /// below. Writing one does not change the other, so keeping them in step is up to the code
        /// that sets them.
        /// </summary>
        private string lblDokumentbeteckningnewForObjekt;
        private string vvsklass;
        private string lastklass;
        /// <summary>
        /// Starts at 0 by default, which is also the index of a first tab page. An unassigned value
        /// therefore cannot be told apart from a real first tab.
        /// </summary>
        private int previoustabindex;
        /// <summary>
        /// dataloaded starts null, while savedata is created here empty. savedata can take entries
        /// at once, but dataloaded must be assigned first. For either table, Add with a key already
        /// present throws ArgumentException, while the indexer setter replaces the value.
        /// </summary>
        private Hashtable dataloaded;
        private Hashtable savedata = new Hashtable();
        private PropertiesBL DataList;
        iutility.DataMap data;
        FilterColumn oldselectectcolumn;
        string cSearchPattern;
        private string activesystemkey;
        /// <summary>
        /// Null until assigned. Adding to it before a list is created throws
        /// NullReferenceException.
        /// </summary>
        private List<TabPage> klasstabs;

        /// <summary>
        /// Private auto-properties that start false. They are read and written like the plain bool
        /// fields below, only through accessors.
        /// </summary>
        private bool AutoClickMonterFschema { get; set; }
        private bool EnableSaveAs { get; set; }
        /// <summary>
        /// Set to false explicitly, which matches the default for bool fields, so these
        /// initializers do not change starting behaviour.
        /// </summary>
        private bool ControlKey = false;
        private bool ShiftKey = false;
        private bool manual = false;

        /// <summary>
        /// Container for components that need disposing. It is null until assigned, so code that
        /// disposes it has to check for null before calling Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// The control fields use three access levels. Internal ones can be reached from any code
        /// in this assembly. Public ones, such as DrawingList, the scale factor boxes and the text
        /// style boxes, can also be reached from other assemblies through the shared instance.
        /// Private ones are reachable only inside frmMain. Narrowing an internal or public field
        /// breaks any caller that uses it from outside the class.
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
        internal System.Windows.Forms.TextBox txtOmrade;
        internal System.Windows.Forms.TextBox txtRegion;
        internal System.Windows.Forms.TabControl TabControl1;
        internal System.Windows.Forms.TabPage TabPage1;
        internal System.Windows.Forms.GroupBox GroupBox12;
        internal System.Windows.Forms.Button btnsynkdatafromdrawing;
        internal System.Windows.Forms.Button btnSynkdatafromdatabase;
        internal System.Windows.Forms.GroupBox projectdata;
        internal System.Windows.Forms.TextBox RIT;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.TextBox PROJNR;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.TextBox DATUM;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.TextBox FOR4;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.TextBox FOR3;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.TextBox FOR2;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.TextBox FOR1;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.GroupBox GroupBox8;
        internal System.Windows.Forms.Button btnBrowse;
        internal System.Windows.Forms.TextBox PROJECT_PATH;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.Button btnOpen;
        internal System.Windows.Forms.TextBox PROJECT_NAME;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TabPage TabPage2;
        internal System.Windows.Forms.GroupBox drawingdata;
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
        internal System.Windows.Forms.GroupBox GroupBox10;
        internal System.Windows.Forms.TextBox Lopnummer;
        internal System.Windows.Forms.Label Label23;
        internal System.Windows.Forms.Button btnCreateDWDAs;
        internal System.Windows.Forms.Button btnCreateDWG;
        internal System.Windows.Forms.Label lblDokumentbeteckning;
        internal System.Windows.Forms.Label lblOBJEKT;
        internal System.Windows.Forms.Label lblDokumentklassifiseringskod;
        internal System.Windows.Forms.Label Label33;
        internal System.Windows.Forms.ComboBox Dokumentklassifiseringskod;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.ComboBox OBJEKT;
        internal System.Windows.Forms.ComboBox BLANKETTYPList;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.TabPage TabPage3;
        internal System.Windows.Forms.GroupBox textoptions;
        internal System.Windows.Forms.Label Label41;
        internal System.Windows.Forms.CheckBox chkOmrade;
        internal System.Windows.Forms.Label Label42;
        internal System.Windows.Forms.CheckBox chkRegion;
        internal System.Windows.Forms.Label Label40;
        internal System.Windows.Forms.TextBox txtNation;
        internal System.Windows.Forms.CheckBox chkNation;
        internal System.Windows.Forms.Label Label39;
        internal System.Windows.Forms.TabPage TabPage5;
        internal System.Windows.Forms.TabPage TabPage6;
        internal System.Windows.Forms.TabPage TabPage7;
        internal System.Windows.Forms.PictureBox PictureBox1;
        internal System.Windows.Forms.Button btnHelp;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnApply;
        internal System.Windows.Forms.ComboBox ASPEKT;
        internal System.Windows.Forms.Label label34;
        /// <summary>
        /// Public, so code holding the shared form can read and change the grid's rows directly.
        /// DeleteRow_Click reads its selection through Rows.GetFirstRow.
        /// </summary>
        public System.Windows.Forms.DataGridView DrawingList;
        internal System.Windows.Forms.Button btnMainToolBar;
        private System.Windows.Forms.GroupBox standards;
        private System.Windows.Forms.RadioButton radioTidigare;
        private System.Windows.Forms.RadioButton radioGallande;
        private System.Windows.Forms.RichTextBox richTextBox1;
        internal System.Windows.Forms.Label lblASPEKT;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewDetailsToolStripMenuItem;
        public System.Windows.Forms.GroupBox groupnummer;
        /// <summary>
        /// Public like the scale factor and text style fields below, so these values can be read
        /// straight off the shared form from other assemblies.
        /// </summary>
        public System.Windows.Forms.TextBox TLENDNINGNUMMER;
        private System.Windows.Forms.Label label36;
        public System.Windows.Forms.GroupBox grouptext;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox TTEXTSTYLE;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox TTEXTHOJD;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button btnBrand;
        private System.Windows.Forms.Button btnSakerhet;
        private System.Windows.Forms.Button btnData;
        private System.Windows.Forms.Button btnTele;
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
        internal System.Windows.Forms.TextBox DOKBET1;
        internal System.Windows.Forms.Label label18;
        internal System.Windows.Forms.TextBox OBJEKT2;
        internal System.Windows.Forms.Label label37;
        internal System.Windows.Forms.TextBox OBJEKT1;
        internal System.Windows.Forms.Label label38;
        internal System.Windows.Forms.TextBox BLANKETTYP;
        internal System.Windows.Forms.Label label43;
        private System.Windows.Forms.ToolStripMenuItem viewDetailsAllRowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem syncFromDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsDwgToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.Button btnResetLayerSettings;
        private System.Windows.Forms.Button btnSaveLayerSettings;
        private System.Windows.Forms.Button btnImportLayerSettings;
        private System.Windows.Forms.GroupBox attributes;
        private System.Windows.Forms.RadioButton avstang;
        private System.Windows.Forms.RadioButton dialogruta;
        private System.Windows.Forms.RadioButton kommandorad;
        public System.Windows.Forms.GroupBox groupscf;
        public System.Windows.Forms.TextBox TLTSCALEFACTOR;
        public System.Windows.Forms.TextBox TSCALEFACTOR;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Button btnClearProject;
        private System.Windows.Forms.ToolStripMenuItem editSelectedDrawingsDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameSelectedDrawingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem syncDbFromDwgtoolStripMenuItem1;
        internal System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.CheckBox chkFridokumentbeteckning;
        private System.Windows.Forms.TextBox lblDokumentbeteckningnew;
        private System.Windows.Forms.GroupBox SYMBOLTYPE;
        private System.Windows.Forms.RadioButton radioSwelamGamla;
        private System.Windows.Forms.RadioButton radioSwelamNYA;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem missingFilesToolStripMenuItem;
        private System.Windows.Forms.ComboBox filtercolumnlist;
        private System.Windows.Forms.TextBox filtervalue;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkFilter;
        private System.Windows.Forms.CheckBox chkRegex;
        private System.Windows.Forms.Button btnMon;
        private System.Windows.Forms.Button btnFor;
        private System.Windows.Forms.ToolStripMenuItem changeSearchPathToolStripMenuItem;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label49;
        internal System.Windows.Forms.TextBox txtForts;
        internal System.Windows.Forms.TextBox txtSida;
        private System.Windows.Forms.Label label52;
        private AcColorComboBox TCOLTXTL;
        private AcColorComboBox TCOLTXT;
        private TELEText teleText1;
        private System.Windows.Forms.ToolStripMenuItem toolexportactivecolumns;
        private System.Windows.Forms.ToolStripMenuItem saveColumnDisplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreColumnDisplayToolStripMenuItem;
        private System.Windows.Forms.CheckBox Kopplasidamedfilnamn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.GroupBox logodata;
        private System.Windows.Forms.CheckBox chklogga;
        internal System.Windows.Forms.Button BrowseLogo;
        internal System.Windows.Forms.TextBox LogoFileName;
        internal System.Windows.Forms.Label label53;
        private System.Windows.Forms.ToolStripMenuItem raderaVisningslageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem skapaProvningsprotoollToolStripMenuItem;
        private System.Windows.Forms.TextBox txtPROVP;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label54;
        internal System.Windows.Forms.TextBox DOKBET2;
        internal System.Windows.Forms.Label Label5;
        private System.Windows.Forms.ToolStripMenuItem removeFromListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kontrolleradbMenuItem;
        internal System.Windows.Forms.TextBox RevDate;
        internal System.Windows.Forms.Label label56;
        /// <summary>
        /// The system settings tab pages and their SystemSettings fields are declared in two runs.
        /// The numbers in the names do not follow declaration order: systemSettings6 with tabPage4
        /// comes after systemSettings10. Match fields by name, not by position.
        /// </summary>
        private System.Windows.Forms.TabControl klasstabControl;
        private System.Windows.Forms.TabPage tabPage14;
        private Monter monter1;
        private FSchema fSchema1;
        private LData lData1;
        private Brand brand1;
        private Tele tele1;
        private Sakerhet sakerhet1;
        private System.Windows.Forms.TabPage tabPage15;
        private SystemSettings systemSettings1;
        private System.Windows.Forms.TabPage tabPage16;
        private SystemSettings systemSettings2;
        private System.Windows.Forms.TabPage tabPage17;
        private SystemSettings systemSettings3;
        private System.Windows.Forms.TabPage tabPage18;
        private SystemSettings systemSettings4;
        private System.Windows.Forms.TabPage tabPage19;
        private SystemSettings systemSettings5;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        public System.Windows.Forms.Label lblSFQuestion;
        public System.Windows.Forms.Label lblLTSQuestion;
        /// <summary>
        /// Public combo boxes declared next to the public TSCALEFACTOR and TLTSCALEFACTOR text
        /// boxes. They are different control types, so text boxes and combo boxes are read and set
        /// through separate fields.
        /// </summary>
        public System.Windows.Forms.ComboBox TSCALEFACTOROLD;
        public System.Windows.Forms.ComboBox TLTSCALEFACTOROLD;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage11;
        private SystemSettings systemSettings7;
        private SystemSettings systemSettings8;
        private SystemSettings systemSettings9;
        private SystemSettings systemSettings10;
        private System.Windows.Forms.TabPage tabPage4;
        private SystemSettings systemSettings6;
        private System.Windows.Forms.GroupBox groupkoppla;
        public System.Windows.Forms.CheckBox TKOPPLA;
        private System.Windows.Forms.Label label57;

        
        /// <summary>
        /// Forces the sender's TabStop back to true whenever it changes. When one radio button in a
        /// group becomes checked, Windows Forms clears TabStop on the others, so without this only
        /// the checked option would be reachable with the Tab key. Setting true from false raises
        /// this event once more, but that second call finds the value already true and raises
        /// nothing, so there is no loop. The cast throws InvalidCastException if the handler is
        /// attached to a control that is not a RadioButton.
        /// </summary>
        private void TabStopChanged(object sender, EventArgs e)
        {
            ((RadioButton)sender).TabStop = true;
        }

        /// <summary>
        /// Builds the form and registers it as the shared instance when none is registered yet. A
        /// second frmMain created with new still works as an ordinary form, but getInstance keeps
        /// returning the first one.
        /// </summary>
        public frmMain()
        {
            // Runs before the instance is published. By the time getInstance can return this form,
            // the constructor's initialization has finished.
            this.InitializeComponent();
            // Only the first constructed form is stored. This check keeps any later form from
            // overwriting it.
            if (_view == null)
                _view = this;
           
        }

        /// <summary>
        /// Returns the shared form and creates it on the first call. Creation goes through the
        /// constructor, which both initializes and stores the form, so the assignment below repeats
        /// what the constructor already did. On the first call, _view is null, new frmMain runs,
        /// and its constructor sets _view to itself; that object is returned. Every later call
        /// skips construction and returns the same object.
        /// </summary>
        public static frmMain getInstance()
        {
            // The check and the construction are not guarded by a lock. The single-instance rule
            // therefore relies on getInstance being called from one thread, normally the UI thread
            // that owns Windows Forms controls.
            if (_view == null)
                _view = new frmMain();
            // Never null here, since the branch above either kept the stored form or created and
            // stored a new one.
            return _view;
        }
    }
}
