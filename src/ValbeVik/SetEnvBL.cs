/*
 * Sends settings to the CAD host's environment, each key under its own name. SetEnv sends every
 * key of a map. setSystem sends the unnumbered entry of each of the four chapters (TSysName641
 * and the rest), which OK and Apply keep out of the settings save: it takes the values of the
 * chapter's first system, as TDsystem seeds it.
 */
using iutility;

namespace ValbeVik
{
    public class SetEnvBL
    {
        /// <summary>
        /// The acad host takes the values through acedSetEnv; icad, zwcad and bcad take them
        /// through sds_setenv; any other host gets none.
        /// </summary>
        public void SetEnv(DataMap data)
        {
            foreach (string key in data.Keys)
            {
                string value = data.GetStrParam(key);
                if (string.Compare(GblVal.ParentModuleName, "acad", true) == 0)
                {
                    DLLWraper.InvokeacedSetEnv(key, value);
                }
                else if (string.Compare(GblVal.ParentModuleName, "icad", true) == 0 || string.Compare(GblVal.ParentModuleName, "zwcad", true) == 0 || string.Compare(GblVal.ParentModuleName, "bcad", true) == 0)
                {
                    DLLWraper.Invokesds_setenv(key, value);
                }
            }
        }

        /// <summary>
        /// Reads GblVal.CurrentProperties, where the line type of the dashed variant is kept as
        /// TSysLTR&lt;id&gt;; the host knows it as TSysLT&lt;id&gt;R.
        /// </summary>
        public void setSystem()
        {
            DataMap system = new DataMap();
            foreach (string chapter in new string[] { "641", "643", "644", "646" })
            {
                foreach (string key in new string[] { "TSysName", "TLayDetD", "TLayColD", "TLayCol", "TLayLT", "TSysLT", "TSysCol", "TSysLTW" })
                {
                    system.SetParam(key + chapter, GblVal.CurrentProperties.GetStrParam(key + chapter + "1"));
                }
                system.SetParam("TSysLT" + chapter + "R", GblVal.CurrentProperties.GetStrParam("TSysLTR" + chapter + "1"));
            }
            SetEnv(system);
        }
    }
}
