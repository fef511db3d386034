/*
 * Keeps a project's drawing register in SQLite: a shared connection (m_dbConnection) is opened
 * once by connectToDatabase and most queries run on it, while the bulk writers, AddObjekt and
 * BulkInsert open their own short-lived connections. Import calls open each drawing read-only
 * through iutility, translate attribute tags into register names via GblVal.GetMappedDM, and hand
 * the result to updateDrawingData. That method upserts a tdrawinglist row keyed by full path and
 * then rebuilds the drawing's key/value rows in tdrawingproperties. GetDrawingList turns those
 * key/value rows into extra columns for display. Rename, path update and delete methods edit the
 * same two tables by dwg_lkey.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;

namespace ValbeVik
{
    /// <summary>
    /// Holds only static members, so all callers share one connection and one register;
    /// connectToDatabase must have succeeded before any method that uses m_dbConnection is called.
    /// </summary>
    public class DataAccess
    {
        /// <summary>
        /// Used as the message box caption by the two delete methods; validateDBFileExists uses
        /// GblVal.productcaption instead.
        /// </summary>
        private static string productcaption = "IxdeRo TELE";
        /// <summary>
        /// Null until connectToDatabase opens it; closed and replaced when another database is
        /// connected.
        /// </summary>
        private static SQLiteConnection m_dbConnection;
        /// <summary>
        /// Returns true when the file exists; otherwise shows a blocking message box and returns
        /// false, so every caller that checks it stops without touching the database.
        /// </summary>
        public static bool validateDBFileExists(string filename)
        {
            if (File.Exists(filename))
            {
                return true;
            }
            else
            {
                StringBuilder messagestring = new StringBuilder();
                messagestring.AppendLine("Föregående aktivt projektdatabas och filer är hittas inte. Databasen kan inte laddas.");
                messagestring.AppendLine("IxdeRo TELE kommer att startas utan databas.");
                messagestring.AppendLine("För att åter aktivera detta projekt. Måste projektet laddas. I Projektkontrollen klicka på Öppna projekt.");
                messagestring.AppendLine("Visa projektets mapp och klicka på projektdatabasen.");
                MessageBox.Show(messagestring.ToString(), GblVal.productcaption);
                return false;
            }
        }
        //connecting
        public static void connectToDatabase(string dbfullfilename)
        {
            // On a missing file, m_dbConnection keeps whatever it held before: the previous
            // project's connection, or null.
            if (!validateDBFileExists(dbfullfilename))
                return;
            if (m_dbConnection != null) m_dbConnection.Close();
            // The path is put into the connection string as is, so it must not contain a
            // semicolon.
            m_dbConnection = new SQLiteConnection("Data Source=" + dbfullfilename + ";Version=3;");
            m_dbConnection.Open();
            // The writers that open their own connection use CurrentProjectPath; the import
            // wizard connects a new database through this method alone.
            GblVal.CurrentProjectPath = dbfullfilename;
        }
        //creating
        public static void createNewDatabase(string dbfullfilename)
        {
            // Produces an empty database file with no tables; callers then need connectToDatabase
            // followed by createTable.
            SQLiteConnection.CreateFile(dbfullfilename);
        }
        //creating tables
        public static void createTable()
        {
            // Plain "create table" statements throw if a table already exists, so this only runs
            // once, on a freshly created file.
            string sql = "create table tproject (prj_lkey integer primary key autoincrement, prj_sname varchar(250), prj_spath varchar(250))";
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();

            sql = "create table tprojectproperties (pro_lkey integer primary key autoincrement, pro_prj_lkey integer, pro_sname varchar(250), pro_svalue varchar(250))";
            command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();            

            // One row per drawing, with a few title-block fields copied out of tdrawingproperties
            // so the list can be shown without the key/value table.
            sql = "create table tdrawinglist (";
            sql += "dwg_lkey            integer primary key autoincrement";
            sql += ",dwg_sfilename      varchar(250)";
            sql += ",dwg_SearchPath     varchar(1000)";
            sql += ",dwg_FileName       varchar(250)";
            sql += ",dwg_CreationDate   datetime";
            sql += ",BLANKETTYP         varchar(250)";
            sql += ",DrawingName        varchar(250)";
            sql += ",INNH1              varchar(250)";
            sql += ",INNH2              varchar(250)";
            sql += ",Date              varchar(250)";
            sql += ",RevDate            varchar(250))";                          
            command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();
            
            // Key/value rows per drawing; dwp_dwg_lkey holds the dwg_lkey of the owning
            // tdrawinglist row, a link that only this code maintains (no foreign key).
            sql = "create table tdrawingproperties (dwp_lkey integer primary key autoincrement, dwp_dwg_lkey integer, dwp_sname varchar(250), dwp_svalue varchar(250))";
            command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();

            // GetObjekt and AddObjekt also create this table when it is missing, so older project
            // files without it still work.
            sql = "create table tobjekt (obj_lkey integer primary key autoincrement, obj_scode varchar(250), obj_sdesc varchar(250))";
            command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();
        }


        /// <summary>
        /// Returns the string "true" on success, or an exception's message plus stack trace, so
        /// callers must compare the text. A module name other than the four listed does nothing and
        /// still returns "true".
        /// </summary>
        public static string ImportTeleDrawings(List<string> drawinglist)
        {
            try
            {
                // ParentModuleName is compared in lower case; if it were null, the resulting
                // exception would be caught below and returned as text.
                if (GblVal.ParentModuleName.ToLower().Equals("acad"))
                    CallImportTeleDrawingsDotNET(drawinglist);
                else if (GblVal.ParentModuleName.ToLower().Equals("icad") || GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad"))
                    CallImportTeleDrawings(drawinglist);
            }
            catch (Exception ex)
            {
                return ex.Message + " " + ex.StackTrace;
            }
            return "true";
        }

        /// <summary>
        /// Loops over the list once, and each existing file becomes one register upsert; missing
        /// files are logged and skipped, so one bad path does not stop the batch.
        /// </summary>
        public static void CallImportTeleDrawingsDotNET(List<string> drawinglist)
        {
            iutility.DataMap dataMap = new iutility.DataMap();
            for (int index = 0; index < drawinglist.Count; ++index)
            {
                string drawing = drawinglist[index];
                if (File.Exists(drawing))
                {
                    iutility.GblVal.CloseNewDrawing = true;
                    iutility.DataMap objAttMap = iutility.DLLWraper.ImportDrawing(drawing, dataMap, iutility.CADBL.OpenMode.OPEN_FOR_READ);
                    // GetMappedDM maps a register name to the attribute tag used in the drawing,
                    // so the loop below finds each value by its tag. For example, if the map holds
                    // INNH1 → X, then drawingData["INNH1"] = objAttMap["X"].
                    iutility.DataMap dataObjAttMap = GblVal.GetMappedDM;
                    iutility.DataMap drawingData = new iutility.DataMap();
                    // A drawing that yields no attributes gets no register row and no message.
                    if (objAttMap.Count != 0)
                    {
                        foreach (string Key in dataObjAttMap.GetKeys())
                            drawingData.SetParam(Key, objAttMap.GetStrParam(dataObjAttMap.GetStrParam(Key)));

                        // updateDrawingData removes REVD and stores RevDate, so the revision date
                        // is copied across here before that happens.
                        drawingData["RevDate"] = drawingData["REVD"];
                        updateDrawingData(drawingData, drawing);
                    }
                }
                else
                {
                    GblVal.AppendLog("Error: Synkdatabasefromdwg file not found" + drawing);
                    iutility.DLLWraper.WriteMessage("Error: Synkdatabasefromdwg file not found" + drawing);
                }
            }
            // Runs even when every file was missing or empty, so the project is marked as imported
            // whenever this method finishes without throwing.
            UpdateProjectPropertiesImported();
        }



        /// <summary>
        /// Same flow as CallImportTeleDrawingsDotNET, but reads through DLLWraper.UpdateDrawing,
        /// which is the path used for the non-"acad" module names.
        /// </summary>
        public static void CallImportTeleDrawings(List<string> drawinglist)
        {
            iutility.DataMap dataMap = new iutility.DataMap();
            for (int index = 0; index < drawinglist.Count; ++index)
            {
                string drawing = drawinglist[index];
                if (File.Exists(drawing))
                {
                    iutility.GblVal.CloseNewDrawing = true;
                    iutility.DataMap objAttMap = iutility.DLLWraper.UpdateDrawing(drawing, dataMap, iutility.CADBL.OpenMode.OPEN_FOR_READ);
                    iutility.DataMap dataObjAttMap = GblVal.GetMappedDM;
                    iutility.DataMap drawingData = new iutility.DataMap();
                    if (objAttMap.Count != 0)
                    {
                        foreach (string Key in dataObjAttMap.GetKeys())
                            drawingData.SetParam(Key, objAttMap.GetStrParam(dataObjAttMap.GetStrParam(Key)));

                        drawingData["RevDate"] = drawingData["REVD"];
                        updateDrawingData(drawingData, drawing);
                    }
                }
                else
                {
                    GblVal.AppendLog("Error: Synkdatabasefromdwg file not found" + drawing);
                    iutility.DLLWraper.WriteMessage("Error: Synkdatabasefromdwg file not found" + drawing);
                }
            }
            UpdateProjectPropertiesImported();
        }



        /// <summary>
        /// Same dispatch and "true"/error-text result as ImportTeleDrawings, but for the older
        /// register drawing type.
        /// </summary>
        public static string ImportTeleregDrawings(List<string> drawinglist)
        {
            try
            {
                if (GblVal.ParentModuleName.ToLower().Equals("acad"))
                    CallImportTeleregDrawingsDotNET(drawinglist);
                else if (GblVal.ParentModuleName.ToLower().Equals("icad") || GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad"))
                    CallImportTeleregDrawings(drawinglist);
            }
            catch (Exception ex)
            {
                return ex.Message + " " + ex.StackTrace;
            }
            return "true";
        }

        public static void CallImportTeleregDrawingsDotNET(List<string> drawinglist)
        {
            // The keys of requestedTags are the attribute tags requested from each drawing. They are
            // all given empty values here, and later the same keys are read back by name.
            iutility.DataMap requestedTags = new iutility.DataMap();
            requestedTags.SetParam("RAD1", "");
            requestedTags.SetParam("RAD2", "");
            requestedTags.SetParam("RAD3", "");
            requestedTags.SetParam("RAD4", "");
            requestedTags.SetParam("DOK_TYP", "");
            requestedTags.SetParam("DOK_NR", "");
            requestedTags.SetParam("REVINDERING", "");
            requestedTags.SetParam("ORT", "");
            requestedTags.SetParam("TELE", "");
            requestedTags.SetParam("RIT", "");
            requestedTags.SetParam("DATUM", "");
            requestedTags.SetParam("GRANSK", "");
            requestedTags.SetParam("ARB.NR.", "");            
            requestedTags.SetParam("REV", "");
            requestedTags.SetParam("DWG-FIL", "");
            requestedTags.SetParam("PLOTTAD", "");
            requestedTags.SetParam("RAD1", "");
            requestedTags.SetParam("STÄLL", "");
            requestedTags.SetParam("FÄLT", "");
            requestedTags.SetParam("PLINT", "");
            requestedTags.SetParam("ANL.TYP", "");

            // DWG_FROM_TELEREG is copied into drawingData below with the value read from the drawing;
            // IS_DWG_FROM_TELEREG later looks for a stored value of "yes".
            requestedTags.SetParam("DWG_FROM_TELEREG", "YES");
            for (int index = 0; index < drawinglist.Count; ++index)
            {
                string drawing = drawinglist[index];
                if (File.Exists(drawing))
                {
                    iutility.GblVal.CloseNewDrawing = true;
                    iutility.DataMap objAttMap = iutility.DLLWraper.ImportDrawing(drawing, requestedTags, iutility.CADBL.OpenMode.OPEN_FOR_READ);
                    iutility.DataMap dataOtherAttMap = GblVal.GetMappedDM;
                    iutility.DataMap drawingData = new iutility.DataMap();
                    if (objAttMap.Count != 0)
                    {
                        foreach (string key in dataOtherAttMap.GetKeys())
                            drawingData.SetParam(key, objAttMap.GetStrParam(dataOtherAttMap.GetStrParam(key)));

                        // Runs after the mapped copy, so a raw tag whose name equals a register
                        // name overwrites the mapped value for that name.
                        foreach (string key in requestedTags.GetKeys())
                            drawingData.SetParam(key, objAttMap.GetStrParam(key));

                        //for tele reg
                        drawingData["RevDate"] = drawingData["REVD"];
                        updateDrawingData(drawingData, drawing);
                    }
                }
                else
                {
                    GblVal.AppendLog("Error: Synkdatabasefromdwg file not found" + drawing);
                    iutility.DLLWraper.WriteMessage("Error: Synkdatabasefromdwg file not found" + drawing);
                }
            }
            UpdateProjectPropertiesImported();
        }



        /// <summary>
        /// Same as CallImportTeleregDrawingsDotNET, except that reading goes through UpdateDrawing
        /// and TDEKB is added to the requested tags.
        /// </summary>
        public static void CallImportTeleregDrawings(List<string> drawinglist)
        {
            iutility.DataMap requestedTags = new iutility.DataMap();
            requestedTags.SetParam("RAD1", "");
            requestedTags.SetParam("RAD2", "");
            requestedTags.SetParam("RAD3", "");
            requestedTags.SetParam("RAD4", "");
            requestedTags.SetParam("DOK_TYP", "");
            requestedTags.SetParam("DOK_NR", "");
            requestedTags.SetParam("REVINDERING", "");
            requestedTags.SetParam("ORT", "");
            requestedTags.SetParam("TELE", "");
            requestedTags.SetParam("RIT", "");
            requestedTags.SetParam("DATUM", "");
            requestedTags.SetParam("GRANSK", "");
            requestedTags.SetParam("ARB.NR.", "");
            requestedTags.SetParam("REV", "");
            requestedTags.SetParam("DWG-FIL", "");
            requestedTags.SetParam("PLOTTAD", "");
            requestedTags.SetParam("RAD1", "");
            requestedTags.SetParam("STÄLL", "");
            requestedTags.SetParam("FÄLT", "");
            requestedTags.SetParam("PLINT", "");
            requestedTags.SetParam("ANL.TYP", "");

            requestedTags.SetParam("DWG_FROM_TELEREG", "YES");
            // Because every key of requestedTags is copied into drawingData, TDEKB is also stored as a
            // drawing property, with the value read from the drawing.
            requestedTags.SetParam("TDEKB", "TDEKBG");
            for (int index = 0; index < drawinglist.Count; ++index)
            {
                string drawing = drawinglist[index];
                if (File.Exists(drawing))
                {
                    iutility.GblVal.CloseNewDrawing = true;
                    iutility.DataMap objAttMap = iutility.DLLWraper.UpdateDrawing(drawing, requestedTags, iutility.CADBL.OpenMode.OPEN_FOR_READ);
                    iutility.DataMap dataOtherAttMap = GblVal.GetMappedDM;
                    iutility.DataMap drawingData = new iutility.DataMap();
                    if (objAttMap.Count != 0)
                    {
                        foreach (string key in dataOtherAttMap.GetKeys())
                            drawingData.SetParam(key, objAttMap.GetStrParam(dataOtherAttMap.GetStrParam(key)));

                        foreach (string key in requestedTags.GetKeys())
                            drawingData.SetParam(key, objAttMap.GetStrParam(key));

                        //for tele reg
                        drawingData["RevDate"] = drawingData["REVD"];
                        updateDrawingData(drawingData, drawing);
                    }
                }
                else
                {
                    GblVal.AppendLog("Error: Synkdatabasefromdwg file not found" + drawing);
                    iutility.DLLWraper.WriteMessage("Error: Synkdatabasefromdwg file not found" + drawing);
                }
            }
            UpdateProjectPropertiesImported();
        }

        /// <summary>
        /// Writes three fixed project properties through updateImportedProjectProperties. That
        /// method deletes by name before inserting, so repeated imports leave a single row for each
        /// name.
        /// </summary>
        private static void UpdateProjectPropertiesImported()
        {
            iutility.DataMap dm = new iutility.DataMap();
            dm.SetParam("TDEKB", "TDEKBG");
            dm.SetParam("radioTidigare", "True");
            dm.SetParam("radioGallande", "False");
            updateImportedProjectProperties(dm);
        }

        #region data update/query
        /// <summary>
        /// Upserts the register entry for one file. The file's full path is the lookup key: an
        /// existing row gets its INNH1/INNH2/Date/RevDate refreshed, and a new row is inserted
        /// otherwise. All tdrawingproperties rows are then replaced with the contents of dm, and
        /// matching project properties are updated.
        /// </summary>
        internal static void updateDrawingData(iutility.DataMap dm, string filename)
        {
            DataTable dt;
            SQLiteCommand command;
            SQLiteDataAdapter adapter;
            string sql;
            int dwg_lkey = 0;

            // Mutates the caller's map; after this, REVD is neither stored as a property nor
            // pushed to project properties.
            dm.Remove("REVD");

            // Paths are matched as exact strings, so the same file written with different case or
            // separators is treated as a new drawing.
            sql = "select dwg_lkey from tdrawinglist where dwg_sfilename = @filename";
            command = new SQLiteCommand(sql, m_dbConnection);
            command.Parameters.AddWithValue("@filename", filename);
            adapter = new SQLiteDataAdapter(command);
            dt = new DataTable();
            adapter.Fill(dt);




            if (dt.Rows.Count > 0)
            {
                // Only the first row is used if the same path was registered more than once.
                dwg_lkey = Convert.ToInt32(dt.Rows[0][0]);

                string sqlDwgList = string.Empty;

                // Only when GblVal.IsCreateDrawing is set is dwg_CreationDate reset to now;
                // otherwise the original timestamp is kept. The Date column is filled from the
                // DATUM key.
                if(GblVal.IsCreateDrawing)
                     sqlDwgList = "update tdrawinglist set INNH1=@innh1, INNH2=@innh2, Date =@date, RevDate=@revdate, dwg_CreationDate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where dwg_lkey= " + dwg_lkey.ToString() ;
                else
                     sqlDwgList = "update tdrawinglist set INNH1=@innh1, INNH2=@innh2, Date =@date, RevDate=@revdate where dwg_lkey= " + dwg_lkey.ToString();
                SQLiteCommand commandDwgList = new SQLiteCommand(sqlDwgList, m_dbConnection);
                commandDwgList.Parameters.AddWithValue("@innh1", dm.GetStrParam("INNH1"));
                commandDwgList.Parameters.AddWithValue("@innh2", dm.GetStrParam("INNH2"));
                commandDwgList.Parameters.AddWithValue("@date", dm.GetStrParam("DATUM"));
                commandDwgList.Parameters.AddWithValue("@revdate", dm.GetStrParam("RevDate"));
                commandDwgList.ExecuteNonQuery();
            }
            else
            {
                FileInfo fInfo = new FileInfo(filename);
                // Keeps the whole value when it contains BLANKETT or DRIFT in any case; otherwise
                // only the text up to the first space is kept, e.g. "K1 LIGG" → "K1". An empty
                // value stays empty, because Split returns one empty element.
                string blankettyp = dm.GetStrParam("BLANKETTYP").ToUpper().Contains("BLANKETT") || dm.GetStrParam("BLANKETTYP").ToUpper().Contains("DRIFT") ? dm.GetStrParam("BLANKETTYP") : dm.GetStrParam("BLANKETTYP").Split(' ').First();

                sql = "insert into tdrawinglist (dwg_sfilename,dwg_SearchPath,dwg_FileName,dwg_CreationDate,BLANKETTYP,DrawingName,INNH1,INNH2,Date,RevDate) ";
                // The timestamp is stored as local-time text "yyyy-MM-dd HH:mm:ss", which sorts
                // correctly as a string.
                sql += " values(@filename, @searchpath, @name, '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', @blankettyp, @drawingname, @innh1, @innh2, @date, @revdate)";
                command = new SQLiteCommand(sql, m_dbConnection);
                command.Parameters.AddWithValue("@filename", filename);
                // dwg_SearchPath and dwg_FileName are derived from the same path that is stored in
                // dwg_sfilename.
                command.Parameters.AddWithValue("@searchpath", fInfo.Directory.FullName);
                command.Parameters.AddWithValue("@name", fInfo.Name);
                command.Parameters.AddWithValue("@blankettyp", blankettyp);
                command.Parameters.AddWithValue("@drawingname", dm.GetStrParam("DrawingName"));
                command.Parameters.AddWithValue("@innh1", dm.GetStrParam("INNH1"));
                command.Parameters.AddWithValue("@innh2", dm.GetStrParam("INNH2"));
                command.Parameters.AddWithValue("@date", dm.GetStrParam("DATUM"));
                command.Parameters.AddWithValue("@revdate", dm.GetStrParam("RevDate"));
                command.ExecuteNonQuery();

                // Reads the new autoincrement key back through the same path lookup, so the
                // properties written below attach to this row.
                sql = "select dwg_lkey from tdrawinglist where dwg_sfilename = @filename";
                command = new SQLiteCommand(sql, m_dbConnection);
                command.Parameters.AddWithValue("@filename", filename);
                adapter = new SQLiteDataAdapter(command);
                dt = new DataTable();
                adapter.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    dwg_lkey = Convert.ToInt32(dt.Rows[0][0]);
                }
                else
                {
                    // If the row cannot be found again, the method stops here, so neither drawing
                    // properties nor project properties are written.
                    iutility.GblVal.CADApp.WriteMessage(Environment.NewLine + "Error getting drawing lkey " + filename);
                    return;
                }

            }
            // Deleting first makes the property set equal to dm exactly, so keys missing from this
            // import disappear. This runs on m_dbConnection, the inserts on a connection to
            // GblVal.CurrentProjectPath, which connectToDatabase sets to the same file.
            sql = "delete from tdrawingproperties where dwp_dwg_lkey =" + dwg_lkey;
            command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();

            updateDrawingDataBulk(dm, filename, dwg_lkey);

            // Every key in dm is also pushed to the project properties. Update-only, so just names
            // that already exist in tprojectproperties change, and every row with that name is
            // overwritten.
            using (var conn = new SQLiteConnection("Data Source=" + GblVal.CurrentProjectPath + ";Version=3;"))
            {
                conn.Open();
                using (var cmd = new SQLiteCommand(conn))
                {
                    using (var transaction = conn.BeginTransaction())
                    {
                        foreach (string key in dm.GetKeys())
                        {
                            try
                            {
                                sql = "update tprojectproperties set pro_svalue=@value where pro_sname=@name";
                                cmd.CommandText = sql;
                                // The command object is reused for each key, so the previous key's
                                // parameters must be cleared first.
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@value", dm.GetStrParam(key));
                                cmd.Parameters.AddWithValue("@name", key);
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                // A failure for one key is shown in a message box and the loop
                                // continues; the keys that succeeded are still committed.
                                MessageBox.Show(ex.Message + " " + ex.StackTrace + " \n\r" + sql); 
                            }
                        }
                        transaction.Commit();
                    }
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Inserts one tdrawingproperties row per key of dm for the given drawing key. Everything
        /// is done in one transaction on a private connection, so SQLite commits once instead of
        /// once per row.
        /// </summary>
        internal static void updateDrawingDataBulk(iutility.DataMap dm, string filename, int currentdwglkey)
        {
            //bulk insert
            using (var conn = new SQLiteConnection("Data Source=" + GblVal.CurrentProjectPath + ";Version=3;"))
            {
                conn.Open();
                using (var cmd = new SQLiteCommand(conn))
                {
                    using (var transaction = conn.BeginTransaction())
                    {
                        foreach (string key in dm.GetKeys())
                        {
                            // BLANKETTYP is shortened with the same rule as the tdrawinglist
                            // insert, and the shortened value is written back into dm, so the
                            // caller sees it too.
                            if (key.ToLower() == "blankettyp")
                                if (!dm.GetStrParam(key).ToUpper().Contains("BLANKETT") && !dm.GetStrParam("BLANKETTYP").ToUpper().Contains("DRIFT"))
                                    dm.SetParam(key, dm.GetStrParam(key).Split(' ').First());

                            // This method does not delete anything, so calling it without removing
                            // old rows first gives duplicate names for the drawing.
                            cmd.CommandText = "insert into tdrawingproperties (dwp_dwg_lkey, dwp_sname, dwp_svalue) values(" + currentdwglkey + ", @name, @value)";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@name", key);
                            cmd.Parameters.AddWithValue("@value", dm.GetStrParam(key));
                            cmd.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Same upsert as updateDrawingData(dm, filename), with three differences: dwg_CreationDate
        /// is always refreshed on update, property rows are inserted one by one on m_dbConnection
        /// without a transaction, and project properties are not touched.
        /// </summary>
        internal static void updateDrawingDatasaveas(iutility.DataMap dm, string filename)
        {
            DataTable dt;
            SQLiteCommand command;
            SQLiteDataAdapter adapter;
            string sql;
            int dwg_lkey = 0;

            // As in updateDrawingData, REVD is removed from the caller's map before anything is
            // stored.
            dm.Remove("REVD");

            sql = "select dwg_lkey from tdrawinglist where dwg_sfilename = @filename";
            command = new SQLiteCommand(sql, m_dbConnection);
            command.Parameters.AddWithValue("@filename", filename);
            adapter = new SQLiteDataAdapter(command);
            dt = new DataTable();
            adapter.Fill(dt);

            if (dt.Rows.Count > 0)
            {
                dwg_lkey = Convert.ToInt32(dt.Rows[0][0]);

                // Unlike updateDrawingData, this ignores GblVal.IsCreateDrawing and always stamps
                // the current time.
                string sqlDwgList = "update tdrawinglist set INNH1 =@innh1, INNH2 =@innh2, Date =@date, RevDate=@revdate,  dwg_CreationDate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where dwg_lkey = " + dwg_lkey.ToString();
                SQLiteCommand commandDwgList = new SQLiteCommand(sqlDwgList, m_dbConnection);
                commandDwgList.Parameters.AddWithValue("@innh1", dm.GetStrParam("INNH1"));
                commandDwgList.Parameters.AddWithValue("@innh2", dm.GetStrParam("INNH2"));
                commandDwgList.Parameters.AddWithValue("@date", dm.GetStrParam("DATUM"));
                commandDwgList.Parameters.AddWithValue("@revdate", dm.GetStrParam("RevDate"));
                commandDwgList.ExecuteNonQuery();
            }
            else
            {
                FileInfo fInfo = new FileInfo(filename);
                string blankettyp = dm.GetStrParam("BLANKETTYP").ToUpper().Contains("BLANKETT") || dm.GetStrParam("BLANKETTYP").ToUpper().Contains("DRIFT") ? dm.GetStrParam("BLANKETTYP") : dm.GetStrParam("BLANKETTYP").Split(' ').First();
                sql = "insert into tdrawinglist (dwg_sfilename,dwg_SearchPath,dwg_FileName,dwg_CreationDate,BLANKETTYP,DrawingName,INNH1,INNH2,Date,RevDate) ";
                sql += " values(@filename, @searchpath, @name, '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', @blankettyp, @drawingname, @innh1, @innh2, @date, @revdate)";
                command = new SQLiteCommand(sql, m_dbConnection);
                command.Parameters.AddWithValue("@filename", filename);
                command.Parameters.AddWithValue("@searchpath", fInfo.Directory.FullName);
                command.Parameters.AddWithValue("@name", fInfo.Name);
                command.Parameters.AddWithValue("@blankettyp", blankettyp);
                command.Parameters.AddWithValue("@drawingname", dm.GetStrParam("DrawingName"));
                command.Parameters.AddWithValue("@innh1", dm.GetStrParam("INNH1"));
                command.Parameters.AddWithValue("@innh2", dm.GetStrParam("INNH2"));
                command.Parameters.AddWithValue("@date", dm.GetStrParam("DATUM"));
                command.Parameters.AddWithValue("@revdate", dm.GetStrParam("RevDate"));
                command.ExecuteNonQuery();

                sql = "select dwg_lkey from tdrawinglist where dwg_sfilename = @filename";
                command = new SQLiteCommand(sql, m_dbConnection);
                command.Parameters.AddWithValue("@filename", filename);
                adapter = new SQLiteDataAdapter(command);
                dt = new DataTable();
                adapter.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    dwg_lkey = Convert.ToInt32(dt.Rows[0][0]);
                }
                else
                {
                    iutility.GblVal.CADApp.WriteMessage(Environment.NewLine + "Error getting drawing lkey " + filename);
                    return;
                }
            }
            // Old property rows are removed so that the loop below leaves exactly the keys of dm.
            sql = "delete from tdrawingproperties where dwp_dwg_lkey =" + dwg_lkey;
            command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();

            foreach (string key in dm.GetKeys())
            {
                // Same BLANKETTYP shortening rule as elsewhere: values containing BLANKETT or
                // DRIFT stay whole, anything else is cut at the first space.
                if (key.ToLower() == "blankettyp")
                    if (!dm.GetStrParam(key).ToUpper().Contains("BLANKETT") && !dm.GetStrParam(key).ToUpper().Contains("DRIFT"))
                        dm.SetParam(key, dm.GetStrParam(key).Split(' ').First());

                sql = "insert into tdrawingproperties (dwp_dwg_lkey, dwp_sname, dwp_svalue) values(" + dwg_lkey + ", @name, @value)";
                command = new SQLiteCommand(sql, m_dbConnection);
                command.Parameters.AddWithValue("@name", key);
                command.Parameters.AddWithValue("@value", dm.GetStrParam(key));
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Edits an existing drawing by key. Property rows are only updated, never inserted, so
        /// keys with no existing row are dropped. Values equal to GblVal.VARIES are left untouched.
        /// Returns false if any statement throws; statements already run stay applied.
        /// </summary>
        internal static bool updateDrawingData(iutility.DataMap drawingdata, int dwg_lkey)
        {
            // Register name → drawing tag map, used below to also update rows stored under the tag
            // name.
            iutility.DataMap predefDataMap = GblVal.GetMappedDM;

            SQLiteCommand command;
            string sql;

            drawingdata.Remove("REVD");

            try
            {


                foreach (string key in drawingdata.GetKeys())
                {
                    // A value of GblVal.VARIES means "leave as is", so it is neither stored nor
                    // copied into tdrawinglist below.
                    if (drawingdata.GetStrParam(key) == GblVal.VARIES)
                        continue;

                    if (key.ToLower() == "blankettyp")
                        if (!drawingdata.GetStrParam(key).ToUpper().Contains("BLANKETT") && !drawingdata.GetStrParam(key).ToUpper().Contains("DRIFT"))
                            drawingdata.SetParam(key, drawingdata.GetStrParam(key).Split(' ').First());
                    
                    sql = "update tdrawingproperties set dwp_svalue = @value where dwp_dwg_lkey = " + dwg_lkey.ToString() + " and dwp_sname = @name";
                    command = new SQLiteCommand(sql, m_dbConnection);
                    command.Parameters.AddWithValue("@value", drawingdata.GetStrParam(key));
                    command.Parameters.AddWithValue("@name", key);
                    command.ExecuteNonQuery();

                    #region value in database specific check
                    try
                    {
                        // IS_DWG_FROM_TELEREG looks at every drawing in the database and runs
                        // again for each key. When it is true, a row named after the mapped tag is
                        // updated too; e.g. with INNH1 → X, the row named X gets the INNH1 value.
                        // An error here makes the method return false, as elsewhere.
                        if (predefDataMap.Keys.Contains(key) && IS_DWG_FROM_TELEREG())
                        {
                            sql = "update tdrawingproperties set dwp_svalue = @value where dwp_dwg_lkey = " + dwg_lkey.ToString() + " and dwp_sname = @name";
                            command = new SQLiteCommand(sql, m_dbConnection);
                            command.Parameters.AddWithValue("@value", drawingdata.GetStrParam(key));
                            command.Parameters.AddWithValue("@name", predefDataMap.GetStrParam(key));
                            command.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    { return false; }
                    #endregion
                }

                // Only INNH1, INNH2 and RevDate are mirrored into the tdrawinglist columns that
                // the list reads directly.
                if (drawingdata.Keys.Contains("INNH1") && drawingdata.GetStrParam("INNH1") != GblVal.VARIES)
                {
                    sql = "update tdrawinglist set INNH1 = @value  where dwg_lkey = " + dwg_lkey.ToString();
                    command = new SQLiteCommand(sql, m_dbConnection);
                    command.Parameters.AddWithValue("@value", drawingdata.GetStrParam("INNH1"));
                    command.ExecuteNonQuery();
                }

                if (drawingdata.Keys.Contains("INNH2") && drawingdata.GetStrParam("INNH2") != GblVal.VARIES)
                {
                    sql = "update tdrawinglist set INNH2 = @value  where dwg_lkey = " + dwg_lkey.ToString();
                    command = new SQLiteCommand(sql, m_dbConnection);
                    command.Parameters.AddWithValue("@value", drawingdata.GetStrParam("INNH2"));
                    command.ExecuteNonQuery();
                }

                if (drawingdata.Keys.Contains("RevDate") && drawingdata.GetStrParam("RevDate") != GblVal.VARIES)
                {
                    sql = "update tdrawinglist set RevDate = @value  where dwg_lkey = " + dwg_lkey.ToString();
                    command = new SQLiteCommand(sql, m_dbConnection);
                    command.Parameters.AddWithValue("@value", drawingdata.GetStrParam("RevDate"));
                    command.ExecuteNonQuery();
                }



            }
            catch (Exception ex)
            { return false; }








            return true;
        }

        /// <summary>
        /// Returns the key of the first row with this exact path. If there is none, it writes a
        /// message to the CAD command line and returns 0; autoincrement keys start at 1, so 0 means
        /// "not found".
        /// </summary>
        internal static int getDrawinglkey(string filename)
        {
            DataTable dt;
            SQLiteCommand command;
            SQLiteDataAdapter adapter;
            string sql;

            sql = "select dwg_lkey from tdrawinglist where dwg_sfilename = @filename";
            command = new SQLiteCommand(sql, m_dbConnection);
            command.Parameters.AddWithValue("@filename", filename);
            adapter = new SQLiteDataAdapter(command);
            dt = new DataTable();
            adapter.Fill(dt);



            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0]);
            }
            else
            {
                iutility.GblVal.CADApp.WriteMessage(Environment.NewLine + "Error getting drawing lkey " + filename);
                return 0;
            }
        }

        /// <summary>
        /// Replaces project properties with the names and values taken from the controls of
        /// projectdata, standards and logodata. Rows with those names are deleted first and then
        /// inserted again, so each name ends up with one row.
        /// </summary>
        internal static void updateProjectProperties(GroupBox projectdata, GroupBox standards, GroupBox textoptions, GroupBox logodata)
        {
            iutility.DataMap dm = iutility.DataConverter.CtlsToDataMap(projectdata.Controls);
            dm.Append(iutility.DataConverter.CtlsToDataMap(standards.Controls));
            dm.Append(iutility.DataConverter.CtlsToDataMap(logodata.Controls));

            string[] names = dm.Keys.ToArray();
            // Builds one numbered placeholder per name for the IN list; e.g. with two keys the SQL
            // reads "in (@name0,@name1)".
            string metadatanames = String.Join(",", names.Select((k, i) => "@name" + i).ToArray());
            string sql = "delete from tprojectproperties where pro_sname in (" + metadatanames + ")";
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            for (int i = 0; i < names.Length; i++)
                command.Parameters.AddWithValue("@name" + i, names[i]);
            command.ExecuteNonQuery();

            foreach (string key in dm.GetKeys())
            {
                // pro_prj_lkey is not set, so it stays null on every row written here.
                sql = "insert into tprojectproperties (pro_sname, pro_svalue) values(@name, @value)";
                command = new SQLiteCommand(sql, m_dbConnection);
                command.Parameters.AddWithValue("@name", key);
                command.Parameters.AddWithValue("@value", dm.GetStrParam(key));
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Same delete-then-insert as updateProjectProperties, but for a map the caller has already
        /// built, such as the imported-project flags.
        /// </summary>
        internal static void updateImportedProjectProperties(iutility.DataMap dm)
        {
            string[] names = dm.Keys.ToArray();
            string metadatanames = String.Join(",", names.Select((k, i) => "@name" + i).ToArray());
            string sql = "delete from tprojectproperties where pro_sname in (" + metadatanames + ")";
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            for (int i = 0; i < names.Length; i++)
                command.Parameters.AddWithValue("@name" + i, names[i]);
            command.ExecuteNonQuery();

            foreach (string key in dm.GetKeys())
            {
                sql = "insert into tprojectproperties (pro_sname, pro_svalue) values(@name, @value)";
                command = new SQLiteCommand(sql, m_dbConnection);
                command.Parameters.AddWithValue("@name", key);
                command.Parameters.AddWithValue("@value", dm.GetStrParam(key));
                command.ExecuteNonQuery();
            }
        }



        /// <summary>
        /// Opens a separate connection to the given file and returns the
        /// BLANKETTYPListSelectedValue rows for one drawing as a map; returns null after the
        /// missing-file message.
        /// </summary>
        public static iutility.DataMap GetBlankettypeSelectedValue(string filename, int dwg_lkey)
        {
            if (!validateDBFileExists(filename))           
                return null;
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + filename + ";Version=3;"))
            {
                connection.Open();
                string sql = "select dwp_sname, dwp_svalue from tdrawingproperties where dwp_sname='BLANKETTYPListSelectedValue' and dwp_dwg_lkey =" + dwg_lkey.ToString();
                SQLiteCommand command = new SQLiteCommand(sql, connection);
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                DataTable dt = new DataTable();
                adapter.Fill(dt);

                return new iutility.DataMap(dt);
            }
        }

        /// <summary>
        /// Builds the grid source. The first query gives one row per drawing with the fixed
        /// columns; then every distinct property name not excluded below becomes a column; then
        /// each drawing's property values are copied into those columns.
        /// </summary>
        internal static DataTable GetDrawingList()
        {
            string sql = "select dwg_lkey,dwg_sfilename,dwg_SearchPath SearchPath, ";
            sql += "                dwg_FileName FileName, ";
            sql += "                dwg_CreationDate CreationDate, ";
            sql += "                BLANKETTYP, ";
            // SQLite's replace is case-sensitive and removes every occurrence, so "A-101.dwg"
            // becomes "A-101" but "A-101.DWG" stays unchanged.
            sql += "                replace(dwg_FileName,'.dwg','') DrawingName, ";
            sql += "                INNH1,INNH2, ";
            sql += "                Date,";
            sql += "                RevDate ";
            sql += "            from tdrawinglist order by dwg_lkey";

            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);

            SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
            DataTable dt = new DataTable();
            adapter.Fill(dt);



            DataTable dtProperties = new DataTable();
            try
            {
                // Loads every property row of every drawing at once; the filling step below
                // filters it per drawing in memory.
                sql = "select dwp_lkey, dwp_dwg_lkey, dwp_sname, dwp_svalue from tdrawingproperties order by dwp_lkey";
                SQLiteCommand command2 = new SQLiteCommand(sql, m_dbConnection);
                SQLiteDataAdapter adapter2 = new SQLiteDataAdapter(command2);
                adapter2.Fill(dtProperties);
            }
            catch (Exception ex) { MessageBox.Show("Error Ln 795 " + ex.Message + " " + ex.StackTrace); }

            try
            {
                // Lower-case names that never get their own column, either because a fixed column
                // already covers them or because they are internal; comparisons use ToLower.
                string[] dmnotindt = { "blankettyp", "drawingname", "innh1", "innh2", "date", "revd", "dwg_from_telereg", "objektdisplaymember", "objektstandard", "objektvaluemember", "objekthiddendisplaymember", "filnamn", "blankettyplistselectedvalue", "stycklista", "system.data.datatable" };
                // Distinct property names, taken from all drawings together.
                DataRow[] dr_dwp_sname = dtProperties.DefaultView.ToTable(true, "dwp_sname").Rows.Cast<DataRow>().ToArray<DataRow>();
                try
                {
                    // When no drawing is marked as a register import, this fixed set of columns is
                    // added first, in this order, even if no drawing has those properties; names
                    // that already exist or are excluded are skipped.
                    if (!IS_DWG_FROM_TELEREG())
                    {
                        //adding defined columns
                        string[] definedcolumns = { "BLANKETTYP", "OBJEKT1", "OBJEKT2", "DOKBET1",
                            "DOKBET2", "INNH1", "INNH2", "INNH3", "INNH4", "INNH5", "SIDA", "FORTS", "STATUS", "REV", "RevDate",
                            "UTSKRIVEN", "ANM1", "ANM2", "ANM3", "ANM4", "ANM5" };
                        foreach (string s in definedcolumns)
                            if (s != null)
                            {
                                if (s != string.Empty)
                                    if (!dt.Columns.Contains(s) && !dmnotindt.Contains(s.ToLower()))
                                        dt.Columns.Add(s);
                            }
                    }
                }
                catch (Exception ex) { MessageBox.Show("Error: 835 " + ex.Message + " " + ex.StackTrace); }
                for (int i = 0; i < dr_dwp_sname.Length; i++)
                {
                    if (dr_dwp_sname[i]["dwp_sname"] == null)
                        continue;
                    if (dr_dwp_sname[i]["dwp_sname"] == DBNull.Value)
                        continue;
                    string added_dwp_sname = Convert.ToString(dr_dwp_sname[i]["dwp_sname"]);
                    if (added_dwp_sname == string.Empty)
                        continue;
                    //if Not a predefined
                    if (!dmnotindt.Contains(added_dwp_sname.ToLower()))
                    {
                        //Main Form Fields. if not main fields
                        try
                        {
                            // A property whose name matches a control anywhere on the main form
                            // (child controls are searched too) is not shown as a column.
                            if (GblVal.MainFormControls.Find(added_dwp_sname, true).Length == 0)
                            {
                                if (!dt.Columns.Contains(added_dwp_sname))
                                {
                                    try
                                    {
                                        dt.Columns.Add(added_dwp_sname);
                                    }
                                    catch (Exception exE5)
                                    {
                                        MessageBox.Show(exE5.Message + " " + exE5.StackTrace);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + " "+ex.StackTrace);
                        }
                    }
                }

            }
            catch (Exception exE4) { MessageBox.Show("Error Ln 813 " + exE4.Message + " " + exE4.StackTrace); }
                        //select value
            try
            {
                // For each drawing row, copies every property value whose name is a column. This
                // includes fixed columns such as BLANKETTYP, so a stored property overrides the
                // tdrawinglist value; names without a column are ignored.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow[] drTemp = dtProperties.Select("dwp_dwg_lkey=" + dt.Rows[i]["dwg_lkey"]);
                    for (int j = 0; j < drTemp.Length; j++)
                    {
                        if (dt.Columns.Contains(drTemp[j]["dwp_sname"].ToString()))
                            dt.Rows[i][drTemp[j]["dwp_sname"].ToString()] = drTemp[j]["dwp_svalue"].ToString();
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show("Error Ln 830 " + ex.Message + " " + ex.StackTrace); }

            return dt;
        }

        /// <summary>
        /// Reads the fixed columns of another project file through its own connection, without
        /// adding property columns; returns null after the missing-file message.
        /// </summary>
        internal static DataTable GetDrawingList(string dbfullfilename)
        {
            if (!validateDBFileExists(dbfullfilename))            
                return null;

            SQLiteConnection connection;
            using (connection = new SQLiteConnection("Data Source=" + dbfullfilename + ";Version=3;"))
            {
                connection.Open();

                string sql = "select dwg_lkey,dwg_sfilename,dwg_SearchPath SearchPath, ";
                sql += "                dwg_FileName FileName, ";
                sql += "                dwg_CreationDate CreationDate, ";
                sql += "                BLANKETTYP, ";
                sql += "                replace(dwg_FileName,'.dwg','') DrawingName, ";
                sql += "                INNH1,INNH2, ";
                sql += "                Date,";
                sql += "                RevDate ";
                sql += "            from tdrawinglist order by dwg_lkey";

                SQLiteCommand command = new SQLiteCommand(sql, connection);

                SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Same fixed columns as GetDrawingList for a single key; the table is empty when the key
        /// does not exist.
        /// </summary>
        internal static DataTable GetDrawingDataRow(int dwg_lkey)
        {
            string sql = "select dwg_lkey,dwg_sfilename,dwg_SearchPath SearchPath, ";
            sql += "                    dwg_FileName FileName, ";
            sql += "                    dwg_CreationDate CreationDate, ";
            sql += "                    BLANKETTYP, ";
            sql += "                    replace(dwg_FileName,'.dwg','') DrawingName, ";
            sql += "                    INNH1,INNH2, ";
            sql += "                    Date, ";
            sql += "                    RevDate ";
            sql += "         from tdrawinglist where dwg_lkey=" + dwg_lkey;

            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns every project property as a map, except DOKBET2, which is removed before
        /// returning.
        /// </summary>
        internal static iutility.DataMap getProjectData()
        {
            string sql = "select pro_sname, pro_svalue from tprojectproperties";
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            iutility.DataMap dm = new iutility.DataMap(dt);
            dm.Remove("DOKBET2");
            return dm;
        }



        /// <summary>
        /// Gathers everything known about one drawing: its property rows, then INNH1, INNH2 and
        /// RevDate from tdrawinglist set over them, then the project properties appended.
        /// </summary>
        internal static iutility.DataMap getDrawingData(int dwg_lkey)
        {
            string sql = "select dwp_sname, dwp_svalue from tdrawingproperties where dwp_dwg_lkey =" + dwg_lkey;
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            iutility.DataMap dm = new iutility.DataMap(dt);

            sql = "select INNH1, INNH2, RevDate from tdrawinglist where dwg_lkey =" + dwg_lkey;
            SQLiteCommand command2 = new SQLiteCommand(sql, m_dbConnection);
            SQLiteDataAdapter adapter2 = new SQLiteDataAdapter(command2);
            DataTable dtDrawingList = new DataTable();
            adapter2.Fill(dtDrawingList);
            if (dtDrawingList.Rows.Count == 1)
            {
                dm.SetParam("INNH1", dtDrawingList.Rows[0]["INNH1"]);
                dm.SetParam("INNH2", dtDrawingList.Rows[0]["INNH2"]);
                dm.SetParam("RevDate", dtDrawingList.Rows[0]["RevDate"]);
            }
            else
            {
                // Shown whenever the row count is not exactly one, including zero; the list fields
                // are then simply not set.
                MessageBox.Show("Error " + sql + " returns more than " + dtDrawingList.Rows.Count.ToString() + " row");
            }

            dm.Append(getProjectData());
            return dm;
        }

        /// <summary>
        /// True when any drawing in the database has DWG_FROM_TELEREG set to "yes" in any case, so
        /// the answer applies to the whole project, not to one drawing.
        /// </summary>
        internal static bool IS_DWG_FROM_TELEREG()
        {
            string sql = "select dwp_sname, dwp_svalue from tdrawingproperties where dwp_sname='DWG_FROM_TELEREG'";
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
            DataTable dt = new DataTable();
            adapter.Fill(dt);

            DataRow dr = dt.Rows.Cast<DataRow>().Where(r => Convert.ToString(r["dwp_svalue"]).ToLower() == "yes").FirstOrDefault();
            if (dr != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Deletes the file first. If that throws, for example because the drawing is open, the
        /// register is left unchanged; a file that is already missing goes straight to the database
        /// removal.
        /// </summary>
        internal static void deleteDrawing(int dwg_lkey, string dwgfullfilename)
        {
            try
            {
                if (File.Exists(dwgfullfilename)) File.Delete(dwgfullfilename);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Filen är öppen. Stäng filen för att radera filen från databasen och hårddisken.", productcaption);
                return;
            }
            try
            {
                // Property rows are removed before the list row, so a failure between the two
                // leaves the list row and not orphaned properties.
                string sql = "delete from tdrawingproperties where dwp_dwg_lkey =" + dwg_lkey;
                SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
                command.ExecuteNonQuery();

                sql = "delete from tdrawinglist where dwg_lkey =" + dwg_lkey;
                command = new SQLiteCommand(sql, m_dbConnection);
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Fel uppstått! Raderar fil från databasen." + ex.Message + " " + ex.StackTrace, productcaption);
            }

        }
        /// <summary>
        /// Removes only the register entry, properties first and then the list row; the file on
        /// disk is left in place.
        /// </summary>
        internal static void deleteDrawingFromList(int dwg_lkey, string dwgfullfilename)
        {
            try
            {
                string sql = "delete from tdrawingproperties where dwp_dwg_lkey =" + dwg_lkey;
                SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
                command.ExecuteNonQuery();

                sql = "delete from tdrawinglist where dwg_lkey =" + dwg_lkey;
                command = new SQLiteCommand(sql, m_dbConnection);
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Fel uppstått! Raderar fil från databasen." + ex.Message + " " + ex.StackTrace, productcaption);
            }

        }

        /// <summary>
        /// Makes sure tobjekt exists, then returns its code/description pairs; the result is an
        /// empty array, never null, when there are no rows.
        /// </summary>
        internal static OBJEKT[] GetObjekt()
        {
            string sql = "SELECT name FROM sqlite_master WHERE type='table' AND name='tobjekt'";
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            if (dt.Rows.Count == 0)
            {
                sql = "create table if not exists tobjekt (obj_lkey integer primary key autoincrement, obj_scode varchar(250), obj_sdesc varchar(250))";
                command = new SQLiteCommand(sql, m_dbConnection);
                command.ExecuteNonQuery();
            }


            sql = "select obj_scode ValueMember, obj_sdesc DisplayMember from tobjekt";
            command = new SQLiteCommand(sql, m_dbConnection);
            adapter = new SQLiteDataAdapter(command);
            dt = new DataTable();
            adapter.Fill(dt);
            OBJEKT[] objs = new OBJEKT[0];
            if (dt.Rows.Count != 0)
                objs = dt.Rows.Cast<DataRow>().Select(r => new OBJEKT() { DisplayMember = Convert.ToString(r["DisplayMember"]), ValueMember = Convert.ToString(r["ValueMember"]) }).ToArray();

            return objs;
        }

        /// <summary>
        /// Adds one code/description pair through a private connection to
        /// GblVal.CurrentProjectPath, creating tobjekt if needed. There is no uniqueness check, so
        /// the same code can be stored twice; every error ends in a message box.
        /// </summary>
        public static void AddObjekt(OBJEKT objekt)
        {
            try
            {
                
                if (!validateDBFileExists(GblVal.CurrentProjectPath))                
                    return;

                using (var conn = new SQLiteConnection("Data Source=" + GblVal.CurrentProjectPath + ";Version=3;"))
                {
                    conn.Open();


                    string sql = "SELECT name FROM sqlite_master WHERE type='table' AND name='tobjekt'";
                    SQLiteCommand command = new SQLiteCommand(sql, conn);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    DataTable dt = new DataTable();
                    adapter.Fill(dt);
                    if (dt.Rows.Count == 0)
                    {
                        sql = "create table if not exists tobjekt (obj_lkey integer primary key autoincrement, obj_scode varchar(250), obj_sdesc varchar(250))";
                        command = new SQLiteCommand(sql, conn);
                        command.ExecuteNonQuery();
                    }

                    using (var cmd = new SQLiteCommand(conn))
                    {
                        using (var transaction = conn.BeginTransaction())
                        {
                            cmd.CommandText = "insert into tobjekt (obj_scode, obj_sdesc) values(@code, @desc)";
                            cmd.Parameters.AddWithValue("@code", objekt.ValueMember);
                            cmd.Parameters.AddWithValue("@desc", objekt.DisplayMember);
                            cmd.ExecuteNonQuery();
                            transaction.Commit();
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception ex) { MessageBox.Show("ERROR LN 854 " + ex.Message + " " + ex.StackTrace + " " + GblVal.CurrentProjectPath); }
        }
        #endregion

        #region Bulk Insert
        /// <summary>
        /// Rewrites tenvproperties in the given file from scratch, so afterwards it holds exactly
        /// the entries of cenvs. The connection string uses the FileInfo's ToString, which is the
        /// path it was created with.
        /// </summary>
        public static void BulkInsert(iutility.DataMap cenvs, FileInfo sqlitedbfilename, bool isSaveLayer)
        {
            using (var conn = new SQLiteConnection("Data Source=" + sqlitedbfilename + ";Version=3;"))
            {
                conn.Open();
                string sql = "drop table if exists tenvproperties";
                SQLiteCommand command = new SQLiteCommand(sql, conn);
                command.ExecuteNonQuery();

                sql = "create table tenvproperties (env_lkey integer primary key autoincrement, env_sname varchar(250), env_svalue varchar(250))";
                command = new SQLiteCommand(sql, conn);
                command.ExecuteNonQuery();



                using (var cmd = new SQLiteCommand(conn))
                {
                    using (var transaction = conn.BeginTransaction())
                    {
                        foreach (string key in cenvs.GetKeys())
                        {
                            string akey = key;
                            // Moves the TSysLTR prefix's trailing R to the end of the name, e.g.
                            // "TSysLTR12" → "TSysLT12R"; Replace removes every occurrence of
                            // TSysLTR, not only the leading one.
                            if (akey.StartsWith("TSysLTR"))
                            {
                                akey = "TSysLT" + key.Replace("TSysLTR", string.Empty) + "R";
                            }
                            // Every "T_" in the name becomes "T-", e.g. "T_A" → "T-A"; this runs
                            // after the rule above, so both can apply to one key.
                            if(akey.Contains("T_"))
                                akey =akey.Replace("T_","T-");

                            cmd.CommandText = "insert into tenvproperties (env_sname, env_svalue) values(@name, @value)";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@name", akey);
                            cmd.Parameters.AddWithValue("@value", cenvs.GetStrParam(key));
                            cmd.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                }
                conn.Close();
            }
        }
        #endregion

        #region Drawing rename
        /// <summary>
        /// Points the register row at a new path, folder and file name. The file on disk is not
        /// renamed here, and any path values stored as drawing properties are not changed.
        /// </summary>
        internal static void RenameDrawing(FileInfo newdrawingfilename, int dwg_lkey)
        {
            string sql = "update tdrawinglist set  dwg_sfilename=@filename, dwg_SearchPath=@searchpath, dwg_FileName=@name where dwg_lkey = " + dwg_lkey.ToString();
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            command.Parameters.AddWithValue("@filename", newdrawingfilename.FullName);
            command.Parameters.AddWithValue("@searchpath", newdrawingfilename.Directory.FullName);
            command.Parameters.AddWithValue("@name", newdrawingfilename.Name);
            command.ExecuteNonQuery();
        }
        #endregion

        #region Update path
        /// <summary>
        /// Updates the stored path and folder but keeps dwg_FileName, so it fits a move that keeps
        /// the file name. Property rows named dwg_SearchPath or dwg_sfilename are updated too, if
        /// they exist.
        /// </summary>
        internal static void UpdateDrawingPath(FileInfo newdrawingfilename, int dwg_lkey)
        {
            string sql = "update tdrawinglist set  dwg_sfilename=@filename, dwg_SearchPath=@searchpath where dwg_lkey = " + dwg_lkey.ToString();
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            command.Parameters.AddWithValue("@filename", newdrawingfilename.FullName);
            command.Parameters.AddWithValue("@searchpath", newdrawingfilename.Directory.FullName);
            command.ExecuteNonQuery();



            sql = "update tdrawingproperties set dwp_svalue = @value where dwp_dwg_lkey = " + dwg_lkey.ToString() + " and dwp_sname ='dwg_SearchPath'";
            command = new SQLiteCommand(sql, m_dbConnection);
            command.Parameters.AddWithValue("@value", newdrawingfilename.Directory.FullName);
            command.ExecuteNonQuery();

            sql = "update tdrawingproperties set dwp_svalue = @value where dwp_dwg_lkey = " + dwg_lkey.ToString() + " and dwp_sname ='dwg_sfilename'";
            command = new SQLiteCommand(sql, m_dbConnection);
            command.Parameters.AddWithValue("@value", newdrawingfilename.FullName);
            command.ExecuteNonQuery();
        }
        #endregion
    }
}
