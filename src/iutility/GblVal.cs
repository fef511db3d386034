/*
 * Values shared by the add-in and the modules it loads: where the add-in's files lie, which CAD
 * host runs it, the host application object and the log the modules write to.
 */
namespace iutility
{
    public delegate void PointerToAppendLog(string message);

    /// <summary>
    /// The part of the CAD application the modules call: its command line.
    /// </summary>
    public interface ICADApplication
    {
        void WriteMessage(string message);
    }

    public static class GblVal
    {
        public static string AppPath { get; set; }
        public static string ParentModuleName { get; set; }
        public static string acadexe { get; set; }
        /// <summary>
        /// Set before a drawing is opened by UpdateDrawing: true closes it again when done.
        /// </summary>
        public static bool CloseNewDrawing { get; set; }
        public static ICADApplication CADApp { get; set; }
        public static PointerToAppendLog AppendLog;
    }
}
