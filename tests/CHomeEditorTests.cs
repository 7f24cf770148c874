/*
 * Drives the CHome Editor end to end: each test seeds the device registry and the phone's folders,
 * starts the program through Run, and feeds it steps on timer ticks inside its own message loop.
 * Steps click buttons and menu items, pick list items, type into text boxes and answer message
 * boxes by reaching into htControls and the open forms. Checks read the program's lists and forms,
 * and the registry.xml that the program saves to, through a new Registry each time. The
 * constructor's copy of start-registry.xml and Dispose's removal of the phone folders keep each
 * test from seeing another's changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Microsoft.WindowsCE.Forms;
using Xunit;

public class CHomeEditorTests : IDisposable
{
    const string CHome = @"Software\Microsoft\CHome";
    static readonly string ProgramFolder = Path.GetDirectoryName(typeof(b4p).Assembly.Location);

    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts from the same registry.xml,
    /// overwritten in place.
    /// </summary>
    public CHomeEditorTests()
    {
        File.Copy(Path.Combine(ProgramFolder, "start-registry.xml"), Path.Combine(ProgramFolder, "registry.xml"), true);
    }

    /// <summary>Removes the phone's folders that a test made: under MONO_IOMAP=all, \Windows is /Windows.</summary>
    public void Dispose()
    {
        foreach (string folder in new[] { "/Windows", "/My Documents", "/Storage Card" })
        {
            if (Directory.Exists(folder)) { Directory.Delete(folder, true); }
        }
    }

    /// <summary>
    /// Writes a file at a phone path, making its folders first; the tests pass paths that
    /// MONO_IOMAP maps, such as "/Windows/...".
    /// </summary>
    static void OnPhone(string path, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    /// <summary>
    /// An 8x8 PNG of one color, so a test can tell by a pixel's color which icon was drawn.
    /// </summary>
    static void IconOnPhone(string path, Color color)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        using (Bitmap icon = new Bitmap(8, 8))
        {
            using (Graphics g = Graphics.FromImage(icon)) { g.Clear(color); }
            icon.Save(path, ImageFormat.Png);
        }
    }

    /// <summary>
    /// Thrown by a step that cannot run yet; Run rewinds to that step and tries it again on the
    /// next tick.
    /// </summary>
    class NotYet : Exception { }

    /// <summary>
    /// Starts the CHome Editor with new b4p() and runs a step a tick while it runs. A step that
    /// opens a dialog waits in it until a later step answers it; as Mono fires no timer again
    /// while its tick runs, each tick comes from a new timer. When the steps are done, or one
    /// fails, the program is closed. Returns whether the program ended by itself.
    /// </summary>
    static bool Run(params Action<b4p>[] steps)
    {
        // Stays null until the first tick: new b4p does not return while its message loop runs, so
        // the program is found through its open form.
        b4p program = null;
        Exception failure = null;
        int next = 0, ticks = 0;
        bool closedHere = false;
        List<Timer> timers = new List<Timer>();
        Action schedule = null;
        EventHandler tick = delegate(object sender, EventArgs e)
        {
            ((Timer)sender).Stop();
            schedule();
            // After 500 ticks of at least 30 ms each, some 15 seconds or more, the run fails,
            // naming the step it was on.
            if (++ticks > 500 && failure == null) { failure = new TimeoutException("step " + next); }
            if (program == null)
            {
                // The b4p instance is read from the private field of the first open CEnhancedForm.
                Form main = new List<Form>(Application.OpenForms.Cast<Form>()).OfType<CEnhancedForm>().First();
                program = (b4p)typeof(CEnhancedForm).GetField("b4p", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            }
            // On failure or when the steps are done, an open dialog is first answered No so that
            // it stops blocking, and the main form is then closed once; later ticks only wait for
            // the loop to end.
            if (failure != null || next == steps.Length)
            {
                Form box = Dialog();
                if (box != null) { box.DialogResult = DialogResult.No; }
                else if (!closedHere) { closedHere = true; program.mainForm.Close(); }
                return;
            }
            int step = next++;
            // A NotYet puts next back so the same step runs again; any other exception ends the
            // run and is rethrown after the program closes.
            try { steps[step](program); }
            catch (NotYet) { next = step; }
            catch (Exception ex) { failure = ex; }
        };
        schedule = () =>
        {
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += tick;
            timers.Add(timer);
            timer.Start();
        };
        // The first timer is started before the program, so its tick arrives once Application.Run
        // starts the message loop.
        schedule();
        new b4p(new string[0]);
        timers.ForEach(t => t.Dispose());
        if (failure != null) { throw new Exception("In the program", failure); }
        // Fails when the program ended by itself before every step had run.
        Assert.Equal(steps.Length, next);
        // True when the program closed without Run closing it, for example by a No to its error
        // dialog or by its own exit.
        return !closedHere;
    }

    static Form Dialog()
    {
        // The dialog that MessageBox shows is found by its form type name, MessageBoxForm.
        return new List<Form>(Application.OpenForms.Cast<Form>()).FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
    }

    /// <summary>Answers the dialog that shows, once it shows.</summary>
    static Action<b4p> Answer(DialogResult result, string caption = "", string message = "")
    {
        // The caption is compared whole, the message only by its start, read from the dialog's
        // private msgbox_text field; setting DialogResult closes the modal dialog and returns that
        // result to the program.
        return p =>
        {
            Form box = Dialog();
            if (box == null) { throw new NotYet(); }
            if (caption != "") { Assert.Equal(caption, box.Text); }
            if (message != "") { Assert.StartsWith(message, (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box)); }
            box.DialogResult = result;
        };
    }

    static T Get<T>(b4p p, string name)
    {
        // Controls of the main module are kept in htControls under "__main_" and their name.
        return (T)p.htControls["__main_" + name];
    }

    static void Click(b4p p, string name)
    {
        object control = p.htControls["__main_" + name];
        // MenuItem is not a Button, so each kind gets its own PerformClick.
        if (control is MenuItem) { ((MenuItem)control).PerformClick(); } else { ((Button)control).PerformClick(); }
    }

    static void Pick(b4p p, string name, string item)
    {
        // The Contains check keeps the index from being -1; setting SelectedIndex raises
        // SelectedIndexChanged, which runs the control's selection sub with the index and the
        // item's text.
        Assert.Contains(item, Items(p, name));
        Get<ListControl>(p, name).SelectedIndex = Array.IndexOf(Items(p, name), item);
    }

    /// <summary>The items of a list or a combo.</summary>
    static string[] Items(b4p p, string name)
    {
        object list = p.htControls["__main_" + name];
        // The item collections of ListBox and ComboBox are both IList, so either control reads the
        // same way.
        IList items = list is ListBox ? (IList)((ListBox)list).Items : ((ComboBox)list).Items;
        return items.Cast<object>().Select(o => o.ToString()).ToArray();
    }

    static void Shows(b4p p, string form)
    {
        // shownForm is only the form last passed to show(); Visible checks that it is really on
        // screen.
        Assert.Same(p.htControls["__main_" + form], p.shownForm);
        Assert.True(p.shownForm.Visible);
    }

    static Registry.Registry Device()
    {
        Registry.Registry registry = new Registry.Registry();
        // 2147483650 is HKEY_LOCAL_MACHINE; the new Registry loads registry.xml afresh, so it sees
        // what the program has saved so far.
        registry.RootKey(2147483650);
        return registry;
    }

    static object Stored(string key, string name)
    {
        return Device().GetValue(key, name);
    }

    static string Enabled()
    {
        // ExtensibilityXML holds the enabled panels, in order, as a Plugins element's order
        // attribute.
        return (string)Stored(CHome, "ExtensibilityXML");
    }

    [Fact]
    public void StartListsThePanelsAndTheEnabledOnes()
    {
        Run(p =>
        {
            Shows(p, "pluginfrm");
            // pluginlist shows the panel keys under CHome in alphabetical order; enabledlist
            // follows the order saved in ExtensibilityXML.
            Assert.Equal(new[] { "Clock", "Notes", "Weather" }, Items(p, "pluginlist"));
            Assert.Equal(new[] { "Clock", "Weather" }, Items(p, "enabledlist"));
        });
    }

    [Fact]
    public void PickingAnAvailablePanelAsksThenEnablesIt()
    {
        // Cancel leaves the order alone. Weather is already enabled, so OK takes it out, leaving
        // Clock; Notes then goes in front, giving Notes;Clock.
        Run(p => Pick(p, "pluginlist", "Notes"),
            Answer(DialogResult.Cancel, "Confirmation"),
            p => Assert.Equal("<Plugins order=\"Clock;Weather\" />", Enabled()),
            p => Pick(p, "pluginlist", "Weather"),
            Answer(DialogResult.OK),
            p => Pick(p, "pluginlist", "Notes"),
            Answer(DialogResult.OK),
            p =>
            {
                Assert.Equal("<Plugins order=\"Notes;Clock\" />", Enabled());
                Assert.Equal(new[] { "Notes", "Clock" }, Items(p, "enabledlist"));
            });
    }

    [Fact]
    public void DisablingTakesOutTheFirstOrTheLastPanelWithItsSeparatorAndTheOnlyOneAlone()
    {
        // Clock;Weather loses its first panel to give Weather; adding Notes gives Notes;Weather;
        // taking out Weather, now last, gives Notes; taking out the only panel leaves an empty
        // order.
        Run(p => Pick(p, "pluginlist", "Clock"),
            Answer(DialogResult.OK),
            p => Assert.Equal("<Plugins order=\"Weather\" />", Enabled()),
            p => Pick(p, "pluginlist", "Notes"),
            Answer(DialogResult.OK),
            p => Pick(p, "pluginlist", "Weather"),
            Answer(DialogResult.OK),
            p => Assert.Equal("<Plugins order=\"Notes\" />", Enabled()),
            p => Pick(p, "pluginlist", "Notes"),
            Answer(DialogResult.OK),
            p => Assert.Equal("<Plugins order=\"\" />", Enabled()));
    }

    [Fact]
    public void UpAndDownMoveTheEnabledPanelAndSaveWritesTheOrder()
    {
        // Clock moves down to the end; a second down at the end changes nothing. The order reaches
        // the registry once "enabled" is confirmed, and up at the top likewise changes nothing.
        Run(p => Pick(p, "enabledlist", "Clock"),
            p => Click(p, "down"),
            p => Assert.Equal(new[] { "Weather", "Clock" }, Items(p, "enabledlist")),
            p => Click(p, "down"),
            p => Assert.Equal(new[] { "Weather", "Clock" }, Items(p, "enabledlist")),
            p => Click(p, "enabled"),
            Answer(DialogResult.OK, "Confirmation"),
            p =>
            {
                Assert.Equal("<Plugins order=\"Weather;Clock\" />", Enabled());
                Click(p, "up");
                Assert.Equal(new[] { "Clock", "Weather" }, Items(p, "enabledlist"));
            },
            p => Click(p, "up"),
            p => Assert.Equal(new[] { "Clock", "Weather" }, Items(p, "enabledlist")));
    }

    [Fact]
    public void AddNewPanelCreatesItsKeyAndCanEnableIt()
    {
        // Yes in the Add Panel dialog ends with Music enabled in front of the existing order.
        Run(p => Click(p, "menuaddpanel"),
            p =>
            {
                Shows(p, "paneladdfrm");
                Get<TextBox>(p, "panelnew").Text = "Music";
                Click(p, "savepanel");
            },
            Answer(DialogResult.Yes, "Add Panel"),
            p =>
            {
                Shows(p, "pluginfrm");
                Assert.Equal("<Plugins order=\"Music;Clock;Weather\" />", Enabled());
                Assert.Equal("Music", Items(p, "enabledlist")[0]);
                Assert.Contains("Music", Items(p, "pluginlist"));
                Registry.Registry device = Device();
                // A new panel key gets these six values, a CondensedPage subkey labeled with the
                // panel's name, and a DWORD Updated.
                Assert.Equal(new[] { "DataSource", "GUID", "Layout", "LocName", "Pages", "Updated" }, device.GetValueNames(CHome + @"\Music"));
                Assert.Equal(CHome + @"\Music", device.GetValue(CHome + @"\Music", "DataSource"));
                Assert.Equal("REG_DWORD", device.GetValueKind(CHome + @"\Music", "Updated"));
                Assert.Equal("Music", device.GetValue(CHome + @"\Music\CondensedPage", "PluginLabel"));
                // The test gives Music a page, so the Cancel below can be seen to leave the
                // existing key as it was.
                device.SetStringValue(CHome + @"\Music", "Pages", "Page1");
                Click(p, "menuaddpanel");
                Get<TextBox>(p, "panelnew").Text = "Music";
                Click(p, "savepanel");
            },
            Answer(DialogResult.Cancel, "Confirmation"),
            p =>
            {
                Assert.Equal("Page1", Stored(CHome + @"\Music", "Pages"));
                Click(p, "menuaddpanel");
                Click(p, "cancelpanel");
                Shows(p, "pluginfrm");
            });
    }

    [Fact]
    public void AddNewPageCreatesTheNextPageUnderThePickedPanel()
    {
        Run(p =>
            {
                // Add Page keeps the same form: the createpage button shows and pluginlist hides.
                Click(p, "menuaddpage");
                Assert.True(Get<Button>(p, "createpage").Visible);
                Assert.False(Get<ListBox>(p, "pluginlist").Visible);
                Pick(p, "enabledlist", "Clock");
                Click(p, "createpage");
            },
            Answer(DialogResult.Yes, "Add Page"),
            p =>
            {
                // Clock starts with Page1, so the new page is Page2, with these values in this
                // order, and its name is added to Pages.
                Assert.Equal(new[] { "CondensedPage", "Page1", "Page2" }, Device().GetSubKeyNames(CHome + @"\Clock"));
                Assert.Equal(new[] { "SK2Text", "SK2URL", "PICTURES", "TEXT1", "TEXT2", "ACTIONURL" }, Device().GetValueNames(CHome + @"\Clock\Page2"));
                Assert.Equal("Page1;Page2", Stored(CHome + @"\Clock", "Pages"));
                Assert.True(Get<ListBox>(p, "pluginlist").Visible);
                Click(p, "menuaddpage");
                Click(p, "cancelpage");
                Assert.True(Get<ListBox>(p, "pluginlist").Visible);
                Assert.False(Get<Button>(p, "createpage").Visible);
            });
    }

    [Fact]
    public void APanelWithNoPageGetsPage1AndOneWithAPageGetsPage2()
    {
        // Radio has no page and Weather gets a Page1, so the next pages are Page1 and Page2 for
        // Radio, and Page2 for Weather; the Start Menu folder gives the app page wizard a folder
        // to read.
        Registry.Registry device = Device();
        device.CreateSubKey(CHome, "Radio");
        device.CreateSubKey(CHome + @"\Weather", "Page1");
        device.SetStringValue(CHome + @"\Weather\Page1", "TEXT1", "Rain");
        device.SetStringValue(CHome, "ExtensibilityXML", "<Plugins order=\"Radio;Weather\" />");
        Directory.CreateDirectory("/Windows/Start Menu/Programs");
        Run(p => Click(p, "menuaddpage"),
            p => Pick(p, "enabledlist", "Radio"),
            p => Click(p, "createpage"),
            Answer(DialogResult.No),
            p => Click(p, "menuaddpage"),
            p => Pick(p, "enabledlist", "Radio"),
            p => Click(p, "createpage"),
            Answer(DialogResult.No),
            p =>
            {
                Click(p, "menuaddpage");
                Pick(p, "enabledlist", "Weather");
                Click(p, "createapp");
                Click(p, "savepage");
            },
            Answer(DialogResult.No),
            p =>
            {
                Assert.Equal(new[] { "Page1", "Page2" }, Device().GetSubKeyNames(CHome + @"\Radio"));
                Assert.Equal(new[] { "Page1", "Page2" }, Device().GetSubKeyNames(CHome + @"\Weather"));
                // Weather's Page1 keeps its value, so the wizard made a new page and did not write
                // over it.
                Assert.Equal("Rain", Stored(CHome + @"\Weather\Page1", "TEXT1"));
            });
    }

    [Fact]
    public void ManualEditWalksTheKeysAndSavesValues()
    {
        Run(p =>
            {
                Click(p, "menueditor");
                Shows(p, "mainfrm");
                Assert.Equal(new[] { "Clock", "Notes", "Weather" }, Items(p, "choicelist"));
                Assert.Equal(new[] { "ExtensibilityXML", "Updated" }, Items(p, "itemlist"));
                Pick(p, "itemlist", "Updated");
                // Updated is a DWORD 0 in the starting registry and shows as text.
                Assert.Equal("0", Get<TextBox>(p, "rvinput").Text);
                Get<TextBox>(p, "rvinput").Text = "later";
                // "later" is not a number, so after the confirmation a Wrong Format dialog follows
                // and the value is not changed.
                Click(p, "savebutton");
            },
            Answer(DialogResult.OK, "Confirmation"),
            Answer(DialogResult.OK, "Wrong Format"),
            p =>
            {
                Get<TextBox>(p, "rvinput").Text = "5";
                Click(p, "savebutton");
            },
            Answer(DialogResult.OK),
            p =>
            {
                // The DWORD stays a DWORD: the stored 5 reads back as an int.
                Assert.Equal(5, Stored(CHome, "Updated"));
                Pick(p, "choicelist", "Clock");
                // Picking a subkey in choicelist moves into it, listing its subkeys; picking Page1
                // then lists that page's values in itemlist.
                Assert.Equal(new[] { "CondensedPage", "Page1" }, Items(p, "choicelist"));
                Pick(p, "choicelist", "Page1");
                Pick(p, "itemlist", "TEXT1");
                Assert.Equal("Alarms", Get<TextBox>(p, "rvinput").Text);
                Get<TextBox>(p, "rvinput").Text = "Timers";
                Click(p, "savebutton");
            },
            Answer(DialogResult.OK),
            p =>
            {
                Assert.Equal("Timers", Stored(CHome + @"\Clock\Page1", "TEXT1"));
                Assert.Equal("Saved Value: Timers", Get<Label>(p, "crvlabel").Text);
                Click(p, "backbutton");
                // backbutton returns choicelist to the keys under CHome.
                Assert.Equal(new[] { "Clock", "Notes", "Weather" }, Items(p, "choicelist"));
                Pick(p, "itemlist", "ExtensibilityXML");
                Get<TextBox>(p, "rvinput").Text = "<Plugins order=\"Notes\" />";
                Click(p, "savebutton");
            },
            Answer(DialogResult.OK),
            p =>
            {
                Click(p, "menuback");
                Shows(p, "pluginfrm");
                // Going back to pluginfrm reloads enabledlist from the ExtensibilityXML just
                // saved.
                Assert.Equal(new[] { "Notes" }, Items(p, "enabledlist"));
            });
    }

    [Fact]
    public void ARootValueEditedAfterBrowsingAPageGoesToTheRoot()
    {
        Run(p =>
            {
                Click(p, "menueditor");
                Pick(p, "choicelist", "Clock");
                Pick(p, "choicelist", "Page1");
                Click(p, "backbutton");
                Pick(p, "itemlist", "Updated");
                Get<TextBox>(p, "rvinput").Text = "7";
                Click(p, "savebutton");
            },
            Answer(DialogResult.OK),
            p =>
            {
                Assert.Equal(7, Stored(CHome, "Updated"));
                // After backbutton, a save goes to the CHome key and not to the page browsed
                // before it.
                Assert.Null(Stored(CHome + @"\Clock\Page1", "Updated"));
                Assert.Equal("Saved Value: 7", Get<Label>(p, "crvlabel").Text);
            });
    }

    [Fact]
    public void RemoveDeletesAPageOrAPanel()
    {
        Run(p =>
            {
                Click(p, "remove");
                Shows(p, "removefrm");
                Assert.Equal(new[] { "Clock", "Notes", "Weather" }, Items(p, "rpluginlist"));
                Pick(p, "rpluginlist", "Clock");
                Assert.Equal(new[] { "CondensedPage", "Page1" }, Items(p, "rpagelist"));
                Pick(p, "rpagelist", "Page1");
                Click(p, "rpage");
            },
            Answer(DialogResult.OK, "Confirmation"),
            p =>
            {
                Shows(p, "pluginfrm");
                Assert.Equal(new[] { "CondensedPage" }, Device().GetSubKeyNames(CHome + @"\Clock"));
                // The page is deleted and its name taken out of Pages, which held only Page1 and
                // so becomes empty.
                Assert.Equal("", Stored(CHome + @"\Clock", "Pages"));
                Click(p, "remove");
                Pick(p, "rpluginlist", "Weather");
                Click(p, "rpanel");
            },
            Answer(DialogResult.OK),
            p =>
            {
                // Removing a panel deletes its key and takes it out of the enabled order; Fonts
                // and Plugins are kept.
                Assert.Equal(new[] { "Clock", "Fonts", "Notes", "Plugins" }, Device().GetSubKeyNames(CHome));
                Assert.Equal("<Plugins order=\"Clock\" />", Enabled());
                Click(p, "remove");
                Click(p, "cancelremove");
                Shows(p, "pluginfrm");
            });
    }

    [Fact]
    public void TheSoftKeyboardIsUpWhileATextBoxHasFocus()
    {
        InputPanel keyboard = null;
        Run(p =>
            {
                // The program's keyboard is read from its private inputPanel field.
                keyboard = (InputPanel)typeof(b4p).GetField("inputPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p);
                Click(p, "menueditor");
                Pick(p, "itemlist", "Updated");
            },
            p => Get<TextBox>(p, "rvinput").Focus(),
            p =>
            {
                Assert.True(keyboard.Enabled);
                Get<ListBox>(p, "itemlist").Focus();
            },
            p => Assert.False(keyboard.Enabled));
    }

    [Fact]
    public void AFailingSubAsksWhetherToGoOn()
    {
        // Yes to the error dialog goes on with the program still on screen; No ends it, which Run
        // reports as the program ending by itself.
        bool endedByItself = Run(p => Get<ListBox>(p, "pluginlist").Focus(),
            p => Get<ListBox>(p, "enabledlist").Focus(),
            p => Click(p, "up"),
            Answer(DialogResult.Yes, message: "An error occurred on sub"),
            p => Assert.True(p.shownForm.Visible),
            p => Click(p, "up"),
            Answer(DialogResult.No, message: "An error occurred on sub"));
        Assert.True(endedByItself);
    }

    [Fact]
    public void OnlyTheKeysNamedFontsAndPluginsAreHidden()
    {
        Device().CreateSubKey(CHome, "MyPlugins");
        // Only keys named exactly Fonts or Plugins are hidden, so MyPlugins is listed.
        Run(p => Assert.Equal(new[] { "Clock", "MyPlugins", "Notes", "Weather" }, Items(p, "pluginlist")));
    }

    [Fact]
    public void AddNewPanelPutsItsSnippetIntoEachLayoutThatExists()
    {
        // Three of the layout files exist and 240x320 does not; each holds only an empty Form
        // element.
        foreach (string size in new[] { "480x640", "640x480", "320x320" }) { OnPhone("/Windows/Titanium_" + size + ".cpr", "<Form>\n</Form>\n"); }
        Func<string, string> layout = size => File.ReadAllText("/Windows/Titanium_" + size + ".cpr");
        string[] added = null;
        Run(p => Click(p, "menuaddpanel"),
            p =>
            {
                Get<TextBox>(p, "panelnew").Text = "Music";
                Click(p, "savepanel");
            },
            Answer(DialogResult.No),
            p =>
            {
                added = new[] { layout("480x640"), layout("640x480"), layout("320x320") };
                // The snippet goes just before the closing tag; the portrait file gets no blank
                // line before it, the others do.
                Assert.StartsWith("<Form>\n\t<!-- Music, portrait 480x640 -->\n\t<Panel Name=\"MusicExpanded\" Layout=\"Music\" />\n</Form>", added[0]);
                Assert.StartsWith("<Form>\n\n\t<!-- Music, landscape 640x480 -->\n\t<Panel Name=\"MusicExpanded\"", added[1]);
                Assert.Contains("<!-- Music, square 320x320 -->", added[2]);
                // Splitting on the closing tag must give exactly two parts, so each file still has
                // one closing tag.
                Assert.All(added, text => Assert.Single(text.Split(new[] { "</Form>" }, StringSplitOptions.None).Skip(1)));
                Assert.False(File.Exists("/Windows/Titanium_240x320.cpr"));
                // Neither a missing layout nor a temp file in the program folder may be left
                // behind.
                Assert.Empty(Directory.GetFiles(ProgramFolder, "temp*.txt"));
                Click(p, "menuaddpanel");
                Get<TextBox>(p, "panelnew").Text = "Music";
                Click(p, "savepanel");
            },
            Answer(DialogResult.OK, "Confirmation"),
            Answer(DialogResult.No, "Add Panel"),
            p => Assert.Equal(added, new[] { layout("480x640"), layout("640x480"), layout("320x320") }));
    }

    [Fact]
    public void TheAppPageWizardSavesAPageOfTheChosenShortcutsAndIcon()
    {
        OnPhone("/Windows/Start Menu/Programs/Calculator.lnk", "");
        OnPhone("/Windows/Start Menu/Programs/Games/Solitaire.lnk", "");
        IconOnPhone("/Storage Card/My Documents/Icons/a.png", Color.Blue);
        IconOnPhone("/Storage Card/My Documents/b.png", Color.Red);
        IconOnPhone("/My Documents/c.png", Color.Blue);
        IconOnPhone("/My Documents/Pictures/d.png", Color.Blue);
        Run(p =>
            {
                Click(p, "menuaddpage");
                Pick(p, "enabledlist", "Clock");
                Click(p, "createapp");
                Shows(p, "pagefrm");
                // Shortcuts are listed by name without ".lnk"; here the one in the Games subfolder
                // comes first, and sk2urllist holds the same list.
                Assert.Equal(new[] { "Solitaire", "Calculator" }, Items(p, "applist"));
                Assert.Equal(Items(p, "applist"), Items(p, "sk2urllist"));
                Pick(p, "applist", "Calculator");
                Pick(p, "sk2urllist", "Solitaire");
                Get<TextBox>(p, "inputsk2text").Text = "Games";
                Get<TextBox>(p, "inputtext2").Text = "Sums";
                Click(p, "addpicture");
                // Icons come from the Storage Card and My Documents trees, here in this order;
                // while they are listed, inputtext2 hides.
                Assert.Equal(new[] { "a.png", "b.png", "d.png", "c.png" }, Items(p, "iconlist"));
                Assert.False(Get<TextBox>(p, "inputtext2").Visible);
                Pick(p, "iconlist", "b.png");
                Bitmap fore = (Bitmap)typeof(CEnhancedForm).GetField("fore", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p.shownForm);
                // Picking b.png draws the red icon on the form's fore layer.
                Assert.Equal(Color.Red.ToArgb(), fore.GetPixel(120, 100).ToArgb());
                Click(p, "saveicon");
                Assert.True(Get<TextBox>(p, "inputtext2").Visible);
                Assert.False(Get<ComboBox>(p, "iconlist").Visible);
                Click(p, "savepage");
            },
            Answer(DialogResult.Yes, "Add Page"),
            p =>
            {
                Shows(p, "pluginfrm");
                string page = CHome + @"\Clock\Page2";
                Assert.Equal("Games", Stored(page, "SK2Text"));
                Assert.Equal(@"\Windows\Start Menu\Programs\Games\Solitaire.lnk", Stored(page, "SK2URL"));
                // Paths are saved as phone paths, with '\' separators and no drive.
                Assert.Equal(@"\Storage Card\My Documents\b.png", Stored(page, "PICTURES"));
                Assert.Equal("Calculator", Stored(page, "TEXT1"));
                Assert.Equal("Sums", Stored(page, "TEXT2"));
                Assert.Equal(@"\Windows\Start Menu\Programs\Calculator.lnk", Stored(page, "ACTIONURL"));
                Assert.Equal("Page1;Page2", Stored(CHome + @"\Clock", "Pages"));
                Click(p, "menuaddpage");
                Pick(p, "enabledlist", "Clock");
                Click(p, "createapp");
                Click(p, "cancelpagewizard");
                Shows(p, "pluginfrm");
                Assert.True(Get<ListBox>(p, "pluginlist").Visible);
                // Cancelling the wizard returns to pluginfrm and adds no page.
                Assert.Equal(new[] { "CondensedPage", "Page1", "Page2" }, Device().GetSubKeyNames(CHome + @"\Clock"));
            });
    }

    [Fact]
    public void ExitReloadsTheHomeScreenAndEnds()
    {
        string log = Path.Combine(ProgramFolder, "RefreshToday.log");
        File.Delete(log);
        // The working folder is set to the program folder, so a relative path to RefreshToday.exe
        // is found there.
        Environment.CurrentDirectory = ProgramFolder;
        Assert.True(Run(p => Click(p, "exitpanels")));
        // The stub runs as its own process, so the log is polled for up to 100 waits of 100 ms.
        for (int wait = 0; wait < 100 && !(File.Exists(log) && File.ReadAllText(log).Contains("home screen reloaded")); wait++) { System.Threading.Thread.Sleep(100); }
        Assert.Contains("home screen reloaded", File.ReadAllText(log));
    }
}
