/*
 * These tests check the axis model built from templates. Each test makes an axis with
 * SubResetApplication and then fills it, either with SubCreateApplication or by appending and
 * inserting mechanisms. The tests then read the mechanism chain back as a list of IDs. The cases
 * covered are template contents and motion, deep copy and input-only comparison, a session-file
 * write/read round trip, and insert, cut and paste order. Each test instance opens its own fresh
 * database with the US standard unit selection, and Dispose closes it.
 */
using System;
using System.Data.OleDb;
using System.IO;
using Xunit;

/// <summary>
/// Axis structure (ClassVSCore): templates, copy and compare, session file round trip,
/// insert and cut of mechanisms.
/// </summary>
public class AxisTests : IDisposable
{
    /// <summary>
    /// xUnit constructs a new instance for each test, so every test gets its own fresh database
    /// through this initializer, and Dispose releases it.
    /// </summary>
    private readonly OleDbConnection pConn = TestSupport.pFctFreshDatabase(ClassVSConst.gCUnitUSStandard);

    public void Dispose()
    {
        pConn.Dispose();
    }

    /// <summary>
    /// Reset comes before create so the template starts from an empty axis. nApp picks the
    /// template, and the two flags add a coupling and a gearbox. For example, template 4 with both
    /// flags gives the chain 4, 2, 5.
    /// </summary>
    private static ClassSessionFile.Axis pFctTemplate(int nApp, bool bCoupling, bool bGear)
    {
        ClassSessionFile.Axis pApp = new ClassSessionFile.Axis();
        ClassVSCore.SubResetApplication(ref pApp);
        ClassVSCore.SubCreateApplication(ref pApp, nApp, bCoupling, bGear);
        return pApp;
    }

    /// <summary>
    /// Lists the mechanism IDs from position 0 to nNumberOfMechanisms - 1, so whole chains can be
    /// compared with one Assert.Equal.
    /// </summary>
    private static int[] pFctChain(ClassSessionFile.Axis pApp)
    {
        int[] pIDs = new int[pApp.nNumberOfMechanisms];
        for (int i = 0; i < pApp.nNumberOfMechanisms; i++)
            pIDs[i] = ClassVSCore.nFctGetMechanismID(pApp, i);
        return pIDs;
    }

    [Fact]
    public void TemplateBuildsChainLoadAndMotion()
    {
        // leadscrew with coupling and gearbox: a linear axis with a weight-only load
        ClassSessionFile.Axis pApp = pFctTemplate(4, true, true);

        Assert.Equal(new[] { 4, 2, 5 }, pFctChain(pApp));
        Assert.True(ClassVSCore.bFctIsAxisSetupLinear(pApp));
        Assert.Equal(ClassVSConst.gCLoadWeightOnly, pApp.nLoadIdentifier);
        Assert.True(pApp.nLoadDataNumber > 0);
        // Every mechanism has its named parameter list with units from the database.
        for (int i = 0; i < pApp.nNumberOfMechanisms; i++)
        {
            Assert.NotEqual("", pApp.pMechData[i].sTextID);
            Assert.True(pApp.pMechData[i].nDataNumber > 0);
            for (int j = 0; j < pApp.pMechData[i].nDataNumber; j++)
            {
                Assert.NotEqual("", pApp.pMechData[i].pData[j].sText);
                if (pApp.pMechData[i].pData[j].nUnitID > 0)
                    Assert.NotEqual("", pApp.pMechData[i].pData[j].sUnitText);
            }
        }
        // The default move (10 rev in 1 s) is in the motion profile.
        int nSegments = ClassVSCore.nFctGetNumberOfActiveMotionSegments(pApp);
        Assert.True(nSegments > 0);
        // The profile array starts with one element and is passed by ref. The loop below reads
        // index i * 5 + 4 for every segment, so the call must replace it with five values per
        // segment; the fifth value is summed as the segment distance.
        double[] pProfile = new double[1];
        ClassVSCore.SubCreateVelocityProfile(pApp, -1, ref pProfile, true, false);
        double dDistance = 0;
        for (int i = 0; i < nSegments; i++)
            dDistance += pProfile[i * 5 + 4];
        Assert.Equal(10.0, dDistance, 6);
    }

    [Fact]
    public void CopyIsDeepAndCompareSeesInputChanges()
    {
        ClassSessionFile.Axis pApp = pFctTemplate(4, true, true);
        ClassSessionFile.Axis pCopy = new ClassSessionFile.Axis();
        ClassVSCore.SubResetApplication(ref pCopy);
        ClassVSCore.SubCopyAxis(pApp, ref pCopy);
        Assert.True(ClassVSCore.bFctCompareAxis(pApp, pCopy));

        // Results are not inputs.
        pCopy.pMechData[2].pResult[1].dData = 5;
        // Changing a result leaves the axes equal, so bFctCompareAxis ignores results.
        Assert.True(ClassVSCore.bFctCompareAxis(pApp, pCopy));

        pCopy.pMechData[2].pData[ClassVSConst.gCLSPitch].dData = 0.2;
        // The original still holds the template pitch 0 after the copy was changed, so the copy
        // shares no parameter storage.
        Assert.Equal(0, pApp.pMechData[2].pData[ClassVSConst.gCLSPitch].dData);
        Assert.False(ClassVSCore.bFctCompareAxis(pApp, pCopy));

        // Copying again restores equality, so the next change isolates the quick setup hold time
        // as the only difference.
        ClassVSCore.SubCopyAxis(pApp, ref pCopy);
        pCopy.pQuickSetupData[ClassVSConst.gCQuickSetupHoldTime].dData += 1;
        Assert.False(ClassVSCore.bFctCompareAxis(pApp, pCopy));
    }

