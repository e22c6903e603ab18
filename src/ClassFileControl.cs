using System;
using System.IO;

/// <summary>
/// Whole-file reads and writes for the report templates and the import files. Each returns false
/// instead of throwing when the file can't be read or written.
/// </summary>
public class ClassFileControl
{
    public static bool bFctReadFileToString(string sFileName, ref string sContent)
    {
        try
        {
            sContent = File.ReadAllText(sFileName);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public static bool bFctWriteStringToFile(string sFileName, string sContent)
    {
        try
        {
            File.WriteAllText(sFileName, sContent);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// True when the file exists; with bDelete an existing file is deleted first (the old report
    /// must not be shown when a new one can't be written).
    /// </summary>
    public static bool bFctDoesFileExist(string sFileName, bool bDelete)
    {
        if (!File.Exists(sFileName)) return false;
        if (bDelete)
        {
            try { File.Delete(sFileName); }
            catch (Exception) { }
        }
        return true;
    }
}
