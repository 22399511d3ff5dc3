using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace SoldaNix.Tests
{
	/// <summary>
	/// Runs a test as the program runs: on an STA thread, on a fresh copy of the shipped database
	/// beside the entry program, with every dialog that the code opens answered through the
	/// dialog itself.
	/// </summary>
	public class Harness : IDisposable
	{
		public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
		public readonly List<string> Messages = new List<string>();
		public readonly Queue<string> Answers = new Queue<string>();
		public DateTime CalendarDate = DateTime.Today;
		public bool CalendarApply = true;
		public bool CloseMain = false;
		System.Windows.Forms.Timer timer;

		public static void Run(Action<Harness> body)
		{
			Exception error = null;
			Thread thread = new Thread(() =>
			{
				try
				{
					using (Harness h = new Harness())
					{
						body(h);
					}
				}
				catch (Exception e)
				{
					error = e;
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			if (error != null)
			{
				throw new Exception(error.Message, error);
			}
		}

		Harness()
		{
			File.Copy(Path.Combine(Dir, "shipped.mdb"), Path.Combine(Dir, "soldaNixNote.mdb"), true);
			timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += Answer;
			timer.Start();
		}

		public void Dispose()
		{
			timer.Dispose();
			foreach (Form f in new ArrayList(Application.OpenForms))
			{
				f.Dispose();
			}
		}

		void Answer(object sender, EventArgs e)
		{
			foreach (Form f in new ArrayList(Application.OpenForms))
			{
				if (f.GetType().Name == "MessageBoxForm")
				{
					Messages.Add((string)Field(f, "msgbox_text"));
					string answer = Answers.Count > 0 ? Answers.Dequeue() : null;
					foreach (Control c in f.Controls)
					{
						if (c is Button && (c.Text == answer || answer == null && (c.Text == "OK" || c.Text == "Yes")))
						{
							((Button)c).PerformClick();
							break;
						}
					}
				}
				else if (f.GetType().Name == "DialogForm" && f.Text == "Print")
				{
					Messages.Add("Print");
					foreach (Control c in f.Controls)
					{
						if (c is Button && c.Text == "OK")
						{
							((Button)c).PerformClick();
						}
					}
				}
				else if (f is FormAboutSoldaNix && f.Visible)
				{
					Messages.Add(((Label)Field(f, "labelTitle")).Text);
					((Button)Field(f, "buttonClose")).PerformClick();
				}
				else if (f is FormMain && f.Visible && CloseMain)
				{
					Messages.Add("main window");
					f.Close();
				}
				else if (f is Lanrerel.FormCalendar && f.Visible)
				{
					Messages.Add("달력");
					((MonthCalendar)Field(f, "monthCalendar1")).SetDate(CalendarDate);
					((Button)Field(f, CalendarApply ? "buttonApply" : "buttonCancel")).PerformClick();
				}
			}
		}

		/// <summary>The main window, built as Main builds it and shown.</summary>
		public FormMain Main()
		{
			FormMain form = new FormMain();
			form.Show();
			Application.DoEvents();
			return form;
		}

		public static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
		}

		public static object Call(object o, string name, params object[] args)
		{
			try
			{
				Type type = o as Type ?? o.GetType();
				return type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static).Invoke(o is Type ? null : o, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>Raises a control's event, so that it reaches the handlers the designer wired.</summary>
		public static void Raise(object control, string name, EventArgs args)
		{
			Delegate handlers = (Delegate)control.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
			try
			{
				handlers.DynamicInvoke(control, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
			Application.DoEvents();
		}

		/// <summary>A user's edit of a cell: the value, then ItemChanged.</summary>
		public static void Edit(Sybase.DataWindow.DataWindowControl dw, int row, string column, object value)
		{
			dw.SetColumn(column);
			dw.SetRow(row);
			if (value is string)
			{
				dw.SetItemString(row, column, (string)value);
			}
			else
			{
				dw.SetItemDouble(row, column, Convert.ToDouble(value));
			}
			Raise(dw, "ItemChanged", new Sybase.DataWindow.ItemChangedEventArgs(row, column));
		}

		/// <summary>A designer-wired click handler, as a click reaches it.</summary>
		public static void Click(object form, string handler)
		{
			Call(form, handler, form, EventArgs.Empty);
			Application.DoEvents();
		}

		public static Sybase.DataWindow.DataWindowControl Dw(object form, string name)
		{
			return (Sybase.DataWindow.DataWindowControl)Field(form, name);
		}

		/// <summary>One value straight from the database file, as the program left it.</summary>
		public static object Scalar(string sql)
		{
			using (SqliteConnection c = new SqliteConnection("Data Source=" + Path.Combine(Dir, "soldaNixNote.mdb")))
			{
				c.Open();
				using (SqliteCommand cmd = new SqliteCommand(sql, c))
				{
					object value = cmd.ExecuteScalar();
					return value is int ? (long)(int)value : value;
				}
			}
		}

		/// <summary>The main window with one car, 소나타, selected.</summary>
		public FormMain MainWithCar()
		{
			FormMain form = Main();
			AddCar(form, "소나타");
			return form;
		}

		/// <summary>The main window with one car and one fuel station, on the fuel panel.</summary>
		public FormMain MainWithStation()
		{
			FormMain form = MainWithCar();
			Click(form, "pictureBoxBt3_Click");
			((TextBox)Field(form, "textBoxOilBankName")).Text = "행복주유소";
			Click(form, "labelOilBankAdd_Click");
			return form;
		}

		/// <summary>A fuel row as a user fills it: 새로 등록, the date through the calendar, the newest station, litres, price, km, 저장.</summary>
		public void AddFuel(FormMain form, DateTime date, double liters, double price, double km)
		{
			Sybase.DataWindow.DataWindowControl dw = Dw(form, "dw_fuel");
			Click(form, "labelFuelAdd_Click");
			CalendarDate = date;
			Raise(dw, "ItemFocusChanged", new Sybase.DataWindow.ItemFocusChangedEventArgs(1, "fueldate"));
			Edit(dw, 1, "oilbank", Convert.ToDouble(Scalar("select max(oilBankID) from oilBankTable")));
			Edit(dw, 1, "oilamount", liters);
			Edit(dw, 1, "payperliter", price);
			Edit(dw, 1, "fuelkm", km);
			Click(form, "labelFuelSave_Click");
		}

		/// <summary>Registers a car the way a user does: "새로 등록" in the combo, the name, 저장.</summary>
		public void AddCar(FormMain form, string name)
		{
			ComboBox combo = (ComboBox)Field(form, "comboBoxCar");
			combo.SelectedIndex = 2;
			Dw(form, "dw_car_information").SetItemString(1, "carregistername", name);
			Click(form, "labelCarSave_Click");
		}
	}
}

namespace SoldaNix.Tests
{
	/// <summary>The update site's stand-in on a free local port, giving the version asked for.</summary>
	public class Site : IDisposable
	{
		System.Diagnostics.Process server;
		string root = Path.Combine(Harness.Dir, "site");

		public Site(string version)
		{
			string stubs = Path.GetFullPath(Path.Combine(Harness.Dir, "../../../../stubs/update-site"));
			Directory.CreateDirectory(Path.Combine(root, "download/updateFile"));
			File.WriteAllText(Path.Combine(root, "carVersion.htm"), version);
			File.Copy(Path.Combine(stubs, "download/updateFile/carUpdate.exe"), Path.Combine(root, "download/updateFile/carUpdate.exe"), true);
			System.Net.Sockets.TcpListener free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			free.Start();
			int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			server = System.Diagnostics.Process.Start("python3", Path.Combine(stubs, "server.py") + " " + port + " " + root);
			for (int i = 0; i < 100; i++)
			{
				try
				{
					new System.Net.Sockets.TcpClient("127.0.0.1", port).Close();
					break;
				}
				catch (System.Net.Sockets.SocketException)
				{
					Thread.Sleep(100);
				}
			}
			System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:" + port);
		}

		public void Dispose()
		{
			server.Kill();
			server.WaitForExit();
			Directory.Delete(root, true);
		}
	}
}
