/*
 * Tests for three utility areas: the instrument INI read/write helpers, start-up settings loading
 * and command-line parsing, and switch data-point lookups. The INI and start-up fixtures point
 * static settings paths at a fresh temp folder and restore them in Dispose, because those static
 * fields are shared with every other test. Start-up settings are reloaded by re-running the
 * InstrumentSettings static constructor, so each reload starts again from defaults and then
 * setup.ini.
 */
using System;
using System.IO;
using Utility;
using Xunit;

public class IniFileTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own unique folder and
    /// cannot see another test's file.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "ini" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Captured before any test changes the path, so Dispose can put the shared static back.
    /// </summary>
    readonly string inUse = ApplicationSettings.iniPathInstrument;

    public void Dispose()
    {
        ApplicationSettings.iniPathInstrument = inUse;
        // A test that only reads never creates the folder, so deletion has to be conditional.
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
    }

    [Fact]
    public void ReadsNullWhereAbsentAndMakesFileAndFolderOnFirstWrite()
    {
        ApplicationSettings.iniPathInstrument = folder + @"\IOS\P_I1.ini";
        Assert.Null(IniFiles.ReadInstrumentIni("PanelSetup", "xPos"));
        // A read of a missing file returns null without creating the folder.
        Assert.False(Directory.Exists(folder));

        IniFiles.WriteInstrumentIni("PanelSetup", "xPos", "12");
        Assert.True(File.Exists(Path.Combine(folder, "IOS", "P_I1.ini")));
        Assert.Equal("12", IniFiles.ReadInstrumentIni("PanelSetup", "xPos"));
        // Section and key lookups ignore case.
        Assert.Equal("12", IniFiles.ReadInstrumentIni("panelsetup", "XPOS"));
        Assert.Null(IniFiles.ReadInstrumentIni("PanelSetup", "yPos"));
        Assert.Null(IniFiles.ReadInstrumentIni("Bezel", "xPos"));
    }

    [Fact]
    public void RewritesKeepOtherEntriesAndNullsRemoveKeyOrSection()
    {
        ApplicationSettings.iniPathInstrument = folder + @"\a.ini";
        IniFiles.WriteInstrumentIni("Bezel", "Show", "True");
        IniFiles.WriteInstrumentIni("PanelSetup", "xPos", "1");
        IniFiles.WriteInstrumentIni("PanelSetup", "yPos", "2");
        // This overwrites the existing Bezel key in place, leaving the PanelSetup keys written in
        // between untouched.
        IniFiles.WriteInstrumentIni("Bezel", "Show", "False");
        IniFiles.WriteInstrumentIni("Bezel", "Extra", "x");

        Assert.Equal("False", IniFiles.ReadInstrumentIni("Bezel", "Show"));
        Assert.Equal("x", IniFiles.ReadInstrumentIni("Bezel", "Extra"));
        Assert.Equal("1", IniFiles.ReadInstrumentIni("PanelSetup", "xPos"));
        Assert.Equal("2", IniFiles.ReadInstrumentIni("PanelSetup", "yPos"));

        // A null value removes only that key.
        IniFiles.WriteInstrumentIni("PanelSetup", "xPos", null);
        Assert.Null(IniFiles.ReadInstrumentIni("PanelSetup", "xPos"));
        Assert.Equal("2", IniFiles.ReadInstrumentIni("PanelSetup", "yPos"));

        // A null key removes the whole section and all its keys.
        IniFiles.WriteInstrumentIni("Bezel", null, null);
        Assert.Null(IniFiles.ReadInstrumentIni("Bezel", "Show"));
        Assert.Null(IniFiles.ReadInstrumentIni("Bezel", "Extra"));
        Assert.Equal("2", IniFiles.ReadInstrumentIni("PanelSetup", "yPos"));
    }
}

