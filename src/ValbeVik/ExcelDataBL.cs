/*
 * Copies drawing title-block values between a data map and fixed cells on the "Startsida" sheet of
 * a spreadsheet. One table maps each field key to a cell in column C. UpdateExcelData walks that
 * table, adjusts a few values and writes each one through ExcelDocument. ReadExcelData walks the
 * same table and copies every cell's text back under the same key, so both directions follow the
 * key set of getMappedDM.
 */
using System;
using System.Linq;


using iutility;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;

namespace ValbeVik
{
    /// <summary>
    /// Holds no state of its own, so every call builds a fresh ExcelDocument and reopens the
    /// workbook.
    /// </summary>
    public class ExcelDataBL
    {
        
        /// <summary>
        /// The field-to-cell table used for both reading and writing: every key sits in column C
        /// between rows 17 and 46, and rows 29, 30 and 32 are left unmapped. Moving a cell here
        /// moves the field in both directions at once.
        /// </summary>
        public static DataMap getMappedDM()
        {
            DataMap ExcelSheet = new DataMap();
            ExcelSheet["BLANKETTYP"] = "C17";
            ExcelSheet["OBJEKT1"] = "C18";
            ExcelSheet["OBJEKT2"] = "C19";
            ExcelSheet["STATUS"] = "C20";
            ExcelSheet["REV"] = "C21";
            ExcelSheet["DOKBET1"] = "C22";
            ExcelSheet["SIDA"] = "C23";
            ExcelSheet["FORTS"] = "C24";
            ExcelSheet["FOR1"] = "C25";
            ExcelSheet["FOR2"] = "C26";
            ExcelSheet["FOR3"] = "C27";
            ExcelSheet["FOR4"] = "C28";
            ExcelSheet["RIT"] = "C31";
            ExcelSheet["DATUM"] = "C33";
            ExcelSheet["PROJNR"] = "C34";
            ExcelSheet["ANM1"] = "C35";
            ExcelSheet["ANM2"] = "C36";
            ExcelSheet["ANM3"] = "C37";
            ExcelSheet["ANM4"] = "C38";
            ExcelSheet["ANM5"] = "C39";
            ExcelSheet["INNH1"] = "C40";
            ExcelSheet["INNH2"] = "C41";
            ExcelSheet["INNH3"] = "C42";
            ExcelSheet["INNH4"] = "C43";
            ExcelSheet["INNH5"] = "C44";
            ExcelSheet["DOKBET2"] = "C45";
            ExcelSheet["REVD"] = "C46";
            return ExcelSheet;
        }

        /// <summary>
        /// Uses the same keys as getMappedDM, marking DATUM and REVD as "date" and every other
        /// field as "string".
        /// </summary>
        public static DataMap getTypesDM()
        {
            DataMap ExcelSheetTypes = new DataMap();
            ExcelSheetTypes["BLANKETTYP"] = "string";
            ExcelSheetTypes["OBJEKT1"] = "string";
            ExcelSheetTypes["OBJEKT2"] = "string";
            ExcelSheetTypes["STATUS"] = "string";
            ExcelSheetTypes["REV"] = "string";
            ExcelSheetTypes["DOKBET1"] = "string";
            ExcelSheetTypes["SIDA"] = "string";
            ExcelSheetTypes["FORTS"] = "string";
            ExcelSheetTypes["FOR1"] = "string";
            ExcelSheetTypes["FOR2"] = "string";
            ExcelSheetTypes["FOR3"] = "string";
            ExcelSheetTypes["FOR4"] = "string";
            ExcelSheetTypes["RIT"] = "string";
            ExcelSheetTypes["DATUM"] = "date";
            ExcelSheetTypes["PROJNR"] = "string";
            ExcelSheetTypes["ANM1"] = "string";
            ExcelSheetTypes["ANM2"] = "string";
            ExcelSheetTypes["ANM3"] = "string";
            ExcelSheetTypes["ANM4"] = "string";
            ExcelSheetTypes["ANM5"] = "string";
            ExcelSheetTypes["INNH1"] = "string";
            ExcelSheetTypes["INNH2"] = "string";
            ExcelSheetTypes["INNH3"] = "string";
            ExcelSheetTypes["INNH4"] = "string";
            ExcelSheetTypes["INNH5"] = "string";
            ExcelSheetTypes["DOKBET2"] = "string";
            ExcelSheetTypes["REVD"] = "date";
            return ExcelSheetTypes;
        }