    [Fact]
    public void SessionFileRoundTripGivesAnEqualAxis()
    {
        ClassSessionFile.Axis pApp = pFctTemplate(6, true, true);
        pApp.pMechData[0].pData[ClassVSConst.gCGBRatio].dData = 5;
        pApp.pMechData[1].sManufacturer = "Acme";
        pApp.pMechData[2].pData[ClassVSConst.gCRPPitch].dData = 12.5;
        pApp.pLoadData[0].dData = 20;
        // A GUID in the name keeps parallel or leftover runs from colliding, and the finally block
        // deletes the file even when an assertion fails.
        string sFile = Path.Combine(Path.GetTempPath(), "AxisTests_" + Guid.NewGuid().ToString("N") + ".mdd");
        try
        {
            Assert.True(ClassSessionFile.bFctWriteSessionFile(sFile, pApp));

            ClassSessionFile.Axis pRead = new ClassSessionFile.Axis();
            ClassVSCore.SubResetApplication(ref pRead);
            Assert.True(ClassSessionFile.bFctReadSessionFile(sFile, ref pRead));

            Assert.Equal(new[] { 4, 2, 6 }, pFctChain(pRead));
            Assert.Equal("Acme", pRead.pMechData[1].sManufacturer);
            Assert.True(ClassVSCore.bFctCompareAxis(pApp, pRead));

            // After the round trip both axes hold pitch 12.5. Setting 10 proves the comparison
            // reads the loaded values rather than passing trivially.
            pRead.pMechData[2].pData[ClassVSConst.gCRPPitch].dData = 10;
            Assert.False(ClassVSCore.bFctCompareAxis(pApp, pRead));
        }
        finally
        {
            File.Delete(sFile);
        }
    }

    [Fact]
    public void InsertAppendAndCutKeepTheOrder()
    {
        ClassSessionFile.Axis pApp = new ClassSessionFile.Axis();
        ClassVSCore.SubResetApplication(ref pApp);
        ClassVSCore.SubAppendMechanism(ref pApp, 2);
        ClassVSCore.SubAppendMechanism(ref pApp, 5);
        pApp.pMechData[0].pData[ClassVSConst.gCCOLength].dData = 30;
        ClassVSCore.SubInsertMechanism(ref pApp, 4, 0);
        // Inserting at index 1 shifts the later mechanisms right. The coupling length 30, set at
        // index 0, is checked at index 2, so data moves with its mechanism.
        ClassVSCore.SubInsertMechanism(ref pApp, 99, 1);
        Assert.Equal(new[] { 4, 99, 2, 5 }, pFctChain(pApp));
        Assert.Equal(30, pApp.pMechData[2].pData[ClassVSConst.gCCOLength].dData);
        // A position past the last mechanism returns -1 instead of throwing.
        Assert.Equal(-1, ClassVSCore.nFctGetMechanismID(pApp, 4));

        ClassSessionFile.MechData pClipboard = new ClassSessionFile.MechData();
        // Cutting index 2 removes the mechanism from the chain and hands it, with its data, to the
        // clipboard.
        ClassVSCore.SubCutMechanism(ref pApp, 2, ref pClipboard);
        Assert.Equal(new[] { 4, 99, 5 }, pFctChain(pApp));
        Assert.Equal(2, pClipboard.nIdentifier);
        Assert.Equal(30, pClipboard.pData[ClassVSConst.gCCOLength].dData);

        // Paste as formApplicationSetup does: insert the kind, then the clipboard's copy.
        ClassVSCore.SubInsertMechanism(ref pApp, pClipboard.nIdentifier, 0);
        pApp.pMechData[0] = ClassVSCore.pFctCopyMechanism(pClipboard);
        pApp.pMechData[0].pData[ClassVSConst.gCCOLength].dData = 40;
        Assert.Equal(new[] { 2, 4, 99, 5 }, pFctChain(pApp));
        // The clipboard keeps 30 after the pasted copy was set to 40, so pFctCopyMechanism gives
        // an independent copy.
        Assert.Equal(30, pClipboard.pData[ClassVSConst.gCCOLength].dData);

        // One belt/pulley moves the shaft: the motor is drawn at the other height than the load.
        Assert.False(ClassVSCore.bFctGetMotorShaftPosition(pApp));
        Assert.False(ClassVSCore.bFctGetShaftPosition(pApp, 1));
        Assert.True(ClassVSCore.bFctGetShaftPosition(pApp, 2));
    }
}
