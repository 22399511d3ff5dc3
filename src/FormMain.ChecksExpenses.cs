namespace SoldaNix
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Text;
    using System.Windows.Forms;
    using Sybase.DataWindow;
    using ItemChangedEventArgs = Sybase.DataWindow.ItemChangedEventArgs;

	public partial class FormMain : Form
	{
		private void label2_Click(object sender, EventArgs e)
		{
		}
		
		private void labelCheckAdd_Click(object sender, EventArgs e)
		{
			// Raised so dw_check_RowFocusChanging and dw_check_ItemFocusChanged return early while
			// the new row is inserted and focused. It is lowered again at the end of the handler.
			ib_checkRetrieve		= true;
			
			// Clears the highlight of the row that had focus, so only the new row is shown
			// selected.
			if (dw_check.CurrentRow > 0) 
			{
				dw_check.SelectRow(dw_check.CurrentRow, false);
			}
			
			// InsertRow(0) appends after the last row and returns the new row's 1-based number.
			int ll_currentRow							= dw_check.InsertRow(0);
			
			// Marks the row as new so saveCheck issues an INSERT for it, and so the delete handler
			// knows it has no database record yet.
			dw_check.SetItemString(ll_currentRow, "row_status", "I");			
			dw_check.SelectRow(ll_currentRow, true);
			dw_check.SetRow(ll_currentRow);
			dw_check.ScrollToRow(ll_currentRow);
			
			ib_checkRetrieve		= false;
		}
		
		private void labelCheckDelete_Click(object sender, EventArgs e)
		{			
			// CurrentRow is below 1 when the grid has no focused row, so there is nothing to
			// delete.
			if (dw_check.CurrentRow < 1)
			{
				MessageBox.Show("점검 항목에 삭제할 자료가 없습니다.", "샘플 차계부", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			if (MessageBox.Show("정말로 삭제하시겠습니까 ?\r\n\r\n점검 정보와 점검 일지 기록이 모두 모두 지워집니다.", "샘플 차계부", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}

			if (dw_check.GetItemString(dw_check.CurrentRow, "row_status") != "I")
			{
				string ls_sql = "";
				
				if (oleDbConnection1.State == ConnectionState.Closed)
				{
					oleDbConnection1.Open();
				}

				// Removes the check item by its key c_no. The next statement removes its history
				// rows by the same key, and both run on the same open connection.
				ls_sql		  = " delete ";
				ls_sql		 += "		from checkTable ";
				ls_sql		 += " where ";
				ls_sql		 += "		c_no = @c_no";
		
				oleDbCommand1 = new OleDbCommand(ls_sql, this.oleDbConnection1);
				oleDbCommand1.Parameters.AddWithValue("@c_no", dw_check.GetItemDouble(dw_check.CurrentRow, "c_no"));
				oleDbCommand1.ExecuteNonQuery();			
				oleDbCommand1.Dispose();
				
				ls_sql		  = " delete ";
				ls_sql		 += "		from checkHistoryTable ";
				ls_sql		 += " where ";
				ls_sql		 += "		c_no = @c_no";
		
				oleDbCommand1 = new OleDbCommand(ls_sql, this.oleDbConnection1);
				oleDbCommand1.Parameters.AddWithValue("@c_no", dw_check.GetItemDouble(dw_check.CurrentRow, "c_no"));
				oleDbCommand1.ExecuteNonQuery();			
				oleDbCommand1.Dispose();
				
				oleDbConnection1.Close();
			}
			
			// The grid row is removed whether or not a database delete ran.
			dw_check.DeleteRow(dw_check.CurrentRow);
			
			MessageBox.Show("해당 점검 관련 정보가 삭제되었습니다.", "샘플 차계부", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		
		private void labelCheckSave_Click(object sender, EventArgs e)
		{
			this.saveCheck();
		}
		
		private void saveCheck()
		{
			string	ls_sql			= "";            
            int     ll_save_count	= 0;
            string	ls_carid		= "";
			
			// AcceptText moves the value still being edited into the grid buffer, so the checks
			// below see it.
			dw_check.AcceptText();
			
			// First pass over rows 1 to RowCount. The first row with a blank name or a zero cycle
			// amount shows a message and stops the whole save before anything is written.
			for (int i = 1; i < (dw_check.RowCount+1); i++)
			{
				if (dw_check.GetItemString(i, "c_name").Trim()== "")
				{
					MessageBox.Show("부품 이름을 입력하지않은 점검 항목이 있습니다.\r\n\r\n확인 후 저장해주십시오.", "샘플 차계부", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				else if (dw_check.GetItemDouble(i, "c_amount")== 0)
				{
					MessageBox.Show("주기를 입력하지않은 점검 항목이 있습니다.\r\n\r\n확인 후 저장해주십시오.", "샘플 차계부", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				
                // Every row whose status is not N counts as a change. For example, rows marked I,
                // U and N give a count of 2.
                if (dw_check.GetItemString(i, "row_status") != "N")
                {
                    ll_save_count++;
                }
			}
			
            // With no changed rows the save ends before the connection is opened.
            if (ll_save_count == 0)
            {
                MessageBox.Show("추가 또는 정정된 내용이 없습니다.", "샘플 차계부", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            
            if (oleDbConnection1.State == ConnectionState.Closed)
            {
		        oleDbConnection1.Open();
            }				
	

			// Looks up the numeric carid of the car named in comboBoxCar. New rows are linked to
			// that carid.
			ls_sql		 = " select ";
			ls_sql		+= "		carid ";
			ls_sql		+= " from ";
			ls_sql		+= "		carInformationTable ";
			ls_sql		+= "	where ";
			ls_sql		+= "		carName = @carName";
		
			oleDbCommand1 = new OleDbCommand(ls_sql, this.oleDbConnection1);		
			oleDbCommand1.Parameters.AddWithValue("@carName", comboBoxCar.SelectedItem.ToString().Trim());
			ls_carid      = oleDbCommand1.ExecuteScalar().ToString();
			oleDbCommand1.Dispose();

			for (int i = 1; i < (dw_check.RowCount+1); i++)
			{
			    if (dw_check.GetItemString(i, "row_status") == "I")
			    {
					ls_sql		 = " insert into checkTable ";
					ls_sql		+= "		(c_type, c_name, c_amount, c_each, carid) ";
					ls_sql		+= "	values ";
					ls_sql		+= "		(@c_type, @c_name, @c_amount, @c_each, @carid) ";
			
					oleDbCommand1 = new OleDbCommand(ls_sql, this.oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", dw_check.GetItemString(i, "c_type"));
					oleDbCommand1.Parameters.Add("@c_name", dw_check.GetItemString(i, "c_name"));
					oleDbCommand1.Parameters.Add("@c_amount", dw_check.GetItemDouble(i, "c_amount"));
					oleDbCommand1.Parameters.Add("@c_each", dw_check.GetItemString(i, "c_each"));
					// The carid was fetched as text and is converted back to an integer for the
					// column.
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(ls_carid));
					oleDbCommand1.ExecuteNonQuery();			
					oleDbCommand1.Dispose();
				}
				else if (dw_check.GetItemString(i, "row_status") == "U")
				{
					ls_sql		 = " update ";
					ls_sql		+= "		checkTable ";
					ls_sql		+= "	set ";
					ls_sql		+= "		c_type = @c_type, ";
					ls_sql		+= "		c_name = @c_name, ";
					ls_sql		+= "		c_amount = @c_amount, ";
					ls_sql		+= "		c_each = @c_each ";
					ls_sql		+= "	where ";
					ls_sql		+= "		c_no = @c_no ";
			
					// The parameters are added in the same order as their placeholders appear,
					// with c_no last, because OleDbCommand binds parameters by position.
					oleDbCommand1 = new OleDbCommand(ls_sql, this.oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", dw_check.GetItemString(i, "c_type"));
					oleDbCommand1.Parameters.Add("@c_name", dw_check.GetItemString(i, "c_name"));
					oleDbCommand1.Parameters.Add("@c_amount", dw_check.GetItemDouble(i, "c_amount"));
					oleDbCommand1.Parameters.Add("@c_each", dw_check.GetItemString(i, "c_each"));
					oleDbCommand1.Parameters.Add("@c_no", dw_check.GetItemDouble(i, "c_no"));
					oleDbCommand1.ExecuteNonQuery();			
					oleDbCommand1.Dispose();
				}
			}

			oleDbConnection1.Close();
			
			// Reloading replaces the grid with database rows, so newly inserted items pick up
			// their c_no and the derived columns are recomputed.
			this.readCheckList();
			
			MessageBox.Show("저장하였습니다.", "샘플 차계부", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		
		public void readCheckList()
		{
			string	ls_sql		= "";
			string  ls_carid	= "";
			int		li_count	= 0;
			int		li_current	= 0;
			string	ls_km		= "";
			double	ldec_km		= 0;
			
			// Raised for the whole reload so the focus handlers ignore the row changes caused by
			// Reset and InsertRow.
			ib_checkRetrieve	= true;

			if (oleDbConnection1.State == ConnectionState.Closed)
			{
		        oleDbConnection1.Open();
			}				
			
			ls_sql		 = " select ";
			ls_sql		+= "		carid ";
			ls_sql		+= " from ";
			ls_sql		+= "		carInformationTable ";
			ls_sql		+= "	where ";
			ls_sql		+= "		carName = @carName";
		
			oleDbCommand1 = new OleDbCommand(ls_sql, this.oleDbConnection1);		
			oleDbCommand1.Parameters.AddWithValue("@carName", comboBoxCar.SelectedItem.ToString().Trim());
			ls_carid      = oleDbCommand1.ExecuteScalar().ToString();
			oleDbCommand1.Dispose();
			
			// Counts odometer readings in oilTable for this car. The max query below runs only
			// when at least one reading exists.
			ls_sql		 = " select ";
			ls_sql		+= "		count(carkm) ";
			ls_sql		+= "	from ";
			ls_sql		+= "		oilTable ";
			ls_sql		+= " where ";
			ls_sql		+= "		carid = @carid";
		
			oleDbCommand1 = new OleDbCommand(ls_sql, this.oleDbConnection1);		
			oleDbCommand1.Parameters.AddWithValue("@carid", Convert.ToInt32(ls_carid));
			
			// A failure in reading or converting the count is treated as zero.
			try
			{
				li_count	  = Convert.ToInt32(oleDbCommand1.ExecuteScalar().ToString());
			}
			catch (Exception)
			{
				li_count	  = 0;
			}
				
			oleDbCommand1.Dispose();
			
			if (li_count > 0)
			{
				ls_sql		 = " select ";
				ls_sql		+= "		max(carkm) ";
				ls_sql		+= "	from ";
				ls_sql		+= "		oilTable ";
				ls_sql		+= " where ";
				ls_sql		+= "		carid = @carid";
		
				oleDbCommand1 = new OleDbCommand(ls_sql, this.oleDbConnection1);		
				oleDbCommand1.Parameters.AddWithValue("@carid", Convert.ToInt32(ls_carid));

				try
				{
					// li_count is reused to hold the highest carkm, which becomes the current
					// odometer reading. On failure it falls back to 0.
					li_count	  = Convert.ToInt32(oleDbCommand1.ExecuteScalar().ToString());
				}
				catch (Exception)
				{
					li_count	  = 0;
				}
		
				oleDbCommand1.Dispose();
			}
			
			// ii_km holds the current km for the remaining-km calculation below and is passed to
			// the history form.
			ii_km				= li_count;
			// Format "n" adds group separators and, in a culture with two decimal digits, two
			// decimals. For example, 12345 becomes "12,345.00", and dropping the last three
			// characters leaves "12,345".
			ls_km				= li_count.ToString("n");
			ls_km				= ls_km.Substring(0, ls_km.Length - 3);
			labelCheckRemainKM.Text   = "현재 : " + ls_km + " km";
			
			ls_sql			  = " select ";
			ls_sql			 += "		c_no, c_type, c_name, c_amount, c_each ";
			ls_sql			 += "	from ";
			ls_sql			 += "		checkTable ";
			ls_sql			 += "	where ";
			ls_sql			 += "		carid = @carid";
		
			oleDbCommand1 		 = new OleDbCommand(ls_sql, this.oleDbConnection1);
			oleDbCommand1.Parameters.AddWithValue("@carid", Convert.ToInt32(ls_carid));
			// Rows are appended in reader order; sortCheck orders them at the end.
			OleDbDataReader reader = oleDbCommand1.ExecuteReader();
			// Redraw stays off during the rebuild and the derived-column pass, and is switched
			// back on after sorting.
			dw_check.SetRedrawOff();
			dw_check.Reset();

			while (reader.Read())
			{
				li_current			 = dw_check.InsertRow(0);
				// GetInt32 and GetString expect each column to hold a non-null value of that type.
				// The integer values are stored through SetItemDouble.
				dw_check.SetItemDouble(li_current, "c_no", reader.GetInt32(0));
				dw_check.SetItemString(li_current, "c_type", reader.GetString(1));
				dw_check.SetItemString(li_current, "c_name", reader.GetString(2));
				dw_check.SetItemDouble(li_current, "c_amount", reader.GetInt32(3));
				dw_check.SetItemString(li_current, "c_each", reader.GetString(4));
			}

			reader.Close();
			oleDbCommand1.Dispose();
			
			// For each loaded item, two checkHistoryTable lookups fill the last check date and
			// last check km, and then the remaining km is derived.
			for (int i = 1; i < (dw_check.RowCount+1); i++)
			{
				ls_sql			 = " select ";
				ls_sql			+= "		max(h_date) ";
				ls_sql			+= "	from ";
				ls_sql			+= "		checkHistoryTable ";
				ls_sql			+= "	where ";
				ls_sql			+= "		c_no = @c_no";
		
				oleDbCommand1 	= new OleDbCommand(ls_sql, this.oleDbConnection1);
				oleDbCommand1.Parameters.AddWithValue("@c_no", dw_check.GetItemDouble(i, "c_no"));
				
				try
				{
					// The latest h_date is stored as text. A lookup that throws leaves a single
					// space instead.
					dw_check.SetItemString(i, "c_last_date", oleDbCommand1.ExecuteScalar().ToString());
				}
				catch (Exception)
				{
					dw_check.SetItemString(i, "c_last_date", " ");
				}

				ls_sql				= " select ";
				ls_sql				+= "		max(h_km) ";
				ls_sql				+= "	from ";
				ls_sql				+= "		checkHistoryTable ";
				ls_sql				+= "	where ";
				ls_sql				+= "		c_no = @c_no";
		
				oleDbCommand1 		= new OleDbCommand(ls_sql, this.oleDbConnection1);
				oleDbCommand1.Parameters.AddWithValue("@c_no", dw_check.GetItemDouble(i, "c_no"));
				reader 				= oleDbCommand1.ExecuteReader();
				// ldec_km starts at 0, so an item whose max(h_km) is NULL, or that returns no row,
				// gets 0 as its last km.
				ldec_km				= 0;
				
				while (reader.Read())
				{
					if (reader.IsDBNull(0) == true)
					{
						ldec_km		  = 0;
					}
					else
					{
						ldec_km		  = reader.GetInt32(0);
					}
				}

				reader.Close();
				oleDbCommand1.Dispose();
				
				dw_check.SetItemDouble(i, "c_last_km", ldec_km);
				
				if (dw_check.GetItemString(i, "c_each") == "km")
				{
					// Remaining km = last check km + cycle − current km. For example, last 40,000,
					// cycle 5,000 and current 43,000 give 2,000. A current reading of 46,000 gives
					// −1,000, which is clamped to 0.
					ldec_km			= dw_check.GetItemDouble(i, "c_last_km") + dw_check.GetItemDouble(i, "c_amount") - ii_km;
					
					if (ldec_km <= 0)
					{
						ldec_km		= 0;
					}
				}
				else
				{
					// An item checked by years has no km left.
					ldec_km			= 0;
				}
				
				dw_check.SetItemDouble(i, "c_remain_km", ldec_km);
			}

			oleDbConnection1.Close();
			
			// Sorting runs while redraw is still off, using the order chosen in the two sort combo
			// boxes.
			this.sortCheck();

			ib_checkRetrieve		= false;
			dw_check.SetRedrawOn();
			
			// Invalidate and Refresh repaint the grid after the batch update.
			dw_check.Invalidate(false);
			dw_check.Refresh();
		}
		
		private void comboBoxCheckSort_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.sortCheck();
		}
		
		private void comboBoxCheckSort2_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.sortCheck();
		}
		
		/// <summary>
		/// Builds the sort expression from comboBoxCheckSort, which picks the column, and
		/// comboBoxCheckSort2, where 0 means ascending and anything else descending. Every key
		/// except the name-only one adds c_name ascending as a tiebreak. An index outside 0–6
		/// reaches Sort without a new expression being set.
		/// </summary>
		private void sortCheck() 
		{
			// An empty grid is left unsorted.
			if (dw_check.RowCount > 0)
			{
				if (comboBoxCheckSort.SelectedIndex == 0) 
				{
					if (comboBoxCheckSort2.SelectedIndex == 0) 
					{
						dw_check.SetSort("c_type a, c_name a");		
					}
					else 
					{
						dw_check.SetSort("c_type d, c_name a");		
					}
				}
				else if (comboBoxCheckSort.SelectedIndex == 1)
				{
					if (comboBoxCheckSort2.SelectedIndex == 0) 
					{
						dw_check.SetSort("c_name a");		
					}
					else 
					{
						dw_check.SetSort("c_name d");		
					}
				}
				
				if (comboBoxCheckSort.SelectedIndex == 2)
				{
					if (comboBoxCheckSort2.SelectedIndex == 0) 
					{
						dw_check.SetSort("c_amount a, c_name a");		
					}
					else 
					{
						dw_check.SetSort("c_amount d, c_name a");		
					}
				}
				
				if (comboBoxCheckSort.SelectedIndex == 3)
				{
					if (comboBoxCheckSort2.SelectedIndex == 0) 
					{
						dw_check.SetSort("c_each a, c_name a");		
					}
					else 
					{
						dw_check.SetSort("c_each d, c_name a");		
					}
				}
				
				if (comboBoxCheckSort.SelectedIndex == 4)
				{
					if (comboBoxCheckSort2.SelectedIndex == 0) 
					{
						dw_check.SetSort("c_last_date a, c_name a");		
					}
					else 
					{
						dw_check.SetSort("c_last_date d, c_name a");		
					}
				}
				
				if (comboBoxCheckSort.SelectedIndex == 5)
				{
					if (comboBoxCheckSort2.SelectedIndex == 0) 
					{
						dw_check.SetSort("c_last_km a, c_name a");		
					}
					else 
					{
						dw_check.SetSort("c_last_km d, c_name a");		
					}
				}
				
				if (comboBoxCheckSort.SelectedIndex == 6)
				{
					if (comboBoxCheckSort2.SelectedIndex == 0) 
					{
						dw_check.SetSort("c_remain_km a, c_name a");		
					}
					else 
					{
						dw_check.SetSort("c_remain_km d, c_name a");		
					}
				}
				
				dw_check.Sort();
			}
		}
		
		private void dw_check_ItemChanged(object sender, ItemChangedEventArgs e)
		{
			if (dw_check.GetItemString(dw_check.CurrentRow, "row_status") != "I")
			{
				dw_check.SetItemString(dw_check.CurrentRow, "row_status", "U");
			}
		}
		
		private void dw_check_RowFocusChanging(object sender, RowFocusChangingEventArgs e)
		{
            // Skipped while code is adding or reloading rows.
            if (this.ib_checkRetrieve == true) return ;
			
			// Unhighlights the row being left only when its number lies within 1..RowCount, then
			// highlights the row gaining focus.
			if (e.CurrentRowNumber < (this.dw_check.RowCount+1) && e.CurrentRowNumber > 0 && this.dw_check.RowCount > 0)
			{
				this.dw_check.SelectRow(e.CurrentRowNumber, false);
			}
			
			if (e.NewRowNumber > 0 && this.dw_check.RowCount > 0)
			{
				this.dw_check.SelectRow(e.NewRowNumber, true);
			}
		}
		
		private void dw_check_ItemFocusChanged(object sender, ItemFocusChangedEventArgs e)
		{
            if (this.ib_checkRetrieve == true) return ;
			
			// Entering the c_check column acts as a button that opens the history form for the
			// row's item.
			if (e.ColumnName == "c_check")
			{
				if (dw_check.GetItemString(e.RowNumber, "row_status") == "I")
				{
					MessageBox.Show("저장을 먼저 하셔야 점검 일지를 관리할 수 있습니다.\r\n\r\n저장 버튼을 우선 클릭해주십시오.", "샘플 차계부", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				// The form receives the item key, the item name and the km currently held in
				// ii_km.
				FormCheckHistory formCheckHistory = new FormCheckHistory(Convert.ToInt32(dw_check.GetItemDouble(e.RowNumber, "c_no")), dw_check.GetItemString(e.RowNumber, "c_name"), ii_km);
				formCheckHistory.Owner			  = this;
				formCheckHistory.Show();

				// Focus moves back to c_name so the c_check cell does not stay focused, since
				// entering it again would open another form.
				dw_check.SetColumn("c_name");
			}
			
			// The derived columns are not typed into. Focusing one explains where its value comes
			// from and sends focus back to c_name.
			if (e.ColumnName == "c_last_date")
			{
				MessageBox.Show("오른쪽의 [점검] 을 클릭하셔서 점검 상세 일지를 작성하시면\r\n\r\n최근 점검일이 자동 설정됩니다.", "샘플 차계부", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				dw_check.SetColumn("c_name");
				return;				
			}
			else if (e.ColumnName == "c_last_km")
			{
				MessageBox.Show("오른쪽의 [점검] 을 클릭하셔서 점검 상세 일지를 작성하시면\r\n\r\n최금 점검 km 가자동 설정됩니다.", "샘플 차계부", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				dw_check.SetColumn("c_name");
				return;				
			}
			else if (e.ColumnName == "c_remain_km")
			{
				MessageBox.Show("주행 일지를 작성하셔서 현재 주행한 km 를 입력하시고\r\n\r\n오른쪽의 [점검] 을 클릭하셔서 점검 상세 일지를 작성하시면\r\n\r\n남은 점검 km 가자동 설정됩니다.", "샘플 차계부", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				dw_check.SetColumn("c_name");
			}
		}
		
		private void dw_check_MouseMove(object sender, MouseEventArgs e)
		{
            // Unprotects the derived columns and c_check on mouse movement so a click can focus
            // them and raise ItemFocusChanged. The key handler below protects them again while the
            // keyboard is in use.
            dw_check.Modify("c_last_date.protect = '0'");
            dw_check.Modify("c_last_km.protect = '0'");
            dw_check.Modify("c_remain_km.protect = '0'");
            dw_check.Modify("c_check.protect = '0'");
		}

		private void dw_check_DataWindowKeyDown(object sender, KeyEventArgs e)
		{
            dw_check.Modify("c_last_date.protect = '1'");
            dw_check.Modify("c_last_km.protect = '1'");
            dw_check.Modify("c_remain_km.protect = '1'");
            dw_check.Modify("c_check.protect = '1'");
		}
		
		private void dw_output_ItemChanged(object sender, ItemChangedEventArgs e)
		{
			// Same status rule as dw_check: edited rows become U unless they are still new.
			if (dw_output.GetItemString(dw_output.CurrentRow, "row_status") != "I")
			{
				dw_output.SetItemString(dw_output.CurrentRow, "row_status", "U");
			}
		}
		
		private void dw_output_RowFocusChanging(object sender, RowFocusChangingEventArgs e)
		{
            // Skipped while code is adding or reloading expense rows.
            if (this.ib_outputRetrieve == true) return ;
			
			if (e.CurrentRowNumber < (this.dw_output.RowCount+1) && e.CurrentRowNumber > 0 && this.dw_output.RowCount > 0)
			{
				this.dw_output.SelectRow(e.CurrentRowNumber, false);
			}
			
			if (e.NewRowNumber > 0 && this.dw_output.RowCount > 0)
			{
				this.dw_output.SelectRow(e.NewRowNumber, true);
			}
		}
		
		private void labelOutputAdd_Click(object sender, EventArgs e)
		{
			string ls_sql		= "";
			// Builds today's date as yyyyMMdd text by zero-padding month and day. For example,
			// month 3 and day 5 append "03" and "05".
			string ls_date		= DateTime.Now.Year.ToString();
			
			if (DateTime.Now.Month < 10) 
			{
				ls_date        += "0" + DateTime.Now.Month.ToString();
			}
			else 
			{
				ls_date        += DateTime.Now.Month.ToString();
			}
			
			if (DateTime.Now.Day < 10) 
			{
				ls_date        += "0" + DateTime.Now.Day.ToString();
			}
			else 
			{
				ls_date        += DateTime.Now.Day.ToString();
			}

			if (oleDbConnection1.State == ConnectionState.Closed)
			{
		        oleDbConnection1.Open();
			}				

			ls_sql		 = " select ";
			ls_sql		+= "		carid ";
			ls_sql		+= " from ";
			ls_sql		+= "		carInformationTable ";
			ls_sql		+= "	where ";
			ls_sql		+= "		carName = @carName";
		
			oleDbCommand1 = new OleDbCommand(ls_sql, this.oleDbConnection1);		
			oleDbCommand1.Parameters.AddWithValue("@carName", comboBoxCar.SelectedItem.ToString().Trim());
			string ls_carid      = oleDbCommand1.ExecuteScalar().ToString();
			oleDbCommand1.Dispose();
			
			// The highest drivekm in this car's drive log becomes the default km for the new
			// expense. No entry or a failed conversion gives 0.
			ls_sql		 = " select ";
			ls_sql		+= "		max(drivekm) ";
			ls_sql		+= "	from ";
			ls_sql		+= "		carDriveNote ";
			ls_sql		+= " where ";
			ls_sql		+= "		carid = @carid";
		
			oleDbCommand1 = new OleDbCommand(ls_sql, this.oleDbConnection1);		
			oleDbCommand1.Parameters.AddWithValue("@carid", Convert.ToInt32(ls_carid));
			
			try
			{
				// This overwrites ii_km, the same field readCheckList sets from oilTable.
				ii_km	  = Convert.ToInt32(oleDbCommand1.ExecuteScalar().ToString());
			}
			catch (Exception)
			{
				ii_km	  = 0;
			}
				
			oleDbCommand1.Dispose();
			oleDbConnection1.Close();
			// Raised only around the grid insert; all database work is already finished by this
			// point.
			ib_outputRetrieve	= true;
			
			if (dw_output.CurrentRow > 0) 
			{
				dw_output.SelectRow(dw_output.CurrentRow, false);
			}
			
			int ll_currentRow          = dw_output.InsertRow(0);
			dw_output.SetItemString(ll_currentRow, "row_status", "I");
			dw_output.SelectRow(ll_currentRow, true);
			dw_output.SetRow(ll_currentRow);
			dw_output.ScrollToRow(ll_currentRow);
			
			// The new row starts with today's date and the km found above.
			dw_output.SetItemString(ll_currentRow, "b_date", ls_date);
			dw_output.SetItemDouble(ll_currentRow, "b_km", ii_km);
			ib_outputRetrieve	= false;
		}
		
		private void labelOutputDelete_Click(object sender, EventArgs e)
		{			
			if (dw_output.CurrentRow < 1)
			{
				MessageBox.Show("지출 내역에 삭제할 자료가 없습니다.", "샘플 차계부", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			if (MessageBox.Show("정말로 삭제하시겠습니까 ?", "샘플 차계부", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}

			if (dw_output.GetItemString(dw_output.CurrentRow, "row_status") != "I")
			{
				// Open is called without a state check, so the connection is expected to be closed
				// at this point.
				oleDbConnection1.Open();

				string ls_sql	  = " delete ";
				ls_sql			 += "		from carOutputTable ";
				ls_sql			 += " where ";
				ls_sql			 += "		b_no = @b_no";
		
				oleDbCommand1     = new OleDbCommand(ls_sql, this.oleDbConnection1);
				oleDbCommand1.Parameters.AddWithValue("@b_no", dw_output.GetItemDouble(dw_output.CurrentRow, "b_no"));

				
				oleDbCommand1.ExecuteNonQuery();			

				oleDbCommand1.Dispose();
				oleDbConnection1.Close();
			}

			dw_output.DeleteRow(dw_output.CurrentRow);
			
			MessageBox.Show("해당 지출이 삭제되었습니다.", "샘플 차계부", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		
		private void readOutputList()
		{
			string	ls_sql	= "";
			string  ls_carid	= "";
			int     ll_currentRow;
			string	ls_from;
			string	ls_to;
			
			// From and To become yyyyMMdd text with zero-padded month and day. The BETWEEN filter
			// therefore compares strings, and text order matches date order for four-digit years.
			ls_from				= dateTimePickerFrom.Value.Year.ToString();

			if (dateTimePickerFrom.Value.Month < 10)
			{
				ls_from	   += "0" + dateTimePickerFrom.Value.Month.ToString();
			}
			else
			{
				ls_from	   += dateTimePickerFrom.Value.Month.ToString();
			}
			
			if (dateTimePickerFrom.Value.Day < 10)
			{
				ls_from	   += "0" + dateTimePickerFrom.Value.Day.ToString();
			}
			else
			{
				ls_from	   += dateTimePickerFrom.Value.Day.ToString();
			}
			
			ls_to				= dateTimePickerTo.Value.Year.ToString();

			if (dateTimePickerTo.Value.Month < 10)
			{
				ls_to	   += "0" + dateTimePickerTo.Value.Month.ToString();
			}
			else
			{
				ls_to	   += dateTimePickerTo.Value.Month.ToString();
			}
			
			if (dateTimePickerTo.Value.Day < 10)
			{
				ls_to	   += "0" + dateTimePickerTo.Value.Day.ToString();
			}
			else
			{
				ls_to	   += dateTimePickerTo.Value.Day.ToString();
			}

			ib_outputRetrieve	= true;
			
			if (oleDbConnection1.State == ConnectionState.Closed)
			{
		        oleDbConnection1.Open();
			}				
			
			ls_sql		 = " select ";
			ls_sql		+= "		carid ";
			ls_sql		+= " from ";
			ls_sql		+= "		carInformationTable ";
			ls_sql		+= "	where ";
			ls_sql		+= "		carName = @carName";
		
			oleDbCommand1 = new OleDbCommand(ls_sql, this.oleDbConnection1);		
			oleDbCommand1.Parameters.AddWithValue("@carName", comboBoxCar.SelectedItem.ToString().Trim());
			ls_carid      = oleDbCommand1.ExecuteScalar().ToString();
			oleDbCommand1.Dispose();
			
			ls_sql			  = " select ";
			ls_sql			 += "		b_no, b_date, b_type, b_note, b_money, b_km, b_memo ";
			ls_sql			 += "	from ";
			ls_sql			 += "		carOutputTable ";
			ls_sql			 += "	where ";
			ls_sql			 += "		carid = @carid"; 

			// Indices 0 and 1 of comboBoxOutputSort apply no type filter, and a higher index
			// filters on the selected item's text. The b_type clause and its parameter are added
			// under the same condition, so the positional parameters stay aligned.
			if (comboBoxOutputSort.SelectedIndex > 1) 
			{
				ls_sql		 += "		and b_type = @b_type ";
			}
			
			ls_sql			 += "		and b_date between @from and @to"; 

			oleDbCommand1 		 = new OleDbCommand(ls_sql, this.oleDbConnection1);
			oleDbCommand1.Parameters.AddWithValue("@carid", Convert.ToInt32(ls_carid));

			if (comboBoxOutputSort.SelectedIndex > 1) 
			{
				oleDbCommand1.Parameters.AddWithValue("@b_type", comboBoxOutputSort.SelectedItem.ToString());
			}

			// Both bounds are inclusive, so expenses dated on the From or To day are included.
			oleDbCommand1.Parameters.AddWithValue("@from", ls_from);
			oleDbCommand1.Parameters.AddWithValue("@to", ls_to);
			OleDbDataReader reader 	 = oleDbCommand1.ExecuteReader();
			dw_output.SetRedrawOff();
			dw_output.Reset();
			

			while (reader.Read())
			{
				ll_currentRow		 = dw_output.InsertRow(0);
				dw_output.SetItemDouble(ll_currentRow, "b_no", reader.GetInt32(0));
				dw_output.SetItemString(ll_currentRow, "b_date", reader.GetString(1));
				dw_output.SetItemString(ll_currentRow, "b_type", reader.GetString(2));
				dw_output.SetItemString(ll_currentRow, "b_note", reader.GetString(3));
				dw_output.SetItemDouble(ll_currentRow, "b_money", reader.GetInt32(4));
				dw_output.SetItemDouble(ll_currentRow, "b_km", reader.GetInt32(5));
				dw_output.SetItemString(ll_currentRow, "b_memo", reader.GetString(6));
			}

			reader.Close();
			oleDbCommand1.Dispose();
			oleDbConnection1.Close();
			
			// Newest first: date descending, then km descending within the same day.
			if (dw_output.RowCount > 0) 
			{
				dw_output.SetSort("b_date d, b_km d");		
				dw_output.Sort();
			}
				
			ib_outputRetrieve		= false;
			dw_output.SetRedrawOn();
			
			dw_output.Invalidate(false);
			dw_output.Refresh();
		}
		
		private void labelOutputSave_Click(object sender, EventArgs e)
		{
			this.saveOutput();
		}
	}
}
