// Stand-in for the DataWindow .NET control: reads one DataWindow object from the
// library file (soldanix.pbl), which the stand-in keeps as plain text. See that file's head
// for the format.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Sybase.DataWindow
{
	internal class DwColumn
	{
		public string Name;
		public bool IsNumber;
		public string Heading;
		public int Width = 80;
		public string Initial;
		public bool Hidden;
		public bool Protect;
		public string[] Values;
		public string DddwData;
		public string DddwDisplay;
		public string Mask;
		public string Format;
	}

	internal class DwBand
	{
		public int Height;
		public string Label = "";
		public string[] Sum = new string[0];
	}

	internal class DwObject
	{
		public string Name;
		// Room left free above the grid, for the window's own controls drawn over the object.
		public int Top;
		public List<DwColumn> Columns = new List<DwColumn>();
		public List<string> TextNames = new List<string>();
		public Dictionary<string, string> Texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public Dictionary<string, DwBand> Bands = new Dictionary<string, DwBand>(StringComparer.OrdinalIgnoreCase);

		public int FindColumn(string name)
		{
			for (int i = 0; i < Columns.Count; i++)
			{
				if (string.Equals(Columns[i].Name, name, StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}
			return -1;
		}

		// Gives the named object of the library, or null when the file or the object is missing.
		// The program writes Windows paths ("...\\soldanix.pbl"): when the path is not found as
		// written, its backslashes are read as '/'.
		public static DwObject Load(string path, string name)
		{
			// The path is taken as one file. A list of several libraries joined by semicolons, as
			// the DataWindow's LibraryList allows, finds no file here and gives null.
			if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(name))
			{
				return null;
			}
			if (!File.Exists(path))
			{
				path = path.Replace('\\', '/');
				if (!File.Exists(path))
				{
					return null;
				}
			}
			DwObject obj = null;
			foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line[0] == '#')
				{
					continue;
				}
				string[] parts = line.Split(';');
				string[] head = parts[0].Trim().Split(new char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
				string what = head[0];
				string itemName = head.Length > 1 ? head[1].Trim() : "";
				if (what == "object")
				{
					if (obj != null)
					{
						break;
					}
					if (itemName == name)
					{
						obj = new DwObject();
						obj.Name = name;
						obj.Top = parts.Length > 1 && parts[1].Trim().StartsWith("top=") ? int.Parse(parts[1].Trim().Substring(4)) : 0;
					}
					continue;
				}
				if (obj == null)
				{
					continue;
				}
				Dictionary<string, string> attrs = new Dictionary<string, string>();
				for (int i = 1; i < parts.Length; i++)
				{
					string part = parts[i].Trim();
					int eq = part.IndexOf('=');
					if (eq < 0)
					{
						attrs[part] = "";
					}
					else
					{
						attrs[part.Substring(0, eq).Trim()] = part.Substring(eq + 1).Trim();
					}
				}
				if (what == "column")
				{
					obj.Columns.Add(ReadColumn(itemName, attrs));
				}
				else if (what == "text")
				{
					obj.TextNames.Add(itemName);
					obj.Texts[itemName] = attrs.ContainsKey("text") ? attrs["text"] : "";
				}
				else if (what == "band")
				{
					DwBand band = new DwBand();
					band.Height = attrs.ContainsKey("height") ? int.Parse(attrs["height"]) : 0;
					if (attrs.ContainsKey("label"))
					{
						band.Label = attrs["label"];
					}
					if (attrs.ContainsKey("sum"))
					{
						band.Sum = attrs["sum"].Split(',');
					}
					obj.Bands[itemName] = band;
				}
			}
			return obj;
		}

		private static DwColumn ReadColumn(string name, Dictionary<string, string> attrs)
		{
			DwColumn c = new DwColumn();
			string value;
			c.Name = name;
			c.IsNumber = attrs.ContainsKey("n");
			c.Hidden = attrs.ContainsKey("hidden");
			c.Heading = attrs.TryGetValue("heading", out value) ? value : name;
			if (attrs.TryGetValue("width", out value))
			{
				c.Width = int.Parse(value);
			}
			attrs.TryGetValue("initial", out c.Initial);
			attrs.TryGetValue("mask", out c.Mask);
			attrs.TryGetValue("format", out c.Format);
			if (attrs.TryGetValue("values", out value))
			{
				c.Values = value.Split(',');
			}
			if (attrs.TryGetValue("dddw", out value))
			{
				string[] pair = value.Split(',');
				c.DddwData = pair[0].Trim();
				c.DddwDisplay = pair[1].Trim();
			}
			return c;
		}
	}
}
