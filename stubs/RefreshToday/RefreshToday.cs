// Stand-in for RefreshToday.exe, the phone's program that makes the home screen reload its panels.
// There is no home screen here: it notes each reload in RefreshToday.log beside it.
using System;
using System.IO;

namespace RefreshToday
{
	static class RefreshToday
	{
		static void Main()
		{
			string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RefreshToday.log");
			File.AppendAllText(log, DateTime.Now.ToString("s") + " home screen reloaded" + Environment.NewLine);
		}
	}
}
