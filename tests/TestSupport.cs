using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Motor_Sizing;

/// <summary>
/// Shared test set-up: a fresh motor database with the program's units, access to a form's private
/// controls and handlers, and the closing of the message boxes and dialogs an action opens.
/// </summary>
public static class TestSupport
{
    /// <summary>
    /// Builds a new database file from Database/MotorSizing.sql, loads its tables into ClassDBControl
    /// and selects the unit system with every unit at its default. Returns the open connection.
    /// </summary>
    public static OleDbConnection pFctFreshDatabase(int nSelectedUnit)
    {
        OleDbConnection pConn = pFctNewDatabase(nSelectedUnit);
        if (!ClassDBControl.bFctLoadTables(pConn)) throw new InvalidOperationException("unit tables not loaded");
        return pConn;
    }

    /// <summary>
    /// A new database file (an empty file that Database/MotorSizing.sql fills), open, with the
    /// unit system selected and every unit at its default.
    /// </summary>
    private static OleDbConnection pFctNewDatabase(int nSelectedUnit)
    {
        string sSql = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "MotorSizing.sql"));
        msDatabaseFile = Path.Combine(Path.GetTempPath(), "motorsizing-" + Guid.NewGuid().ToString("N") + ".db");
        File.WriteAllText(msDatabaseFile, "");
        OleDbConnection pConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + msDatabaseFile);
        pConn.Open();
        new OleDbCommand(sSql, pConn).ExecuteNonQuery();

        ClassDBControl.UnitSelection pSel = new ClassDBControl.UnitSelection();
        foreach (FieldInfo f in typeof(ClassDBControl.UnitSelection).GetFields())
            if (f.Name.StartsWith("nIndex")) f.SetValueDirect(__makeref(pSel), -1);
        pSel.nSelectedUnit = nSelectedUnit;
        ClassDBControl.pUnitSelections = pSel;
        return pConn;
    }

    private static string msDatabaseFile;

    /// <summary>
    /// The main window as the program starts it, with its documents in a new temp folder and a
    /// new database file. The unit tables of an earlier test are dropped, as a new process has
    /// none: the window loads them itself.
    /// </summary>
    public static MDIMain pFctStartMain(int nSelectedUnit, int nUserLevel)
    {
        string sDir = Path.Combine(Path.GetTempPath(), "motorsizing-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(sDir);
        MDIMain.Globals.AppDocPath = sDir + Path.DirectorySeparatorChar;
        pFctNewDatabase(nSelectedUnit).Dispose();
        typeof(ClassDBControl).GetField("mnUnitsCounter", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
        MDIMain.Globals.sDatabaseFile = msDatabaseFile;
        MDIMain.Globals.nUserLevel = nUserLevel;
        MDIMain pMain = new MDIMain();
        pMain.Show();
        return pMain;
    }

    /// <summary>
    /// Closes the main window; a changed report's question to save is answered No.
    /// </summary>
    public static void SubCloseMain(MDIMain pMain)
    {
        pFctCloseModals(() => pMain.Close(), d => d.DialogResult = DialogResult.No);
        pMain.Dispose();
    }

    /// <summary>
    /// Sets the first entry in inches of the report's first mechanism to 10 and submits the
    /// axis. Returns the entry's index.
    /// </summary>
    public static int nFctSetTenInches(formReport f)
    {
        ClassSessionFile.Axis pApp = f.pApp;
        int j = 0;
        while (pApp.pMechData[0].pData[j].sUnitText != "in")
            j++;
        pApp.pMechData[0].pData[j].dData = 10;
        f.SubSubmitApp(pApp);
        return j;
    }

    /// <summary>
    /// Stores a value given in the basic unit into an entry shown in its own unit.
    /// </summary>
    public static void SubSetBasic(ref ClassSessionFile.DataType pData, double dBasic)
    {
        pData.dData = dBasic / ClassDBControl.dFctGetFactorToBasicUnit(-1, pData.nUnit);
    }

    public static T Get<T>(object o, string sField)
    {
        return (T)o.GetType().GetField(sField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    }

    public static object Call(object o, string sMethod, params object[] pArgs)
    {
        return o.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, pArgs);
    }

    public static void Click(object o, string sHandler)
    {
        Call(o, sHandler, o, EventArgs.Empty);
    }

    /// <summary>
    /// Runs the action; each modal window it opens (message box or dialog) is closed, after
    /// onDialog has had it when given. Returns the texts of the closed windows (title and message).
    /// </summary>
    public static List<string> pFctCloseModals(Action action, Action<Form> onDialog = null)
    {
        List<string> pTexts = new List<string>();
        HashSet<Form> pBefore = new HashSet<Form>();
        foreach (Form f in Application.OpenForms) pBefore.Add(f);

        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += (s, e) =>
        {
            foreach (Form f in new List<Form>(EnumerateForms()))
            {
                if (pBefore.Contains(f) || !f.Visible || !f.Modal) continue;
                string sText = f.Text;
                foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                    if (fi.FieldType == typeof(string)) sText += "\n" + fi.GetValue(f);
                pTexts.Add(sText);
                if (onDialog != null) onDialog(f);
                pBefore.Add(f);
                f.Close();
            }
        };
        timer.Start();
        try { action(); }
        finally { timer.Stop(); timer.Dispose(); }
        return pTexts;
    }

    private static IEnumerable<Form> EnumerateForms()
    {
        foreach (Form f in Application.OpenForms) yield return f;
    }
}
