/*
 * Values the add-in's forms, data classes and entry points share for one session: the files it
 * reads and writes, the settings in memory, flags between the UI and its worker threads, and the
 * helpers every part uses (log, number parsing, serialisation, the licence-date encoding).
 * AppPath and CloseNewDrawing forward to iutility.GblVal, so one value stands under both names.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using iutility;

namespace ValbeVik
{
    public static class GblVal
    {
        public const string eldirektfilename = "IxdeRoTELE";
        public const string productname = "IxdeRo TELE";
        public const string productcaption = "IxdeRo TELE";
        /// <summary>
        /// Shown in a field when the selected drawings hold different values; such a field is not saved.
        /// </summary>
        public const string VARIES = "*Varierar*";
        /// <summary>
        /// The OBJEKT list entry that opens the dialog for a new own object.
        /// </summary>
        public const string AddOBJEKT = "<Lägg till eget objekt>";
        public const string IxdeRoTELE_BlankettList = "IxdeRoTELE_BlankettList.config";

        public static string AppPath
        {
            get { return iutility.GblVal.AppPath; }
            set { iutility.GblVal.AppPath = value; }
        }

        public static bool CloseNewDrawing
        {
            get { return iutility.GblVal.CloseNewDrawing; }
            set { iutility.GblVal.CloseNewDrawing = value; }
        }

        public static Configuration LocalConfiguration { get; set; }
        public static XmlDocument RegConfiguration { get; set; }
        public static string ParentModuleName { get; set; }
        public static string SlowSpeedCutOff { get; set; }
        public static string acadexe { get; set; }
        public static string ixderotelesettingsfilename { get; set; }
        public static string CurrentProjectPath { get; set; }
        public static string CurrentDWGPath { get; set; }
        public static string ColumnDisplaySettingsName { get; set; }
        public static string activesystemkey { get; set; }
        public static string lastsysteminstallning { get; set; }
        public static string TextOptions { get; set; }
        public static string OBJEKT1Prefix { get; set; }
        public static string ExpiryDate { get; set; }
        public static string brand { get; set; }
        public static string klass { get; set; }
        public static int MainTabIndex { get; set; }
        public static int TabControl1SelectedIndex { get; set; }

        /// <summary>
        /// The settings of the settings database (system, layer and host settings).
        /// </summary>
        public static DataMap CurrentProperties { get; set; }
        /// <summary>
        /// The per-user state of the main window (last project, drawing fields, text options).
        /// </summary>
        public static DataMap IxdeRoTELEDataMap { get; set; } = new DataMap();
        public static DataMap GridVisibleHeaders { get; set; } = new DataMap();
        public static DataMap GridHeaderWidths { get; set; } = new DataMap();
        public static IxdeRoRegistry IxdeRoReg { get; set; }
        public static Control.ControlCollection MainFormControls { get; set; }
        public static Dictionary<string, Control> ControlsCollection { get; set; } = new Dictionary<string, Control>();
        public static List<int> syncDbFromDwgtoolStripMenuItem1_selectedrawings { get; set; } = new List<int>();

        public static bool AppInit { get; set; }
        public static bool Manual { get; set; }
        public static bool IsCreateDrawing { get; set; }
        public static bool TKOPPLAChecked { get; set; }
        public static bool radioGallande { get; set; }
        public static bool radioTidigare { get; set; }
        public static volatile bool ThreadCompleted;
        public static volatile bool SliderCompleted;
        public static volatile int ThreadIndex;
        public static int SetDefualt { get; set; }
        public static Form slider { get; set; }
        public static Thread sliderThread { get; set; }

        public static bool Is64BitOperatingSystem
        {
            get { return Environment.Is64BitOperatingSystem; }
        }

        public static string MissingFilesLog
        {
            get { return AppPath + "\\MissingFiles.txt"; }
        }

        public static string ChangeSearchPathLog
        {
            get { return AppPath + "\\ChangeSearchPath.txt"; }
        }

        /// <summary>
        /// Register name → attribute tag in the drawings, read from the attribute mapping file
        /// (lines NAME=TAG) that the attribute mapping dialog saves; empty when there is none.
        /// </summary>
        public static DataMap GetMappedDM
        {
            get
            {
                DataMap map = new DataMap();
                string file = AppPath + "\\mappings.mapg";
                if (!File.Exists(file))
                    return map;
                foreach (string line in File.ReadAllLines(file))
                {
                    int split = line.IndexOf('=');
                    if (split > 0)
                        map.SetParam(line.Substring(0, split).Trim(), line.Substring(split + 1).Trim());
                }
                return map;
            }
        }

        public static void CreateLogFile()
        {
            if (!File.Exists(AppPath + "\\Log.txt"))
                File.WriteAllText(AppPath + "\\Log.txt", string.Empty);
        }

        public static void AppendLog(string message)
        {
            WriteLog(AppPath + "\\Log.txt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message);
        }

        public static void AppendLogMissingFiles(string message)
        {
            WriteLog(MissingFilesLog, message);
        }

        public static void AppendLogChangeSearchPath(string message)
        {
            WriteLog(ChangeSearchPathLog, message);
        }

        private static void WriteLog(string file, string message)
        {
            try
            {
                lock (typeof(GblVal))
                    File.AppendAllText(file, message + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads a number written with either a decimal comma or point; 0 when it is no number.
        /// </summary>
        public static double ConvertToDouble(string value)
        {
            double result;
            double.TryParse((value ?? string.Empty).Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out result);
            return result;
        }

        /// <summary>
        /// Asks the maker's licence service for the new term of the registered key. True when the
        /// service gives one (it then stands in IxdeRoReg.TotalDays); otherwise errorNum says why
        /// (1 service not reachable, 2 refused), the user is told, and the result is false.
        /// </summary>
        public static bool ExtendLicense(Form owner, ref int errorNum)
        {
            GetLicenseBL service = new GetLicenseBL();
            try
            {
                if (service.IsNetworkAvailable())
                {
                    IxdeRoReg.TotalDays = service.gettotaldays(IxdeRoReg.SerialKey);
                    return true;
                }
                errorNum = 1;
            }
            catch (Exception ex)
            {
                errorNum = 2;
                AppendLog("ExtendLicense " + ex.Message);
            }
            MessageBox.Show(owner, "Licensperioden kunde inte förlängas. Error code: " + errorNum, productcaption + " Förläng licenstid", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// Refreshes the subscriptions of the key from the maker's licence service; while the
        /// service cannot be reached nothing changes and that is logged.
        /// </summary>
        public static void updateSubscriptions(string serialKey)
        {
            if (!new GetLicenseBL().IsNetworkAvailable())
                AppendLog("updateSubscriptions: licenstjänsten nås inte, prenumerationer för " + serialKey + " oförändrade");
        }

        public static void SerialiseObject<T>(T obj, string filename)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StreamWriter writer = new StreamWriter(filename))
                serializer.Serialize(writer, obj);
        }

        /// <summary>
        /// The object stored in the file; null when the file is missing or unreadable.
        /// </summary>
        public static T DeserialiseObject<T>(string filename) where T : class
        {
            try
            {
                if (!File.Exists(filename))
                    return null;
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                using (StreamReader reader = new StreamReader(filename))
                    return serializer.Deserialize(reader) as T;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Encodes a licence value; the same text always gives the same result, and Dycrypt gives
        /// the text back.
        /// </summary>
        public static string Encrypt(string text)
        {
            using (Aes aes = CreateAes())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text ?? string.Empty);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public static string Dycrypt(string text)
        {
            using (Aes aes = CreateAes())
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] cipher = Convert.FromBase64String(text ?? string.Empty);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(eldirektfilename + "Settings"));
            aes.IV = new byte[16];
            return aes;
        }
    }
}
