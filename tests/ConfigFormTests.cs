/*
 * Tests the settings form end to end by running the program's own Main on a real message loop.
 * Each test seeds the registry, runs the form, and then checks the ticks on screen or the values
 * written back. The static constructor points the Mono registry at a new temp folder, and the
 * constructor and Dispose delete the three test subtrees, so every test starts from an empty
 * registry. RunProgram uses a timer that fires once the loop is running to hand the open
 * ConfigForm to the test's action, then closes it and rethrows any captured failure after Main
 * returns. Parallel runs are disabled because the tests share the registry and
 * Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Touch_InCall_Screen_Tweak;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConfigFormTests : IDisposable
{
    /// <summary>
    /// Settings key the form reads and writes; Stored looks only under it.
    /// </summary>
    const string Key = @"Software\Fenlano\Touch_Incall_Screen_Tweak";

    /// <summary>
    /// A new Guid folder per run keeps values left by earlier runs from leaking in.
    /// </summary>
    static ConfigFormTests()
    {
        // Mono reads this once, before the first registry call of the process.
        string folder = Path.Combine(Path.GetTempPath(), "tict-registry-" + Guid.NewGuid());
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", folder);
    }

    /// <summary>
    /// Cleans up at construction too, so a test starts clean even if an earlier run ended before
    /// Dispose.
    /// </summary>
    public ConfigFormTests() { Dispose(); }

    public void Dispose()
    {
        foreach (string path in new[] { @"Software\Fenlano", @"Software\HTC", @"System\Platform" })
        {
            // DeleteSubKeyTree throws on a missing key, hence the OpenSubKey check first.
            if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path) != null) { Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(path); }
        }
    }

    /// <summary>
    /// Takes alternating name and value arguments; for example Store(Key, "AlwaysOn", 1, "Log", 0)
    /// writes two values, the ints as DWORDs and strings as string values.
    /// </summary>
    static void Store(string path, params object[] namesAndValues)
    {
        RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(path);
        for (int i = 0; i < namesAndValues.Length; i += 2) { key.SetValue((string)namesAndValues[i], namesAndValues[i + 1]); }
        key.Close();
    }

    /// <summary>
    /// Returns null when the settings key is absent, otherwise the boxed stored value or null for a
    /// missing name.
    /// </summary>
    static object Stored(string name)
    {
        RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Key);
        return key == null ? null : key.GetValue(name);
    }

    /// <summary>Runs Program.Main and hands its form to <paramref name="use"/> once the loop runs; returns when the program ends.</summary>
    static void RunProgram(Action<Form> use)
    {
        // Exceptions thrown inside Tick would reach the message loop rather than the test, so they
        // are kept here and rethrown after Main returns.
        Exception failure = null;
        // A Forms timer ticks on the UI thread only once the loop pumps messages, so by the first
        // tick the form is shown.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            // Stopped first so the action runs just once even if it pumps messages or outlasts the
            // interval.
            timer.Stop();
            Form form = new List<Form>(Application.OpenForms.Cast<Form>()).First(f => f is ConfigForm);
            try { use(form); }
            catch (Exception e) { failure = e; }
            // Skipped when the action has already ended the program, as the save and cancel menu
            // items do; otherwise closing the form lets the run end.
            if (Application.OpenForms.Count > 0) { form.Close(); }
        };
        timer.Start();
        // Main is non-public, static and parameterless; Invoke blocks until it returns.
        typeof(ConfigForm).Assembly.GetType("Touch_InCall_Screen_Tweak.Program")
            .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        timer.Dispose();
        if (failure != null) { throw new Exception("In the form", failure); }
    }

    static T Get<T>(Form form, string name) where T : Control
    {
        // Searches nested containers such as tab pages; Single fails when the name is missing or
        // repeated.
        return (T)form.Controls.Find(name, true).Single();
    }

    /// <summary>Clicks a box as the user does: under Mono, setting Checked in code raises no CheckStateChanged.</summary>
    static void Click(Form form, string name)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form.Controls.Find(name, true).Single(), new object[] { EventArgs.Empty });
    }

    static bool Ticked(Form form, string name)
    {
        Control control = form.Controls.Find(name, true).Single();
        // Any control that is not a RadioButton is cast to CheckBox, so the name must be one of
        // the two.
        return control is RadioButton ? ((RadioButton)control).Checked : ((CheckBox)control).Checked;
    }

    [Fact]
    public void OpenShowsStoredValuesOrDesignerDefaults()
    {
        // With an empty registry the form shows its designer defaults: LeaveSpeakerphone selected
        // and the timeout spinner disabled at 1.
        RunProgram(form =>
        {
            Assert.True(Ticked(form, "LeaveSpeakerphone"));
            Assert.False(Ticked(form, "AlwaysOn"));
            Assert.False(Get<NumericUpDown>(form, "OverrideTimeoutValue").Enabled);
            Assert.Equal(1m, Get<NumericUpDown>(form, "OverrideTimeoutValue").Value);
        });

        // FirstRun 0 stops device detection from replacing these values; note that "Log" drives
        // the WriteLog box and SwitchSpeakerphoneOn the SpeakerphoneOn radio.
        Store(Key, "IgnoreFirstScreenOff", 1, "IgnoreLightSensor", 0, "KeepOnIfPowered", 1, "AlwaysOn", 1, "Log", 1,
            "SwitchOffForBluetooth", 1, "ShowPhoneAtScreenOn", 1, "AutoPressLSoftKey", 1, "SpeakerphoneOnFaceDown", 1,
            "SwitchSpeakerphoneOn", 1, "SwitchSpeakerphoneOff", 0, "OverrideTimeout", 7,
            "OverridingApplications", "igo8.exe,QuePPC.exe", "OverridingApplicationsCustom", "my.exe", "FirstRun", 0);
        RunProgram(form =>
        {
            foreach (string name in new[] { "IgnoreFirstScreenOff", "KeepOnIfPowered", "AlwaysOn", "WriteLog", "SwitchOffForBluetooth",
                "ShowPhoneAtScreenOn", "AutoPressLSoftKey", "SpeakerphoneOnFaceDown", "SpeakerphoneOn", "Igo8", "Garmin", "OverrideTimeout" })
            {
                Assert.True(Ticked(form, name), name);
            }
            foreach (string name in new[] { "IgnoreLightSensor", "SpeakerphoneOff", "LeaveSpeakerphone", "TomTom", "MapKing", "AmazeGPS" })
            {
                Assert.False(Ticked(form, name), name);
            }
            Assert.True(Get<CheckBox>(form, "AutoPressLSoftKey").Enabled);
            Assert.True(Get<NumericUpDown>(form, "OverrideTimeoutValue").Enabled);
            Assert.Equal(7m, Get<NumericUpDown>(form, "OverrideTimeoutValue").Value);
            Assert.Equal("my.exe", Get<TextBox>(form, "Custom").Text);
        });
    }

    [Theory]
    [InlineData(false, "HTC Touch Pro", true, true)]
    [InlineData(true, "HTC Touch PRO T7272", false, false)]
    [InlineData(true, "HTC Touch Diamond", false, true)]
    public void FirstRunDetectsTheDevice(bool htc, string oemString, bool ignoreFirstScreenOff, bool ignoreLightSensor)
    {
        // Each stored value is the opposite of the expected tick, so a pass shows detection
        // replaced it; in the second row the phone key plus that OEM string leaves both boxes
        // unticked.
        Store(Key, "FirstRun", 1, "IgnoreFirstScreenOff", ignoreFirstScreenOff ? 0 : 1, "IgnoreLightSensor", ignoreLightSensor ? 0 : 1);
        if (htc) { Store(@"Software\HTC\HTCAPM\Phone", "Model", 1); }
        Store(@"System\Platform", "OEMString", oemString);
        RunProgram(form =>
        {
            Assert.Equal(ignoreFirstScreenOff, Ticked(form, "IgnoreFirstScreenOff"));
            Assert.Equal(ignoreLightSensor, Ticked(form, "IgnoreLightSensor"));
        });
    }

    [Fact]
    public void SaveWritesEverySettingAndEnds()
    {
        // OverrideTimeout 5 starts the box ticked, so the click below unticks it and 0 is saved.
        Store(Key, "FirstRun", 1, "OverrideTimeout", 5);
        RunProgram(form =>
        {
            foreach (string name in new[] { "IgnoreFirstScreenOff", "AlwaysOn", "WriteLog", "ShowPhoneAtScreenOn", "AutoPressLSoftKey",
                "OverrideTimeout", "SpeakerphoneOff", "TomTom", "AmazeGPS", "Garmin" })
            {
                Click(form, name);
            }
            Get<TextBox>(form, "Custom").Text = "a.exe,b.exe";
            // Item 0 is save and item 1 is cancel; save is expected to write the settings and
            // close every form.
            form.Menu.MenuItems[0].PerformClick();
            Assert.Empty(Application.OpenForms);
        });

        // The SpeakerphoneOff click gives SwitchSpeakerphoneOff 1 and SwitchSpeakerphoneOn 0, and
        // the three clicked application boxes make up the saved list.
        var expected = new Dictionary<string, object>
        {
            { "IgnoreFirstScreenOff", 0 }, { "IgnoreLightSensor", 1 }, { "KeepOnIfPowered", 0 }, { "AlwaysOn", 1 }, { "Log", 1 },
            { "SwitchSpeakerphoneOff", 1 }, { "SwitchSpeakerphoneOn", 0 }, { "SwitchOffForBluetooth", 0 }, { "ShowPhoneAtScreenOn", 1 },
            { "AutoPressLSoftKey", 1 }, { "SpeakerphoneOnFaceDown", 0 }, { "OverrideTimeout", 0 }, { "FirstRun", 0 },
            { "OverridingApplications", "tomtom navigator.exe,amazegps.exe,QuePPC.exe" }, { "OverridingApplicationsCustom", "a.exe,b.exe" },
        };
        foreach (var pair in expected) { Assert.Equal(pair.Value, Stored(pair.Key)); }
    }

    [Fact]
    public void CancelEndsWithoutWriting()
    {
        RunProgram(form =>
        {
            Click(form, "AlwaysOn");
            form.Menu.MenuItems[1].PerformClick();
            Assert.Empty(Application.OpenForms);
        });
        // Cancel leaves even the settings key uncreated.
        Assert.Null(Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Key));
    }

    [Fact]
    public void TickingAParentEnablesItsChild()
    {
        RunProgram(form =>
        {
            // Each click toggles a parent box, and its child follows: the spinner for
            // OverrideTimeout, the AutoPressLSoftKey box for ShowPhoneAtScreenOn.
            Click(form, "OverrideTimeout");
            Click(form, "ShowPhoneAtScreenOn");
            Assert.True(Get<NumericUpDown>(form, "OverrideTimeoutValue").Enabled);
            Assert.True(Get<CheckBox>(form, "AutoPressLSoftKey").Enabled);
            Click(form, "OverrideTimeout");
            Click(form, "ShowPhoneAtScreenOn");
            Assert.False(Get<NumericUpDown>(form, "OverrideTimeoutValue").Enabled);
            Assert.False(Get<CheckBox>(form, "AutoPressLSoftKey").Enabled);
        });
    }

    [Fact]
    public void HelpTabTellsOfEachOption()
    {
        RunProgram(form =>
        {
            string help = Get<TextBox>(form, "textBox1").Text;
            // Each check box on the first tab must have its caption appear in the help text.
            foreach (CheckBox option in form.Controls.Find("tabPage1", true).Single().Controls.OfType<CheckBox>())
            {
                Assert.Contains(option.Text, help);
            }
        });
    }

    [Fact]
    public void UntickedParentSavesItsStaleChildAsZero()
    {
        // The stored child value 1 shows as ticked but disabled under an unticked parent, and
        // saving writes it as 0.
        Store(Key, "ShowPhoneAtScreenOn", 0, "AutoPressLSoftKey", 1);
        RunProgram(form =>
        {
            Assert.True(Ticked(form, "AutoPressLSoftKey"));
            Assert.False(Get<CheckBox>(form, "AutoPressLSoftKey").Enabled);
            form.Menu.MenuItems[0].PerformClick();
        });
        Assert.Equal(0, Stored("AutoPressLSoftKey"));
    }

    [Fact]
    public void TimeoutOutsideTheSpinnerStopsTheReading()
    {
        // 150 lies outside the spinner's range: values read before the timeout still apply, while
        // the spinner stays at 1 and the application lists are not applied.
        Store(Key, "AlwaysOn", 1, "OverrideTimeout", 150, "OverridingApplications", "igo8.exe", "OverridingApplicationsCustom", "x.exe");
        RunProgram(form =>
        {
            Assert.True(Ticked(form, "AlwaysOn"));
            Assert.True(Ticked(form, "OverrideTimeout"));
            Assert.Equal(1m, Get<NumericUpDown>(form, "OverrideTimeoutValue").Value);
            Assert.False(Ticked(form, "Igo8"));
            Assert.Equal("", Get<TextBox>(form, "Custom").Text);
        });
    }

    [Fact]
    public void ApplicationNamesMatchAsSubstringsInAnyCase()
    {
        // "myIgo8.exe" ticks Igo8 and a mixed-case name still matches, even with a space after the
        // comma.
        Store(Key, "OverridingApplications", "TomTom Navigator.EXE, myIgo8.exe");
        RunProgram(form =>
        {
            Assert.True(Ticked(form, "TomTom"));
            Assert.True(Ticked(form, "Igo8"));
            Assert.False(Ticked(form, "MapKing"));
        });
    }
}
