// Stand-in for the phone's registry library that the CHome Editor (b4p.cs) is compiled against.
// It keeps the device registry itself in registry.xml beside the program, because Mono's registry
// lowercases key names and b4p.cs matches them case-sensitively. Names are looked up ignoring case
// and keep the case they were made with; subkeys are listed alphabetically.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Registry
{
	public class Registry
	{
		private static string[] roots = {"HKEY_CLASSES_ROOT", "HKEY_CURRENT_USER", "HKEY_LOCAL_MACHINE", "HKEY_USERS"};
		private string file = Path.Combine(Path.GetDirectoryName(typeof(Registry).Assembly.Location), "registry.xml");
		private XmlDocument doc = new XmlDocument();
		private XmlElement root;

		public Registry()
		{
			doc.Load(file);
		}

		/// <summary>
		/// 2147483650 (0x80000002) is HKEY_LOCAL_MACHINE.
		/// </summary>
		public void RootKey(long key)
		{
			root = Find(doc.DocumentElement, "key", roots[key - 0x80000000]);
		}

		public string[] GetSubKeyNames(string path)
		{
			List<string> names = Names(Key(path, false), "key");
			names.Sort(StringComparer.OrdinalIgnoreCase);
			return names.ToArray();
		}

		public string[] GetValueNames(string path)
		{
			return Names(Key(path, false), "value").ToArray();
		}

		/// <summary>
		/// A string, or an int for a DWord; null for a missing value.
		/// </summary>
		public object GetValue(string path, string name)
		{
			XmlElement value = Find(Key(path, false), "value", name);
			if (value == null)
				return null;
			if (value.GetAttribute("type") == "REG_DWORD")
				return int.Parse(value.InnerText);
			return value.InnerText;
		}

		/// <summary>
		/// "REG_SZ" or "REG_DWORD".
		/// </summary>
		public string GetValueKind(string path, string name)
		{
			return Find(Key(path, false), "value", name).GetAttribute("type");
		}

		public void CreateSubKey(string parent, string name)
		{
			Key(parent + "\\" + name, true);
			doc.Save(file);
		}

		public void SetStringValue(string path, string name, string value)
		{
			SetValue(path, name, "REG_SZ", value);
		}

		public void SetDWordValue(string path, string name, int value)
		{
			SetValue(path, name, "REG_DWORD", value.ToString());
		}

		public void DeleteSubKeyTree(string parent, string name)
		{
			XmlElement key = Key(parent, false);
			XmlElement subKey = Find(key, "key", name);
			if (subKey == null)
				throw new ArgumentException("The registry key " + parent + "\\" + name + " does not exist.");
			key.RemoveChild(subKey);
			doc.Save(file);
		}

		private void SetValue(string path, string name, string type, string text)
		{
			XmlElement key = Key(path, false);
			XmlElement value = Find(key, "value", name);
			if (value == null)
			{
				value = (XmlElement)key.AppendChild(doc.CreateElement("value"));
				value.SetAttribute("name", name);
			}
			value.SetAttribute("type", type);
			value.InnerText = text;
			doc.Save(file);
		}

		/// <summary>
		/// The key at the path under the root key; an empty part, such as a last one, is skipped.
		/// </summary>
		private XmlElement Key(string path, bool create)
		{
			XmlElement key = root;
			foreach (string part in path.Split(new char[] {'\\'}, StringSplitOptions.RemoveEmptyEntries))
			{
				XmlElement subKey = Find(key, "key", part);
				if (subKey == null && create)
				{
					subKey = (XmlElement)key.AppendChild(doc.CreateElement("key"));
					subKey.SetAttribute("name", part);
				}
				if (subKey == null)
					throw new ArgumentException("The registry key " + path + " does not exist.");
				key = subKey;
			}
			return key;
		}

		/// <summary>
		/// The subkey or value ("key" or "value") of that name, ignoring case, or null.
		/// </summary>
		private static XmlElement Find(XmlElement key, string kind, string name)
		{
			foreach (XmlNode child in key.ChildNodes)
			{
				if (child.Name == kind && string.Equals(((XmlElement)child).GetAttribute("name"), name, StringComparison.OrdinalIgnoreCase))
					return (XmlElement)child;
			}
			return null;
		}

		private static List<string> Names(XmlElement key, string kind)
		{
			List<string> names = new List<string>();
			foreach (XmlNode child in key.ChildNodes)
			{
				if (child.Name == kind)
					names.Add(((XmlElement)child).GetAttribute("name"));
			}
			return names;
		}
	}
}
