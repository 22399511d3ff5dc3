/*
 * Saves edited expense rows for the selected car, builds fuel and expense statistics, prints the
 * grids, and backs up the database when the form closes. Rows in dw_output carry a row_status flag
 * that the edit handlers set. saveOutput reads these flags and writes through oleDbConnection1 and
 * the shared oleDbCommand1 field, then refills the grid with readOutputList. readStastics looks up
 * the car id from comboBoxCar's text, then fills two labels and two statistics grids. The print
 * handlers show a footer or summary band only while the print dialog is open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using Lanrerel;

namespace SoldaNix
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		internal static string is_version = "1.60.20080831";

		/// <summary>
		/// Checks every row before any database work, so one bad date stops the save and writes
		/// nothing. It then inserts or updates the changed rows for the selected car.
		/// </summary>
		private void saveOutput( ) {
			string ls_sql;
			int    li_output_chk = 0;
			string ls_carid;

			// Moves text still being typed in a cell into the row buffer, so the checks below read
			// the current value.
			dw_output.AcceptText();
			
			// DataWindow rows are 1-based, so the loop runs from 1 to RowCount inclusive.
			for(int i=1; i<=dw_output.RowCount; i++) {
				if ( dw_output.GetItemString(i,"b_date").Trim() == "" ) {
					MessageBox.Show("지출 일자를 입력하지않은 점검 항목이 있습니다.\r\n\r\n확인 후 저장해주십시오.","obsatec 차계부",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}

				// The stored date must be exactly eight characters after trimming, such as
				// 20200510. The message shows it in slashed form.
				if ( dw_output.GetItemString(i,"b_date").Trim().Length != 8 ) {
					MessageBox.Show("지출 일자가 올바르게 입력되지않은 점검 항목이 있습니다.\r\n\r\n입력예) 2020/05/10\r\n\r\n\r\n확인 후 저장해주십시오.","obsatec 차계부",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}

				// Trim only removes spaces at the ends, so this catches inner gaps such as "2020
				// 510", which also has eight characters.
				if ( dw_output.GetItemString(i,"b_date").Trim().IndexOf(" ") > -1 ) {
					MessageBox.Show("지출 일자가 올바르게 입력되지않은 점검 항목이 있습니다.\r\n\r\n입력예) 2020/05/10\r\n\r\n\r\n확인 후 저장해주십시오.","obsatec 차계부",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}

				// Any status other than "N" counts as a change, which covers both "I" and "U"
				// rows.
				if ( dw_output.GetItemString(i,"row_status") != "N" ) {
					li_output_chk ++;
				}	
					
			}

			// When nothing changed, the method returns before opening the connection.
			if ( li_output_chk == 0 ) {
				MessageBox.Show("추가 또는 정정된 내용이 없습니다.","obsatec 차계부",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}

			if ( oleDbConnection1.State == System.Data.ConnectionState.Closed ) {
				oleDbConnection1.Open();
			}

			ls_sql = " select ";
			ls_sql += "		carid ";
			ls_sql += " from ";
			ls_sql += "		carInformationTable ";
			ls_sql += "	where ";
			ls_sql += "		carName = @carName";

			// OleDb binds parameters by position, not by name. The order of each Parameters.Add
			// call must match the order of the placeholders in the SQL.
			oleDbCommand1 = new System.Data.OleDb.OleDbCommand( ls_sql, oleDbConnection1 );
			oleDbCommand1.Parameters.Add( "@carName", this.comboBoxCar.SelectedItem.ToString().Trim());
			// ExecuteScalar returns the first column of the first matching row. That one id is
			// used for every inserted row.
			ls_carid = oleDbCommand1.ExecuteScalar().ToString();
			oleDbCommand1.Dispose();
			
			for(int i=1; i<=dw_output.RowCount; i++) {

				// "I" rows are inserted with the car id, "U" rows are updated by b_no, and rows
				// with any other status are skipped.
				if ( dw_output.GetItemString(i,"row_status") == "I" ) {

					ls_sql = " insert into carOutputTable ";
					ls_sql += "		(b_date, b_type, b_note, b_money, b_km, b_memo, carid) ";
					ls_sql += "	values ";
					ls_sql += "		(@b_date, @b_type, @b_note, @b_money, @b_km, @b_memo, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand( ls_sql, oleDbConnection1 );
					oleDbCommand1.Parameters.Add( "@b_date", dw_output.GetItemString(i,"b_date"));
					oleDbCommand1.Parameters.Add( "@b_type", dw_output.GetItemString(i,"b_type"));

					// A blank note is stored as a single space instead of an empty string. The
					// memo below follows the same rule.
					if ( dw_output.GetItemString(i,"b_note").Trim() == "" ) {
						oleDbCommand1.Parameters.Add( "@b_note", " ");
					} else {
						oleDbCommand1.Parameters.Add( "@b_note", dw_output.GetItemString(i,"b_note"));
					}

					oleDbCommand1.Parameters.Add( "@b_money", dw_output.GetItemDouble(i,"b_money"));
					oleDbCommand1.Parameters.Add( "@b_km", dw_output.GetItemDouble(i,"b_km"));

					if ( dw_output.GetItemString(i,"b_memo").Trim() == "" ) {
						oleDbCommand1.Parameters.Add( "@b_memo", " ");
					} else {
						oleDbCommand1.Parameters.Add( "@b_memo", dw_output.GetItemString(i,"b_memo"));
					}

					oleDbCommand1.Parameters.Add( "@carid", Convert.ToInt32(ls_carid));
					
					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();
				} else if ( dw_output.GetItemString(i,"row_status") == "U" ) {
					ls_sql = " update ";
					ls_sql += "		carOutputTable ";
					ls_sql += "	set ";
					ls_sql += "		b_date = @b_date, ";
					ls_sql += "		b_type = @b_type, ";
					ls_sql += "		b_note = @b_note, ";
					ls_sql += "		b_money = @b_money, ";
					ls_sql += "		b_km = @b_km, ";
					ls_sql += "		b_memo = @b_memo ";
					ls_sql += "	where ";
					ls_sql += "		b_no = @b_no ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand( ls_sql, oleDbConnection1 );
					oleDbCommand1.Parameters.Add( "@b_date", dw_output.GetItemString(i,"b_date"));
					oleDbCommand1.Parameters.Add( "@b_type", dw_output.GetItemString(i,"b_type"));

					if ( dw_output.GetItemString(i,"b_note").Trim() == "" ) {
						oleDbCommand1.Parameters.Add( "@b_note", " ");
					} else {
						oleDbCommand1.Parameters.Add( "@b_note", dw_output.GetItemString(i,"b_note"));
					}

					oleDbCommand1.Parameters.Add( "@b_money", dw_output.GetItemDouble(i,"b_money"));
					oleDbCommand1.Parameters.Add( "@b_km", dw_output.GetItemDouble(i,"b_km"));

					if ( dw_output.GetItemString(i,"b_memo").Trim() == "" ) {
						oleDbCommand1.Parameters.Add( "@b_memo", " ");
					} else {
						oleDbCommand1.Parameters.Add( "@b_memo", dw_output.GetItemString(i,"b_memo"));
					}

					// b_no is read from the grid as a double and picks the single row to rewrite.
					oleDbCommand1.Parameters.Add( "@b_no", dw_output.GetItemDouble(i,"b_no"));
					
					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();
				}

			}

			oleDbConnection1.Close();

			// Refills the grid from the database, which replaces the edited rows and their status
			// flags.
			this.readOutputList();

			MessageBox.Show("저장하였습니다.","obsatec 차계부",MessageBoxButtons.OK,MessageBoxIcon.Warning);

		}

		/// <summary>
		/// Returns early while ib_outputRetrieve is set; labelPrint5_Click sets it for the length
		/// of the print dialog. When focus enters b_date, the calendar dialog opens, and an applied
		/// date is written into the row. Focus then moves to b_note.
		/// </summary>
		private void dw_output_ItemFocusChanged(object sender, Sybase.DataWindow.ItemFocusChangedEventArgs e)
		{
			if ( this.ib_outputRetrieve ) {
				return;
			}
					
			if ( e.ColumnName == "b_date" ) {

				FormCalendar fc = new Lanrerel.FormCalendar();
				fc.ShowDialog();
						
				if ( fc.getApplyChecked() ) {

					dw_output.SetItemString(dw_output.CurrentRow, "b_date", fc.getSelectedDateShortForm() );
					
					// New rows keep "I" so they are still inserted. Any other row is marked "U".
					if ( dw_output.GetItemString(dw_output.CurrentRow,"row_status") != "I" ) {
						dw_output.SetItemString(dw_output.CurrentRow, "row_status", "U" );
					}

				}

				this.dw_output.Focus();
				dw_output.SetColumn("b_note");
				
			}				
		}

		private void dw_output_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		/// <summary>
		/// Works with the MouseMove handler: b_date is locked while keys are pressed and unlocked
		/// when the mouse moves. The date therefore changes through the calendar opened on focus,
		/// not by typing.
		/// </summary>
		private void dw_output_DataWindowKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			dw_output.Modify("b_date.protect = '1'");			
		}

		private void dw_output_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			dw_output.Modify("b_date.protect = '0'");
		}

		private void comboBoxOutputSort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Choosing index 1 leaves the list as it is; every other choice reloads it.
			if ( comboBoxOutputSort.SelectedIndex == 1 ) {
				return;
			}
			readOutputList();
		}

		private void dateTimePickerFrom_ValueChanged(object sender, System.EventArgs e)
		{
			readOutputList();
		}

		private void dateTimePickerTo_ValueChanged(object sender, System.EventArgs e)
		{
			readOutputList();
		}

		/// <summary>
		/// Runs five queries in order on one open connection: the car id, the highest odometer
		/// reading, km per litre for each station, overall km per litre, and monthly expense totals
		/// by type for the chosen year.
		/// </summary>
		private void readStastics() {
			
			string ls_sql;
			string ls_km;
			string ls_carid;
			string ls_oil_km;
			string ls_y1, ls_y2;
			double ld_km = 0;
			double ld_oil_km = 0;
			double ld_b_money = 0;
			int    li_row;

			if ( oleDbConnection1.State == System.Data.ConnectionState.Closed ) {
				oleDbConnection1.Open();
			}

			// 선택차량 id ///////////////////////////////////////////
			ls_sql = " select ";
			ls_sql += "		carid ";
			ls_sql += " from ";
			ls_sql += "		carInformationTable ";
			ls_sql += "	where ";
			ls_sql += "		carName = @carName";

			oleDbCommand1 = new System.Data.OleDb.OleDbCommand( ls_sql, oleDbConnection1 );
			oleDbCommand1.Parameters.Add( "@carName", this.comboBoxCar.SelectedItem.ToString().Trim());
			// The id is joined into the SQL text of the queries below, not passed as a parameter.
			ls_carid = oleDbCommand1.ExecuteScalar().ToString();
			oleDbCommand1.Dispose();

			// 현재 km 숫자 가져오기 //////////////////////////////////
			ls_sql = " select ";
			ls_sql += "		max(carkm) ";
			ls_sql += "	from ";
			ls_sql += "		oiltable ";
			ls_sql += " where ";
			ls_sql += "		carid = " + ls_carid ;

			oleDbCommand1 = new System.Data.OleDb.OleDbCommand( ls_sql, oleDbConnection1 );
			try {
				// With no rows, max returns DBNull, whose ToString is an empty string; the check
				// below turns that into "0". A thrown exception also falls back to "0".
				ls_km = oleDbCommand1.ExecuteScalar().ToString();
			} catch ( System.Exception ) {
				ls_km = "0";
			}
			
			oleDbCommand1.Dispose();

			if ( ls_km.Trim() == "" ) {
				ls_km = "0";
			}
			
			// The "n" format adds group separators and decimals. Cutting the last three characters
			// drops ".00", so 12345 becomes "12,345.00" and then "12,345".
			ld_km = Convert.ToInt32( ls_km );
			ls_km = ld_km.ToString("n");
			ls_km = ls_km.Substring(0,ls_km.Length-3);
			this.labelNowKm.Text = ls_km + " km";
			
			// 주유 통계 // 차량별 쿼리 //////////////////////////////
			dw_st_fuel.Reset();
			ls_sql = " select ";
			// Divides total distance by total fuel for each station, using only fill-ups with a
			// positive distance, highest ratio first.
			ls_sql += "		oilBankData.oilBankName, sum (oilData.carKMDistance) / sum (oilData.oilAmount)";
			ls_sql += "	from ";
			ls_sql += "		oilBankTable oilBankData, oilTable oilData ";
			ls_sql += " where ";
			ls_sql += "		oilBankData.oilBankID = oilData.oilBankID ";
			ls_sql += "		and oilData.carid = " + ls_carid;
			ls_sql += "		and oilData.carKMDistance > 0 ";
			ls_sql += "	group by ";
			ls_sql += "		oilBankData.oilBankName ";
			ls_sql += " order by ";
			ls_sql += "		sum (oilData.carKMDistance) / sum (oilData.oilAmount) desc";

			oleDbCommand1 = new System.Data.OleDb.OleDbCommand( ls_sql, oleDbConnection1 );

			System.Data.OleDb.OleDbDataReader dr_1_first = oleDbCommand1.ExecuteReader();

			if( dr_1_first.HasRows) {
				while (dr_1_first.Read()) {
					// Each row goes in at position 1, so the grid ends up in reverse query order,
					// with the lowest ratio at the top.
					dw_st_fuel.InsertRow(1);
					dw_st_fuel.SetItemString(1,"sname", dr_1_first.GetString(0));
					dw_st_fuel.SetItemDouble(1,"sdata", dr_1_first.GetDouble(1));
					ld_oil_km = ld_oil_km + dr_1_first.GetDouble(1);
				}
			}
			
			dr_1_first.Close();
			oleDbCommand1.Dispose();

			// 총 연비

			ls_sql = " select ";
			// Uses the same filters without grouping, so this is one ratio over all qualifying
			// fill-ups, not an average of the station ratios.
			ls_sql += "		sum (oilData.carKMDistance) / sum (oilData.oilAmount)";
			ls_sql += "	from ";
			ls_sql += "		oilBankTable oilBankData, oilTable oilData ";
			ls_sql += " where ";
			ls_sql += "		oilBankData.oilBankID = oilData.oilBankID ";
			ls_sql += "		and oilData.carid = " + ls_carid;
			ls_sql += "		and oilData.carKMDistance > 0 ";

			oleDbCommand1 = new System.Data.OleDb.OleDbCommand( ls_sql, oleDbConnection1 );

			try {
				ls_oil_km = oleDbCommand1.ExecuteScalar().ToString();
			} catch ( System.Exception ) {
				ls_oil_km = "0";
			}
			
			oleDbCommand1.Dispose();

			if ( ls_oil_km.Trim() == "" ) {
				ls_oil_km = "0";
			}
			
			ld_oil_km = Convert.ToDouble( ls_oil_km );
			// Rounds to one decimal, so 12.345 shows as 12.3.
			ld_oil_km = Math.Round(ld_oil_km,1);
			this.labelAvgFuel.Text = ld_oil_km.ToString() + " km / L";


			// 지출 통계 ///////////////////////////////////
			dw_st_output_total.Reset();
			dw_st_output_total.InsertRow(1);
			dw_st_output_total.SetItemString(1,"sname","검사비");
			dw_st_output_total.InsertRow(2);
			dw_st_output_total.SetItemString(2,"sname","견인료");
			dw_st_output_total.InsertRow(3);
			dw_st_output_total.SetItemString(3,"sname","범칙금");
			dw_st_output_total.InsertRow(4);
			dw_st_output_total.SetItemString(4,"sname","보험료");
			dw_st_output_total.InsertRow(5);
			dw_st_output_total.SetItemString(5,"sname","소모품");
			dw_st_output_total.InsertRow(6);
			dw_st_output_total.SetItemString(6,"sname","세차비");
			dw_st_output_total.InsertRow(7);
			dw_st_output_total.SetItemString(7,"sname","세금");
			dw_st_output_total.InsertRow(8);
			dw_st_output_total.SetItemString(8,"sname","장식품");
			dw_st_output_total.InsertRow(9);
			dw_st_output_total.SetItemString(9,"sname","정비비");
			dw_st_output_total.InsertRow(10);
			dw_st_output_total.SetItemString(10,"sname","주유비");
			dw_st_output_total.InsertRow(11);
			dw_st_output_total.SetItemString(11,"sname","주차비");
			dw_st_output_total.InsertRow(12);
			dw_st_output_total.SetItemString(12,"sname","통행료");
			dw_st_output_total.InsertRow(13);
			dw_st_output_total.SetItemString(13,"sname","할부금");
			dw_st_output_total.InsertRow(14);
			dw_st_output_total.SetItemString(14,"sname","기타");

			// The year is the combo index plus 2000, so index 8 gives 2008.
			int li_year = this.comboBoxStYear.SelectedIndex+2000;
			for(int i=1; i<13; i++) {
				ls_y1 = li_year.ToString();
				if ( i < 10 ) {
					ls_y1 = ls_y1 + "0" + i.ToString();
				} else {
					ls_y1 += i.ToString();
				}
				// For March 2008 the bounds are "20080300" and "20080399". A string comparison
				// between them covers every eight-character date in that month.
				ls_y2 = ls_y1 + "99";
				ls_y1 = ls_y1 + "00";

				ls_sql = " select ";
				ls_sql += "		b_type, sum(b_money) ";
				ls_sql += "	from ";
				ls_sql += "		carOutputTable ";
				ls_sql += "	where ";
				ls_sql += "		carid = " + ls_carid;
				ls_sql += "		and b_date between '" + ls_y1 + "' and '" + ls_y2 + "' ";
				ls_sql += "	group by ";
				ls_sql += "		b_type ";
				
				oleDbCommand1 = new System.Data.OleDb.OleDbCommand( ls_sql, oleDbConnection1 );
				
				dr_1_first = oleDbCommand1.ExecuteReader();

				while (dr_1_first.Read()) {

					// Finds the category row whose name equals the expense type, searching rows 1
					// to RowCount+1.
					li_row = dw_st_output_total.FindRow("sname = '" + dr_1_first.GetString(0) + "'",1,dw_st_output_total.RowCount+1);
					// Amounts are shown in thousands with a floor of 1. For example, 450 becomes
					// 0.45 and is raised to 1, while 25000 becomes 25. The value goes into column
					// sdt1 to sdt12 for the month.
					ld_b_money = dr_1_first.GetDouble(1) / 1000;
					if ( ld_b_money < 1 ) {
						ld_b_money = 1;
					}
					dw_st_output_total.SetItemDouble(li_row,"sdt"+i.ToString(), ld_b_money);
				}

				dr_1_first.Close();
				oleDbCommand1.Dispose();
			}

			oleDbConnection1.Close();
		}


		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			FormAboutSoldaNix frm = new FormAboutSoldaNix();
			frm.ShowDialog();
		}

		private void comboBoxStYear_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Statistics are recalculated only after ib_stChk has been set.
			if ( ! this.ib_stChk ) {
				return;
			}
			readStastics();			
		}

		/// <summary>
		/// Blocks typing in fueldate on key press, the same way the output grid locks b_date.
		/// </summary>
		private void dw_fuel_DataWindowKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			dw_fuel.Modify("fueldate.protect = '1'");			
		}

		/// <summary>
		/// When the form closes, deletes dated backup folders older than six months, makes today's
		/// folder, and copies the database file into it.
		/// </summary>
		private void FormMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string ls_exe_path;
			string ls_backup_path;

			// 일, 시각 추출
			string ls_ymd;
			
			// 오늘 일자
			ls_ymd = DateTime.Now.Year.ToString();

			// 백업 경로, 경로 아래의 폴더 리스트 가져오기
			ls_exe_path = System.Windows.Forms.Application.StartupPath;
			ls_backup_path = ls_exe_path + "\\BackUp";
			if ( ! System.IO.Directory.Exists(ls_backup_path) ) {
				System.IO.Directory.CreateDirectory(ls_backup_path);
			}
			// The folder list is taken before today's folder is created below.
			string[] ls_dirList = System.IO.Directory.GetDirectories(ls_backup_path);

			// 폴더를 검색하면서 ,6개월이 지난 폴더는 삭제한다.
			string ls_FileCreateDate;
			long li_FileCreateDate = 0;
			// Used to find where each folder name starts inside the full path.
			int  li_backupPathLen = ls_backup_path.Length;
			Int64 li_ymd_a = 0;

			// 일자 정보 만들기
			if ( DateTime.Now.Month < 10 ) {
				ls_ymd = ls_ymd + "0" + DateTime.Now.Month.ToString();
			} else {
				ls_ymd += DateTime.Now.Month.ToString();
			}

			if ( DateTime.Now.Day < 10 ) {
				ls_ymd = ls_ymd + "0" + DateTime.Now.Day.ToString();
			} else {
				ls_ymd += DateTime.Now.Day.ToString();
			}

			ls_backup_path = ls_backup_path + "\\" + ls_ymd;

			// The cutoff keeps the day and goes back six months, borrowing a year when needed. For
			// 20080315, the month becomes -3 and then 9, and the year 2007, giving 20070915. The
			// number is only compared, so a day the target month lacks does no harm.
			int year = Convert.ToInt32(ls_ymd.Substring(0,4));
			int month = Convert.ToInt32(ls_ymd.Substring(4,2)) - 6;
			int day = Convert.ToInt32(ls_ymd.Substring(6,2));

			if ( month < 1 ) {
				month = month + 12;
				year = year - 1;
			}
						
			ls_FileCreateDate = year.ToString();
			
			if ( month < 10 ) {
				ls_FileCreateDate = ls_FileCreateDate + "0" + month.ToString();
			} else {
				ls_FileCreateDate += month.ToString();
			}
			if ( day < 10 ) {
				ls_FileCreateDate = ls_FileCreateDate + "0" + day.ToString();
			} else {
				ls_FileCreateDate += day.ToString();
			}

			li_FileCreateDate = Convert.ToInt32(ls_FileCreateDate);

			for(int i=0; i < ls_dirList.Length; i++) {

				// Takes the eight characters after the backup path and its backslash. Each folder
				// name must start with eight digits for Convert.ToInt64 to succeed.
				ls_FileCreateDate = ls_dirList[ i ].Substring(li_backupPathLen+1,8);
				li_ymd_a = Convert.ToInt64(ls_FileCreateDate);
				if ( li_ymd_a <  li_FileCreateDate) {
					// Deletes recursively, so the folder and the database copy inside it go
					// together.
					System.IO.Directory.Delete( ls_dirList[i], true );
				}
			}

			if ( ! System.IO.Directory.Exists(ls_backup_path) ) {
				System.IO.Directory.CreateDirectory(ls_backup_path);
			}

			try {
				// Overwrite is true, so closing again on the same day replaces that day's copy.
				System.IO.File.Copy(ls_exe_path + "\\soldaNixNote.mdb", ls_backup_path + "\\soldaNixNote.mdb", true);
			} catch (Exception) {
				MessageBox.Show("soldaNixNote.mdb 를 복사하는데 문제가 발생했습니다.\r\n\r\n하드 디스크의 여유공간 또는 상태를 확인해주십시오.\r\n\r\n다른 문제가 없다면 고객센터에 꼭 알려주십시오.","알림",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}

		}

		private void labelPrint_Click(object sender, System.EventArgs e)
		{
			// Builds a yyyy/MM/dd string. A length of 6 means a one-digit month, so "2008/8"
			// becomes "2008/08"; the day gets the same padding below.
			string ls_ymd = DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month.ToString() ;
			if ( ls_ymd.Length == 6 ) {
				ls_ymd = DateTime.Now.Year.ToString() + "/0" + DateTime.Now.Month.ToString() ;
			}
			if ( DateTime.Now.Day < 10 ) {
				ls_ymd = ls_ymd + "/0" + DateTime.Now.Day.ToString() ;
			} else {
				ls_ymd = ls_ymd + "/" + DateTime.Now.Day.ToString();
			}
			
			string ls_car = this.comboBoxCar.SelectedItem.ToString();
			// Writes the car name and date into the t_car and t_date text objects of the printed
			// layout.
			dw_fuel.Modify("t_car.text = '" + ls_car + "'" );
			dw_fuel.Modify("t_date.text = '" + ls_ymd + "'" );

			// The flag stays set while the print dialog is open. The summary band is 24 high only
			// for printing and is hidden again afterwards.
			this.ib_fuelRetrieve = true;
			dw_fuel.Modify("datawindow.summary.height = '24'");
			dw_fuel.PrintDialog();
			dw_fuel.Modify("datawindow.summary.height = '0'");
			this.ib_fuelRetrieve = false;
		}

		private void label11_Click(object sender, System.EventArgs e)
		{
			string ls_ymd = DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month.ToString() ;
			if ( ls_ymd.Length == 6 ) {
				ls_ymd = DateTime.Now.Year.ToString() + "/0" + DateTime.Now.Month.ToString() ;
			}
			if ( DateTime.Now.Day < 10 ) {
				ls_ymd = ls_ymd + "/0" + DateTime.Now.Day.ToString() ;
			} else {
				ls_ymd = ls_ymd + "/" + DateTime.Now.Day.ToString();
			}
			
			string ls_car = this.comboBoxCar.SelectedItem.ToString();
			dw_check.Modify("t_car.text = '" + ls_car + "'" );
			dw_check.Modify("t_date.text = '" + ls_ymd + "'" );

			// Same pattern as labelPrint_Click, applied to dw_check.
			this.ib_checkRetrieve = true;
			dw_check.Modify("datawindow.summary.height = '24'");
			dw_check.PrintDialog();
			dw_check.Modify("datawindow.summary.height = '0'");
			this.ib_checkRetrieve = false;
		}

		private void labelPrint5_Click(object sender, System.EventArgs e)
		{
			string ls_ymd = DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month.ToString() ;
			if ( ls_ymd.Length == 6 ) {
				ls_ymd = DateTime.Now.Year.ToString() + "/0" + DateTime.Now.Month.ToString() ;
			}
			if ( DateTime.Now.Day < 10 ) {
				ls_ymd = ls_ymd + "/0" + DateTime.Now.Day.ToString() ;
			} else {
				ls_ymd = ls_ymd + "/" + DateTime.Now.Day.ToString();
			}
			
			string ls_car = this.comboBoxCar.SelectedItem.ToString();
			dw_output.Modify("t_car.text = '" + ls_car + "'" );
			dw_output.Modify("t_date.text = '" + ls_ymd + "'" );

			// While this flag is set, dw_output_ItemFocusChanged returns early, so printing cannot
			// open the calendar.
			this.ib_outputRetrieve = true;
			dw_output.Modify("datawindow.footer.height = '24'");
			dw_output.PrintDialog();
			dw_output.Modify("datawindow.footer.height = '0'");
			this.ib_outputRetrieve = false;
		}

		private void labelPrint6_Click(object sender, System.EventArgs e)
		{
			// The statistics printout covers a year, so only the current year is stamped on it.
			string ls_ymd = DateTime.Now.Year.ToString();
			string ls_car = this.comboBoxCar.SelectedItem.ToString();
			dw_st_output_total.Modify("t_car.text = '" + ls_car + "'" );
			dw_st_output_total.Modify("t_date.text = '" + ls_ymd + "'" );
			dw_st_output_total.Modify("datawindow.footer.height = '24'");
			dw_st_output_total.PrintDialog();
			dw_st_output_total.Modify("datawindow.footer.height = '0'");
		}
	}
}
