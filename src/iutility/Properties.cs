/*
 * Default values of the CAD settings that the add-in pushes to the host. Each setting has a
 * name field (…ENV) and a value field (…VALUE) paired by stem; PropertiesBL reads them by
 * reflection and the settings code writes the values it derives back here.
 */
using System.IO;
using System.Reflection;

namespace iutility
{
    public class Properties
    {
        public static string TLTSCALEFACTORENV = "TLTSCALEFACTOR";
        public static string TLTSCALEFACTORVALUE = "1";
        public static string THDTEXTENV = "THDTEXT";
        public static string THDTEXTVALUE = "1.8";
        public static string TTEXTHOJDENV = "TTEXTHOJD";
        public static string TTEXTHOJDVALUE = "Texthöjd 2,5 mm";
        public static string TTEXTSTYLEENV = "TTEXTSTYLE";
        public static string TTEXTSTYLEVALUE = "Standard";

        /// <summary>
        /// Reads lines of the form FIELD=value and sets the static field of that name.
        /// </summary>
        public static void Load(string filename)
        {
            foreach (string line in File.ReadAllLines(filename))
            {
                int split = line.IndexOf('=');
                if (split <= 0)
                    continue;
                FieldInfo field = typeof(Properties).GetField(line.Substring(0, split).Trim(), BindingFlags.Static | BindingFlags.Public);
                if (field != null)
                    field.SetValue(null, line.Substring(split + 1).Trim());
            }
        }
    }
}
