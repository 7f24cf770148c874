// Stand-in for the Dbasic runtime library that the CHome Editor (b4p.cs) is compiled against,
// written from its callers: the helper functions of Other, and the stream classes.
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace Dbasic
{
	public class Other
	{
		private b4p b4p;

		public Other(b4p b4p)
		{
			this.b4p = b4p;
		}

		/// <summary>
		/// The name of a list made at run time, less the "_" that b4p.cs puts in front:
		/// ("checkfiles", "main") gives "_main_checkfiles".
		/// </summary>
		public static string FixRuntimeControlName(string name, string module)
		{
			return "_" + module + "_" + name;
		}

		/// <summary>
		/// A registry value as text; a missing value (null) is "".
		/// </summary>
		public string GetStringFromObject(object o)
		{
			return Convert.ToString(o, b4p.cul);
		}

		public string SubString(string s, int start, int length)
		{
			return s.Substring(start, length);
		}

		/// <summary>
		/// "true" when the text reads as a number, else "false".
		/// </summary>
		public string IsNumber(string s)
		{
			double number;
			return double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, b4p.cul, out number) ? "true" : "false";
		}

		/// <summary>
		/// Adds the folder's subfolders to the list of that name in htControls, and returns how many.
		/// </summary>
		public int DirSearch(string listName, string folder, string pattern)
		{
			return AddPaths(listName, Directory.GetDirectories(folder, pattern));
		}

		/// <summary>
		/// Adds the folder's files that match the pattern to the list of that name in htControls,
		/// and returns how many.
		/// </summary>
		public int FileSearch(string listName, string folder, string pattern)
		{
			return AddPaths(listName, Directory.GetFiles(folder, pattern));
		}

		/// <summary>
		/// Full paths, in order, with '\' separators as on the phone.
		/// </summary>
		private int AddPaths(string listName, string[] paths)
		{
			Array.Sort(paths, StringComparer.OrdinalIgnoreCase);
			foreach (string path in paths)
				((ArrayList)b4p.htControls[listName]).Add(path.Replace('/', '\\'));
			return paths.Length;
		}

		/// <summary>
		/// Reads the image through a stream, so that a phone path mapped by MONO_IOMAP is found.
		/// </summary>
		public Bitmap GetBitmapFromString(string path)
		{
			using (FileStream file = File.OpenRead(path))
			using (Bitmap image = new Bitmap(file))
				return new Bitmap(image);
		}

		public void Shell(string file, string args)
		{
			Process.Start(file, args);
		}
	}

	/// <summary>
	/// A stream that b4p.cs keeps by name in htStreams.
	/// </summary>
	public interface IStream
	{
		void Close();
	}

	public class CStreamReader : StreamReader, IStream
	{
		public CStreamReader(string path, Encoding encoding) : base(path, encoding)
		{
		}
	}

	public class CStreamWriter : StreamWriter, IStream
	{
		public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding)
		{
		}
	}

	/// <summary>
	/// b4p.cs only declares a field of this type.
	/// </summary>
	public class CCompareNumbers
	{
	}
}
