/*
 * Declares P/Invoke entry points into the Windows common dialog library for the native open and
 * save file dialogs, each filling an OpenFileName passed in and out.
 */
using System.Runtime.InteropServices;

public class LibWrap
{
    [DllImport("Comdlg32.dll", CharSet = CharSet.Auto)]
    public static extern bool GetOpenFileName([In, Out] OpenFileName ofn);

    [DllImport("Comdlg32.dll", CharSet = CharSet.Auto)]
    public static extern bool GetSaveFileName([In, Out] OpenFileName ofn);
}
