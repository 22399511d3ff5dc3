// Stand-in for the DataWindow .NET control: the enums, event arguments and delegates
// that SoldaNix names.
using System;
using System.Windows.Forms;

namespace Sybase.DataWindow
{
	/// <summary>
	/// The DataWindow's DataBuffer also has Filter, for rows that a filter hides. This stub has no
	/// such buffer.
	/// </summary>
	public enum DataBuffer
	{
		Primary,
		Delete
	}

	public enum DataWindowScrollBars
	{
		None,
		Horizontal,
		Vertical,
		Both
	}

	public enum DataWindowBorderStyle
	{
		NoBorder,
		Fixed3D
	}

	public class ItemChangedEventArgs : EventArgs
	{
		public ItemChangedEventArgs(int rowNumber, string columnName)
		{
			RowNumber = rowNumber;
			ColumnName = columnName;
		}

		public int RowNumber { get; private set; }
		public string ColumnName { get; private set; }
	}

	public class ItemFocusChangedEventArgs : EventArgs
	{
		public ItemFocusChangedEventArgs(int rowNumber, string columnName)
		{
			RowNumber = rowNumber;
			ColumnName = columnName;
		}

		public int RowNumber { get; private set; }
		public string ColumnName { get; private set; }
	}

	public class RowFocusChangingEventArgs : EventArgs
	{
		public RowFocusChangingEventArgs(int currentRowNumber, int newRowNumber)
		{
			CurrentRowNumber = currentRowNumber;
			NewRowNumber = newRowNumber;
		}

		public int CurrentRowNumber { get; private set; }
		public int NewRowNumber { get; private set; }
	}

	public delegate void ItemChangedEventHandler(object sender, ItemChangedEventArgs e);

	public delegate void ItemFocusChangedEventHandler(object sender, ItemFocusChangedEventArgs e);

	public delegate void RowFocusChangingEventHandler(object sender, RowFocusChangingEventArgs e);

	public delegate void DataWindowKeyDownEventHandler(object sender, KeyEventArgs e);
}
