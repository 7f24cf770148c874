// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the phone's soft keyboard. This machine has
// none: Enabled only says whether the keyboard is up.
namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel
	{
		private bool enabled;

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}
	}
}
