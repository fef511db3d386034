/*
 * Stand-in for the CAD host as the add-in reaches it through iutility.DLLWraper: system and
 * environment variables, text styles, line types, support paths, the command line, plotting,
 * attribute copying and the drawings themselves. It keeps the host's state in memory; the
 * environment variables are also saved to env.txt in the folder named by CADHOST_STATE (else
 * CadHost under the temp folder), so a later run sees them.
 * A drawing of this host is a UTF-8 text file with one attribute per line, TAG=VALUE. Tags match
 * without regard to case; other lines are ignored and kept when the file is written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace iutility
{
    public static class DLLWraper
    {
        /// <summary>
        /// The map key the host uses for a drawing's parts table; it is not an attribute.
        /// </summary>
        private const string TableKey = "SYSTEM.DATA.DATATABLE";

        private static readonly object sync = new object();
        private static readonly CadApplication app = new CadApplication();
        private static readonly Dictionary<string, object> systemVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            { "FILEDIA", (short)1 }, { "LTSCALE", 1.0 }, { "TEXTSTYLE", "Standard" }, { "TEXTSIZE", 2.5 }
        };
        private static readonly Dictionary<string, string> environment = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static readonly List<string> textStyles = new List<string> { "Standard" };
        private static readonly List<string> lineTypes = new List<string> { "ByLayer", "ByBlock", "Continuous", "Dashed_4", "DASHED", "HIDDEN", "CENTER" };
        private static readonly List<string> supportPaths = new List<string>();
        private static readonly List<string> openDrawings = new List<string>();
        private static readonly Dictionary<string, string[]> papers = new Dictionary<string, string[]>
        {
            { "Ingen", new string[0] },
            { "DWG To PDF.pc3", new[] { "ISO A4 (210.00 x 297.00 mm)", "ISO A3 (420.00 x 297.00 mm)", "ISO A2 (594.00 x 420.00 mm)", "ISO A1 (841.00 x 594.00 mm)", "ISO A0 (1189.00 x 841.00 mm)" } },
            { "DWF6 ePlot.pc3", new[] { "ISO A4 (210.00 x 297.00 mm)", "ISO A3 (420.00 x 297.00 mm)", "ISO A1 (841.00 x 594.00 mm)" } }
        };

        /// <summary>
        /// Everything written to the command line, in order.
        /// </summary>
        public static readonly List<string> CommandLog = new List<string>();

        static DLLWraper()
        {
            GblVal.CADApp = app;
            if (File.Exists(EnvFile))
                foreach (KeyValuePair<string, string> attribute in Parse(File.ReadAllLines(EnvFile, Encoding.UTF8)))
                    environment[attribute.Key] = attribute.Value;
            AppDomain.CurrentDomain.ProcessExit += delegate { SaveEnvironment(); };
        }

        private static string EnvFile
        {
            get { return Path.Combine(Environment.GetEnvironmentVariable("CADHOST_STATE") ?? Path.Combine(Path.GetTempPath(), "CadHost"), "env.txt"); }
        }

        /// <summary>
        /// The host's application object; also made the modules' GblVal.CADApp.
        /// </summary>
        public static ICADApplication GetCADApp()
        {
            GblVal.CADApp = app;
            return app;
        }

        public static void WriteMessage(string message)
        {
            lock (sync)
            {
                CommandLog.Add(message);
                Console.WriteLine(message);
            }
        }

        /// <summary>
        /// Runs a command line; this host only echoes it to the command line.
        /// </summary>
        public static void RunCommand(string command)
        {
            WriteMessage("Kommando: " + command);
        }

        #region System variables
        public static object GetSystemVariable(string name)
        {
            lock (sync)
            {
                object value;
                return systemVariables.TryGetValue(name, out value) ? value : null;
            }
        }

        public static void SetSystemVariable(string name, object value)
        {
            lock (sync)
                systemVariables[name] = value;
        }

        public static void Invokesds_GetVar(string name, StringBuilder result)
        {
            result.Clear().Append(Convert.ToString(GetSystemVariable(name)));
        }

        public static void InvokeacedSetVar(string name, double value)
        {
            SetSystemVariable(name, value);
        }

        public static void Invokesds_SetVar(string name, double value)
        {
            SetSystemVariable(name, value);
        }
        #endregion

        #region Environment variables
        public static void InvokeacedSetEnv(string name, string value)
        {
            SetEnvironment(name, value);
        }

        public static void Invokesds_setenv(string name, string value)
        {
            SetEnvironment(name, value);
        }

        /// <summary>
        /// Sets a host environment variable; all of them are saved to the state file when the
        /// host ends.
        /// </summary>
        public static void SetEnvironment(string name, string value)
        {
            lock (sync)
                environment[name] = OneLine(value);
        }

        private static void SaveEnvironment()
        {
            lock (sync)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(EnvFile));
                File.WriteAllLines(EnvFile, environment.Select(e => e.Key + "=" + e.Value), new UTF8Encoding(false));
            }
        }

        public static void InvokeacedGetEnv(string name, StringBuilder result)
        {
            Invokesds_getenv(name, result);
        }

        /// <summary>
        /// Puts the variable's value into result; an unknown variable leaves it empty.
        /// </summary>
        public static void Invokesds_getenv(string name, StringBuilder result)
        {
            string value;
            lock (sync)
                environment.TryGetValue(name, out value);
            result.Clear().Append(value);
        }
        #endregion

        #region Text styles, line types, support paths
        public static List<string> GetTextStyleList()
        {
            lock (sync)
                return new List<string>(textStyles);
        }

        public static void Invokeads_SetTextStyle(string name, StringBuilder style)
        {
            Invokesds_SetTextStyle(name, style);
        }

        /// <summary>
        /// Makes the style current under the system variable name, adding it to the drawing's
        /// styles when it is new.
        /// </summary>
        public static void Invokesds_SetTextStyle(string name, StringBuilder style)
        {
            lock (sync)
            {
                if (!textStyles.Any(t => t.Equals(style.ToString(), StringComparison.OrdinalIgnoreCase)))
                    textStyles.Add(style.ToString());
                systemVariables[name] = style.ToString();
            }
        }

        public static List<string> GetLineTypeList()
        {
            lock (sync)
                return new List<string>(lineTypes);
        }

        /// <summary>
        /// Adds the add-in's folder to the host's support paths; false when that folder is unknown.
        /// </summary>
        public static bool AddSupportPath()
        {
            string path = GblVal.AppPath;
            if (string.IsNullOrEmpty(path))
                return false;
            lock (sync)
                if (!supportPaths.Contains(path))
                    supportPaths.Add(path);
            WriteMessage("Sökväg för support tillagd: " + path);
            return true;
        }
        #endregion

        #region Drawings
        /// <summary>
        /// Opens the drawing in the host's editor.
        /// </summary>
        public static void openDrawing(string file)
        {
            lock (sync)
                if (!openDrawings.Contains(file))
                    openDrawings.Add(file);
            WriteMessage("Ritning öppnad: " + file);
        }

        /// <summary>
        /// Read modes return every attribute of the drawing, plus each requested key under its own
        /// name: the drawing's value for that tag or, where the drawing lacks it, the value it was
        /// requested with. Other modes write the given keys into the drawing (creating it if
        /// needed) and return its attributes. When
        /// GblVal.CloseNewDrawing is false the drawing stays open in the host.
        /// </summary>
        public static DataMap UpdateDrawing(string file, DataMap data, CADBL.OpenMode mode)
        {
            DataMap result;
            if (mode == CADBL.OpenMode.OPEN_FOR_READ || mode == CADBL.OpenMode.cGetData || mode == CADBL.OpenMode.ReadDatabase)
                result = ImportDrawing(file, data, mode);
            else
            {
                result = WriteDrawing(file, data);
                WriteMessage("Ritning uppdaterad: " + file);
            }
            if (!GblVal.CloseNewDrawing)
                openDrawing(file);
            return result;
        }

        /// <summary>
        /// Reads the drawing's attributes as UpdateDrawing does in a read mode.
        /// </summary>
        public static DataMap ImportDrawing(string file, DataMap requested, CADBL.OpenMode mode)
        {
            List<KeyValuePair<string, string>> attributes = Parse(File.ReadAllLines(file, Encoding.UTF8));
            DataMap result = ToMap(attributes);
            foreach (string key in requested.Keys)
                if (!result.Keys.Contains(key))
                    result.SetParam(key, attributes.Any(a => a.Key.Equals(key, StringComparison.OrdinalIgnoreCase))
                        ? attributes.Last(a => a.Key.Equals(key, StringComparison.OrdinalIgnoreCase)).Value : requested.GetParam(key));
            return result;
        }

        /// <summary>
        /// For every open drawing, copies the value of each source tag (key) into its target tag
        /// (value).
        /// </summary>
        public static void CopyAttribute(DataMap tagMapping)
        {
            List<string> drawings;
            lock (sync)
                drawings = new List<string>(openDrawings);
            foreach (string file in drawings)
            {
                if (!File.Exists(file))
                {
                    WriteMessage("Ritning saknas: " + file);
                    continue;
                }
                List<KeyValuePair<string, string>> attributes = Parse(File.ReadAllLines(file, Encoding.UTF8));
                DataMap copies = new DataMap();
                foreach (string source in tagMapping.Keys)
                    foreach (KeyValuePair<string, string> attribute in attributes.Where(a => a.Key.Equals(source, StringComparison.OrdinalIgnoreCase)))
                        copies.SetParam(tagMapping.GetStrParam(source), attribute.Value);
                WriteDrawing(file, copies);
                WriteMessage("Attribut kopierade (" + copies.Count + "): " + file);
            }
        }

        private static DataMap WriteDrawing(string file, DataMap data)
        {
            List<string> lines = File.Exists(file) ? File.ReadAllLines(file, Encoding.UTF8).ToList() : new List<string>();
            foreach (string key in data.Keys)
            {
                if (key == TableKey)
                    continue;
                string line = key + "=" + OneLine(Convert.ToString(data.GetParam(key)));
                int index = lines.FindIndex(l => l.IndexOf('=') > 0 && l.Substring(0, l.IndexOf('=')).Trim().Equals(key, StringComparison.OrdinalIgnoreCase));
                if (index < 0)
                    lines.Add(line);
                else
                    lines[index] = line;
            }
            File.WriteAllLines(file, lines, new UTF8Encoding(false));
            return ToMap(Parse(lines));
        }

        private static List<KeyValuePair<string, string>> Parse(IEnumerable<string> lines)
        {
            return lines.Where(l => l.IndexOf('=') > 0)
                .Select(l => new KeyValuePair<string, string>(l.Substring(0, l.IndexOf('=')).Trim(), l.Substring(l.IndexOf('=') + 1)))
                .ToList();
        }

        private static DataMap ToMap(IEnumerable<KeyValuePair<string, string>> attributes)
        {
            DataMap map = new DataMap();
            foreach (KeyValuePair<string, string> attribute in attributes)
                map.SetParam(attribute.Key, attribute.Value);
            return map;
        }

        /// <summary>
        /// Attribute and variable values are single lines.
        /// </summary>
        private static string OneLine(string value)
        {
            return (value ?? string.Empty).Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
        }
        #endregion

        #region Plotting
        public static List<string> GetPlotDeviceNames()
        {
            return papers.Keys.ToList();
        }

        /// <summary>
        /// The device's media as canonical names (the paper names with underscores).
        /// </summary>
        public static List<string> GetPlotConfigurationNameList(string plotDevice)
        {
            return GetPaperList(plotDevice).Select(p => p.Replace(' ', '_')).ToList();
        }

        public static List<string> GetPlotStyleTableNames()
        {
            return new List<string> { "acad.ctb", "monochrome.ctb", "Grayscale.ctb" };
        }

        public static List<string> GetPaperList(string plotDevice)
        {
            string[] list;
            return plotDevice != null && papers.TryGetValue(plotDevice, out list) ? list.ToList() : new List<string>();
        }

        /// <summary>
        /// Plots each drawing to a .plt text file beside it: its path, the plot settings and its
        /// attributes.
        /// </summary>
        public static void InvokePlotDrawingList(List<string> drawings, DataMap plotSettings)
        {
            foreach (string drawing in drawings)
            {
                if (!File.Exists(drawing))
                {
                    WriteMessage("Ritning saknas: " + drawing);
                    continue;
                }
                string plot = Path.ChangeExtension(drawing, ".plt");
                File.WriteAllLines(plot, new[] { "Ritning=" + drawing }
                    .Concat(plotSettings.Keys.Select(k => k + "=" + OneLine(plotSettings.GetStrParam(k))))
                    .Concat(File.ReadAllLines(drawing, Encoding.UTF8)), new UTF8Encoding(false));
                WriteMessage("Plottad: " + drawing + " -> " + plot);
            }
        }
        #endregion

        /// <summary>
        /// The host application object the modules write to through GblVal.CADApp.
        /// </summary>
        private class CadApplication : ICADApplication
        {
            public void WriteMessage(string message)
            {
                DLLWraper.WriteMessage(message);
            }
        }
    }
}
