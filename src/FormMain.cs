/*
 * Sets up the main window of a vehicle record program. The constructor first builds the designer
 * controls. It then points seven DataWindow controls at one library file in the program's folder,
 * each with its own object name, and gives the first OLE DB connection a Jet provider string for
 * an Access database file in that same folder. Last, it fills a year list from 2000 to 2100,
 * selects the current year and calls checkDB. Dispose releases the designer component container
 * before the base form cleans up.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SoldaNix
{
	/// <summary>
	/// Main form of the vehicle record program.
	/// </summary>
	public partial class FormMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBoxBanner;
		private System.Windows.Forms.PictureBox pictureBoxClose;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBoxBt1;
		private System.Windows.Forms.PictureBox pictureBoxBt2;
		private System.Windows.Forms.PictureBox pictureBoxBt3;
		private System.Windows.Forms.PictureBox pictureBoxBt4;
		private System.Windows.Forms.PictureBox pictureBoxBt5;
		private System.Windows.Forms.PictureBox pictureBoxBt6;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.PictureBox pictureBoxBg;
		private System.Drawing.Point ipt_desktopLocation;
		private Sybase.DataWindow.DataWindowControl dw_car_information;
		private System.Data.OleDb.OleDbConnection oleDbConnection1;
		private System.Data.OleDb.OleDbConnection oleDbConnection2;
		private System.Data.OleDb.OleDbCommand oleDbCommand1;
		private System.Data.OleDb.OleDbCommand oleDbCommand2;
		private System.Windows.Forms.ComboBox comboBoxCar;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox textBoxOilBankName;
		private System.Windows.Forms.Label labelOilBankSave;
		private System.Windows.Forms.Label labelOilBankDelete;
		private System.Windows.Forms.Label labelOilBankAdd;
		private System.Windows.Forms.ComboBox comboBoxOilBank;
		private System.Windows.Forms.Label labelFuelSave;
		private System.Windows.Forms.Label labelFuelDelete;
		private System.Windows.Forms.Label labelFuelAdd;
		private Sybase.DataWindow.DataWindowControl dw_fuel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxFuelSort;
		private System.Windows.Forms.ComboBox comboBoxFuelSort2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label labelDriveSave;
		private System.Windows.Forms.Label labelDriveDelete;
		private System.Windows.Forms.Label labelDriveAdd;
		private Sybase.DataWindow.DataWindowControl dw_driveNote;
		private System.Windows.Forms.ComboBox comboBoxDriveSort2;
		private System.Windows.Forms.ComboBox comboBoxDriveSort;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label labelCarDelete;
		private System.Windows.Forms.Label labelCarSave;
		private System.Windows.Forms.Label label3;
		private Sybase.DataWindow.DataWindowControl dw_check;
		private System.Windows.Forms.ComboBox comboBoxCheckSort2;
		private System.Windows.Forms.ComboBox comboBoxCheckSort;
		private System.Windows.Forms.Label labelCheckSave;
		private System.Windows.Forms.Label labelCheckDelete;
		private System.Windows.Forms.Label labelCheckAdd;
		private System.Windows.Forms.Label labelCheckRemainKM;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label labelOutputSave;
		private System.Windows.Forms.Label labelOutputDelete;
		private System.Windows.Forms.Label labelOutputAdd;
		private Sybase.DataWindow.DataWindowControl dw_output;
		private System.Windows.Forms.ComboBox comboBoxOutputSort;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
		private System.Windows.Forms.DateTimePicker dateTimePickerTo;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label10;
		private Sybase.DataWindow.DataWindowControl dw_st_fuel;
		private System.Windows.Forms.Label labelNowKm;
		private Sybase.DataWindow.DataWindowControl dw_st_output_total;
		private System.Windows.Forms.Label labelAvgFuel;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ComboBox comboBoxStYear;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label labelPrint;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label labelPrint5;
		private System.Windows.Forms.Label labelPrint6;
		private System.Windows.Forms.Label label12;
        /// <summary>
        /// Starting state for the form. The selected-panel index and ii_km start at zero, the four
        /// Retrieve flags start true, and ib_stChk starts false.
        /// </summary>
        private int ii_selectedPanel = 0;
        private bool ib_fuelRetrieve = true;
        private bool ib_driveNoteRetrieve = true;
        private bool ib_checkRetrieve = true;
        private int ii_km = 0;
        private bool ib_outputRetrieve = true;
        private bool ib_stChk = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the form and wires its data sources. Each step below depends on the fields
		/// InitializeComponent creates.
		/// </summary>
		public FormMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // StartupPath is the folder of the executable, so the library and database files are
            // looked up beside the program rather than in the working directory.
            string as_pbl_path = System.Windows.Forms.Application.StartupPath;
			

			// LibraryList names the library file, and DataWindowObject selects a named object
			// inside it. All seven controls share the same library path.
			dw_car_information.LibraryList =  as_pbl_path + "\\soldanix.pbl";
			dw_car_information.DataWindowObject = "dw_car_information";
			
			dw_check.LibraryList =  as_pbl_path + "\\soldanix.pbl";
			dw_check.DataWindowObject = "dw_car_check";
			
			dw_driveNote.LibraryList =  as_pbl_path + "\\soldanix.pbl";
			dw_driveNote.DataWindowObject = "dw_car_drive_note";
			
			dw_fuel.LibraryList =  as_pbl_path + "\\soldanix.pbl";
			dw_fuel.DataWindowObject = "dw_car_fuel_note";
			
			dw_output.LibraryList =  as_pbl_path + "\\soldanix.pbl";
			dw_output.DataWindowObject = "dw_car_buy";

			// The two statistics controls take their objects from the same library as the record
			// controls above.
			dw_st_fuel.LibraryList =  as_pbl_path + "\\soldanix.pbl";
			dw_st_fuel.DataWindowObject = "dw_stastics_fuel";

			dw_st_output_total.LibraryList =  as_pbl_path + "\\soldanix.pbl";
			dw_st_output_total.DataWindowObject = "dw_stastics_output_month";
			
			// Only oleDbConnection1 is given a connection string here. The data source path is
			// wrapped in escaped quotes so that a startup folder containing spaces still parses.
			// Mode=Share Deny None leaves the file open to other processes while connected.
			this.oleDbConnection1.ConnectionString = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;Data Source=\""+as_pbl_path+"\\soldaNixNote.mdb\";Mode=Share Deny None;Jet OLEDB:Engine Type=5;Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persist security info=False;Extended Properties=;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;User ID=Admin;Jet OLEDB:Database Password = <DB_PASSWORD>; Jet OLEDB:Global Bulk Transactions=1";

			// Clearing first keeps the list from doubling if this ever runs on a populated box.
			// The loop bound 2101 is exclusive, so it adds 101 items for the years 2000 through
			// 2100, each year followed by a fixed suffix.
			comboBoxStYear.Items.Clear();
			for(int i=2000;i<2101;i++)
			{
				comboBoxStYear.Items.Add(i.ToString()+" 년");
			}
			// Item i holds year 2000+i, so subtracting 2000 gives its index. For example, 2024
			// maps to index 24. This mapping holds only while the clock year lies between 2000 and
			// 2100, because the ComboBox rejects an index outside 0–100 with
			// ArgumentOutOfRangeException.
			comboBoxStYear.SelectedIndex = System.DateTime.Now.Year - 2000;
			// Called last, after the connection string and year list are in place.
			checkDB();
            
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when called through Dispose() and false from the finalizer.
			// Managed components are released only in the first case.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Always reached, whichever path was taken, so the base form's own cleanup runs in
			// both cases.
			base.Dispose( disposing );
		}


	}
}
