// Stand-in for the DataWindow .NET control: the editable grid (a DataGridView in
// virtual mode) that shows the rows, and the events a user's input raises.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sybase.DataWindow
{
	public partial class DataWindowControl
	{
		// The grid tells which of its current-cell moves come from a mouse press.
		private class Grid : DataGridView
		{
			public DataWindowControl Owner;

			protected override void OnMouseDown(MouseEventArgs e)
			{
				Owner.userInput = true;
				base.OnMouseDown(e);
				Owner.userInput = false;
			}
		}

		private Grid grid;
		// True while the grid handles a user's mouse press or key.
		private bool userInput;
		// True while the control itself moves the grid, so only a user's moves raise events.
		private bool syncing;
		// True while ItemChanged runs, so that its handler's AcceptText does not re-enter the grid.
		private bool pushing;
		// True once the user typed in the cell being edited: Mono's grid also writes back cells
		// that no one changed.
		private bool typed;
		private bool redraw = true;
		private DataWindowScrollBars scrollBars = DataWindowScrollBars.Both;
		private DataWindowBorderStyle borderStyle = DataWindowBorderStyle.Fixed3D;

		public DataWindowScrollBars ScrollBars
		{
			get { return scrollBars; }
			set
			{
				scrollBars = value;
				grid.ScrollBars = (System.Windows.Forms.ScrollBars)(int)value;
			}
		}

		public new DataWindowBorderStyle BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				grid.BorderStyle = value == DataWindowBorderStyle.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
			}
		}

		private void InitializeGrid()
		{
			grid = new Grid();
			grid.Owner = this;
			grid.Dock = DockStyle.Fill;
			grid.VirtualMode = true;
			grid.RowHeadersVisible = false;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToResizeRows = false;
			grid.MultiSelect = false;
			grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
			grid.EditMode = DataGridViewEditMode.EditOnEnter;
			grid.BackgroundColor = Color.White;
			grid.DefaultCellStyle.SelectionBackColor = Color.FromArgb(210, 225, 250);
			grid.DefaultCellStyle.SelectionForeColor = Color.Black;
			grid.CellValueNeeded += GridCellValueNeeded;
			grid.CellValuePushed += GridCellValuePushed;
			grid.CellFormatting += GridCellFormatting;
			grid.CurrentCellChanged += GridCurrentCellChanged;
			grid.CellBeginEdit += delegate(object sender, DataGridViewCellCancelEventArgs e)
			{
				e.Cancel = obj.Columns[e.ColumnIndex].Protect;
				typed = false;
			};
			grid.EditingControlShowing += delegate(object sender, DataGridViewEditingControlShowingEventArgs e)
			{
				// The grid reuses its editor: it gets the handlers once.
				if (e.Control.Tag == null)
				{
					e.Control.Tag = this;
					e.Control.KeyPress += delegate(object s, KeyPressEventArgs k)
					{
						typed = true;
					};
					e.Control.KeyDown += delegate(object s, KeyEventArgs k)
					{
						typed |= k.KeyCode == Keys.Delete;
					};
				}
			};
			grid.CellClick += delegate(object sender, DataGridViewCellEventArgs e)
			{
				if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
				{
					BeginInvoke(new MethodInvoker(delegate { ShowList(e.RowIndex + 1, e.ColumnIndex); }));
				}
			};
			grid.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e)
			{
				e.ThrowException = false;
			};
			grid.MouseMove += delegate(object sender, MouseEventArgs e)
			{
				OnMouseMove(new MouseEventArgs(e.Button, e.Clicks, e.X + grid.Left, e.Y + grid.Top, e.Delta));
			};
			grid.Click += delegate(object sender, EventArgs e)
			{
				OnClick(e);
			};
			grid.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				OnKeyDown(e);
			};
			Controls.Add(grid);
			// Mono's grid makes its first cell current when it first meets a binding context (a
			// drop-down cell asks for one): it gets its own at once, before any row.
			grid.BindingContext = new BindingContext();
		}

		// Drop-down columns are read-only cells (with the arrow): a click or F4 opens the list.
		private void BuildGridColumns()
		{
			syncing = true;
			grid.Rows.Clear();
			grid.Columns.Clear();
			if (obj != null)
			{
				foreach (DwColumn c in obj.Columns)
				{
					DataGridViewColumn gc;
					if (c.Values != null || c.DddwData != null)
					{
						DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn();
						combo.ReadOnly = true;
						if (c.Values != null)
						{
							combo.Items.AddRange(c.Values);
						}
						gc = combo;
					}
					else
					{
						gc = new DataGridViewTextBoxColumn();
						if (c.IsNumber)
						{
							gc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
						}
					}
					gc.Name = c.Name;
					gc.HeaderText = c.Heading;
					gc.Width = c.Width;
					gc.Visible = !c.Hidden;
					gc.SortMode = DataGridViewColumnSortMode.NotSortable;
					gc.ValueType = typeof(string);
					grid.Columns.Add(gc);
				}
			}
			syncing = false;
		}

		// The child of a drop-down column changed: its display names become the list.
		internal void ChildChanged()
		{
			foreach (DataGridViewColumn gc in grid.Columns)
			{
				DataWindowChild child = GetChild(gc.Name);
				if (child != null)
				{
					DataGridViewComboBoxColumn combo = (DataGridViewComboBoxColumn)gc;
					combo.Items.Clear();
					combo.Items.AddRange(child.DisplayValues().ToArray());
				}
			}
			if (redraw)
			{
				grid.Invalidate();
			}
		}

		// Opens the list of a drop-down cell when it is the current one and not protected.
		private void ShowList(int row, int col)
		{
			DataGridViewComboBoxColumn combo = grid.Columns[col] as DataGridViewComboBoxColumn;
			if (combo == null || row != currentRow || col != currentCol || obj.Columns[col].Protect)
			{
				return;
			}
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.ShowImageMargin = false;
			menu.Font = grid.Font;
			foreach (object item in combo.Items)
			{
				string text = (string)item;
				menu.Items.Add(text).Click += delegate(object sender, EventArgs e)
				{
					UserEdit(row, col, text);
				};
			}
			Rectangle cell = grid.GetCellDisplayRectangle(col, row - 1, false);
			menu.Show(grid, new Point(cell.Left, cell.Bottom));
		}

		public void SetRedrawOff()
		{
			redraw = false;
		}

		public void SetRedrawOn()
		{
			redraw = true;
			RefreshGrid();
		}

		// Makes the grid hold as many rows as the Primary buffer and puts its current cell on
		// the control's current row and column.
		private void RefreshGrid()
		{
			if (!redraw)
			{
				return;
			}
			syncing = true;
			if (primary.Count == 0)
			{
				grid.Rows.Clear();
			}
			else if (grid.RowCount != primary.Count)
			{
				grid.RowCount = primary.Count;
			}
			syncing = false;
			grid.Invalidate();
			RefreshEditor();
			SyncGrid();
		}

		private void SyncGrid()
		{
			if (!redraw || currentRow < 1 || currentCol < 0 || currentRow > grid.RowCount)
			{
				return;
			}
			DataGridViewCell cell = grid[currentCol, currentRow - 1];
			if (grid.CurrentCell != cell)
			{
				syncing = true;
				grid.CurrentCell = cell;
				syncing = false;
			}
		}

		private void ScrollGrid(int row)
		{
			if (redraw && row <= grid.RowCount)
			{
				grid.FirstDisplayedScrollingRowIndex = row - 1;
			}
		}

		private void InvalidateCell(int row, int c)
		{
			if (redraw && row <= grid.RowCount)
			{
				grid.InvalidateCell(c, row - 1);
				if (grid.CurrentCell == grid[c, row - 1])
				{
					RefreshEditor();
				}
			}
		}

		private void InvalidateRow(int row)
		{
			if (redraw && row <= grid.RowCount)
			{
				grid.InvalidateRow(row - 1);
			}
		}

		// The cell being edited shows its value anew (the program changed it or the rows moved).
		private void RefreshEditor()
		{
			if (grid.IsCurrentCellInEditMode)
			{
				grid.RefreshEdit();
				typed = false;
			}
		}

		// Makes (row, column) current: RowFocusChanging first when the row changes, then
		// ItemFocusChanged when the row or the column changed.
		private void MoveTo(int row, int col)
		{
			bool moved = row != currentRow || col != currentCol;
			if (row != currentRow)
			{
				int oldRow = currentRow;
				currentRow = row;
				if (RowFocusChanging != null)
				{
					RowFocusChanging(this, new RowFocusChangingEventArgs(oldRow, row));
				}
			}
			currentCol = col;
			SyncGrid();
			if (moved && ItemFocusChanged != null)
			{
				ItemFocusChanged(this, new ItemFocusChangedEventArgs(row, obj.Columns[col].Name));
			}
		}

		// A user moved the grid's current cell (mouse or keys): the events run once the grid is
		// done with the input, so their handlers may open dialogs and move the focus themselves.
		// A move the grid makes on its own is undone.
		private void GridCurrentCellChanged(object sender, EventArgs e)
		{
			if (!syncing && grid.CurrentCell != null && IsHandleCreated)
			{
				BeginInvoke(userInput ? new MethodInvoker(FromGrid) : new MethodInvoker(SyncGrid));
			}
		}

		private void FromGrid()
		{
			if (obj == null || grid.CurrentCell == null || grid.CurrentCell.RowIndex >= primary.Count)
			{
				return;
			}
			int row = grid.CurrentCell.RowIndex + 1;
			int col = grid.CurrentCell.ColumnIndex;
			// A protected column takes no focus: the row may change, the column stays.
			if (obj.Columns[col].Protect)
			{
				col = currentCol;
			}
			if (row == currentRow && col == currentCol)
			{
				SyncGrid();
			}
			else
			{
				MoveTo(row, col);
			}
		}

		// Commits the cell being edited: its value goes into the row and ItemChanged is raised.
		public int AcceptText()
		{
			if (!pushing && grid.IsCurrentCellInEditMode)
			{
				grid.EndEdit();
			}
			return 1;
		}

		private void GridCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			if (obj != null && e.RowIndex < primary.Count)
			{
				e.Value = DisplayText(primary[e.RowIndex], e.ColumnIndex);
			}
		}

		private void GridCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			if (typed)
			{
				typed = false;
				UserEdit(e.RowIndex + 1, e.ColumnIndex, Convert.ToString(e.Value));
			}
		}

		// A user's text for a cell: when it fits the column and changes the value, the row takes
		// it and ItemChanged is raised.
		private void UserEdit(int row, int c, string text)
		{
			if (row > primary.Count)
			{
				return;
			}
			Row r = primary[row - 1];
			object value = text == DisplayText(r, c) ? null : ParseInput(c, text);
			if (value != null && !value.Equals(r.Values[c]))
			{
				r.Values[c] = value;
				if (ItemChanged != null)
				{
					pushing = true;
					try
					{
						ItemChanged(this, new ItemChangedEventArgs(row, obj.Columns[c].Name));
					}
					finally
					{
						pushing = false;
					}
				}
			}
			grid.InvalidateCell(c, row - 1);
		}

		private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex >= 0 && e.RowIndex < primary.Count && primary[e.RowIndex].Selected)
			{
				e.CellStyle.BackColor = SystemColors.Highlight;
				e.CellStyle.ForeColor = SystemColors.HighlightText;
				e.CellStyle.SelectionBackColor = SystemColors.Highlight;
				e.CellStyle.SelectionForeColor = SystemColors.HighlightText;
			}
		}

		// Every key raises DataWindowKeyDown first. Tab and Shift+Tab move to the next column
		// that is neither hidden nor protected, across rows; F4 opens a drop-down's list.
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (msg.Msg != 0x100 && msg.Msg != 0x104)
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			// The grid handles the key after this: its moves count as the user's until then.
			userInput = true;
			BeginInvoke(new MethodInvoker(delegate { userInput = false; }));
			if (DataWindowKeyDown != null)
			{
				DataWindowKeyDown(this, new KeyEventArgs(keyData));
			}
			if (keyData == Keys.F4 && currentRow > 0)
			{
				ShowList(currentRow, currentCol);
				return true;
			}
			if ((keyData & ~Keys.Shift) != Keys.Tab || obj == null || currentRow == 0)
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			int row = currentRow;
			int col = currentCol;
			int step = (keyData & Keys.Shift) != 0 ? -1 : 1;
			for (int tries = 0; tries < 2 * obj.Columns.Count; tries++)
			{
				col += step;
				if (col < 0 || col >= obj.Columns.Count)
				{
					row += step;
					if (row < 1 || row > primary.Count)
					{
						break;
					}
					col = step > 0 ? 0 : obj.Columns.Count - 1;
				}
				if (!obj.Columns[col].Hidden && !obj.Columns[col].Protect)
				{
					AcceptText();
					MoveTo(row, col);
					break;
				}
			}
			return true;
		}
	}
}
