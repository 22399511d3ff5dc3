/*
 * Shows and edits the inspection log for one c_no in a borderless window that can be dragged by
 * the mouse. On Load, rows of checkHistoryTable with that c_no are read into the dw_list
 * DataWindow, newest h_date first. Each row's row_status column tracks edits: "I" marks rows added
 * here and "U" marks loaded rows that were changed. saveHistory turns those rows into INSERT and
 * UPDATE statements and then reloads. The ib_retrieve flag stops the row-selection handler while
 * code fills rows, and the owner FormMain refreshes its list after each save or delete.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using Sybase.DataWindow;
using ItemChangedEventArgs = Sybase.DataWindow.ItemChangedEventArgs;
using System.IO;

namespace SoldaNix {
    public partial class FormCheckHistory : Form {
        Label labelSave;
        Label labelDelete;
        Label labelAdd;
        DataWindowControl dw_list;
        Label labelTitle;
        PictureBox pictureBoxClose;
        /// <summary>
        /// Offset of the cursor from the window's top-left corner. MouseDown takes it and MouseMove
        /// uses it to drag the borderless form.
        /// </summary>
        Point ipt_desktopLocation;
        /// <summary>
        /// Set once by the constructor. It filters the read and is written as c_no on each inserted
        /// row.
        /// </summary>
        int ii_c_no = 0;
        /// <summary>
        /// Mileage put into h_km of each row added with labelAdd.
        /// </summary>
        int ii_km = 0;
        /// <summary>
        /// True while code fills or inserts rows, so dw_list_RowFocusChanging returns without
        /// touching the selection. It starts true so no focus event before the first load selects
        /// anything.
        /// </summary>
        bool ib_retrieve = true;
        OleDbConnection oleDbConnection1;
        OleDbCommand oleDbCommand1;
        private Container components = null;

        /// <summary>
        /// ai_c_no picks the check item whose records are listed and under which new ones are
        /// saved; ai_km is the mileage given to added rows.
        /// </summary>
        public FormCheckHistory(int ai_c_no, string as_name, int ai_km) {
            InitializeComponent();

            string ls_path = System.Windows.Forms.Application.StartupPath;
            // Points the control at the library beside the executable, replacing the library path
            // set in InitializeComponent.
            dw_list.LibraryList = ls_path + "\\soldanix.pbl";
            dw_list.DataWindowObject = "dw_car_check_history";

            // Jet connection to the Access database file in the startup folder. Each read, save
            // and delete opens it and closes it again.
            this.oleDbConnection1.ConnectionString = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;Data Source=\"" + ls_path + "\\soldaNixNote.mdb\";Mode=Share Deny None;Jet OLEDB:Engine Type=5;Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persist security info=False;Extended Properties=;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;User ID=Admin;Jet OLEDB:Database Password = DB_PASSWORD_PLACEHOLDER; Jet OLEDB:Global Bulk Transactions=1";

            ii_c_no = ai_c_no;
            ii_km = ai_km;

            labelTitle.Text = "[" + as_name + "] 점검 일지";
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormCheckHistory));
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand();
            this.dw_list = new Sybase.DataWindow.DataWindowControl();
            this.labelAdd = new System.Windows.Forms.Label();
            this.labelDelete = new System.Windows.Forms.Label();
            this.labelSave = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxClose.BackgroundImage")));
            this.pictureBoxClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxClose.Location = new System.Drawing.Point(532, 7);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(14, 13);
            this.pictureBoxClose.TabIndex = 408;
            this.pictureBoxClose.TabStop = false;
            this.pictureBoxClose.Click += new System.EventHandler(this.pictureBoxClose_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Location = new System.Drawing.Point(8, 8);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(205, 14);
            this.labelTitle.TabIndex = 409;
            this.labelTitle.Text = "labelTitle";
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormCheckHistory_MouseMove);
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormCheckHistory_MouseDown);
            // 
            // dw_list
            // 
            this.dw_list.DataWindowObject = "dw_car_check_history";
            this.dw_list.LibraryList = "E:\\Project\\오토노트 차계부\\SoldaNix\\bin\\Debug\\soldanix.pbl";
            this.dw_list.Location = new System.Drawing.Point(5, 54);
            this.dw_list.Name = "dw_list";
            this.dw_list.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Vertical;
            this.dw_list.Size = new System.Drawing.Size(542, 331);
            this.dw_list.TabIndex = 410;
            this.dw_list.Text = "dataWindowControl1";
            this.dw_list.RowFocusChanging += new Sybase.DataWindow.RowFocusChangingEventHandler(this.dw_list_RowFocusChanging);
            this.dw_list.ItemChanged += new Sybase.DataWindow.ItemChangedEventHandler(this.dw_list_ItemChanged);
            // 
            // labelAdd
            // 
            this.labelAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelAdd.Image = ((System.Drawing.Image)(resources.GetObject("labelAdd.Image")));
            this.labelAdd.Location = new System.Drawing.Point(316, 31);
            this.labelAdd.Name = "labelAdd";
            this.labelAdd.Size = new System.Drawing.Size(76, 20);
            this.labelAdd.TabIndex = 411;
            this.labelAdd.Text = "새로 등록";
            this.labelAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelAdd.Click += new System.EventHandler(this.labelAdd_Click);
            // 
            // labelDelete
            // 
            this.labelDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelDelete.Image = ((System.Drawing.Image)(resources.GetObject("labelDelete.Image")));
            this.labelDelete.Location = new System.Drawing.Point(393, 31);
            this.labelDelete.Name = "labelDelete";
            this.labelDelete.Size = new System.Drawing.Size(76, 20);
            this.labelDelete.TabIndex = 412;
            this.labelDelete.Text = "삭 제";
            this.labelDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDelete.Click += new System.EventHandler(this.labelDelete_Click);
            // 
            // labelSave
            // 
            this.labelSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSave.Image = ((System.Drawing.Image)(resources.GetObject("labelSave.Image")));
            this.labelSave.Location = new System.Drawing.Point(470, 31);
            this.labelSave.Name = "labelSave";
            this.labelSave.Size = new System.Drawing.Size(76, 20);
            this.labelSave.TabIndex = 413;
            this.labelSave.Text = "저 장";
            this.labelSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSave.Click += new System.EventHandler(this.labelSave_Click);
            // 
            // FormCheckHistory
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(554, 390);
            this.Controls.Add(this.labelSave);
            this.Controls.Add(this.labelDelete);
            this.Controls.Add(this.labelAdd);
            this.Controls.Add(this.dw_list);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.pictureBoxClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCheckHistory";
            this.ShowInTaskbar = false;
            this.Text = "FormCheckHistory";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormCheckHistory_MouseDown);
            this.Load += new System.EventHandler(this.FormCheckHistory_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormCheckHistory_MouseMove);
            this.ResumeLayout(false);

        }

        private void FormCheckHistory_Load(object sender, EventArgs e) {
            readHistory();
        }

        private void FormCheckHistory_MouseDown(object sender, MouseEventArgs e) {
            // Stores where the cursor sits inside the window. With the window at (100,50) and the
            // cursor at (130,60), the stored offset is (30,10).
            ipt_desktopLocation = new Point(Control.MousePosition.X - this.DesktopLocation.X, Control.MousePosition.Y - this.DesktopLocation.Y);
        }

        private void FormCheckHistory_MouseMove(object sender, MouseEventArgs e) {
            // Only a left-button drag moves the window. With offset (30,10) and the cursor at
            // (200,90), the window moves to (170,80).
            if (e.Button == System.Windows.Forms.MouseButtons.Left) {
                int li_x = Control.MousePosition.X - ipt_desktopLocation.X;
                int li_y = Control.MousePosition.Y - ipt_desktopLocation.Y;

                this.SetDesktopLocation(li_x, li_y);
            }
        }

        private void pictureBoxClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void dw_list_ItemChanged(object sender, ItemChangedEventArgs e) {
            // Marks an edited row for UPDATE. A row already at "I" keeps that status, so
            // saveHistory inserts it rather than updating by an h_no it does not have yet.
            if (dw_list.GetItemString(dw_list.CurrentRow, "row_status") != "I") {
                dw_list.SetItemString(dw_list.CurrentRow, "row_status", "U");
            }
        }

        private void dw_list_RowFocusChanging(object sender, RowFocusChangingEventArgs e) {
            // Skips selection handling while readHistory or labelAdd is inserting rows.
            if (ib_retrieve) {
                return;
            }

            // Clears the highlight on the row being left, but only when its number lies between 1
            // and RowCount, so SelectRow never gets a number outside the current rows.
            if ((e.CurrentRowNumber < (dw_list.RowCount + 1)) && (e.CurrentRowNumber > 0) && (dw_list.RowCount > 0)) {
                dw_list.SelectRow(e.CurrentRowNumber, false);
            }

            // Highlights the row gaining focus, so exactly the focused row appears selected.
            if ((e.NewRowNumber > 0) && (dw_list.RowCount > 0)) {
                dw_list.SelectRow(e.NewRowNumber, true);
            }
        }

        /// <summary>
        /// Rebuilds dw_list from the database for ii_c_no. Load calls it, and so does saveHistory
        /// after writing, which clears every row_status and shows the h_no the database gave new
        /// rows.
        /// </summary>
        private void readHistory() {
            string ls_sql = "";
            int li_row = 0;

            ib_retrieve = true;

            // Opens only when closed, because Open on an already open connection throws.
            if (oleDbConnection1.State == System.Data.ConnectionState.Closed) {
                oleDbConnection1.Open();
            }

            ls_sql = " select ";
            ls_sql = ls_sql + "		h_no, h_date, h_company, h_tel, h_km, h_memo ";
            ls_sql = ls_sql + "	from ";
            ls_sql = ls_sql + "		checkHistoryTable ";
            ls_sql = ls_sql + "	where ";
            ls_sql = ls_sql + "		c_no = @c_no ";
            ls_sql = ls_sql + "	order by h_date desc ";
            try {
                oleDbCommand1 = new OleDbCommand(ls_sql, oleDbConnection1);
                // OleDb binds parameters by position, not by name, so each Add call must follow
                // the order of the placeholders in the SQL.
                oleDbCommand1.Parameters.Add("@c_no", ii_c_no);

                OleDbDataReader dr = oleDbCommand1.ExecuteReader();

                // Drops every current row, including added or edited rows that were never saved.
                dw_list.Reset();

                while (dr.Read()) {
                    // InsertRow(0) appends after the last row, so the list keeps the query's
                    // newest-first order. row_status is not set here.
                    li_row = dw_list.InsertRow(0);
                    // A NULL in any column makes its Get call throw. That lands in the catch below
                    // and leaves the list filled only up to the failing row.
                    dw_list.SetItemDouble(li_row, "h_no", dr.GetInt32(0));
                    dw_list.SetItemString(li_row, "h_date", dr.GetString(1));
                    dw_list.SetItemString(li_row, "h_company", dr.GetString(2));
                    dw_list.SetItemString(li_row, "h_tel", dr.GetString(3));
                    dw_list.SetItemDouble(li_row, "h_km", dr.GetInt32(4));
                    dw_list.SetItemString(li_row, "h_memo", dr.GetString(5));
                }
                dr.Close();
                oleDbCommand1.Dispose();
            } catch (Exception e) {
                // Shows the SQL text as the message body and the error text as the caption.
                MessageBox.Show(ls_sql, e.Message);
            }
            // Runs on both the success and the error path, so the connection is closed after every
            // read.
            oleDbConnection1.Close();

            ib_retrieve = false;
        }

        private void labelSave_Click(object sender, EventArgs e) {
            saveHistory();
        }

        private void saveHistory() {
            string ls_sql = "";
            int li_cnt = 0;

            // Commits the value still being typed in the current cell, so the checks and
            // row_status below see it.
            dw_list.AcceptText();

            for (int i = 1; i <= dw_list.RowCount; i++) {
                // The first row with a bad date stops the whole save before anything is written.
                if (dw_list.GetItemString(i, "h_date").Trim() == "") {
                    MessageBox.Show("점검 일자를 입력하지않은 점검 항목이 있습니다.\r\n\r\n확인 후 저장해주십시오.", // 내용
                                    "오토노트 차계부", // 제목
                                    MessageBoxButtons.OK, // 버튼
                                    MessageBoxIcon.Warning); // 아이콘
                    return;
                } else if (dw_list.GetItemString(i, "h_date").Trim().Length != 8) {
                    MessageBox.Show("점검 일자가 올바르게 입력되지않은 점검 항목이 있습니다.\r\n\r\n입력예) 2020/05/10\r\n\r\n\r\n확인 후 저장해주십시오.", // 내용
                                    "오토노트 차계부", // 제목
                                    MessageBoxButtons.OK, // 버튼
                                    MessageBoxIcon.Warning); // 아이콘
                    return;
                } else if (dw_list.GetItemString(i, "h_date").Trim().IndexOf(" ") > -1) {
                    MessageBox.Show("점검 일자가 올바르게 입력되지않은 점검 항목이 있습니다.\r\n\r\n입력예) 2020/05/10\r\n\r\n\r\n확인 후 저장해주십시오.", // 내용
                                    "오토노트 차계부", // 제목
                                    MessageBoxButtons.OK, // 버튼
                                    MessageBoxIcon.Warning); // 아이콘
                    return;

                }
                // Rows whose row_status is anything other than "N" count as changed.
                if (dw_list.GetItemString(i, "row_status") != "N") {
                    li_cnt++;
                }
            }

            // Nothing is opened or written when no row counts as changed.
            if (li_cnt == 0) {
                MessageBox.Show("추가 또는 정정된 내용이 없습니다.", // 내용
                                "오토노트 차계부", // 제목
                                MessageBoxButtons.OK, // 버튼
                                MessageBoxIcon.Warning); // 아이콘
                return;
            }
            if (oleDbConnection1.State == System.Data.ConnectionState.Closed) {
                oleDbConnection1.Open();
            }
            // Second pass: writes only the rows marked "I" or "U" and skips all others.
            for (int i = 1; i <= dw_list.RowCount; i++) {
                if (dw_list.GetItemString(i, "row_status") == "I") { //신규 추가
                    // h_no is not supplied, so the database assigns it. The reload after the loop
                    // picks it up.
                    ls_sql = " insert into checkHistoryTable ";
                    ls_sql = ls_sql + "		(h_date, h_company, h_tel, h_km, h_memo, c_no) ";
                    ls_sql = ls_sql + "	values ";
                    ls_sql = ls_sql + "		(@h_date, @h_company, @h_tel, @h_km, @h_memo, @c_no) ";

                    oleDbCommand1 = new OleDbCommand(ls_sql, oleDbConnection1);
                    oleDbCommand1.Parameters.Add("@h_date", dw_list.GetItemString(i, "h_date"));
                    // A blank company is written as a single space, not an empty string. Phone and
                    // memo below follow the same rule.
                    if (dw_list.GetItemString(i, "h_company").Trim() == "") {
                        oleDbCommand1.Parameters.Add("@h_company", " ");
                    } else {
                        oleDbCommand1.Parameters.Add("@h_company", dw_list.GetItemString(i, "h_company"));
                    }
                    if (dw_list.GetItemString(i, "h_tel").Trim() == "") {
                        oleDbCommand1.Parameters.Add("@h_tel", " ");
                    } else {
                        oleDbCommand1.Parameters.Add("@h_tel", dw_list.GetItemString(i, "h_tel"));
                    }
                    // The mileage is read as a double from the DataWindow and passed as such.
                    oleDbCommand1.Parameters.Add("@h_km", dw_list.GetItemDouble(i, "h_km"));
                    if (dw_list.GetItemString(i, "h_memo").Trim() == "") {
                        oleDbCommand1.Parameters.Add("@h_memo", " ");
                    } else {
                        oleDbCommand1.Parameters.Add("@h_memo", dw_list.GetItemString(i, "h_memo"));
                    }
                    oleDbCommand1.Parameters.Add("@c_no", ii_c_no);
                    oleDbCommand1.ExecuteNonQuery();
                    oleDbCommand1.Dispose();
                } else if (dw_list.GetItemString(i, "row_status") == "U") { //기존 수정
                    // Updates one existing record, found by its h_no.
                    ls_sql = " update ";
                    ls_sql = ls_sql + "		checkHistoryTable ";
                    ls_sql = ls_sql + "	set ";
                    ls_sql = ls_sql + "		h_date = @h_date, ";
                    ls_sql = ls_sql + "		h_company = @h_company, ";
                    ls_sql = ls_sql + "		h_tel = @h_tel, ";
                    ls_sql = ls_sql + "		h_km = @h_km, ";
                    ls_sql = ls_sql + "		h_memo = @h_memo ";
                    ls_sql = ls_sql + "	where ";
                    ls_sql = ls_sql + "		h_no = @h_no ";

                    oleDbCommand1 = new OleDbCommand(ls_sql, oleDbConnection1);
                    oleDbCommand1.Parameters.Add("@h_date", dw_list.GetItemString(i, "h_date"));
                    if (dw_list.GetItemString(i, "h_company").Trim() == "") {
                        oleDbCommand1.Parameters.Add("@h_company", " ");
                    } else {
                        oleDbCommand1.Parameters.Add("@h_company", dw_list.GetItemString(i, "h_company"));
                    }
                    if (dw_list.GetItemString(i, "h_tel").Trim() == "") {
                        oleDbCommand1.Parameters.Add("@h_tel", " ");
                    } else {
                        oleDbCommand1.Parameters.Add("@h_tel", dw_list.GetItemString(i, "h_tel"));
                    }
                    oleDbCommand1.Parameters.Add("@h_km", dw_list.GetItemDouble(i, "h_km"));
                    if (dw_list.GetItemString(i, "h_memo").Trim() == "") {
                        oleDbCommand1.Parameters.Add("@h_memo", " ");
                    } else {
                        oleDbCommand1.Parameters.Add("@h_memo", dw_list.GetItemString(i, "h_memo"));
                    }
                    // Added last because h_no is the last placeholder, in the WHERE clause.
                    oleDbCommand1.Parameters.Add("@h_no", dw_list.GetItemDouble(i, "h_no"));
                    oleDbCommand1.ExecuteNonQuery();
                    oleDbCommand1.Dispose();
                }
            }
            // A write that throws inside the loop leaves earlier statements committed and skips
            // this close and reload.
            oleDbConnection1.Close();
            readHistory();
            ((FormMain)(this.Owner)).readCheckList();
            MessageBox.Show("저장하였습니다.", // 내용
                            "오토노트 차계부", // 제목
                            MessageBoxButtons.OK, // 버튼
                            MessageBoxIcon.Warning); // 아이콘
        }

        private void labelDelete_Click(object sender, EventArgs e) {
            // CurrentRow is below 1 when the list is empty, so there is nothing to delete.
            if (dw_list.CurrentRow < 1) {
                MessageBox.Show("점검 일지에 삭제할 자료가 없습니다.", // 내용
                                "오토노트 차계부", // 제목
                                MessageBoxButtons.OK, // 버튼
                                MessageBoxIcon.Warning); // 아이콘
                return;
            }
            if (MessageBox.Show("정말로 삭제하시겠습니까 ?", // 내용
                                "오토노트 차계부", // 제목
                                MessageBoxButtons.YesNo, // 버튼
                                MessageBoxIcon.Question) == DialogResult.No) { // 아이콘
                return;
            }
            // A row still at "I" exists only in dw_list, so it is removed locally without any SQL.
            if (dw_list.GetItemString(dw_list.CurrentRow, "row_status") != "I") {
                // Opens without checking the state; every other path closes the connection when it
                // finishes.
                oleDbConnection1.Open();

                string ls_sql = " delete ";
                ls_sql = ls_sql + "		from checkHistoryTable ";
                ls_sql = ls_sql + " where ";
                ls_sql = ls_sql + "		h_no = @h_no ";
                oleDbCommand1 = new OleDbCommand(ls_sql, oleDbConnection1);
                oleDbCommand1.Parameters.Add("@h_no", dw_list.GetItemDouble(dw_list.CurrentRow, "h_no"));
                oleDbCommand1.ExecuteNonQuery();
                oleDbCommand1.Dispose();

                oleDbConnection1.Close();
            }
            // Removes the row from the list without reloading, so pending "I" and "U" rows stay
            // for the next save.
            dw_list.DeleteRow(dw_list.CurrentRow);
            ((FormMain)(this.Owner)).readCheckList();
            MessageBox.Show("해당 점검 내용이 삭제되었습니다.", // 내용
                            "오토노트 차계부", // 제목
                            MessageBoxButtons.OK, // 버튼
                            MessageBoxIcon.Warning); // 아이콘
        }

        private void labelAdd_Click(object sender, EventArgs e) {
            // Builds today's date as yyyyMMdd. Month 3 becomes "03" and day 12 stays "12", giving
            // the eight characters saveHistory requires.
            string ls_today = DateTime.Now.Year.ToString();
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

            // Suppresses the focus handler while selection is managed directly below.
            ib_retrieve = true;

            // Clears the old highlight by hand, since the handler is suppressed.
            if (dw_list.CurrentRow > 0) {
                dw_list.SelectRow(dw_list.CurrentRow, false);
            }
            // Appends the new row at the end of the list. Its "I" status makes saveHistory insert
            // it under ii_c_no.
            int li_row = dw_list.InsertRow(0);
            dw_list.SetItemString(li_row, "row_status", "I");
            dw_list.SetItemString(li_row, "h_date", ls_today);
            // New rows start with the mileage passed to the constructor.
            dw_list.SetItemDouble(li_row, "h_km", ii_km);
            dw_list.SelectRow(li_row, true);
            // Moves focus to the new row and scrolls to it, so it can be edited straight away.
            dw_list.SetRow(li_row);
            dw_list.ScrollToRow(li_row);

            ib_retrieve = false;
        }
    }
}
