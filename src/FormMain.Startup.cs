/*
 * Starts the application and holds part of the main form's behaviour. Main asks a web page for a
 * version string shaped like "number#...". If that number is neither "0" nor equal to is_version,
 * Main downloads an update program next to the executable, starts it and exits without opening the
 * form; otherwise it runs FormMain. checkDB upgrades the local database through a chain of schema
 * steps, each keyed on a flag column in setupTable. The remaining handlers drag the form by its
 * background picture, close it, and delete or save the car shown in dw_car_information.
 */
namespace SoldaNix
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using System.Net;
	using System.Threading;
	using System.Text;
	using System.IO;
	using System.Diagnostics;
	using Sybase.DataWindow;
	using System.Data.OleDb; 

	

	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for the form and its message boxes.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			string version = requestVersion();

			// An empty reply, or one without "#", becomes "0#". "0" later means no usable version,
			// so the form starts normally.
			if (version.Trim() == "" || version.IndexOf("#") < 0) 
			{
				version = "0#";
			}

			// Only the part before the first "#" is kept. For example, "12#abc" gives index 2, so
			// version becomes "12".
			int index = version.IndexOf("#");
			version = version.Substring(0, index);

			if (version != "0" && version.Trim() != is_version) 
			{
				// retryCount ends at 0 when a download succeeds and at 1 when the single retry
				// also fails. The check after the loop relies on those two values.
				WebClient client = new WebClient();
				int retryCount = 0;
				bool retry = false;

				try 
				{
					client.DownloadFile("http://www.carbook.example/download/updateFile/carUpdate.exe", System.Windows.Forms.Application.StartupPath + "\\soldaNixUpdate.exe");
					MessageBox.Show("업데이트 파일 설치를 시작합니다.\r\n\r\n확인 버튼을 누르시기전에 샘플 차계부가 현재 실행중이라면 종료를 우선해주십시오.","알림",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				catch (Exception) 
				{
					retry = true;
				}

				// Runs at most once. After a 500 ms pause, a second download attempt either resets
				// retryCount to 0 or leaves it at 1, and the check below then clears retry, so
				// there is no third attempt.
				while (retry) 
				{
					retry = false;
					retryCount++;
					System.Threading.Thread.Sleep(500);

					try 
					{
						client.DownloadFile("http://www.carbook.example/download/updateFile/carUpdate.exe", System.Windows.Forms.Application.StartupPath + "\\soldaNixUpdate.exe");
						MessageBox.Show("업데이트 파일 설치를 시작합니다.\r\n\r\n확인 버튼을 누르시기전에 샘플 차계부가 현재 실행중이라면 종료를 우선해주십시오.","알림",MessageBoxButtons.OK,MessageBoxIcon.Information);
						retryCount = 0;
					}
					catch (Exception) 
					{
						retry = true;
					}

					if (retryCount == 1) 
					{
						retry = false;
					}
				}

				// Both attempts failed. Main shows a connection warning and returns, so neither
				// the updater nor the form starts.
				if (retryCount == 1) 
				{
					MessageBox.Show("샘플 접속에 문제가 있습니다.\r\n\r\n샘플 홈페이지 관리중에 접속으로 인한 일시적인 현상일수 있으며\r\n\r\n사용자가 순간적으로 접속 요청을 많이 해서 일시적으로 그럴수 있는데\r\n\r\n이런 경우는 잠시 후에 다시 접속을 해주시기 바랍니다. \r\n\r\n또는 사용자 인터넷 환경에 문제가 있을 수 있습니다.\r\n\r\n잠시후에 다시 실행을 하셔도 같은 증상일 경우 고객센터에 알려주시기 바랍니다.\r\n\r\n","알림",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}

				try 
				{
					// The updater is started twice at most; only a second failure shows the
					// warning.
					Process.Start(System.Windows.Forms.Application.StartupPath + "\\soldaNixUpdate.exe");
				}
				catch (Exception) 
				{
					try 
					{
						Process.Start(System.Windows.Forms.Application.StartupPath + "\\soldaNixUpdate.exe");
					}
					catch (Exception) 
					{
						MessageBox.Show("샘플 차계부 업데이트에 문제가 있습니다.\r\n\r\n샘플 홈페이지 (www.carbook.example) 고객센터로 문의주십시오.","알림",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					}
				}

				// Main returns after handing off to the updater whether or not it started, so the
				// main form never opens in this branch.
				return;
			}

			System.Windows.Forms.Application.Run(new FormMain());
		}

		/// <summary>
		/// Returns the raw text of the version page. Main parses it as "number#...".
		/// </summary>
		private static string requestVersion() 
		{
			WebResponse objResponse = null;

			
			string url = "http://www.carbook.example/carVersion.htm";

			string html = "";
			int i = 0;

			// The body runs exactly once, because i is 1 after the first pass.
			while (i < 1) 
			{
				i++;

				try 
				{
					WebRequest req = WebRequest.Create(url);
					// A POST with an empty body and a content length of 0.
					req.Method = "POST";
					req.ContentType = "application/x-www-form-urlencoded";
					req.ContentLength = 0;
					objResponse = req.GetResponse(); 

					Stream receiveStream = objResponse.GetResponseStream();
					// Encoding.Default is the system's ANSI code page, so the page is decoded with
					// the local code page rather than UTF-8.
					Encoding encode = System.Text.Encoding.Default;
					StreamReader sr = new StreamReader(receiveStream, encode);
					Char[] read = new Char[256];
					// Reads 256 characters at a time and appends each chunk until Read returns 0.
					int count = sr.Read(read, 0, 256);

					while (count > 0) 
					{
						html += new String(read, 0, count);
						count = sr.Read(read, 0, 256);
					}
					sr.Close();
					objResponse.Close();
				}
				catch (Exception) 
				{
					// On failure, html keeps whatever was appended before the exception, which is
					// empty if the request itself failed.
					System.Threading.Thread.Sleep(1000);


				}
			}

			// i is 1 after the loop, so this returns html. Main handles an empty reply.
			if (i == 2) 
			{
				return "0#";
			}
			else
			{
				return html;
			}
		}

		private void pictureBoxClose_Click(object sender, System.EventArgs e)
		{

			this.Close();
		}

		/// <summary>
		/// Each migration is marked by a flag column in setupTable, and the checks run from the
		/// newest flag (20081006) to the oldest (20080221). When a flag reads "Y" or "N", every
		/// older step is taken as done, so the method closes the connection and returns. Exceptions
		/// from the unguarded ExecuteNonQuery calls propagate to the caller.
		/// </summary>
		private void checkDB() 
		{
			string is_sql = "";

			// The connection is opened only if it is closed, so an already open connection is
			// reused.
			if(oleDbConnection1.State == ConnectionState.Closed) 
			{
				oleDbConnection1.Open();
			}

			string is_flag = "";



			is_flag = "0";

			is_sql = " select ";
			is_sql += "		tableUpdate20081006 ";
			is_sql += " from ";
			is_sql += "		setupTable ";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);

			try 
			{
				// Any failure becomes "0": a missing column, a missing table, or no row
				// (ExecuteScalar then returns null and ToString throws). That sends the code into
				// the migration.
				is_flag = this.oleDbCommand1.ExecuteScalar().ToString();
			}
			catch(Exception) 
			{
				is_flag = "0";
			}

			oleDbCommand1.Dispose();

			if (is_flag == "Y" || is_flag == "N") 
			{
				this.oleDbConnection1.Close();
				return;
			}

			// These six statements change oilAmount to float and keep its values. They copy the
			// data into oilAmount2, drop and re-add oilAmount, copy it back, then drop oilAmount2.
			// The order matters: dropping oilAmount before the first copy would lose the data.
			is_sql = " alter ";
			is_sql += "		table oilTable ";
			is_sql += "	add ";
			is_sql += "		oilAmount2 float default 0";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
			this.oleDbCommand1.ExecuteNonQuery();
			oleDbCommand1.Dispose();

			is_sql = " update ";
			is_sql += "		oilTable ";
			is_sql += " set ";
			is_sql += "		oilAmount2 = oilAmount ";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
			this.oleDbCommand1.ExecuteNonQuery();
			oleDbCommand1.Dispose();

			is_sql = " alter table oilTable ";
			is_sql += "		drop oilAmount";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
			this.oleDbCommand1.ExecuteNonQuery();
			oleDbCommand1.Dispose();

			is_sql = " alter ";
			is_sql += "		table oilTable ";
			is_sql += "	add ";
			is_sql += "		oilAmount float default 0";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
			this.oleDbCommand1.ExecuteNonQuery();
			oleDbCommand1.Dispose();

			is_sql = " update ";
			is_sql += "		oilTable ";
			is_sql += " set ";
			is_sql += "		oilAmount = oilAmount2 ";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
			this.oleDbCommand1.ExecuteNonQuery();
			oleDbCommand1.Dispose();

			is_sql = " alter table oilTable ";
			is_sql += "		drop oilAmount2";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
			this.oleDbCommand1.ExecuteNonQuery();
			oleDbCommand1.Dispose();

			// Errors while adding or setting the flag are shown in a message box instead of
			// thrown, so the older checks below still run.
			try 
			{
				is_sql = " alter ";
				is_sql += "		table setupTable ";
				is_sql += "	add ";
				is_sql += "		tableUpdate20081006 varchar (1) default 'Y'";

				this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
				this.oleDbCommand1.ExecuteNonQuery();
				oleDbCommand1.Dispose();

				is_sql = " update ";
				is_sql += "		setupTable ";
				is_sql += "	set ";
				is_sql += "		tableUpdate20081006 = 'Y' ";

				this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
				this.oleDbCommand1.ExecuteNonQuery();
				oleDbCommand1.Dispose();
			}
			catch(Exception ex) 
			{
				MessageBox.Show(ex.Message);
			}
			oleDbCommand1.Dispose();

			is_flag = "0";

			is_sql = " select ";
			is_sql += "		tableUpdate20080304 ";
			is_sql += " from ";
			is_sql += "		setupTable ";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);

			try 
			{
				is_flag = this.oleDbCommand1.ExecuteScalar().ToString();
			}
			catch(Exception) 
			{
				is_flag = "0";
			}

			oleDbCommand1.Dispose();

			if (is_flag == "Y" || is_flag == "N") 
			{
				this.oleDbConnection1.Close();
				return;
			}

			// Adds oilMemo and b_no to oilTable. The update below then sets every existing row to
			// ' ' and 0.
			is_sql = " alter ";
			is_sql += "		table oilTable ";
			is_sql += "	add ";
			is_sql += "		oilMemo varchar (100) default 'Y'";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
			this.oleDbCommand1.ExecuteNonQuery();
			oleDbCommand1.Dispose();

			is_sql = " alter ";
			is_sql += "		table oilTable ";
			is_sql += "	add ";
			is_sql += "		b_no int default 0";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
			this.oleDbCommand1.ExecuteNonQuery();
			oleDbCommand1.Dispose();

			is_sql = " update ";
			is_sql += "		oilTable ";
			is_sql += "	set ";
			is_sql += "		oilMemo = ' ', ";
			is_sql += "		b_no = 0 ";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
			this.oleDbCommand1.ExecuteNonQuery();
			oleDbCommand1.Dispose();

			try 
			{
				is_sql = " alter ";
				is_sql += "		table setupTable ";
				is_sql += "	add ";
				is_sql += "		tableUpdate20080304 varchar (1) default 'Y'";

				this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
				this.oleDbCommand1.ExecuteNonQuery();
				oleDbCommand1.Dispose();

				is_sql = " update ";
				is_sql += "		setupTable ";
				is_sql += "	set ";
				is_sql += "		tableUpdate20080304 = 'Y' ";

				this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
				this.oleDbCommand1.ExecuteNonQuery();
				oleDbCommand1.Dispose();
			}
			catch(Exception ex) 
			{
				MessageBox.Show(ex.Message);
			}
			oleDbCommand1.Dispose();

			// Adds a setupTable row carrying the 20080304 flag.
			is_sql = " insert into setupTable ";
			is_sql += "		(tableUpdate20080304) ";
			is_sql += "	values ";
			is_sql += "		('Y') ";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
			this.oleDbCommand1.ExecuteNonQuery();
			oleDbCommand1.Dispose();

			// If this flag is also missing, the database predates setupTable. The code then
			// creates setupTable and the check and output tables.
			is_sql = " select ";
			is_sql += "		tableUpdate20080221 ";
			is_sql += " from ";
			is_sql += "		setupTable ";
			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);

			is_flag = "0";

			try 
			{
				is_flag = this.oleDbCommand1.ExecuteScalar().ToString();
			}
			catch(Exception) 
			{
				is_flag = "0";
			}
			oleDbCommand1.Dispose();

			if (is_flag == "Y" || is_flag == "N") 
			{
				this.oleDbConnection1.Close();
				return;
			}

			// A create failure, for example because setupTable already exists, only shows the
			// message. The insert below still runs.
			is_sql = " create table setupTable ";
			is_sql += "		(setup_no int identity(1,1), ";
			is_sql += "		tableUpdate20080221 varchar (1) default 'Y') ";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);

			try
			{
				this.oleDbCommand1.ExecuteNonQuery();					
			}
			catch(Exception ex) 
			{
				MessageBox.Show(ex.Message);
			}
			oleDbCommand1.Dispose();

			is_sql = " insert into setupTable ";
			is_sql += "		(tableUpdate20080221) ";
			is_sql += "	values ";
			is_sql += "		('Y') ";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
			this.oleDbCommand1.ExecuteNonQuery();
			oleDbCommand1.Dispose();

			// checkTable and checkHistoryTable share c_no. carOutputTable's b_no matches the b_no
			// column added to oilTable above.
			is_sql = " create table checkTable ";
			is_sql += "		(c_no int identity(1,1), ";
			is_sql += "		c_type varchar (6) default ' ', ";
			is_sql += "		c_name varchar (40) default ' ', ";
			is_sql += "		c_amount int default 0, ";
			is_sql += "		c_each varchar(10) default ' ', ";
			is_sql += "		carid int default 0) ";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
			this.oleDbCommand1.ExecuteNonQuery();
			oleDbCommand1.Dispose();

			is_sql = " create table checkHistoryTable ";
			is_sql += "		(h_no int identity(1,1), ";
			is_sql += "		h_date varchar (8) default ' ', ";
			is_sql += "		h_company varchar (40) default ' ', ";
			is_sql += "		h_tel varchar(14) default ' ', ";
			is_sql += "		h_km int default 0, ";
			is_sql += "		h_memo varchar (255) default ' ', ";
			is_sql += "		c_no int default 0) ";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
			this.oleDbCommand1.ExecuteNonQuery();
			oleDbCommand1.Dispose();

			is_sql = " create table carOutputTable ";
			is_sql += "		(b_no int identity(1,1), ";
			is_sql += "		carid int default 0, ";
			is_sql += "		b_date varchar (8) default ' ', ";
			is_sql += "		b_type varchar(20) default ' ', ";
			is_sql += "		b_note varchar(50) default ' ', ";
			is_sql += "		b_money int default 0, ";
			is_sql += "		b_km int default 0, ";
			is_sql += "		b_memo varchar (100) default ' ') ";

			this.oleDbCommand1 = new OleDbCommand(is_sql, this.oleDbConnection1);
			this.oleDbCommand1.ExecuteNonQuery();
			oleDbCommand1.Dispose();

			// This point is reached only after the full oldest-first setup.
			this.oleDbConnection1.Close();



		}

		private void pictureBoxBg_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The grab point relative to the form's corner, which pictureBoxBg_MouseMove subtracts.
			this.ipt_desktopLocation = new System.Drawing.Point(Control.MousePosition.X - this.DesktopLocation.X, Control.MousePosition.Y - this.DesktopLocation.Y);
		}

		/// <summary>
		/// The form follows the cursor only while the left button is held. For example, with the
		/// form at (100,50) and a press at (130,60), the stored offset is (30,10). Moving the
		/// cursor to (200,90) then moves the form to (170,80).
		/// </summary>
		private void pictureBoxBg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if (e.Button == MouseButtons.Left) 
			{
				int tt_Top, tt_Left;

				tt_Left = Control.MousePosition.X - this.ipt_desktopLocation.X;
				tt_Top = Control.MousePosition.Y - this.ipt_desktopLocation.Y;

				this.SetDesktopLocation(tt_Left,tt_Top);
			}
		}

		private void buttonCarDelete_Click(object sender, System.EventArgs e)
		{
			this.deleteCarInformation();
		}

		/// <summary>
		/// Asks for confirmation, then clears the shown car. The database delete runs only for a
		/// row not marked "I".
		/// </summary>
		private void deleteCarInformation() 
		{
			if (MessageBox.Show("정말로 삭제하시겠습니까 ? 해당 차량및 해당 차량의 차계부 관련 내역이 모두 지워집니다.","샘플 차계부",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No) 
			{
				return;
			}

			// A row_status of "I" marks the blank row this method inserts below. That row has no
			// carInformationTable row to delete.
			if (this.dw_car_information.GetItemString(1,"row_status") != "I") 
			{
				string is_deleteSql = " delete ";
				is_deleteSql += "		from carInformationTable ";
				is_deleteSql += " where ";
				// OleDb binds "?" by position, so the "@carid" name given below does not affect
				// binding.
				is_deleteSql += "		carid = ?";


				// Open throws if the connection is already open.
				this.oleDbConnection1.Open(); 

				this.oleDbCommand1 = new OleDbCommand(is_deleteSql, this.oleDbConnection1);
				this.oleDbCommand1.Parameters.AddWithValue("@carid", dw_car_information.GetItemDouble(1,"carid"));
				this.oleDbCommand1.ExecuteNonQuery();
				oleDbCommand1.Dispose();

				this.oleDbConnection1.Close();
			}

			// The DataWindow is reset to a single blank row marked "I", so later code treats it as
			// a new car. The car combo list is then rebuilt.
			this.dw_car_information.Reset();
			dw_car_information.InsertRow(1);
			dw_car_information.SetItemString(1,"row_status","I");
			this.labelCarDelete.Visible = false;
			this.makeCarComboList();
			MessageBox.Show("해당 차량 관련 정보가 삭제되었습니다.","샘플 차계부",MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Delegates to saveCarInformation.
		/// </summary>
		private void buttonCarSave_Click(object sender, System.EventArgs e)
		{
			this.saveCarInformation();
		}
	}
}
