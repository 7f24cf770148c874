/*
 * Builds a registry editor for the keys under Software\Microsoft\CHome on a Windows CE device: one
 * class creates five forms and their controls, reads the panel names and the enabled list from the
 * registry, and then hands shownForm to Application.Run. Each control, the Registry object and
 * each runtime list is registered by name in htControls, and the handler methods are registered by
 * name in htSubs, so much of the code reaches them through string keys rather than fields. The
 * enabled panels are stored inside the ExtensibilityXML value. Several handlers parse that value
 * the same way (take the second whitespace piece, cut a fixed range, split on ';') and write it
 * back as a plain string. Handlers share state through the var__main_ fields: a list selection
 * stores a name or index that a later button handler reads, so a save or a move acts on what an
 * earlier event chose. Creating a panel also edits layout files under \Windows by splicing
 * template text into them through temporary files.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.WindowsCE.Forms;
using Dbasic.EnhancedControls;
using System.Reflection;
using System.Collections;

namespace Dbasic
{


	/// <summary>
	/// Holds the whole program state in one instance. The constructor does all setup and then
	/// blocks in Application.Run, so the object lives as long as the message loop does. Each
	/// handler returns an empty string and catches its own exceptions, handing them to ShowError. A
	/// failure in one event is therefore shown to the user and the handler returns normally instead
	/// of throwing into the form code.
	/// </summary>
	public class b4p
	{
		/// <summary>
		/// Main only constructs the object. All work, including the message loop, happens inside
		/// the constructor, so Main returns only after the loop ends or after startup has failed.
		/// </summary>
		private static void Main(string[] args){new b4p(args);}
		/// <summary>
		/// Violet colour that saveicon_click paints over the icon preview box on the page editor.
		/// </summary>
		public System.Drawing.Color transColor = System.Drawing.Color.Violet;
		public System.Drawing.SolidBrush foreBrush = new SolidBrush(Color.Violet);
		/// <summary>
		/// When this is set, closing it is how exitpanels_click and ShowError end the program.
		/// CloseProgram leaves this one form open while it closes every other form.
		/// </summary>
		public CEnhancedForm mainForm;
		/// <summary>
		/// The constructor passes this form to Application.Run. CloseProgram sets it to null.
		/// </summary>
		public CEnhancedForm shownForm;
		/// <summary>
		/// Maps handler names to delegates: del0 for click and focus handlers, del2 for selection
		/// handlers that get an index and a value. It is filled once by initialize, and
		/// Hashtable.Add would throw on duplicate names if initialize ran a second time.
		/// </summary>
		public Hashtable htSubs = new Hashtable();
		/// <summary>
		/// Name-keyed table of the controls, the Registry object and the ArrayLists created at run
		/// time. Handlers reach those lists only through these string keys, and CloseProgram
		/// disposes every IDisposable it holds before clearing it.
		/// </summary>
		public Hashtable htControls = new Hashtable();
		/// <summary>
		/// Created first in the constructor, with this instance passed in. AddRuntimeEvent falls
		/// back to it for objects that are not IEnhancedControl, and app_start and CloseProgram use
		/// its htShemotAzamim table.
		/// </summary>
		public CEnhancedObject CEnhancedObject;
		public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
		public System.Collections.CaseInsensitiveComparer caseNotCompare;
		public System.Collections.Comparer caseCompare;
		public CCompareNumbers numbersCompare;
		public string sender = "";
		/// <summary>
		/// Set when the user chooses to stop after an error, and by CloseProgram. While it is set,
		/// ShowError returns true at once and shows no dialog, so shutdown does not raise more
		/// questions.
		/// </summary>
		public bool quitFlag;
		/// <summary>
		/// Open readers and writers keyed by short names such as _main_c1. Hashtable.Add throws on
		/// a key that is already present, so each layout block in savepanel_click must close and
		/// remove its streams before the next block adds the same keys again.
		/// </summary>
		public Hashtable htStreams = new Hashtable();
		private Other Other;
		private System.Random rnd = new System.Random();
		private String[] localVars;
		/// <summary>
		/// Soft input panel. The focus handlers of the text boxes set Enabled to true on getting
		/// focus and to false on losing it, and the add-panel dialog switches it in the same way
		/// when it opens and closes.
		/// </summary>
		InputPanel inputPanel = new InputPanel();
		public string dateFormat;
		public string timeFormat;
		/// <summary>
		/// Directory of the running assembly, with any file URI prefix removed by the constructor.
		/// Relative file names, such as the layout templates and the temporary files in
		/// savepanel_click, are combined with it.
		/// </summary>
		public string b4pdir;
		/// <summary>
		/// Set to "true" in the constructor and changed to "false" only when the path had a file
		/// prefix and the platform is not WinCE.
		/// </summary>
		private string cPPC;
		public Thread tdRunning;
		public Exception lastError;
		/// <summary>
		/// Name of the panel last picked in pluginlist, which is the panel being enabled or
		/// disabled.
		/// </summary>
		private string var__main_cplugin = "";
		/// <summary>
		/// Full path of the app picked in applist. savepage_click writes it as the ACTIONURL value.
		/// </summary>
		private string var__main_actionurl = "";
		/// <summary>
		/// Right soft key text read from inputsk2text when a page is saved.
		/// </summary>
		private string var__main_sk2text = "";
		/// <summary>
		/// Page subkey picked at level 3 of choicelist. Only a non-empty selection replaces it.
		/// </summary>
		private string var__main_page = "";
		/// <summary>
		/// Panel picked at level 2 of choicelist. itemlist_selectionchanged uses it to build the
		/// key path for levels 2 and 3.
		/// </summary>
		private string var__main_plugin = "";
		/// <summary>
		/// Panel picked in the remove dialog. rpage_click deletes a page under it, and rpanel_click
		/// deletes it.
		/// </summary>
		private string var__main_rplugin = "";
		/// <summary>
		/// Short app name from startapps at the index picked in applist. savepage_click writes it
		/// as TEXT1.
		/// </summary>
		private string var__main_text1 = "";
		/// <summary>
		/// Index, as a string, of the icon picked in iconlist. An empty string reads as index 0
		/// wherever it is parsed.
		/// </summary>
		private string var__main_iconchoice = "";
		private string var__main_text2 = "";
		/// <summary>
		/// Value name picked in itemlist. savebutton_click writes to this name under
		/// var__main_itemkey.
		/// </summary>
		private string var__main_item = "";
		/// <summary>
		/// Registry key that the editor's selected value was read from, and that savebutton writes
		/// to.
		/// </summary>
		private string var__main_itemkey = "";
		/// <summary>
		/// Full path picked in sk2urllist. savepage_click writes it as SK2URL.
		/// </summary>
		private string var__main_sk2url = "";
		/// <summary>
		/// Full image path confirmed by saveicon_click. savepage_click writes it as PICTURES.
		/// </summary>
		private string var__main_pictures = "";
		/// <summary>
		/// Page name picked in rpagelist, the page that rpage_click deletes.
		/// </summary>
		private string var__main_rpage = "";
		/// <summary>
		/// Shared field with two uses: the registry editor stores the value text it read here, and
		/// applist_selectionchanged stores the picked app index here.
		/// </summary>
		private string var__main_currentitem = "";
		/// <summary>
		/// Index of the enabled entry to move, kept as a string. It is set by the selection and
		/// focus handlers of enabledlist and updated by up and down, so repeated clicks keep moving
		/// the same entry.
		/// </summary>
		private string var__main_selplugin = "";
		/// <summary>
		/// New panel name taken from panelnew when savepanel_click runs.
		/// </summary>
		private string var__main_panelname = "";
		/// <summary>
		/// Depth of the registry editor, as a string: "1" is the root key, "2" a panel key and "3"
		/// a page key under it. choicelist_selectionchanged raises it by one for each selection, up
		/// to 3, and app_start, menueditor_click and backbutton_click set it back to "1".
		/// </summary>
		private string var__main_activelist = "";
		/// <summary>
		/// Name of the entry picked in enabledlist. up and down put this name back into the list,
		/// and the page-creating handlers use it as the panel key.
		/// </summary>
		private string var__main_selpluginname = "";
		private string[] var__main_args;
		private CEnhancedForm __main_mainfrm;
		private CEnhancedLabel __main_label5;
		private CEnhancedListBox __main_itemlist;
		private CEnhancedButton __main_savebutton;
		private CEnhancedTextBox __main_rvinput;
		private CEnhancedButton __main_backbutton;
		private CEnhancedListBox __main_choicelist;
		private CEnhancedLabel __main_crvlabel;
		private CEnhancedLabel __main_label2;
		private CEnhancedLabel __main_label1;
		private CEnhancedMenu __main_menuback;
		private CEnhancedForm __main_paneladdfrm;
		private CEnhancedButton __main_cancelpanel;
		private CEnhancedButton __main_savepanel;
		private CEnhancedLabel __main_label6;
		private CEnhancedTextBox __main_panelnew;
		private CEnhancedForm __main_pagefrm;
		private CEnhancedButton __main_addpicture;
		private CEnhancedButton __main_cancelpagewizard;
		private CEnhancedButton __main_savepage;
		private CEnhancedLabel __main_label11;
		private CEnhancedTextBox __main_inputsk2text;
		private CEnhancedCombo __main_sk2urllist;
		private CEnhancedTextBox __main_inputtext2;
		private CEnhancedLabel __main_label9;
		private CEnhancedLabel __main_label8;
		private CEnhancedLabel __main_label10;
		private CEnhancedCombo __main_iconlist;
		private CEnhancedCombo __main_applist;
		private CEnhancedButton __main_saveicon;
		private CEnhancedForm __main_removefrm;
		private CEnhancedButton __main_cancelremove;
		private CEnhancedButton __main_rpage;
		private CEnhancedButton __main_rpanel;
		private CEnhancedListBox __main_rpagelist;
		private CEnhancedListBox __main_rpluginlist;
		private CEnhancedForm __main_pluginfrm;
		private CEnhancedButton __main_createweb;
		private CEnhancedButton __main_createcontact;
		private CEnhancedButton __main_createapp;
		private CEnhancedLabel __main_label7;
		private CEnhancedButton __main_cancelpage;
		private CEnhancedButton __main_createpage;
		private CEnhancedButton __main_exitpanels;
		private CEnhancedListBox __main_enabledlist;
		private CEnhancedButton __main_enabled;
		private CEnhancedButton __main_down;
		private CEnhancedListBox __main_pluginlist;
		private CEnhancedLabel __main_label3;
		private CEnhancedButton __main_up;
		private CEnhancedLabel __main_label4;
		private CEnhancedMenu __main_menuadd;
		private CEnhancedMenu __main_menuaddpanel;
		private CEnhancedMenu __main_menuaddpage;
		private CEnhancedMenu __main_menueditor;
		private CEnhancedMenu __main_remove;


		/// <summary>
		/// Every number parse and number format in this class goes through en-US, so indexes and
		/// counts use '.' and the same digits whatever the culture of the device is.
		/// </summary>
		public static System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-US", false);
		/// <summary>
		/// Handler signatures, by the number of string arguments. The selection handlers in htSubs
		/// take (index, value).
		/// </summary>
		public delegate string del0();
		public delegate string del1(string a);
		public delegate string del2(string a, string b);
		public delegate string del3(string a, string b, string c);
		/// <summary>
		/// Registry wrapper created in app_start and also registered in htControls under
		/// "__main_reg". The other handlers use it, so app_start must run before they do.
		/// </summary>
		private Registry.Registry __main_reg;
		/// <summary>
		/// This and the object fields below hold string arrays from registry reads and Split calls.
		/// _globals gives each one an empty array, and the handlers cast them back to string[] or
		/// Array before use.
		/// </summary>
		private object var__main_names;
		private object var__main_pages;
		private object var__main_items;
		/// <summary>
		/// Whitespace-split pieces of ExtensibilityXML. Only the piece at index 1 is read.
		/// </summary>
		private object var__main_enabled;
		/// <summary>
		/// Enabled panel names, from splitting the cut-out enabled text on ';'.
		/// </summary>
		private object var__main_enabled2;
		/// <summary>
		/// Template text split on ';'. Piece 0 goes into the layout file named WxH and piece 1 into
		/// the file named HxW.
		/// </summary>
		private object var__main_crappy;
		/// <summary>
		/// Scratch array for splitting file paths on '\' in createapp_click and addpicture_click.
		/// </summary>
		private object var__main_apps;


		/// <summary>
		/// Attaches the handler subName to eventName on the object registered under name. Objects
		/// that implement IEnhancedControl wire the event themselves. Anything else goes to
		/// CEnhancedObject, and that includes a missing name, because the Hashtable lookup then
		/// gives null.
		/// </summary>
		private void AddRuntimeEvent(string name, string eventName, string subName)
		{
			if(htControls[name] is IEnhancedControl)
			{
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
			}
			else
			{
				CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
			}
		}

		/// <summary>
		/// String equality that also counts "" and "0" as equal, in either order, so an unset value
		/// matches a zero. For example, ("", "0") and ("0", "") are both true, while ("0", "00") is
		/// false.
		/// </summary>
		public bool CompareEqual(String lSide, String rSide)
		{
			if((lSide == "" && rSide == "0") || (lSide == "0" && rSide == ""))
				return true;
			return (lSide == rSide);
		}

		/// <summary>
		/// One-sided form: only an empty left side matches "0" on the right. So ("", "0") is true
		/// but ("0", "") is false. With two non-empty strings it is plain equality.
		/// </summary>
		public bool LCompareEqual(String lSide, String rSide)
		{
			if(lSide == "" && rSide == "0")
				return true;
			return (lSide == rSide);
		}

		/// <summary>
		/// Mirror of LCompareEqual: only "0" on the left matches an empty right side. So ("0", "")
		/// is true and ("", "0") is false.
		/// </summary>
		public bool RCompareEqual(String lSide, String rSide)
		{
			if(lSide == "0" && rSide == "")
				return true;
			return (lSide == rSide);
		}

		/// <summary>
		/// Reports an exception from the handler named subName and returns true when the program
		/// should stop. The cursor is reset first so that a wait cursor is not left over the
		/// dialog.
		/// </summary>
		public bool ShowError(Exception ex, string subName)
		{
			System.Windows.Forms.Cursor.Current =
System.Windows.Forms.Cursors.Default;

			// During shutdown no dialog is shown, and the caller is told to stop.
			if(quitFlag)
				return true;

			// Running timers are stopped while the modal question is open and remembered here. On
			// Yes, only the timers this call disabled are started again.
			ArrayList pausedTimers = new ArrayList();
			foreach (DictionaryEntry kv in htControls)
			{
				object o= kv.Value;
				if (o is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)o).Enabled)
				{
					((System.Windows.Forms.Timer)o).Enabled = false;
					pausedTimers.Add(o);
				}
			}

			// Yes is the default button. No sets quitFlag before closing mainForm, so errors
			// raised while the forms close return at the quitFlag check instead of asking again.
			if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", 
				"Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1) == DialogResult.No)
			{
				quitFlag = true;
				if (mainForm != null)
					mainForm.Close();				
				return true;
			}
			else
			{
				// Restarts only the timers paused above. Timers that were already off stay off.
				foreach (System.Windows.Forms.Timer t in pausedTimers)
				{
					t.Enabled = true;
				}
				return false;
			}
		}

		/// <summary>
		/// Tears the program down in a fixed order. quitFlag is set first so that ShowError stays
		/// silent, then the streams are closed, then the forms other than mainForm are closed,
		/// timers are stopped and each IDisposable entry is disposed. Errors from Dispose are
		/// swallowed, so one failing control does not stop the rest.
		/// </summary>
		public void CloseProgram()
		{
			quitFlag = true;
			shownForm = null;

			if (CEnhancedObject.htShemotAzamim != null)
				CEnhancedObject.htShemotAzamim.Clear();

			// Each stream value is cast to IStream and closed before the table is cleared.
			foreach (DictionaryEntry kv in htStreams)
			{
				((IStream)kv.Value).Close();
			}
			htStreams.Clear();

			foreach (DictionaryEntry kv in htControls)
			{
				object o= kv.Value;
				if (o is CEnhancedForm)
				{
					// mainForm is not closed here. exitpanels_click calls this method only when
					// mainForm is null.
					if (o != mainForm)
						((CEnhancedForm)o).Close();
				}
				else if (o is System.Windows.Forms.Timer)
				{
					((System.Windows.Forms.Timer)o).Enabled = false;
				}
				try
				{
					if (o != null  && o is IDisposable)
						((IDisposable)o).Dispose();
				}
				catch{}
			}
			htControls.Clear();

			// Forces a collection once the tables no longer refer to the disposed objects.
			System.GC.Collect();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Startup order matters. CEnhancedObject and Other are created first, initialize builds
		/// the forms and registers the handlers, _globals resets the arrays, and app_start reads
		/// the registry and shows the panel form. Any exception in these steps ends in a single
		/// "Error loading program" box, and the constructor returns without a message loop.
		/// </summary>
		public b4p(string[] args)
		{
			try
			{
				CEnhancedObject = new CEnhancedObject(this);
				Other = new Other(this);
				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm";
				// Records the thread that builds the forms.
				tdRunning = Thread.CurrentThread;
				// CodeBase gives a URI rather than a plain path, which is why the prefix handling
				// below is needed.
				b4pdir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().
					GetName().CodeBase);
				cPPC = @"true";
				// The "file:\" prefix is 6 characters long, so Remove(0, 6) leaves a plain
				// directory path. Under Mono on Linux the prefix is "file:", before "/dir".
				if (b4pdir.StartsWith(@"file:\") || b4pdir.StartsWith("file:/"))
				{
					b4pdir = b4pdir.Remove(0, b4pdir[5] == '/' ? 5 : 6);
					if (Environment.OSVersion.Platform != PlatformID.WinCE)
					{
						// A file-prefixed path on a platform other than WinCE switches the flag to
						// "false".
						cPPC = @"false";
					}
				}																
				var__main_args = args;
				initialize();
				_globals();
				__main_app_start();
				// Application.Run is entered only if shownForm was set during startup. Otherwise
				// the constructor returns and Main ends the program.
				if(shownForm != null)
					Application.Run(shownForm);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error loading program.\n" + ex.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);				
			}
		}
		/// <summary>
		/// Gives each array field an empty string array. A length read before the first registry
		/// load then sees 0, and the loops written as 0..Length-1 run no times instead of failing
		/// on null.
		/// </summary>
		private string _globals()
		{
			var__main_names = new String[] {};
			var__main_pages = new String[] {};
			var__main_items = new String[] {};
			var__main_enabled = new String[] {};
			var__main_enabled2 = new String[] {};
			var__main_crappy = new String[] {};
			var__main_apps = new String[] {};
			return "";
		}
		/// <summary>
		/// Registers the handler table and then builds the five forms in this order: registry
		/// editor, add-panel dialog, page editor, remove dialog and panel list form. Each control
		/// is configured, added to its form's Controls and added to htControls under its name.
		/// Every control except the labels gets AddEvents. Hashtable.Add throws on a duplicate key,
		/// so this method can run only once per instance.
		/// </summary>
		void initialize()
		{
			// The key is the handler's own name. The delegate type has to match the handler's
			// parameter count: del0 for no arguments and del2 for (index, value).
			htSubs.Add("__main_inputtext2_lostfocus", new del0(__main_inputtext2_lostfocus));
			htSubs.Add("__main_inputtext2_gotfocus", new del0(__main_inputtext2_gotfocus));
			htSubs.Add("__main_up_click", new del0(__main_up_click));
			htSubs.Add("__main_menuback_click", new del0(__main_menuback_click));
			htSubs.Add("__main_exitpanels_click", new del0(__main_exitpanels_click));
			htSubs.Add("__main_cancelpanel_click", new del0(__main_cancelpanel_click));
			htSubs.Add("__main_enabled_click", new del0(__main_enabled_click));
			htSubs.Add("__main_addpicture_click", new del0(__main_addpicture_click));
			htSubs.Add("__main_remove_click", new del0(__main_remove_click));
			htSubs.Add("__main_createpage_click", new del0(__main_createpage_click));
			htSubs.Add("__main_rpanel_click", new del0(__main_rpanel_click));
			htSubs.Add("__main_inputsk2text_lostfocus", new del0(__main_inputsk2text_lostfocus));
			htSubs.Add("__main_sk2urllist_selectionchanged", new del2(__main_sk2urllist_selectionchanged));
			htSubs.Add("__main_backbutton_click", new del0(__main_backbutton_click));
			htSubs.Add("__main_menueditor_click", new del0(__main_menueditor_click));
			htSubs.Add("__main_cancelpagewizard_click", new del0(__main_cancelpagewizard_click));
			htSubs.Add("__main_savebutton_click", new del0(__main_savebutton_click));
			htSubs.Add("__main_pluginlist_selectionchanged", new del2(__main_pluginlist_selectionchanged));
			htSubs.Add("__main_iconlist_selectionchanged", new del2(__main_iconlist_selectionchanged));
			htSubs.Add("__main_savepage_click", new del0(__main_savepage_click));
			htSubs.Add("__main_cancelremove_click", new del0(__main_cancelremove_click));
			htSubs.Add("__main_cancelpage_click", new del0(__main_cancelpage_click));
			htSubs.Add("__main_app_start", new del0(__main_app_start));
			htSubs.Add("__main_rvinput_gotfocus", new del0(__main_rvinput_gotfocus));
			htSubs.Add("__main_menuaddpage_click", new del0(__main_menuaddpage_click));
			htSubs.Add("__main_saveicon_click", new del0(__main_saveicon_click));
			htSubs.Add("__main_rpage_click", new del0(__main_rpage_click));
			htSubs.Add("__main_applist_selectionchanged", new del2(__main_applist_selectionchanged));
			htSubs.Add("__main_enabledlist_selectionchanged", new del2(__main_enabledlist_selectionchanged));
			htSubs.Add("__main_inputsk2text_gotfocus", new del0(__main_inputsk2text_gotfocus));
			htSubs.Add("__main_down_click", new del0(__main_down_click));
			htSubs.Add("__main_enabledlist_gotfocus", new del0(__main_enabledlist_gotfocus));
			htSubs.Add("__main_rpluginlist_selectionchanged", new del2(__main_rpluginlist_selectionchanged));
			htSubs.Add("__main_rvinput_lostfocus", new del0(__main_rvinput_lostfocus));
			htSubs.Add("__main_savepanel_click", new del0(__main_savepanel_click));
			htSubs.Add("__main_rpagelist_selectionchanged", new del2(__main_rpagelist_selectionchanged));
			htSubs.Add("__main_choicelist_selectionchanged", new del2(__main_choicelist_selectionchanged));
			htSubs.Add("__main_createapp_click", new del0(__main_createapp_click));
			htSubs.Add("__main_menuaddpanel_click", new del0(__main_menuaddpanel_click));
			htSubs.Add("__main_itemlist_selectionchanged", new del2(__main_itemlist_selectionchanged));
			// Registry editor form. crvlabel and rvinput show the value being edited, choicelist
			// walks down the keys, and itemlist lists the value names of the current key.
			__main_mainfrm = new CEnhancedForm(this);
			__main_mainfrm.name = "__main_mainfrm";
			__main_mainfrm.Text = "CHome Editor";
			__main_mainfrm.BackColor=Color.FromArgb(-2302756);
			// The form's own graphics are filled with its back colour once, at creation.
			__main_mainfrm.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_mainfrm.BackColor),0,0,__main_mainfrm.Width,__main_mainfrm.Height);
			__main_mainfrm.AddEvents();
			htControls.Add("__main_mainfrm", __main_mainfrm);
			__main_label5 = new CEnhancedLabel(this);
			__main_label5.name = "__main_label5";
			__main_label5.Left=10;
			__main_label5.Top=100;
			__main_label5.Width=105;
			__main_label5.Height=20;
			__main_label5.Text="Select Key";
			__main_label5.BackColor=Color.FromArgb(-2302756);
			__main_label5.ForeColor=Color.FromArgb(-16777216);
			__main_label5.Enabled=true;
			__main_label5.Visible=true;
			__main_label5.Font = new Font(__main_label5.Font.Name, 7F, __main_label5.Font.Style);
			__main_mainfrm.Controls.Add(__main_label5);
			htControls.Add("__main_label5", __main_label5);
			// Value names of the current key. Picking one loads its value into rvinput through
			// itemlist_selectionchanged.
			__main_itemlist = new CEnhancedListBox(this);
			__main_itemlist.name = "__main_itemlist";
			__main_itemlist.Left=125;
			__main_itemlist.Top=120;
			__main_itemlist.Width=105;
			__main_itemlist.Height=145;
			__main_itemlist.Text="";
			__main_itemlist.BackColor=Color.FromArgb(-1);
			__main_itemlist.ForeColor=Color.FromArgb(-16777216);
			__main_itemlist.Enabled=true;
			__main_itemlist.Visible=true;
			__main_itemlist.Font = new Font(__main_itemlist.Font.Name, 9F, __main_itemlist.Font.Style);
			__main_mainfrm.Controls.Add(__main_itemlist);
			htControls.Add("__main_itemlist", __main_itemlist);
// Starts disabled. Only itemlist_selectionchanged enables it, after an item key and a value name
// have been stored for savebutton_click to write.
__main_itemlist.AddEvents();			__main_savebutton = new CEnhancedButton(this);
			__main_savebutton.name = "__main_savebutton";
			__main_savebutton.Left=125;
			__main_savebutton.Top=70;
			__main_savebutton.Width=105;
			__main_savebutton.Height=30;
			__main_savebutton.Text="Save Item to Reg";
			__main_savebutton.BackColor=Color.FromArgb(-2830136);
			__main_savebutton.ForeColor=Color.FromArgb(-16777216);
			__main_savebutton.Enabled=false;
			__main_savebutton.Visible=true;
			__main_savebutton.Font = new Font(__main_savebutton.Font.Name, 8F, __main_savebutton.Font.Style);
__main_savebutton.AddEvents();			__main_mainfrm.Controls.Add(__main_savebutton);
			htControls.Add("__main_savebutton", __main_savebutton);
			// Disabled until a value is picked. choicelist_selectionchanged disables it again when
			// the key changes.
			__main_rvinput = new CEnhancedTextBox(this);
			__main_rvinput.name = "__main_rvinput";
			__main_rvinput.Left=10;
			__main_rvinput.Top=32;
			__main_rvinput.Width=220;
			__main_rvinput.Height=35;
			__main_rvinput.Text="TextBox2";
			__main_rvinput.BackColor=Color.FromArgb(-1);
			__main_rvinput.ForeColor=Color.FromArgb(-16777216);
			__main_rvinput.Enabled=false;
			__main_rvinput.Visible=true;
			__main_rvinput.Font = new Font(__main_rvinput.Font.Name, 8F, __main_rvinput.Font.Style);
			__main_rvinput.multiline=true;
__main_rvinput.AddEvents();			__main_mainfrm.Controls.Add(__main_rvinput);
			htControls.Add("__main_rvinput", __main_rvinput);
			// Root button, disabled at start. choicelist_selectionchanged enables it below level
			// 1, and backbutton_click goes back to the root key.
			__main_backbutton = new CEnhancedButton(this);
			__main_backbutton.name = "__main_backbutton";
			__main_backbutton.Left=10;
			__main_backbutton.Top=70;
			__main_backbutton.Width=105;
			__main_backbutton.Height=30;
			__main_backbutton.Text="Root";
			__main_backbutton.BackColor=Color.FromArgb(-2830136);
			__main_backbutton.ForeColor=Color.FromArgb(-16777216);
			__main_backbutton.Enabled=false;
			__main_backbutton.Visible=true;
			__main_backbutton.Font = new Font(__main_backbutton.Font.Name, 8F, __main_backbutton.Font.Style);
__main_backbutton.AddEvents();			__main_mainfrm.Controls.Add(__main_backbutton);
			htControls.Add("__main_backbutton", __main_backbutton);
			// Subkeys of the current key. Each selection goes one level deeper through
			// choicelist_selectionchanged.
			__main_choicelist = new CEnhancedListBox(this);
			__main_choicelist.name = "__main_choicelist";
			__main_choicelist.Left=10;
			__main_choicelist.Top=120;
			__main_choicelist.Width=105;
			__main_choicelist.Height=145;
			__main_choicelist.Text="";
			__main_choicelist.BackColor=Color.FromArgb(-1);
			__main_choicelist.ForeColor=Color.FromArgb(-16777216);
			__main_choicelist.Enabled=true;
			__main_choicelist.Visible=true;
			__main_choicelist.Font = new Font(__main_choicelist.Font.Name, 9F, __main_choicelist.Font.Style);
			__main_mainfrm.Controls.Add(__main_choicelist);
			htControls.Add("__main_choicelist", __main_choicelist);
__main_choicelist.AddEvents();			__main_crvlabel = new CEnhancedLabel(this);
			__main_crvlabel.name = "__main_crvlabel";
			__main_crvlabel.Left=10;
			__main_crvlabel.Top=5;
			__main_crvlabel.Width=225;
			__main_crvlabel.Height=20;
			__main_crvlabel.Text="Saved Value:";
			__main_crvlabel.BackColor=Color.FromArgb(-2302756);
			__main_crvlabel.ForeColor=Color.FromArgb(-16777216);
			__main_crvlabel.Enabled=true;
			__main_crvlabel.Visible=true;
			__main_crvlabel.Font = new Font(__main_crvlabel.Font.Name, 7F, __main_crvlabel.Font.Style);
			__main_mainfrm.Controls.Add(__main_crvlabel);
			htControls.Add("__main_crvlabel", __main_crvlabel);
			__main_label2 = new CEnhancedLabel(this);
			__main_label2.name = "__main_label2";
			__main_label2.Left=10;
			__main_label2.Top=50;
			__main_label2.Width=140;
			__main_label2.Height=25;
			__main_label2.Text="Current registry key";
			__main_label2.BackColor=Color.FromArgb(-2302756);
			__main_label2.ForeColor=Color.FromArgb(-16777216);
			__main_label2.Enabled=true;
			__main_label2.Visible=true;
			__main_label2.Font = new Font(__main_label2.Font.Name, 7F, __main_label2.Font.Style);
			__main_mainfrm.Controls.Add(__main_label2);
			htControls.Add("__main_label2", __main_label2);
			__main_label1 = new CEnhancedLabel(this);
			__main_label1.name = "__main_label1";
			__main_label1.Left=125;
			__main_label1.Top=100;
			__main_label1.Width=105;
			__main_label1.Height=20;
			__main_label1.Text="Select a value to edit";
			__main_label1.BackColor=Color.FromArgb(-2302756);
			__main_label1.ForeColor=Color.FromArgb(-16777216);
			__main_label1.Enabled=true;
			__main_label1.Visible=true;
			__main_label1.Font = new Font(__main_label1.Font.Name, 7F, __main_label1.Font.Style);
			__main_mainfrm.Controls.Add(__main_label1);
			htControls.Add("__main_label1", __main_label1);
			// The parent is passed by name. Every AddToObject parent in this method is created and
			// registered above its child, with __main_mainfrm here.
			__main_menuback = new CEnhancedMenu(this);
			__main_menuback.name = "__main_menuback";
			__main_menuback.Text="Back";
			__main_menuback.Enabled=true;
			__main_menuback.Checked=false;
__main_menuback.AddToObject("__main_mainfrm");			__main_menuback.AddEvents();
			htControls.Add("__main_menuback", __main_menuback);
			// Dialog for typing a new panel name. menuaddpanel_click opens it, and savepanel_click
			// or cancelpanel_click leave it.
			__main_paneladdfrm = new CEnhancedForm(this);
			__main_paneladdfrm.name = "__main_paneladdfrm";
			__main_paneladdfrm.Text = "Add Panel";
			__main_paneladdfrm.BackColor=Color.FromArgb(-2302756);
			__main_paneladdfrm.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_paneladdfrm.BackColor),0,0,__main_paneladdfrm.Width,__main_paneladdfrm.Height);
			__main_paneladdfrm.AddEvents();
			htControls.Add("__main_paneladdfrm", __main_paneladdfrm);
			__main_cancelpanel = new CEnhancedButton(this);
			__main_cancelpanel.name = "__main_cancelpanel";
			__main_cancelpanel.Left=155;
			__main_cancelpanel.Top=5;
			__main_cancelpanel.Width=75;
			__main_cancelpanel.Height=30;
			__main_cancelpanel.Text="Cancel";
			__main_cancelpanel.BackColor=Color.FromArgb(-2830136);
			__main_cancelpanel.ForeColor=Color.FromArgb(-16777216);
			__main_cancelpanel.Enabled=true;
			__main_cancelpanel.Visible=true;
			__main_cancelpanel.Font = new Font(__main_cancelpanel.Font.Name, 9F, __main_cancelpanel.Font.Style);
__main_cancelpanel.AddEvents();			__main_paneladdfrm.Controls.Add(__main_cancelpanel);
			htControls.Add("__main_cancelpanel", __main_cancelpanel);
			__main_savepanel = new CEnhancedButton(this);
			__main_savepanel.name = "__main_savepanel";
			__main_savepanel.Left=5;
			__main_savepanel.Top=70;
			__main_savepanel.Width=225;
			__main_savepanel.Height=45;
			__main_savepanel.Text="Create New Panel";
			__main_savepanel.BackColor=Color.FromArgb(-2830136);
			__main_savepanel.ForeColor=Color.FromArgb(-16777216);
			__main_savepanel.Enabled=true;
			__main_savepanel.Visible=true;
			__main_savepanel.Font = new Font(__main_savepanel.Font.Name, 9F, __main_savepanel.Font.Style);
__main_savepanel.AddEvents();			__main_paneladdfrm.Controls.Add(__main_savepanel);
			htControls.Add("__main_savepanel", __main_savepanel);
			__main_label6 = new CEnhancedLabel(this);
			__main_label6.name = "__main_label6";
			__main_label6.Left=5;
			__main_label6.Top=5;
			__main_label6.Width=225;
			__main_label6.Height=25;
			__main_label6.Text="Enter New Panel Name";
			__main_label6.BackColor=Color.FromArgb(-2302756);
			__main_label6.ForeColor=Color.FromArgb(-16777216);
			__main_label6.Enabled=true;
			__main_label6.Visible=true;
			__main_label6.Font = new Font(__main_label6.Font.Name, 9F, __main_label6.Font.Style);
			__main_paneladdfrm.Controls.Add(__main_label6);
			htControls.Add("__main_label6", __main_label6);
			// Holds the new panel name. menuaddpanel_click clears it before the dialog is shown.
			__main_panelnew = new CEnhancedTextBox(this);
			__main_panelnew.name = "__main_panelnew";
			__main_panelnew.Left=5;
			__main_panelnew.Top=40;
			__main_panelnew.Width=225;
			__main_panelnew.Height=25;
			__main_panelnew.Text="TextBox1";
			__main_panelnew.BackColor=Color.FromArgb(-1);
			__main_panelnew.ForeColor=Color.FromArgb(-16777216);
			__main_panelnew.Enabled=true;
			__main_panelnew.Visible=true;
			__main_panelnew.Font = new Font(__main_panelnew.Font.Name, 8F, __main_panelnew.Font.Style);
			__main_panelnew.multiline=true;
__main_panelnew.AddEvents();			__main_paneladdfrm.Controls.Add(__main_panelnew);
			htControls.Add("__main_panelnew", __main_panelnew);
			// Page editor. Two controls share a place with a hidden twin: iconlist sits where
			// applist is, and saveicon where addpicture is. addpicture_click and saveicon_click
			// swap which control of each pair is visible.
			__main_pagefrm = new CEnhancedForm(this);
			__main_pagefrm.name = "__main_pagefrm";
			__main_pagefrm.Text = "Page Editor";
			__main_pagefrm.BackColor=Color.FromArgb(-2302756);
			__main_pagefrm.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_pagefrm.BackColor),0,0,__main_pagefrm.Width,__main_pagefrm.Height);
			__main_pagefrm.AddEvents();
			htControls.Add("__main_pagefrm", __main_pagefrm);
			__main_addpicture = new CEnhancedButton(this);
			__main_addpicture.name = "__main_addpicture";
			__main_addpicture.Left=5;
			__main_addpicture.Top=205;
			__main_addpicture.Width=70;
			__main_addpicture.Height=55;
			__main_addpicture.Text="Add Icon";
			__main_addpicture.BackColor=Color.FromArgb(-2830136);
			__main_addpicture.ForeColor=Color.FromArgb(-16777216);
			__main_addpicture.Enabled=true;
			__main_addpicture.Visible=true;
			__main_addpicture.Font = new Font(__main_addpicture.Font.Name, 9F, __main_addpicture.Font.Style);
__main_addpicture.AddEvents();			__main_pagefrm.Controls.Add(__main_addpicture);
			htControls.Add("__main_addpicture", __main_addpicture);
			__main_cancelpagewizard = new CEnhancedButton(this);
			__main_cancelpagewizard.name = "__main_cancelpagewizard";
			__main_cancelpagewizard.Left=160;
			__main_cancelpagewizard.Top=205;
			__main_cancelpagewizard.Width=70;
			__main_cancelpagewizard.Height=55;
			__main_cancelpagewizard.Text="Cancel";
			__main_cancelpagewizard.BackColor=Color.FromArgb(-2830136);
			__main_cancelpagewizard.ForeColor=Color.FromArgb(-16777216);
			__main_cancelpagewizard.Enabled=true;
			__main_cancelpagewizard.Visible=true;
			__main_cancelpagewizard.Font = new Font(__main_cancelpagewizard.Font.Name, 9F, __main_cancelpagewizard.Font.Style);
__main_cancelpagewizard.AddEvents();			__main_pagefrm.Controls.Add(__main_cancelpagewizard);
			htControls.Add("__main_cancelpagewizard", __main_cancelpagewizard);
			__main_savepage = new CEnhancedButton(this);
			__main_savepage.name = "__main_savepage";
			__main_savepage.Left=80;
			__main_savepage.Top=205;
			__main_savepage.Width=75;
			__main_savepage.Height=55;
			__main_savepage.Text="Save";
			__main_savepage.BackColor=Color.FromArgb(-2830136);
			__main_savepage.ForeColor=Color.FromArgb(-16777216);
			__main_savepage.Enabled=true;
			__main_savepage.Visible=true;
			__main_savepage.Font = new Font(__main_savepage.Font.Name, 9F, __main_savepage.Font.Style);
__main_savepage.AddEvents();			__main_pagefrm.Controls.Add(__main_savepage);
			htControls.Add("__main_savepage", __main_savepage);
			__main_label11 = new CEnhancedLabel(this);
			__main_label11.name = "__main_label11";
			__main_label11.Left=5;
			__main_label11.Top=150;
			__main_label11.Width=220;
			__main_label11.Height=20;
			__main_label11.Text="Enter right soft key  text:";
			__main_label11.BackColor=Color.FromArgb(-2302756);
			__main_label11.ForeColor=Color.FromArgb(-16777216);
			__main_label11.Enabled=true;
			__main_label11.Visible=true;
			__main_label11.Font = new Font(__main_label11.Font.Name, 9F, __main_label11.Font.Style);
			__main_pagefrm.Controls.Add(__main_label11);
			htControls.Add("__main_label11", __main_label11);
			// Right soft key text. savepage_click reads it into var__main_sk2text.
			__main_inputsk2text = new CEnhancedTextBox(this);
			__main_inputsk2text.name = "__main_inputsk2text";
			__main_inputsk2text.Left=5;
			__main_inputsk2text.Top=175;
			__main_inputsk2text.Width=225;
			__main_inputsk2text.Height=22;
			__main_inputsk2text.Text="SK2TEXT";
			__main_inputsk2text.BackColor=Color.FromArgb(-1);
			__main_inputsk2text.ForeColor=Color.FromArgb(-16777216);
			__main_inputsk2text.Enabled=true;
			__main_inputsk2text.Visible=true;
			__main_inputsk2text.Font = new Font(__main_inputsk2text.Font.Name, 9F, __main_inputsk2text.Font.Style);
			__main_inputsk2text.multiline=false;
__main_inputsk2text.AddEvents();			__main_pagefrm.Controls.Add(__main_inputsk2text);
			htControls.Add("__main_inputsk2text", __main_inputsk2text);
			// Filled by createapp_click in the same order as applist, so a picked index can be
			// looked up in the full-path list.
			__main_sk2urllist = new CEnhancedCombo(this);
			__main_sk2urllist.name = "__main_sk2urllist";
			__main_sk2urllist.Left=5;
			__main_sk2urllist.Top=125;
			__main_sk2urllist.Width=225;
			__main_sk2urllist.Height=22;
			__main_sk2urllist.Text="";
			__main_sk2urllist.BackColor=Color.FromArgb(-1);
			__main_sk2urllist.ForeColor=Color.FromArgb(-16777216);
			__main_sk2urllist.Enabled=true;
			__main_sk2urllist.Visible=true;
			__main_sk2urllist.Font = new Font(__main_sk2urllist.Font.Name, 9F, __main_sk2urllist.Font.Style);
			__main_pagefrm.Controls.Add(__main_sk2urllist);
			htControls.Add("__main_sk2urllist", __main_sk2urllist);
__main_sk2urllist.AddEvents();			__main_inputtext2 = new CEnhancedTextBox(this);
			__main_inputtext2.name = "__main_inputtext2";
			__main_inputtext2.Left=5;
			__main_inputtext2.Top=75;
			__main_inputtext2.Width=225;
			__main_inputtext2.Height=22;
			__main_inputtext2.Text="TEXT2";
			__main_inputtext2.BackColor=Color.FromArgb(-1);
			__main_inputtext2.ForeColor=Color.FromArgb(-16777216);
			__main_inputtext2.Enabled=true;
			__main_inputtext2.Visible=true;
			__main_inputtext2.Font = new Font(__main_inputtext2.Font.Name, 9F, __main_inputtext2.Font.Style);
			__main_inputtext2.multiline=false;
__main_inputtext2.AddEvents();			__main_pagefrm.Controls.Add(__main_inputtext2);
			htControls.Add("__main_inputtext2", __main_inputtext2);
			__main_label9 = new CEnhancedLabel(this);
			__main_label9.name = "__main_label9";
			__main_label9.Left=5;
			__main_label9.Top=50;
			__main_label9.Width=225;
			__main_label9.Height=20;
			__main_label9.Text="Enter sub text:";
			__main_label9.BackColor=Color.FromArgb(-2302756);
			__main_label9.ForeColor=Color.FromArgb(-16777216);
			__main_label9.Enabled=true;
			__main_label9.Visible=true;
			__main_label9.Font = new Font(__main_label9.Font.Name, 9F, __main_label9.Font.Style);
			__main_pagefrm.Controls.Add(__main_label9);
			htControls.Add("__main_label9", __main_label9);
			__main_label8 = new CEnhancedLabel(this);
			__main_label8.name = "__main_label8";
			__main_label8.Left=5;
			__main_label8.Top=0;
			__main_label8.Width=225;
			__main_label8.Height=20;
			__main_label8.Text="Choose Main Link:";
			__main_label8.BackColor=Color.FromArgb(-2302756);
			__main_label8.ForeColor=Color.FromArgb(-16777216);
			__main_label8.Enabled=true;
			__main_label8.Visible=true;
			__main_label8.Font = new Font(__main_label8.Font.Name, 9F, __main_label8.Font.Style);
			__main_pagefrm.Controls.Add(__main_label8);
			htControls.Add("__main_label8", __main_label8);
			__main_label10 = new CEnhancedLabel(this);
			__main_label10.name = "__main_label10";
			__main_label10.Left=5;
			__main_label10.Top=100;
			__main_label10.Width=220;
			__main_label10.Height=20;
			__main_label10.Text="Choose right soft key link:";
			__main_label10.BackColor=Color.FromArgb(-2302756);
			__main_label10.ForeColor=Color.FromArgb(-16777216);
			__main_label10.Enabled=true;
			__main_label10.Visible=true;
			__main_label10.Font = new Font(__main_label10.Font.Name, 9F, __main_label10.Font.Style);
			__main_pagefrm.Controls.Add(__main_label10);
			htControls.Add("__main_label10", __main_label10);
			// Starts hidden and is shown by addpicture_click in icon mode.
			__main_iconlist = new CEnhancedCombo(this);
			__main_iconlist.name = "__main_iconlist";
			__main_iconlist.Left=5;
			__main_iconlist.Top=25;
			__main_iconlist.Width=225;
			__main_iconlist.Height=22;
			__main_iconlist.Text="";
			__main_iconlist.BackColor=Color.FromArgb(-1);
			__main_iconlist.ForeColor=Color.FromArgb(-16777216);
			__main_iconlist.Enabled=true;
			__main_iconlist.Visible=false;
			__main_iconlist.Font = new Font(__main_iconlist.Font.Name, 9F, __main_iconlist.Font.Style);
			__main_pagefrm.Controls.Add(__main_iconlist);
			htControls.Add("__main_iconlist", __main_iconlist);
__main_iconlist.AddEvents();			__main_applist = new CEnhancedCombo(this);
			__main_applist.name = "__main_applist";
			__main_applist.Left=5;
			__main_applist.Top=25;
			__main_applist.Width=225;
			__main_applist.Height=22;
			__main_applist.Text="";
			__main_applist.BackColor=Color.FromArgb(-1);
			__main_applist.ForeColor=Color.FromArgb(-16777216);
			__main_applist.Enabled=true;
			__main_applist.Visible=true;
			__main_applist.Font = new Font(__main_applist.Font.Name, 9F, __main_applist.Font.Style);
			__main_pagefrm.Controls.Add(__main_applist);
			htControls.Add("__main_applist", __main_applist);
// Starts hidden, in the same place as addpicture.
__main_applist.AddEvents();			__main_saveicon = new CEnhancedButton(this);
			__main_saveicon.name = "__main_saveicon";
			__main_saveicon.Left=5;
			__main_saveicon.Top=205;
			__main_saveicon.Width=70;
			__main_saveicon.Height=55;
			__main_saveicon.Text="Save Icon";
			__main_saveicon.BackColor=Color.FromArgb(-2830136);
			__main_saveicon.ForeColor=Color.FromArgb(-16777216);
			__main_saveicon.Enabled=true;
			__main_saveicon.Visible=false;
			__main_saveicon.Font = new Font(__main_saveicon.Font.Name, 9F, __main_saveicon.Font.Style);
__main_saveicon.AddEvents();			__main_pagefrm.Controls.Add(__main_saveicon);
			htControls.Add("__main_saveicon", __main_saveicon);
			// Remove dialog. rpluginlist lists the panels, rpagelist lists the pages of the panel
			// picked there, and the two buttons delete one or the other.
			__main_removefrm = new CEnhancedForm(this);
			__main_removefrm.name = "__main_removefrm";
			__main_removefrm.Text = "Remove ";
			__main_removefrm.BackColor=Color.FromArgb(-2302756);
			__main_removefrm.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_removefrm.BackColor),0,0,__main_removefrm.Width,__main_removefrm.Height);
			__main_removefrm.AddEvents();
			htControls.Add("__main_removefrm", __main_removefrm);
			__main_cancelremove = new CEnhancedButton(this);
			__main_cancelremove.name = "__main_cancelremove";
			__main_cancelremove.Left=165;
			__main_cancelremove.Top=220;
			__main_cancelremove.Width=70;
			__main_cancelremove.Height=45;
			__main_cancelremove.Text="Cancel";
			__main_cancelremove.BackColor=Color.FromArgb(-2830136);
			__main_cancelremove.ForeColor=Color.FromArgb(-16777216);
			__main_cancelremove.Enabled=true;
			__main_cancelremove.Visible=true;
			__main_cancelremove.Font = new Font(__main_cancelremove.Font.Name, 7F, __main_cancelremove.Font.Style);
__main_cancelremove.AddEvents();			__main_removefrm.Controls.Add(__main_cancelremove);
			htControls.Add("__main_cancelremove", __main_cancelremove);
			__main_rpage = new CEnhancedButton(this);
			__main_rpage.name = "__main_rpage";
			__main_rpage.Left=85;
			__main_rpage.Top=220;
			__main_rpage.Width=70;
			__main_rpage.Height=45;
			__main_rpage.Text="Remove Page";
			__main_rpage.BackColor=Color.FromArgb(-2830136);
			__main_rpage.ForeColor=Color.FromArgb(-16777216);
			__main_rpage.Enabled=true;
			__main_rpage.Visible=true;
			__main_rpage.Font = new Font(__main_rpage.Font.Name, 7F, __main_rpage.Font.Style);
__main_rpage.AddEvents();			__main_removefrm.Controls.Add(__main_rpage);
			htControls.Add("__main_rpage", __main_rpage);
			__main_rpanel = new CEnhancedButton(this);
			__main_rpanel.name = "__main_rpanel";
			__main_rpanel.Left=5;
			__main_rpanel.Top=220;
			__main_rpanel.Width=70;
			__main_rpanel.Height=45;
			__main_rpanel.Text="Remove Panel";
			__main_rpanel.BackColor=Color.FromArgb(-2830136);
			__main_rpanel.ForeColor=Color.FromArgb(-16777216);
			__main_rpanel.Enabled=true;
			__main_rpanel.Visible=true;
			__main_rpanel.Font = new Font(__main_rpanel.Font.Name, 7F, __main_rpanel.Font.Style);
__main_rpanel.AddEvents();			__main_removefrm.Controls.Add(__main_rpanel);
			htControls.Add("__main_rpanel", __main_rpanel);
			// Pages of the panel picked in rpluginlist. It is refilled on each panel selection.
			__main_rpagelist = new CEnhancedListBox(this);
			__main_rpagelist.name = "__main_rpagelist";
			__main_rpagelist.Left=125;
			__main_rpagelist.Top=35;
			__main_rpagelist.Width=110;
			__main_rpagelist.Height=180;
			__main_rpagelist.Text="";
			__main_rpagelist.BackColor=Color.FromArgb(-1);
			__main_rpagelist.ForeColor=Color.FromArgb(-16777216);
			__main_rpagelist.Enabled=true;
			__main_rpagelist.Visible=true;
			__main_rpagelist.Font = new Font(__main_rpagelist.Font.Name, 9F, __main_rpagelist.Font.Style);
			__main_removefrm.Controls.Add(__main_rpagelist);
			htControls.Add("__main_rpagelist", __main_rpagelist);
__main_rpagelist.AddEvents();			__main_rpluginlist = new CEnhancedListBox(this);
			__main_rpluginlist.name = "__main_rpluginlist";
			__main_rpluginlist.Left=5;
			__main_rpluginlist.Top=35;
			__main_rpluginlist.Width=110;
			__main_rpluginlist.Height=180;
			__main_rpluginlist.Text="";
			__main_rpluginlist.BackColor=Color.FromArgb(-1);
			__main_rpluginlist.ForeColor=Color.FromArgb(-16777216);
			__main_rpluginlist.Enabled=true;
			__main_rpluginlist.Visible=true;
			__main_rpluginlist.Font = new Font(__main_rpluginlist.Font.Name, 9F, __main_rpluginlist.Font.Style);
			__main_removefrm.Controls.Add(__main_rpluginlist);
			htControls.Add("__main_rpluginlist", __main_rpluginlist);
// Start form, shown by app_start. It holds enabledlist on the left, the reorder, save and exit
// buttons, and the list of available panels. The create-page controls below start hidden and sit
// where up, down, exit and pluginlist are, and menuaddpage_click switches the form into that page
// mode.
__main_rpluginlist.AddEvents();			__main_pluginfrm = new CEnhancedForm(this);
			__main_pluginfrm.name = "__main_pluginfrm";
			__main_pluginfrm.Text = "CHome Editor";
			__main_pluginfrm.BackColor=Color.FromArgb(-2302756);
			__main_pluginfrm.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_pluginfrm.BackColor),0,0,__main_pluginfrm.Width,__main_pluginfrm.Height);
			__main_pluginfrm.AddEvents();
			htControls.Add("__main_pluginfrm", __main_pluginfrm);
			__main_createweb = new CEnhancedButton(this);
			__main_createweb.name = "__main_createweb";
			__main_createweb.Left=115;
			__main_createweb.Top=175;
			__main_createweb.Width=120;
			__main_createweb.Height=38;
			__main_createweb.Text="Create Web Page";
			__main_createweb.BackColor=Color.FromArgb(-2830136);
			__main_createweb.ForeColor=Color.FromArgb(-16777216);
			__main_createweb.Enabled=true;
			__main_createweb.Visible=false;
			__main_createweb.Font = new Font(__main_createweb.Font.Name, 8F, __main_createweb.Font.Style);
__main_createweb.AddEvents();			__main_pluginfrm.Controls.Add(__main_createweb);
			htControls.Add("__main_createweb", __main_createweb);
			__main_createcontact = new CEnhancedButton(this);
			__main_createcontact.name = "__main_createcontact";
			__main_createcontact.Left=115;
			__main_createcontact.Top=135;
			__main_createcontact.Width=120;
			__main_createcontact.Height=38;
			__main_createcontact.Text="Create Contact Page";
			__main_createcontact.BackColor=Color.FromArgb(-2830136);
			__main_createcontact.ForeColor=Color.FromArgb(-16777216);
			__main_createcontact.Enabled=true;
			__main_createcontact.Visible=false;
			__main_createcontact.Font = new Font(__main_createcontact.Font.Name, 8F, __main_createcontact.Font.Style);
__main_createcontact.AddEvents();			__main_pluginfrm.Controls.Add(__main_createcontact);
			htControls.Add("__main_createcontact", __main_createcontact);
			__main_createapp = new CEnhancedButton(this);
			__main_createapp.name = "__main_createapp";
			__main_createapp.Left=115;
			__main_createapp.Top=95;
			__main_createapp.Width=120;
			__main_createapp.Height=38;
			__main_createapp.Text="Create App Page";
			__main_createapp.BackColor=Color.FromArgb(-2830136);
			__main_createapp.ForeColor=Color.FromArgb(-16777216);
			__main_createapp.Enabled=true;
			__main_createapp.Visible=false;
			__main_createapp.Font = new Font(__main_createapp.Font.Name, 8F, __main_createapp.Font.Style);
__main_createapp.AddEvents();			__main_pluginfrm.Controls.Add(__main_createapp);
			htControls.Add("__main_createapp", __main_createapp);
			__main_label7 = new CEnhancedLabel(this);
			__main_label7.name = "__main_label7";
			__main_label7.Left=115;
			__main_label7.Top=15;
			__main_label7.Width=120;
			__main_label7.Height=40;
			__main_label7.Text="Choose panel, then press 'Create' to create new page";
			__main_label7.BackColor=Color.FromArgb(-2302756);
			__main_label7.ForeColor=Color.FromArgb(-16777216);
			__main_label7.Enabled=true;
			__main_label7.Visible=false;
			__main_label7.Font = new Font(__main_label7.Font.Name, 8F, __main_label7.Font.Style);
			__main_pluginfrm.Controls.Add(__main_label7);
			htControls.Add("__main_label7", __main_label7);
			__main_cancelpage = new CEnhancedButton(this);
			__main_cancelpage.name = "__main_cancelpage";
			__main_cancelpage.Left=115;
			__main_cancelpage.Top=225;
			__main_cancelpage.Width=120;
			__main_cancelpage.Height=40;
			__main_cancelpage.Text="Cancel";
			__main_cancelpage.BackColor=Color.FromArgb(-2830136);
			__main_cancelpage.ForeColor=Color.FromArgb(-16777216);
			__main_cancelpage.Enabled=true;
			__main_cancelpage.Visible=false;
			__main_cancelpage.Font = new Font(__main_cancelpage.Font.Name, 9F, __main_cancelpage.Font.Style);
__main_cancelpage.AddEvents();			__main_pluginfrm.Controls.Add(__main_cancelpage);
			htControls.Add("__main_cancelpage", __main_cancelpage);
			__main_createpage = new CEnhancedButton(this);
			__main_createpage.name = "__main_createpage";
			__main_createpage.Left=115;
			__main_createpage.Top=55;
			__main_createpage.Width=120;
			__main_createpage.Height=38;
			__main_createpage.Text="Create Blank Page";
			__main_createpage.BackColor=Color.FromArgb(-2830136);
			__main_createpage.ForeColor=Color.FromArgb(-16777216);
			__main_createpage.Enabled=true;
			__main_createpage.Visible=false;
			__main_createpage.Font = new Font(__main_createpage.Font.Name, 8F, __main_createpage.Font.Style);
__main_createpage.AddEvents();			__main_pluginfrm.Controls.Add(__main_createpage);
			htControls.Add("__main_createpage", __main_createpage);
			__main_exitpanels = new CEnhancedButton(this);
			__main_exitpanels.name = "__main_exitpanels";
			__main_exitpanels.Left=180;
			__main_exitpanels.Top=75;
			__main_exitpanels.Width=55;
			__main_exitpanels.Height=55;
			__main_exitpanels.Text="Exit";
			__main_exitpanels.BackColor=Color.FromArgb(-2830136);
			__main_exitpanels.ForeColor=Color.FromArgb(-16777216);
			__main_exitpanels.Enabled=true;
			__main_exitpanels.Visible=true;
			__main_exitpanels.Font = new Font(__main_exitpanels.Font.Name, 9F, __main_exitpanels.Font.Style);
__main_exitpanels.AddEvents();			__main_pluginfrm.Controls.Add(__main_exitpanels);
			htControls.Add("__main_exitpanels", __main_exitpanels);
			// Enabled panels, in stored order. Selecting one records it for the up and down
			// buttons.
			__main_enabledlist = new CEnhancedListBox(this);
			__main_enabledlist.name = "__main_enabledlist";
			__main_enabledlist.Left=5;
			__main_enabledlist.Top=15;
			__main_enabledlist.Width=105;
			__main_enabledlist.Height=255;
			__main_enabledlist.Text="";
			__main_enabledlist.BackColor=Color.FromArgb(-1);
			__main_enabledlist.ForeColor=Color.FromArgb(-16777216);
			__main_enabledlist.Enabled=true;
			__main_enabledlist.Visible=true;
			__main_enabledlist.Font = new Font(__main_enabledlist.Font.Name, 9F, __main_enabledlist.Font.Style);
			__main_pluginfrm.Controls.Add(__main_enabledlist);
			htControls.Add("__main_enabledlist", __main_enabledlist);
// Writes the current enabledlist order back into ExtensibilityXML through enabled_click.
__main_enabledlist.AddEvents();			__main_enabled = new CEnhancedButton(this);
			__main_enabled.name = "__main_enabled";
			__main_enabled.Left=180;
			__main_enabled.Top=15;
			__main_enabled.Width=55;
			__main_enabled.Height=55;
			__main_enabled.Text="Save";
			__main_enabled.BackColor=Color.FromArgb(-2830136);
			__main_enabled.ForeColor=Color.FromArgb(-16777216);
			__main_enabled.Enabled=true;
			__main_enabled.Visible=true;
			__main_enabled.Font = new Font(__main_enabled.Font.Name, 9F, __main_enabled.Font.Style);
__main_enabled.AddEvents();			__main_pluginfrm.Controls.Add(__main_enabled);
			htControls.Add("__main_enabled", __main_enabled);
			__main_down = new CEnhancedButton(this);
			__main_down.name = "__main_down";
			__main_down.Left=115;
			__main_down.Top=75;
			__main_down.Width=55;
			__main_down.Height=55;
			__main_down.Text="Down";
			__main_down.BackColor=Color.FromArgb(-2830136);
			__main_down.ForeColor=Color.FromArgb(-16777216);
			__main_down.Enabled=true;
			__main_down.Visible=true;
			__main_down.Font = new Font(__main_down.Font.Name, 9F, __main_down.Font.Style);
__main_down.AddEvents();			__main_pluginfrm.Controls.Add(__main_down);
			htControls.Add("__main_down", __main_down);
			// Picking a panel here asks whether to enable or disable it, through
			// pluginlist_selectionchanged.
			__main_pluginlist = new CEnhancedListBox(this);
			__main_pluginlist.name = "__main_pluginlist";
			__main_pluginlist.Left=115;
			__main_pluginlist.Top=150;
			__main_pluginlist.Width=120;
			__main_pluginlist.Height=115;
			__main_pluginlist.Text="";
			__main_pluginlist.BackColor=Color.FromArgb(-1);
			__main_pluginlist.ForeColor=Color.FromArgb(-16777216);
			__main_pluginlist.Enabled=true;
			__main_pluginlist.Visible=true;
			__main_pluginlist.Font = new Font(__main_pluginlist.Font.Name, 9F, __main_pluginlist.Font.Style);
			__main_pluginfrm.Controls.Add(__main_pluginlist);
			htControls.Add("__main_pluginlist", __main_pluginlist);
__main_pluginlist.AddEvents();			__main_label3 = new CEnhancedLabel(this);
			__main_label3.name = "__main_label3";
			__main_label3.Left=115;
			__main_label3.Top=133;
			__main_label3.Width=120;
			__main_label3.Height=20;
			__main_label3.Text="Available Plugin/Panels :";
			__main_label3.BackColor=Color.FromArgb(-2302756);
			__main_label3.ForeColor=Color.FromArgb(-16777216);
			__main_label3.Enabled=true;
			__main_label3.Visible=true;
			__main_label3.Font = new Font(__main_label3.Font.Name, 7F, __main_label3.Font.Style);
			__main_pluginfrm.Controls.Add(__main_label3);
			htControls.Add("__main_label3", __main_label3);
			__main_up = new CEnhancedButton(this);
			__main_up.name = "__main_up";
			__main_up.Left=115;
			__main_up.Top=15;
			__main_up.Width=55;
			__main_up.Height=55;
			__main_up.Text="UP";
			__main_up.BackColor=Color.FromArgb(-2830136);
			__main_up.ForeColor=Color.FromArgb(-16777216);
			__main_up.Enabled=true;
			__main_up.Visible=true;
			__main_up.Font = new Font(__main_up.Font.Name, 9F, __main_up.Font.Style);
__main_up.AddEvents();			__main_pluginfrm.Controls.Add(__main_up);
			htControls.Add("__main_up", __main_up);
			__main_label4 = new CEnhancedLabel(this);
			__main_label4.name = "__main_label4";
			__main_label4.Left=5;
			__main_label4.Top=0;
			__main_label4.Width=120;
			__main_label4.Height=20;
			__main_label4.Text="Enabled Plugins/Panels:";
			__main_label4.BackColor=Color.FromArgb(-2302756);
			__main_label4.ForeColor=Color.FromArgb(-16777216);
			__main_label4.Enabled=true;
			__main_label4.Visible=true;
			__main_label4.Font = new Font(__main_label4.Font.Name, 7F, __main_label4.Font.Style);
			__main_pluginfrm.Controls.Add(__main_label4);
			htControls.Add("__main_label4", __main_label4);
			// Top menu of the panel form. The four items below are attached to it by name.
			__main_menuadd = new CEnhancedMenu(this);
			__main_menuadd.name = "__main_menuadd";
			__main_menuadd.Text="Menu";
			__main_menuadd.Enabled=true;
			__main_menuadd.Checked=false;
__main_menuadd.AddToObject("__main_pluginfrm");			__main_menuadd.AddEvents();
			htControls.Add("__main_menuadd", __main_menuadd);
			__main_menuaddpanel = new CEnhancedMenu(this);
			__main_menuaddpanel.name = "__main_menuaddpanel";
			__main_menuaddpanel.Text="Add New Panel";
			__main_menuaddpanel.Enabled=true;
			__main_menuaddpanel.Checked=false;
__main_menuaddpanel.AddToObject("__main_menuadd");			__main_menuaddpanel.AddEvents();
			htControls.Add("__main_menuaddpanel", __main_menuaddpanel);
			__main_menuaddpage = new CEnhancedMenu(this);
			__main_menuaddpage.name = "__main_menuaddpage";
			__main_menuaddpage.Text="Add New Page";
			__main_menuaddpage.Enabled=true;
			__main_menuaddpage.Checked=false;
__main_menuaddpage.AddToObject("__main_menuadd");			__main_menuaddpage.AddEvents();
			htControls.Add("__main_menuaddpage", __main_menuaddpage);
			__main_menueditor = new CEnhancedMenu(this);
			__main_menueditor.name = "__main_menueditor";
			__main_menueditor.Text="Manual Edit Item Values";
			__main_menueditor.Enabled=true;
			__main_menueditor.Checked=false;
__main_menueditor.AddToObject("__main_menuadd");			__main_menueditor.AddEvents();
			htControls.Add("__main_menueditor", __main_menueditor);
			__main_remove = new CEnhancedMenu(this);
			__main_remove.name = "__main_remove";
			__main_remove.Text="Remove Panel/Page";
			__main_remove.Enabled=true;
			__main_remove.Checked=false;
__main_remove.AddToObject("__main_menuadd");			__main_remove.AddEvents();
			htControls.Add("__main_remove", __main_remove);
		}
		/// <summary>
		/// Loads the panel form. It lists the subkeys of Software\Microsoft\CHome in pluginlist,
		/// without Fonts and Plugins, parses the enabled names out of ExtensibilityXML into
		/// enabledlist, and shows pluginfrm. It also resets the editor to level 1 and creates the
		/// Registry object that the other handlers use, so it must run before any of them.
		/// </summary>
		string __main_app_start()
		{
			string __main_plc76 = "";
			string __main_plc77 = "";
			string __main_plc78 = "";
			string __main_i = "";
			try
			{
				var__main_activelist = "1";
				__main_rvinput.Text = "Select item to enter new reg value";
				__main_mainfrm.Text = "CHome Editor";
				__main_pluginlist.Items.Clear();
				__main_enabledlist.Items.Clear();
				// Any earlier Registry object under the same key is dropped first, so the Add
				// below cannot fail on a duplicate.
				if(htControls.Contains("__main_reg"))
					htControls.Remove("__main_reg");
				__main_reg = new Registry.Registry();
				htControls.Add("__main_reg", __main_reg);
				// The object-to-name table gets the same pairing, added only once.
				if(!CEnhancedObject.htShemotAzamim.Contains(__main_reg))
					CEnhancedObject.htShemotAzamim.Add(__main_reg, "__main_reg");
				// Every later path is relative to the root key chosen here.
				__main_reg.RootKey(2147483650);
				var__main_names = __main_reg.GetSubKeyNames("Software\\Microsoft\\CHome");
				ArrayList __main_checkfiles = new ArrayList();
				// The list is registered under the lowercased name built here and replaces any
				// earlier list. Remove on an absent key does nothing. The code below then reaches
				// the list as htControls["__main_checkfiles"].
				string __main_checkfilesname = "_" + Dbasic.Other.FixRuntimeControlName("checkfiles", "main").ToLower(cul);
				htControls.Remove(__main_checkfilesname);
				htControls.Add(__main_checkfilesname, __main_checkfiles);
				((ArrayList)(htControls["__main_checkfiles"])).Clear();
				// Loop pattern used throughout: the counter is a double, and the index is a string
				// kept in step with it. The loop covers 0 to Length-1, so an empty array (Length
				// 0, bound -1) runs no times. For three names the index goes "0", "1", "2", and
				// the loop stops when the counter reaches 3.
				__main_i = "0";
				double __main_plc79;
				__main_plc79 = ((Array)var__main_names).GetLength(0) - 1;
				double __main_plc80;
				__main_plc80 = double.Parse(__main_i, cul);
				while (__main_plc80 <= __main_plc79)
				{
					__main_plc77 = ((string[])var__main_names)[(int)(__main_i == "" ? 0 : double.Parse(__main_i, cul))];
					__main_pluginlist.Items.Add(__main_plc77 == null ? "" : __main_plc77);
					((ArrayList)(htControls["__main_checkfiles"])).Add(__main_plc77 == null ? "" : __main_plc77);
					__main_plc80 = __main_plc80 + 1;
					__main_i = __main_plc80.ToString(cul);
				}
				// checkfiles mirrors the unfiltered names so that IndexOf can test for Fonts and
				// Plugins. IndexOf gives -1 when a name is absent, so the negated compare becomes
				// "true" only when the name is there, and only then is it removed from pluginlist.
				__main_plc78 = ((ArrayList)(htControls["__main_checkfiles"])).IndexOf("Fonts").ToString(cul);
				if ((!LCompareEqual(__main_plc78, (-1).ToString(cul))).ToString(cul).ToLower(cul) == "true")
{
__main_pluginlist.selectionEvent=false;__main_pluginlist.Items.Remove("Fonts");
__main_pluginlist.selectionEvent=true;
}
				__main_plc78 = ((ArrayList)(htControls["__main_checkfiles"])).IndexOf("Plugins").ToString(cul);
				if ((!LCompareEqual(__main_plc78, (-1).ToString(cul))).ToString(cul).ToLower(cul) == "true")
{
__main_pluginlist.selectionEvent=false;__main_pluginlist.Items.Remove("Plugins");
__main_pluginlist.selectionEvent=true;
}
				// The registry value is turned into a string before it is parsed.
				__main_plc76 = Other.GetStringFromObject(__main_reg.GetValue("Software\\Microsoft\\CHome", "ExtensibilityXML"));
				// Split with an empty separator list splits on white space, so the value is broken
				// into its whitespace-separated pieces and the enabled names are read from the
				// second piece. A value with fewer than two pieces makes the [1] index throw, and
				// the handler ends in ShowError.
				var__main_enabled = __main_plc76.Split("".ToCharArray());
				__main_plc77 = ((string[])var__main_enabled)[1];
				// The cut below is given start 7 and a count of the piece's length minus 8. For a
				// 30-character piece the call gets (7, 22).
				__main_plc78 = ((__main_plc77 == null ? "" : __main_plc77).Length - 8).ToString(cul);
				__main_plc76 = Other.SubString(__main_plc77 == null ? "" : __main_plc77, 7, (int)(__main_plc78 == "" ? 0 : double.Parse(__main_plc78, cul)));
				// The cut text is split on ';', giving one enabledlist entry per name. An empty
				// text still gives one empty entry.
				var__main_enabled2 = __main_plc76.Split(";".ToCharArray());
				__main_i = "0";
				double __main_plc81;
				__main_plc81 = ((Array)var__main_enabled2).GetLength(0) - 1;
				double __main_plc82;
				__main_plc82 = double.Parse(__main_i, cul);
				while (__main_plc82 <= __main_plc81)
				{
					__main_plc77 = ((string[])var__main_enabled2)[(int)(__main_i == "" ? 0 : double.Parse(__main_i, cul))];
					__main_enabledlist.Items.Add(__main_plc77 == null ? "" : __main_plc77);
					__main_plc82 = __main_plc82 + 1;
					__main_i = __main_plc82.ToString(cul);
				}
				__main_pluginfrm.show();
				return "";
			}
			catch(Exception ex)
			{
				// Both branches return "". The result of ShowError only matters for its side
				// effect of closing the program.
				if(ShowError(ex, "__main_app_start"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Loads the picked value. The key path comes from activelist: root, panel, or panel\page.
		/// The value is read into currentitem, shown in crvlabel and copied into rvinput, and then
		/// rvinput and savebutton are enabled. The key and name are kept for savebutton_click,
		/// which writes back to the same place. For activelist "3", panel "News" and page "Page1",
		/// the key is Software\Microsoft\CHome\News\Page1.
		/// </summary>
		string __main_itemlist_selectionchanged(string var__main_index, string var__main_value)
		{
			try
			{
				var__main_item = var__main_value;
				if(LCompareEqual(var__main_activelist, "1"))
				{
					var__main_itemkey = "Software\\Microsoft\\CHome";
					var__main_currentitem = Other.GetStringFromObject(__main_reg.GetValue(var__main_itemkey, var__main_item));
				}
				else
				{
					if(LCompareEqual(var__main_activelist, "2"))
					{
						var__main_itemkey = "Software\\Microsoft\\CHome\\" + var__main_plugin;
						var__main_currentitem = Other.GetStringFromObject(__main_reg.GetValue(var__main_itemkey, var__main_item));
					}
					else
					{
						if(LCompareEqual(var__main_activelist, "3"))
						{
							var__main_itemkey = (("Software\\Microsoft\\CHome\\" + var__main_plugin) + "\\") + var__main_page;
							var__main_currentitem = Other.GetStringFromObject(__main_reg.GetValue(var__main_itemkey, var__main_item));
						}
					}
				}
				__main_crvlabel.Text = "Saved Value: " + var__main_currentitem;
				// bool.Parse of a lowered literal is simply true or false. This pattern is used
				// for each Visible and Enabled assignment in the class.
				__main_crvlabel.Visible = bool.Parse("true".ToLower(cul));
				__main_rvinput.Text = var__main_currentitem;
				__main_mainfrm.Refresh();
				__main_rvinput.Enabled = bool.Parse("true".ToLower(cul));
				__main_crvlabel.Visible = bool.Parse("true".ToLower(cul));
				__main_savebutton.Enabled = bool.Parse("true".ToLower(cul));
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_itemlist_selectionchanged"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Opens the add-panel dialog with an empty name box and the soft keyboard up.
		/// </summary>
		string __main_menuaddpanel_click()
		{
			try
			{
				__main_panelnew.Text = "";
				inputPanel.Enabled = bool.Parse("true".ToLower(cul));
				__main_panelnew.Focus();
				__main_paneladdfrm.show();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_menuaddpanel_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Builds the app lists for the page editor from the Programs folder of the start menu and
		/// its subfolders. applist and sk2urllist both show display names, and the full paths are
		/// kept aside for the selection handlers.
		/// </summary>
		string __main_createapp_click()
		{
			string __main_plc83 = "";
			string __main_plc84 = "";
			string __main_plc85 = "";
			string __main_applen = "";
			string __main_appname = "";
			try
			{
				// The page editor is shown first, and its combos are emptied before they are
				// refilled.
				__main_pagefrm.show();
				__main_applist.Items.Clear();
				__main_sk2urllist.Items.Clear();
				// startapps gets display names and fullapps gets full paths. Both are filled by
				// identical search calls, so index i names the same file in both as long as both
				// calls return the same files in the same order.
				ArrayList __main_startapps = new ArrayList();
				string __main_startappsname = "_" + Dbasic.Other.FixRuntimeControlName("startapps", "main").ToLower(cul);
				htControls.Remove(__main_startappsname);
				htControls.Add(__main_startappsname, __main_startapps);
				ArrayList __main_appfolders = new ArrayList();
				string __main_appfoldersname = "_" + Dbasic.Other.FixRuntimeControlName("appfolders", "main").ToLower(cul);
				htControls.Remove(__main_appfoldersname);
				htControls.Add(__main_appfoldersname, __main_appfolders);
				ArrayList __main_fullapps = new ArrayList();
				string __main_fullappsname = "_" + Dbasic.Other.FixRuntimeControlName("fullapps", "main").ToLower(cul);
				htControls.Remove(__main_fullappsname);
				htControls.Add(__main_fullappsname, __main_fullapps);
				// The folders found are put into appfolders, and the loop below reads them from
				// there. The returned value is not used.
				Other.DirSearch("__main_appfolders", "\\Windows\\Start Menu\\Programs", "*").ToString(cul);
				__main_plc83 = "0";
				double __main_plc86;
				__main_plc86 = ((ArrayList)(htControls["__main_appfolders"])).Count - 1;
				double __main_plc87;
				__main_plc87 = double.Parse(__main_plc83, cul);
				// Each subfolder's files go into both lists, one call after the other.
				while (__main_plc87 <= __main_plc86)
				{
					Other.FileSearch("__main_startapps", ((ArrayList)(htControls["__main_appfolders"]))[(int)(__main_plc83 == "" ? 0 : double.Parse(__main_plc83, cul))].ToString(), "*").ToString(cul);
					Other.FileSearch("__main_fullapps", ((ArrayList)(htControls["__main_appfolders"]))[(int)(__main_plc83 == "" ? 0 : double.Parse(__main_plc83, cul))].ToString(), "*").ToString(cul);
					__main_plc87 = __main_plc87 + 1;
					__main_plc83 = __main_plc87.ToString(cul);
				}
				__main_plc83 = "0";
				double __main_plc88;
				__main_plc88 = ((ArrayList)(htControls["__main_startapps"])).Count - 1;
				double __main_plc89;
				__main_plc89 = double.Parse(__main_plc83, cul);
				// Drops the first 8 characters of every entry found so far, which are only the
				// subfolder results. The files directly in Programs are added after this loop and
				// stay whole. For example, \Windows\Start Menu\Programs\Games\Calc.lnk becomes
				// \Start Menu\Programs\Games\Calc.lnk.
				while (__main_plc89 <= __main_plc88)
				{
					((ArrayList)(htControls["__main_startapps"]))[(int)(__main_plc83 == "" ? 0 : double.Parse(__main_plc83, cul))] = ((ArrayList)(htControls["__main_startapps"]))[(int)(__main_plc83 == "" ? 0 : double.Parse(__main_plc83, cul))].ToString().Remove(0, 8);
					__main_plc89 = __main_plc89 + 1;
					__main_plc83 = __main_plc89.ToString(cul);
				}
				// Files directly in Programs are appended to both lists after the trim.
				Other.FileSearch("__main_startapps", "\\Windows\\Start Menu\\Programs", "*").ToString(cul);
				Other.FileSearch("__main_fullapps", "\\Windows\\Start Menu\\Programs", "*").ToString(cul);
				__main_plc83 = "0";
				double __main_plc90;
				__main_plc90 = ((ArrayList)(htControls["__main_startapps"])).Count - 1;
				double __main_plc91;
				__main_plc91 = double.Parse(__main_plc83, cul);
				// Each display name is the part at index 4 after splitting on '\', with its last 4
				// characters removed. For \Windows\Start Menu\Programs\Calc.lnk the parts are "",
				// Windows, Start Menu, Programs and Calc.lnk. Part 4 has length 8, and Remove(4,
				// 4) leaves Calc. An entry with fewer than five parts, or a part shorter than 4
				// characters, throws into ShowError.
				while (__main_plc91 <= __main_plc90)
				{
					var__main_apps = ((ArrayList)(htControls["__main_startapps"]))[(int)(__main_plc83 == "" ? 0 : double.Parse(__main_plc83, cul))].ToString().Split("\\".ToCharArray());
					__main_plc85 = ((string[])var__main_apps)[4];
					__main_plc84 = __main_plc85;
					__main_applen = ((__main_plc84 == null ? "" : __main_plc84).Length - 4).ToString(cul);
					__main_plc85 = ((string[])var__main_apps)[4];
					__main_plc84 = __main_plc85;
					__main_appname = (__main_plc84 == null ? "" : __main_plc84).Remove((int)(__main_applen == "" ? 0 : double.Parse(__main_applen, cul)), 4);
					((ArrayList)(htControls["__main_startapps"]))[(int)(__main_plc83 == "" ? 0 : double.Parse(__main_plc83, cul))] = __main_appname;
					__main_plc91 = __main_plc91 + 1;
					__main_plc83 = __main_plc91.ToString(cul);
				}
				__main_plc83 = "0";
				double __main_plc92;
				__main_plc92 = ((ArrayList)(htControls["__main_startapps"])).Count - 1;
				double __main_plc93;
				__main_plc93 = double.Parse(__main_plc83, cul);
				// Both combos get the names in startapps order, which keeps their indexes aligned
				// with fullapps.
				while (__main_plc93 <= __main_plc92)
				{
					__main_applist.Items.Add(((ArrayList)(htControls["__main_startapps"]))[(int)(__main_plc83 == "" ? 0 : double.Parse(__main_plc83, cul))].ToString());
					__main_sk2urllist.Items.Add(((ArrayList)(htControls["__main_startapps"]))[(int)(__main_plc83 == "" ? 0 : double.Parse(__main_plc83, cul))].ToString());
					__main_plc93 = __main_plc93 + 1;
					__main_plc83 = __main_plc93.ToString(cul);
				}
				__main_applist.Refresh();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_createapp_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Goes one level deeper for each selection. At level 2 the picked value is the panel: its
		/// subkeys fill choicelist and its value names fill itemlist. At level 3 the value is a
		/// page: choicelist is refilled with the panel's pages and itemlist with the page's value
		/// names, so later picks stay at level 3 and only switch pages. Both levels disable rvinput
		/// and hide crvlabel until a value is picked.
		/// </summary>
		string __main_choicelist_selectionchanged(string var__main_index, string var__main_value)
		{
			string __main_plc94 = "";
			string __main_plc95 = "";
			string __main_plc96 = "";
			string __main_plc97 = "";
			string __main_plc98 = "";
			try
			{
				// An empty activelist counts as 0, so the first increment gives "1". For example,
				// "2" becomes "3", and "3" becomes "4" and is capped back to "3".
				var__main_activelist = ((var__main_activelist == "" ? 0 : double.Parse(var__main_activelist, cul)) + 1).ToString(cul);
				if((var__main_activelist == "" ? 0 : double.Parse(var__main_activelist, cul)) > 3)
					var__main_activelist = "3";
				if(LCompareEqual(var__main_activelist, "2"))
				{
					var__main_plugin = var__main_value;
					__main_mainfrm.Text = var__main_plugin;
					__main_choicelist.Items.Clear();
					__main_itemlist.Items.Clear();
					var__main_pages = __main_reg.GetSubKeyNames(("Software\\Microsoft\\CHome\\" + var__main_plugin));
					__main_plc97 = "0";
					double __main_plc99;
					__main_plc99 = ((Array)var__main_pages).GetLength(0) - 1;
					double __main_plc100;
					__main_plc100 = double.Parse(__main_plc97, cul);
					while (__main_plc100 <= __main_plc99)
					{
						__main_plc96 = ((string[])var__main_pages)[(int)(__main_plc97 == "" ? 0 : double.Parse(__main_plc97, cul))];
						__main_choicelist.Items.Add(__main_plc96 == null ? "" : __main_plc96);
						__main_plc100 = __main_plc100 + 1;
						__main_plc97 = __main_plc100.ToString(cul);
					}
					__main_rvinput.Enabled = bool.Parse("false".ToLower(cul));
					__main_crvlabel.Visible = bool.Parse("false".ToLower(cul));
					var__main_items = __main_reg.GetValueNames(("Software\\Microsoft\\CHome\\" + var__main_plugin));
					__main_plc95 = "0";
					double __main_plc101;
					__main_plc101 = ((Array)var__main_items).GetLength(0) - 1;
					double __main_plc102;
					__main_plc102 = double.Parse(__main_plc95, cul);
					while (__main_plc102 <= __main_plc101)
					{
						__main_plc94 = ((string[])var__main_items)[(int)(__main_plc95 == "" ? 0 : double.Parse(__main_plc95, cul))];
						__main_itemlist.Items.Add(__main_plc94 == null ? "" : __main_plc94);
						__main_plc102 = __main_plc102 + 1;
						__main_plc95 = __main_plc102.ToString(cul);
					}
				}
				if(LCompareEqual(var__main_activelist, "3"))
				{
					// A length of "0" means an empty selection value. The previous page is then
					// kept, so no key is built with an empty page name.
					if((!(var__main_value.Length.ToString(cul) == "0")).ToString(cul).ToLower(cul).ToLower(cul) == "true")
						var__main_page = var__main_value;
					// The editor form is shown here, at page level.
					__main_mainfrm.show();
					__main_choicelist.Items.Clear();
					__main_itemlist.Items.Clear();
					var__main_pages = __main_reg.GetSubKeyNames(("Software\\Microsoft\\CHome\\" + var__main_plugin));
					__main_plc97 = "0";
					double __main_plc103;
					__main_plc103 = ((Array)var__main_pages).GetLength(0) - 1;
					double __main_plc104;
					__main_plc104 = double.Parse(__main_plc97, cul);
					while (__main_plc104 <= __main_plc103)
					{
						__main_plc96 = ((string[])var__main_pages)[(int)(__main_plc97 == "" ? 0 : double.Parse(__main_plc97, cul))];
						__main_choicelist.Items.Add(__main_plc96 == null ? "" : __main_plc96);
						__main_plc104 = __main_plc104 + 1;
						__main_plc97 = __main_plc104.ToString(cul);
					}
					var__main_items = __main_reg.GetValueNames((("Software\\Microsoft\\CHome\\" + var__main_plugin) + "\\") + var__main_page);
					__main_plc95 = "0";
					double __main_plc105;
					__main_plc105 = ((Array)var__main_items).GetLength(0) - 1;
					double __main_plc106;
					__main_plc106 = double.Parse(__main_plc95, cul);
					while (__main_plc106 <= __main_plc105)
					{
						__main_plc94 = ((string[])var__main_items)[(int)(__main_plc95 == "" ? 0 : double.Parse(__main_plc95, cul))];
						__main_itemlist.Items.Add(__main_plc94 == null ? "" : __main_plc94);
						__main_plc106 = __main_plc106 + 1;
						__main_plc95 = __main_plc106.ToString(cul);
					}
					__main_rvinput.Enabled = bool.Parse("false".ToLower(cul));
					__main_crvlabel.Visible = bool.Parse("false".ToLower(cul));
				}
				// Level 1 rebuilds the root list. The names are also appended to checkfiles, which
				// is not cleared here, but IndexOf only tests presence, so repeated names do not
				// change which names are removed.
				if(LCompareEqual(var__main_activelist, "1"))
				{
					__main_backbutton.Enabled = bool.Parse("false".ToLower(cul));
					var__main_names = __main_reg.GetSubKeyNames("Software\\Microsoft\\CHome");
					__main_plc97 = "0";
					double __main_plc107;
					__main_plc107 = ((Array)var__main_names).GetLength(0) - 1;
					double __main_plc108;
					__main_plc108 = double.Parse(__main_plc97, cul);
					while (__main_plc108 <= __main_plc107)
					{
						__main_plc96 = ((string[])var__main_names)[(int)(__main_plc97 == "" ? 0 : double.Parse(__main_plc97, cul))];
						__main_choicelist.Items.Add(__main_plc96 == null ? "" : __main_plc96);
						((ArrayList)(htControls["__main_checkfiles"])).Add(__main_plc96 == null ? "" : __main_plc96);
						__main_plc108 = __main_plc108 + 1;
						__main_plc97 = __main_plc108.ToString(cul);
					}
					__main_plc98 = ((ArrayList)(htControls["__main_checkfiles"])).IndexOf("Fonts").ToString(cul);
					if ((!LCompareEqual(__main_plc98, (-1).ToString(cul))).ToString(cul).ToLower(cul).ToLower(cul) == "true")
{
__main_choicelist.selectionEvent=false;
__main_choicelist.Items.Remove("Fonts");
__main_choicelist.selectionEvent=true;
}
					__main_plc98 = ((ArrayList)(htControls["__main_checkfiles"])).IndexOf("Plugins").ToString(cul);
					if ((!LCompareEqual(__main_plc98, (-1).ToString(cul))).ToString(cul).ToLower(cul).ToLower(cul) == "true")
{
__main_choicelist.selectionEvent=false;
__main_choicelist.Items.Remove("Plugins");
__main_choicelist.selectionEvent=true;
}
					__main_mainfrm.Text = "CHome Editor";
				}
				else
				{
					// Below level 1 the Root button is available.
					__main_backbutton.Enabled = bool.Parse("true".ToLower(cul));
				}
				__main_mainfrm.Refresh();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_choicelist_selectionchanged"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Stores the page picked in the remove dialog for rpage_click.
		/// </summary>
		string __main_rpagelist_selectionchanged(string var__main_index, string var__main_value)
		{
			try
			{
				var__main_rpage = var__main_value;
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_rpagelist_selectionchanged"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Creates a panel key named from panelnew. Then, for each layout file that exists, it
		/// splices the panel's template text into that file. Afterwards the user can enable the
		/// panel at once, which inserts it into ExtensibilityXML and at the top of enabledlist.
		/// </summary>
		string __main_savepanel_click()
		{
			string __main_plc109 = "";
			string __main_plc110 = "";
			string __main_plc111 = "";
			string __main_plc112 = "";
			string __main_plc113 = "";
			string __main_plc114 = "";
			string __main_plc115 = "";
			string __main_plc116 = "";
			string __main_plc117 = "";
			string __main_plc118 = "";
			string __main_plc119 = "";
			string __main_expandedindex = "";
			try
			{
				var__main_panelname = __main_panelnew.Text;
				// plc110 is the create flag, and "1" means write the panel. It starts at "1", and
				// only a matching name followed by Cancel turns it to "0". With several matches
				// each one asks, and the last answer wins. Because CompareEqual is used, an empty
				// name also matches a key named "0".
				__main_plc110 = "1";
				inputPanel.Enabled = bool.Parse("false".ToLower(cul));
				__main_choicelist.Items.Clear();
				var__main_names = __main_reg.GetSubKeyNames("Software\\Microsoft\\CHome");
				__main_plc116 = "0";
				double __main_plc120;
				__main_plc120 = ((Array)var__main_names).GetLength(0) - 1;
				double __main_plc121;
				__main_plc121 = double.Parse(__main_plc116, cul);
				while (__main_plc121 <= __main_plc120)
				{
					__main_plc115 = ((string[])var__main_names)[(int)(__main_plc116 == "" ? 0 : double.Parse(__main_plc116, cul))];
					__main_plc114 = __main_plc115;
					if(CompareEqual(__main_plc114 == null ? "" : __main_plc114, var__main_panelname))
					{
						// The int value of DialogResult.OK is 1, so "1" means OK was pressed. The
						// Yes/No boxes below test for 6, the value of DialogResult.Yes.
						if(((int)MessageBox.Show("That panel name is already in use, overwrite?", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul) == "1")
							__main_plc110 = "1";
						else
							__main_plc110 = "0";
					}
					__main_plc121 = __main_plc121 + 1;
					__main_plc116 = __main_plc121.ToString(cul);
				}
				// With the flag at "0", no registry value is written and pluginlist is not
				// changed, but the layout steps below still run.
				if(LCompareEqual(__main_plc110, "1"))
				{
					// Gives the panel its base entries: DataSource points at its own key, Layout
					// and LocName carry the name, CondensedPage gets a PluginLabel, Pages starts
					// empty and Updated starts at 0.
					__main_reg.CreateSubKey("Software\\Microsoft\\CHome", var__main_panelname);
					__main_reg.SetStringValue(("Software\\Microsoft\\CHome\\" + var__main_panelname), "DataSource", ("Software\\Microsoft\\CHome\\" + var__main_panelname));
					__main_reg.SetStringValue(("Software\\Microsoft\\CHome\\" + var__main_panelname), "GUID", "{F0A1B246-6E64-40cd-8E15-347D29FF6F18}");
					__main_reg.SetStringValue(("Software\\Microsoft\\CHome\\" + var__main_panelname), "Layout", var__main_panelname);
					__main_reg.SetStringValue(("Software\\Microsoft\\CHome\\" + var__main_panelname), "LocName", var__main_panelname);
					__main_reg.CreateSubKey(("Software\\Microsoft\\CHome\\" + var__main_panelname), "CondensedPage");
					__main_reg.SetStringValue((("Software\\Microsoft\\CHome\\" + var__main_panelname) + "\\CondensedPage"), "PluginLabel", var__main_panelname);
					__main_reg.SetStringValue(("Software\\Microsoft\\CHome\\" + var__main_panelname), "Pages", "");
					__main_reg.SetDWordValue(("Software\\Microsoft\\CHome\\" + var__main_panelname), "Updated", 0);
					if(((int)MessageBox.Show("Your new panel has been created.  Add to enabled panels now?", "Add Panel", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul) == "6")
					{
						__main_plc112 = Other.GetStringFromObject(__main_reg.GetValue("Software\\Microsoft\\CHome", "ExtensibilityXML"));
						// The name and a ';' go in at the fixed character index 16 of the whole
						// value, not at a position found by searching. enabledlist gets the name
						// at index 0 to match.
						__main_plc112 = __main_plc112.Insert(16, var__main_panelname + ";");
						__main_reg.SetStringValue("Software\\Microsoft\\CHome", "ExtensibilityXML", __main_plc112);
						__main_enabledlist.Items.Insert(0, var__main_panelname);
					}
					// The panel is listed as available whether or not it was enabled.
					__main_pluginlist.Items.Add(var__main_panelname);
				}
				// Path.Combine returns the second path unchanged when it is rooted, so the
				// \Windows files are used as written, while plain template names such as
				// 480x640.txt are read from b4pdir. The same block is repeated for each layout
				// size, and a size whose .cpr file is missing is skipped.
				if(File.Exists(Path.Combine(b4pdir,@"\Windows\Titanium_480x640.cpr")).ToString(cul).ToLower(cul).ToLower(cul) == "true")
				{
					htStreams.Add("_main_c1",
						new CStreamReader(Path.Combine(b4pdir,"480x640.txt"), Encoding.UTF8));
					// The template is read whole, every "sample" becomes the panel name, and the
					// result is split on ';'. A template without ';' has no piece 1, and the
					// rotated step then throws into the catch.
					__main_plc117 = ((StreamReader)htStreams["_main_c1"]).ReadToEnd();
					__main_plc111 = __main_plc117.Replace("sample", var__main_panelname);
					var__main_crappy = __main_plc111.Split(";".ToCharArray());
					htStreams.Add("_main_c2",
						new CStreamReader(Path.Combine(b4pdir,@"\Windows\Titanium_480x640.cpr"), Encoding.UTF8));
					__main_plc109 = ((StreamReader)htStreams["_main_c2"]).ReadToEnd();
					// IndexOf gives -1 when the layout does not yet contain the panel name
					// followed by "Expanded". Only that case writes new layout files. Otherwise
					// the branch below closes the two readers.
					__main_expandedindex = __main_plc109.IndexOf(var__main_panelname + "Expanded", 0).ToString(cul);
					if ((__main_expandedindex == "" ? 0 : double.Parse(__main_expandedindex, cul)) < 0)
					{
						htStreams.Add("_main_c3",
							new CStreamWriter(Path.Combine(b4pdir,"tempp.txt"), false, Encoding.UTF8));
						// Replace puts piece 0 in place of every "</Form>" in the file. WriteLine
						// adds a line break after the text written to tempp.txt.
						__main_plc115 = __main_plc109;
						__main_plc114 = "</Form>";
						__main_plc113 = ((string[])var__main_crappy)[0];
						__main_plc119 = __main_plc113;
						__main_plc111 = __main_plc115.Replace(__main_plc114, __main_plc119 == null ? "" : __main_plc119);
						((StreamWriter)htStreams["_main_c3"]).WriteLine(__main_plc111);
						__main_plc109 = "";
						__main_plc111 = "";
						// Same step for the rotated layout file, using piece 1 and templ.txt.
						htStreams.Add("_main_c4",
							new CStreamReader(Path.Combine(b4pdir,@"\Windows\Titanium_640x480.cpr"), Encoding.UTF8));
						htStreams.Add("_main_c5",
							new CStreamWriter(Path.Combine(b4pdir,"templ.txt"), false, Encoding.UTF8));
						__main_plc109 = ((StreamReader)htStreams["_main_c4"]).ReadToEnd();
						__main_plc115 = __main_plc109;
						__main_plc118 = "</Form>";
						__main_plc117 = ((string[])var__main_crappy)[1];
						__main_plc119 = __main_plc117;
						__main_plc111 = __main_plc115.Replace(__main_plc118, __main_plc119 == null ? "" : __main_plc119);
						((StreamWriter)htStreams["_main_c5"]).WriteLine(__main_plc111);
						// All five streams are closed and removed before the copies. The temporary
						// files are therefore closed when they are copied, and the keys are free
						// for the next size's block.
						if(htStreams.Contains("_main_c4"))
						{
							((IStream)htStreams["_main_c4"]).Close();
							htStreams.Remove("_main_c4");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c5"))
						{
							((IStream)htStreams["_main_c5"]).Close();
							htStreams.Remove("_main_c5");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c3"))
						{
							((IStream)htStreams["_main_c3"]).Close();
							htStreams.Remove("_main_c3");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c1"))
						{
							((IStream)htStreams["_main_c1"]).Close();
							htStreams.Remove("_main_c1");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c2"))
						{
							((IStream)htStreams["_main_c2"]).Close();
							htStreams.Remove("_main_c2");
							System.GC.Collect();
						}
						// Copy with overwrite set to true replaces the layout files with the
						// temporary ones, which are then deleted from b4pdir.
						File.Copy(Path.Combine(b4pdir,"tempp.txt"), Path.Combine(b4pdir,@"\Windows\Titanium_480x640.cpr"), bool.Parse("true".ToLower(cul)));
						File.Copy(Path.Combine(b4pdir,"templ.txt"), Path.Combine(b4pdir,@"\Windows\Titanium_640x480.cpr"), bool.Parse("true".ToLower(cul)));
						File.Delete(Path.Combine(b4pdir,"tempp.txt"));
						File.Delete(Path.Combine(b4pdir,"templ.txt"));
					}
					else
					{
						// The layout already holds the panel, so only the two readers were opened,
						// and they are closed here.
						if(htStreams.Contains("_main_c1"))
						{
							((IStream)htStreams["_main_c1"]).Close();
							htStreams.Remove("_main_c1");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c2"))
						{
							((IStream)htStreams["_main_c2"]).Close();
							htStreams.Remove("_main_c2");
							System.GC.Collect();
						}
					}
				}
				if(File.Exists(Path.Combine(b4pdir,@"\Windows\Titanium_240x320.cpr")).ToString(cul).ToLower(cul).ToLower(cul) == "true")
				{
					htStreams.Add("_main_c1",
						new CStreamReader(Path.Combine(b4pdir,"240x320.txt"), Encoding.UTF8));
					__main_plc117 = ((StreamReader)htStreams["_main_c1"]).ReadToEnd();
					__main_plc111 = __main_plc117.Replace("sample", var__main_panelname);
					var__main_crappy = __main_plc111.Split(";".ToCharArray());
					htStreams.Add("_main_c2",
						new CStreamReader(Path.Combine(b4pdir,@"\Windows\Titanium_240x320.cpr"), Encoding.UTF8));
					__main_plc109 = ((StreamReader)htStreams["_main_c2"]).ReadToEnd();
					__main_expandedindex = __main_plc109.IndexOf(var__main_panelname + "Expanded", 0).ToString(cul);
					if ((__main_expandedindex == "" ? 0 : double.Parse(__main_expandedindex, cul)) < 0)
					{
						htStreams.Add("_main_c3",
							new CStreamWriter(Path.Combine(b4pdir,"tempp.txt"), false, Encoding.UTF8));
						__main_plc115 = __main_plc109;
						__main_plc114 = "</Form>";
						__main_plc113 = ((string[])var__main_crappy)[0];
						__main_plc119 = __main_plc113;
						__main_plc111 = __main_plc115.Replace(__main_plc114, __main_plc119 == null ? "" : __main_plc119);
						((StreamWriter)htStreams["_main_c3"]).WriteLine(__main_plc111);
						__main_plc109 = "";
						__main_plc111 = "";
						htStreams.Add("_main_c4",
							new CStreamReader(Path.Combine(b4pdir,@"\Windows\Titanium_320x240.cpr"), Encoding.UTF8));
						htStreams.Add("_main_c5",
							new CStreamWriter(Path.Combine(b4pdir,"templ.txt"), false, Encoding.UTF8));
						__main_plc109 = ((StreamReader)htStreams["_main_c4"]).ReadToEnd();
						__main_plc115 = __main_plc109;
						__main_plc118 = "</Form>";
						__main_plc117 = ((string[])var__main_crappy)[1];
						__main_plc119 = __main_plc117;
						__main_plc111 = __main_plc115.Replace(__main_plc118, __main_plc119 == null ? "" : __main_plc119);
						((StreamWriter)htStreams["_main_c5"]).WriteLine(__main_plc111);
						if(htStreams.Contains("_main_c4"))
						{
							((IStream)htStreams["_main_c4"]).Close();
							htStreams.Remove("_main_c4");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c5"))
						{
							((IStream)htStreams["_main_c5"]).Close();
							htStreams.Remove("_main_c5");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c3"))
						{
							((IStream)htStreams["_main_c3"]).Close();
							htStreams.Remove("_main_c3");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c1"))
						{
							((IStream)htStreams["_main_c1"]).Close();
							htStreams.Remove("_main_c1");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c2"))
						{
							((IStream)htStreams["_main_c2"]).Close();
							htStreams.Remove("_main_c2");
							System.GC.Collect();
						}
						File.Copy(Path.Combine(b4pdir,"tempp.txt"), Path.Combine(b4pdir,@"\Windows\Titanium_240x320.cpr"), bool.Parse("true".ToLower(cul)));
						File.Copy(Path.Combine(b4pdir,"templ.txt"), Path.Combine(b4pdir,@"\Windows\Titanium_320x240.cpr"), bool.Parse("true".ToLower(cul)));
						File.Delete(Path.Combine(b4pdir,"tempp.txt"));
						File.Delete(Path.Combine(b4pdir,"templ.txt"));
					}
					else
					{
						if(htStreams.Contains("_main_c1"))
						{
							((IStream)htStreams["_main_c1"]).Close();
							htStreams.Remove("_main_c1");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c2"))
						{
							((IStream)htStreams["_main_c2"]).Close();
							htStreams.Remove("_main_c2");
							System.GC.Collect();
						}
					}
				}
				if(File.Exists(Path.Combine(b4pdir,@"\Windows\Titanium_480x800.cpr")).ToString(cul).ToLower(cul).ToLower(cul) == "true")
				{
					htStreams.Add("_main_c1",
						new CStreamReader(Path.Combine(b4pdir,"480x800.txt"), Encoding.UTF8));
					__main_plc117 = ((StreamReader)htStreams["_main_c1"]).ReadToEnd();
					__main_plc111 = __main_plc117.Replace("sample", var__main_panelname);
					var__main_crappy = __main_plc111.Split(";".ToCharArray());
					htStreams.Add("_main_c2",
						new CStreamReader(Path.Combine(b4pdir,@"\Windows\Titanium_480x800.cpr"), Encoding.UTF8));
					__main_plc109 = ((StreamReader)htStreams["_main_c2"]).ReadToEnd();
					__main_expandedindex = __main_plc109.IndexOf(var__main_panelname + "Expanded", 0).ToString(cul);
					if ((__main_expandedindex == "" ? 0 : double.Parse(__main_expandedindex, cul)) < 0)
					{
						htStreams.Add("_main_c3",
							new CStreamWriter(Path.Combine(b4pdir,"tempp.txt"), false, Encoding.UTF8));
						__main_plc115 = __main_plc109;
						__main_plc114 = "</Form>";
						__main_plc113 = ((string[])var__main_crappy)[0];
						__main_plc119 = __main_plc113;
						__main_plc111 = __main_plc115.Replace(__main_plc114, __main_plc119 == null ? "" : __main_plc119);
						((StreamWriter)htStreams["_main_c3"]).WriteLine(__main_plc111);
						__main_plc109 = "";
						__main_plc111 = "";
						htStreams.Add("_main_c4",
							new CStreamReader(Path.Combine(b4pdir,@"\Windows\Titanium_800x480.cpr"), Encoding.UTF8));
						htStreams.Add("_main_c5",
							new CStreamWriter(Path.Combine(b4pdir,"templ.txt"), false, Encoding.UTF8));
						__main_plc109 = ((StreamReader)htStreams["_main_c4"]).ReadToEnd();
						__main_plc115 = __main_plc109;
						__main_plc118 = "</Form>";
						__main_plc117 = ((string[])var__main_crappy)[1];
						__main_plc119 = __main_plc117;
						__main_plc111 = __main_plc115.Replace(__main_plc118, __main_plc119 == null ? "" : __main_plc119);
						((StreamWriter)htStreams["_main_c5"]).WriteLine(__main_plc111);
						if(htStreams.Contains("_main_c4"))
						{
							((IStream)htStreams["_main_c4"]).Close();
							htStreams.Remove("_main_c4");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c5"))
						{
							((IStream)htStreams["_main_c5"]).Close();
							htStreams.Remove("_main_c5");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c3"))
						{
							((IStream)htStreams["_main_c3"]).Close();
							htStreams.Remove("_main_c3");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c1"))
						{
							((IStream)htStreams["_main_c1"]).Close();
							htStreams.Remove("_main_c1");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c2"))
						{
							((IStream)htStreams["_main_c2"]).Close();
							htStreams.Remove("_main_c2");
							System.GC.Collect();
						}
						File.Copy(Path.Combine(b4pdir,"tempp.txt"), Path.Combine(b4pdir,@"\Windows\Titanium_480x800.cpr"), bool.Parse("true".ToLower(cul)));
						File.Copy(Path.Combine(b4pdir,"templ.txt"), Path.Combine(b4pdir,@"\Windows\Titanium_800x480.cpr"), bool.Parse("true".ToLower(cul)));
						File.Delete(Path.Combine(b4pdir,"tempp.txt"));
						File.Delete(Path.Combine(b4pdir,"templ.txt"));
					}
					else
					{
						if(htStreams.Contains("_main_c1"))
						{
							((IStream)htStreams["_main_c1"]).Close();
							htStreams.Remove("_main_c1");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c2"))
						{
							((IStream)htStreams["_main_c2"]).Close();
							htStreams.Remove("_main_c2");
							System.GC.Collect();
						}
					}
				}
				if(File.Exists(Path.Combine(b4pdir,@"\Windows\Titanium_240x400.cpr")).ToString(cul).ToLower(cul).ToLower(cul) == "true")
				{
					htStreams.Add("_main_c1",
						new CStreamReader(Path.Combine(b4pdir,"240x400.txt"), Encoding.UTF8));
					__main_plc117 = ((StreamReader)htStreams["_main_c1"]).ReadToEnd();
					__main_plc111 = __main_plc117.Replace("sample", var__main_panelname);
					var__main_crappy = __main_plc111.Split(";".ToCharArray());
					htStreams.Add("_main_c2",
						new CStreamReader(Path.Combine(b4pdir,@"\Windows\Titanium_240x400.cpr"), Encoding.UTF8));
					__main_plc109 = ((StreamReader)htStreams["_main_c2"]).ReadToEnd();
					__main_expandedindex = __main_plc109.IndexOf(var__main_panelname + "Expanded", 0).ToString(cul);
					if ((__main_expandedindex == "" ? 0 : double.Parse(__main_expandedindex, cul)) < 0)
					{
						htStreams.Add("_main_c3",
							new CStreamWriter(Path.Combine(b4pdir,"tempp.txt"), false, Encoding.UTF8));
						__main_plc115 = __main_plc109;
						__main_plc114 = "</Form>";
						__main_plc113 = ((string[])var__main_crappy)[0];
						__main_plc119 = __main_plc113;
						__main_plc111 = __main_plc115.Replace(__main_plc114, __main_plc119 == null ? "" : __main_plc119);
						((StreamWriter)htStreams["_main_c3"]).WriteLine(__main_plc111);
						__main_plc109 = "";
						__main_plc111 = "";
						htStreams.Add("_main_c4",
							new CStreamReader(Path.Combine(b4pdir,@"\Windows\Titanium_400x240.cpr"), Encoding.UTF8));
						htStreams.Add("_main_c5",
							new CStreamWriter(Path.Combine(b4pdir,"templ.txt"), false, Encoding.UTF8));
						__main_plc109 = ((StreamReader)htStreams["_main_c4"]).ReadToEnd();
						__main_plc115 = __main_plc109;
						__main_plc118 = "</Form>";
						__main_plc117 = ((string[])var__main_crappy)[1];
						__main_plc119 = __main_plc117;
						__main_plc111 = __main_plc115.Replace(__main_plc118, __main_plc119 == null ? "" : __main_plc119);
						((StreamWriter)htStreams["_main_c5"]).WriteLine(__main_plc111);
						if(htStreams.Contains("_main_c4"))
						{
							((IStream)htStreams["_main_c4"]).Close();
							htStreams.Remove("_main_c4");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c5"))
						{
							((IStream)htStreams["_main_c5"]).Close();
							htStreams.Remove("_main_c5");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c3"))
						{
							((IStream)htStreams["_main_c3"]).Close();
							htStreams.Remove("_main_c3");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c1"))
						{
							((IStream)htStreams["_main_c1"]).Close();
							htStreams.Remove("_main_c1");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c2"))
						{
							((IStream)htStreams["_main_c2"]).Close();
							htStreams.Remove("_main_c2");
							System.GC.Collect();
						}
						File.Copy(Path.Combine(b4pdir,"tempp.txt"), Path.Combine(b4pdir,@"\Windows\Titanium_240x400.cpr"), bool.Parse("true".ToLower(cul)));
						File.Copy(Path.Combine(b4pdir,"templ.txt"), Path.Combine(b4pdir,@"\Windows\Titanium_400x240.cpr"), bool.Parse("true".ToLower(cul)));
						File.Delete(Path.Combine(b4pdir,"tempp.txt"));
						File.Delete(Path.Combine(b4pdir,"templ.txt"));
					}
					else
					{
						if(htStreams.Contains("_main_c1"))
						{
							((IStream)htStreams["_main_c1"]).Close();
							htStreams.Remove("_main_c1");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c2"))
						{
							((IStream)htStreams["_main_c2"]).Close();
							htStreams.Remove("_main_c2");
							System.GC.Collect();
						}
					}
				}
				// Square sizes have a single layout file. Only piece 0 and tempp.txt are used, and
				// _main_c4 and _main_c5 are not opened in this block.
				if(File.Exists(Path.Combine(b4pdir,@"\Windows\Titanium_320x320.cpr")).ToString(cul).ToLower(cul).ToLower(cul) == "true")
				{
					htStreams.Add("_main_c1",
						new CStreamReader(Path.Combine(b4pdir,"320x320.txt"), Encoding.UTF8));
					__main_plc117 = ((StreamReader)htStreams["_main_c1"]).ReadToEnd();
					__main_plc111 = __main_plc117.Replace("sample", var__main_panelname);
					var__main_crappy = __main_plc111.Split(";".ToCharArray());
					htStreams.Add("_main_c2",
						new CStreamReader(Path.Combine(b4pdir,@"\Windows\Titanium_320x320.cpr"), Encoding.UTF8));
					__main_plc109 = ((StreamReader)htStreams["_main_c2"]).ReadToEnd();
					__main_expandedindex = __main_plc109.IndexOf(var__main_panelname + "Expanded", 0).ToString(cul);
					if ((__main_expandedindex == "" ? 0 : double.Parse(__main_expandedindex, cul)) < 0)
					{
						htStreams.Add("_main_c3",
							new CStreamWriter(Path.Combine(b4pdir,"tempp.txt"), false, Encoding.UTF8));
						__main_plc115 = __main_plc109;
						__main_plc114 = "</Form>";
						__main_plc113 = ((string[])var__main_crappy)[0];
						__main_plc119 = __main_plc113;
						__main_plc111 = __main_plc115.Replace(__main_plc114, __main_plc119 == null ? "" : __main_plc119);
						((StreamWriter)htStreams["_main_c3"]).WriteLine(__main_plc111);
						if(htStreams.Contains("_main_c3"))
						{
							((IStream)htStreams["_main_c3"]).Close();
							htStreams.Remove("_main_c3");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c1"))
						{
							((IStream)htStreams["_main_c1"]).Close();
							htStreams.Remove("_main_c1");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c2"))
						{
							((IStream)htStreams["_main_c2"]).Close();
							htStreams.Remove("_main_c2");
							System.GC.Collect();
						}
						File.Copy(Path.Combine(b4pdir,"tempp.txt"), Path.Combine(b4pdir,@"\Windows\Titanium_320x320.cpr"), bool.Parse("true".ToLower(cul)));
						File.Delete(Path.Combine(b4pdir,"tempp.txt"));
					}
					else
					{
						if(htStreams.Contains("_main_c1"))
						{
							((IStream)htStreams["_main_c1"]).Close();
							htStreams.Remove("_main_c1");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c2"))
						{
							((IStream)htStreams["_main_c2"]).Close();
							htStreams.Remove("_main_c2");
							System.GC.Collect();
						}
					}
				}
				if(File.Exists(Path.Combine(b4pdir,@"\Windows\Titanium_480x480.cpr")).ToString(cul).ToLower(cul).ToLower(cul) == "true")
				{
					htStreams.Add("_main_c1",
						new CStreamReader(Path.Combine(b4pdir,"480x480.txt"), Encoding.UTF8));
					__main_plc117 = ((StreamReader)htStreams["_main_c1"]).ReadToEnd();
					__main_plc111 = __main_plc117.Replace("sample", var__main_panelname);
					var__main_crappy = __main_plc111.Split(";".ToCharArray());
					htStreams.Add("_main_c2",
						new CStreamReader(Path.Combine(b4pdir,@"\Windows\Titanium_480x480.cpr"), Encoding.UTF8));
					__main_plc109 = ((StreamReader)htStreams["_main_c2"]).ReadToEnd();
					__main_expandedindex = __main_plc109.IndexOf(var__main_panelname + "Expanded", 0).ToString(cul);
					if ((__main_expandedindex == "" ? 0 : double.Parse(__main_expandedindex, cul)) < 0)
					{
						htStreams.Add("_main_c3",
							new CStreamWriter(Path.Combine(b4pdir,"tempp.txt"), false, Encoding.UTF8));
						__main_plc115 = __main_plc109;
						__main_plc114 = "</Form>";
						__main_plc113 = ((string[])var__main_crappy)[0];
						__main_plc119 = __main_plc113;
						__main_plc111 = __main_plc115.Replace(__main_plc114, __main_plc119 == null ? "" : __main_plc119);
						((StreamWriter)htStreams["_main_c3"]).WriteLine(__main_plc111);
						if(htStreams.Contains("_main_c3"))
						{
							((IStream)htStreams["_main_c3"]).Close();
							htStreams.Remove("_main_c3");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c1"))
						{
							((IStream)htStreams["_main_c1"]).Close();
							htStreams.Remove("_main_c1");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c2"))
						{
							((IStream)htStreams["_main_c2"]).Close();
							htStreams.Remove("_main_c2");
							System.GC.Collect();
						}
						File.Copy(Path.Combine(b4pdir,"tempp.txt"), Path.Combine(b4pdir,@"\Windows\Titanium_480x480.cpr"), bool.Parse("true".ToLower(cul)));
						File.Delete(Path.Combine(b4pdir,"tempp.txt"));
					}
					else
					{
						if(htStreams.Contains("_main_c1"))
						{
							((IStream)htStreams["_main_c1"]).Close();
							htStreams.Remove("_main_c1");
							System.GC.Collect();
						}
						if(htStreams.Contains("_main_c2"))
						{
							((IStream)htStreams["_main_c2"]).Close();
							htStreams.Remove("_main_c2");
							System.GC.Collect();
						}
					}
				}
				// Returns to the panel form after every layout size has been handled.
				__main_pluginfrm.show();
				return "";
			}
			catch(Exception ex)
			{
				// The layout streams left open by the failure are closed, so the next save can
				// add them again.
				foreach (DictionaryEntry kv in htStreams)
					((IStream)kv.Value).Close();
				htStreams.Clear();
				if(ShowError(ex, "__main_savepanel_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Leaves the add-panel dialog without creating anything and hides the soft keyboard.
		/// </summary>
		string __main_cancelpanel_click()
		{
			try
			{
				inputPanel.Enabled = bool.Parse("false".ToLower(cul));
				__main_pluginfrm.show();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_cancelpanel_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Shows the soft keyboard while the value box has focus.
		/// </summary>
		string __main_rvinput_gotfocus()
		{
			try
			{
				inputPanel.Enabled = bool.Parse("true".ToLower(cul));
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_rvinput_gotfocus"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Hides the soft keyboard when the value box loses focus.
		/// </summary>
		string __main_rvinput_lostfocus()
		{
			try
			{
				inputPanel.Enabled = bool.Parse("false".ToLower(cul));
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_rvinput_lostfocus"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Stores the picked panel for the remove buttons and lists its subkeys in rpagelist.
		/// </summary>
		string __main_rpluginlist_selectionchanged(string var__main_index, string var__main_value)
		{
			string __main_plc122 = "";
			string __main_i = "";
			double __main_plc123;
			double __main_plc124;
			try
			{
				var__main_rplugin = var__main_value;
				__main_rpagelist.Items.Clear();
				var__main_pages = __main_reg.GetSubKeyNames(("Software\\Microsoft\\CHome\\" + var__main_rplugin));
				__main_i = "0";
				__main_plc123 = ((Array)var__main_pages).GetLength(0) - 1;
				__main_plc124 = double.Parse(__main_i, cul);
				while (__main_plc124 <= __main_plc123)
				{
					__main_plc122 = ((string[])var__main_pages)[(int)(__main_i == "" ? 0 : double.Parse(__main_i, cul))];
					__main_rpagelist.Items.Add(__main_plc122 == null ? "" : __main_plc122);
					__main_plc124 = __main_plc124 + 1;
					__main_i = __main_plc124.ToString(cul);
				}
				__main_removefrm.Refresh();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_rpluginlist_selectionchanged"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// SelectedIndex is -1 when nothing is selected. That string then reaches RemoveAt in up or
		/// down, which throws and ends in ShowError.
		/// </summary>
		string __main_enabledlist_gotfocus()
		{
			try
			{
				var__main_selplugin = __main_enabledlist.SelectedIndex.ToString(cul);
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_enabledlist_gotfocus"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Removes the selected enabled entry and inserts selpluginname one index later. For a, b,
		/// c with b selected (index 1), the removal leaves a, c, the new index is Min(2, 2) = 2,
		/// and the list becomes a, c, b. The name is the one stored at selection time, so a
		/// selection must come first. selplugin keeps the new index for the next click.
		/// </summary>
		string __main_down_click()
		{
			try
			{
				// selectionEvent is off only around RemoveAt. The Insert below runs with it on
				// again.
				__main_enabledlist.selectionEvent=false;
				__main_enabledlist.Items.RemoveAt((int)(var__main_selplugin == "" ? 0 : double.Parse(var__main_selplugin, cul)));
				__main_enabledlist.selectionEvent=true;
				var__main_selplugin = Math.Min((var__main_selplugin == "" ? 0 : double.Parse(var__main_selplugin, cul)) + 1, __main_enabledlist.Items.Count).ToString(cul);
				// At the last position the new index is kept at Count after the removal, so the
				// entry goes back at the bottom.
				__main_enabledlist.Items.Insert((int)(var__main_selplugin == "" ? 0 : double.Parse(var__main_selplugin, cul)), var__main_selpluginname);
				__main_enabledlist.Refresh();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_down_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Shows the soft keyboard while the soft key text box has focus.
		/// </summary>
		string __main_inputsk2text_gotfocus()
		{
			try
			{
				inputPanel.Enabled = bool.Parse("true".ToLower(cul));
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_inputsk2text_gotfocus"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Stores the picked entry's index and name for up and down. selplugin is written after
		/// Focus, so it ends as the index passed to this handler.
		/// </summary>
		string __main_enabledlist_selectionchanged(string var__main_index, string var__main_value)
		{
			try
			{
				__main_enabledlist.Focus();
				var__main_selplugin = var__main_index;
				var__main_selpluginname = var__main_value;
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_enabledlist_selectionchanged"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Looks up the picked index in the two lists built by createapp_click. startapps gives the
		/// name stored as TEXT1, and fullapps gives the path stored as ACTIONURL.
		/// </summary>
		string __main_applist_selectionchanged(string var__main_index, string var__main_value)
		{
			try
			{
				var__main_text1 = ((ArrayList)(htControls["__main_startapps"]))[(int)(var__main_index == "" ? 0 : double.Parse(var__main_index, cul))].ToString();
				var__main_actionurl = ((ArrayList)(htControls["__main_fullapps"]))[(int)(var__main_index == "" ? 0 : double.Parse(var__main_index, cul))].ToString();
				// currentitem is shared with the registry editor, which writes its own value text
				// into the same field.
				var__main_currentitem = var__main_index;
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_applist_selectionchanged"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// After OK, deletes the page key with its subkeys and removes the page name from the
		/// panel's Pages list. Example: Pages "Page1;Page2;Page3" with Page2 removed becomes the
		/// list Page1, Page3, then the text "Page1;Page3;", and after the last character is
		/// dropped, "Page1;Page3". If no name is left, plc128 stays "" and Pages is written as an
		/// empty string.
		/// </summary>
		string __main_rpage_click()
		{
			string __main_plc128 = "";
			string __main_plc129 = "";
			string __main_plc130 = "";
			string __main_plc131 = "";
			string __main_i = "";
			double __main_plc132;
			double __main_plc133;
			double __main_plc134;
			double __main_plc135;
			try
			{
				if(((int)MessageBox.Show("Remove this page completely?", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul) == "1")
				{
					ArrayList __main_rpages = new ArrayList();
					// The name is lowercased before it is registered. The lookups below use the
					// lowercase key __main_rpages.
					string __main_rpagesname = "_" + Dbasic.Other.FixRuntimeControlName("Rpages", "main").ToLower(cul);
					htControls.Remove(__main_rpagesname);
					htControls.Add(__main_rpagesname, __main_rpages);
					__main_reg.DeleteSubKeyTree(("Software\\Microsoft\\CHome\\" + var__main_rplugin), var__main_rpage);
					__main_plc131 = Other.GetStringFromObject(__main_reg.GetValue(("Software\\Microsoft\\CHome\\" + var__main_rplugin), "Pages"));
					var__main_pages = __main_plc131.Split(";".ToCharArray());
					__main_i = "0";
					__main_plc132 = ((Array)var__main_pages).GetLength(0) - 1;
					__main_plc133 = double.Parse(__main_i, cul);
					while (__main_plc133 <= __main_plc132)
					{
						__main_plc130 = ((string[])var__main_pages)[(int)(__main_i == "" ? 0 : double.Parse(__main_i, cul))];
						((ArrayList)(htControls["__main_rpages"])).Add(__main_plc130 == null ? "" : __main_plc130);
						__main_plc133 = __main_plc133 + 1;
						__main_i = __main_plc133.ToString(cul);
					}
					// The IndexOf test makes the removal depend on the name being present. Remove
					// drops only the first occurrence.
					if(((ArrayList)(htControls["__main_rpages"])).IndexOf(var__main_rpage) >= 0)
						((ArrayList)(htControls["__main_rpages"])).Remove(var__main_rpage);
					__main_plc131 = "";
					__main_i = "0";
					__main_plc134 = ((ArrayList)(htControls["__main_rpages"])).Count - 1;
					__main_plc135 = double.Parse(__main_i, cul);
					while (__main_plc135 <= __main_plc134)
					{
						__main_plc131 = __main_plc131 + ((ArrayList)(htControls["__main_rpages"]))[(int)(__main_i == "" ? 0 : double.Parse(__main_i, cul))].ToString() + ";";
						__main_plc135 = __main_plc135 + 1;
						__main_i = __main_plc135.ToString(cul);
					}
					// The last character of the rebuilt text is the trailing ';' added after the
					// final name.
					__main_plc129 = (__main_plc131.Length - 1).ToString(cul);
					if(__main_plc131.Length > 0)
						__main_plc128 = __main_plc131.Remove((int)(__main_plc129 == "" ? 0 : double.Parse(__main_plc129, cul)), 1);
					__main_reg.SetStringValue(("Software\\Microsoft\\CHome\\" + var__main_rplugin), "Pages", __main_plc128);
					__main_pluginfrm.show();
				}
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_rpage_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Confirms the icon. The full path at iconchoice in imagepaths becomes the PICTURES value
		/// for savepage_click. The page fields hidden by addpicture_click are shown again, and
		/// iconlist and saveicon are hidden.
		/// </summary>
		string __main_saveicon_click()
		{
			try
			{
				var__main_pictures = ((ArrayList)(htControls["__main_imagepaths"]))[(int)(var__main_iconchoice == "" ? 0 : double.Parse(var__main_iconchoice, cul))].ToString();
				__main_label8.Text = "Choose Main Link:";
				__main_label9.Visible = bool.Parse("true".ToLower(cul));
				__main_label10.Visible = bool.Parse("true".ToLower(cul));
				__main_label11.Visible = bool.Parse("true".ToLower(cul));
				__main_inputtext2.Visible = bool.Parse("true".ToLower(cul));
				__main_inputsk2text.Visible = bool.Parse("true".ToLower(cul));
				__main_sk2urllist.Visible = bool.Parse("true".ToLower(cul));
				__main_applist.Visible = bool.Parse("true".ToLower(cul));
				__main_addpicture.Visible = bool.Parse("true".ToLower(cul));
				__main_savepage.Visible = bool.Parse("true".ToLower(cul));
				__main_iconlist.Visible = bool.Parse("false".ToLower(cul));
				__main_saveicon.Visible = bool.Parse("false".ToLower(cul));
				// Paints in transColor with the same four coordinates that
				// iconlist_selectionchanged used to draw the preview.
				__main_pagefrm.line(__main_pagefrm.foreGraphics,90,70,150,130,transColor,true,true);
				__main_pagefrm.Refresh();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_saveicon_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Draws the picked image on the form's foreground graphics at 90, 70, 150, 130. The image
		/// is loaded from the full path in imagepaths at the same index, since iconlist itself
		/// shows only short names.
		/// </summary>
		string __main_iconlist_selectionchanged(string var__main_index, string var__main_value)
		{
			try
			{
				var__main_iconchoice = var__main_index;
				__main_pagefrm.drawImage(__main_pagefrm.foreGraphics, Other.GetBitmapFromString(((ArrayList)(htControls["__main_imagepaths"]))[(int)(var__main_iconchoice == "" ? 0 : double.Parse(var__main_iconchoice, cul))].ToString()),90,70,150,130);
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_iconlist_selectionchanged"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Switches the panel form into page mode. The list, reorder, save and exit controls are
		/// hidden, and the create buttons, the hint and Cancel are shown. enabledlist is refilled
		/// from ExtensibilityXML so the user can pick the target panel there. Its selection handler
		/// sets selpluginname, which createpage_click and savepage_click use as the panel key.
		/// </summary>
		string __main_menuaddpage_click()
		{
			string __main_plc138 = "";
			string __main_plc139 = "";
			string __main_plc140 = "";
			string __main_i = "";
			double __main_plc141;
			double __main_plc142;
			string __main_plc143;
			try
			{
				__main_pluginlist.Visible = bool.Parse("false".ToLower(cul));
				__main_label3.Visible = bool.Parse("false".ToLower(cul));
				__main_up.Visible = bool.Parse("false".ToLower(cul));
				__main_down.Visible = bool.Parse("false".ToLower(cul));
				__main_enabled.Visible = bool.Parse("false".ToLower(cul));
				__main_exitpanels.Visible = bool.Parse("false".ToLower(cul));
				__main_createpage.Visible = bool.Parse("true".ToLower(cul));
				__main_createapp.Visible = bool.Parse("true".ToLower(cul));
				__main_createcontact.Visible = bool.Parse("false".ToLower(cul));
				__main_label7.Visible = bool.Parse("true".ToLower(cul));
				__main_cancelpage.Visible = bool.Parse("true".ToLower(cul));
				__main_plc139 = Other.GetStringFromObject(__main_reg.GetValue("Software\\Microsoft\\CHome", "ExtensibilityXML"));
				__main_enabledlist.Items.Clear();
				var__main_enabled = __main_plc139.ToString(cul).Split("".ToCharArray());
				__main_plc140 = ((string[])var__main_enabled)[1];
				__main_plc143 = __main_plc140;
				__main_plc138 = ((__main_plc143 == null ? "" : __main_plc143).Length - 8).ToString(cul);
				__main_plc140 = ((string[])var__main_enabled)[1];
				__main_plc143 = __main_plc140;
				__main_plc139 = Other.SubString(__main_plc143 == null ? "" : __main_plc143, 7, (int)(__main_plc138 == "" ? 0 : double.Parse(__main_plc138, cul)));
				var__main_enabled2 = __main_plc139.ToString(cul).Split(";".ToCharArray());
				__main_i = "0";
				__main_plc141 = ((Array)var__main_enabled2).GetLength(0) - 1;
				__main_plc142 = double.Parse(__main_i, cul);
				while (__main_plc142 <= __main_plc141)
				{
					__main_plc140 = ((string[])var__main_enabled2)[(int)(__main_i == "" ? 0 : double.Parse(__main_i, cul))];
					__main_enabledlist.Items.Add(__main_plc140 == null ? "" : __main_plc140);
					__main_plc142 = __main_plc142 + 1;
					__main_i = __main_plc142.ToString(cul);
				}
				__main_pluginfrm.Refresh();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_menuaddpage_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Toggles whether the picked panel is in the enabled list. The question asked depends on a
		/// substring search, but the change is made per entry: an entry equal to the name is cut
		/// out of ExtensibilityXML and left out of the refilled enabledlist. If no entry matched,
		/// the name is inserted at index 16 and at the top of the list. Cancel refills enabledlist
		/// unchanged.
		/// </summary>
		string __main_pluginlist_selectionchanged(string var__main_index, string var__main_value)
		{
			string __main_plc144 = "";
			string __main_plc145 = "";
			string __main_plc146 = "";
			string __main_plc147 = "";
			string __main_plc148 = "";
			string __main_plc149 = "";
			string __main_msg = "";
			string __main_pos = "";
			string __main_len = "";
			string __main_char = "";
			string __main_i = "";
			double __main_plc150;
			double __main_plc151;
			double __main_plc153;
			double __main_plc154;
			try
			{
				var__main_cplugin = var__main_value;
				__main_enabledlist.Items.Clear();
				// plc149 stays "1" only if no entry equals the name, which is the add case.
				__main_plc149 = "1";
				__main_plc147 = Other.GetStringFromObject(__main_reg.GetValue("Software\\Microsoft\\CHome", "ExtensibilityXML"));
				var__main_enabled = __main_plc147.Split("".ToCharArray());
				__main_plc145 = ((string[])var__main_enabled)[1];
				__main_plc144 = ((__main_plc145 == null ? "" : __main_plc145).Length - 8).ToString(cul);
				__main_plc146 = Other.SubString(__main_plc145 == null ? "" : __main_plc145, 7, (int)(__main_plc144 == "" ? 0 : double.Parse(__main_plc144, cul)));
				var__main_enabled2 = __main_plc146.Split(";".ToCharArray());
				// IndexOf finds the name anywhere in the enabled text, so a name that is part of a
				// longer entry also counts as found for the question.
				__main_plc148 = __main_plc146.IndexOf(var__main_cplugin, 0).ToString(cul);
				if(LCompareEqual(__main_plc148, (-1).ToString(cul)))
					__main_msg = "Do you want to enable this panel?";
				else
					__main_msg = "Do you want to disable this panel?";
				if(((int)MessageBox.Show(__main_msg, "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul) == "1")
				{
					__main_i = "0";
					__main_plc150 = ((Array)var__main_enabled2).GetLength(0) - 1;
					__main_plc151 = double.Parse(__main_i, cul);
					while (__main_plc151 <= __main_plc150)
					{
						__main_plc145 = ((string[])var__main_enabled2)[(int)(__main_i == "" ? 0 : double.Parse(__main_i, cul))];
						if(CompareEqual(var__main_cplugin, __main_plc145 == null ? "" : __main_plc145))
						{
							// pos is one before the name's first occurrence anywhere in the whole
							// value, and len covers that character plus the name. Example for the
							// last entry c in "a;bb;c": pos is the ';' before c, the character
							// after c is not ';', and the character at pos is ';'. Neither branch
							// moves the span, so ";c" is removed, leaving "a;bb".
							__main_pos = (__main_plc147.IndexOf(var__main_cplugin, 0) - 1).ToString(cul);
							__main_len = (var__main_cplugin.Length + 1).ToString(cul);
							// Checks the character just after the name. If it is ';', the span
							// moves forward by one so that it takes the name and its trailing ';'
							// instead. The only entry has no ';' on either side, so only the name
							// is taken.
							__main_char = __main_plc147[(int)((__main_pos == "" ? 0 : double.Parse(__main_pos, cul)) + (__main_len == "" ? 0 : double.Parse(__main_len, cul)))].ToString(cul);
							if(RCompareEqual(";", __main_char))
								__main_pos = ((__main_pos == "" ? 0 : double.Parse(__main_pos, cul)) + 1).ToString(cul);
							else if(__main_plc147[(int)(__main_pos == "" ? 0 : double.Parse(__main_pos, cul))] != ';')
							{
								__main_pos = ((__main_pos == "" ? 0 : double.Parse(__main_pos, cul)) + 1).ToString(cul);
								__main_len = ((__main_len == "" ? 0 : double.Parse(__main_len, cul)) - 1).ToString(cul);
							}
							__main_plc147 = __main_plc147.Remove((int)(__main_pos == "" ? 0 : double.Parse(__main_pos, cul)), (int)(__main_len == "" ? 0 : double.Parse(__main_len, cul)));
							// The value is written back after each removal.
							__main_reg.SetStringValue("Software\\Microsoft\\CHome", "ExtensibilityXML", __main_plc147);
							__main_plc149 = "0";
						}
						else
						{
							// Entries that stay are added back in their stored order.
							__main_enabledlist.Items.Add(__main_plc145 == null ? "" : __main_plc145);
						}
						__main_plc151 = __main_plc151 + 1;
						__main_i = __main_plc151.ToString(cul);
					}
					if(LCompareEqual(__main_plc149, "1"))
					{
						// Add case: same fixed insert at index 16 as in savepanel_click, with the
						// name put first in enabledlist.
						__main_plc147 = __main_plc147.Insert(16, var__main_cplugin + ";");
						__main_reg.SetStringValue("Software\\Microsoft\\CHome", "ExtensibilityXML", __main_plc147);
						__main_enabledlist.Items.Insert(0, var__main_cplugin);
					}
					__main_pluginfrm.Refresh();
				}
				else
				{
					__main_i = "0";
					__main_plc153 = ((Array)var__main_enabled2).GetLength(0) - 1;
					__main_plc154 = double.Parse(__main_i, cul);
					while (__main_plc154 <= __main_plc153)
					{
						__main_plc145 = ((string[])var__main_enabled2)[(int)(__main_i == "" ? 0 : double.Parse(__main_i, cul))];
						__main_enabledlist.Items.Add(__main_plc145 == null ? "" : __main_plc145);
						__main_plc154 = __main_plc154 + 1;
						__main_i = __main_plc154.ToString(cul);
					}
					__main_pluginfrm.Refresh();
				}
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_pluginlist_selectionchanged"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Writes rvinput back to the value picked in itemlist. A REG_SZ value gets the text as it
		/// is. Any other kind is written as a DWORD if the text is a number; otherwise a warning is
		/// shown and nothing is written. The value is then read back and shown, so the label
		/// reflects what the registry holds.
		/// </summary>
		string __main_savebutton_click()
		{
			string __main_plc156 = "";
			try
			{
				__main_plc156 = "";
				__main_plc156 = __main_rvinput.Text;
				if(((int)MessageBox.Show("Change value in registry?", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul) == "1")
				{
					if("REG_SZ" == __main_reg.GetValueKind(var__main_itemkey, var__main_item))
						__main_reg.SetStringValue(var__main_itemkey, var__main_item, __main_plc156);
					else
					{
						// The number is parsed as a double and cast to int, so "12.7" is stored as
						// 12. The result of the warning box is discarded.
						if(Other.IsNumber(__main_plc156) == "true")
							__main_reg.SetDWordValue(var__main_itemkey, var__main_item, (int)(__main_plc156 == "" ? 0 : double.Parse(__main_plc156, cul)));
						else
							((int)MessageBox.Show("This value is DWord, please enter a number instead of string", "Wrong Format", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
					}
					var__main_currentitem = Other.GetStringFromObject(__main_reg.GetValue(var__main_itemkey, var__main_item));
					__main_crvlabel.Text = "Saved Value: " + var__main_currentitem;
					__main_crvlabel.Refresh();
				}
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_savebutton_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Leaves the page editor and restores list mode on the panel form. It sets the same
		/// visibility as cancelpage_click and then calls show(), because the page editor is the
		/// form on screen.
		/// </summary>
		string __main_cancelpagewizard_click()
		{
			try
			{
				__main_pluginlist.Visible = bool.Parse("true".ToLower(cul));
				__main_label3.Visible = bool.Parse("true".ToLower(cul));
				__main_up.Visible = bool.Parse("true".ToLower(cul));
				__main_down.Visible = bool.Parse("true".ToLower(cul));
				__main_enabled.Visible = bool.Parse("true".ToLower(cul));
				__main_exitpanels.Visible = bool.Parse("true".ToLower(cul));
				__main_createpage.Visible = bool.Parse("false".ToLower(cul));
				__main_createapp.Visible = bool.Parse("false".ToLower(cul));
				__main_label7.Visible = bool.Parse("false".ToLower(cul));
				__main_cancelpage.Visible = bool.Parse("false".ToLower(cul));
				__main_pluginfrm.show();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_cancelpagewizard_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Restores list mode while the panel form is still on screen, so Refresh is enough.
		/// </summary>
		string __main_cancelpage_click()
		{
			try
			{
				__main_pluginlist.Visible = bool.Parse("true".ToLower(cul));
				__main_label3.Visible = bool.Parse("true".ToLower(cul));
				__main_up.Visible = bool.Parse("true".ToLower(cul));
				__main_down.Visible = bool.Parse("true".ToLower(cul));
				__main_enabled.Visible = bool.Parse("true".ToLower(cul));
				__main_exitpanels.Visible = bool.Parse("true".ToLower(cul));
				__main_createpage.Visible = bool.Parse("false".ToLower(cul));
				__main_createapp.Visible = bool.Parse("false".ToLower(cul));
				__main_label7.Visible = bool.Parse("false".ToLower(cul));
				__main_cancelpage.Visible = bool.Parse("false".ToLower(cul));
				__main_pluginfrm.Refresh();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_cancelpage_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Leaves the remove dialog for the panel form without deleting anything.
		/// </summary>
		string __main_cancelremove_click()
		{
			try
			{
				__main_pluginfrm.show();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_cancelremove_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Saves the page built in the page editor under the panel in selpluginname. It picks the
		/// next page name, writes six values from the fields set by earlier selection handlers,
		/// restores list mode and offers to add the page to Pages. A field not chosen in this
		/// session keeps its last value, which is "" at start.
		/// </summary>
		string __main_savepage_click()
		{
			string __main_pagecount = "";
			string __main_lastpage = "";
			string __main_pagenumber = "";
			string __main_pagename = "";
			string __main_pagelist = "";
			string __main_xml = "";
			string __main_part = "";
			string __main_length = "";
			string __main_enabledtext = "";
			string __main_i = "";
			double __main_loopend;
			double __main_loopcounter;
			try
			{
				var__main_sk2text = __main_inputsk2text.Text;
				var__main_text2 = __main_inputtext2.Text;
				// choicelist is reused to count and read the panel's subkeys, which replaces what
				// the editor form showed.
				__main_choicelist.Items.Clear();
				var__main_pages = __main_reg.GetSubKeyNames(("Software\\Microsoft\\CHome\\" + var__main_selpluginname));
				__main_i = "0";
				__main_loopend = ((Array)var__main_pages).GetLength(0) - 1;
				__main_loopcounter = double.Parse(__main_i, cul);
				while (__main_loopcounter <= __main_loopend)
				{
					__main_part = ((string[])var__main_pages)[(int)(__main_i == "" ? 0 : double.Parse(__main_i, cul))];
					__main_choicelist.Items.Add(__main_part == null ? "" : __main_part);
					__main_loopcounter = __main_loopcounter + 1;
					__main_i = __main_loopcounter.ToString(cul);
				}
				__main_pagecount = __main_choicelist.Items.Count.ToString(cul);
				// When the last subkey is a page, the next number comes from the character after
				// "Page" in it. For example, a last subkey "Page2" gives "Page3". With no page
				// (at most a CondensedPage) the name is "Page1".
				if((__main_pagecount == "" ? 0 : double.Parse(__main_pagecount, cul)) > 0 && __main_choicelist.Items[__main_choicelist.Items.Count - 1].ToString().StartsWith("Page"))
				{
					__main_lastpage = __main_choicelist.Items[(int)((__main_pagecount == "" ? 0 : double.Parse(__main_pagecount, cul)) - 1)].ToString();
					// Only the character at index 4 is parsed, so "Page9" gives 10 and the name
					// Page10. A non-digit there makes double.Parse throw into ShowError.
					__main_pagenumber = (double.Parse(__main_lastpage[4].ToString(cul), cul) + 1).ToString(cul);
					__main_pagename = "Page" + __main_pagenumber;
				}
				else
					__main_pagename = "Page1";
				// The page key is created, and its six values are set from the stored fields.
				__main_reg.CreateSubKey(("Software\\Microsoft\\CHome\\" + var__main_selpluginname), __main_pagename);
				__main_reg.SetStringValue((("Software\\Microsoft\\CHome\\" + var__main_selpluginname) + "\\") + __main_pagename, "SK2Text", var__main_sk2text);
				__main_reg.SetStringValue((("Software\\Microsoft\\CHome\\" + var__main_selpluginname) + "\\") + __main_pagename, "SK2URL", var__main_sk2url);
				__main_reg.SetStringValue((("Software\\Microsoft\\CHome\\" + var__main_selpluginname) + "\\") + __main_pagename, "PICTURES", var__main_pictures);
				__main_reg.SetStringValue((("Software\\Microsoft\\CHome\\" + var__main_selpluginname) + "\\") + __main_pagename, "TEXT1", var__main_text1);
				__main_reg.SetStringValue((("Software\\Microsoft\\CHome\\" + var__main_selpluginname) + "\\") + __main_pagename, "TEXT2", var__main_text2);
				__main_reg.SetStringValue((("Software\\Microsoft\\CHome\\" + var__main_selpluginname) + "\\") + __main_pagename, "ACTIONURL", var__main_actionurl);
				__main_pluginlist.Visible = bool.Parse("true".ToLower(cul));
				__main_label3.Visible = bool.Parse("true".ToLower(cul));
				__main_up.Visible = bool.Parse("true".ToLower(cul));
				__main_down.Visible = bool.Parse("true".ToLower(cul));
				__main_enabled.Visible = bool.Parse("true".ToLower(cul));
				__main_exitpanels.Visible = bool.Parse("true".ToLower(cul));
				__main_createpage.Visible = bool.Parse("false".ToLower(cul));
				__main_createapp.Visible = bool.Parse("false".ToLower(cul));
				__main_label7.Visible = bool.Parse("false".ToLower(cul));
				__main_cancelpage.Visible = bool.Parse("false".ToLower(cul));
				if(((int)MessageBox.Show("Your new page has been created. Add to enabled pages now?", "Add Page", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul) == "6")
				{
					// Pages is a ';'-separated list. An empty list becomes just the new name;
					// otherwise ";" and the name are appended, so "Page1" becomes "Page1;Page2".
					__main_pagelist = Other.GetStringFromObject(__main_reg.GetValue(("Software\\Microsoft\\CHome\\" + var__main_selpluginname), "Pages"));
					if(LCompareEqual(__main_pagelist, ""))
						__main_pagelist = __main_pagename;
					else
						__main_pagelist = __main_pagelist + ";" + __main_pagename;
					__main_reg.SetStringValue(("Software\\Microsoft\\CHome\\" + var__main_selpluginname), "Pages", __main_pagelist);
				}
				// enabledlist is reloaded with the same ExtensibilityXML parse that app_start
				// uses.
				__main_xml = Other.GetStringFromObject(__main_reg.GetValue("Software\\Microsoft\\CHome", "ExtensibilityXML"));
				__main_enabledlist.Items.Clear();
				var__main_enabled = __main_xml.Split("".ToCharArray());
				__main_part = ((string[])var__main_enabled)[1];
				__main_length = ((__main_part == null ? "" : __main_part).Length - 8).ToString(cul);
				__main_enabledtext = Other.SubString(__main_part == null ? "" : __main_part, 7, (int)(__main_length == "" ? 0 : double.Parse(__main_length, cul)));
				var__main_enabled2 = __main_enabledtext.Split(";".ToCharArray());
				__main_i = "0";
				__main_loopend = ((Array)var__main_enabled2).GetLength(0) - 1;
				__main_loopcounter = double.Parse(__main_i, cul);
				while (__main_loopcounter <= __main_loopend)
				{
					__main_part = ((string[])var__main_enabled2)[(int)(__main_i == "" ? 0 : double.Parse(__main_i, cul))];
					__main_enabledlist.Items.Add(__main_part == null ? "" : __main_part);
					__main_loopcounter = __main_loopcounter + 1;
					__main_i = __main_loopcounter.ToString(cul);
				}
				__main_pluginfrm.show();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_savepage_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Opens the registry editor at the root. choicelist gets the subkeys without Fonts and
		/// Plugins, itemlist gets the root value names, activelist is reset to "1" and mainfrm is
		/// shown. backbutton_click runs the same steps.
		/// </summary>
		string __main_menueditor_click()
		{
			string __main_plc157 = "";
			string __main_plc158 = "";
			string __main_plc159 = "";
			string __main_plc160 = "";
			double __main_plc161;
			double __main_plc162;
			try
			{
				var__main_activelist = "1";
				__main_choicelist.Items.Clear();
				__main_backbutton.Enabled = bool.Parse("true".ToLower(cul));
				var__main_names = __main_reg.GetSubKeyNames("Software\\Microsoft\\CHome");
				__main_plc160 = "0";
				__main_plc161 = ((Array)var__main_names).GetLength(0) - 1;
				__main_plc162 = double.Parse(__main_plc160, cul);
				while (__main_plc162 <= __main_plc161)
				{
					__main_plc158 = ((string[])var__main_names)[(int)(__main_plc160 == "" ? 0 : double.Parse(__main_plc160, cul))];
					__main_choicelist.Items.Add(__main_plc158 == null ? "" : __main_plc158);
					__main_plc157 = ((string[])var__main_names)[(int)(__main_plc160 == "" ? 0 : double.Parse(__main_plc160, cul))];
					((ArrayList)(htControls["__main_checkfiles"])).Add(__main_plc157 == null ? "" : __main_plc157);
					__main_plc162 = __main_plc162 + 1;
					__main_plc160 = __main_plc162.ToString(cul);
				}
				__main_plc159 = ((ArrayList)(htControls["__main_checkfiles"])).IndexOf("Fonts").ToString(cul);
				if ((!LCompareEqual(__main_plc159, (-1).ToString(cul))).ToString(cul).ToLower(cul).ToLower(cul) == "true")
{
__main_choicelist.selectionEvent=false;
__main_choicelist.Items.Remove("Fonts");
__main_choicelist.selectionEvent=true;
}
				__main_plc159 = ((ArrayList)(htControls["__main_checkfiles"])).IndexOf("Plugins").ToString(cul);
				if ((!LCompareEqual(__main_plc159, (-1).ToString(cul))).ToString(cul).ToLower(cul).ToLower(cul) == "true")
{
__main_choicelist.selectionEvent=false;
__main_choicelist.Items.Remove("Plugins");
__main_choicelist.selectionEvent=true;
}
				__main_itemlist.Items.Clear();
				var__main_items = __main_reg.GetValueNames("Software\\Microsoft\\CHome");
				__main_plc160 = "0";
				double __main_plc164;
				__main_plc164 = ((Array)var__main_items).GetLength(0) - 1;
				double __main_plc165;
				__main_plc165 = double.Parse(__main_plc160, cul);
				while (__main_plc165 <= __main_plc164)
				{
					__main_plc158 = ((string[])var__main_items)[(int)(__main_plc160 == "" ? 0 : double.Parse(__main_plc160, cul))];
					__main_itemlist.Items.Add(__main_plc158 == null ? "" : __main_plc158);
					__main_plc165 = __main_plc165 + 1;
					__main_plc160 = __main_plc165.ToString(cul);
				}
				__main_rvinput.Text = "Select item to enter new reg value";
				__main_mainfrm.Text = "CHome Editor";
				__main_mainfrm.show();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_menueditor_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Same steps as menueditor_click. The Root button is set enabled again, so it stays usable
		/// at the root.
		/// </summary>
		string __main_backbutton_click()
		{
			string __main_plc166 = "";
			string __main_plc167 = "";
			string __main_plc168 = "";
			string __main_plc169 = "";
			double __main_plc170;
			double __main_plc171;
			try
			{
				var__main_activelist = "1";
				__main_choicelist.Items.Clear();
				__main_backbutton.Enabled = bool.Parse("true".ToLower(cul));
				var__main_names = __main_reg.GetSubKeyNames("Software\\Microsoft\\CHome");
				__main_plc169 = "0";
				__main_plc170 = ((Array)var__main_names).GetLength(0) - 1;
				__main_plc171 = double.Parse(__main_plc169, cul);
				while (__main_plc171 <= __main_plc170)
				{
					__main_plc167 = ((string[])var__main_names)[(int)(__main_plc169 == "" ? 0 : double.Parse(__main_plc169, cul))];
					__main_choicelist.Items.Add(__main_plc167 == null ? "" : __main_plc167);
					__main_plc166 = ((string[])var__main_names)[(int)(__main_plc169 == "" ? 0 : double.Parse(__main_plc169, cul))];
					((ArrayList)(htControls["__main_checkfiles"])).Add(__main_plc166 == null ? "" : __main_plc166);
					__main_plc171 = __main_plc171 + 1;
					__main_plc169 = __main_plc171.ToString(cul);
				}
				__main_plc168 = ((ArrayList)(htControls["__main_checkfiles"])).IndexOf("Fonts").ToString(cul);
				if ((!LCompareEqual(__main_plc168, (-1).ToString(cul))).ToString(cul).ToLower(cul).ToLower(cul) == "true")
{
__main_choicelist.selectionEvent=false;
__main_choicelist.Items.Remove("Fonts");
__main_choicelist.selectionEvent=true;
}
				__main_plc168 = ((ArrayList)(htControls["__main_checkfiles"])).IndexOf("Plugins").ToString(cul);
				if ((!LCompareEqual(__main_plc168, (-1).ToString(cul))).ToString(cul).ToLower(cul).ToLower(cul) == "true")
{
__main_choicelist.selectionEvent=false;
__main_choicelist.Items.Remove("Plugins");
__main_choicelist.selectionEvent=true;
}
				__main_itemlist.Items.Clear();
				var__main_items = __main_reg.GetValueNames("Software\\Microsoft\\CHome");
				__main_plc169 = "0";
				double __main_plc173;
				__main_plc173 = ((Array)var__main_items).GetLength(0) - 1;
				double __main_plc174;
				__main_plc174 = double.Parse(__main_plc169, cul);
				while (__main_plc174 <= __main_plc173)
				{
					__main_plc167 = ((string[])var__main_items)[(int)(__main_plc169 == "" ? 0 : double.Parse(__main_plc169, cul))];
					__main_itemlist.Items.Add(__main_plc167 == null ? "" : __main_plc167);
					__main_plc174 = __main_plc174 + 1;
					__main_plc169 = __main_plc174.ToString(cul);
				}
				__main_rvinput.Text = "Select item to enter new reg value";
				__main_mainfrm.Text = "CHome Editor";
				__main_mainfrm.show();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_backbutton_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// The combo holds the same names in the same order as applist, so the index picks the full
		/// path from fullapps, which is written as SK2URL.
		/// </summary>
		string __main_sk2urllist_selectionchanged(string var__main_index, string var__main_value)
		{
			try
			{
				var__main_sk2url = ((ArrayList)(htControls["__main_fullapps"]))[(int)(var__main_index == "" ? 0 : double.Parse(var__main_index, cul))].ToString();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_sk2urllist_selectionchanged"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Hides the soft keyboard when the soft key text box loses focus.
		/// </summary>
		string __main_inputsk2text_lostfocus()
		{
			try
			{
				inputPanel.Enabled = bool.Parse("false".ToLower(cul));
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_inputsk2text_lostfocus"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// After OK, deletes the panel key with all its pages and, if the name occurs in the
		/// enabled text, cuts it out of ExtensibilityXML.
		/// </summary>
		string __main_rpanel_click()
		{
			string __main_plc175 = "";
			string __main_plc176 = "";
			string __main_plc178 = "";
			string __main_plc179 = "";
			string __main_plc180 = "";
			string __main_plc181 = "";
			string __main_plc182 = "";
			ArrayList __main_plc183;
			string __main_plc184;
			try
			{
				if(((int)MessageBox.Show("Remove this panel completely?", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul) == "1")
				{
					__main_plc183 = new ArrayList();
					__main_plc184 = "_" + Dbasic.Other.FixRuntimeControlName("Rpages", "main").ToLower(cul);
					htControls.Remove(__main_plc184);
					htControls.Add(__main_plc184, __main_plc183);
					__main_reg.DeleteSubKeyTree("Software\\Microsoft\\CHome", var__main_rplugin);
					__main_plc179 = Other.GetStringFromObject(__main_reg.GetValue("Software\\Microsoft\\CHome", "ExtensibilityXML"));
					var__main_enabled = __main_plc179.Split("".ToCharArray());
					__main_plc181 = ((string[])var__main_enabled)[1];
					__main_plc182 = __main_plc181;
					__main_plc175 = ((__main_plc182 == null ? "" : __main_plc182).Length - 8).ToString(cul);
					__main_plc181 = ((string[])var__main_enabled)[1];
					__main_plc182 = __main_plc181;
					__main_plc176 = Other.SubString(__main_plc182 == null ? "" : __main_plc182, 7, (int)(__main_plc175 == "" ? 0 : double.Parse(__main_plc175, cul)));
					var__main_enabled2 = __main_plc176.ToString(cul).Split(";".ToCharArray());
					__main_plc180 = __main_plc176.ToString(cul).IndexOf(var__main_rplugin, 0).ToString(cul);
					if ((!LCompareEqual(__main_plc180, (-1).ToString(cul))).ToString(cul).ToLower(cul).ToLower(cul) == "true")
					{
						// pos is one before the name's first occurrence in the whole value, and
						// the span only moves when a ';' follows the name. For "a;bb;c": removing
						// bb takes "bb;", removing c takes ";c", and removing a takes "a;".
						__main_plc181 = (__main_plc179.IndexOf(var__main_rplugin, 0) - 1).ToString(cul);
						__main_plc178 = (var__main_rplugin.Length + 1).ToString(cul);
						__main_plc176 = __main_plc179.ToString(cul)[(int)((__main_plc181 == "" ? 0 : double.Parse(__main_plc181, cul)) + (__main_plc178 == "" ? 0 : double.Parse(__main_plc178, cul)))].ToString(cul);
						if(RCompareEqual(";", __main_plc176))
							__main_plc181 = ((__main_plc181 == "" ? 0 : double.Parse(__main_plc181, cul)) + 1).ToString(cul);
						__main_plc179 = __main_plc179.Remove((int)(__main_plc181 == "" ? 0 : double.Parse(__main_plc181, cul)), (int)(__main_plc178 == "" ? 0 : double.Parse(__main_plc178, cul)));
						__main_reg.SetStringValue("Software\\Microsoft\\CHome", "ExtensibilityXML", __main_plc179);
					}
					// The panel form is shown only after OK. Cancel leaves the remove dialog open.
					__main_pluginfrm.show();
				}
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_rpanel_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Creates the next page key under selpluginname with its six values empty, using the same
		/// naming rule as savepage_click. It then restores list mode, offers to append the page to
		/// Pages and reloads enabledlist.
		/// </summary>
		string __main_createpage_click()
		{
			string __main_plc186 = "";
			string __main_plc187 = "";
			string __main_plc188 = "";
			string __main_plc189 = "";
			string __main_plc190 = "";
			string __main_plc191 = "";
			string __main_plc192 = "";
			string __main_plc193 = "";
			string __main_plc194 = "";
			string __main_plc195 = "";
			string __main_i = "";
			double __main_plc196;
			double __main_plc197;
			string __main_plc198;
			double __main_plc199;
			double __main_plc200;
			try
			{
				__main_choicelist.Items.Clear();
				var__main_pages = __main_reg.GetSubKeyNames(("Software\\Microsoft\\CHome\\" + var__main_selpluginname));
				__main_i = "0";
				__main_plc196 = ((Array)var__main_pages).GetLength(0) - 1;
				__main_plc197 = double.Parse(__main_i, cul);
				while (__main_plc197 <= __main_plc196)
				{
					__main_plc190 = ((string[])var__main_pages)[(int)(__main_i == "" ? 0 : double.Parse(__main_i, cul))];
					__main_choicelist.Items.Add(__main_plc190 == null ? "" : __main_plc190);
					__main_plc197 = __main_plc197 + 1;
					__main_i = __main_plc197.ToString(cul);
				}
				__main_plc187 = __main_choicelist.Items.Count.ToString(cul);
				// The last subkey in the order GetSubKeyNames returns decides which page number is
				// taken.
				if((__main_plc187 == "" ? 0 : double.Parse(__main_plc187, cul)) > 0 && __main_choicelist.Items[__main_choicelist.Items.Count - 1].ToString().StartsWith("Page"))
				{
					__main_plc195 = __main_choicelist.Items[(int)((__main_plc187 == "" ? 0 : double.Parse(__main_plc187, cul)) - 1)].ToString();
					__main_plc194 = (double.Parse(__main_plc195[4].ToString(cul), cul) + 1).ToString(cul);
					__main_plc193 = "Page" + __main_plc194;
				}
				else
					__main_plc193 = "Page1";
				__main_reg.CreateSubKey(("Software\\Microsoft\\CHome\\" + var__main_selpluginname), __main_plc193);
				__main_reg.SetStringValue((("Software\\Microsoft\\CHome\\" + var__main_selpluginname) + "\\") + __main_plc193, "SK2Text", "");
				__main_reg.SetStringValue((("Software\\Microsoft\\CHome\\" + var__main_selpluginname) + "\\") + __main_plc193, "SK2URL", "");
				__main_reg.SetStringValue((("Software\\Microsoft\\CHome\\" + var__main_selpluginname) + "\\") + __main_plc193, "PICTURES", "");
				__main_reg.SetStringValue((("Software\\Microsoft\\CHome\\" + var__main_selpluginname) + "\\") + __main_plc193, "TEXT1", "");
				__main_reg.SetStringValue((("Software\\Microsoft\\CHome\\" + var__main_selpluginname) + "\\") + __main_plc193, "TEXT2", "");
				__main_reg.SetStringValue((("Software\\Microsoft\\CHome\\" + var__main_selpluginname) + "\\") + __main_plc193, "ACTIONURL", "");
				__main_pluginlist.Visible = bool.Parse("true".ToLower(cul));
				__main_label3.Visible = bool.Parse("true".ToLower(cul));
				__main_up.Visible = bool.Parse("true".ToLower(cul));
				__main_down.Visible = bool.Parse("true".ToLower(cul));
				__main_enabled.Visible = bool.Parse("true".ToLower(cul));
				__main_exitpanels.Visible = bool.Parse("true".ToLower(cul));
				__main_createpage.Visible = bool.Parse("false".ToLower(cul));
				__main_createapp.Visible = bool.Parse("false".ToLower(cul));
				__main_label7.Visible = bool.Parse("false".ToLower(cul));
				__main_cancelpage.Visible = bool.Parse("false".ToLower(cul));
				// As in savepage_click, Yes appends the new name to the panel's Pages value, or
				// sets it alone when Pages is empty.
				if(((int)MessageBox.Show("Your new page has been created. Add to enabled pages now?", "Add Page", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul) == "6")
				{
					__main_plc191 = Other.GetStringFromObject(__main_reg.GetValue(("Software\\Microsoft\\CHome\\" + var__main_selpluginname), "Pages"));
					if(LCompareEqual(__main_plc191, ""))
						__main_plc191 = __main_plc193;
					else
						__main_plc191 = __main_plc191 + ";" + __main_plc193;
					__main_reg.SetStringValue(("Software\\Microsoft\\CHome\\" + var__main_selpluginname), "Pages", __main_plc191);
				}
				__main_plc188 = Other.GetStringFromObject(__main_reg.GetValue("Software\\Microsoft\\CHome", "ExtensibilityXML"));
				__main_enabledlist.Items.Clear();
				var__main_enabled = __main_plc188.ToString(cul).Split("".ToCharArray());
				__main_plc189 = ((string[])var__main_enabled)[1];
				__main_plc198 = __main_plc189;
				__main_plc186 = ((__main_plc198 == null ? "" : __main_plc198).Length - 8).ToString(cul);
				__main_plc189 = ((string[])var__main_enabled)[1];
				__main_plc198 = __main_plc189;
				__main_plc192 = Other.SubString(__main_plc198 == null ? "" : __main_plc198, 7, (int)(__main_plc186 == "" ? 0 : double.Parse(__main_plc186, cul)));
				var__main_enabled2 = __main_plc192.ToString(cul).Split(";".ToCharArray());
				__main_i = "0";
				__main_plc199 = ((Array)var__main_enabled2).GetLength(0) - 1;
				__main_plc200 = double.Parse(__main_i, cul);
				while (__main_plc200 <= __main_plc199)
				{
					__main_plc189 = ((string[])var__main_enabled2)[(int)(__main_i == "" ? 0 : double.Parse(__main_i, cul))];
					__main_enabledlist.Items.Add(__main_plc189 == null ? "" : __main_plc189);
					__main_plc200 = __main_plc200 + 1;
					__main_i = __main_plc200.ToString(cul);
				}
				__main_pluginfrm.Refresh();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_createpage_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Prepares the remove dialog. pluginlist is rebuilt from the root subkeys without Fonts
		/// and Plugins, and rpluginlist is copied from it item by item, so both show the same
		/// panels. rpagelist stays empty until a panel is picked.
		/// </summary>
		string __main_remove_click()
		{
			string __main_plc207 = "";
			string __main_plc208 = "";
			string __main_i = "";
			string __main_plc209 = "";
			ArrayList __main_plc210;
			string __main_plc211;
			double __main_plc212;
			double __main_plc213;
			double __main_plc214;
			double __main_plc215;
			try
			{
				__main_pluginlist.Items.Clear();
				__main_rpluginlist.Items.Clear();
				__main_rpagelist.Items.Clear();
				var__main_names = __main_reg.GetSubKeyNames("Software\\Microsoft\\CHome");
				// A new checkfiles list replaces the old one in htControls. The Clear right after
				// acts on this new, empty list.
				__main_plc210 = new ArrayList();
				__main_plc211 = "_" + Dbasic.Other.FixRuntimeControlName("checkfiles", "main").ToLower(cul);
				htControls.Remove(__main_plc211);
				htControls.Add(__main_plc211, __main_plc210);
				((ArrayList)(htControls["__main_checkfiles"])).Clear();
				__main_i = "0";
				__main_plc212 = ((Array)var__main_names).GetLength(0) - 1;
				__main_plc213 = double.Parse(__main_i, cul);
				while (__main_plc213 <= __main_plc212)
				{
					__main_plc208 = ((string[])var__main_names)[(int)(__main_i == "" ? 0 : double.Parse(__main_i, cul))];
					__main_pluginlist.Items.Add(__main_plc208 == null ? "" : __main_plc208);
					__main_plc207 = ((string[])var__main_names)[(int)(__main_i == "" ? 0 : double.Parse(__main_i, cul))];
					((ArrayList)(htControls["__main_checkfiles"])).Add(__main_plc207 == null ? "" : __main_plc207);
					__main_plc213 = __main_plc213 + 1;
					__main_i = __main_plc213.ToString(cul);
				}
				__main_plc209 = ((ArrayList)(htControls["__main_checkfiles"])).IndexOf("Fonts").ToString(cul);
				if ((!LCompareEqual(__main_plc209, (-1).ToString(cul))).ToString(cul).ToLower(cul).ToLower(cul) == "true")
{
__main_pluginlist.selectionEvent=false;
__main_pluginlist.Items.Remove("Fonts");
__main_pluginlist.selectionEvent=true;
}
				__main_plc209 = ((ArrayList)(htControls["__main_checkfiles"])).IndexOf("Plugins").ToString(cul);
				if ((!LCompareEqual(__main_plc209, (-1).ToString(cul))).ToString(cul).ToLower(cul).ToLower(cul) == "true")
{
__main_pluginlist.selectionEvent=false;
__main_pluginlist.Items.Remove("Plugins");
__main_pluginlist.selectionEvent=true;
}
				__main_i = "0";
				__main_plc214 = __main_pluginlist.Items.Count - 1;
				__main_plc215 = double.Parse(__main_i, cul);
				while (__main_plc215 <= __main_plc214)
				{
					// Copies the filtered names, so Fonts and Plugins never appear in the remove
					// dialog.
					__main_rpluginlist.Items.Add(__main_pluginlist.Items[(int)(__main_i == "" ? 0 : double.Parse(__main_i, cul))].ToString());
					__main_plc215 = __main_plc215 + 1;
					__main_i = __main_plc215.ToString(cul);
				}
				__main_removefrm.show();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_remove_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Collects .png files for the icon picker from \Storage Card\My Documents and \My
		/// Documents, and from the folders DirSearch lists under each. The results go into two
		/// parallel lists: imagepaths keeps full paths, and images is cut down to file names for
		/// iconlist. The page editor is then switched into icon mode.
		/// </summary>
		string __main_addpicture_click()
		{
			string __main_plc217 = "";
			string __main_plc238 = "";
			ArrayList __main_plc218;
			string __main_plc219;
			string __main_plc220;
			ArrayList __main_plc221;
			string __main_plc222;
			ArrayList __main_plc223;
			string __main_plc224;
			double __main_plc225;
			double __main_plc226;
			string __main_plc227;
			double __main_plc228;
			double __main_plc229;
			double __main_plc230;
			double __main_plc231;
			double __main_plc232;
			double __main_plc233;
			double __main_plc234;
			double __main_plc235;
			double __main_plc236;
			try
			{
				// Turned on before any drawing. iconlist_selectionchanged and saveicon_click draw
				// on foreGraphics.
				__main_pagefrm.ForeLayer = bool.Parse("true".ToLower(cul));
				__main_plc218 = new ArrayList();
				__main_plc219 = "_" + Dbasic.Other.FixRuntimeControlName("imagefolders", "main").ToLower(cul);
				htControls.Remove(__main_plc219);
				htControls.Add(__main_plc219, __main_plc218);
				__main_plc220 = "\\Storage Card\\My Documents";
				__main_plc221 = new ArrayList();
				__main_plc222 = "_" + Dbasic.Other.FixRuntimeControlName("images", "main").ToLower(cul);
				htControls.Remove(__main_plc222);
				htControls.Add(__main_plc222, __main_plc221);
				__main_plc223 = new ArrayList();
				__main_plc224 = "_" + Dbasic.Other.FixRuntimeControlName("imagepaths", "main").ToLower(cul);
				htControls.Remove(__main_plc224);
				htControls.Add(__main_plc224, __main_plc223);
				// The folders found are put into imagefolders, and each one is then searched for
				// .png files into both lists.
				Other.DirSearch("__main_imagefolders", __main_plc220, "*").ToString(cul);
				__main_plc217 = "0";
				__main_plc225 = ((ArrayList)(htControls["__main_imagefolders"])).Count - 1;
				__main_plc226 = double.Parse(__main_plc217, cul);
				while (__main_plc226 <= __main_plc225)
				{
					__main_plc227 = ((ArrayList)(htControls["__main_imagefolders"]))[(int)(__main_plc217 == "" ? 0 : double.Parse(__main_plc217, cul))].ToString();
					Other.FileSearch("__main_images", __main_plc227.ToString(cul), "*.png").ToString(cul);
					Other.FileSearch("__main_imagepaths", __main_plc227.ToString(cul), "*.png").ToString(cul);
					__main_plc226 = __main_plc226 + 1;
					__main_plc217 = __main_plc226.ToString(cul);
				}
				// Each trim loop removes the first 13 characters from every entry in images at
				// that moment, including entries an earlier loop already trimmed. imagepaths is
				// not trimmed in this method.
				if(((ArrayList)(htControls["__main_images"])).Count > 0)
				{
					__main_plc217 = "0";
					__main_plc228 = ((ArrayList)(htControls["__main_images"])).Count - 1;
					__main_plc229 = double.Parse(__main_plc217, cul);
					while (__main_plc229 <= __main_plc228)
					{
						((ArrayList)(htControls["__main_images"]))[(int)(__main_plc217 == "" ? 0 : double.Parse(__main_plc217, cul))] = ((ArrayList)(htControls["__main_images"]))[(int)(__main_plc217 == "" ? 0 : double.Parse(__main_plc217, cul))].ToString().Remove(0, 13);
						__main_plc229 = __main_plc229 + 1;
						__main_plc217 = __main_plc229.ToString(cul);
					}
				}
				((ArrayList)(htControls["__main_imagefolders"])).Clear();
				// Files directly in the storage card folder are appended after the first trim.
				Other.FileSearch("__main_images", __main_plc220, "*.png").ToString(cul);
				Other.FileSearch("__main_imagepaths", __main_plc220, "*.png").ToString(cul);
				// imagefolders was cleared above, so it now holds only the folders of \My
				// Documents.
				Other.DirSearch("__main_imagefolders", "\\My Documents", "*").ToString(cul);
				__main_plc217 = "0";
				__main_plc230 = ((ArrayList)(htControls["__main_imagefolders"])).Count - 1;
				__main_plc231 = double.Parse(__main_plc217, cul);
				while (__main_plc231 <= __main_plc230)
				{
					__main_plc227 = ((ArrayList)(htControls["__main_imagefolders"]))[(int)(__main_plc217 == "" ? 0 : double.Parse(__main_plc217, cul))].ToString();
					Other.FileSearch("__main_images", __main_plc227.ToString(cul), "*.png").ToString(cul);
					Other.FileSearch("__main_imagepaths", __main_plc227.ToString(cul), "*.png").ToString(cul);
					__main_plc231 = __main_plc231 + 1;
					__main_plc217 = __main_plc231.ToString(cul);
				}
				if(((ArrayList)(htControls["__main_images"])).Count > 0)
				{
					__main_plc217 = "0";
					__main_plc232 = ((ArrayList)(htControls["__main_images"])).Count - 1;
					__main_plc233 = double.Parse(__main_plc217, cul);
					while (__main_plc233 <= __main_plc232)
					{
						((ArrayList)(htControls["__main_images"]))[(int)(__main_plc217 == "" ? 0 : double.Parse(__main_plc217, cul))] = ((ArrayList)(htControls["__main_images"]))[(int)(__main_plc217 == "" ? 0 : double.Parse(__main_plc217, cul))].ToString().Remove(0, 13);
						__main_plc233 = __main_plc233 + 1;
						__main_plc217 = __main_plc233.ToString(cul);
					}
				}
				// Files directly in \My Documents are appended last and are not trimmed.
				Other.FileSearch("__main_images", "\\My Documents", "*.png").ToString(cul);
				Other.FileSearch("__main_imagepaths", "\\My Documents", "*.png").ToString(cul);
				__main_plc217 = "0";
				__main_plc234 = ((ArrayList)(htControls["__main_images"])).Count - 1;
				__main_plc235 = double.Parse(__main_plc217, cul);
				// Each entry is replaced by the part at index 2 after splitting on '\'. For \My
				// Documents\pic.png the parts are "", My Documents and pic.png, so pic.png is
				// kept. An entry with fewer than three parts throws into ShowError.
				while (__main_plc235 <= __main_plc234)
				{
					var__main_apps = ((ArrayList)(htControls["__main_images"]))[(int)(__main_plc217 == "" ? 0 : double.Parse(__main_plc217, cul))].ToString().Split("\\".ToCharArray());
					__main_plc238 = ((string[])var__main_apps)[2];
					((ArrayList)(htControls["__main_images"]))[(int)(__main_plc217 == "" ? 0 : double.Parse(__main_plc217, cul))] = __main_plc238 == null ? "" : __main_plc238;
					__main_plc235 = __main_plc235 + 1;
					__main_plc217 = __main_plc235.ToString(cul);
				}
				// iconlist is filled in images order, which keeps its indexes aligned with
				// imagepaths.
				__main_iconlist.Items.Clear();
				__main_plc217 = "0";
				__main_plc236 = ((ArrayList)(htControls["__main_images"])).Count - 1;
				double __main_plc237;
				__main_plc237 = double.Parse(__main_plc217, cul);
				while (__main_plc237 <= __main_plc236)
				{
					__main_iconlist.Items.Add(((ArrayList)(htControls["__main_images"]))[(int)(__main_plc217 == "" ? 0 : double.Parse(__main_plc217, cul))].ToString());
					__main_plc237 = __main_plc237 + 1;
					__main_plc217 = __main_plc237.ToString(cul);
				}
				// Icon mode hides the page fields and shows the picker and its confirm button.
				__main_label8.Text = "Choose Icon from list:";
				__main_label9.Visible = bool.Parse("false".ToLower(cul));
				__main_label10.Visible = bool.Parse("false".ToLower(cul));
				__main_label11.Visible = bool.Parse("false".ToLower(cul));
				__main_inputtext2.Visible = bool.Parse("false".ToLower(cul));
				__main_inputsk2text.Visible = bool.Parse("false".ToLower(cul));
				__main_sk2urllist.Visible = bool.Parse("false".ToLower(cul));
				__main_applist.Visible = bool.Parse("false".ToLower(cul));
				__main_addpicture.Visible = bool.Parse("false".ToLower(cul));
				__main_savepage.Visible = bool.Parse("false".ToLower(cul));
				__main_iconlist.Visible = bool.Parse("true".ToLower(cul));
				__main_saveicon.Visible = bool.Parse("true".ToLower(cul));
				__main_pagefrm.Refresh();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_addpicture_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// After OK, writes the current enabledlist order into ExtensibilityXML: the new ';'-joined
		/// text replaces the old enabled text. Example: old text "a;b;c" and list c, a, b give
		/// "c;a;b".
		/// </summary>
		string __main_enabled_click()
		{
			string __main_plc238 = "";
			string __main_plc239 = "";
			string __main_plc240 = "";
			string __main_plc241 = "";
			string __main_plc242 = "";
			string __main_plc243 = "";
			string __main_plc244 = "";
			string __main_i = "";
			double __main_plc245;
			double __main_plc246;
			string __main_plc247;
			try
			{
				if(((int)MessageBox.Show("Save new panel order to registry?", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul) == "1")
				{
					__main_plc239 = "";
					// The bound is Count - 1, kept as a string. For three entries the loop reads
					// indexes 0 to 2.
					__main_plc242 = (__main_enabledlist.Items.Count - 1).ToString(cul);
					__main_plc243 = "0";
					__main_plc244 = __main_plc242;
					__main_plc245 = __main_plc244 == "" ? 0 : double.Parse(__main_plc244, cul);
					__main_plc246 = double.Parse(__main_plc243, cul);
					// Builds ";a;b;c" and then drops the leading ';' below. With an empty list the
					// loop is skipped, and the empty order is left as it is.
					while (__main_plc246 <= __main_plc245)
					{
						__main_i = __main_plc243;
						__main_plc239 = __main_plc239 + ";" + __main_enabledlist.Items[(int)(__main_i == "" ? 0 : double.Parse(__main_i, cul))].ToString();
						__main_plc246 = __main_plc246 + 1;
						__main_plc243 = __main_plc246.ToString(cul);
					}
					if(__main_plc239 != "")
						__main_plc239 = __main_plc239.Remove(0, 1);
					// The old enabled text is cut out with the same parse as app_start, so that it
					// can be found and replaced.
					__main_plc240 = Other.GetStringFromObject(__main_reg.GetValue("Software\\Microsoft\\CHome", "ExtensibilityXML"));
					var__main_enabled = __main_plc240.Split("".ToCharArray());
					__main_plc241 = ((string[])var__main_enabled)[1];
					__main_plc247 = __main_plc241;
					__main_plc238 = ((__main_plc247 == null ? "" : __main_plc247).Length - 8).ToString(cul);
					__main_plc241 = ((string[])var__main_enabled)[1];
					__main_plc247 = __main_plc241;
					__main_plc242 = Other.SubString(__main_plc247 == null ? "" : __main_plc247, 7, (int)(__main_plc238 == "" ? 0 : double.Parse(__main_plc238, cul)));
					// Replace acts on every occurrence of the old enabled text in the value, not
					// only on the enabled token. An empty old text has nothing to replace.
					if(__main_plc242 != "")
						__main_plc240 = __main_plc240.Replace(__main_plc242, __main_plc239);
					__main_reg.SetStringValue("Software\\Microsoft\\CHome", "ExtensibilityXML", __main_plc240);
				}
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_enabled_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Starts RefreshToday.exe through Other.Shell and then ends the program: it closes
		/// mainForm when that is set, and otherwise tears down directly with CloseProgram.
		/// </summary>
		string __main_exitpanels_click()
		{
			try
			{
				Other.Shell("RefreshToday.exe", "");
				if(mainForm != null)
					mainForm.Close();
				else
					CloseProgram();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_exitpanels_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Returns from the registry editor to the panel form. pluginlist is reloaded from the root
		/// subkeys without Fonts and Plugins, and enabledlist from ExtensibilityXML, so registry
		/// edits made in the editor show up.
		/// </summary>
		string __main_menuback_click()
		{
			string __main_plc248 = "";
			string __main_plc249 = "";
			string __main_plc250 = "";
			string __main_plc251 = "";
			string __main_plc252 = "";
			string __main_plc253 = "";
			string __main_plc254 = "";
			string __main_plc255 = "";
			string __main_plc256 = "";
			double __main_plc257;
			double __main_plc258;
			double __main_plc259;
			double __main_plc260;
			try
			{
				__main_pluginlist.Items.Clear();
				__main_enabledlist.Items.Clear();
				// checkfiles is cleared before it is refilled here, so IndexOf sees only the
				// current names.
				var__main_names = __main_reg.GetSubKeyNames("Software\\Microsoft\\CHome");
				((ArrayList)(htControls["__main_checkfiles"])).Clear();
				__main_plc256 = "0";
				__main_plc257 = ((Array)var__main_names).GetLength(0) - 1;
				__main_plc258 = double.Parse(__main_plc256, cul);
				while (__main_plc258 <= __main_plc257)
				{
					__main_plc250 = ((string[])var__main_names)[(int)(__main_plc256 == "" ? 0 : double.Parse(__main_plc256, cul))];
					__main_pluginlist.Items.Add(__main_plc250 == null ? "" : __main_plc250);
					__main_plc249 = ((string[])var__main_names)[(int)(__main_plc256 == "" ? 0 : double.Parse(__main_plc256, cul))];
					((ArrayList)(htControls["__main_checkfiles"])).Add(__main_plc249 == null ? "" : __main_plc249);
					__main_plc258 = __main_plc258 + 1;
					__main_plc256 = __main_plc258.ToString(cul);
				}
				__main_plc255 = ((ArrayList)(htControls["__main_checkfiles"])).IndexOf("Fonts").ToString(cul);
				if ((!LCompareEqual(__main_plc255, (-1).ToString(cul))).ToString(cul).ToLower(cul).ToLower(cul) == "true")
{
__main_pluginlist.selectionEvent=false;
__main_pluginlist.Items.Remove("Fonts");
__main_pluginlist.selectionEvent=true;
}
				__main_plc255 = ((ArrayList)(htControls["__main_checkfiles"])).IndexOf("Plugins").ToString(cul);
				if ((!LCompareEqual(__main_plc255, (-1).ToString(cul))).ToString(cul).ToLower(cul).ToLower(cul) == "true")
{
__main_pluginlist.selectionEvent=false;
__main_pluginlist.Items.Remove("Plugins");
__main_pluginlist.selectionEvent=true;
}
				// Same ExtensibilityXML parse as app_start. A value with fewer than two whitespace
				// pieces throws into ShowError.
				__main_plc254 = Other.GetStringFromObject(__main_reg.GetValue("Software\\Microsoft\\CHome", "ExtensibilityXML"));
				var__main_enabled = __main_plc254.ToString(cul).Split("".ToCharArray());
				__main_plc251 = ((string[])var__main_enabled)[1];
				__main_plc252 = __main_plc251;
				__main_plc248 = ((__main_plc252 == null ? "" : __main_plc252).Length - 8).ToString(cul);
				__main_plc251 = ((string[])var__main_enabled)[1];
				__main_plc252 = __main_plc251;
				__main_plc253 = Other.SubString(__main_plc252 == null ? "" : __main_plc252, 7, (int)(__main_plc248 == "" ? 0 : double.Parse(__main_plc248, cul)));
				var__main_enabled2 = __main_plc253.ToString(cul).Split(";".ToCharArray());
				__main_plc256 = "0";
				__main_plc259 = ((Array)var__main_enabled2).GetLength(0) - 1;
				__main_plc260 = double.Parse(__main_plc256, cul);
				while (__main_plc260 <= __main_plc259)
				{
					__main_plc252 = ((string[])var__main_enabled2)[(int)(__main_plc256 == "" ? 0 : double.Parse(__main_plc256, cul))];
					__main_enabledlist.Items.Add(__main_plc252 == null ? "" : __main_plc252);
					__main_plc260 = __main_plc260 + 1;
					__main_plc256 = __main_plc260.ToString(cul);
				}
				__main_pluginfrm.show();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_menuback_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Moves the selected enabled entry one place up, the reverse of down. At index 0 the entry
		/// goes back at the top.
		/// </summary>
		string __main_up_click()
		{
			try
			{
				// selectionEvent is off only around RemoveAt, as in down_click.
				__main_enabledlist.selectionEvent=false;
				__main_enabledlist.Items.RemoveAt((int)(var__main_selplugin == "" ? 0 : double.Parse(var__main_selplugin, cul)));
				__main_enabledlist.selectionEvent=true;
				// For a, b, c with b selected (index 1), the removal leaves a, c, the index
				// becomes Max(0, 0) = 0, and the list becomes b, a, c.
				var__main_selplugin = Math.Max((var__main_selplugin == "" ? 0 : double.Parse(var__main_selplugin, cul)) - 1, 0).ToString(cul);
				__main_enabledlist.Items.Insert((int)(var__main_selplugin == "" ? 0 : double.Parse(var__main_selplugin, cul)), var__main_selpluginname);
				__main_enabledlist.Refresh();
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_up_click"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Shows the soft keyboard while the sub text box has focus.
		/// </summary>
		string __main_inputtext2_gotfocus()
		{
			try
			{
				inputPanel.Enabled = bool.Parse("true".ToLower(cul));
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_inputtext2_gotfocus"))
					return "";
				return "";
			}
		}
		/// <summary>
		/// Hides the soft keyboard when the sub text box loses focus.
		/// </summary>
		string __main_inputtext2_lostfocus()
		{
			try
			{
				inputPanel.Enabled = bool.Parse("false".ToLower(cul));
				return "";
			}
			catch(Exception ex)
			{
				if(ShowError(ex, "__main_inputtext2_lostfocus"))
					return "";
				return "";
			}
		}
	}
}
