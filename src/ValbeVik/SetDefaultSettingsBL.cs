/*
 * Loads the stored default settings for the session. SetEnviroments opens the settings source,
 * copies the current settings into GblVal.CurrentProperties and then sets GblVal.ThreadCompleted
 * to signal that the work is finished. The other two variants push values into the host CAD
 * environment instead. One writes each property through DLLWraper, choosing the call by
 * GblVal.ParentModuleName; the other loads cproperties.config and applies its maps through
 * SetEnvBL.
 */
using System;
using System.Collections;
using System.Linq;
using System.IO;
using iutility;

namespace ValbeVik
{
    public class SetDefaultSettingsBL
    {
        /// <summary>
        /// connectToDatabase must run before getCurrentSettings. ThreadCompleted is set only after
        /// CurrentProperties is assigned, and with no try block an exception leaves it unset.
        /// </summary>
        public static void SetEnviroments()
        {
            GblVal.AppendLog("Start SetEnviroments");
            IxdeRoTELESettingsBL.connectToDatabase(GblVal.ixderotelesettingsfilename);
            GblVal.CurrentProperties = IxdeRoTELESettingsBL.getCurrentSettings();
            GblVal.ThreadCompleted = true;
            GblVal.AppendLog("End SetEnviroments");
        }
        /// <summary>
        /// The acad host uses InvokeacedSetEnv, while icad, zwcad and bcad use Invokesds_setenv;
        /// any other host receives nothing. ThreadCompleted is set even when CurrentProperties is
        /// null.
        /// </summary>
        public static void SetEnviroments_OLD_OLD()
        {
            GblVal.AppendLog("Start SetEnviroments");
            try
            {
                if (GblVal.ParentModuleName.ToLower().Equals("acad"))
                {
                    iutility.DLLWraper.InvokeacedSetEnv("ParentModuleName", GblVal.ParentModuleName.ToLower());
                }
                else if (GblVal.ParentModuleName.ToLower().Equals("icad") || GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad"))
                {
                    iutility.DLLWraper.Invokesds_setenv("ParentModuleName", GblVal.ParentModuleName.ToLower());
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error 33 " + ex.Message + " " + ex.StackTrace, GblVal.productname);
            }

            if (GblVal.CurrentProperties == null)
            {
                GblVal.ThreadCompleted = true;
                return;
            }

            foreach (string key in GblVal.CurrentProperties.Keys)
            {
                //COLOURS
                string val = GblVal.CurrentProperties.GetStrParam(key);
                #region COLOURS
                // When TKOPPLA on the main form is checked, each LayColD key takes the value of
                // its LayCol counterpart; for example, key XLayColD gets the value stored under
                // XLayCol.
                if (key.Contains("LayColD") && frmMain.getInstance().TKOPPLA.Checked)
                {
                    val = (string)GblVal.CurrentProperties[key.Replace("LayColD", "LayCol")];
                }
                #endregion
                if (GblVal.ParentModuleName.ToLower().Equals("acad"))
                {
                    iutility.DLLWraper.InvokeacedSetEnv(key, val);
                }
                else if (GblVal.ParentModuleName.ToLower().Equals("icad") || GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad"))
                {
                    iutility.DLLWraper.Invokesds_setenv(key, val);
                }

                // Incremented once per key, whether or not the host received a value.
                GblVal.ThreadIndex++;
            }
            GblVal.ThreadCompleted = true;
            GblVal.AppendLog("End SetEnviroments");
        }

        /// <summary>
        /// Returns at once when the file is missing. It applies the main data map first and then
        /// each DataMap found in savedata, skipping entries of other types.
        /// </summary>
        public static void SetEnviroments_OLD()
        {
            string cpropertiesfilename = iutility.GblVal.AppPath + "\\cproperties.config";
            if (!File.Exists(cpropertiesfilename)) return;
            iutility.Properties.Load(cpropertiesfilename);
            PropertiesBL propsbl = new PropertiesBL();
            propsbl.LoadPropertyList();
            DataMap datasettings = propsbl.data;
            Hashtable setenvsc = propsbl.savedata;
            SetEnvBL envbl = new SetEnvBL();
            envbl.SetEnv(datasettings);
            foreach (DictionaryEntry setenv in setenvsc)
            {
                DataMap setenvs = setenv.Value as DataMap;
                if (setenvs == null) continue;
                envbl.SetEnv(setenvs);
            }
        }
    }
}
