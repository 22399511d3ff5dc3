// Stand-in for the DataWindow .NET control: DataWindowControl's object, rows and
// buffers, items, sort, find and Modify. The grid that shows the rows is in
// DataWindowControl.Grid.cs, printing in DataWindowControl.Print.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Sybase.DataWindow
{
	public partial class DataWindowControl : UserControl
	{
		// A row keeps its current values, the values it had when it was inserted (the "original"
		// ones: no row here is retrieved, so later writes change only the current value) and its
		// SelectRow highlight.
		private class Row
		{
			public object[] Values;
			public object[] Original;
			public bool Selected;
		}

		private string libraryList = "";
		private string dataWindowObject = "";
		private DwObject obj;
		private readonly List<Row> primary = new List<Row>();
		private readonly List<Row> deleted = new List<Row>();
		private readonly Dictionary<string, DataWindowChild> children = new Dictionary<string, DataWindowChild>(StringComparer.OrdinalIgnoreCase);
		private readonly List<int> sortColumns = new List<int>();
		private readonly List<bool> sortDescending = new List<bool>();
		private int currentRow;
		private int currentCol = -1;

		public event ItemChangedEventHandler ItemChanged;
		public event ItemFocusChangedEventHandler ItemFocusChanged;
		public event RowFocusChangingEventHandler RowFocusChanging;
		public event DataWindowKeyDownEventHandler DataWindowKeyDown;

		public DataWindowControl()
		{
			InitializeGrid();
		}

		// Setting either property (re)loads the object once both are known; a missing file or
		// object leaves the control empty.
		public string LibraryList
		{
			get { return libraryList; }
			set
			{
				libraryList = value ?? "";
				LoadObject();
			}
		}

		public string DataWindowObject
		{
			get { return dataWindowObject; }
			set
			{
				dataWindowObject = value ?? "";
				LoadObject();
			}
		}

		public int RowCount
		{
			get { return primary.Count; }
		}

		public int CurrentRow
		{
			get { return currentRow; }
		}

		public int DeletedCount
		{
			get { return deleted.Count; }
		}

		private void LoadObject()
		{
			obj = DwObject.Load(libraryList, dataWindowObject);
			primary.Clear();
			deleted.Clear();
			children.Clear();
			sortColumns.Clear();
			sortDescending.Clear();
			currentRow = 0;
			currentCol = -1;
			if (obj != null)
			{
				foreach (DwColumn c in obj.Columns)
				{
					if (c.DddwData != null)
					{
						children[c.Name] = new DataWindowChild(this, c.DddwData, c.DddwDisplay);
					}
					if (currentCol < 0 && !c.Hidden)
					{
						currentCol = obj.Columns.IndexOf(c);
					}
				}
			}
			Padding = new Padding(0, obj == null ? 0 : obj.Top, 0, 0);
			BuildGridColumns();
		}

		private int Col(string column)
		{
			int c = obj == null ? -1 : obj.FindColumn(column);
			if (c < 0)
			{
				throw new ArgumentException("Invalid column name: " + column);
			}
			return c;
		}

		private Row PrimaryRow(int row)
		{
			return row >= 1 && row <= primary.Count ? primary[row - 1] : null;
		}

		// Inserts before the given row; 0 (or a row past the end) appends.
		public int InsertRow(int row)
		{
			if (obj == null || row < 0)
			{
				return -1;
			}
			AcceptText();
			Row r = new Row();
			r.Values = new object[obj.Columns.Count];
			// Every column gets a value. A number without Initial starts at 0, text starts at
			// Initial, else the first of its Values, else "", and a drop-down column gets what its
			// child's FirstData gives. In the DataWindow, a column with no initial value starts
			// null.
			for (int c = 0; c < obj.Columns.Count; c++)
			{
				DwColumn col = obj.Columns[c];
				if (col.DddwData != null)
				{
					r.Values[c] = children[col.Name].FirstData();
				}
				else if (col.IsNumber)
				{
					r.Values[c] = col.Initial == null ? 0.0 : double.Parse(col.Initial, CultureInfo.InvariantCulture);
				}
				else
				{
					r.Values[c] = col.Initial ?? (col.Values != null ? col.Values[0] : "");
				}
			}
			r.Original = (object[])r.Values.Clone();
			int index = row == 0 ? primary.Count : Math.Min(row - 1, primary.Count);
			primary.Insert(index, r);
			if (currentRow == 0)
			{
				currentRow = 1;
			}
			else if (index < currentRow)
			{
				currentRow++;
			}
			RefreshGrid();
			return index + 1;
		}

		public int DeleteRow(int row)
		{
			if (row == 0)
			{
				row = currentRow;
			}
			return RowsMove(row, row, DataBuffer.Primary, this, deleted.Count + 1, DataBuffer.Delete);
		}

		public int RowsMove(int startRow, int endRow, DataBuffer moveBuffer, DataWindowControl targetDw, int beforeRow, DataBuffer targetBuffer)
		{
			List<Row> from = moveBuffer == DataBuffer.Delete ? deleted : primary;
			if (targetDw == null || startRow < 1 || endRow > from.Count || startRow > endRow)
			{
				return -1;
			}
			AcceptText();
			List<Row> moved = from.GetRange(startRow - 1, endRow - startRow + 1);
			from.RemoveRange(startRow - 1, moved.Count);
			int oldRow = currentRow;
			bool lostCurrent = false;
			if (from == primary)
			{
				if (currentRow > endRow)
				{
					currentRow -= moved.Count;
				}
				else if (currentRow >= startRow)
				{
					currentRow = Math.Min(startRow, primary.Count);
					lostCurrent = true;
				}
				RefreshGrid();
			}
			List<Row> to = targetBuffer == DataBuffer.Delete ? targetDw.deleted : targetDw.primary;
			int index = Math.Min(Math.Max(beforeRow, 1) - 1, to.Count);
			to.InsertRange(index, moved);
			if (to == targetDw.primary)
			{
				if (targetDw.currentRow == 0)
				{
					targetDw.currentRow = 1;
				}
				else if (index < targetDw.currentRow)
				{
					targetDw.currentRow += moved.Count;
				}
				targetDw.RefreshGrid();
			}
			if (lostCurrent && currentRow > 0 && RowFocusChanging != null)
			{
				RowFocusChanging(this, new RowFocusChangingEventArgs(oldRow, currentRow));
			}
			return 1;
		}

		public int Reset()
		{
			primary.Clear();
			deleted.Clear();
			currentRow = 0;
			RefreshGrid();
			return 1;
		}

		public string GetItemString(int row, string column)
		{
			int c = Col(column);
			Row r = PrimaryRow(row);
			if (r == null || r.Values[c] == null)
			{
				return null;
			}
			return Convert.ToString(r.Values[c], CultureInfo.InvariantCulture);
		}

		public double GetItemDouble(int row, string column)
		{
			return GetItemDouble(row, column, DataBuffer.Primary, false);
		}

		public double GetItemDouble(int row, string column, DataBuffer buffer, bool originalValue)
		{
			int c = Col(column);
			List<Row> list = buffer == DataBuffer.Delete ? deleted : primary;
			if (row < 1 || row > list.Count)
			{
				return 0;
			}
			object v = originalValue ? list[row - 1].Original[c] : list[row - 1].Values[c];
			return v == null ? 0 : Convert.ToDouble(v, CultureInfo.InvariantCulture);
		}

		public bool IsItemNull(int row, string column)
		{
			int c = Col(column);
			Row r = PrimaryRow(row);
			return r == null || r.Values[c] == null;
		}

		public int SetItemString(int row, string column, string value)
		{
			int c = Col(column);
			double d = 0;
			if (obj.Columns[c].IsNumber && value != null && !double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
			{
				return -1;
			}
			return SetItem(row, c, value == null ? null : obj.Columns[c].IsNumber ? (object)d : value);
		}

		public int SetItemDouble(int row, string column, double value)
		{
			int c = Col(column);
			return SetItem(row, c, obj.Columns[c].IsNumber ? (object)value : value.ToString(CultureInfo.InvariantCulture));
		}

		private int SetItem(int row, int c, object value)
		{
			Row r = PrimaryRow(row);
			if (r == null)
			{
				return -1;
			}
			r.Values[c] = value;
			InvalidateCell(row, c);
			return 1;
		}

		public int SetRow(int row)
		{
			if (row < 1 || row > primary.Count)
			{
				return -1;
			}
			AcceptText();
			MoveTo(row, currentCol);
			return 1;
		}

		public int SetColumn(string column)
		{
			int c = obj == null ? -1 : obj.FindColumn(column);
			if (c < 0 || obj.Columns[c].Hidden)
			{
				return -1;
			}
			if (currentRow == 0)
			{
				currentCol = c;
			}
			else
			{
				AcceptText();
				MoveTo(currentRow, c);
			}
			return 1;
		}

		public int ScrollToRow(int row)
		{
			if (SetRow(row) < 0)
			{
				return -1;
			}
			ScrollGrid(row);
			return 1;
		}

		public int SelectRow(int row, bool select)
		{
			if (row < 0 || row > primary.Count)
			{
				return -1;
			}
			for (int i = 1; i <= primary.Count; i++)
			{
				if (row == 0 || row == i)
				{
					primary[i - 1].Selected = select;
					InvalidateRow(i);
				}
			}
			return 1;
		}

		// "col a|d, col2 a|d": the keys of the next Sort.
		public int SetSort(string format)
		{
			sortColumns.Clear();
			sortDescending.Clear();
			foreach (string key in format.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] words = key.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				int c = obj == null || words.Length == 0 ? -1 : obj.FindColumn(words[0]);
				if (c < 0)
				{
					return -1;
				}
				sortColumns.Add(c);
				sortDescending.Add(words.Length > 1 && words[1].ToLowerInvariant() == "d");
			}
			return 1;
		}

		// A stable sort: rows with equal keys keep their order. The current row stays on its row.
		public int Sort()
		{
			AcceptText();
			Row current = PrimaryRow(currentRow);
			Dictionary<Row, int> before = new Dictionary<Row, int>();
			foreach (Row r in primary)
			{
				before[r] = before.Count;
			}
			primary.Sort(delegate(Row a, Row b)
			{
				for (int k = 0; k < sortColumns.Count; k++)
				{
					int r = CompareValues(a.Values[sortColumns[k]], b.Values[sortColumns[k]]);
					if (r != 0)
					{
						return sortDescending[k] ? -r : r;
					}
				}
				return before[a].CompareTo(before[b]);
			});
			if (current != null)
			{
				currentRow = primary.IndexOf(current) + 1;
			}
			RefreshGrid();
			return 1;
		}

		private static int CompareValues(object a, object b)
		{
			if (a == null || b == null)
			{
				return (a == null ? 0 : 1) - (b == null ? 0 : 1);
			}
			if (a is double && b is double)
			{
				return ((double)a).CompareTo((double)b);
			}
			return string.CompareOrdinal(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
		}

		private static readonly Regex FindTerm = new Regex(@"^(?:isnull\(\s*(?<isnull>\w+)\s*\)|(?<trim>trim\()?\s*(?<col>\w+)\s*\)?\s*=\s*(?:'(?<text>[^']*)'|(?<num>-?[0-9.]+)))$", RegexOptions.IgnoreCase);

		// The first row in start..end (end may lie past RowCount) that matches the expression:
		// "col = 0", "col = 'text'", "trim(col) = ''", "isnull(col)", joined by " or ".
		public int FindRow(string expression, int start, int end)
		{
			// Any expression outside these forms gives -1, where the DataWindow evaluates any
			// DataWindow expression. A start above end finds nothing here and gives 0, while the
			// DataWindow then searches backward.
			List<Match> terms = new List<Match>();
			foreach (string term in Regex.Split(expression.Trim(), @"\s+or\s+", RegexOptions.IgnoreCase))
			{
				Match m = FindTerm.Match(term.Trim());
				if (!m.Success || obj == null || obj.FindColumn(m.Groups["isnull"].Success ? m.Groups["isnull"].Value : m.Groups["col"].Value) < 0)
				{
					return -1;
				}
				terms.Add(m);
			}
			for (int row = Math.Max(start, 1); row <= Math.Min(end, primary.Count); row++)
			{
				foreach (Match m in terms)
				{
					if (Matches(primary[row - 1], m))
					{
						return row;
					}
				}
			}
			return 0;
		}

		private bool Matches(Row r, Match m)
		{
			if (m.Groups["isnull"].Success)
			{
				return r.Values[obj.FindColumn(m.Groups["isnull"].Value)] == null;
			}
			object v = r.Values[obj.FindColumn(m.Groups["col"].Value)];
			if (v == null)
			{
				return false;
			}
			if (m.Groups["num"].Success)
			{
				return v is double && (double)v == double.Parse(m.Groups["num"].Value, CultureInfo.InvariantCulture);
			}
			string s = Convert.ToString(v, CultureInfo.InvariantCulture);
			return (m.Groups["trim"].Success ? s.Trim() : s) == m.Groups["text"].Value;
		}

		private static readonly Regex ModifyPattern = new Regex(@"^\s*(\w+)\.(\w+)(?:\.(\w+))?\s*=\s*'(.*)'\s*$");

		// "col.protect = '1'|'0'", "t_x.text = '...'", "datawindow.summary|footer.height = 'N'".
		// Gives "" when it worked, else the reason.
		public string Modify(string modString)
		{
			// Only these three forms are known. Every other property that the DataWindow's Modify
			// can set comes back here as an error text, with nothing changed.
			Match m = ModifyPattern.Match(modString);
			if (!m.Success)
			{
				return "Syntax error: " + modString;
			}
			if (obj == null)
			{
				return "No DataWindow object";
			}
			string name = m.Groups[1].Value;
			string property = m.Groups[2].Value.ToLowerInvariant();
			string value = m.Groups[4].Value;
			if (name.ToLowerInvariant() == "datawindow")
			{
				int height;
				if (!obj.Bands.ContainsKey(property) || m.Groups[3].Value.ToLowerInvariant() != "height")
				{
					return "Unknown property: " + property + "." + m.Groups[3].Value;
				}
				if (!int.TryParse(value, out height))
				{
					return "Bad height: " + value;
				}
				obj.Bands[property].Height = height;
				return "";
			}
			if (m.Groups[3].Success)
			{
				return "Unknown property: " + name + "." + property + "." + m.Groups[3].Value;
			}
			int c = obj.FindColumn(name);
			if (c >= 0 && property == "protect")
			{
				obj.Columns[c].Protect = value.Trim() == "1";
				return "";
			}
			if (c < 0 && obj.Texts.ContainsKey(name) && property == "text")
			{
				obj.Texts[name] = value;
				return "";
			}
			return "Unknown object or property: " + name + "." + property;
		}

		public DataWindowChild GetChild(string column)
		{
			DataWindowChild child;
			return children.TryGetValue(column, out child) ? child : null;
		}

		// The text a cell shows: the mask applied, a number in its format, a drop-down's display.
		private string DisplayText(Row r, int c)
		{
			DwColumn col = obj.Columns[c];
			object v = r.Values[c];
			if (v == null)
			{
				return "";
			}
			if (col.DddwData != null)
			{
				return children[col.Name].DisplayOf(v);
			}
			if (v is double)
			{
				return ((double)v).ToString(col.Format ?? "0.##########", CultureInfo.InvariantCulture);
			}
			string s = (string)v;
			if (col.Mask == null || s.Length == 0)
			{
				return s;
			}
			string shown = "";
			int next = 0;
			foreach (char m in col.Mask)
			{
				if (next >= s.Length)
				{
					break;
				}
				shown += m == '#' ? s[next++] : m;
			}
			return shown + s.Substring(next);
		}

		// The value a user's text gives, or null when the text does not fit the column.
		private object ParseInput(int c, string text)
		{
			DwColumn col = obj.Columns[c];
			double d;
			if (col.DddwData != null)
			{
				return children[col.Name].DataOf(text);
			}
			if (col.IsNumber)
			{
				if (text.Trim() == "")
				{
					return 0.0;
				}
				return double.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? (object)d : null;
			}
			if (col.Mask == null)
			{
				return text;
			}
			string kept = "";
			foreach (char ch in text)
			{
				if (ch == '#' || col.Mask.IndexOf(ch) < 0)
				{
					kept += ch;
				}
			}
			return kept;
		}
	}
}
