// Stand-in for the DataWindow .NET control: DataWindowChild, the rows behind a
// drop-down DataWindow column (a data column and a display column).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Sybase.DataWindow
{
	public class DataWindowChild
	{
		private readonly DataWindowControl owner;
		private readonly string dataColumn;
		private readonly string displayColumn;
		// Each row holds its data value (a number) and its display text.
		private readonly List<object[]> rows = new List<object[]>();
		private int currentRow;

		internal DataWindowChild(DataWindowControl owner, string dataColumn, string displayColumn)
		{
			this.owner = owner;
			this.dataColumn = dataColumn;
			this.displayColumn = displayColumn;
		}

		public int RowCount
		{
			get { return rows.Count; }
		}

		public int Reset()
		{
			rows.Clear();
			currentRow = 0;
			owner.ChildChanged();
			return 1;
		}

		public int InsertRow(int row)
		{
			if (row < 0)
			{
				return -1;
			}
			int index = row == 0 ? rows.Count : Math.Min(row - 1, rows.Count);
			rows.Insert(index, new object[] { 0.0, "" });
			if (currentRow == 0)
			{
				currentRow = 1;
			}
			owner.ChildChanged();
			return index + 1;
		}

		public int SetItemDouble(int row, string column, double value)
		{
			return Set(row, column, value);
		}

		public int SetItemString(int row, string column, string value)
		{
			return Set(row, column, value);
		}

		public int SetRow(int row)
		{
			if (row < 1 || row > rows.Count)
			{
				return -1;
			}
			currentRow = row;
			return 1;
		}

		private int Set(int row, string column, object value)
		{
			if (row < 1 || row > rows.Count)
			{
				return -1;
			}
			if (string.Equals(column, dataColumn, StringComparison.OrdinalIgnoreCase))
			{
				rows[row - 1][0] = Convert.ToDouble(value, CultureInfo.InvariantCulture);
			}
			else if (string.Equals(column, displayColumn, StringComparison.OrdinalIgnoreCase))
			{
				rows[row - 1][1] = Convert.ToString(value, CultureInfo.InvariantCulture);
			}
			else
			{
				throw new ArgumentException("Invalid column name: " + column);
			}
			owner.ChildChanged();
			return 1;
		}

		internal List<string> DisplayValues()
		{
			List<string> names = new List<string>();
			foreach (object[] r in rows)
			{
				if (!names.Contains((string)r[1]))
				{
					names.Add((string)r[1]);
				}
			}
			return names;
		}

		// The display text of a data value. A value the list does not hold shows the first
		// entry, as the program expects for fuel rows whose station was deleted.
		internal string DisplayOf(object data)
		{
			foreach (object[] r in rows)
			{
				if (data is double && (double)r[0] == (double)data)
				{
					return (string)r[1];
				}
			}
			return rows.Count > 0 ? (string)rows[0][1] : "";
		}

		internal object DataOf(string display)
		{
			foreach (object[] r in rows)
			{
				if ((string)r[1] == display)
				{
					return r[0];
				}
			}
			return null;
		}

		internal object FirstData()
		{
			return rows.Count > 0 ? rows[0][0] : (object)0.0;
		}
	}
}