public class StartUpTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "setup" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        ApplicationSettings.dataFilePath = Suite.Folder;
        // The static constructor otherwise runs once per process; invoking it again reloads the
        // defaults from the restored path for later tests.
        typeof(InstrumentSettings).TypeInitializer.Invoke(null, null);
        Directory.Delete(folder, true);
    }

    [Fact]
    public void DefaultsThenSetupIniThenCommandLineAndTheLicenceStaysOff()
    {
        Directory.CreateDirectory(folder);
        // The file sets valueReadInterval=0 and instrumentNumber=notanumber, but the asserts
        // expect the defaults 100 and 1 to be kept. instrumentLicensed=True is expected to be
        // ignored, and interfaceIPAddress is absent, so its default stays.
        File.WriteAllLines(Path.Combine(folder, "setup.ini"), new[]
        {
            "[Setup]", "panelName=FromFile", "interfacePortNumber=6000", "valueReadInterval=0",
            "showBezel=False", "instrumentLicensed=True", "instrumentNumber=notanumber"
        });
        ApplicationSettings.dataFilePath = folder;
        // Re-running the static constructor makes it read setup.ini from the new dataFilePath.
        typeof(InstrumentSettings).TypeInitializer.Invoke(null, null);

        Assert.Equal("FromFile", InstrumentSettings.panelName);
        Assert.Equal(6000, InstrumentSettings.interfacePortNumber);
        Assert.False(InstrumentSettings.showBezel);
        Assert.Equal(100, InstrumentSettings.valueReadInterval);
        Assert.Equal(1, InstrumentSettings.instrumentNumber);
        Assert.Equal("127.0.0.1", InstrumentSettings.interfaceIPAddress);

        // args[0] is the program name. The key "unknown" and "--role", which has no '=', are
        // expected to be skipped. Recognised keys override file values, interfacePortNumber keeps
        // the file's 6000, and instrumentLicensed stays false even though it is passed as true.
        StartUp.parseCommandLine(new[] { "Instrument.exe", "panelName=P7", "instrumentNumber=3", "unknown=1",
                                         "lockInstrument=true", "instrumentLicensed=true", "--role", "valueReadInterval=250" });

        Assert.Equal("P7", InstrumentSettings.panelName);
        Assert.Equal(3, InstrumentSettings.instrumentNumber);
        Assert.True(InstrumentSettings.lockInstrument);
        Assert.Equal(250, InstrumentSettings.valueReadInterval);
        Assert.Equal(6000, InstrumentSettings.interfacePortNumber);
        Assert.False(InstrumentSettings.instrumentLicensed);
    }
}

public class SwitchesTests
{
    [Fact]
    public void ListsEachKindAndLooksUpEveryKindByName()
    {
        // Both Switches tests make this same Suite.Panel call before using Switches.
        Suite.Panel(50201);
        // The kind lists are disjoint: FLAPS is listed as a slider, not a switch, and
        // WA_FIRE_TEST_HOLD only as momentary-hold.
        Assert.Contains("WA_BATT_BU_HTR_PWR_OUT_BILEVEL", Switches.getAllSwitchDataPoints());
        Assert.DoesNotContain("FLAPS", Switches.getAllSwitchDataPoints());
        Assert.Contains("FLAPS", Switches.getAllSliderDataPoints());
        Assert.Contains("WA_ENG_START_MOM", Switches.getAllMomentaryDataPoints());
        Assert.DoesNotContain("WA_FIRE_TEST_HOLD", Switches.getAllMomentaryDataPoints());
        Assert.Contains("WA_FIRE_TEST_HOLD", Switches.getAllMomentaryHoldDataPoints());

        // On and off commands are the send ID followed by 1 or 0.
        Assert.Equal("BATT_BU_HTR_PWR 1", Switches.getSendDataPointValueOn("WA_BATT_BU_HTR_PWR_OUT_BILEVEL"));
        Assert.Equal("BATT_BU_HTR_PWR 0", Switches.getSendDataPointValueOff("WA_BATT_BU_HTR_PWR_OUT_BILEVEL"));
        Assert.Equal("ENG_START 1", Switches.getSendDataPointValueOn("WA_ENG_START_MOM"));
        Assert.Equal("FIRE_TEST 0", Switches.getSendDataPointValueOff("WA_FIRE_TEST_HOLD"));
        Assert.Equal("ELEVATOR_TRIM_SET", Switches.getSliderSendID("ELEVATOR_TRIM"));
        Assert.Equal(-1, Switches.getMinSliderValue("ELEVATOR_TRIM"));
        Assert.Equal(100, Switches.getMaxSliderValue("THROTTLE_1"));

        // An empty or unknown name yields an empty string or 0 rather than throwing.
        Assert.Equal(string.Empty, Switches.getSendDataPointValueOn(""));
        Assert.Equal(0, Switches.getCurrentSwitchValue("NO_SUCH_POINT"));
    }

    [Fact]
    public void CurrentValuesComeFromSharedMemory()
    {
        Suite.Panel(50201);
        // Values are stored by send ID (FLAPS_SET), while the getters take the data point name
        // (FLAPS). An unknown ID returns false.
        Assert.True(Switches.setCurrentValues("FLAPS_SET", 0.25, 0.75));
        Assert.False(Switches.setCurrentValues("NO_SUCH_ID", 1, 1));
        Assert.Equal(0.25, Switches.getCurrentSliderValue("FLAPS"));
        Assert.Equal(0.75, Switches.getCurrentSliderValue2("FLAPS"));

        Assert.Equal(0, Switches.getCurrentSwitchValue("WA_BATT_BU_HTR_PWR_OUT_BILEVEL"));
        // Setting send ID BATT_BU_HTR_PWR changes the value read back for its data point.
        Switches.setCurrentValues("BATT_BU_HTR_PWR", 1, 1);
        Assert.Equal(1, Switches.getCurrentSwitchValue("WA_BATT_BU_HTR_PWR_OUT_BILEVEL"));
    }
}
