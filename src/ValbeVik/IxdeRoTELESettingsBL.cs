/*
 * Keeps add-on settings in SQLite and pushes some of them to the host CAD application's
 * environment. connectToDatabase must run first: it opens the shared connection that the getters,
 * saveChkMenuitemSettings and the column readers use. Other methods open their own connection,
 * either to GblVal.ixderotelesettingsfilename or to a file passed in. saveCurrentSettings first
 * derives text height, scale and style values into the caller's map. It then writes every key back
 * to tenvproperties and to the host. Finally it reloads GblVal.CurrentProperties through
 * getCurrentSettings, which renames the line-type keys between the stored and the in-memory form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iutility;
namespace ValbeVik
{
    /// <summary>
    /// Static-only class; every member shares the one static connection field, so all callers in
    /// the process work against the same database handle.
    /// </summary>
    public class IxdeRoTELESettingsBL
    {
        /// <summary>
        /// Shared connection, opened by connectToDatabase and then reused by getTELESettings,
        /// getCurrentSettings, saveTELESettings, saveChkMenuitemSettings and the ReadColumn
        /// methods. Each call to connectToDatabase replaces it with a new open connection.
        /// </summary>
        static SQLiteConnection m_dbConnection;

        /// <summary>
        /// Opens the shared connection and, on first use, builds and seeds the database; the
        /// existence test has to come before the open because the open is what would otherwise make
        /// the file appear.
        /// </summary>
        public static void connectToDatabase(string dbfullfilename)
        {
            if (!File.Exists(dbfullfilename))
            {
                // The order matters here: the file is created first, then the connection is
                // opened, and only then is createTable run, because createTable issues its CREATE
                // statements on m_dbConnection.
                createNewDatabase(dbfullfilename);
                m_dbConnection = new SQLiteConnection("Data Source=" + dbfullfilename + ";Version=3;");
                m_dbConnection.Open();
                createTable(dbfullfilename);
            }
            else
            {
                m_dbConnection = new SQLiteConnection("Data Source=" + dbfullfilename + ";Version=3;");
                m_dbConnection.Open();
            }
        }

        /// <summary>
        /// SQLiteConnection.CreateFile writes an empty database file at the path given; no tables
        /// exist until createTable runs.
        /// </summary>
        public static void createNewDatabase(string dbfullfilename)
        {
            SQLiteConnection.CreateFile(dbfullfilename);
        }

        /// <summary>
        /// Builds both settings tables on the shared connection and seeds tenvproperties with
        /// default values. tixderoteleproperties is left empty until saveTELESettings fills it.
        /// Every exception in the body is caught and dropped. A failure at any step therefore ends
        /// seeding at that point, and connectToDatabase still returns normally.
        /// </summary>
        public static void createTable(string dbfullfilename)
        {
            try
            {
                // Both tables use the same name/value layout with an autoincrement key. No
                // uniqueness is placed on the name column, so duplicate names are possible if rows
                // are inserted twice.
                string sql = "create table tixderoteleproperties (tele_lkey integer primary key autoincrement, tele_sname varchar(250), tele_svalue varchar(250))";
                var command = new SQLiteCommand(sql, m_dbConnection);
                command.ExecuteNonQuery();

                sql = "create table tenvproperties (env_lkey integer primary key autoincrement, env_sname varchar(250), env_svalue varchar(250))";
                command = new SQLiteCommand(sql, m_dbConnection);
                command.ExecuteNonQuery();
                // Default values for a fresh database. Text heights are stored as the display
                // labels used by the SetTEXTHOJD switches, such as "Texthöjd 2,5 mm", while
                // ThdText holds the plain number. Boolean options are stored as the strings "true"
                // and "false".
                DataMap cdataMap = new DataMap();
                cdataMap.SetParam("TPROFILE", "Standard system");
                cdataMap.SetParam("TTEXTSTYLE", "Standard");
                cdataMap.SetParam("TLAYSTANDARD", "Standard");
                cdataMap.SetParam("TSCALEFACTOR", "1");
                cdataMap.SetParam("TLTSCALEFACTOR", "1");
                cdataMap.SetParam("TTEXTHOJD", "Texthöjd 2,5 mm");
                cdataMap.SetParam("ThdText", "1.8");
                cdataMap.SetParam("TCOLTXT", "4");
                cdataMap.SetParam("TCOLTXTL", "1");
                cdataMap.SetParam("TLENDNINGNUMMER", "6");
                cdataMap.SetParam("avstang", "false");
                cdataMap.SetParam("kommandorad", "false");
                cdataMap.SetParam("dialogruta", "true");
                cdataMap.SetParam("radioSwelamNYA", "true");
                cdataMap.SetParam("radioSwelamGamla", "false");
                cdataMap.SetParam("Kopplasidamedfilnamn", "true");
                cdataMap.SetParam("txtPROVP", "-ProvP");
                cdataMap.SetParam("chkkontrolleradb", "true");

                // The per-system defaults from TDsystem are merged into the same map, so they are
                // seeded in the same pass as the fixed keys above.
                cdataMap.Append(TDsystem.getTDsystem());

                // Seeding uses a second connection to the same path inside one transaction. Either
                // all default rows are committed together, or, on an exception, none from this
                // loop are.
                using (var connection = new SQLiteConnection("Data Source=" + dbfullfilename + ";Version=3;"))
                {
                    connection.Open();
                    using (var cmd = new SQLiteCommand(connection))
                    {
                        using (var transaction = connection.BeginTransaction())
                        {
                            foreach (string key in cdataMap.GetKeys())
                            {
                                // A null value is stored as an empty string, so later reads never
                                // see NULL in env_svalue for seeded keys.
                                cmd.CommandText = "insert into tenvproperties (env_sname, env_svalue) values(@name, @value)";
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@name", key);
                                cmd.Parameters.AddWithValue("@value", cdataMap.GetStrParam(key) ?? string.Empty);
                                cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                    }
                    connection.Close();
                }
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Replaces the whole contents of tixderoteleproperties with the keys of savedm. The
        /// create and delete run on the shared connection, but the inserts go through a new
        /// connection to GblVal.ixderotelesettingsfilename. Both must therefore name the same
        /// file for the replace to land in one table.
        /// </summary>
        public static void saveTELESettings(DataMap savedm)
        {
            // The create guard lets this run against a database whose table was never created, for
            // example when createTable stopped early.
            string sql = "create table if not exists tixderoteleproperties (tele_lkey integer primary key autoincrement, tele_sname varchar(250), tele_svalue varchar(250))";
            var command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();

            // Every existing row is removed, so keys missing from savedm are gone after the save
            // rather than keeping old values.
            sql = "delete from tixderoteleproperties";
            command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();

            // The inserts share one transaction; an empty savedm commits nothing and leaves the
            // table empty after the delete above.
            using (var connection = new SQLiteConnection("Data Source=" + ValbeVik.GblVal.ixderotelesettingsfilename + ";Version=3;"))
            {
                connection.Open();
                using (var cmd = new SQLiteCommand(connection))
                {
                    using (var transaction = connection.BeginTransaction())
                    {
                        foreach (string key in savedm.GetKeys())
                        {
                            cmd.CommandText = "insert into tixderoteleproperties (tele_sname, tele_svalue) values(@name, @value)";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@name", key);
                            cmd.Parameters.AddWithValue("@value", savedm.GetStrParam(key) ?? string.Empty);
                            cmd.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                }
                connection.Close();
            }
        }

        /// <summary>
        /// Reads all name/value rows of tixderoteleproperties through the shared connection and
        /// wraps them in a DataMap. No renaming or defaulting is done here, unlike
        /// getCurrentSettings.
        /// </summary>
        public static DataMap getTELESettings()
        {
            string sql = "select tele_sname, tele_svalue from tixderoteleproperties";
            var command = new SQLiteCommand(sql, m_dbConnection);
            var adapter = new SQLiteDataAdapter(command);
            var propertiesdata = new DataTable();
            adapter.Fill(propertiesdata);
            return new DataMap(propertiesdata);
        }

        /// <summary>
        /// Filled only by getCurrentSettings. Each key is a system name plus suffix, such as "Tele
        /// 6411", and each value is a DataMap holding that entry's nine per-system keys. It is
        /// replaced with a new table on every call.
        /// </summary>
        public static Hashtable savedata
        { get; set; }

        /// <summary>
        /// Loads tenvproperties and builds the in-memory settings map. Missing system entries are
        /// added, "mm" is stripped from line widths, and stored keys of the form TSysLT&lt;id&gt;R
        /// are renamed to TSysLTR&lt;id&gt;. It also rebuilds the savedata table grouped by system.
        /// saveCurrentSettings reverses the rename before writing, so the two methods must keep the
        /// same key shapes.
        /// </summary>
        public static DataMap getCurrentSettings()
        {
            string sql = "select env_sname, env_svalue from tenvproperties";
            var command = new SQLiteCommand(sql, m_dbConnection);
            var adapter = new SQLiteDataAdapter(command);
            var propertiesdata = new DataTable();
            adapter.Fill(propertiesdata);
            DataMap data = new DataMap(propertiesdata);
            // "6416" is the id the loop below builds for "Tele 641" with suffix "6". When that key
            // is absent, the entries returned by TDsystem.getSystem6To10 are appended so older
            // databases get the later suffixes in memory.
            if (!data.Keys.Cast<string>().Contains("TSysName6416"))
            {
                data.Append(TDsystem.getSystem6To10());
            }            
            // Line-width values (keys containing "tsysltw", any case) lose their "mm" unit. For
            // example "0,5 MM" is lowercased to "0,5 mm" and becomes "0,5". Values without "mm"
            // are left as stored, with their case intact.
            foreach (string key in data.Keys)
            {
                if (key.ToLower().Contains("tsysltw"))
                {
                    if (data.GetStrParam(key).ToLower().Contains("mm"))
                        data[key] = data.GetStrParam(key).ToLower().Replace("mm", string.Empty).Trim();
                }
            }

            // Builds a fresh map so the renamed keys do not replace entries of data while data is
            // being enumerated.
            var apidata = new DataMap();
            foreach (string key in data.Keys)
            {
                var mkey = key;
                if (mkey.StartsWith("TSysLT") && mkey.EndsWith("R"))
                {
                    // Trace: stored key "TSysLT6411R" loses "TSysLT" to give "6411R", then every
                    // "R" to give "6411", and becomes "TSysLTR6411". Keys like "TSysLTW6411" end
                    // in a digit and keep their name.
                    mkey = "TSysLTR" + mkey.Replace("TSysLT", string.Empty).Replace("R", string.Empty);
                    apidata[mkey] = data.GetStrParam(key);
                }
                else
                {
                    apidata[mkey] = data.GetStrParam(key);
                }
            }

            // StyleList is always an empty string array here; it is not filled from the host's
            // style list.
            var styleslist = new List<string>();
            apidata["StyleList"] = styleslist.ToArray();

            // A new table on each call, so entries from an earlier load do not survive a reload.
            savedata = new Hashtable();
            // Four systems times ten suffixes give forty groups. The id is the number after the
            // space plus the suffix: "Tele 641" with "1" gives "6411", and "Brand 646" with "10"
            // gives "64610".
            var systemnames = new string[] { "Tele 641", "Data 643", "Säkerhet 644", "Brand 646" };
            var sytemsuffix = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };
            for (var isystemnames = 0; isystemnames < systemnames.Length; isystemnames++)
            {
                var systemname = systemnames[isystemnames];
                for (var isytemsuffix = 0; isytemsuffix < sytemsuffix.Length; isytemsuffix++)
                {
                    var id = systemname.Split(' ')[1] + sytemsuffix[isytemsuffix];
                    // The nine keys kept for each system entry, in stored form. The "TSysLT" + id
                    // + "R" entry is renamed by the same rule as above before it is put into both
                    // maps.
                    string[] keys = new string[] { "TSysName" + id, "TLayCol" + id, "TSysCol" + id, "TLayLT" + id, "TSysLT" + id, "TSysLT" + id + "R", "TSysLTW" + id, "TLayDetD" + id, "TLayColD" + id };
                    var iapidata = new DataMap();
                    foreach (var key in keys)
                    {
                        var mkey = key;
                        // apidata is written again with the same values as the first pass, so the
                        // group loop adds keys for any ids not present in data without changing
                        // ids that were.
                        if (mkey.StartsWith("TSysLT") && mkey.EndsWith("R"))
                        {
                            mkey = "TSysLTR" + mkey.Replace("TSysLT", string.Empty).Replace("R", string.Empty);
                            apidata[mkey] = data.GetStrParam(key);
                            iapidata[mkey] = data.GetStrParam(key);
                        }
                        else
                        {
                            apidata[mkey] = data.GetStrParam(key);
                            iapidata[mkey] = data.GetStrParam(key);
                        }
                    }
                    // The group key is the display name plus suffix, for example "Data 643" + "2"
                    // gives "Data 6432", while the ids inside use the number only.
                    savedata[systemname + sytemsuffix[isytemsuffix]] = iapidata;
                }
            }

            return apidata;
        }

        /// <summary>
        /// Updates the value of one existing tenvproperties row by name and then rebuilds
        /// GblVal.CurrentProperties. An UPDATE inserts nothing, so a key with no row is not stored.
        /// </summary>
        public static void saveChkMenuitemSettings(string key, string value)
        {
            string sql = "update tenvproperties set env_svalue= @value where env_sname=@name";
            var command = new SQLiteCommand(sql, m_dbConnection);
            command.Parameters.AddWithValue("@value", value ?? string.Empty);
            command.Parameters.AddWithValue("@name", key ?? string.Empty);
            command.ExecuteNonQuery();

            // Reloading runs the full getCurrentSettings pipeline again, so the in-memory map
            // reflects the changed row with the same renaming as at startup.
            GblVal.CurrentProperties = IxdeRoTELESettingsBL.getCurrentSettings();
        }

        /// <summary>
        /// Pushes derived values to the host first, then writes every key of cdataMap. The Set*
        /// calls also write THDTEXT, TTEXTHOJD, TMhdText and TFhdText back into cdataMap. Because
        /// they run before the save loop, those derived values are saved and sent too. Each Set*
        /// group has its own catch, so one failing step does not stop the later ones or the save.
        /// </summary>
        internal static void saveCurrentSettings(DataMap cdataMap)
        {
            try
            {
                // The host receives ParentModuleName first, before the settings that follow.
                SetParentModule();
            }
            catch (Exception ec)
            {
                MessageBox.Show("Error SetParentModule Ln 285 "+ec.Message+" "+ec.StackTrace);
            }



            try
            {
                SetBLTScaleFactor(cdataMap);
            }
            catch (Exception ec)
            {
                MessageBox.Show("Error SetBLTScaleFactor Ln 295 " + ec.Message + " " + ec.StackTrace);
            }

            try
            {
                // SetTEXTHOJD ends by calling SetTextStyle, so text style is applied inside this
                // block; an exception in the first call skips the other two, including the
                // mounting and FS heights.
                SetTEXTHOJD(cdataMap);
                SetTEXTHOJD_MONT(cdataMap);
                SetTEXTHOJD_FS(cdataMap);
            }
            catch (Exception ec)
            {
                MessageBox.Show("Error SetTEXTHOJD Ln 304 " + ec.Message + " " + ec.StackTrace);
            }

            // Reload before the write loop; the loop itself reads only cdataMap, and the final
            // reload below picks up what was written.
            GblVal.CurrentProperties = IxdeRoTELESettingsBL.getCurrentSettings();
            // All updates go through one transaction on a separate connection to
            // GblVal.ixderotelesettingsfilename, committed after the last key.
            using (var connection = new SQLiteConnection("Data Source=" + ValbeVik.GblVal.ixderotelesettingsfilename + ";Version=3;"))
            {
                connection.Open();
                using (var cmd = new SQLiteCommand(connection))
                {
                    using (var transaction = connection.BeginTransaction())
                    {
                        foreach (string key in cdataMap.GetKeys())
                        {
                            // Counts one step per key processed; it is incremented before any
                            // write, including keys that are skipped for the database when AppInit
                            // is set.
                            GblVal.ThreadIndex++;
                            var mkey = key;
                            // Reverses the in-memory rename from getCurrentSettings: "TSysLTR6411"
                            // becomes "TSysLT" + "6411" + "R", which is "TSysLT6411R", the name
                            // under which the row is stored.
                            if (mkey.StartsWith("TSysLTR"))
                            {
                                mkey = "TSysLT" + key.Replace("TSysLTR", string.Empty) + "R";
                            }
                            // Every "T_" in the key is turned into "T-", so a map key such as
                            // "T_X" is stored and sent to the host as "T-X".
                            if (mkey.Contains("T_"))
                            {
                                mkey = mkey.Replace("T_", "T-");
                            }
                            string value = cdataMap.GetStrParam(key);
                            // When TKOPPLA is "true" (any case), every LayColD key takes the value
                            // of its LayCol twin instead of its own. For example TLayColD6411 gets
                            // cdataMap["TLayCol6411"]. The lookup uses the already translated
                            // name.
                            if (mkey.Contains("LayColD") && cdataMap["TKOPPLA"].ToString().ToLower() == "true")
                            {
                                value = (string)cdataMap[mkey.Replace("LayColD", "LayCol")];
                            }

                            // While GblVal.AppInit is set, nothing is written to the database;
                            // values still go to the host below. Only rows that already exist are
                            // changed, since this is an UPDATE.
                            if (!GblVal.AppInit)
                            {
                                var sql = "update tenvproperties set env_svalue= @value where env_sname=@name";                                
                                cmd.CommandText = sql;
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@value", value ?? string.Empty);
                                cmd.Parameters.AddWithValue("@name", mkey);
                                cmd.ExecuteNonQuery();
                            }
                            // Host dispatch: "acad" uses the aced call, the other three named
                            // modules use the sds call, and any other module name gets no host
                            // update for the key.
                            if (string.Compare(ValbeVik.GblVal.ParentModuleName, "acad", true) == 0)
                            {
                                iutility.DLLWraper.InvokeacedSetEnv(mkey, value);
                            }
                            else if (string.Compare(ValbeVik.GblVal.ParentModuleName, "icad", true) == 0 || string.Compare(ValbeVik.GblVal.ParentModuleName, "zwcad", true) == 0 || string.Compare(ValbeVik.GblVal.ParentModuleName, "bcad", true) == 0)
                            {
                                iutility.DLLWraper.Invokesds_setenv(mkey, value);
                            }
                        }
                        transaction.Commit();
                    }
                }
                connection.Close();
            }
            // Reloading after commit makes GblVal.CurrentProperties match the rows just written,
            // with line-type keys back in TSysLTR form.
            ValbeVik.GblVal.CurrentProperties = IxdeRoTELESettingsBL.getCurrentSettings();
            // Set after the reload so any code waiting on this flag sees the refreshed properties.
            ValbeVik.GblVal.ThreadCompleted = true;
        }

        /// <summary>
        /// Sends TLTSCALEFACTOR to the host and stores it in
        /// iutility.Properties.TLTSCALEFACTORVALUE. A null or empty value returns at once, so both
        /// the host value and the property keep what they had.
        /// </summary>
        private static void SetBLTScaleFactor(DataMap data)
        {
            var value = data.GetStrParam("TLTSCALEFACTOR");
            if (value == null || value == string.Empty)
            {
                return;
            }
            if (ValbeVik.GblVal.ParentModuleName.ToLower().Equals("acad"))
            {
                iutility.DLLWraper.InvokeacedSetEnv("TLTSCALEFACTOR", value);
            }
            else if (ValbeVik.GblVal.ParentModuleName.ToLower().Equals("icad") || ValbeVik.GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad"))
            {
                iutility.DLLWraper.Invokesds_setenv("TLTSCALEFACTOR", value);
            }
            iutility.Properties.TLTSCALEFACTORVALUE=value;
        }

        /// <summary>
        /// Tells the host which module name is active, lowercased; module names outside the four
        /// handled ones send nothing.
        /// </summary>
        private static void SetParentModule()
        {
            try
            {
                if (ValbeVik.GblVal.ParentModuleName.ToLower().Equals("acad"))
                {
                    iutility.DLLWraper.InvokeacedSetEnv("ParentModuleName", ValbeVik.GblVal.ParentModuleName.ToLower());
                }
                else if (ValbeVik.GblVal.ParentModuleName.ToLower().Equals("icad") || ValbeVik.GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad"))
                {
                    iutility.DLLWraper.Invokesds_setenv("ParentModuleName", ValbeVik.GblVal.ParentModuleName.ToLower());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error 154 " + ex.Message + " " + ex.StackTrace, ValbeVik.GblVal.productname);
            }
        }

        /// <summary>
        /// Maps the mounting text-height label TMTEXTHOJD to a plain number and sends it to the
        /// host as TMhdText and back into data. A label not in the switch, or a missing one, gives
        /// an empty string, and that empty string is sent and stored.
        /// </summary>
        private static void SetTEXTHOJD_MONT(DataMap data)
        {
            var englishversion = string.Empty;
            string texthojd_montering = string.Empty;
            try
            {
                texthojd_montering = data.GetStrParam("TMTEXTHOJD");

            }
            catch (Exception ex)
            {
                MessageBox.Show("TMTEXTHOJD "+ex.Message+" "+ex.StackTrace);
            }
            try
            {
                // Only these seven labels are recognised; matching is exact and case-sensitive, so
                // "Texthöjd 2,5 mm" gives "2.5" but "texthöjd 2,5 mm" gives empty.
                switch (texthojd_montering)
                {
                    case "Texthöjd 1,8 mm":
                        englishversion = "1.8";
                        break;
                    case "Texthöjd 2,5 mm":
                        englishversion = "2.5";
                        break;
                    case "Texthöjd 3,0 mm":
                        englishversion = "3";
                        break;
                    case "Texthöjd 3,5 mm":
                        englishversion = "3.5";
                        break;
                    case "Texthöjd 5,0 mm":
                        englishversion = "5";
                        break;
                    case "Texthöjd 7,0 mm":
                        englishversion = "7";
                        break;
                    case "Texthöjd 10,0 mm":
                        englishversion = "10";
                        break;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("SETTMTEXTHOJD switch "+ex.Message+" "+ex.StackTrace);
            }
                        
            if (GblVal.ParentModuleName.ToLower().Equals("acad"))
            {
                try
                {
                    iutility.DLLWraper.InvokeacedSetEnv("TMhdText", englishversion);
                }
                catch (Exception ec)
                {
                    MessageBox.Show(ec.Message + " " + ec.StackTrace);
                }
            }

            else if (ValbeVik.GblVal.ParentModuleName.ToLower().Equals("icad") || ValbeVik.GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad"))
            {
                iutility.DLLWraper.Invokesds_setenv("TMhdText", englishversion);
            }
            // Written back so saveCurrentSettings saves TMhdText with the other keys of the same
            // map.
            data["TMhdText"] = englishversion;
        }

        /// <summary>
        /// Same mapping as SetTEXTHOJD_MONT, but it reads TFTEXTHOJD and sends and stores the
        /// number as TFhdText; an unknown label likewise yields an empty string.
        /// </summary>
        private static void SetTEXTHOJD_FS(DataMap data)
        {
            var englishversion = string.Empty;
            string texthojd_ledningsRor = string.Empty;
            try
            {
                texthojd_ledningsRor = data.GetStrParam("TFTEXTHOJD");

            }
            catch (Exception ex)
            {
                MessageBox.Show("TFTEXTHOJD " + ex.Message + " " + ex.StackTrace);
            }
            try
            {
                switch (texthojd_ledningsRor)
                {
                    case "Texthöjd 1,8 mm":
                        englishversion = "1.8";
                        break;
                    case "Texthöjd 2,5 mm":
                        englishversion = "2.5";
                        break;
                    case "Texthöjd 3,0 mm":
                        englishversion = "3";
                        break;
                    case "Texthöjd 3,5 mm":
                        englishversion = "3.5";
                        break;
                    case "Texthöjd 5,0 mm":
                        englishversion = "5";
                        break;
                    case "Texthöjd 7,0 mm":
                        englishversion = "7";
                        break;
                    case "Texthöjd 10,0 mm":
                        englishversion = "10";
                        break;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("SET TFTEXTHOJD switch " + ex.Message + " " + ex.StackTrace);
            }

            if (GblVal.ParentModuleName.ToLower().Equals("acad"))
            {
                try
                {
                    iutility.DLLWraper.InvokeacedSetEnv("TFhdText", englishversion);
                }
                catch (Exception ec)
                {
                    MessageBox.Show(ec.Message + " " + ec.StackTrace);
                }
            }

            else if (ValbeVik.GblVal.ParentModuleName.ToLower().Equals("icad") || ValbeVik.GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad"))
            {
                iutility.DLLWraper.Invokesds_setenv("TFhdText", englishversion);
            }
            data["TFhdText"] = englishversion;
        }

        /// <summary>
        /// Converts the main TTEXTHOJD label to a number in iutility.Properties.THDTEXTVALUE and
        /// sets the host TEXTSIZE to scale times height. It then stores THDTEXT and TTEXTHOJD in
        /// the host and in data, and applies the text style. Unlike the MONT and FS variants, an
        /// unknown label leaves THDTEXTVALUE at its previous value.
        /// </summary>
        private static void SetTEXTHOJD(DataMap data)
        {
            var texthojd = string.Empty;
            try
            {
                texthojd = data.GetStrParam("TTEXTHOJD");

            }
            catch (Exception ex)
            {
                MessageBox.Show("TTEXTHOJD " + ex.Message + " " + ex.StackTrace);
            }
            try
            {
                // Each case sets the shared property directly; there is no default branch, so only
                // these labels change it.
                switch (texthojd)
                {
                    case "Texthöjd 1,8 mm":
                        iutility.Properties.THDTEXTVALUE = "1.8";
                        break;
                    case "Texthöjd 2,5 mm":
                        iutility.Properties.THDTEXTVALUE = "2.5";
                        break;
                    case "Texthöjd 3,0 mm":
                        iutility.Properties.THDTEXTVALUE = "3";
                        break;
                    case "Texthöjd 3,5 mm":
                        iutility.Properties.THDTEXTVALUE = "3.5";
                        break;
                    case "Texthöjd 5,0 mm":
                        iutility.Properties.THDTEXTVALUE = "5";
                        break;
                    case "Texthöjd 7,0 mm":
                        iutility.Properties.THDTEXTVALUE = "7";
                        break;
                    case "Texthöjd 10,0 mm":
                        iutility.Properties.THDTEXTVALUE = "10";
                        break;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("SETTEXTHOJD switch " + ex.Message + " " + ex.StackTrace);
            }            
            // TEXTSIZE is the line-type scale factor times the text height. With TLTSCALEFACTOR
            // "2" and label "Texthöjd 2,5 mm": 2 × 2.5 = 5.
            double textsize = 0.0;
            if (GblVal.ParentModuleName.ToLower().Equals("acad"))
            {
                try
                {
                    StringBuilder sb = new StringBuilder(1000);
                    sb.Append(data.GetStrParam("TLTSCALEFACTOR"));
                    // In this branch the scale starts at 1.0, so a scale that
                    // GblVal.ConvertToDouble cannot read leaves textsize equal to the height alone
                    // after the message.
                    double ltscale = 1.0;
                    try
                    {
                        ltscale = ValbeVik.GblVal.ConvertToDouble(sb.ToString().Trim());
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show("InvokeacedGetVar " + ex.Message+ " sb : "+sb.ToString(), GblVal.productname);
                    }
                    try
                    {
                        double thddouble = 1.0;
                        // TryParse is tried first; if it fails, GblVal.ConvertToDouble gets the
                        // same text, and an exception there leaves textsize at 0.0.
                        if (double.TryParse(iutility.Properties.THDTEXTVALUE.Trim(), out thddouble))
                        {
                            textsize = ltscale * thddouble;
                        }
                        else
                        {
                            textsize = ltscale * GblVal.ConvertToDouble(iutility.Properties.THDTEXTVALUE.Trim());
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + " " + ex.StackTrace);
                    }
                    // TEXTSIZE is set as a host variable; THDTEXT and TTEXTHOJD are stored as
                    // environment values, the first as the number and the second as the label.
                    iutility.DLLWraper.InvokeacedSetVar("TEXTSIZE", textsize);
                    iutility.DLLWraper.InvokeacedSetEnv("THDTEXT", iutility.Properties.THDTEXTVALUE);
                    iutility.DLLWraper.InvokeacedSetEnv("TTEXTHOJD", texthojd);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message + " " + ex.StackTrace);
                }
            }
                        
            

            else if (ValbeVik.GblVal.ParentModuleName.ToLower().Equals("icad") || ValbeVik.GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad"))
            {
                StringBuilder sb = new StringBuilder(1000);
                sb.Append(data.GetStrParam("TLTSCALEFACTOR"));
                // Here the scale starts at 0.0, so if it cannot be converted the product is 0 and
                // TEXTSIZE is sent as 0.
                var ltscale = 0.0;
                try
                {
                    ltscale = ValbeVik.GblVal.ConvertToDouble(sb.ToString().Trim());
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Set LTS "+ex.Message+" sb : "+sb.ToString(), GblVal.productname);
                }
                try
                {
                    textsize = ltscale * GblVal.ConvertToDouble(iutility.Properties.THDTEXTVALUE.Trim());
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Set textsize " + ex.Message + " lts : " + ltscale + " hdtext " + iutility.Properties.THDTEXTVALUE, GblVal.productname);
                }            

                // For "zwcad" the size is not set as TEXTSIZE; it is stored as the environment
                // string TTEMPTEXTSIZE, formatted by double.ToString in the current culture.
                if (!GblVal.ParentModuleName.ToLower().Equals("zwcad"))
                {
                    iutility.DLLWraper.Invokesds_SetVar("TEXTSIZE", textsize);
                }
                else
                {
                    iutility.DLLWraper.Invokesds_setenv("TTEMPTEXTSIZE", textsize.ToString());
                }
                iutility.DLLWraper.Invokesds_setenv("THDTEXT", iutility.Properties.THDTEXTVALUE);
                iutility.DLLWraper.Invokesds_setenv("TTEXTHOJD", texthojd);
            }
            // These run for every module name, including ones with no host branch, so data always
            // leaves with THDTEXT and TTEXTHOJD set for the save loop.
            iutility.Properties.TTEXTHOJDVALUE = texthojd;
            data["THDTEXT"] = iutility.Properties.THDTEXTVALUE;
            data["TTEXTHOJD"] = iutility.Properties.TTEXTHOJDVALUE;
            // The style is applied last, after the height values are in data.
            SetTextStyle(data);
        }

        /// <summary>
        /// Applies TTEXTSTYLE as the host's current text style. The name is looked up
        /// case-insensitively in DLLWraper.GetTextStyleList, and "Standard" is used if it is not
        /// found. The requested name is still stored as TTEXTSTYLE and in Properties. For example,
        /// asking for a style the host lacks sets TEXTSTYLE to "Standard" but records the requested
        /// name.
        /// </summary>
        private static void SetTextStyle(DataMap data)
        {
            var textStyle = string.Empty;
            try
            {
                textStyle = data.GetStrParam("TTEXTSTYLE");
            }
            catch (Exception ex)
            {
                MessageBox.Show("SetTextStyle "+ex.Message+" "+ex.StackTrace);
            }
            var sb = new StringBuilder();
            sb.Append(textStyle);
            // The comparison lowercases both sides, so "standard" matches a host style named
            // "Standard".
            var foundstyles = iutility.DLLWraper.GetTextStyleList().Where(t => t.ToLower() == sb.ToString().ToLower()).ToArray();

            if (foundstyles.Length == 0)
            {
                sb = new StringBuilder();
                sb.Append("Standard");
            }

            try
            {
                if (ValbeVik.GblVal.ParentModuleName.ToLower().Equals("acad"))
                {
                    // Only the "acad" branch passes the StringBuilder itself; the other branches
                    // pass its string form to SetSystemVariable.
                    iutility.DLLWraper.Invokeads_SetTextStyle("TEXTSTYLE", sb);
                    iutility.DLLWraper.InvokeacedSetEnv("TTEXTSTYLE", textStyle);
                }
                else if (ValbeVik.GblVal.ParentModuleName.ToLower().Equals("icad"))
                {
                    iutility.DLLWraper.SetSystemVariable("TEXTSTYLE", sb.ToString());
                    iutility.DLLWraper.Invokesds_setenv("TTEXTSTYLE", textStyle);
                }
                else if (ValbeVik.GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad"))
                {
                    iutility.DLLWraper.SetSystemVariable("TEXTSTYLE", sb.ToString());
                    iutility.DLLWraper.Invokesds_setenv("TTEXTSTYLE", textStyle);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("IxdeRoTELESettings error setting TEXTSTYLE " + ex.Message, ValbeVik.GblVal.productname);
            }
            // Recorded even when the host call failed or the module name matched no branch.
            iutility.Properties.TTEXTSTYLEVALUE = textStyle;
        }

        /// <summary>
        /// Replaces the stored column-visibility values for one project and save name. It creates
        /// tcolumndisplay if needed, deletes the rows for that (projectname, fsname) pair, and
        /// inserts one row per key in a single transaction. Rows for other pairs are untouched.
        /// Null names are stored as empty strings, in both the delete and the insert, so they match
        /// each other.
        /// </summary>
        public static void BulkInsert(string projectname, DataMap cenvs, FileInfo sqlitedbfilename, string fsname)
        {
            using (var connection = new SQLiteConnection("Data Source=" + sqlitedbfilename + ";Version=3;"))
            {
                connection.Open();

                // col_svalue is declared varchar(50); SQLite does not enforce that length, so
                // longer values are still stored whole.
                string sql = "create table if not exists tcolumndisplay (col_lkey integer primary key autoincrement, col_psname varchar(250), col_fsname varchar(250), col_sname varchar(250), col_svalue varchar(50))";
                var command = new SQLiteCommand(sql, connection);
                command.ExecuteNonQuery();

                sql = "delete from tcolumndisplay where col_fsname=@fsname and col_psname=@psname";
                command = new SQLiteCommand(sql, connection);
                command.Parameters.AddWithValue("@fsname", fsname ?? string.Empty);
                command.Parameters.AddWithValue("@psname", projectname ?? string.Empty);
                command.ExecuteNonQuery();
                
                // Only the inserts are inside the transaction; the delete above has already
                // committed on its own, so an insert failure leaves the pair with no rows.
                using (var cmd = new SQLiteCommand(connection))
                {
                    using (var transaction = connection.BeginTransaction())
                    {
                        foreach (string key in cenvs.GetKeys())
                        {
                            cmd.CommandText = "insert into tcolumndisplay (col_psname,col_fsname, col_sname, col_svalue) values(@psname, @fsname, @name, @value)";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@psname", projectname ?? string.Empty);
                            cmd.Parameters.AddWithValue("@fsname", fsname ?? string.Empty);
                            cmd.Parameters.AddWithValue("@name", key);
                            cmd.Parameters.AddWithValue("@value", cenvs.GetStrParam(key) ?? string.Empty);
                            cmd.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                }
                connection.Close();
            }
        }

        /// <summary>
        /// Same replace-by-pair scheme as BulkInsert, applied to column widths in tcolumnwidth.
        /// </summary>
        public static void BulkInsertWidth(string projectname, DataMap cenvs, FileInfo sqlitedbfilename, string fsname)
        {
            using (var connection = new SQLiteConnection("Data Source=" + sqlitedbfilename + ";Version=3;"))
            {
                connection.Open();

                string sql = "create table if not exists tcolumnwidth (col_lkey integer primary key autoincrement, col_psname varchar(250), col_fsname varchar(250), col_sname varchar(250), col_svalue varchar(50))";
                var command = new SQLiteCommand(sql, connection);                
                command.ExecuteNonQuery();                

                sql = "delete from tcolumnwidth where col_fsname=@fsname and col_psname=@psname";
                command = new SQLiteCommand(sql, connection);
                command.Parameters.AddWithValue("@fsname", fsname ?? string.Empty);
                command.Parameters.AddWithValue("@psname", projectname ?? string.Empty);
                command.ExecuteNonQuery();                

                using (var cmd = new SQLiteCommand(connection))
                {
                    using (var transaction = connection.BeginTransaction())
                    {
                        foreach (string key in cenvs.GetKeys())
                        {
                            cmd.CommandText = "insert into tcolumnwidth (col_psname, col_fsname, col_sname, col_svalue) values(@psname, @fsname, @name, @value)";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@psname", projectname ?? string.Empty);
                            cmd.Parameters.AddWithValue("@fsname", fsname ?? string.Empty);
                            cmd.Parameters.AddWithValue("@name", key);
                            cmd.Parameters.AddWithValue("@value", cenvs.GetStrParam(key) ?? string.Empty);
                            cmd.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                }
                connection.Close();
            }
        }


        /// <summary>
        /// Same replace-by-pair scheme for column order in tcolumndisplayindex, whose value column
        /// is declared integer.
        /// </summary>
        public static void BulkInsertDisplayIndex(string projectname, DataMap cenvs, FileInfo sqlitedbfilename, string fsname)
        {
            using (var connection = new SQLiteConnection("Data Source=" + sqlitedbfilename + ";Version=3;"))
            {
                connection.Open();

                string sql = "create table if not exists tcolumndisplayindex (col_lkey integer primary key autoincrement,col_psname varchar(250), col_fsname varchar(250), col_sname varchar(250), col_svalue integer)";
                var command = new SQLiteCommand(sql, connection);
                command.ExecuteNonQuery();

                sql = "delete from tcolumndisplayindex where col_fsname=@fsname and col_psname=@psname";
                command = new SQLiteCommand(sql, connection);
                command.Parameters.AddWithValue("@fsname", fsname ?? string.Empty);
                command.Parameters.AddWithValue("@psname", projectname ?? string.Empty);
                command.ExecuteNonQuery();               

                using (var cmd = new SQLiteCommand(connection))
                {
                    using (var transaction = connection.BeginTransaction())
                    {
                        foreach (string key in cenvs.GetKeys())
                        {
                            cmd.CommandText = "insert into tcolumndisplayindex (col_psname, col_fsname, col_sname, col_svalue) values(@psname, @fsname, @name, @value)";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@psname", projectname ?? string.Empty);
                            cmd.Parameters.AddWithValue("@fsname", fsname ?? string.Empty);
                            cmd.Parameters.AddWithValue("@name", key);
                            // Unlike the other bulk inserts, the value has no empty-string
                            // substitute; numeric strings are stored as integers by SQLite's
                            // column affinity.
                            cmd.Parameters.AddWithValue("@value", cenvs.GetStrParam(key));
                            cmd.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                }
                connection.Close();
            }
        }

        /// <summary>
        /// Returns the visibility map for one project and save name, or null when the table is
        /// missing or the pair has no rows. Callers must handle null as "nothing saved".
        /// </summary>
        internal static DataMap ReadColumnDisplay(string projectname, FileInfo fileInfo, string fsname)
        {
            // The existence check opens the file named by fileInfo, while the query below runs on
            // the shared connection, so connectToDatabase must already have opened that same file.
            if (!(TableExists("tcolumndisplay",fileInfo))) return null;
            string sql = "select col_sname, col_svalue from tcolumndisplay where col_fsname=@fsname and col_psname=@psname";
            var command = new SQLiteCommand(sql, m_dbConnection);
            command.Parameters.AddWithValue("@fsname", fsname ?? string.Empty);
            command.Parameters.AddWithValue("@psname", projectname ?? string.Empty);
            var adapter = new SQLiteDataAdapter(command);
            var propertiesdata = new DataTable();
            adapter.Fill(propertiesdata);
            if (propertiesdata.Rows.Count == 0)
            {
                return null;
            }

            return new DataMap(propertiesdata);
        }

        /// <summary>
        /// Width counterpart of ReadColumnDisplay, with the same null results for a missing table
        /// or no rows.
        /// </summary>
        internal static DataMap ReadColumnWidth(string projectname, FileInfo fileInfo, string fsname)
        {
            if (!(TableExists("tcolumnwidth", fileInfo))) return null;
            string sql = "select col_sname, col_svalue from tcolumnwidth where col_fsname=@fsname and col_psname=@psname";
            var command = new SQLiteCommand(sql, m_dbConnection);
            command.Parameters.AddWithValue("@fsname", fsname ?? string.Empty);
            command.Parameters.AddWithValue("@psname", projectname ?? string.Empty);
            var adapter = new SQLiteDataAdapter(command);
            var propertiesdata = new DataTable();
            adapter.Fill(propertiesdata);
            if (propertiesdata.Rows.Count == 0)
            {
                return null;
            }

            return new DataMap(propertiesdata);
        }

        /// <summary>
        /// Display-order counterpart of ReadColumnDisplay; values come back as read from the
        /// integer column.
        /// </summary>
        internal static DataMap ReadColumnDisplayIndex(string projectname, FileInfo fileInfo, string fsname)
        {
            if (!(TableExists("tcolumndisplayindex", fileInfo))) return null;
            string sql = "select col_sname, col_svalue from tcolumndisplayindex where col_fsname=@fsname and col_psname=@psname";
            var command = new SQLiteCommand(sql, m_dbConnection);
            command.Parameters.AddWithValue("@fsname", fsname ?? string.Empty);
            command.Parameters.AddWithValue("@psname", projectname ?? string.Empty);
            var adapter = new SQLiteDataAdapter(command);
            var propertiesdata = new DataTable();
            adapter.Fill(propertiesdata);
            if (propertiesdata.Rows.Count == 0)
            {
                return null;
            }

            return new DataMap(propertiesdata);
        }

        /// <summary>
        /// Lists the distinct save names stored for one project in the given column table, or an
        /// empty array when the table is missing or has no rows for it. The query uses the shared
        /// connection.
        /// </summary>
        internal static string[] ReadColumnSaveNames(string projectname, FileInfo fileInfo, string tablename)
        {
            if (!(TableExists(tablename, fileInfo))) return new string[0];
            // The table name is placed into the SQL text, so it must be one of the col_ tables
            // that have col_fsname and col_psname columns.
            string sql = "select distinct(col_fsname) from "+tablename+" where col_psname=@psname";
            var command = new SQLiteCommand(sql, m_dbConnection);
            command.Parameters.AddWithValue("@psname", projectname ?? string.Empty);
            var adapter = new SQLiteDataAdapter(command);
            var propertiesdata = new DataTable();
            adapter.Fill(propertiesdata);
            if (propertiesdata.Rows.Count == 0)
            {
                return new string[0];
            }
            // The first column of each row is turned into a string, giving one entry per distinct
            // save name.
            return propertiesdata.Rows.Cast<DataRow>().Select(row => row[0].ToString()).ToArray();
        }

        /// <summary>
        /// Removes the saved rows for one project and save name from the named column table;
        /// nothing is created, so the table must already exist.
        /// </summary>
        public static void DeleteColumnSetting(string projectname, string tableName, string fsname, FileInfo sqlitedbfilename)
        {
            using (var connection = new SQLiteConnection("Data Source=" + sqlitedbfilename + ";Version=3;"))
            {
                connection.Open();                
                
                string sql = "delete from "+tableName+" where col_fsname=@fsname and col_psname=@psname";
                var command = new SQLiteCommand(sql, connection);
                command.Parameters.AddWithValue("@fsname", fsname ?? string.Empty);
                command.Parameters.AddWithValue("@psname", projectname ?? string.Empty);
                command.ExecuteNonQuery();
                
                connection.Close();
            }
        }

        /// <summary>
        /// Opens its own connection to the file and reports whether sqlite_master lists a table
        /// with exactly this name.
        /// </summary>
        public static bool TableExists(string tableName, FileInfo sqlitedbfilename)
        {
            using (var connection = new SQLiteConnection("Data Source=" + sqlitedbfilename + ";Version=3;"))
            {
                connection.Open();
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection = connection;
                    cmd.CommandText = @"SELECT * FROM sqlite_master WHERE type = 'table' AND name = @name";
                    cmd.Parameters.AddWithValue("@name", tableName);

                    using (SQLiteDataReader sdr = cmd.ExecuteReader())
                    {
                        // Any returned row means the table exists; the name is bound as a
                        // parameter, so the match is exact.
                        if (sdr.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces all plot settings in the given file: creates tplotsettings with tplt_ columns
        /// if needed, deletes every row, then inserts one row per key in one transaction.
        /// </summary>
        public static void BulkInsertPlotSettings(FileInfo sqlitedbfilename, DataMap data)
        {
            using (var connection = new SQLiteConnection("Data Source=" + sqlitedbfilename + ";Version=3;"))
            {
                connection.Open();

                // This layout has no project or save-name columns, unlike the tplotsettings
                // created by SavePlotSettings, so the two methods must each be used with their own
                // file.
                string sql = "create table if not exists tplotsettings (tplt_lkey integer primary key autoincrement, tplt_sname varchar(250), tplt_svalue varchar(50))";
                var command = new SQLiteCommand(sql, connection);
                command.ExecuteNonQuery();

                sql = "delete from tplotsettings";
                command = new SQLiteCommand(sql, connection);
                command.ExecuteNonQuery();
                
                using (var cmd = new SQLiteCommand(connection))
                {
                    using (var transaction = connection.BeginTransaction())
                    {
                        foreach (string key in data.GetKeys())
                        {
                            cmd.CommandText = "insert into tplotsettings (tplt_sname, tplt_svalue) values(@name, @value)";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@name", key);
                            cmd.Parameters.AddWithValue("@value", data.GetStrParam(key) ?? string.Empty);
                            cmd.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                }
                connection.Close();
            }
        }

        /// <summary>
        /// Reads every tplt_ name/value row from the given file, or returns null when the table is
        /// missing or empty. It reads the layout written by BulkInsertPlotSettings.
        /// </summary>
        public static DataMap GetPlotSettings(FileInfo sqlitedbfilename)
        {
            if (!(TableExists("tplotsettings", sqlitedbfilename))) return null;

            using (var connection = new SQLiteConnection("Data Source=" + sqlitedbfilename + ";Version=3;"))
            {
                connection.Open();
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection = connection;
                    cmd.CommandText = "SELECT tplt_sname, tplt_svalue FROM tplotsettings";

                    var adapter = new SQLiteDataAdapter(cmd);
                    var propertiesdata = new DataTable();
                    adapter.Fill(propertiesdata);
                    if (propertiesdata.Rows.Count == 0)
                    {
                        return null;
                    }
                    return new DataMap(propertiesdata);
                }
            }
        }

        /// <summary>
        /// Stores a named plot-settings set in the settings file's tplotsettings with col_ columns.
        /// Rows for this fsname are deleted first, then one row per key is inserted with col_psname
        /// always empty.
        /// </summary>
        public static void SavePlotSettings(DataMap data, string fsname)
        {
            using (var connection = new SQLiteConnection("Data Source=" + ValbeVik.GblVal.ixderotelesettingsfilename + ";Version=3;"))
            {
                connection.Open();

                string sql = "create table if not exists tplotsettings (col_lkey integer primary key autoincrement,col_psname varchar(250), col_fsname varchar(250), col_sname varchar(250), col_svalue varchar(250))";
                var command = new SQLiteCommand(sql, connection);
                command.ExecuteNonQuery();

                sql = "delete from tplotsettings where col_fsname=@fsname";
                command = new SQLiteCommand(sql, connection);
                command.Parameters.AddWithValue("@fsname", fsname ?? string.Empty);
                command.ExecuteNonQuery();
                
                using (var cmd = new SQLiteCommand(connection))
                {
                    using (var transaction = connection.BeginTransaction())
                    {
                        foreach (string key in data.GetKeys())
                        {
                            // Each insert has its own catch, so a failing key shows a message and
                            // the loop goes on; the transaction is still committed with the rows
                            // that succeeded.
                            try
                            {
                                cmd.CommandText = "insert into tplotsettings (col_psname, col_fsname, col_sname, col_svalue) values('', @fsname, @name, @value)";
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@fsname", fsname ?? string.Empty);
                                cmd.Parameters.AddWithValue("@name", key);
                                cmd.Parameters.AddWithValue("@value", data.GetStrParam(key) ?? string.Empty);
                                cmd.ExecuteNonQuery();
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(ex.Message + " "+ex.StackTrace);
                            }
                        }
                        transaction.Commit();
                    }
                }
                connection.Close();
            }
        }

        /// <summary>
        /// Returns the named plot-settings set from the settings file, or null when the table is
        /// missing or no rows have this save name.
        /// </summary>
        public static DataMap OpenPlotSettings(string fsname)
        {
            FileInfo sqlitedbfilename = new FileInfo(ValbeVik.GblVal.ixderotelesettingsfilename);
            if (!(TableExists("tplotsettings", sqlitedbfilename))) return null;
            
            string sql = "select col_sname, col_svalue from tplotsettings where col_fsname=@fsname";
            var connection = new SQLiteConnection("Data Source=" + sqlitedbfilename.FullName + ";Version=3;");
            connection.Open();
            var command = new SQLiteCommand(sql, connection);
            command.Parameters.AddWithValue("@fsname", fsname ?? string.Empty);
            var adapter = new SQLiteDataAdapter(command);
            var propertiesdata = new DataTable();
            adapter.Fill(propertiesdata);
            connection.Close();
            // The connection is already closed here; the rows are held in the filled DataTable.
            if (propertiesdata.Rows.Count == 0)
            {
                return null;
            }

            return new DataMap(propertiesdata);
        }

        /// <summary>
        /// Deletes one named set by col_fsname from the given table in the settings file; the table
        /// must have that column.
        /// </summary>
        public static void DeletePlotSettings(string tableName, string fsname)
        {
            FileInfo sqlitedbfilename = new FileInfo(ValbeVik.GblVal.ixderotelesettingsfilename);
            using (var connection = new SQLiteConnection("Data Source=" + sqlitedbfilename + ";Version=3;"))
            {
                connection.Open();

                string sql = "delete from " + tableName + " where col_fsname=@fsname";
                var command = new SQLiteCommand(sql, connection);
                command.Parameters.AddWithValue("@fsname", fsname ?? string.Empty);
                command.ExecuteNonQuery();

                connection.Close();
            }
        }

        /// <summary>
        /// Reports whether the drawing database at the given path marks DWG_FROM_TELEREG as "yes",
        /// compared case-insensitively. It does not check for the table first, so the file must
        /// contain tdrawingproperties.
        /// </summary>
        public static bool IS_DWG_FROM_TELEREG(string sqlitedbfilename)
        {
            SQLiteConnection dbConnection =  new SQLiteConnection("Data Source=" + sqlitedbfilename + ";Version=3;");
            string sql = "select dwp_sname, dwp_svalue from tdrawingproperties where dwp_sname='DWG_FROM_TELEREG'";
            dbConnection.Open();
            var command = new SQLiteCommand(sql, dbConnection);
            var adapter = new SQLiteDataAdapter(command);
            var propertiesdata = new DataTable();
            adapter.Fill(propertiesdata);
            dbConnection.Close();
            // Any matching row with the value "yes", "YES" or "Yes" gives true; a missing row or
            // any other value gives false.
            var row = propertiesdata.Rows.Cast<DataRow>().Where(r => Convert.ToString(r["dwp_svalue"]).ToLower() == "yes").FirstOrDefault();
            if (row != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Lists the distinct save names in the named table of the settings file, across all
        /// projects, or an empty array when the table is missing or empty.
        /// </summary>
        internal static string[] PlotReadColumnSaveNames(string tablename)
        {
            FileInfo sqlitedbfilename = new FileInfo(ValbeVik.GblVal.ixderotelesettingsfilename);
            if (!(TableExists(tablename, sqlitedbfilename))) return new string[0];
            string sql = "select distinct(col_fsname) from " + tablename??"";
            using (var connection = new SQLiteConnection("Data Source=" + sqlitedbfilename.FullName + ";Version=3;"))
            {
                connection.Open();
                var command = new SQLiteCommand(sql, connection);
                var adapter = new SQLiteDataAdapter(command);
                var propertiesdata = new DataTable();
                adapter.Fill(propertiesdata);
                if (propertiesdata.Rows.Count == 0)
                {
                    return new string[0];
                }
                return propertiesdata.Rows.Cast<DataRow>().Select(row => row[0].ToString()).ToArray();
            }
        }
    }
}
