/*
 * End-to-end tests that drive the main window and the check history window through their private
 * click and event handlers, each inside a harness run. Each test starts from a fresh harness,
 * builds state through helper steps such as adding a car, a fuel station or a fuel entry, then
 * checks three things: the database through Scalar queries, the DataWindow rows shown on screen,
 * and the messages the harness recorded. Print and banner jobs are checked by waiting on files
 * that appear outside the process. Drag checks that the title handlers move the window by the
 * mouse offset.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sybase.DataWindow;
using Xunit;
using static SoldaNix.Tests.Harness;

namespace SoldaNix.Tests
{
	/// <summary>One test a job of the program, through FormMain and FormCheckHistory as it joins them.</summary>
	public class JobTests
	{
		/// <summary>
		/// Gives the current date as yyyyMMdd, the format the add buttons write into new date
		/// columns, so those defaults can be compared.
		/// </summary>
		static string Today()
		{
			return DateTime.Now.ToString("yyyyMMdd");
		}

		[Fact]
		public void StartOpensOnTheShippedDatabase()
		{
			Run(h =>
			{
				FormMain f = h.Main();
				ComboBox combo = (ComboBox)Field(f, "comboBoxCar");
				// With no cars stored, the selector holds only its four fixed entries and starts
				// on the first one.
				Assert.Equal(new[] { "차량 선택", "---------", "새로 등록", "---------" }, combo.Items.Cast<string>().ToArray());
				Assert.Equal(0, combo.SelectedIndex);
				Assert.Empty(h.Messages);

				h.AddCar(f, "소나타");
				f.Dispose();
				// Reopening the window must reload cars from the database: the one added car is
				// appended after the four fixed entries, so there are 5 items and it is the one
				// selected, at index 4.
				f = h.Main();
				combo = (ComboBox)Field(f, "comboBoxCar");
				Assert.Equal(5, combo.Items.Count);
				Assert.Equal(4, combo.SelectedIndex);
			});
		}

		[Fact]
		public void UpdateIsDownloadedAndStartedInsteadOfTheMainWindow()
		{
			Run(h =>
			{
				// Start must hand over to the updater instead of showing the main window, so the
				// harness is told to close the main window if one appears.
				h.CloseMain = true;
				string updater = Path.Combine(Dir, "soldaNixUpdate.exe");
				// The updater is removed first, so its presence afterwards proves the start path
				// downloaded it.
				File.Delete(updater);
				// The site reports a version different from the program's own, which sends start
				// down the update branch; the only recorded message must be the install notice.
				using (new Site("9.99.20991231#"))
				{
					Call(typeof(FormMain), "Main");
				}
				Assert.True(File.Exists(updater));
				Assert.Equal(new[] { "업데이트 파일 설치를 시작합니다.\r\n\r\n확인 버튼을 누르시기전에 샘플 차계부가 현재 실행중이라면 종료를 우선해주십시오." }, h.Messages);
			});
		}

		[Fact]
		public void DatabaseIsUpgradedOnceAndTheFirstSelectionRecalculates()
		{
			Run(h =>
			{
				// A fuel row is stored before the first start, so the upgrade has to convert
				// existing data and not just an empty table.
				Scalar("insert into oilTable (carid, oilDate, oilBankID, oilAmount, moneyPerLiter, carKM, carKMDistance) values (1, '20240101', 0, 40, 1500, 9000, 0)");
				h.Main();
				// After the first start, oilAmount has become a float column, the value 40
				// survives as 40.0, and the added memo and number columns are filled with a blank
				// and 0.
				Assert.Equal("float", Scalar("select type from pragma_table_info('oilTable') where name = 'oilAmount'"));
				Assert.Equal(40d, Scalar("select oilAmount from oilTable"));
				Assert.Equal(" ", Scalar("select oilMemo from oilTable"));
				Assert.Equal(0L, Scalar("select b_no from oilTable"));
				Assert.Equal(2L, Scalar("select count(*) from setupTable where tableUpdate20081006 = 'Y' and tableUpdate20080304 = 'Y'"));

				// A second start must not upgrade again: it shows no messages and adds no setup
				// rows.
				FormMain f = h.Main();
				Assert.Empty(h.Messages);
				Assert.Equal(2L, Scalar("select count(*) from setupTable"));

				h.AddCar(f, "소나타");
				// Selecting the first car is what sets this last upgrade flag to Y.
				Assert.Equal("Y", Scalar("select tableUpdate20080421 from setupTable"));
			});
		}

		[Fact]
		public void NewCarIsStoredWithItsDefaultChecks()
		{
			Run(h =>
			{
				FormMain f = h.MainWithCar();
				Assert.Contains("새 차량이 등록되었습니다.", h.Messages.Last());
				Assert.Equal("소나타", Scalar("select carName from carInformationTable"));
				// Registering a car also stores 21 default check items for it.
				Assert.Equal(21L, Scalar("select count(*) from checkTable where carid = (select carid from carInformationTable)"));
			});
		}

		[Fact]
		public void CarDetailsAreShownSavedAndDeleted()
		{
			Run(h =>
			{
				FormMain f = h.MainWithCar();
				// The first menu button shows the car details page, which loads the car's
				// registration name.
				Click(f, "pictureBoxBt1_Click");
				DataWindowControl dw = Dw(f, "dw_car_information");
				Assert.Equal("소나타", dw.GetItemString(1, "carregistername"));

				dw.SetItemString(1, "carowner", "홍길동");
				// Saving writes the edited DataWindow row back to carInformationTable.
				Click(f, "labelCarSave_Click");
				Assert.Equal("홍길동", Scalar("select carOwner from carInformationTable"));

				// Deleting removes the car's row, and a message confirms that the car's data was
				// deleted.
				Click(f, "labelCarDelete_Click");
				Assert.Equal(0L, Scalar("select count(*) from carInformationTable"));
				Assert.Contains("해당 차량 관련 정보가 삭제되었습니다.", h.Messages.Last());
			});
		}

		[Fact]
		public void FuelStationsAreAddedRenamedAndDeleted()
		{
			Run(h =>
			{
				FormMain f = h.MainWithCar();
				Click(f, "pictureBoxBt3_Click");
				TextBox name = (TextBox)Field(f, "textBoxOilBankName");
				ComboBox stations = (ComboBox)Field(f, "comboBoxOilBank");
				name.Text = "행복주유소";
				Click(f, "labelOilBankAdd_Click");
				Assert.Equal("행복주유소", Scalar("select oilBankName from oilBankTable"));
				// The station combo keeps a fixed first entry and then one item per stored
				// station; the fuel DataWindow's station drop-down is refreshed too and ends up
				// with 2 rows.
				Assert.Equal(new[] { "등록된 주유소", "행복주유소" }, stations.Items.Cast<string>().ToArray());
				Assert.Equal(2, Dw(f, "dw_fuel").GetChild("oilbank").RowCount);

				// Rename and delete act on the station selected in the combo, so it is selected
				// again before each.
				stations.SelectedIndex = 1;
				name.Text = "사랑주유소";
				Click(f, "labelOilBankSave_Click");
				Assert.Equal("사랑주유소", Scalar("select oilBankName from oilBankTable"));

				stations.SelectedIndex = 1;
				Click(f, "labelOilBankDelete_Click");
				Assert.Equal(0L, Scalar("select count(*) from oilBankTable"));
				Assert.Equal(new[] { "등록된 주유소" }, stations.Items.Cast<string>().ToArray());
			});
		}

		[Fact]
		public void FuelLogAddsSavesDeletesAndPrints()
		{
			Run(h =>
			{
				FormMain f = h.MainWithStation();
				DataWindowControl dw = Dw(f, "dw_fuel");

				Click(f, "labelFuelAdd_Click");
				// A new fuel row defaults to today.
				Assert.Equal(Today(), dw.GetItemString(1, "fueldate"));
				// A second add while the first new row is still unsaved is refused with a
				// save-first message, and the row count stays 1; the test then drops that row by
				// hand before using AddFuel.
				Click(f, "labelFuelAdd_Click");
				Assert.Equal(1, dw.RowCount);
				Assert.Contains("현재 등록중인 내용을 우선 저장", h.Messages.Last());
				dw.DeleteRow(1);

				h.AddFuel(f, new DateTime(2024, 5, 10), 40, 1650, 10000);
				Assert.Equal("20240510", Scalar("select oilDate from oilTable"));
				// Each saved fuel entry also creates an expense row: 40 L × 1650 per L = 66000,
				// with a note built from the station name.
				Assert.Equal(66000L, Scalar("select b_money from carOutputTable where b_type = '주유비'"));
				Assert.Equal("행복주유소 주유", Scalar("select b_note from carOutputTable"));

				h.AddFuel(f, new DateTime(2024, 5, 20), 30, 1700, 10450);
				Assert.Equal(2, dw.RowCount);
				// The earlier entry's distance becomes the gap to the next fill: 10450 − 10000 =
				// 450 km.
				Assert.Equal(450L, Scalar("select carKMDistance from oilTable where carKM = 10000"));
				// The list shows the newest entry first, so row 1 is the 20 May fill at 30 × 1700
				// = 51000.
				Assert.Equal(51000d, dw.GetItemDouble(1, "oil_money"));

				dw.SetRow(1);
				// Deleting the selected fuel row also deletes its expense row, leaving one row in
				// each table.
				Click(f, "labelFuelDelete_Click");
				Assert.Equal(1, dw.RowCount);
				Assert.Equal(1L, Scalar("select count(*) from oilTable"));
				Assert.Equal(1L, Scalar("select count(*) from carOutputTable"));

				Print(h, f, "labelPrint_Click", "dw_car_fuel_note");
			});
		}

		/// <summary>A print button: the print dialog answered, then the page lands as a PDF.</summary>
		static void Print(Harness h, FormMain f, string handler, string title)
		{
			// Counts the files in the user's PDF folder first, so only a file created by this
			// print counts as success.
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
			int before = Directory.Exists(folder) ? Directory.GetFiles(folder).Length : 0;
			Click(f, handler);
			// The harness records the print dialog as a "Print" message.
			Assert.Contains("Print", h.Messages);
			// Printing finishes outside this thread, so the check polls up to 200 × 100 ms (about
			// 20 s) for the file count to grow.
			for (int i = 0; i < 200 && (!Directory.Exists(folder) || Directory.GetFiles(folder).Length == before); i++)
			{
				System.Threading.Thread.Sleep(100);
			}
			Assert.True(Directory.GetFiles(folder).Length > before, title + " was not printed");
		}

		[Fact]
		public void DriveNoteRowIsSavedAndDeleted()
		{
			Run(h =>
			{
				FormMain f = h.MainWithCar();
				DataWindowControl dw = Dw(f, "dw_driveNote");
				Click(f, "labelDriveAdd_Click");
				Edit(dw, 1, "drivefrom", "서울");
				Edit(dw, 1, "driveto", "부산");
				// Distance and running total are numeric columns, so they are edited as numbers.
				Edit(dw, 1, "drivedistance", 400);
				Edit(dw, 1, "drivedistancetotal", 10400);
				Click(f, "labelDriveSave_Click");
				// Saving the edited drive row reports success and stores it with its destination.
				Assert.Equal("저장되었습니다.", h.Messages.Last());
				Assert.Equal(1L, Scalar("select count(*) from carDriveNote where driveTo = '부산'"));

				dw.SetRow(1);
				// Delete only takes the row out of the DataWindow; the table row goes away once
				// save runs.
				Click(f, "labelDriveDelete_Click");
				Click(f, "labelDriveSave_Click");
				Assert.Equal(0L, Scalar("select count(*) from carDriveNote"));
			});
		}

		[Fact]
		public void ChecksAreListedSavedSortedDeletedAndPrinted()
		{
			Run(h =>
			{
				FormMain f = h.MainWithCar();
				Click(f, "pictureBoxBt4_Click");
				DataWindowControl dw = Dw(f, "dw_check");
				// The check page lists the car's 21 default items.
				Assert.Equal(21, dw.RowCount);

				Click(f, "labelCheckAdd_Click");
				int row = dw.RowCount;
				Edit(dw, row, "c_name", "브레이크패드");
				// Saving a new check without its c_amount value is refused, and the row is kept
				// for editing.
				Click(f, "labelCheckSave_Click");
				Assert.Contains("주기를 입력하지않은", h.Messages.Last());
				Edit(dw, row, "c_amount", 30000);
				Click(f, "labelCheckSave_Click");
				// Once c_amount is filled, the save succeeds and the list reloads with 22 rows.
				Assert.Equal(30000L, Scalar("select c_amount from checkTable where c_name = '브레이크패드'"));
				Assert.Equal(22, dw.RowCount);

				ComboBox key = (ComboBox)Field(f, "comboBoxCheckSort");
				ComboBox order = (ComboBox)Field(f, "comboBoxCheckSort2");
				// Sort key index 2 orders by c_amount: order index 1 puts the largest, 80000,
				// first, and index 0 puts the smallest, 2, first.
				key.SelectedIndex = 2;
				order.SelectedIndex = 1;
				Assert.Equal(80000d, dw.GetItemDouble(1, "c_amount"));
				order.SelectedIndex = 0;
				Assert.Equal(2d, dw.GetItemDouble(1, "c_amount"));

				dw.SetRow(1);
				// The deleted row's c_no is kept so the test can prove that exactly that row left
				// checkTable.
				double removed = dw.GetItemDouble(1, "c_no");
				Click(f, "labelCheckDelete_Click");
				Assert.Equal(21, dw.RowCount);
				Assert.Equal(0L, Scalar("select count(*) from checkTable where c_no = " + removed));

				Print(h, f, "label11_Click", "dw_car_check");

				// Emptying the list and deleting once more shows the nothing-to-delete message and
				// does not fail.
				while (dw.RowCount > 0)
				{
					Click(f, "labelCheckDelete_Click");
				}
				Click(f, "labelCheckDelete_Click");
				Assert.Equal("점검 항목에 삭제할 자료가 없습니다.", h.Messages.Last());
			});
		}

		[Fact]
		public void CheckHistoryIsKeptAndRefreshesTheCheckList()
		{
			Run(h =>
			{
				FormMain f = h.MainWithCar();
				Click(f, "pictureBoxBt4_Click");
				DataWindowControl checks = Dw(f, "dw_check");
				// A focus change into a row's c_check column opens the history window for that
				// row's check, with the check name in its title.
				Raise(checks, "ItemFocusChanged", new ItemFocusChangedEventArgs(1, "c_check"));
				FormCheckHistory history = Application.OpenForms.OfType<FormCheckHistory>().Single();
				Assert.Contains(checks.GetItemString(1, "c_name"), ((Label)Field(history, "labelTitle")).Text);
				DataWindowControl dw = Dw(history, "dw_list");

				Click(history, "labelAdd_Click");
				// A new history row defaults to today.
				Assert.Equal(Today(), dw.GetItemString(1, "h_date"));
				Edit(dw, 1, "h_date", "20240510");
				Edit(dw, 1, "h_km", 12000);
				Edit(dw, 1, "h_company", "카센터");
				Click(history, "labelSave_Click");
				Assert.Equal("카센터", Scalar("select h_company from checkHistoryTable"));
				// Saving history writes the last check date back into the main window's check row,
				// found by the history window's c_no.
				Assert.Equal("20240510", checks.GetItemString(FindName(checks, history), "c_last_date"));

				Edit(dw, 1, "h_km", 13000);
				// Saving again after an edit updates the same history row and does not add one.
				Click(history, "labelSave_Click");
				Assert.Equal(13000L, Scalar("select h_km from checkHistoryTable"));

				dw.SetRow(1);
				Click(history, "labelDelete_Click");
				Assert.Equal(0L, Scalar("select count(*) from checkHistoryTable"));
				Assert.Equal(0, dw.RowCount);
				// Deleting on an empty history list gives a nothing-to-delete message.
				Click(history, "labelDelete_Click");
				Assert.Equal("점검 일지에 삭제할 자료가 없습니다.", h.Messages.Last());
			});
		}

		static int FindName(DataWindowControl checks, FormCheckHistory history)
		{
			// Finds the check row whose c_no equals the history window's ii_c_no field, searching
			// rows 1 to RowCount; FindRow returns 0 when there is no match.
			return checks.FindRow("c_no = " + Field(history, "ii_c_no"), 1, checks.RowCount);
		}

		[Fact]
		public void ExpensesAreListedSavedDeletedAndPrinted()
		{
			Run(h =>
			{
				FormMain f = h.MainWithCar();
				Click(f, "pictureBoxBt5_Click");
				DataWindowControl dw = Dw(f, "dw_output");
				Click(f, "labelOutputAdd_Click");
				Assert.Equal(Today(), dw.GetItemString(1, "b_date"));

				// The harness supplies this date as the calendar pick that entering the b_date
				// column opens, so b_date becomes 20240302.
				h.CalendarDate = new DateTime(2024, 3, 2);
				Raise(dw, "ItemFocusChanged", new ItemFocusChangedEventArgs(1, "b_date"));
				Assert.Equal("20240302", dw.GetItemString(1, "b_date"));
				Edit(dw, 1, "b_type", "세차비");
				Edit(dw, 1, "b_money", 8000);
				Click(f, "labelOutputSave_Click");
				Assert.Equal(8000L, Scalar("select b_money from carOutputTable where b_date = '20240302' and b_type = '세차비'"));
				Assert.Equal(1, dw.RowCount);

				Edit(dw, 1, "b_money", 9000);
				// A second save after editing updates the one stored row and adds no new one.
				Click(f, "labelOutputSave_Click");
				Assert.Equal(9000L, Scalar("select b_money from carOutputTable"));

				Print(h, f, "labelPrint5_Click", "dw_car_buy");

				dw.SetRow(1);
				Click(f, "labelOutputDelete_Click");
				Assert.Equal(0L, Scalar("select count(*) from carOutputTable"));
				// Deleting again on the now empty list gives the nothing-to-delete message.
				Click(f, "labelOutputDelete_Click");
				Assert.Equal("지출 내역에 삭제할 자료가 없습니다.", h.Messages.Last());
			});
		}

		[Fact]
		public void StatisticsShowKmEconomyAndMonthlyExpenses()
		{
			Run(h =>
			{
				FormMain f = h.MainWithStation();
				// Fuel for 10000 km and 10500 km. The economy is the distance run on the first
				// fill divided by its litres: 500 / 40 = 12.5 km/L. The current odometer is the
				// highest reading, 10500.
				h.AddFuel(f, new DateTime(2024, 5, 10), 40, 1650, 10000);
				h.AddFuel(f, new DateTime(2024, 6, 20), 30, 1700, 10500);

				((ComboBox)Field(f, "comboBoxStYear")).SelectedIndex = 24;
				// Year index 24 is chosen before the statistics page opens, and it holds these
				// 2024 entries.
				Click(f, "pictureBoxBt6_Click");
				Assert.Equal("10,500 km", ((Label)Field(f, "labelNowKm")).Text);
				Assert.Equal("12.5 km / L", ((Label)Field(f, "labelAvgFuel")).Text);
				DataWindowControl fuel = Dw(f, "dw_st_fuel");
				Assert.Equal("행복주유소", fuel.GetItemString(1, "sname"));
				Assert.Equal(12.5, fuel.GetItemDouble(1, "sdata"));
				DataWindowControl months = Dw(f, "dw_st_output_total");
				// Row 10 holds the fuel expenses, in thousands per month: 66000 → 66 in May, 51000
				// → 51 in June.
				Assert.Equal(66d, months.GetItemDouble(10, "sdt5"));
				Assert.Equal(51d, months.GetItemDouble(10, "sdt6"));

				Print(h, f, "labelPrint6_Click", "dw_stastics_output_month");
			});
		}

		[Fact]
		public void AboutBoxOpensAndCloses()
		{
			Run(h =>
			{
				FormMain f = h.Main();
				Click(f, "pictureBox1_Click");
				// The about message must carry the program name and the is_version value, read by
				// reflection, and must not leave an about form open.
				Assert.Contains("obsatec 차계부", h.Messages.Last());
				Assert.Contains((string)typeof(FormMain).GetField("is_version", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null), h.Messages.Last());
				Assert.Empty(Application.OpenForms.OfType<FormAboutSoldaNix>());
			});
		}

		[Fact]
		public void BannerOpensTheVendorsAddress()
		{
			Run(h =>
			{
				string folder = Path.Combine(Dir, "browser");
				Directory.CreateDirectory(folder);
				string browser = Path.Combine(folder, "iexplore");
				// A shell script named like the browser is put first on PATH, and it writes the
				// arguments it receives to a file called address, so the test can read which
				// address the banner opened.
				File.WriteAllText(browser, "#!/bin/sh\necho \"$@\" > \"$(dirname \"$0\")/address\"\n");
				// The script needs the execute bit before PATH lookup will run it.
				System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
				string path = Environment.GetEnvironmentVariable("PATH");
				Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
				try
				{
					FormMain f = h.Main();
					Click(f, "pictureBoxBanner_Click");
					string address = Path.Combine(folder, "address");
					// The browser is started as a separate process, so the test polls up to 100 ×
					// 100 ms for its output.
					for (int i = 0; i < 100 && !File.Exists(address); i++)
					{
						System.Threading.Thread.Sleep(100);
					}
					Assert.Equal("http://www.vendor.example", File.ReadAllText(address).Trim());
				}
				finally
				{
					// PATH is restored and the fake browser removed even when an assertion fails,
					// so later tests are not affected.
					Environment.SetEnvironmentVariable("PATH", path);
					Directory.Delete(folder, true);
				}
			});
		}

		[Fact]
		public void CloseBoxBacksUpTheDatabase()
		{
			Run(h =>
			{
				string backup = Path.Combine(Dir, "BackUp");
				if (Directory.Exists(backup))
				{
					Directory.Delete(backup, true);
				}
				// One backup folder is far in the past and one is five months old, to test the age
				// cutoff from both sides.
				Directory.CreateDirectory(Path.Combine(backup, "20000101"));
				string recent = Path.Combine(backup, DateTime.Now.AddMonths(-5).ToString("yyyyMMdd"));
				Directory.CreateDirectory(recent);

				FormMain f = h.Main();
				Click(f, "pictureBoxClose_Click");
				// Closing copies the database into a folder named for today, removes the old
				// backup folder and keeps the five-month-old one.
				Assert.True(File.Exists(Path.Combine(backup, Today(), "soldaNixNote.mdb")));
				Assert.False(Directory.Exists(Path.Combine(backup, "20000101")));
				Assert.True(Directory.Exists(recent));
			});
		}

		[Fact]
		public void BothWindowsMoveWhenDraggedByTheirTitle()
		{
			Run(h =>
			{
				FormMain f = h.Main();
				// The main window is dragged by its title label through the background picture's
				// mouse handlers.
				Drag(f, Field(f, "labelTitle"), "pictureBoxBg_MouseDown", "pictureBoxBg_MouseMove");
				h.AddCar(f, "소나타");
				Click(f, "pictureBoxBt4_Click");
				Raise(Dw(f, "dw_check"), "ItemFocusChanged", new ItemFocusChangedEventArgs(1, "c_check"));
				FormCheckHistory history = Application.OpenForms.OfType<FormCheckHistory>().Single();
				// The history window has its own mouse handlers, so it is opened through a check
				// row and dragged the same way.
				Drag(history, Field(history, "labelTitle"), "FormCheckHistory_MouseDown", "FormCheckHistory_MouseMove");
			});
		}

		static void Drag(Form form, object title, string down, string move)
		{
			Point start = form.DesktopLocation;
			// The cursor is placed 40,8 inside the window, matching the client coordinates passed
			// with the mouse-down.
			Point grab = new Point(start.X + 40, start.Y + 8);
			Cursor.Position = grab;
			Call(form, down, title, new MouseEventArgs(MouseButtons.Left, 1, 40, 8, 0));
			// The cursor moves by 30,20 before the move handler runs, so the window must move by
			// the same 30,20.
			Cursor.Position = new Point(grab.X + 30, grab.Y + 20);
			Call(form, move, title, new MouseEventArgs(MouseButtons.Left, 0, 70, 28, 0));
			// Lets the pending location change take effect before the window position is read.
			Application.DoEvents();
			Assert.Equal(new Point(start.X + 30, start.Y + 20), form.DesktopLocation);
		}
	}
}
