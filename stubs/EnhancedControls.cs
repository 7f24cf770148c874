// Stand-in for the Dbasic.EnhancedControls runtime library that the CHome Editor (b4p.cs) is
// compiled against, written from its callers: the Windows Forms controls with a name, and the
// wiring of their events to the subs that initialize() puts in htSubs.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	/// <summary>
	/// A control whose events can be joined to a sub by the sub's name.
	/// </summary>
	public interface IEnhancedControl
	{
		void AddRunTimeEvent(string eventName, string subName);
	}

	/// <summary>
	/// Joins events to subs, and names the objects that are not controls.
	/// </summary>
	public class CEnhancedObject
	{
		private b4p b4p;
		/// <summary>
		/// Object to name, for the objects that are kept outside htControls.
		/// </summary>
		public Hashtable htShemotAzamim = new Hashtable();

		public CEnhancedObject(b4p b4p)
		{
			this.b4p = b4p;
		}

		/// <summary>
		/// Joins the .NET event of that name, in any case ("click" is Click), to a sub without
		/// arguments.
		/// </summary>
		public void AddRunTimeEvent(object o, string name, string eventName, string subName)
		{
			EventInfo ev = o.GetType().GetEvent(eventName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
			ev.AddEventHandler(o, new EventHandler(delegate { Run(subName); }));
		}

		/// <summary>
		/// Joins each event of the control that has a sub named after it: name + "_click",
		/// "_selectionchanged", "_gotfocus" or "_lostfocus".
		/// </summary>
		internal void AddEvents(IEnhancedControl control, string name)
		{
			foreach (string eventName in new string[] {"click", "selectionchanged", "gotfocus", "lostfocus"})
			{
				if (b4p.htSubs.Contains(name + "_" + eventName))
					control.AddRunTimeEvent(eventName, name + "_" + eventName);
			}
		}

		internal void Run(string subName, params string[] args)
		{
			((Delegate)b4p.htSubs[subName]).DynamicInvoke(args);
		}
	}

	/// <summary>
	/// A form with a back layer to draw on, and a fore layer drawn over it while ForeLayer is on,
	/// where transColor is transparent. Only one form shows at a time.
	/// </summary>
	public class CEnhancedForm : Form, IEnhancedControl
	{
		private b4p b4p;
		public string name;
		private Bitmap back;
		private Bitmap fore;
		private bool foreLayer;
		public Graphics graphics;
		public Graphics foreGraphics;

		public CEnhancedForm(b4p b4p)
		{
			this.b4p = b4p;
			// The phone's screen, less its title and menu bars.
			ClientSize = new Size(240, 270);
			StartPosition = FormStartPosition.Manual;
			back = new Bitmap(ClientSize.Width, ClientSize.Height);
			graphics = Graphics.FromImage(back);
			fore = new Bitmap(ClientSize.Width, ClientSize.Height);
			foreGraphics = Graphics.FromImage(fore);
			foreGraphics.Clear(b4p.transColor);
		}

		public bool ForeLayer
		{
			get { return foreLayer; }
			set { foreLayer = value; Invalidate(); }
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}

		/// <summary>
		/// Before the message loop runs, the form becomes the one that the b4p constructor hands to
		/// Application.Run. Later it takes the place of the form showing. The first form shown is
		/// the main form.
		/// </summary>
		public void show()
		{
			if (b4p.mainForm == null)
				b4p.mainForm = this;
			CEnhancedForm showing = b4p.shownForm;
			b4p.shownForm = this;
			// Until the message loop shows a form, none is on screen.
			if (showing == null || showing == this || !showing.Visible)
				return;
			Location = showing.Location;
			Show();
			showing.Hide();
		}

		/// <summary>
		/// A line from corner to corner, or a box between them, filled or not.
		/// </summary>
		public void line(Graphics g, int x1, int y1, int x2, int y2, Color color, bool box, bool fill)
		{
			Rectangle r = Rectangle.FromLTRB(x1, y1, x2, y2);
			if (box && fill)
				g.FillRectangle(new SolidBrush(color), r);
			else if (box)
				g.DrawRectangle(new Pen(color), r);
			else
				g.DrawLine(new Pen(color), x1, y1, x2, y2);
			Invalidate();
		}

		public void drawImage(Graphics g, Image image, int x1, int y1, int x2, int y2)
		{
			Rectangle r = Rectangle.FromLTRB(x1, y1, x2, y2);
			// Scaling blends the edge pixels outside the rectangle; keep them off the picture.
			g.SetClip(r);
			g.DrawImage(image, r);
			g.ResetClip();
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.DrawImage(back, 0, 0);
			if (foreLayer)
			{
				ImageAttributes transparent = new ImageAttributes();
				transparent.SetColorKey(b4p.transColor, b4p.transColor);
				e.Graphics.DrawImage(fore, new Rectangle(0, 0, fore.Width, fore.Height), 0, 0, fore.Width, fore.Height, GraphicsUnit.Pixel, transparent);
			}
			base.OnPaint(e);
		}

		/// <summary>
		/// The form showing stands for the program, as on the phone: closing it by hand closes the
		/// main form, and closing the main form ends the program.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (this != b4p.mainForm && !b4p.quitFlag && b4p.mainForm != null)
			{
				e.Cancel = true;
				b4p.mainForm.Close();
			}
			base.OnFormClosing(e);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			if (this == b4p.mainForm)
				b4p.CloseProgram();
		}
	}

	public class CEnhancedLabel : Label
	{
		public string name;

		public CEnhancedLabel(b4p b4p)
		{
		}
	}

	public class CEnhancedButton : Button, IEnhancedControl
	{
		private b4p b4p;
		public string name;

		public CEnhancedButton(b4p b4p)
		{
			this.b4p = b4p;
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}
	}

	public class CEnhancedTextBox : TextBox, IEnhancedControl
	{
		private b4p b4p;
		public string name;

		public CEnhancedTextBox(b4p b4p)
		{
			this.b4p = b4p;
		}

		public bool multiline
		{
			get { return Multiline; }
			set { Multiline = value; }
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}
	}

	/// <summary>
	/// A selection sub gets the index and the item's text. It is not called while selectionEvent
	/// is false, nor when nothing is selected.
	/// </summary>
	public class CEnhancedListBox : ListBox, IEnhancedControl
	{
		private b4p b4p;
		public string name;
		public bool selectionEvent = true;

		public CEnhancedListBox(b4p b4p)
		{
			this.b4p = b4p;
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			if (eventName != "selectionchanged")
				b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
			else
				SelectedIndexChanged += delegate
				{
					if (selectionEvent && SelectedIndex >= 0)
						b4p.CEnhancedObject.Run(subName, SelectedIndex.ToString(b4p.cul), GetItemText(SelectedItem));
				};
		}
	}

	/// <summary>
	/// The selection sub works as in CEnhancedListBox.
	/// </summary>
	public class CEnhancedCombo : ComboBox, IEnhancedControl
	{
		private b4p b4p;
		public string name;
		public bool selectionEvent = true;

		public CEnhancedCombo(b4p b4p)
		{
			this.b4p = b4p;
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			if (eventName != "selectionchanged")
				b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
			else
				SelectedIndexChanged += delegate
				{
					if (selectionEvent && SelectedIndex >= 0)
						b4p.CEnhancedObject.Run(subName, SelectedIndex.ToString(b4p.cul), GetItemText(SelectedItem));
				};
		}
	}

	public class CEnhancedMenu : MenuItem, IEnhancedControl
	{
		private b4p b4p;
		public string name;

		public CEnhancedMenu(b4p b4p)
		{
			this.b4p = b4p;
		}

		/// <summary>
		/// Puts the item on the menu of the form of that name, or under the menu item of that name.
		/// </summary>
		public void AddToObject(string parentName)
		{
			object parent = b4p.htControls[parentName];
			if (parent is Form)
			{
				Form form = (Form)parent;
				// The menu bar is not the form's: the form keeps the screen it had.
				Size screen = form.ClientSize;
				if (form.Menu == null)
					form.Menu = new MainMenu();
				form.Menu.MenuItems.Add(this);
				form.ClientSize = screen;
			}
			else
				((MenuItem)parent).MenuItems.Add(this);
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}
	}
}
