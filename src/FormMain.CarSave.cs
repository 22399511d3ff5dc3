/*
 * Saves the vehicle held in row 1 of dw_car_information to carInformationTable, either as a new
 * row or as an update of the row with the same carid, chosen by that row's row_status column.
 * Before writing, it requires a non-blank name, strips single quotes from it, and asks the table
 * whether another vehicle already uses that name, stopping with a warning if so. The SQL for the
 * vehicle itself is built by joining the window's values into text, with blank text fields stored
 * as a single space and inner quotes doubled. A new vehicle also gets a set of default rows in
 * checkTable keyed by the carid just created, written through parameterized commands. The shared
 * oleDbConnection1 is opened on demand and closed on the duplicate path, on a failed insert or
 * update, and after the writes finish, while oleDbCommand1 is rebuilt and disposed for each
 * statement. On success the window and the vehicle combo list are refreshed so the next save
 * starts from a known row_status.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace SoldaNix
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Takes no arguments and returns nothing; every input is read from row 1 of
		/// dw_car_information, and every result is a database write, a message box or a change to
		/// the form's controls.
		/// </summary>
		private void saveCarInformation()
		{
			string oleDbQuery;		
			// Holds the carid value returned by the duplicate-name query, not a count of rows; any
			// value above zero is read as "another vehicle already has this name".
			int affectedRows = 0;

			// Commits any value still being edited in the data window into its row, so the item
			// reads below see what the user last typed rather than the previous value.
			this.dw_car_information.AcceptText();

			// 차량 등록명이 없는경우 에러 표시
			if (this.dw_car_information.IsItemNull(1, "carregistername") == true || this.dw_car_information.GetItemString(1, "carregistername").Trim() == "")
			{
				// A null or whitespace-only name stops the save here, before the connection is
				// opened, so nothing is written and no connection needs closing.
				MessageBox.Show("차량 이름을 입력하지 않으셨습니다.\r\n\r\n확인 후 저장하여 주시기 바랍니다.", "카노트 차량관리", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			else
			{
				// The trimmed name with every single quote removed is written back into the row,
				// so the duplicate check, the insert and the update all use the same cleaned
				// value; for example "  My 'Van' " becomes "My Van".
				this.dw_car_information.SetItemString(1, "carregistername", this.dw_car_information.GetItemString(1, "carregistername").Trim().Replace("'", ""));
			}

			// 저장할 차량정보를 확인하기 위해 DB 연결
			if (this.oleDbConnection1.State == ConnectionState.Closed)		// DB가 연결되어 있지 않았다면...
			{
				// An already open connection is reused as is; the later Close calls shut it
				// whether it was opened here or earlier.
				this.oleDbConnection1.Open();
			}

			// Only the value "I" selects the new-vehicle branch; any other row_status value is
			// handled as an edit of an existing carid.
			if (this.dw_car_information.GetItemString(1, "row_status") == "I")		// 신규 입력인 경우
			{
				// 해당 차계부명을 가진 기록 검색
				oleDbQuery = " select ";
				oleDbQuery += "\t\tcarid ";
				oleDbQuery += " from ";
				oleDbQuery += "\t\tcarInformationTable ";
				oleDbQuery += "\twhere ";
				// Unlike the other text fields, the name is not quote-doubled here, because the
				// earlier step already removed its single quotes.
				oleDbQuery += "\t\tcarName = '" + this.dw_car_information.GetItemString(1, "carregistername") + "'";
			}
			else		// 수정인 경우
			{
				// 해당 차계부명을 가졌으나 Row ID 가 다른 기록 검색
				oleDbQuery = " select ";
				oleDbQuery += "\t\tcarid ";
				oleDbQuery += " from ";
				oleDbQuery += "\t\tcarInformationTable ";
				oleDbQuery += "\twhere ";
				oleDbQuery += "\t\tcarName = '" + this.dw_car_information.GetItemString(1, "carregistername") + "'";
				// Excluding the row's own carid keeps an edit that leaves the name unchanged from
				// matching itself; editing carid 7 named "Van" only finds other rows named "Van".
				// The double carid is written as plain text, for example "7".
				oleDbQuery += "\t\tand carid <> " + this.dw_car_information.GetItemDouble(1, "carid").ToString();
			}

			// oleDbCommand1 is a form-level field, replaced with a new command for each statement
			// in this method and disposed after use.
			oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
			try
			{
				// ExecuteScalar returns the first column of the first matching row, here a carid.
				// When no row matches it returns null, ToString then throws, and the catch sets
				// the value to 0, which the next test reads as "no duplicate"; any other failure
				// of the query ends the same way.
				affectedRows = Convert.ToInt32(oleDbCommand1.ExecuteScalar().ToString());
			}
			catch(Exception)
			{
				affectedRows = 0;
			}
			// The connection stays open after this so the insert or update below can use it.
			oleDbCommand1.Dispose();

			if (affectedRows > 0)		// 같은 이름을 가지고 있는 기록이 있다면...
			{
				// The connection is closed before the warning so it is not held open while the
				// dialog waits for the user.
				oleDbConnection1.Close();

				MessageBox.Show("해당 '차계부 등록명'은 이미 등록되어 있습니다.\r\n\r\n확인후 다른 이름으로 저장해주십시오.", "카노트 차량관리", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			else		// 같은 이름을 가지지 않았다면...
			{
			
				// Same test as before the duplicate query; row_status has not been changed since,
				// so both tests pick the same branch.
				if (this.dw_car_information.GetItemString(1, "row_status") == "I")		// 신규 입력인 경우
				{
					//cast into query string
					oleDbQuery = " insert ";
					oleDbQuery += "\tinto carInformationTable ";
					// The column list and the values appended below must stay in the same order,
					// sixteen of each; note that the window's carkind fills carType,
					// carinsrpartnerphone fills carInsrTel and carinsrquickphone fills
					// carInsrSpclTel.
					oleDbQuery += "\t\t(carName, carOwner, carType, carModel, carMadeYear, carNumber, ";
					oleDbQuery += "\t\tcarFirstKM, carBuyDate, carRegisterDate, ";
					oleDbQuery += "\t\tcarTotalMoney, carInsrCompany, carInsrPartner, carInsrTel, ";
					oleDbQuery += "\t\tcarInsrSpclTel, carInsrExpireDate,carMemo) ";
					// The first value opens the values list and carries the already cleaned name
					// without further quoting.
					oleDbQuery += "\tvalues ('" + this.dw_car_information.GetItemString(1, "carregistername") + "'";
					if (this.dw_car_information.IsItemNull(1, "carowner") == true || this.dw_car_information.GetItemString(1, "carowner").Trim() == "")
					{
						// A null or blank text field is stored as a single space rather than as
						// NULL; every text column after this follows the same rule.
						oleDbQuery += ",' '";
					}
					else
					{
						// Non-blank values are stored untrimmed, with each single quote doubled so
						// it stays inside the SQL string; for example a'b is written as 'a''b'.
						oleDbQuery += ",'" + this.dw_car_information.GetItemString(1, "carowner").Replace("'", "''") + "'";
					}
					if (this.dw_car_information.IsItemNull(1, "carkind") == true || this.dw_car_information.GetItemString(1, "carkind").Trim() == "")
					{
						oleDbQuery += ",' '";
					}
					else
					{
						oleDbQuery += ",'" + this.dw_car_information.GetItemString(1, "carkind").Replace("'", "''") + "'";
					}
					if (this.dw_car_information.IsItemNull(1, "carmodel") == true || this.dw_car_information.GetItemString(1, "carmodel").Trim() == "")
					{
						oleDbQuery += ",' '";
					}
					else
					{
						oleDbQuery += ",'" + this.dw_car_information.GetItemString(1, "carmodel").Replace("'", "''") + "'";
					}
					if (this.dw_car_information.IsItemNull(1, "carmadeyearmonth") == true || this.dw_car_information.GetItemString(1, "carmadeyearmonth").Trim() == "")
					{
						oleDbQuery += ",' '";
					}
					else
					{
						oleDbQuery += ",'" + this.dw_car_information.GetItemString(1, "carmadeyearmonth").Replace("'", "''") + "'";
					}
					if (this.dw_car_information.IsItemNull(1, "carnumber") == true || this.dw_car_information.GetItemString(1, "carnumber").Trim() == "")
					{
						oleDbQuery += ",' '";
					}
					else
					{
						oleDbQuery += ",'" + this.dw_car_information.GetItemString(1, "carnumber").Replace("'", "''") + "'";
					}
					// Numeric columns are written without quotes from the double's ToString, for
					// example 15000 becomes ",15000"; no null or blank test is made for these two
					// fields.
					oleDbQuery += "," + this.dw_car_information.GetItemDouble(1, "carfirstkm").ToString();
					if (this.dw_car_information.IsItemNull(1, "carbuydate") == true || this.dw_car_information.GetItemString(1, "carbuydate").Trim() == "")
					{
						oleDbQuery += ",' '";
					}
					else
					{
						oleDbQuery += ",'" + this.dw_car_information.GetItemString(1, "carbuydate").Replace("'", "''") + "'";
					}
					if (this.dw_car_information.IsItemNull(1, "carregisterdate") == true || this.dw_car_information.GetItemString(1, "carregisterdate").Trim() == "")
					{
						oleDbQuery += ",' '";
					}
					else
					{
						oleDbQuery += ",'" + this.dw_car_information.GetItemString(1, "carregisterdate").Replace("'", "''") + "'";
					}
					// Like carfirstkm, the total money value is written as an unquoted number.
					oleDbQuery += "," + this.dw_car_information.GetItemDouble(1, "cartotalmoney").ToString();
					if (this.dw_car_information.IsItemNull(1, "carinsrcompany") == true || this.dw_car_information.GetItemString(1, "carinsrcompany").Trim() == "")
					{
						oleDbQuery += ",' '";
					}
					else
					{
						oleDbQuery += ",'" + this.dw_car_information.GetItemString(1, "carinsrcompany").Replace("'", "''") + "'";
					}
					if (this.dw_car_information.IsItemNull(1, "carinsrpartner") == true || this.dw_car_information.GetItemString(1, "carinsrpartner").Trim() == "")
					{
						oleDbQuery += ",' '";
					}
					else
					{
						oleDbQuery += ",'" + this.dw_car_information.GetItemString(1, "carinsrpartner").Replace("'", "''") + "'";
					}
					// This value ends up in carInsrTel, matching its place in the column list.
					if (this.dw_car_information.IsItemNull(1, "carinsrpartnerphone") == true || this.dw_car_information.GetItemString(1, "carinsrpartnerphone").Trim() == "")
					{
						oleDbQuery += ",' '";
					}
					else
					{
						oleDbQuery += ",'" + this.dw_car_information.GetItemString(1, "carinsrpartnerphone").Replace("'", "''") + "'";
					}
					// This value ends up in carInsrSpclTel, the fourteenth column of the list.
					if (this.dw_car_information.IsItemNull(1, "carinsrquickphone") == true || this.dw_car_information.GetItemString(1, "carinsrquickphone").Trim() == "")
					{
						oleDbQuery += ",' '";
					}
					else
					{
						oleDbQuery += ",'" + this.dw_car_information.GetItemString(1, "carinsrquickphone").Replace("'", "''") + "'";
					}
					if (this.dw_car_information.IsItemNull(1, "carinsrexpiredate") == true || this.dw_car_information.GetItemString(1, "carinsrexpiredate").Trim() == "")
					{
						oleDbQuery += ",' '";
					}
					else
					{
						oleDbQuery += ",'" + this.dw_car_information.GetItemString(1, "carinsrexpiredate").Replace("'", "''") + "'";
					}
					if (this.dw_car_information.IsItemNull(1, "carmemo") == true || this.dw_car_information.GetItemString(1, "carmemo").Trim() == "")
					{
						// The last value also closes the values parenthesis, in both the blank and
						// the non-blank case.
						oleDbQuery += ",' ')";
					}
					else
					{
						oleDbQuery += ",'" + this.dw_car_information.GetItemString(1, "carmemo").Replace("'", "''") + "')";
					}

					// The vehicle row is written first; the check rows below depend on its carid
					// existing.
					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					try
					{
						oleDbCommand1.ExecuteNonQuery();
					}
					catch (Exception error)
					{
						// A failed insert shows the provider's message in a box and ends the
						// method, so no default checks are tied to another vehicle.
						MessageBox.Show(error.Message);
						oleDbCommand1.Dispose();
						oleDbConnection1.Close();
						return;
					}
					// Reached only when the insert succeeded; the connection is still open for the
					// follow-up statements.
					oleDbCommand1.Dispose();
					
					oleDbQuery = " select ";
					oleDbQuery += "\t\tmax(carid) ";
					oleDbQuery += " from ";
					oleDbQuery += "\t\tcarInformationTable ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					// Reads the largest carid in the table and uses it as the new vehicle's id for
					// every check row below; it is converted to Int32 at each parameter.
					string carRowID = oleDbCommand1.ExecuteScalar().ToString();
					oleDbCommand1.Dispose();

					// Check rows are written with placeholders, so their values travel as
					// parameters and need no quoting or escaping in the text.
					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					// OLE DB commands bind parameters by position, so the Add calls must follow
					// the order of the placeholders in the values list: type, name, amount, unit,
					// carid.
					oleDbCommand1.Parameters.Add("@c_type", "교환");
					oleDbCommand1.Parameters.Add("@c_name", "엔진오일");
					// c_amount is a number paired with the unit in c_each; here 5000 with "km".
					oleDbCommand1.Parameters.Add("@c_amount", 5000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					// Each check row is a separate command, executed and disposed before the next
					// one is built.
					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "교환");
					oleDbCommand1.Parameters.Add("@c_name", "엔진오일필터");
					oleDbCommand1.Parameters.Add("@c_amount", 5000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "교환");
					oleDbCommand1.Parameters.Add("@c_name", "연료필터");
					oleDbCommand1.Parameters.Add("@c_amount", 20000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "교환");
					oleDbCommand1.Parameters.Add("@c_name", "타이밍벨트");
					oleDbCommand1.Parameters.Add("@c_amount", 80000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

                    oleDbQuery = " insert into checkTable ";
                    oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
                    oleDbQuery += "\tvalues ";
                    oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

                    oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
                    oleDbCommand1.Parameters.Add("@c_type", "교환");
                    oleDbCommand1.Parameters.Add("@c_name", "디스크삼발이");
                    oleDbCommand1.Parameters.Add("@c_amount", 75000);
                    oleDbCommand1.Parameters.Add("@c_each", "km");
                    oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

                    oleDbCommand1.ExecuteNonQuery();
                    oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "교환");
					oleDbCommand1.Parameters.Add("@c_name", "에어크리너/엘리먼트");
					oleDbCommand1.Parameters.Add("@c_amount", 5000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "교환");
					oleDbCommand1.Parameters.Add("@c_name", "항균(에어컨)필터");
					oleDbCommand1.Parameters.Add("@c_amount", 5000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "교환");
					oleDbCommand1.Parameters.Add("@c_name", "점화플러그");
					oleDbCommand1.Parameters.Add("@c_amount", 20000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					// From here c_type takes the other value used by these default rows, before
					// switching back further down.
					oleDbCommand1.Parameters.Add("@c_type", "점검");
					oleDbCommand1.Parameters.Add("@c_name", "냉각수");
					oleDbCommand1.Parameters.Add("@c_amount", 5000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "점검");
					oleDbCommand1.Parameters.Add("@c_name", "배터리");
					// This row pairs a small number with the unit "년" instead of "km", so c_amount
					// is read together with c_each, not as a distance alone.
					oleDbCommand1.Parameters.Add("@c_amount", 2);
					oleDbCommand1.Parameters.Add("@c_each", "년");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "점검");
					oleDbCommand1.Parameters.Add("@c_name", "점화(고압) 케이블");
					oleDbCommand1.Parameters.Add("@c_amount", 30000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "점검");
					oleDbCommand1.Parameters.Add("@c_name", "수동변속기 오일");
					oleDbCommand1.Parameters.Add("@c_amount", 40000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "점검");
					oleDbCommand1.Parameters.Add("@c_name", "와이퍼블레이드");
					oleDbCommand1.Parameters.Add("@c_amount", 20000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "점검");
					oleDbCommand1.Parameters.Add("@c_name", "자동변속기 오일");
					oleDbCommand1.Parameters.Add("@c_amount", 40000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "점검");
					oleDbCommand1.Parameters.Add("@c_name", "타이어위치교환");
					oleDbCommand1.Parameters.Add("@c_amount", 10000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "점검");
					oleDbCommand1.Parameters.Add("@c_name", "미션오일 (오토)");
					oleDbCommand1.Parameters.Add("@c_amount", 30000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					// c_type returns to the value used by the first rows, again with the "년" unit.
					oleDbCommand1.Parameters.Add("@c_type", "교환");
					oleDbCommand1.Parameters.Add("@c_name", "부동액");
					oleDbCommand1.Parameters.Add("@c_amount", 2);
					oleDbCommand1.Parameters.Add("@c_each", "년");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "교환");
					oleDbCommand1.Parameters.Add("@c_name", "타이어");
					oleDbCommand1.Parameters.Add("@c_amount", 3);
					oleDbCommand1.Parameters.Add("@c_each", "년");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "교환");
					oleDbCommand1.Parameters.Add("@c_name", "팬벨트");
					oleDbCommand1.Parameters.Add("@c_amount", 20000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "교환");
					oleDbCommand1.Parameters.Add("@c_name", "엔진오일");
					oleDbCommand1.Parameters.Add("@c_amount", 5000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();

					oleDbQuery = " insert into checkTable ";
					oleDbQuery += "\t\t(c_type, c_name, c_amount, c_each, carid) ";
					oleDbQuery += "\tvalues ";
					oleDbQuery += "\t\t(@c_type, @c_name, @c_amount, @c_each, @carid) ";

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);
					oleDbCommand1.Parameters.Add("@c_type", "교환");
					oleDbCommand1.Parameters.Add("@c_name", "엔진오일");
					oleDbCommand1.Parameters.Add("@c_amount", 5000);
					oleDbCommand1.Parameters.Add("@c_each", "km");
					oleDbCommand1.Parameters.Add("@carid", Convert.ToInt32(carRowID));

					oleDbCommand1.ExecuteNonQuery();
					oleDbCommand1.Dispose();
				}
				else		// 기존 자료 수정인 경우
				{
					//cast into query string
					oleDbQuery = " update ";
					oleDbQuery += "\t\tcarInformationTable ";
					oleDbQuery += "\tset ";
					// The name is again placed without doubling quotes because it is already
					// quote-free; each assignment ends with a comma except the last one before the
					// where clause.
					oleDbQuery += "\t\tcarName = '" + this.dw_car_information.GetItemString(1, "carregistername") + "', ";
					// The update applies the same rules as the insert: null or blank text becomes
					// a single space, other text is quote-doubled and left untrimmed.
					if (this.dw_car_information.IsItemNull(1, "carowner") == true || this.dw_car_information.GetItemString(1, "carowner").Trim() == "")
					{
						oleDbQuery += "\t\tcarOwner = ' ', ";
					}
					else
					{
						oleDbQuery += "\t\tcarOwner = '" + this.dw_car_information.GetItemString(1, "carowner").Replace("'", "''") + "', ";
					}
					if (this.dw_car_information.IsItemNull(1, "carkind") == true || this.dw_car_information.GetItemString(1, "carkind").Trim() == "")
					{
						oleDbQuery += "\t\tcarType = ' ', ";
					}
					else
					{
						oleDbQuery += "\t\tcarType = '" + this.dw_car_information.GetItemString(1, "carkind").Replace("'", "''") + "', ";
					}
					if (this.dw_car_information.IsItemNull(1, "carmodel") == true || this.dw_car_information.GetItemString(1, "carmodel").Trim() == "")
					{
						oleDbQuery += "\t\tcarModel = ' ', ";
					}
					else
					{
						oleDbQuery += "\t\tcarModel = '" + this.dw_car_information.GetItemString(1, "carmodel").Replace("'", "''") + "', ";
					}
					if (this.dw_car_information.IsItemNull(1, "carmadeyearmonth") == true || this.dw_car_information.GetItemString(1, "carmadeyearmonth").Trim() == "")
					{
						oleDbQuery += "\t\tcarMadeYear = ' ', ";
					}
					else
					{
						oleDbQuery += "\t\tcarMadeYear = '" + this.dw_car_information.GetItemString(1, "carmadeyearmonth").Replace("'", "''") + "', ";
					}
					if (this.dw_car_information.IsItemNull(1, "carnumber") == true || this.dw_car_information.GetItemString(1, "carnumber").Trim() == "")
					{
						oleDbQuery += "\t\tcarNumber = ' ', ";
					}
					else
					{
						oleDbQuery += "\t\tcarNumber = '" + this.dw_car_information.GetItemString(1, "carnumber").Replace("'", "''") + "', ";
					}
					// Written as an unquoted number from the double, followed by a comma because
					// more assignments follow.
					oleDbQuery += "\t\tcarFirstKM = " + this.dw_car_information.GetItemDouble(1, "carfirstkm").ToString() + ", ";
					if (this.dw_car_information.IsItemNull(1, "carbuydate") == true || this.dw_car_information.GetItemString(1, "carbuydate").Trim() == "")
					{
						oleDbQuery += "\t\tcarBuyDate = ' ', ";
					}
					else
					{
						oleDbQuery += "\t\tcarBuyDate = '" + this.dw_car_information.GetItemString(1, "carbuydate").Replace("'", "''") + "', ";
					}
					if (this.dw_car_information.IsItemNull(1, "carregisterdate") == true || this.dw_car_information.GetItemString(1, "carregisterdate").Trim() == "")
					{
						oleDbQuery += "\t\tcarRegisterDate = ' ', ";
					}
					else
					{
						oleDbQuery += "\t\tcarRegisterDate = '" + this.dw_car_information.GetItemString(1, "carregisterdate").Replace("'", "''") + "', ";
					}
					oleDbQuery += "\t\tcarTotalMoney = " + this.dw_car_information.GetItemDouble(1, "cartotalmoney").ToString() + ", ";
					if (this.dw_car_information.IsItemNull(1, "carinsrcompany") == true || this.dw_car_information.GetItemString(1, "carinsrcompany").Trim() == "")
					{
						oleDbQuery += "\t\tcarInsrCompany = ' ', ";
					}
					else
					{
						oleDbQuery += "\t\tcarInsrCompany = '" + this.dw_car_information.GetItemString(1, "carinsrcompany").Replace("'", "''") + "', ";
					}
					if (this.dw_car_information.IsItemNull(1, "carinsrpartner") == true || this.dw_car_information.GetItemString(1, "carinsrpartner").Trim() == "")
					{
						oleDbQuery += "\t\tcarInsrPartner = ' ', ";
					}
					else
					{
						oleDbQuery += "\t\tcarInsrPartner = '" + this.dw_car_information.GetItemString(1, "carinsrpartner").Replace("'", "''") + "', ";
					}
					if (this.dw_car_information.IsItemNull(1, "carinsrpartnerphone") == true || this.dw_car_information.GetItemString(1, "carinsrpartnerphone").Trim() == "")
					{
						// The window's partner phone is stored in carInsrTel, the same column the
						// insert uses for it.
						oleDbQuery += "\t\tcarInsrTel = ' ', ";
					}
					else
					{
						oleDbQuery += "\t\tcarInsrTel = '" + this.dw_car_information.GetItemString(1, "carinsrpartnerphone").Replace("'", "''") + "', ";
					}
					if (this.dw_car_information.IsItemNull(1, "carinsrquickphone") == true || this.dw_car_information.GetItemString(1, "carinsrquickphone").Trim() == "")
					{
						oleDbQuery += "\t\tcarInsrSpclTel = ' ', ";
					}
					else
					{
						oleDbQuery += "\t\tcarInsrSpclTel = '" + this.dw_car_information.GetItemString(1, "carinsrquickphone").Replace("'", "''") + "', ";
					}
					if (this.dw_car_information.IsItemNull(1, "carinsrexpiredate") == true || this.dw_car_information.GetItemString(1, "carinsrexpiredate").Trim() == "")
					{
						oleDbQuery += "\t\tcarInsrExpireDate = ' ', ";
					}
					else
					{
						oleDbQuery += "\t\tcarInsrExpireDate = '" + this.dw_car_information.GetItemString(1, "carinsrexpiredate").Replace("'", "''") + "', ";
					}
					if (this.dw_car_information.IsItemNull(1, "carmemo") == true || this.dw_car_information.GetItemString(1, "carmemo").Trim() == "")
					{
						// No trailing comma here, since the where clause is appended directly
						// after this assignment.
						oleDbQuery += "\t\tcarMemo = ' '";
					}
					else
					{
						oleDbQuery += "\t\tcarMemo = '" + this.dw_car_information.GetItemString(1, "carmemo").Replace("'", "''") + "'";
					}
					oleDbQuery += "\twhere ";
					// Only the row with this carid is changed; for example carid 7 gives "carid =
					// 7".
					oleDbQuery += "\t\tcarid = " + this.dw_car_information.GetItemDouble(1, "carid").ToString();

					oleDbCommand1 = new System.Data.OleDb.OleDbCommand(oleDbQuery, oleDbConnection1);

					try 
					{
						oleDbCommand1.ExecuteNonQuery();
					}
					catch (Exception error) 
					{
						// A failed update shows the provider's message and ends the method, so
						// no success message is shown.
						MessageBox.Show(error.Message);
						oleDbCommand1.Dispose();
						oleDbConnection1.Close();
						return;
					}
					// Reached only when the update succeeded.
					oleDbCommand1.Dispose();
				}

				// The connection is closed once the writes succeed, before the form is refreshed.
				oleDbConnection1.Close();

				if (this.dw_car_information.GetItemString(1, "row_status") == "I")
				{
					// After a successful insert the window is cleared and a fresh empty row 1 is
					// added, so the form is ready to enter another vehicle.
					this.dw_car_information.Reset();
		
					this.dw_car_information.InsertRow(1);

					// Marking the fresh row with "I" makes the next save take the insert branch
					// again.
					this.dw_car_information.SetItemString(1, "row_status", "I");

					// The selection is reset to the first entry before the list is rebuilt, so the
					// rebuilt list includes the vehicle just added.
					this.comboBoxCar.SelectedIndex = 0;					// 차량 목록 선택 초기화
					this.makeCarComboList();							// 차량 목록 재설정
					MessageBox.Show("새 차량이 등록되었습니다.\r\n\r\n왼쪽의 [차량 선택] 목록에서 차량을 선택해주십시오..", "카노트 차량관리", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					// Setting "N" keeps the next save on the edit path, which excludes this carid
					// from the duplicate check and updates by carid.
					this.dw_car_information.SetItemString(1, "row_status", "N");

					this.makeCarComboList();							// 차량 목록 재설정
					MessageBox.Show("저장되었습니다.\r\n\r\n[차량 선택] 에서 차량을 선택해주십시오.", "카노트 차량관리", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// Shown after either a successful insert or a successful update; the early returns
				// above leave it unchanged.
				this.labelCarDelete.Visible = true;
			}
		}
	}
}
