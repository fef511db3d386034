/*
 * How the CAD host opens a drawing for UpdateDrawing and ImportDrawing: to read its attributes
 * (OPEN_FOR_READ, cGetData, ReadDatabase) or to write the given ones into it (the others).
 */
namespace iutility
{
    public static class CADBL
    {
        public enum OpenMode
        {
            OPEN_FOR_READ,
            cGetData,
            ReadDatabase,
            cOpen,
            ForWrite,
            ReadWrite,
            AsReadWrite,
            newSingle,
            Standard
        }
    }
}