        /// <summary>
        /// Each UpdateCell call opens, changes and saves the file on its own, so the workbook is
        /// saved once per mapped field.
        /// </summary>
        public static void UpdateExcelData(string excelfile, DataMap dm)
        {            
            ExcelDocument ExcelSheet = new ExcelDocument(excelfile);

            DataMap mappeddm = getMappedDM();
            DataMap typesdm = getTypesDM();

            foreach (string attributename in mappeddm.Keys)
            {
                // If the try block below throws before assigning, this stays empty and an empty
                // string is written to the cell.
                string attributevalue = string.Empty;

                // The else branch is taken only for BLANKETTYP when its value, in any letter case,
                // contains neither BLANKETT, DRIFT nor ANLÄGGNINGSINTYG DATANÄT. Example:
                // BLANKETTYP "ABC 12 DEF" takes the else branch and becomes "ABC".
                if (
                        !(attributename.ToLower().Trim() == "blankettyp" 
                        && (
                             !dm.GetStrParam(attributename).ToUpper().Contains("BLANKETT")
                            && !dm.GetStrParam(attributename).ToUpper().Contains("DRIFT")
                            ))
                        || dm.GetStrParam(attributename).ToUpper().Contains("ANLÄGGNINGSINTYG DATANÄT")  
                    )
                {
                    try
                    {
                        // OBJEKT1 is built from the display and value members only when dm has one
                        // of those keys and OBJEKTStandard is exactly "new". For example, display
                        // "K1" and value "Pump" give "K1 =Pump"; in every other case the plain
                        // OBJEKT1 value is used.
                        if (attributename.ToLower().Trim() != "objekt1")
                        {
                            attributevalue = dm.GetStrParam(attributename);
                        }
                        else if (dm.Keys.Where(k =>
                                        k.ToLower() == "objektdisplaymember" || k.ToLower() == "objektvaluemember"
                                        ).ToArray().Length > 0
                                )
                        {
                            GblVal.AppendLog( "found objektdisplaymember " + dm.GetStrParam("OBJEKTDisplayMember") + " =" + dm.GetStrParam("OBJEKTValueMember") );
                            if ( dm.GetStrParam("OBJEKTStandard") == "new")
                            {
                                attributevalue = dm.GetStrParam("OBJEKTDisplayMember") + " =" + dm.GetStrParam("OBJEKTValueMember");
                            }
                            else
                            {
                                attributevalue = dm.GetStrParam(attributename);
                            }
                        }
                        else
                        {
                            GblVal.AppendLog( "not found objektdisplaymember " + dm.GetStrParam("OBJEKTDisplayMember") + " =" + dm.GetStrParam("OBJEKTValueMember"));
                            attributevalue = dm.GetStrParam(attributename);
                        }
                    }
                    catch (Exception ex)
                    {
                        GblVal.AppendLog(" LN 692 attribute name " + attributename + " : value = " + dm.GetStrParam(attributename) + " " + ex.Message + " " + ex.StackTrace);
                    }

                }
                else
                {
                    string blankettvalue = dm.GetStrParam(attributename);
                    // Keeps the text before the first space; a value with no space is kept whole.
                    attributevalue = blankettvalue.Split(' ').First();
                }
                // Runs for every field after the branches above, so any value naming STYCKLISTA
                // KLASS B, in any case, is replaced by this fixed spelling.
                if (dm.GetStrParam(attributename).ToUpper().Contains("STYCKLISTA KLASS B"))
                {
                    attributevalue = "STYCKLISTA Klass B";
                }

                // The address comes from getMappedDM; if the workbook has no "Startsida" sheet,
                // ExcelDocument throws ArgumentException.
                ExcelSheet.UpdateCell("Startsida", mappeddm[attributename].ToString(), attributevalue);
            }

        }
        
        public static void UpdateExcelDataProvnings(string excelfile, DataMap dm)
        {
        }
                        
        internal static void openExcelDocument(string excelfile)
        {
            // Process.Start with a bare file path lets the shell open the file in its associated
            // application.
            Process.Start(excelfile);
        }

        /// <summary>
        /// Overwrites each mapped key in dwgdatadm with the text of its cell and returns that same
        /// instance. A mapped row or cell missing from the sheet makes ReadCellValue throw, which
        /// ends the whole read.
        /// </summary>
        internal static DataMap ReadExcelData(string excelfile, DataMap dwgdatadm)
        {
            ExcelDocument ExcelSheet = new ExcelDocument(excelfile);

            //Read Cells Values 
            DataMap mappeddm = getMappedDM();

            foreach (string attributename in mappeddm.Keys)
            {
                string attributevalue = ExcelSheet.ReadCellValue("Startsida", mappeddm[attributename].ToString());
                dwgdatadm[attributename] = attributevalue;
            }

            //styckelista files

            if (dwgdatadm.GetBoolParam("STYCKLISTA"))
            { 
            
            }    

            return dwgdatadm;
        }
    }
}
