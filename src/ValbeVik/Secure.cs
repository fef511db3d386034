/*
 * Decides at start-up whether the add-in may run, using dates and flags stored under an
 * HKEY_CURRENT_USER subkey whose path is held in globalPath. Dates are written as dd-MM-yyyy text
 * passed through GblVal.Encrypt; Registered, DaysLeft and Expired are stored as plain text. When
 * checkPassword passes, the days left run from the registration date over TotalDays plus 30.
 * Otherwise the first run stamps install and last-use dates, and later runs count trial days from
 * install. Every count also compares today with the last-use date and overwrites it, so a clock
 * set back yields "Error" and a blacklist mark. Each outcome is mirrored into GblVal.IxdeRoReg,
 * the registry and, for some flags, the "add" entries of the app's .config file, and may show a
 * dialog whose answer becomes the returned bool.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Globalization;
using SecureApp;

namespace ValbeVik
{
    /// <summary>
    /// Every method except GetPassword opens the subkey named by globalPath, and CreateSubKey also
    /// creates it when it is missing, so a first run meets an empty key rather than an exception.
    /// </summary>
    class Secure
    {
        /// <summary>
        /// Algorithm assigns this from its second argument. Callers of blackList,
        /// Display30DaysAlert or dayDifPutPresent_3year must set it first, because CreateSubKey
        /// throws on a null path.
        /// </summary>
        public string globalPath;

        /// <summary>
        /// Writes today as both the install date and the last-use date, so the next trial count
        /// starts at zero elapsed days and a zero gap since last use.
        /// </summary>
        private void firstTime()
        {
            RegistryKey key = Registry.CurrentUser;
            //CreateSubKey creates a new subkey or opens an existing subkey
            key = key.CreateSubKey(globalPath);
            DateTime saveTime = DateTime.Now;
            // The day counters read this exact pattern back with ParseExact, so writing another
            // format here would make them throw.
            string strSaveTime = saveTime.ToString("dd-MM-yyyy");
            key.SetValue("Install", GblVal.Encrypt(strSaveTime));
            key.SetValue("Use", GblVal.Encrypt(strSaveTime));

            // Keeps the in-memory record in step with the registry, so later reads of
            // IxdeRoReg.Install and Use see the same encrypted text.
            GblVal.IxdeRoReg.Install = GblVal.Encrypt(strSaveTime);
            GblVal.IxdeRoReg.Use = GblVal.Encrypt(strSaveTime);

            GblVal.AppendLog("calling firstTime");
        }
        /// <summary>
        /// Returns the sentinel "First" when no Install value exists, otherwise the decrypted
        /// install date. Algorithm only tests for the sentinel.
        /// </summary>
        private string checkfirstDate()
        {
            RegistryKey key = Registry.CurrentUser;
            key = key.CreateSubKey(globalPath);
            string install = (string)key.GetValue("Install");
            if (key.GetValue("Install") == null) return "First";
            return GblVal.Dycrypt(install);
     }
        /// <summary>
        /// Succeeds at once when the in-memory record already says Registered (any case of "true")
        /// and has a non-empty Password. Otherwise it passes the stored UserName and SerialKey,
        /// with pass, to BrandLicense.ValidateLicense.
        /// </summary>
        private bool checkPassword(string pass)
        {
            RegistryKey key = Registry.CurrentUser;
            key = key.CreateSubKey(globalPath);
            string userName = (string)key.GetValue("UserName");
            string serialKey = (string)key.GetValue("SerialKey");
            // Absent values become empty strings, so ValidateLicense never receives null for user
            // name or serial key.
            if (key.GetValue("UserName") == null)
            {
                userName = "";
            }
            if (key.GetValue("SerialKey") == null)
            {
                serialKey = "";
            }
            if (GblVal.IxdeRoReg != null && GblVal.IxdeRoReg.Registered != null && GblVal.IxdeRoReg.Registered.ToLower() == "true" && GblVal.IxdeRoReg.Password != null && GblVal.IxdeRoReg.Password != string.Empty)
            {
                return true;
            }
            else
            {
                BrandLicense BL = new BrandLicense();
                return BL.ValidateLicense(userName, serialKey, pass);
            }
        }

        /// <summary>
        /// Reads from the given path rather than globalPath and returns the Password value exactly
        /// as stored, without Dycrypt, or an empty string when it is absent.
        /// </summary>
        public string GetPassword(string regpath)
        {
            RegistryKey key = Registry.CurrentUser;
            key = key.CreateSubKey(regpath);
            string password = (string)key.GetValue("Password");
            if (password != null)
            {
                return password;
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Trial counter. day is the number of whole days since install and dayUse the number since
        /// the last recorded use. Example with 30 trial days: install on day 1, last use on day 10
        /// and today day 12 give day 11 and dayUse 2, so the result is "19". The result is either
        /// the days left as text, "Expired" or "Error".
        /// </summary>
        private string dayDifPutPresent()
        {
            DateTime saveTime = DateTime.Now;
            string presentTime = saveTime.ToString("dd-MM-yyyy");
            GblVal.AppendLog("string today = " + presentTime);
            // Formatting today and parsing it back drops the time of day, so both Subtract results
            // are whole days and the int cast loses nothing.
            DateTime endi = DateTime.ParseExact(presentTime, "dd-MM-yyyy", CultureInfo.InvariantCulture); // or whatever the format is)
            RegistryKey key = Registry.CurrentUser;
            key = key.CreateSubKey(globalPath);
            string install = (string)key.GetValue("Install");
            GblVal.AppendLog("string Install = " + install);
            // ParseExact throws FormatException when the decrypted Install text is not dd-MM-yyyy;
            // nothing in this method catches it.
            DateTime endRegistry = DateTime.ParseExact(GblVal.Dycrypt(install), "dd-MM-yyyy", CultureInfo.InvariantCulture); // or whatever the format is)
            TimeSpan result = endi.Subtract(endRegistry);
            int day = (int)result.TotalDays;

            string strUse = (string)key.GetValue("Use");
            GblVal.AppendLog("string Use = " + strUse);
            DateTime endRegistryUse =DateTime.ParseExact(GblVal.Dycrypt(strUse), "dd-MM-yyyy", CultureInfo.InvariantCulture); // or whatever the format is)
            TimeSpan resultUse = endi.Subtract(endRegistryUse);
            int dayUse = (int)resultUse.TotalDays;

            // Use is overwritten with today before the verdict is returned, even when that verdict
            // is "Error", so the next run measures from today's date.
            key.SetValue("Use", GblVal.Encrypt(presentTime));
            GblVal.IxdeRoReg.Use = GblVal.Encrypt(presentTime);
            strUse = (string)key.GetValue("Use");
            GblVal.AppendLog("after save use value in registry = " + strUse + ", value in sysfile = " + GblVal.IxdeRoReg.Use);

            // A missing trial length defaults to 30, and only the in-memory record receives the
            // default.
            if (GblVal.IxdeRoReg.TotalTrialDays == null || GblVal.IxdeRoReg.TotalTrialDays == string.Empty)
            {
                GblVal.IxdeRoReg.TotalTrialDays = "30";
            }
            int totalDays = Convert.ToInt32(GblVal.IxdeRoReg.TotalTrialDays);

            // A negative dayUse means today is earlier than the last recorded use; a negative day
            // means today is earlier than install. Both give "Error". With 30 days, day 30 returns
            // "0" and day 31 returns "Expired".
            if (dayUse >= 0)
            {
                if (day < 0) return "Error"; else if (day >= 0 && day <= totalDays) return Convert.ToString(totalDays - day); else return "Expired";
            }
            else return "Error";
        }

        /// <summary>
        /// Licence counter for the registered path. It follows the same steps as dayDifPutPresent,
        /// but counts from RegisteredDate and allows TotalDays plus 30 days. Example: with
        /// TotalDays 365 and a registration 100 days ago it returns "295"; day 395 returns "0" and
        /// day 396 "Expired".
        /// </summary>
        public string dayDifPutPresent_3year()
        {
            DateTime saveTime = DateTime.Now;
            string presentTime = saveTime.ToString("dd-MM-yyyy");
            GblVal.AppendLog("string today = " + presentTime);
            DateTime endi = DateTime.ParseExact(presentTime, "dd-MM-yyyy", CultureInfo.InvariantCulture); // or whatever the format is)
            RegistryKey key = Registry.CurrentUser;
            key = key.CreateSubKey(globalPath);
            // The registry is consulted only when the in-memory record lacks the value, so an
            // in-memory RegisteredDate takes precedence. The stored date is encrypted and is
            // decrypted on the next lines.
            if (GblVal.IxdeRoReg.RegisteredDate == null || GblVal.IxdeRoReg.RegisteredDate == string.Empty)
            {
                GblVal.IxdeRoReg.RegisteredDate = (string)key.GetValue("RegisteredDate");
            }
            string registered = GblVal.IxdeRoReg.RegisteredDate;
            GblVal.AppendLog("string registered = " + registered);
            DateTime endRegistry = DateTime.ParseExact(GblVal.Dycrypt(registered), "dd-MM-yyyy", CultureInfo.InvariantCulture); // or whatever the format is)
            TimeSpan result = endi.Subtract(endRegistry);
            int day = (int)result.TotalDays;

            string strUse = (string)key.GetValue("Use");
            GblVal.AppendLog("string Use = " + strUse);
            DateTime endRegistryUse = DateTime.ParseExact(GblVal.Dycrypt(strUse), "dd-MM-yyyy", CultureInfo.InvariantCulture); // or whatever the format is)
            TimeSpan resultUse = endi.Subtract(endRegistryUse);
            int dayUse = (int)resultUse.TotalDays;

            key.SetValue("Use", GblVal.Encrypt(presentTime));
            GblVal.IxdeRoReg.Use = GblVal.Encrypt(presentTime);
            strUse = (string)key.GetValue("Use");
            GblVal.AppendLog("after save use value in registry = " + strUse + ", value in sysfile = " + GblVal.IxdeRoReg.Use);

            if (GblVal.IxdeRoReg.TotalDays == null || GblVal.IxdeRoReg.TotalDays == string.Empty)
            {
                // Unlike the dates, TotalDays is read without Dycrypt, so it is stored as plain
                // digits.
                GblVal.IxdeRoReg.TotalDays = (string)key.GetValue("TotalDays");
            }
            // Convert.ToInt32 returns 0 for a null string, so when TotalDays is found nowhere the
            // window shrinks to the 30 extra days.
            int totalDays = Convert.ToInt32(GblVal.IxdeRoReg.TotalDays);

            if (dayUse >= 0)
            {
                // A negative day means the registration date lies after today, and a negative
                // dayUse means the clock went back; Algorithm treats either "Error" by
                // unregistering and blacklisting.
                if (day < 0) return "Error"; else if (day >= 0 && day <= (totalDays+30)) return Convert.ToString((totalDays + 30) - day); else return "Expired";
            }
            else return "Error";
        }

        /// <summary>
        /// Trial counter with a fixed 30 days. It reads and writes dates in the current culture's
        /// short date format through Convert.ToDateTime and leaves IxdeRoReg untouched.
        /// </summary>
        private string dayDifPutPresent_old()
        {
            DateTime saveTime = DateTime.Now;
            string presentTime = saveTime.ToShortDateString();
            DateTime endi = Convert.ToDateTime(presentTime);
            RegistryKey key = Registry.CurrentUser;
            key = key.CreateSubKey(globalPath);
            string install = (string)key.GetValue("Install");
            DateTime endRegistry = Convert.ToDateTime(GblVal.Dycrypt(install));
            TimeSpan result = endi.Subtract(endRegistry);
            int day = (int)result.TotalDays;

            string strUse = (string)key.GetValue("Use");
            DateTime endRegistryUse = Convert.ToDateTime(GblVal.Dycrypt(strUse));
            TimeSpan resultUse = endi.Subtract(endRegistryUse);
            int dayUse = (int)resultUse.TotalDays;
            key.SetValue("Use", GblVal.Encrypt(presentTime));

            if (dayUse >= 0)
            {
                if (day < 0) return "Error"; else if (day >= 0 && day <= 30) return Convert.ToString(30 - day); else return "Expired";
            }
            else return "Error";
        }

        /// <summary>
        /// Stores an encrypted Black value and sets the in-memory flag. After this, the
        /// unregistered path in Algorithm goes straight to the missing-licence dialog.
        /// </summary>
        public void blackList()
        {
            RegistryKey key = Registry.CurrentUser;
            key = key.CreateSubKey(globalPath);
            key.SetValue("Black", GblVal.Encrypt("True"));

            if (GblVal.IxdeRoReg != null) GblVal.IxdeRoReg.Black = "true";
       }

        private bool blackListCheck()
        {
            RegistryKey key = Registry.CurrentUser;
            key = key.CreateSubKey(globalPath);
            string str = (string)key.GetValue("Black");
            // Only the presence of Black decides; its content is never decrypted or compared.
            if (key.GetValue("Black") == null) return false;
            return true;
        }

        private bool exportedCheck()
        {
            RegistryKey key = Registry.CurrentUser;
            key = key.CreateSubKey(globalPath);
            string str = (string)key.GetValue("Exported");
            // Only presence matters here as well; nothing in this class writes Exported.
            if (key.GetValue("Exported") == null) return false;
            return true;
        }

        /// <summary>
        /// Limits the reminder dialogs to one per calendar day. It returns true and stores today's
        /// dd-MMM-yyyy date when the saved date differs or is absent, and false when it matches.
        /// Calling it has a side effect: a second call on the same day returns false.
        /// </summary>
        public bool Display30DaysAlert()
        {
            RegistryKey key = Registry.CurrentUser;
            key = key.CreateSubKey(globalPath);
            Object modName = key.GetValue("AlertDate");
            if (modName != null)
            {
                string savedDate = (string)key.GetValue("AlertDate");
                // Both sides are lowercased, so culture month names in either case compare equal.
                if (savedDate.ToLower() == DateTime.Now.ToString("dd-MMM-yyyy").ToLower())
                {
                    return false;
                }
                else
                {
                    key.SetValue("AlertDate", DateTime.Now.ToString("dd-MMM-yyyy").ToLower());
                    return true;
                }
            }
            else
            {
                key.SetValue("AlertDate", DateTime.Now.ToString("dd-MMM-yyyy").ToLower());
                return true;
            }
        }

        /// <summary>
        /// Returns true when the add-in may proceed. The second argument becomes the subkey path;
        /// appPassword goes to checkPassword and on to the registration form Form1.
        /// </summary>
        public Boolean Algorithm(string appPassword, string pass)
        {
            globalPath = pass;
            RegistryKey key = Registry.CurrentUser;
            //CreateSubKey creates a new subkey or opens an existing subkey
            key = key.CreateSubKey(globalPath);

            bool black = blackListCheck();
            bool exported = exportedCheck();

            // An Exported value forces the unregistered branch even when the licence check would
            // pass.
            if (checkPassword(appPassword) && !exported)
            {
                // Registered is written as plain text here, which is what checkPassword later
                // compares in memory.
                key.SetValue("Registered", "true");
                GblVal.IxdeRoReg.Registered = "true";

                string status = "";

                // With more than 30 days left the method returns true silently. From 0 to 30 days
                // it offers an extension at most once a day. "Expired" and "Error" block the
                // add-in unless re-registration succeeds.
                status = dayDifPutPresent_3year();
                if (status != "Error" && status != "Expired")
                {
                    // Example: "45" stores DaysLeft and returns true with no dialog; "12" stores
                    // DaysLeft and goes on to the reminder.
                    if (Convert.ToInt32(status) > 30)
                    {
                        key.SetValue("DaysLeft", status);
                        GblVal.IxdeRoReg.DaysLeft = status;
                        return true;
                    }
                    else
                    {
                        key.SetValue("DaysLeft", status);
                        GblVal.IxdeRoReg.DaysLeft = status;

                        string strMsg = "Ni har nu en testversion av " + GblVal.productcaption + " och har "+status +" dagar kvar till innan programmet måste aktiveras. För att aktivera programmet öppna rullgardinsmenyn välj Registrera applikation "+GblVal.productcaption+" och följ instruktionerna. Vill du aktivera det nu";

                        StringBuilder sb = new StringBuilder();
                        XmlDocument docSecure = new XmlDocument();
                        docSecure.XmlResolver = null;
                        docSecure.Load(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                        XmlNodeList elementsSecure = docSecure.GetElementsByTagName("add");
                        String serialKey = string.Empty;
                        // The serial key shown in the message is the value of the add entry whose
                        // key attribute is serialkey in any case. It stays empty when no such
                        // entry exists.
                        XmlNode modNameNode = elementsSecure.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "serialkey").FirstOrDefault();
                        if (modNameNode != null)
                            serialKey = modNameNode.Attributes["value"].Value;

                        sb.AppendLine(GblVal.productcaption + " " + serialKey + " är registrerad. Licensdagar kvar: " + status);
                        sb.AppendLine("Vill ni förlänga licensperioden?  ");

                        // The dialog is built first but shown only on the first call of the day.
                        frmYesNo2 frm = new frmYesNo2(sb.ToString(), true);

                        if (Display30DaysAlert())
                        {
                            DialogResult resaa = frm.ShowDialog();
                            // The No answer of this dialog is the one that starts the licence
                            // extension; every answer ends in true.
                            if (resaa == DialogResult.No)
                            {
                                int errorNum = 0;
                                bool status1 = GblVal.ExtendLicense(new Form(), ref errorNum);
                                if (status1)
                                {
                                    string registered = GblVal.IxdeRoReg.RegisteredDate;
                                    // The new expiry is the decrypted registration date plus
                                    // TotalDays, shown as yyyy-MM-dd; for example, a registration
                                    // date plus 365 days.
                                    GblVal.ExpiryDate = DateTime.ParseExact(GblVal.Dycrypt(registered), "dd-MM-yyyy", CultureInfo.InvariantCulture).AddDays(Convert.ToDouble(GblVal.IxdeRoReg.TotalDays)).ToString("yyyy-MM-dd");
                                    MessageBox.Show("Licensens giltighetstid har uppdaterats.\nNytt Exp. Datum : " + GblVal.ExpiryDate, GblVal.productcaption + " Förläng licenstid", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        else
                        {
                            return true;
                        }
                        return true;
                    }
                }
                else if (status == "Expired")
                {
                    // Records expiry in memory, the registry and the config. The config is saved
                    // even when it has no expired entry to change. The dialog answer is ignored
                    // and the add-in is always blocked.
                    GblVal.IxdeRoReg.Expired = "true";
                    key.SetValue("Expired", "true");
                    XmlDocument docSecure = new XmlDocument();
                    docSecure.XmlResolver = null;
                    docSecure.Load(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                    XmlNodeList elementsSecure = docSecure.GetElementsByTagName("add");
                    XmlNode modNameNode1 = elementsSecure.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "expired").FirstOrDefault();
                    if (modNameNode1 != null)
                        modNameNode1.Attributes["value"].Value = "true";
                    //Save Change
                    docSecure.Save(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");

                    String serialKey = string.Empty;
                    XmlNode modNameNode = elementsSecure.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "serialkey").FirstOrDefault();
                    if (modNameNode != null)
                        serialKey = modNameNode.Attributes["value"].Value;

                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("Licensperioden och förlängningsläget för " + serialKey + " är nu slut. Programment har nu slutat att fungera. \"Förläng licensperiod\"");

                    frmYesNo3 frm = new frmYesNo3(sb.ToString());
                    DialogResult res = frm.ShowDialog();
                    return false;
                }
                else
                {
                    // An "Error" from the licence counter unregisters and blacklists the user;
                    // only Yes in FrmDateInterrupt followed by OK in Form1 lets the add-in run.
                    key.SetValue("Registered", "false");
                    GblVal.IxdeRoReg.Registered = "false";
                    blackList();
                    DialogResult res = DialogResult.No;
                    using (FrmDateInterrupt dialog = new FrmDateInterrupt())
                    {
                        res = dialog.ShowDialog();
                    }

                    if (res == DialogResult.Yes)
                    {
                        Form1 frmForm1 = new Form1(appPassword, globalPath);
                        DialogResult res1 = frmForm1.ShowDialog();
                        if (res1 == DialogResult.OK) return true; else
                            return false;

                    }
                    else
                        return false;
                }
            }// checkpassword end
            else // does not get checkpassword
            {
                // Unregistered path: a blacklisted user skips the trial entirely and goes to the
                // missing-licence dialog further down.
                bool isblack = blackListCheck();
                GblVal.AppendLog("after check blackListCheck Ln172" + isblack.ToString());
                if (!isblack)
                {
                    string status = checkfirstDate();
                    // No Install value means first run, which starts a fresh trial with 30 days
                    // shown.
                    if (status == "First")
                    {
                        key.SetValue("Registered", "false");
                        key.SetValue("DaysLeft", "30");
                        GblVal.IxdeRoReg.Registered = "false";
                        GblVal.IxdeRoReg.DaysLeft = "30";
                        // Called after DaysLeft is stored so that Install and Use both become
                        // today; the next run then counts 30 minus elapsed days.
                        firstTime();

                        string strMsg = "Ni har nu en testversion av " + GblVal.productcaption + " och har 30 dagar kvar till innan programmet måste aktiveras. För att aktivera programmet öppna rullgardinsmenyn välj Registrera applikation " + GblVal.productcaption + " och följ instruktionerna. Vill du aktivera det nu";

                        StringBuilder sb1 = new StringBuilder();
                        sb1.AppendLine("Ni har nu en testversion av " + GblVal.productcaption + " och har 30 dagar kvar till innan programmet måste aktiveras.");
                        sb1.AppendLine("Ni kan aktivera denna dialog genom att öppna rullgardinsmenyn välj Registrera applikation " + GblVal.productcaption + ".");
                        sb1.AppendLine("Välj ett alternative");

                        frmYesNo1 frm = new frmYesNo1(sb1.ToString());
                        DialogResult resaa;

                        // When the reminder was already shown today the method returns true
                        // without a dialog. Every answer in this branch lets the add-in run, and
                        // Retry also opens a web page in Internet Explorer.
                        if (Display30DaysAlert())
                            resaa = frm.ShowDialog();
                        else
                            return true;
                       
                        if (resaa == DialogResult.Yes)
                        {
                            Form1 frmForm1 = new Form1(appPassword, globalPath);
                            DialogResult res1 = frmForm1.ShowDialog();
                            if (res1 == DialogResult.OK) return true; else
                                return true;

                        }
                        else if(resaa == DialogResult.No)
                        {
                            return true;
                        }
                        else if(resaa  == DialogResult.Retry)
                        {
                            //URL
                            System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/resellers");
                            return true;
                        }
                        else
                        {
                            return true;
                        }
                    }

                    // Install is known to exist here, because the first-run case has already
                    // returned.
                    string backDate = dayDifPutPresent();

                    // Back-dating is flagged in the config, in memory and in the registry, and the
                    // user is then blacklisted. From the next run on, an unregistered start goes
                    // to the missing-licence dialog because blackListCheck finds Black.
                    if (backDate == "Error")
                    {
                        XmlDocument docSecure = new XmlDocument();
                        docSecure.XmlResolver = null;
                        docSecure.Load(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                        XmlNodeList elementsSecure = docSecure.GetElementsByTagName("add");
                        XmlNode modNameNode1 = elementsSecure.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "backdate").FirstOrDefault();
                        if (modNameNode1 != null)
                            modNameNode1.Attributes["value"].Value = "true";
                        //Save Change
                        docSecure.Save(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                        if (GblVal.IxdeRoReg != null) GblVal.IxdeRoReg.BackDate = "true";

                        GblVal.AppendLog(backDate + " status == \"Error\" blackList();" + isblack.ToString());
                        key.SetValue("Registered", "false");
                        key.SetValue("BackDate", "true");
                        GblVal.IxdeRoReg.Registered = "false";
                        blackList();
                        DialogResult res = DialogResult.No;
                        using (FrmDateInterrupt dialog = new FrmDateInterrupt())
                        {
                            res = dialog.ShowDialog();
                        }

                        if (res == DialogResult.Yes)
                        {
                            Form1 frmForm1 = new Form1(appPassword, globalPath);
                            DialogResult res1 = frmForm1.ShowDialog();
                            if (res1 == DialogResult.OK) return true; else
                                return false;

                        }
                        else
                            return false;

                    }
                    else if (backDate == "Expired")
                    {
                        // The trial is over: the U100 dialog is shown. Only Yes followed by OK
                        // from Form1 returns true; Retry opens the web page but still blocks.
                        key.SetValue("Registered", "false");
                        GblVal.IxdeRoReg.Registered = "false";
                        GblVal.IxdeRoReg.Expired = "true";
                        key.SetValue("Expired", "true");

                        XmlDocument docSecure = new XmlDocument();
                        docSecure.XmlResolver = null;
                        docSecure.Load(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                        XmlNodeList elementsSecure = docSecure.GetElementsByTagName("add");
                        XmlNode modNameNode1 = elementsSecure.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "expired").FirstOrDefault();
                        if (modNameNode1 != null)
                            modNameNode1.Attributes["value"].Value = "true";
                        //Save Change
                        docSecure.Save(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");

                        String serialKey = string.Empty;
                        XmlNode modNameNode = elementsSecure.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "serialkey").FirstOrDefault();
                        if (modNameNode != null)
                            serialKey = modNameNode.Attributes["value"].Value;

                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("30 dagas testperiod är över.");
                        sb.AppendLine("");
                        sb.AppendLine("För att fortsätta  att använda " + GblVal.productcaption + " måste registrering ske.");
                        sb.AppendLine("");
                        sb.AppendLine("Klicka på Köp för att komma i kontakt med en återförsäljare för att köpa en licenskod.");
                        sb.AppendLine("");
                        sb.AppendLine("Har ni en licenskod klicka på knappen Registrera licens och fyll i företagsdata. Registreringsdata är en värdehandling. Denna information bereder licenstagaren att i framtiden uppgradera \"programmet\" till nyare versioner.");
                        sb.AppendLine("");
                        sb.AppendLine("Error code: U100");
                        frmYesNo frm = new frmYesNo(sb.ToString());
                        DialogResult res = frm.ShowDialog();
                        if (res == DialogResult.Yes)
                        {
                            Form1 frmForm1 = new Form1(appPassword, globalPath);
                            DialogResult res1 = frmForm1.ShowDialog();
                            if (res1 == DialogResult.OK) return true; else
                                return false;
                        }
                        else if (res == DialogResult.No)
                        {
                            return false;
                        }
                        else if (res == DialogResult.Retry)
                        {
                            //URL
                            System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/resellers");
                            return false;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // The trial is still running and backDate holds the days left as text, for
                        // example "19". Expired is cleared in all three stores, and DaysLeft
                        // records the count.
                        GblVal.IxdeRoReg.Expired = "false";
                        key.SetValue("Expired", "false");

                        XmlDocument docSecure = new XmlDocument();
                        docSecure.XmlResolver = null;
                        docSecure.Load(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                        XmlNodeList elementsSecure = docSecure.GetElementsByTagName("add");
                        XmlNode modNameNode1 = elementsSecure.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "expired").FirstOrDefault();
                        if (modNameNode1 != null)
                            modNameNode1.Attributes["value"].Value = "false";
                        //Save Change
                        docSecure.Save(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");

                        key.SetValue("Registered", "false");
                        key.SetValue("DaysLeft", backDate);
                        GblVal.IxdeRoReg.Registered = "false";
                        GblVal.IxdeRoReg.DaysLeft = backDate;

                        string strMsg = "Ni har nu en testversion av "+GblVal.productcaption+" och har " + backDate + " dagar kvar till innan programmet måste aktiveras. För att aktivera programmet öppna rullgardinsmenyn välj Registrera applikation "+GblVal.productcaption+" och följ instruktionerna. Vill du aktivera det nu";
                        
                        StringBuilder sb1 = new StringBuilder();
                        sb1.AppendLine("Ni har nu en testversion av " + GblVal.productcaption + " och har " + backDate + " dagar kvar till innan programmet måste aktiveras.");
                        sb1.AppendLine("Ni kan aktivera denna dialog genom att öppna rullgardinsmenyn välj Registrera applikation " + GblVal.productcaption + ".");
                        sb1.AppendLine("Välj ett alternative");

                        frmYesNo1 frm = new frmYesNo1(sb1.ToString());

                        DialogResult resaa;
                        // The reminder appears at most once a day; whether or not it appears, and
                        // whatever the answer, the add-in runs.
                        if (Display30DaysAlert())
                            resaa = frm.ShowDialog();
                        else
                            return true;

                        if (resaa == DialogResult.Yes)
                        {
                            Form1 frmForm1 = new Form1(appPassword, globalPath);
                            DialogResult res1 = frmForm1.ShowDialog();
                            if (res1 == DialogResult.OK) return true; else
                                return true;

                        }
                        else if (resaa == DialogResult.No)
                        {
                            return true;
                        }
                        else if (resaa == DialogResult.Retry)
                        {
                            //URL
                            System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/resellers");
                            return true;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    // Blacklisted user: an exported installation sees FrmDateInterrupt with the
                    // U102 text, any other installation sees its default text. Only Yes followed
                    // by OK in Form1 returns true.
                    GblVal.AppendLog("after check blackListCheck Ln340" + isblack.ToString());
                    key.SetValue("Registered", "false");
                    GblVal.IxdeRoReg.Registered = "false";
                    DialogResult res = DialogResult.No;
                    StringBuilder sb1 = new StringBuilder();
                    sb1.AppendLine("Giltig licens saknas.");
                    sb1.AppendLine("");
                    sb1.AppendLine(GblVal.productcaption + " är installerat på denna dator men saknar giltig licensnyckel.");
                    sb1.AppendLine("");
                    sb1.AppendLine("Vill ni återföra licensnyckel till denna dator? Klicka på knappen JA och genomför registreringen.");
                    sb1.AppendLine("");
                    sb1.AppendLine("Vill ni öppna CAD programmet utan att " + GblVal.productcaption + " är aktivt klicka på knappen NEJ.");
                    sb1.AppendLine("");
                    sb1.AppendLine("Error code: U102");
                    if (exported)
                    {
                        using (FrmDateInterrupt dialog = new FrmDateInterrupt(sb1.ToString()))
                        {
                            res = dialog.ShowDialog();
                        }
                    }
                    else
                    {
                        using (FrmDateInterrupt dialog = new FrmDateInterrupt())
                        {
                            res = dialog.ShowDialog();
                        }
                    }


                    if (res == DialogResult.Yes)
                    {
                        Form1 frmForm1 = new Form1(appPassword, globalPath);
                        DialogResult res1 = frmForm1.ShowDialog();
                        if (res1 == DialogResult.OK) return true; else
                            return false;

                    }
                    else
                        return false;
                }
            }
        }
    }
}
