using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SoldaNix {
    /// <summary>
    /// Winform Form Class
    /// </summary>
    public partial class FormMain : Form {

        private void labelDriveAdd_Click(object sender, EventArgs e)
        {
            // InsertRow(1) inserts before the first row, so the new row is number 1 and shows at
            // the top until the grid is sorted again.
            int li_row = dw_driveNote.InsertRow(1);
            dw_driveNote.SetItemString(li_row, "row_status", "I");
            
            // Month and day are zero-padded to two digits so the string always has eight
            // characters. For example, month 3 and day 5 give the year followed by 0305.
            String ls_date = DateTime.Now.Year.ToString();
            if (DateTime.Now.Month < 10) {
                ls_date = ls_date + "0" + DateTime.Now.Month.ToString();
            } else {
                ls_date = ls_date + DateTime.Now.Month.ToString();
            }

            if (DateTime.Now.Day < 10) {
                ls_date = ls_date + "0" + DateTime.Now.Day.ToString();
            } else {
                ls_date = ls_date + DateTime.Now.Day.ToString();
            }

            dw_driveNote.SetItemString(li_row, "driveDate", ls_date);

            // The string is split back into year, month and day only to build a DateTime. Its
            // English DayOfWeek name is what getWeekKor matches against.
            Int32 li_year = Convert.ToInt32(ls_date.Substring(0,4));
            Int32 li_month = Convert.ToInt32(ls_date.Substring(4,2));
            Int32 li_day = Convert.ToInt32(ls_date.Substring(6,2));
            DateTime ld_date = new DateTime(li_year, li_month, li_day, 0, 0, 0);

            dw_driveNote.SetItemString(li_row, "driveWeek", this.getWeekKor(ld_date.DayOfWeek.ToString()));

            // SetRow makes the new row current, so typing and the delete button act on it.
            dw_driveNote.SetRow(li_row);

            if (dw_driveNote.CurrentRow > 0) {
                dw_driveNote.SelectRow(dw_driveNote.CurrentRow, false);
            }

            dw_driveNote.SelectRow(li_row, true);
        }

        private void labelDriveDelete_Click(object sender, EventArgs e)
        {
            // An empty grid only shows a warning, so the current-row calls below never run with no
            // rows.
            if (dw_driveNote.RowCount < 1) {
                MessageBox.Show("주행 일지에 삭제할 자료가 없습니다.", "누리봄 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show("정말로 삭제하시겠습니까 ?", "누리봄 간편장부", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                return;
            }

            if (dw_driveNote.GetItemString(dw_driveNote.CurrentRow, "row_status") == "I") {
                dw_driveNote.DeleteRow(dw_driveNote.CurrentRow);
                // After DeleteRow the grid picks a new current row, which is highlighted if any
                // rows remain.
                if (dw_driveNote.RowCount > 0) {
                    dw_driveNote.SelectRow(dw_driveNote.CurrentRow, true);
                }
                return;
            }

            // A saved row is marked D and moved to the Delete buffer, where saveDriveNote finds it
            // by its driveid.
            dw_driveNote.SetItemString(dw_driveNote.CurrentRow, "row_status", "D");
            dw_driveNote.RowsMove(dw_driveNote.CurrentRow, dw_driveNote.CurrentRow, Sybase.DataWindow.DataBuffer.Primary, dw_driveNote, 1, Sybase.DataWindow.DataBuffer.Delete);

            // When a single row is left in the primary buffer it is highlighted, unless its flag
            // is D.
            if (dw_driveNote.RowCount == 1) {
                if (dw_driveNote.GetItemString(1, "row_status") == "D") {
                    return;
                }

                dw_driveNote.SelectRow(1, true);
            }
        }

        /// <summary>
        /// The save button does nothing but run saveDriveNote.
        /// </summary>
        private void labelDriveSave_Click(object sender, EventArgs e)
        {
            saveDriveNote();
        }

        private void saveDriveNote() {
            String ls_Sql;
            Int32 li_rows;

            Int64 ll_carid = 0;

            String ls_today = DateTime.Now.Year.ToString();
            if (DateTime.Now.Month < 10) {
                ls_today = ls_today + "0" + DateTime.Now.Month.ToString();
            } else {
                ls_today = ls_today + DateTime.Now.Month.ToString();
            }

            if (DateTime.Now.Day < 10) {
                ls_today = ls_today + "0" + DateTime.Now.Day.ToString();
            } else {
                ls_today = ls_today + DateTime.Now.Day.ToString();
            }

            // AcceptText moves the value still being typed in the focused cell into its row, so
            // the checks below and the values written include it.
            this.dw_driveNote.AcceptText();
            
            if (dw_driveNote.FindRow("row_status = 'I'", 1, dw_driveNote.RowCount) < 1 &&
                dw_driveNote.FindRow("row_status = 'U'", 1, dw_driveNote.RowCount) < 1 &&
                dw_driveNote.DeletedCount < 1) {
                    MessageBox.Show("저장할 내용이 없습니다.", "누리봄 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
           }
            
            // Each check searches every row of the primary buffer, N rows included, and stops at
            // the first broken rule. The rules, in order, are: a blank date, a blank start place,
            // a blank destination, a zero section distance and a zero total distance.
            if (dw_driveNote.FindRow("trim(drivedate) = '' or isnull(drivedate)", 1, dw_driveNote.RowCount) > 0) {
                MessageBox.Show("일자가 입력되지 않은 주행 일지가 있습니다.\r\n\r\n" +
                    "확인후 저장하십시오.", "누리봄 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (dw_driveNote.FindRow("trim(drivefrom) = '' or isnull(drivefrom)", 1, dw_driveNote.RowCount) > 0) {
                MessageBox.Show("출발지가 입력되지 않은 주행 일지가 있습니다.\r\n\r\n" +
                    "확인후 저장하십시오.", "누리봄 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (dw_driveNote.FindRow("trim(driveto) = '' or isnull(driveto)", 1, dw_driveNote.RowCount) > 0) {
                MessageBox.Show("도착지가 입력되지 않은 주행 일지가 있습니다.\r\n\r\n" +
                    "확인후 저장하십시오.", "누리봄 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (dw_driveNote.FindRow("drivedistance = 0", 1, dw_driveNote.RowCount) > 0) {
                MessageBox.Show("구간 거리가 입력되지 않은 주행 일지가 있습니다.\r\n\r\n" +
                    "확인후 저장하십시오.", "누리봄 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (dw_driveNote.FindRow("drivedistancetotal = 0", 1, dw_driveNote.RowCount) > 0) {
                MessageBox.Show("최종 주행 거리가 입력되지 않은 주행 일지가 있습니다.\r\n\r\n" +
                    "확인후 저장하십시오.", "누리봄 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The connection is opened outside the try. The finally below closes it once the
            // statements have run or one has failed.
            oleDbConnection1.Open();
            try {

                ls_Sql = " select ";
                ls_Sql = ls_Sql + "\t\tcarid ";
                ls_Sql = ls_Sql + "\tfrom ";
                ls_Sql = ls_Sql + "\t\tcarInformationTable ";
                ls_Sql = ls_Sql + "\twhere ";
                ls_Sql = ls_Sql + "\t\tcarName = @carName";

                oleDbCommand1 = new OleDbCommand(ls_Sql, oleDbConnection1);
                oleDbCommand1.Parameters.Add("@carName", this.comboBoxCar.SelectedItem.ToString());
                // ExecuteScalar returns carid from the first row whose carName equals the selected
                // combo item. The value is parsed as Int32 and stored widened to Int64.
                ll_carid = Convert.ToInt32(oleDbCommand1.ExecuteScalar().ToString());
                oleDbCommand1.Dispose();

                // Rows that were loaded and then removed sit in the Delete buffer, numbered from 1 to
                // DeletedCount. Each one is removed from the table by the driveid that readDriveNote
                // set on it, so the final false argument asks for the current value.
                for (li_rows = 1; li_rows < dw_driveNote.DeletedCount+1; li_rows++) {
                    ls_Sql = " delete ";
                    ls_Sql = ls_Sql + "\t\tfrom carDriveNote ";
                    ls_Sql = ls_Sql + "\twhere ";
                    ls_Sql = ls_Sql + "\t\tdriveid = " + 
                            dw_driveNote.GetItemDouble(li_rows, 
                                "driveid", 
                                Sybase.DataWindow.DataBuffer.Delete, 
                                false).ToString();

                    oleDbCommand1 = new OleDbCommand(ls_Sql, oleDbConnection1);
                    oleDbCommand1.ExecuteNonQuery();
                    oleDbCommand1.Dispose();
                }

                for (li_rows = 1; li_rows < dw_driveNote.RowCount+1; li_rows++) {
                    if (dw_driveNote.GetItemString(li_rows, "row_status") == "N") {
                        continue;
                    }

                    if (dw_driveNote.GetItemString(li_rows, "row_status") == "I") {
                        ls_Sql = " insert ";
                        ls_Sql = ls_Sql + "\tinto carDriveNote ";
                        ls_Sql = ls_Sql + "\t\t(carid, driveDate, driveWeek, driveStart, driveTo, driveDistance, driveKM) ";
                        ls_Sql = ls_Sql + "\tvalues ";
                        ls_Sql = ls_Sql + "\t\t(@carid, @driveDate, @driveWeek, @driveStart, @driveTo,@driveDistance,@driveKM) ";

                        oleDbCommand1 = new OleDbCommand(ls_Sql, oleDbConnection1);
                        // OLE DB binds parameters by position, not by name. The Add calls must
                        // therefore follow the order of the placeholders in the statement text; in
                        // the update, @driveid comes last because its placeholder is last.
                        oleDbCommand1.Parameters.Add("@carid", ll_carid);
                        oleDbCommand1.Parameters.Add("@driveDate", dw_driveNote.GetItemString(li_rows, "driveDate"));
                        oleDbCommand1.Parameters.Add("@driveWeek", dw_driveNote.GetItemString(li_rows, "driveWeek"));
                        oleDbCommand1.Parameters.Add("@driveStart", dw_driveNote.GetItemString(li_rows, "driveFrom"));
                        oleDbCommand1.Parameters.Add("@driveTo", dw_driveNote.GetItemString(li_rows, "driveTo"));
                        oleDbCommand1.Parameters.Add("@driveDistance", dw_driveNote.GetItemDouble(li_rows, "driveDistance"));
                        oleDbCommand1.Parameters.Add("@driveKM", dw_driveNote.GetItemDouble(li_rows, "drivedistancetotal"));
                    } else if (dw_driveNote.GetItemString(li_rows, "row_status") == "U") {
                        ls_Sql = " update ";
                        ls_Sql = ls_Sql + "\t\tcarDriveNote ";
                        ls_Sql = ls_Sql + "\tset ";
                        ls_Sql = ls_Sql + "\t\tdriveDate = @driveDate, ";
                        ls_Sql = ls_Sql + "\t\tdriveWeek = @driveWeek, ";
                        ls_Sql = ls_Sql + "\t\tdriveStart = @driveStart, ";
                        ls_Sql = ls_Sql + "\t\tdriveTo = @driveTo, ";
                        ls_Sql = ls_Sql + "\t\tdriveDistance = @driveDistance, ";
                        ls_Sql = ls_Sql + "\t\tdriveKM = @driveKM ";
                        ls_Sql = ls_Sql + "\twhere ";
                        ls_Sql = ls_Sql + "\t\tdriveid = @driveid ";
                    
                        oleDbCommand1 = new OleDbCommand(ls_Sql, oleDbConnection1);
                        oleDbCommand1.Parameters.Add("@driveDate", dw_driveNote.GetItemString(li_rows, "driveDate"));
                        oleDbCommand1.Parameters.Add("@driveWeek", dw_driveNote.GetItemString(li_rows, "driveWeek"));
                        oleDbCommand1.Parameters.Add("@driveStart", dw_driveNote.GetItemString(li_rows, "driveFrom"));
                        oleDbCommand1.Parameters.Add("@driveTo", dw_driveNote.GetItemString(li_rows, "driveTo"));
                        oleDbCommand1.Parameters.Add("@driveDistance", dw_driveNote.GetItemDouble(li_rows, "driveDistance"));
                        oleDbCommand1.Parameters.Add("@driveKM", dw_driveNote.GetItemDouble(li_rows, "drivedistancetotal"));
                        oleDbCommand1.Parameters.Add("@driveid", dw_driveNote.GetItemDouble(li_rows, "driveid"));
                    }

                    // A failed statement shows its message and ends the save, so the rows keep
                    // their edits and no success is reported.
                    try {
					    oleDbCommand1.ExecuteNonQuery();
				    } catch (Exception e) {
					    MessageBox.Show (e.Message);
					    oleDbCommand1.Dispose();
					    return;
				    }

				    oleDbCommand1.Dispose();
                }
            } finally {
                // This also runs on the early return after a failed statement, so the connection
                // is closed there as well. readDriveNote opens the connection again on its own.
                oleDbConnection1.Close();
            }
            // Reloading replaces every row with fresh N rows carrying database ids, and empties
            // the Delete buffer that was just processed.
            readDriveNote();

            MessageBox.Show("저장되었습니다.", "누리봄 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void dw_driveNote_ItemChanged(object sender, Sybase.DataWindow.ItemChangedEventArgs e)
        {
            dw_driveNote.AcceptText();
            if (ib_driveNoteRetrieve) {
                return;
            }

            if (dw_driveNote.GetItemString(dw_driveNote.CurrentRow, "row_status") != "I") {
                dw_driveNote.SetItemString(dw_driveNote.CurrentRow, "row_status", "U");
            }
        }

        /// <summary>
        /// When focus enters the date column, a modal calendar opens. If the user applies a choice,
        /// the date, the row flag and the weekday are updated together, and focus moves on to
        /// driveFrom.
        /// </summary>
        private void dw_driveNote_ItemFocusChanged(object sender, Sybase.DataWindow.ItemFocusChangedEventArgs e)
        {
            if (ib_driveNoteRetrieve) {
                return;
            }

            if (e.ColumnName == "drivedate") {
                Lanrerel.FormCalendar f = new Lanrerel.FormCalendar();
                f.ShowDialog();

                if (f.getApplyChecked()) {
                    // getSelectedDateShortForm is read as yyyyMMdd, both here and in the substring
                    // positions below: 0 to 4 for the year, 4 and 6 for the two-digit month and
                    // day.
                    dw_driveNote.SetItemString(dw_driveNote.CurrentRow, "driveDate", f.getSelectedDateShortForm());
                    // The same rule as in dw_driveNote_ItemChanged applies, because setting the
                    // value from code does not go through that handler's U marking.
                    if (dw_driveNote.GetItemString(dw_driveNote.CurrentRow, "row_status") != "I") {
                        dw_driveNote.SetItemString(dw_driveNote.CurrentRow, "row_status", "U");
                    }

                    Int32 li_year = Convert.ToInt32(f.getSelectedDateShortForm().Substring(0,4));
                    Int32 li_month = Convert.ToInt32(f.getSelectedDateShortForm().Substring(4,2));
                    Int32 li_day = Convert.ToInt32(f.getSelectedDateShortForm().Substring(6,2));
                    DateTime ld_date = new DateTime(li_year, li_month, li_day, 0, 0, 0);

                    dw_driveNote.SetItemString(dw_driveNote.CurrentRow, "driveWeek", this.getWeekKor(ld_date.DayOfWeek.ToString()));
                }

                dw_driveNote.Focus();
                dw_driveNote.SetColumn("driveFrom");
            }

            // Runs after any focus change outside loading, so the date column stays protected from
            // direct typing. It is unprotected again only when the mouse moves over the grid.
            dw_driveNote.Modify("drivedate.protect = '1'");
        }

        private void dw_driveNote_MouseMove(object sender, MouseEventArgs e)
        {
            // Lifting the protection on mouse movement lets a click reach the date column, and
            // that focus change opens the calendar.
            dw_driveNote.Modify("drivedate.protect = '0'");
        }

        /// <summary>
        /// Moves the highlight with the focus. The old row is cleared only if its number lies
        /// within 1 to RowCount, and the new row is highlighted when its number is positive.
        /// Changes made during loading or sorting are ignored.
        /// </summary>
        private void dw_driveNote_RowFocusChanging(object sender, Sybase.DataWindow.RowFocusChangingEventArgs e)
        {
            if (ib_driveNoteRetrieve) {
                return;
            }
            
            if (e.CurrentRowNumber < dw_driveNote.RowCount+1 && e.CurrentRowNumber > 0) {
                if (dw_driveNote.RowCount > 0) {
                    dw_driveNote.SelectRow(e.CurrentRowNumber, false);
                }
            }

            if (e.NewRowNumber > 0) {
                if (dw_driveNote.RowCount > 0) {
                    dw_driveNote.SelectRow(e.NewRowNumber, true);
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid for the car chosen in comboBoxCar. It looks up that car's carid, reads
        /// its carDriveNote rows ordered by date and then id, appends each one as an N row, and
        /// finally applies the user's sort.
        /// </summary>
        private void readDriveNote() {
            String ls_Sql;
            Int64 ll_carid = 0;
            Int32 li_NewRow = 0;

            oleDbConnection1.Open();

            ls_Sql = " select ";
            ls_Sql = ls_Sql + "\t\tcarid ";
            ls_Sql = ls_Sql + "\tfrom ";
            ls_Sql = ls_Sql + "\t\tcarInformationTable ";
            ls_Sql = ls_Sql + "\twhere ";
            ls_Sql = ls_Sql + "\t\tcarName = @carName";

            oleDbCommand1 = new OleDbCommand(ls_Sql, oleDbConnection1);
            oleDbCommand1.Parameters.Add("@carName", this.comboBoxCar.SelectedItem.ToString());
            ll_carid = Convert.ToInt32(oleDbCommand1.ExecuteScalar().ToString());
            oleDbCommand1.Dispose();

            ls_Sql = " select ";
            ls_Sql = ls_Sql + "\t\tdriveDate, driveWeek, driveStart, driveTo, driveDistance, driveKM, driveid ";
            ls_Sql = ls_Sql + "\tfrom ";
            ls_Sql = ls_Sql + "\t\tcarDriveNote ";
            ls_Sql = ls_Sql + "\twhere ";
            ls_Sql = ls_Sql + "\t\tcarid = " + ll_carid.ToString();
            ls_Sql = ls_Sql + "\torder by driveDate asc, driveid asc ";

            oleDbCommand1 = new OleDbCommand(ls_Sql, oleDbConnection1);
            OleDbDataReader dr = oleDbCommand1.ExecuteReader();
            // The flag is raised before Reset and the inserts. Otherwise the row focus and item
            // change handlers would react to every loaded value.
            this.ib_driveNoteRetrieve = true;

            dw_driveNote.Reset();
            while (dr.Read()) {
                // InsertRow(0) appends at the end, so rows keep the order of the query.
                li_NewRow = dw_driveNote.InsertRow(0);
                dw_driveNote.SetItemString(li_NewRow, "drivedate", dr.GetString(0));
                dw_driveNote.SetItemString(li_NewRow, "driveweek", dr.GetString(1));
                dw_driveNote.SetItemString(li_NewRow, "drivefrom", dr.GetString(2));
                dw_driveNote.SetItemString(li_NewRow, "driveto", dr.GetString(3));
                // The integer columns are read by ordinal with GetInt32 and stored as doubles.
                // driveid, column 6, is kept on each row so that later updates and deletes can
                // address it.
                dw_driveNote.SetItemDouble(li_NewRow, "drivedistance", dr.GetInt32(4));
                dw_driveNote.SetItemDouble(li_NewRow, "drivedistancetotal", dr.GetInt32(5));
                dw_driveNote.SetItemDouble(li_NewRow, "driveid", dr.GetInt32(6));
                dw_driveNote.SetItemString(li_NewRow, "row_status", "N");
            }
            dr.Close();
            oleDbCommand1.Dispose();
            oleDbConnection1.Close();

            // The display order then follows the sort combos and may differ from the query order.
            // sortDriveList lowers the flag itself when it finishes.
            this.sortDriveList();

            this.ib_driveNoteRetrieve = false;
        }

        /// <summary>
        /// Maps an English DayOfWeek name to 0 for Sunday through 6 for Saturday. Any other string,
        /// including a differently cased one, returns -1.
        /// </summary>
        private int getWeek(String as_str) {
            switch (as_str) {
                case "Sunday" :
                    return 0;

                case "Monday" :
                    return 1;

                case "Tuesday" :
                    return 2;

                case "Wednesday" :
                    return 3;

                case "Thursday" :
                    return 4;

                case "Friday" :
                    return 5;

                case "Saturday" :
                    return 6;
            }
            return -1;
        }

        /// <summary>
        /// Maps an English DayOfWeek name to a one-character weekday string. Any other input
        /// returns an empty string, and that empty value is what would then be stored in driveWeek.
        /// </summary>
        private String getWeekKor(String as_str) {
            switch (as_str) {
                case "Sunday" :
                    return "일";

                case "Monday" :
                    return "월";

                case "Tuesday" :
                    return "화";

                case "Wednesday" :
                    return "수";

                case "Thursday" :
                    return "목";

                case "Friday" :
                    return "금";

                case "Saturday" :
                    return "토";
            }
            return "";
        }

        /// <summary>
        /// Switches the form to panel2, but only when comboBoxCar's selected index is at least 4;
        /// otherwise it shows a warning. The other panels are hidden and shrunk to 1×1 at small
        /// offsets, panel2 takes the 687×407 area at 112,31, and its combos are filled before
        /// readFuel loads its data.
        /// </summary>
        private void pictureBoxBt3_Click(object sender, EventArgs e)
        {
            if (this.comboBoxCar.SelectedIndex < 4) {
                MessageBox.Show("[차량 선택] 목록에서 차량을 우선 선택해주십시오.",
                        "누리봄 차계부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.ii_selectedPanel = 2;

            // SuspendLayout and ResumeLayout wrap all the moves, so the form lays out once instead
            // of once per change.
            this.SuspendLayout();
            this.panel3.Visible = false;
            this.panel1.Visible = false;
            this.panel4.Visible = false;
            this.panel5.Visible = false;
            this.panel6.Visible = false;

            panel1.Location = new System.Drawing.Point(1, 1);
            panel1.Size = new System.Drawing.Size(1, 1);

            panel4.Location = new System.Drawing.Point(4, 4);
            panel4.Size = new System.Drawing.Size(1, 1);

            panel5.Location = new System.Drawing.Point(5, 5);
            panel5.Size = new System.Drawing.Size(1, 1);

            panel6.Location = new System.Drawing.Point(6, 6);
            panel6.Size = new System.Drawing.Size(1, 1);

            panel2.Location = new System.Drawing.Point(112, 31); 
            panel2.Size = new System.Drawing.Size(687, 407);
            panel2.Visible = true;

            this.loadOilBankComboBox();

            // The sort combos start at index 0 and 1 each time this panel is shown.
            comboBoxFuelSort.SelectedIndex = 0;
            comboBoxFuelSort2.SelectedIndex = 1;
            this.ResumeLayout();

            readFuel();
        }

        /// <summary>
        /// A change in either sort combo reorders the grid at once.
        /// </summary>
        private void comboBoxDriveSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            sortDriveList();
        }

        private void comboBoxDriveSort2_SelectedIndexChanged(object sender, EventArgs e)
        {
            sortDriveList();
        }

        /// <summary>
        /// Builds the grid's sort expression. comboBoxDriveSort picks the column: 0 date, 1
        /// weekday, 2 start, 3 destination, 4 section distance, 5 total. comboBoxDriveSort2 at 0
        /// sorts ascending, and any other index sorts descending. driveid is always the second key,
        /// so equal values stay in id order. For example, indexes 4 and 1 give "drivedistance d,
        /// driveid d". An index outside 0 to 5 keeps the previous expression but still re-sorts.
        /// The flag silences the row focus handler while rows move.
        /// </summary>
        private void sortDriveList() {
            this.ib_driveNoteRetrieve = true;
            if (dw_driveNote.RowCount > 0) {
                
                if (this.comboBoxDriveSort.SelectedIndex == 0) {
                    if (this.comboBoxDriveSort2.SelectedIndex == 0) {
                        dw_driveNote.SetSort("drivedate a, driveid a");
                    } else {
                        dw_driveNote.SetSort("drivedate d, driveid d");
                    }
                } else if (this.comboBoxDriveSort.SelectedIndex == 1) {
                    if (this.comboBoxDriveSort2.SelectedIndex == 0) {
                        dw_driveNote.SetSort("driveweek a, driveid a");
                    } else {
                        dw_driveNote.SetSort("driveweek d, driveid d");
                    }
                } else if (this.comboBoxDriveSort.SelectedIndex == 2) {
                    if (this.comboBoxDriveSort2.SelectedIndex == 0) {
                        dw_driveNote.SetSort("drivefrom a, driveid a");
                    } else {
                        dw_driveNote.SetSort("drivefrom d, driveid d");
                    }
                } else if (this.comboBoxDriveSort.SelectedIndex == 3) {
                    if (this.comboBoxDriveSort2.SelectedIndex == 0) {
                        dw_driveNote.SetSort("driveto a, driveid a");
                    } else {
                        dw_driveNote.SetSort("driveto d, driveid d");
                    }
                } else if (this.comboBoxDriveSort.SelectedIndex == 4) {
                    if (this.comboBoxDriveSort2.SelectedIndex == 0) {
                        dw_driveNote.SetSort("drivedistance a, driveid a");
                    } else {
                        dw_driveNote.SetSort("drivedistance d, driveid d");
                    }
                } else if (this.comboBoxDriveSort.SelectedIndex == 5) {
                    if (this.comboBoxDriveSort2.SelectedIndex == 0) {
                        dw_driveNote.SetSort("drivedistancetotal a, driveid a");
                    } else {
                        dw_driveNote.SetSort("drivedistancetotal d, driveid d");
                    }
                }

                dw_driveNote.Sort();
            }
            this.ib_driveNoteRetrieve = false;
        }

        /// <summary>
        /// Deleting and saving car records are handled by deleteCarInformation and
        /// saveCarInformation.
        /// </summary>
        private void labelCarDelete_Click(object sender, EventArgs e)
        {
            this.deleteCarInformation();
        }

        private void labelCarSave_Click(object sender, EventArgs e)
        {
            this.saveCarInformation();
        }

        /// <summary>
        /// Empty handlers such as this one do nothing when their event fires.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {
        
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {
        
        }

        private void comboBoxOilBank_SelectedIndexChanged(object sender, EventArgs e)
        {
        
        }

        private void textBoxOilBankName_TextChanged(object sender, EventArgs e)
        {
        
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {
        
        }

        /// <summary>
        /// Starts an external program by name, with a fixed web address as its argument.
        /// </summary>
        private void pictureBoxBanner_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "iexplore";
            p.StartInfo.Arguments = "http://www.vendor.example";
            p.StartInfo.CreateNoWindow = true;
            p.Start();
        }

        /// <summary>
        /// Switches to panel6 in the same way as pictureBoxBt3_Click, with the same car check. It
        /// then sets ib_stChk before readStastics loads the panel.
        /// </summary>
        private void pictureBoxBt6_Click(object sender, EventArgs e)
        {
            if (this.comboBoxCar.SelectedIndex < 4) {
                MessageBox.Show("[차량 선택] 목록에서 차량을 우선 선택해주십시오.",
                        "누리봄 차계부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.ii_selectedPanel = 2;
            this.SuspendLayout();
            this.panel2.Visible = false;
            this.panel1.Visible = false;
            this.panel3.Visible = false;
            this.panel4.Visible = false;
            this.panel5.Visible = false;

            panel2.Location = new System.Drawing.Point(2, 2);
            panel2.Size = new System.Drawing.Size(1, 1);

            panel1.Location = new System.Drawing.Point(1, 1);
            panel1.Size = new System.Drawing.Size(1, 1);

            panel3.Location = new System.Drawing.Point(3, 3);
            panel3.Size = new System.Drawing.Size(1, 1);

            panel4.Location = new System.Drawing.Point(4, 4);
            panel4.Size = new System.Drawing.Size(1, 1);

            panel5.Location = new System.Drawing.Point(6, 6);
            panel5.Size = new System.Drawing.Size(1, 1);

            panel6.Location = new System.Drawing.Point(112, 31); 
            panel6.Size = new System.Drawing.Size(687, 407);
            panel6.Visible = true;
            this.ResumeLayout();

            this.ib_stChk = true;
            readStastics();
        }

        private void dw_check_Click(object sender, EventArgs e)
        {
        
        }

        /// <summary>
        /// Switches to panel4 with the same car check and layout steps. Both check sort combos are
        /// reset to 0 before readCheckList loads its rows.
        /// </summary>
        private void pictureBoxBt4_Click(object sender, EventArgs e)
        {
            if (this.comboBoxCar.SelectedIndex < 4) {
                MessageBox.Show("[차량 선택] 목록에서 차량을 우선 선택해주십시오.",
                        "누리봄 차계부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.ii_selectedPanel = 2;
            this.SuspendLayout();
            this.panel2.Visible = false;
            this.panel1.Visible = false;
            this.panel3.Visible = false;
            this.panel5.Visible = false;
            this.panel6.Visible = false;

            panel2.Location = new System.Drawing.Point(2, 2);
            panel2.Size = new System.Drawing.Size(1, 1);

            panel1.Location = new System.Drawing.Point(1, 1);
            panel1.Size = new System.Drawing.Size(1, 1);

            panel3.Location = new System.Drawing.Point(3, 3);
            panel3.Size = new System.Drawing.Size(1, 1);

            panel5.Location = new System.Drawing.Point(5, 5);
            panel5.Size = new System.Drawing.Size(1, 1);

            panel6.Location = new System.Drawing.Point(6, 6);
            panel6.Size = new System.Drawing.Size(1, 1);

            panel4.Location = new System.Drawing.Point(112, 31); 
            panel4.Size = new System.Drawing.Size(687, 407);
            panel4.Visible = true;

            // The combos are set before layout resumes, and reading starts only after the panel is
            // in place.
            comboBoxCheckSort.SelectedIndex = 0;
            comboBoxCheckSort2.SelectedIndex = 0;
            this.ResumeLayout();

            readCheckList();
        }

        /// <summary>
        /// Switches to panel5 with the same car check. The check sort combos are set to 0 and 1,
        /// the start date picker is set to a fixed value and the output sort to 0, and then
        /// readOutputList runs.
        /// </summary>
        private void pictureBoxBt5_Click(object sender, EventArgs e)
        {
            if (this.comboBoxCar.SelectedIndex < 4) {
                MessageBox.Show("[차량 선택] 목록에서 차량을 우선 선택해주십시오.",
                        "누리봄 차계부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.ii_selectedPanel = 2;
            this.SuspendLayout();
            this.panel2.Visible = false;
            this.panel1.Visible = false;
            this.panel3.Visible = false;
            this.panel4.Visible = false;
            this.panel6.Visible = false;

            panel2.Location = new System.Drawing.Point(2, 2);
            panel2.Size = new System.Drawing.Size(1, 1);

            panel1.Location = new System.Drawing.Point(1, 1);
            panel1.Size = new System.Drawing.Size(1, 1);

            panel3.Location = new System.Drawing.Point(3, 3);
            panel3.Size = new System.Drawing.Size(1, 1);

            panel4.Location = new System.Drawing.Point(4, 4);
            panel4.Size = new System.Drawing.Size(1, 1);

            panel6.Location = new System.Drawing.Point(6, 6);
            panel6.Size = new System.Drawing.Size(1, 1);

            panel5.Location = new System.Drawing.Point(112, 31); 
            panel5.Size = new System.Drawing.Size(687, 407);
            panel5.Visible = true;

            this.comboBoxCheckSort.SelectedIndex = 0;
            this.comboBoxCheckSort2.SelectedIndex = 1;
            this.ResumeLayout();

            // The start picker is reset every time this panel is opened, so an earlier choice is
            // not kept.
            this.dateTimePickerFrom.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.comboBoxOutputSort.SelectedIndex = 0;
            readOutputList();
        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {
        
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        
        }

        private void dw_driveNote_Click(object sender, EventArgs e)
        {
        
        }

        private void labelTitle_Click(object sender, EventArgs e)
        {
        
        }

        private void dw_car_information_Click(object sender, EventArgs e)
        {
        
        }

        private void pictureBoxBg_Click(object sender, EventArgs e)
        {
        
        }

        /// <summary>
        /// Connection info messages are received here and ignored.
        /// </summary>
        private void oleDbConnection1_InfoMessage(object sender, System.Data.OleDb.OleDbInfoMessageEventArgs e)
        {
        
        }

        private void dw_fuel_Click(object sender, EventArgs e)
        {
        
        }

        private void label1_Click(object sender, EventArgs e)
        {
        
        }

        /// <summary>
        /// Info messages from the second connection are ignored in the same way.
        /// </summary>
        private void oleDbConnection2_InfoMessage(object sender, System.Data.OleDb.OleDbInfoMessageEventArgs e)
        {
        
        }

    }//class-end
}//namespace-end
