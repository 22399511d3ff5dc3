using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Sybase.DataWindow;
using System.Data.OleDb;

namespace SoldaNix
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds comboBoxCar with four fixed entries at indexes 0 to 3 (a prompt, a separator, a
		/// new-registration entry and another separator), then one car name per row of
		/// carInformationTable, so car names start at index 4. Other handlers rely on this layout:
		/// index 2 means register a new car, and anything below 4 means no car is chosen. Open is
		/// called unconditionally, so the connection must be closed on entry.
		/// </summary>
		private void makeCarComboList()
		{
			this.oleDbConnection1.Open();
			string ls_sql;

			ls_sql = " select ";
			ls_sql = ls_sql + "		carid, carname ";
			ls_sql = ls_sql + "	from ";
			ls_sql = ls_sql + "		carInformationTable ";


			oleDbCommand1 = new System.Data.OleDb.OleDbCommand(ls_sql, this.oleDbConnection1);
			System.Data.OleDb.OleDbDataReader dataReader = this.oleDbCommand1.ExecuteReader();

			//combobox 
			this.comboBoxCar.Items.Clear();
			this.comboBoxCar.Items.Add("차량 선택");
			this.comboBoxCar.Items.Add("---------");
			this.comboBoxCar.Items.Add("새로 등록");
			this.comboBoxCar.Items.Add("---------");

			while (dataReader.Read()) {
				// Only the name column (ordinal 1) is added; readCarInformation and readFuel look
				// the car up again by this name, so names act as the key.
				this.comboBoxCar.Items.Add(dataReader.GetString(1));
			}
			dataReader.Close();
			this.oleDbCommand1.Dispose();
			this.oleDbConnection1.Close();

			// With no cars the list holds only the four fixed entries, so the prompt is selected;
			// otherwise the first car at index 4 is. Clear left SelectedIndex at -1, so this
			// assignment raises the combo box's SelectedIndexChanged event.
			if (this.comboBoxCar.Items.Count < 5) {
				this.comboBoxCar.SelectedIndex = 0;
			} else {
				this.comboBoxCar.SelectedIndex = 4;
			}

		}


		/// <summary>
		/// The car list is filled first because the other screens key off the selected car.
		/// </summary>
		private void FormMain_Load(object sender, System.EventArgs e)
		{
			this.makeCarComboList();
		}

		/// <summary>
		/// Shows panel1 and hides panels 2 to 6, but only when a real car (index 4 or above) is
		/// selected; the fixed entries 0 to 3 get a warning instead. ii_selectedPanel records that
		/// panel 1 is now current.
		/// </summary>
		private void pictureBoxBt1_Click(object sender, System.EventArgs e)
		{
			if (this.comboBoxCar.SelectedIndex < 4) {
				MessageBox.Show("[차량 선택] 목록에서 차량을 우선 선택해주십시오.", "미르온 차계부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			this.ii_selectedPanel = 1;
			// Hidden panels are shrunk to 1x1 and parked at small offsets near the corner so they
			// cannot cover panel1; SuspendLayout and ResumeLayout batch these moves into one
			// layout pass.
			this.SuspendLayout();

			this.panel2.Visible = false;
			this.panel3.Visible = false;
			this.panel4.Visible = false;
			this.panel5.Visible = false;
			this.panel6.Visible = false;

			this.panel2.Location = new System.Drawing.Point(2, 2);
			this.panel2.Size = new Size(1, 1);
			this.panel3.Location = new System.Drawing.Point(3, 3);
			this.panel3.Size = new Size(1, 1);
			this.panel4.Location = new System.Drawing.Point(4, 4);
			this.panel4.Size = new Size(1, 1);
			this.panel5.Location = new System.Drawing.Point(5, 5);
			this.panel5.Size = new Size(1, 1);
			this.panel6.Location = new System.Drawing.Point(6, 6);
			this.panel6.Size = new Size(1, 1);

			this.panel1.Location = new System.Drawing.Point(112, 31);
			this.panel1.Size = new Size(687, 407);
			this.panel1.Visible = true;

			this.ResumeLayout();
		}

		/// <summary>
		/// Hides and collapses all six panels, then acts on the chosen index. Indexes 0, 1 and 3
		/// leave everything hidden, 2 opens panel1 with an empty insert row, and 4 or above loads
		/// the named car. For a real car it first reads a flag from setupTable; a value of Y or N
		/// means the one-time schema step has already been done.
		/// </summary>
		private void comboBoxCar_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.panel1.Visible = false;
			this.panel1.Size = new Size(1, 1);
			this.panel1.Location = new System.Drawing.Point(1, 1);

			this.panel2.Visible = false;
			this.panel2.Size = new Size(1, 1);
			this.panel2.Location = new System.Drawing.Point(2, 2);
			this.panel3.Visible = false;
			this.panel3.Size = new Size(1, 1);
			this.panel3.Location = new System.Drawing.Point(3, 3);
			this.panel4.Visible = false;
			this.panel4.Size = new Size(1, 1);
			this.panel4.Location = new System.Drawing.Point(4, 4);
			this.panel5.Visible = false;
			this.panel5.Size = new Size(1, 1);
			this.panel5.Location = new System.Drawing.Point(5, 5);
			this.panel6.Visible = false;
			this.panel6.Size = new Size(1, 1);
			this.panel6.Location = new System.Drawing.Point(6, 6);

			// The prompt and separators have nothing to show.
			if (this.comboBoxCar.SelectedIndex == 0 || this.comboBoxCar.SelectedIndex == 1 || this.comboBoxCar.SelectedIndex == 3) {
				return;
			}

			if (this.comboBoxCar.SelectedIndex == 2) {
				this.SuspendLayout();
				this.panel1.Location = new System.Drawing.Point(112, 26);
				this.panel1.Size = new Size(687, 407);
				this.panel1.Visible = true;
				this.ResumeLayout();

				this.dw_car_information.Reset();
				this.dw_car_information.InsertRow(1);
				this.dw_car_information.SetItemString(1, "row_status", "I");

				this.labelCarDelete.Visible = false;

				return;
			}

			string ls_ok = "";
			// The connection may already be open here, so it is opened only when closed.
			if (this.oleDbConnection1.State == ConnectionState.Closed) {
				this.oleDbConnection1.Open();
			}
			string ls_sql = " select ";
			ls_sql += "		tableUpdate20080421 ";
			ls_sql += " from ";
			ls_sql += "		setupTable ";

			this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand(ls_sql, this.oleDbConnection1);
			ls_ok = "0";
			
			// If the flag column does not exist yet the query throws, and the catch keeps ls_ok at
			// 0, which routes into the upgrade below. A null result would also throw on ToString
			// and land there.
			try {
				ls_ok = this.oleDbCommand1.ExecuteScalar().ToString();
			} catch(Exception)
			{
				ls_ok = "0";
			}
			
			this.oleDbCommand1.Dispose();

			// Already upgraded, so the car is loaded directly. The connection is closed first, and
			// readCarInformation reopens it.
			if (ls_ok == "Y" || ls_ok == "N") {
				this.oleDbConnection1.Close();
				this.readCarInformation();
				this.labelCarDelete.Visible = true;
				return;
			}

			// recalculFuel runs whenever the flag read fails, ahead of adding the column and
			// setting it to Y; once that succeeds, later selections skip both steps.
			this.recalculFuel();
			try {
				// tableUpdate20080421
				ls_sql = " alter ";
				ls_sql += "		table setupTable ";
				ls_sql += "	add ";
				ls_sql += "		tableUpdate20080421 varchar (1) default 'Y'";

				this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand(ls_sql, this.oleDbConnection1);
				this.oleDbCommand1.ExecuteNonQuery();
				this.oleDbCommand1.Dispose();

				ls_sql = " update ";
				ls_sql += "		setupTable ";
				ls_sql += "	set ";
				ls_sql += "		tableUpdate20080421 = 'Y' ";

				this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand(ls_sql, this.oleDbConnection1);
				this.oleDbCommand1.ExecuteNonQuery();
				this.oleDbCommand1.Dispose();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
			this.oleDbConnection1.Close();

		    // The selected car is loaded and deletion enabled whether or not the upgrade
		    // succeeded.
		    this.readCarInformation();

			this.labelCarDelete.Visible = true;

			
		}

		/// <summary>
		/// Fills two lists from oilBankTable in one pass. comboBoxOilBank gets a prompt at index 0
		/// followed by station names. The oilbank drop-down child of dw_fuel gets id and name
		/// pairs, so a fuel row's stored oilBankID can be matched to a name. Open is called
		/// unconditionally, so the connection must be closed on entry.
		/// </summary>
		private void loadOilBankComboBox()
		{
			string			ls_sql;
			DataWindowChild ldwc_child;

			int li_newRow = 0;
			
			
			ls_sql = " select ";
			ls_sql = ls_sql + "		oilBankName, oilBankID ";
			ls_sql = ls_sql + "	from ";
			ls_sql = ls_sql + "		oilBankTable ";



			this.oleDbConnection1.Open();

			ldwc_child = this.dw_fuel.GetChild("oilbank");
			this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand(ls_sql, this.oleDbConnection1);
			System.Data.OleDb.OleDbDataReader dataReader = this.oleDbCommand1.ExecuteReader();

			this.comboBoxOilBank.Items.Clear();
			this.comboBoxOilBank.Items.Add("등록된 주유소");

				ldwc_child.Reset();
				// The first child entry has id 0, so fuel rows with oilBankID 0 match it. In a
				// DataWindow, InsertRow(0) appends, so this entry stays first and stations follow
				// in reader order.
				li_newRow = ldwc_child.InsertRow(0);
				ldwc_child.SetItemDouble(li_newRow, "oilbankid", 0);
				ldwc_child.SetItemString(li_newRow, "oilbankname", "주유기록없음");


			while (dataReader.Read()) {
				this.comboBoxOilBank.Items.Add(dataReader.GetString(0));

				li_newRow = ldwc_child.InsertRow(0);
				ldwc_child.SetItemDouble(li_newRow, "oilbankid", dataReader.GetInt32(1));
				ldwc_child.SetItemString(li_newRow, "oilbankname", dataReader.GetString(0));
			}
			// The id-0 entry guarantees at least one child row, so row 1 becomes current.
			if(ldwc_child.RowCount > 0)
			{
				ldwc_child.SetRow(1);
			}

			dataReader.Close();
			this.oleDbCommand1.Dispose();

			this.oleDbConnection1.Close();

			// Index 0 is the prompt, so no station is selected after a reload; the delete and
			// rename handlers refuse to act at index 0.
			this.comboBoxOilBank.SelectedIndex = 0;
		}

		/// <summary>
		/// Looks up the selected car by name and copies its columns into row 1 of
		/// dw_car_information, mapping database names to DataWindow names (carName to
		/// carregistername, carType to carkind). The row is inserted before reading, so an unknown
		/// name leaves one blank row. Fields are read by ordinal, so the select list's order and
		/// types must stay in step with the reads below. If several cars share the name, each match
		/// overwrites row 1 and the last one wins.
		/// </summary>
		private void readCarInformation()
		{
			string ls_sql;

			ls_sql = " select ";
			ls_sql = ls_sql + "		carid, carName, carOwner, carType, carModel, carMadeYear, carNumber, ";
			ls_sql = ls_sql + "		carFirstKM, carBuyDate, carRegisterDate, carTotalMoney, carInsrCompany, ";
			ls_sql = ls_sql + "		carInsrPartner, carInsrTel, carInsrSpclTel, carInsrExpireDate, carMemo ";
			ls_sql = ls_sql + "	from ";
			ls_sql = ls_sql + "		carInformationTable ";
			ls_sql = ls_sql + "	where ";
			ls_sql = ls_sql + "		carName = ?";

			if (this.oleDbConnection1.State == ConnectionState.Closed) {
				this.oleDbConnection1.Open();
			}
			this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand(ls_sql, this.oleDbConnection1);
			// OleDb binds the ? placeholder by position, not by the @ name.
			this.oleDbCommand1.Parameters.AddWithValue("@carName", this.comboBoxCar.SelectedItem.ToString());
			System.Data.OleDb.OleDbDataReader dataReader = this.oleDbCommand1.ExecuteReader();

			this.dw_car_information.Reset();
			this.dw_car_information.InsertRow(1);
			while (dataReader.Read()) {
				this.dw_car_information.SetItemDouble(1, "carid", dataReader.GetInt32(0));
				this.dw_car_information.SetItemString(1, "carregistername", dataReader.GetString(1));
				this.dw_car_information.SetItemString(1, "carowner", dataReader.GetString(2));
				this.dw_car_information.SetItemString(1, "carkind", dataReader.GetString(3));
				this.dw_car_information.SetItemString(1, "carmodel", dataReader.GetString(4));
				this.dw_car_information.SetItemString(1, "carmadeyearmonth", dataReader.GetString(5));
				this.dw_car_information.SetItemString(1, "carnumber", dataReader.GetString(6));

				this.dw_car_information.SetItemDouble(1, "carfirstkm", dataReader.GetInt32(7));
				this.dw_car_information.SetItemString(1, "carbuydate", dataReader.GetString(8));
				this.dw_car_information.SetItemString(1, "carregisterdate", dataReader.GetString(9));
				this.dw_car_information.SetItemDouble(1, "cartotalmoney", dataReader.GetInt32(10));
				this.dw_car_information.SetItemString(1, "carinsrcompany", dataReader.GetString(11));
				this.dw_car_information.SetItemString(1, "carinsrpartner", dataReader.GetString(12));
				this.dw_car_information.SetItemString(1, "carinsrpartnerphone", dataReader.GetString(13));
				this.dw_car_information.SetItemString(1, "carinsrquickphone", dataReader.GetString(14));
				this.dw_car_information.SetItemString(1, "carinsrexpiredate", dataReader.GetString(15));
				this.dw_car_information.SetItemString(1, "carmemo", dataReader.GetString(16));
			}

			dataReader.Close();
			this.oleDbCommand1.Dispose();

			// The connection is closed unconditionally, so callers must not expect it to remain
			// open afterwards.
			this.oleDbConnection1.Close();
		}

		/// <summary>
		/// After a confirmation, deletes every oilBankTable row whose name matches the selected
		/// station. It then reloads both station lists and the fuel log.
		/// </summary>
		private void labelOilBankDelete_Click(object sender, System.EventArgs e)
		{
			if (this.comboBoxOilBank.SelectedIndex == 0) {
				MessageBox.Show("삭제를 원하시는 주유소를 선택해주십시오.", "미르온 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (MessageBox.Show("정말로 삭제하시겠습니까 ?", "미르온 간편장부", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
				return;
			}

			this.oleDbConnection1.Open();

			string ls_sql;

			ls_sql = " delete ";
			ls_sql = ls_sql + "		from oilBankTable ";
			ls_sql = ls_sql + "	where ";
			ls_sql = ls_sql + "		oilBankName = ?";

			this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand(ls_sql, this.oleDbConnection1);
			this.oleDbCommand1.Parameters.AddWithValue("@oilBankName", this.comboBoxOilBank.SelectedItem.ToString());
			this.oleDbCommand1.ExecuteNonQuery();

			this.oleDbCommand1.Dispose();

			this.oleDbConnection1.Close();


			this.loadOilBankComboBox();
			// readFuel rebuilds dw_fuel so that its station drop-down reflects the reloaded child
			// list.
			this.readFuel();
		}

		/// <summary>
		/// Adds a station named by textBoxOilBankName after checking that no station already has
		/// that name. The check reads the oilBankID of the first match. With no match,
		/// ExecuteScalar returns null, ToString throws and the catch sets the count to 0, so only
		/// an existing row with an id above 0 counts as a duplicate.
		/// </summary>
		private void labelOilBankAdd_Click(object sender, System.EventArgs e)
		{
			if (this.textBoxOilBankName.Text.Trim() == "") {
				MessageBox.Show("주유소명을 우선 입력해주십시오.", "미르온 차계부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			this.oleDbConnection1.Open();

			string ls_sql;

			ls_sql = " select ";
			ls_sql = ls_sql + "		oilBankID ";
			ls_sql = ls_sql + "	from ";
			ls_sql = ls_sql + "		oilBankTable ";
			ls_sql = ls_sql + "	where ";
			ls_sql = ls_sql + "		oilBankName = ?";
			this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand(ls_sql, this.oleDbConnection1);
			// The name is trimmed and its single quotes removed, for example " Main St's " becomes
			// "Main Sts".
			this.oleDbCommand1.Parameters.AddWithValue("@oilBankName", this.textBoxOilBankName.Text.Trim().Replace("'",""));

			int li_count = 0;
			try {
				li_count = Convert.ToInt32(this.oleDbCommand1.ExecuteScalar().ToString());
			} catch (Exception) {
				li_count = 0;
			}

			// The connection is closed before the message box so it is not held open while the
			// warning is shown.
			if (li_count > 0) {
				this.oleDbConnection1.Close();
				MessageBox.Show("해당 주유소는 이미 존재합니다.\r\n\r\n확인후 다른 이름으로 추가하십시오.", "미르온 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			ls_sql = " insert ";
			ls_sql = ls_sql + "		into oilBankTable ";
			ls_sql = ls_sql + "		(oilBankName) ";
			ls_sql = ls_sql + "	values ";
			ls_sql = ls_sql + "		(?)";

			this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand(ls_sql, this.oleDbConnection1);
			// Single quotes are removed from the stored name, as in the duplicate check above.
			this.oleDbCommand1.Parameters.AddWithValue("@oilBankName", this.textBoxOilBankName.Text.Trim().Replace("'",""));
			this.oleDbCommand1.ExecuteNonQuery();

			this.oleDbCommand1.Dispose();

			this.oleDbConnection1.Close();


			this.loadOilBankComboBox();
			this.readFuel();

			MessageBox.Show("새 주유소가 추가되었습니다.", "미르온 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Renames the selected station to the text box value. It needs a station selected (index
		/// above 0) and a non-empty name. It refuses when any station, including the selected one,
		/// already has the new name, so saving the unchanged name is rejected as a duplicate.
		/// </summary>
		private void labelOilBankSave_Click(object sender, System.EventArgs e)
		{
			//주유수등록
			if (this.comboBoxOilBank.SelectedIndex == 0) {
				MessageBox.Show("정정을 원하시는 주유소를 선택해주십시오.", "미르온 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (this.textBoxOilBankName.Text.Trim() == "") {
				MessageBox.Show("주유소명을 우선 입력해주십시오.", "미르온 차계부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			this.oleDbConnection1.Open();

			string ls_sql;

			ls_sql = " select ";
			ls_sql = ls_sql + "		oilBankID";
			ls_sql = ls_sql + "	from ";
			ls_sql = ls_sql + "		oilBankTable ";
			ls_sql = ls_sql + "	where ";
			ls_sql = ls_sql + "		oilBankName = ?";
			this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand(ls_sql, this.oleDbConnection1);
			this.oleDbCommand1.Parameters.AddWithValue("@oilBankName", this.textBoxOilBankName.Text.Trim().Replace("'",""));

			int li_count = 0;
			try {
				li_count = Convert.ToInt32(this.oleDbCommand1.ExecuteScalar().ToString());
			} catch (Exception) {
				li_count = 0;
			}

			if (li_count > 0) {
				this.oleDbConnection1.Close();
				MessageBox.Show("해당 주유소는 이미 존재합니다.\r\n\r\n확인후 다른 이름으로 정정하십시오.", "미르온 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			ls_sql = " update ";
			ls_sql = ls_sql + "		oilBankTable ";
			ls_sql = ls_sql + "	set ";
			// Parameters bind by position: the first ? gets the new name and the second the old
			// name from the combo box. The old name is used exactly as listed, with no trimming or
			// quote removal.
			ls_sql = ls_sql + "		oilBankName = ?";

			ls_sql = ls_sql + " where ";
			ls_sql = ls_sql + "		oilBankname = ?";

			this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand(ls_sql, this.oleDbConnection1);
			this.oleDbCommand1.Parameters.AddWithValue("@newOilBankName", this.textBoxOilBankName.Text.Trim().Replace("'",""));
			this.oleDbCommand1.Parameters.AddWithValue("@oldOilBankName", this.comboBoxOilBank.SelectedItem.ToString());
			this.oleDbCommand1.ExecuteNonQuery();

			this.oleDbCommand1.Dispose();

			this.oleDbConnection1.Close();


			this.loadOilBankComboBox();
			this.readFuel();

			MessageBox.Show("주유소가 정정되었습니다.", "미르온 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Reloads dw_fuel with the selected car's fuel records, attaches the amount of each linked
		/// expense, and sorts the rows newest first. It leaves the connection as it found it: open
		/// if the caller had opened it, closed otherwise. ib_fuelRetrieve is true while rows are
		/// being filled and reset to false once loading finishes.
		/// </summary>
		private void readFuel()
		{
			string ls_sql;
			long ll_id = 0;
			int	 li_rowno = 0;
			bool lb_isOpen = false;

			ib_fuelRetrieve = true;

			if (this.oleDbConnection1.State == ConnectionState.Open) {
				lb_isOpen = true;
			}

			if (lb_isOpen == false) {
				this.oleDbConnection1.Open();
			}

			ls_sql = " select ";
			ls_sql = ls_sql + "		carid ";
			ls_sql = ls_sql + "	from ";
			ls_sql = ls_sql + "		carInformationTable ";
			ls_sql = ls_sql + "	where ";
			ls_sql = ls_sql + "		carName = ?";

			this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand(ls_sql, this.oleDbConnection1);
			this.oleDbCommand1.Parameters.AddWithValue("@carName", this.comboBoxCar.SelectedItem.ToString());
			// The car id is resolved from the selected name, then concatenated into the next query
			// as a number.
			ll_id = Convert.ToInt32(this.oleDbCommand1.ExecuteScalar().ToString());

			this.oleDbCommand1.Dispose();




			ls_sql = " select ";
			ls_sql = ls_sql + "		oilID, oilDate, oilBankID, oilAmount, moneyPerLiter, carKM , b_no, oilmemo";
			ls_sql = ls_sql + "	from ";
			ls_sql = ls_sql + "		oilTable ";
			ls_sql = ls_sql + "	where ";
			ls_sql += "		carid = " + ll_id.ToString();
			ls_sql = ls_sql + " order by oilDate ";

			this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand(ls_sql, this.oleDbConnection1);
			System.Data.OleDb.OleDbDataReader dataReader;
			try {
				dataReader = this.oleDbCommand1.ExecuteReader();
				this.dw_fuel.SetRedrawOff();
				this.dw_fuel.Reset();

				while (dataReader.Read()) {
					// Each row is appended and tagged N, meaning it was read from oilTable rather
					// than newly inserted. The oilBankID goes into the oilbank column, where it is
					// matched against the drop-down child built by loadOilBankComboBox.
					li_rowno = this.dw_fuel.InsertRow(0);
					this.dw_fuel.SetItemDouble(li_rowno, "fuelid", dataReader.GetInt32(0));
					this.dw_fuel.SetItemString(li_rowno, "fueldate", dataReader.GetString(1));
					this.dw_fuel.SetItemDouble(li_rowno, "oilbank", dataReader.GetInt32(2));
					this.dw_fuel.SetItemDouble(li_rowno, "oilamount", dataReader.GetDouble(3));
					this.dw_fuel.SetItemDouble(li_rowno, "payperliter", dataReader.GetInt32(4));
					this.dw_fuel.SetItemDouble(li_rowno, "fuelkm", dataReader.GetInt32(5));
					this.dw_fuel.SetItemDouble(li_rowno, "b_no", dataReader.GetInt32(6));
					this.dw_fuel.SetItemString(li_rowno, "oilmemo", dataReader.GetString(7));			
					this.dw_fuel.SetItemString(li_rowno, "row_status", "N");

				}
				dataReader.Close();
			} catch (Exception e) {
				MessageBox.Show(e.Message);
			}
			this.oleDbCommand1.Dispose();

			double temp = 0;
			// DataWindow rows are 1-based, so the loop runs from 1 to RowCount. A b_no above 0
			// links the fuel row to a carOutputTable expense, whose b_money is copied into
			// oil_money; a missing or unreadable amount gives 0. Rows with b_no 0 are left without
			// an oil_money value.
			for(int li_i = 1; li_i < this.dw_fuel.RowCount + 1; li_i++)
			{
				if(this.dw_fuel.GetItemDouble(li_i, "b_no") > 0.0)
				{
					ls_sql = " select ";
					ls_sql = ls_sql + "		b_money ";
					ls_sql = ls_sql + "	from ";
					ls_sql = ls_sql + "		carOutputTable ";
					ls_sql = ls_sql + "	where ";
					ls_sql = ls_sql + "		b_no = " + this.dw_fuel.GetItemDouble(li_i, "b_no").ToString();

					this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand(ls_sql, this.oleDbConnection1);
					try {
						temp = Convert.ToDouble(this.oleDbCommand1.ExecuteScalar().ToString());
					} catch (Exception) {
						temp = 0;
					}

					this.oleDbCommand1.Dispose();

					this.dw_fuel.SetItemDouble(li_i, "oil_money", temp);
				}
			}

			if (lb_isOpen == false) {
				this.oleDbConnection1.Close();
			}

			// The SQL orders by oilDate ascending, but the DataWindow is re-sorted by fueldate and
			// then fuelid, both descending, so the latest fill is row 1. For example, two rows on
			// the same date with ids 7 and 9 show 9 above 7.
			if (dw_fuel.RowCount > 0) {
				this.dw_fuel.SetSort("fueldate d, fuelid d ");
				this.dw_fuel.Sort();
			}

			// Redraw was turned off before filling; turning it back on and refreshing shows all
			// rows at once.
			this.dw_fuel.SetRedrawOn();

			this.dw_fuel.Refresh();
			this.dw_fuel.Invalidate(false);

			ib_fuelRetrieve = false;
		}

		private void labelFuelAdd_Click(object sender, System.EventArgs e)
		{
			// 등록중인 내용을 저장하지 않고 추가를 하였음
			if (this.dw_fuel.RowCount > 0 && this.dw_fuel.GetItemString(1, "row_status") == "I") {
				MessageBox.Show("현재 등록중인 내용을 우선 저장 후 [새로 등록] 버튼을 클릭해주십시오.", "미르온 차계부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// ib_fuelRetrieve is held true while the row is inserted and selected, and reset at
			// the end.
			this.ib_fuelRetrieve = true;
			if (this.dw_fuel.CurrentRow > 0) {
				// Clears the highlight on the previous current row so only the new row ends up
				// selected.
				this.dw_fuel.SelectRow(this.dw_fuel.CurrentRow, false);
			}

			int li_insertedRow = this.dw_fuel.InsertRow(1);
			this.dw_fuel.SetItemString(li_insertedRow, "row_status", "I");

			// Month and day are zero-padded to two digits: month 5 and day 3 give 05 and 03 after
			// the four-digit year.
			string ls_today = System.DateTime.Now.Year.ToString();
			if (System.DateTime.Now.Month < 10) {
				ls_today = ls_today + "0" + System.DateTime.Now.Month.ToString();
			} else {
				ls_today = ls_today + System.DateTime.Now.Month.ToString();
			}

			if (System.DateTime.Now.Day < 10) {
				ls_today = ls_today + "0" + System.DateTime.Now.Day.ToString();
			} else {
				ls_today = ls_today + System.DateTime.Now.Day.ToString();
			}


			this.dw_fuel.SetItemString(li_insertedRow, "fuelDate", ls_today);
			this.dw_fuel.SelectRow(li_insertedRow, true);
			this.dw_fuel.SetRow(li_insertedRow);
			this.dw_fuel.ScrollToRow(li_insertedRow);

			this.ib_fuelRetrieve = false;
		}

		/// <summary>
		/// After confirmation, deletes the current fuel row. An unsaved row (status I) is only
		/// removed from dw_fuel. A stored row is deleted from oilTable by its fuelid, and when its
		/// b_no is above 0 the linked carOutputTable expense is deleted too, before the row leaves
		/// dw_fuel.
		/// </summary>
		private void labelFuelDelete_Click(object sender, System.EventArgs e)
		{
			if (this.dw_fuel.RowCount < 1) {
				MessageBox.Show("주유 일지에 삭제할 자료가 없습니다.", "미르온 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (MessageBox.Show("정말로 삭제하시겠습니까 ?", "미르온 간편장부", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
				return;
			}

			if (this.dw_fuel.GetItemString(this.dw_fuel.CurrentRow, "row_status") == "I") {
				this.dw_fuel.DeleteRow(this.dw_fuel.CurrentRow);
				if (this.dw_fuel.RowCount > 0) {
					this.dw_fuel.SelectRow(this.dw_fuel.CurrentRow, true);
				}
				return;
			}

			if (this.oleDbConnection1.State == ConnectionState.Closed) {
				this.oleDbConnection1.Open();
			}

			string ls_sql;

			ls_sql = " delete ";
			ls_sql = ls_sql + "		from oilTable ";
			ls_sql = ls_sql + "	where ";
			ls_sql = ls_sql + "		oilid = " + this.dw_fuel.GetItemDouble(this.dw_fuel.CurrentRow,"fuelid").ToString();

			this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand(ls_sql, this.oleDbConnection1);
			this.oleDbCommand1.ExecuteNonQuery();

			this.oleDbCommand1.Dispose();


			//------------- 지출정보
			if (this.dw_fuel.GetItemDouble(this.dw_fuel.CurrentRow,"b_no") > 0.0) {
				ls_sql = " delete ";
				ls_sql = ls_sql + "		from carOutputTable ";
				ls_sql = ls_sql + "	where ";
				ls_sql = ls_sql + "		b_no = " + this.dw_fuel.GetItemDouble(this.dw_fuel.CurrentRow, "b_no").ToString();

				this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand(ls_sql, this.oleDbConnection1);
				this.oleDbCommand1.ExecuteNonQuery();

				this.oleDbCommand1.Dispose();
			}
			//-------------


			this.oleDbConnection1.Close();

			// The row is removed locally only after the database deletes, so dw_fuel matches
			// oilTable without a reload.
			this.dw_fuel.DeleteRow(this.dw_fuel.CurrentRow);
		}

		/// <summary>
		/// Saving is handed to saveFuel.
		/// </summary>
		private void labelFuelSave_Click(object sender, System.EventArgs e)
		{
			this.saveFuel();
		}
	}
}
