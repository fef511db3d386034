/*
 * Builds default drawing settings by reflection over the public static fields of Properties. Each
 * field whose name ends in "env" holds a setting name, and it is paired with the field of the same
 * stem ending in "value", which holds that setting's default. LoadPropertyList fills data with
 * every pair and, on some hosts, sets the line-type scale from the running CAD program. It then
 * groups the pairs into savedata, one DataMap per installation system and column.
 * LoadisoPropertyList fills isodata the same way, without renaming, host lookups or grouping. Each
 * Load call builds a new map, so earlier contents are dropped.
 */
using iutility;
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;
using System.Linq;
using System.Text;

namespace ValbeVik
{
    public class PropertiesBL
    {
        /// <summary>
        /// Flat map from setting name to default value, rebuilt on each LoadPropertyList call.
        /// </summary>
        public DataMap data;
        public DataMap isodata;
        /// <summary>
        /// Keyed by system label plus column, so "Kraft 620" with column "3" gives "Kraft 6203".
        /// Each entry is a DataMap holding that cell's settings.
        /// </summary>
        public Hashtable savedata;

        public void LoadPropertyList()
        {
            data = new DataMap();
            GetPropertyList(new Properties());
        }

        public void LoadisoPropertyList()
        {
            isodata = new DataMap();
            GetisoPropertyList(new Properties());
        }

        private void GetisoPropertyList(object to)
        {
            //Getting the type of Target object
            Type targetType = to.GetType();
            FieldInfo[] items = targetType.GetFields(BindingFlags.Static | BindingFlags.Public);

            FieldInfo[] variables = items.Where(field => field.Name.ToLower().EndsWith("env")).ToArray();
            FieldInfo[] values = items.Where(field => field.Name.ToLower().EndsWith("value")).ToArray();


            for (int i = 0; i < variables.Length; i++)
            {
                string variablename = variables[i].Name;
               
                // The stem is the field name with the upper-case "ENV" removed, compared in lower
                // case, so a field FooENV pairs with fooValue or FOOVALUE.
                FieldInfo value = values.Where(field => field.Name.ToLower().Equals(variablename.Replace("ENV", "").ToLower() + "value")).SingleOrDefault<FieldInfo>();

                isodata[Convert.ToString(variables[i].GetValue(to))] = value.GetValue(to);
            }

        }
        private void GetPropertyList(object to)
        {

            //Getting the type of Target object
            Type targetType = to.GetType();
            FieldInfo[] items = targetType.GetFields(BindingFlags.Static | BindingFlags.Public);

            FieldInfo[] variables = items.Where(field => field.Name.ToLower().EndsWith("env")).ToArray();
            FieldInfo[] values = items.Where(field => field.Name.ToLower().EndsWith("value")).ToArray();


            for (int i = 0; i < variables.Length; i++)
            {
                string variablename = variables[i].Name;
              
                FieldInfo value = values.Where(field => field.Name.ToLower().Equals(variablename.Replace("ENV", "").ToLower() + "value")).SingleOrDefault<FieldInfo>();
                string name = Convert.ToString(variables[i].GetValue(to));

                // Names of the form SysLT<code>R are stored as SysLTR<code>. For example
                // "SysLT6203R" loses "SysLT" and the "R", which gives "SysLTR6203".
                if (name.StartsWith("SysLT") && name.EndsWith("R"))
                {
                    name = "SysLTR" + name.Replace("SysLT", string.Empty).Replace("R", string.Empty);
                }

                data[name] = value.GetValue(to);

                // The raw name TLTSCALEFACTOR triggers the host lookup, and the result is written
                // under ELTSCALEFACTOR rather than under the name just stored.
                if (Convert.ToString(variables[i].GetValue(to)) == "TLTSCALEFACTOR")
                {
                    if (GblVal.ParentModuleName.ToLower().Equals("icad") || GblVal.ParentModuleName.ToLower().Equals("zwcad") ||  GblVal.ParentModuleName.ToLower().Equals("bcad"))
                    {
                        StringBuilder lSF = new StringBuilder(1000);
                        // If the call to the host throws, the user is told and the scale falls
                        // back to "1".
                        try
                        {
                            DLLWraper.Invokesds_GetVar("LTScale", lSF);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("CAD Application Not Found", GblVal.productname);
                            lSF = new StringBuilder();
                            lSF.Append("1");
                        }

                        data["ELTSCALEFACTOR"] = lSF.ToString();
                    }
                }
            }

            savedata = new System.Collections.Hashtable();

            // The number after the space in each label is the system code used inside setting
            // names.
            string[] systems = { "Kanalisation 610", "Kraft 620", "Belysning 631", "Elvärme 632", "Motordrift 633", "Nödbelysning 634", "Tele 641", "Data 643", "Säkerhet 644", "Brand 646", "KNXStyr 681", "IHCStyr 682" };
            string[] columns = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };

            for (int y = 0; y < systems.Length; y++)
            {
                for (int x = 0; x < columns.Length; x++)
                {
                    string system = systems[y];
                    // The code joins the system number and the column, so "Kraft 620" with column
                    // "3" gives "6203".
                    string code = system.Split(' ')[1] + columns[x];

                    string[] tabtext = { "SysName" + code, "LayCol" + code, "SysCol" + code, "LayLT" + code, "SysLT" + code, "SysLT" + code + "R", "SysLTW" + code, "LayDetD" + code, "LayColD" + code };

                    // Matching uses the raw field values, so the unrenamed SysLT<code>R form is
                    // listed here and renamed below exactly as in the flat map.
                    FieldInfo[] SelectedVariables = variables.Where(field => tabtext.Contains(field.GetValue(to))).ToArray();
                    DataMap cellSettings = new DataMap();

                    for (int j = 0; j < SelectedVariables.Length; j++)
                    {
                        string variablename = SelectedVariables[j].Name;
                        FieldInfo value = values.Where(field => field.Name.ToLower().Equals(variablename.Replace("ENV", "").ToLower() + "value")).SingleOrDefault<FieldInfo>();
                        string name = Convert.ToString(SelectedVariables[j].GetValue(to));

                        if (name.StartsWith("SysLT") && name.EndsWith("R"))
                        {
                            name = "SysLTR" + name.Replace("SysLT", string.Empty).Replace("R", string.Empty);
                            cellSettings[name] = value.GetValue(to);

                        }
                        else
                        {
                            cellSettings[name] = value.GetValue(to);

                        }
                    }

                    savedata[system + columns[x]] = cellSettings;
                }
            }

        }

    }
}
