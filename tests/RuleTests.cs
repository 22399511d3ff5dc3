/*
 * Tests the checks and branches behind each job: refused input, with the message it shows and the
 * proof that nothing was stored, plus the edge cases of the values the program works out. These
 * include distances recomputed after an edit, km left that stops at zero, expense filters by date
 * and type, monthly totals in thousands, and the start path when the version matches or the site
 * cannot be reached. Helper steps add expenses and find check rows by name, so the rows under test
 * can be found whatever order the list uses.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sybase.DataWindow;
using Xunit;
using static SoldaNix.Tests.Harness;

namespace SoldaNix.Tests
{
	/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
	public class RuleTests
	{
		[Fact]
		public void CarNameBlankOrTakenIsRefused()
		{
			Run(h =>
			{
				FormMain f = h.Main();
				// A name of only spaces counts as empty.
				h.AddCar(f, "  ");
				Assert.StartsWith("차량 이름을 입력하지 않으셨습니다.", h.Messages.Last());
				h.AddCar(f, "소나타");
				// A name that differs only by an apostrophe counts as already registered, so one
				// car is stored.
				h.AddCar(f, "소'나타");
				Assert.StartsWith("해당 '차계부 등록명'은 이미 등록되어 있습니다.", h.Messages.Last());
				Assert.Equal(1L, Scalar("select count(*) from carInformationTable"));

				h.AddCar(f, "그랜저");
				((ComboBox)Field(f, "comboBoxCar")).SelectedItem = "그랜저";
				DataWindowControl dw = Dw(f, "dw_car_information");
				// Renaming a car on save to another car's name is refused the same way as on
				// register.
				dw.SetItemString(1, "carregistername", "소나타");
				Click(f, "labelCarSave_Click");
				Assert.StartsWith("해당 '차계부 등록명'은 이미 등록되어 있습니다.", h.Messages.Last());
				dw.SetItemString(1, "carregistername", "그랜저");
				// With a unique name again, the save succeeds and the first km value is stored.
				dw.SetItemDouble(1, "carfirstkm", 1200);
				Click(f, "labelCarSave_Click");
				Assert.StartsWith("저장되었습니다.", h.Messages.Last());
				Assert.Equal(1200L, Scalar("select carFirstKM from carInformationTable where carName = '그랜저'"));
			});
		}

		[Fact]
		public void FuelRowWithoutKmOrWithBadDateIsRefused()
		{
			Run(h =>
			{
				FormMain f = h.MainWithStation();
				DataWindowControl dw = Dw(f, "dw_fuel");
				// Save with no rows reports nothing to save.
				Click(f, "labelFuelSave_Click");
				Assert.StartsWith("저장할 내용이 없습니다.", h.Messages.Last());

				Click(f, "labelFuelAdd_Click");
				Click(f, "labelFuelSave_Click");
				Assert.StartsWith("주행거리가 입력되지 않은 내용이 있습니다.", h.Messages.Last());
				Edit(dw, 1, "fuelkm", 1000);
				// A 7-digit date is refused, and so is an 8-character date with a space; no fuel
				// row is stored.
				Edit(dw, 1, "fueldate", "2024051");
				Click(f, "labelFuelSave_Click");
				Assert.StartsWith("주행일자가 올바르게 입력되지 않은 내용이 있습니다.", h.Messages.Last());
				Edit(dw, 1, "fueldate", "2024 510");
				Click(f, "labelFuelSave_Click");
				Assert.StartsWith("주행일자가 올바르게 입력되지 않은 내용이 있습니다.", h.Messages.Last());
				Assert.Equal(0L, Scalar("select count(*) from oilTable"));
			});
		}

		[Fact]
		public void FuelEditChangesItsExpenseAndTheDistanceChain()
		{
			Run(h =>
			{
				FormMain f = h.MainWithStation();
				h.AddFuel(f, new DateTime(2024, 5, 10), 40, 1650, 10000);
				h.AddFuel(f, new DateTime(2024, 5, 20), 30, 1700, 10450);
				DataWindowControl dw = Dw(f, "dw_fuel");
				// Row 2 is the earlier 10 May entry, and changing its litres to 50 recomputes its
				// money at once: 50 × 1650 = 82500.
				Edit(dw, 2, "oilamount", 50);
				Assert.Equal(82500d, dw.GetItemDouble(2, "oil_money"));
				// After save, that expense row has the new 82500. Moving the later reading to
				// 10600 makes the earlier entry's distance 10600 − 10000 = 600, and the later
				// entry, now last, gets 0.
				Edit(dw, 1, "fuelkm", 10600);
				Click(f, "labelFuelSave_Click");
				Assert.Equal(82500L, Scalar("select b_money from carOutputTable where b_date = '20240510'"));
				Assert.Equal(600L, Scalar("select carKMDistance from oilTable where oilDate = '20240510'"));
				Assert.Equal(0L, Scalar("select carKMDistance from oilTable where oilDate = '20240520'"));
			});
		}

		[Fact]
		public void CheckKmLeftCountsFromTheLastCheckAndStopsAtZero()
		{
			Run(h =>
			{
				FormMain f = h.MainWithStation();
				h.AddFuel(f, new DateTime(2024, 5, 10), 40, 1650, 43000);
				Click(f, "pictureBoxBt4_Click");
				DataWindowControl checks = Dw(f, "dw_check");
				// The current km is the highest fuel reading, 43000.
				Assert.Equal("현재 : 43,000 km", ((Label)Field(f, "labelCheckRemainKM")).Text);

				Raise(checks, "ItemFocusChanged", new ItemFocusChangedEventArgs(Row(checks, "엔진오일필터"), "c_check"));
				FormCheckHistory history = Application.OpenForms.OfType<FormCheckHistory>().Single();
				Click(history, "labelAdd_Click");
				Edit(Dw(history, "dw_list"), 1, "h_km", 40000);
				Click(history, "labelSave_Click");

				// The history km 40000 becomes the filter's last check km. Km left is last check
				// plus cycle minus current: 2000 means a 5000 km cycle. Items with no history
				// count from 0, so the timing belt has 37000 left, and items already past due show
				// 0, not a negative number.
				Assert.Equal(40000d, checks.GetItemDouble(Row(checks, "엔진오일필터"), "c_last_km"));
				Assert.Equal(2000d, checks.GetItemDouble(Row(checks, "엔진오일필터"), "c_remain_km"));
				Assert.Equal(37000d, checks.GetItemDouble(Row(checks, "타이밍벨트"), "c_remain_km"));
				Assert.Equal(0d, checks.GetItemDouble(Row(checks, "연료필터"), "c_remain_km"));
				Assert.Equal(0d, checks.GetItemDouble(Row(checks, "부동액"), "c_remain_km"));
			});
		}

		static int Row(DataWindowControl checks, string name)
		{
			// Finds a check row by its exact c_name by building a filter expression; it returns 0
			// if the name is absent.
			return checks.FindRow("c_name = '" + name + "'", 1, checks.RowCount);
		}

		[Fact]
		public void HistoryIsRefusedForAnUnsavedCheckAndChecksItsDates()
		{
			Run(h =>
			{
				FormMain f = h.MainWithCar();
				Click(f, "pictureBoxBt4_Click");
				DataWindowControl checks = Dw(f, "dw_check");
				Click(f, "labelCheckAdd_Click");
				// A new check row that is not saved yet has no stored number, so opening its
				// history is refused and no history window appears.
				Raise(checks, "ItemFocusChanged", new ItemFocusChangedEventArgs(checks.RowCount, "c_check"));
				Assert.StartsWith("저장을 먼저 하셔야 점검 일지를 관리할 수 있습니다.", h.Messages.Last());
				Assert.Empty(Application.OpenForms.OfType<FormCheckHistory>());

				Raise(checks, "ItemFocusChanged", new ItemFocusChangedEventArgs(1, "c_check"));
				FormCheckHistory history = Application.OpenForms.OfType<FormCheckHistory>().Single();
				DataWindowControl dw = Dw(history, "dw_list");
				// Save with no new or changed history rows reports that nothing changed.
				Click(history, "labelSave_Click");
				Assert.StartsWith("추가 또는 정정된 내용이 없습니다.", h.Messages.Last());
				Click(history, "labelAdd_Click");
				// A blank date, a 7-digit date and a date with a space are each refused, and no
				// history row is stored.
				Edit(dw, 1, "h_date", " ");
				Click(history, "labelSave_Click");
				Assert.StartsWith("점검 일자를 입력하지않은", h.Messages.Last());
				Edit(dw, 1, "h_date", "2024051");
				Click(history, "labelSave_Click");
				Assert.StartsWith("점검 일자가 올바르게 입력되지않은", h.Messages.Last());
				Edit(dw, 1, "h_date", "2024 510");
				Click(history, "labelSave_Click");
				Assert.StartsWith("점검 일자가 올바르게 입력되지않은", h.Messages.Last());
				Assert.Equal(0L, Scalar("select count(*) from checkHistoryTable"));
			});
		}

		static void AddExpense(FormMain f, string date, string type, double money)
		{
			// Adds one expense row and saves it. The edits target the last row because the new row
			// is assumed to be appended at the end.
			DataWindowControl dw = Dw(f, "dw_output");
			Click(f, "labelOutputAdd_Click");
			Edit(dw, dw.RowCount, "b_date", date);
			Edit(dw, dw.RowCount, "b_type", type);
			Edit(dw, dw.RowCount, "b_money", money);
			Click(f, "labelOutputSave_Click");
		}

		[Fact]
		public void ExpenseListFollowsItsDateRangeAndTypeAndChecksDates()
		{
			Run(h =>
			{
				FormMain f = h.MainWithCar();
				Click(f, "pictureBoxBt5_Click");
				DataWindowControl dw = Dw(f, "dw_output");
				AddExpense(f, "20240302", "세차비", 8000);
				AddExpense(f, "20240415", "주차비", 3000);
				AddExpense(f, "20230101", "세차비", 5000);
				Assert.Equal(3, dw.RowCount);

				((DateTimePicker)Field(f, "dateTimePickerFrom")).Value = new DateTime(2024, 1, 1);
				// A From date of 2024-01-01 hides the 2023 row. The To date keeps its own day,
				// since 15 April still shows, but 31 March drops it.
				Assert.Equal(2, dw.RowCount);
				((DateTimePicker)Field(f, "dateTimePickerTo")).Value = new DateTime(2024, 4, 15);
				Assert.Equal(2, dw.RowCount);
				((DateTimePicker)Field(f, "dateTimePickerTo")).Value = new DateTime(2024, 3, 31);
				Assert.Equal(1, dw.RowCount);
				((DateTimePicker)Field(f, "dateTimePickerTo")).Value = DateTime.Now;
				ComboBox type = (ComboBox)Field(f, "comboBoxOutputSort");
				type.SelectedItem = "주차비";
				// Filtering by type keeps only that type; index 0 means all types and shows both
				// 2024 rows again.
				Assert.Equal(1, dw.RowCount);
				Assert.Equal("주차비", dw.GetItemString(1, "b_type"));
				type.SelectedIndex = 1;
				Assert.Equal(1, dw.RowCount);
				type.SelectedIndex = 0;
				Assert.Equal(2, dw.RowCount);

				Click(f, "labelOutputAdd_Click");
				// A blank date and a 7-digit date are each refused on save, and only the three
				// earlier rows stay stored.
				Edit(dw, dw.RowCount, "b_date", " ");
				Click(f, "labelOutputSave_Click");
				Assert.StartsWith("지출 일자를 입력하지않은", h.Messages.Last());
				Edit(dw, dw.RowCount, "b_date", "2024031");
				Click(f, "labelOutputSave_Click");
				Assert.StartsWith("지출 일자가 올바르게 입력되지않은", h.Messages.Last());
				Assert.Equal(3L, Scalar("select count(*) from carOutputTable"));
			});
		}

		[Fact]
		public void StatisticsBucketExpensesByMonthInThousandsAtLeastOne()
		{
			Run(h =>
			{
				FormMain f = h.MainWithCar();
				Click(f, "pictureBoxBt5_Click");
				AddExpense(f, "20240105", "세차비", 300);
				AddExpense(f, "20240220", "세차비", 45300);
				AddExpense(f, "20240228", "세차비", 1000);
				AddExpense(f, "20230220", "세차비", 9000);
				AddExpense(f, "20241231", "세금", 250000);

				((ComboBox)Field(f, "comboBoxStYear")).SelectedIndex = 24;
				Click(f, "pictureBoxBt6_Click");
				DataWindowControl months = Dw(f, "dw_st_output_total");
				// Monthly totals are in thousands, and any month with spending shows at least 1:
				// 300 → 1, and 45300 + 1000 = 46300 → 46.3. A month without spending shows 0, the
				// 250000 tax shows 250 in its own row 7, and the 2023 wash is left out.
				Assert.Equal(14, months.RowCount);
				Assert.Equal(1d, months.GetItemDouble(6, "sdt1"));
				Assert.Equal(46.3, months.GetItemDouble(6, "sdt2"));
				Assert.Equal(0d, months.GetItemDouble(6, "sdt3"));
				Assert.Equal(250d, months.GetItemDouble(7, "sdt12"));
				// With no fuel entries, the km and economy labels show 0.
				Assert.Equal("0 km", ((Label)Field(f, "labelNowKm")).Text);
				Assert.Equal("0 km / L", ((Label)Field(f, "labelAvgFuel")).Text);

				((ComboBox)Field(f, "comboBoxStYear")).SelectedIndex = 23;
				// Choosing index 23 reloads the figures for that year, where the 9000 wash shows
				// as 9.
				Assert.Equal(9d, months.GetItemDouble(6, "sdt2"));
			});
		}

		[Fact]
		public void StartOpensTheMainWindowUnlessTheSiteGivesAnotherVersion()
		{
			Run(h =>
			{
				h.CloseMain = true;
				string updater = Path.Combine(Dir, "soldaNixUpdate.exe");
				File.Delete(updater);
				// When the site reports the program's own version, start opens the main window,
				// and the harness records it as "main window".
				using (new Site(FormMainVersion() + "#"))
				{
					Call(typeof(FormMain), "Main");
				}
				Assert.Equal(new[] { "main window" }, h.Messages);

				// Web requests are routed through a local proxy the site cannot be reached
				// through, so the version lookup fails; start must still open the main window and
				// fetch no updater.
				System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:9");
				Call(typeof(FormMain), "Main");
				Assert.Equal(new[] { "main window", "main window" }, h.Messages);
				Assert.False(File.Exists(updater));
			});
		}

		static string FormMainVersion()
		{
			// Reads the private static is_version field by reflection, so the site can serve
			// exactly the program's own version.
			return (string)typeof(FormMain).GetField("is_version", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
		}
	}
}
