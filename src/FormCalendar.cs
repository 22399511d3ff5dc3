/*
 * Lets the user pick one day in a month calendar. Apply sets ib_apply and closes with OK, while
 * Cancel closes without it. A caller checks getApplyChecked before using getSelectedDateShortForm,
 * which returns the selection either way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanrerel
{
	/// <summary>
	/// Modal calendar that the date cells open. getApplyChecked says whether a date was applied,
	/// getSelectedDateShortForm gives it as yyyyMMdd.
	/// </summary>
	public class FormCalendar : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Only Apply sets this. Escape, Cancel or closing the window leave it false.
		/// </summary>
		private bool ib_apply = false;

		public FormCalendar()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// monthCalendar1
			// 
			this.monthCalendar1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.monthCalendar1.Location = new System.Drawing.Point(8, 8);
			this.monthCalendar1.MaxSelectionCount = 1;
			this.monthCalendar1.Name = "monthCalendar1";
			this.monthCalendar1.TabIndex = 0;
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(8, 210);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(80, 24);
			this.buttonApply.TabIndex = 1;
			this.buttonApply.Text = "적 용";
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(96, 210);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 24);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "취 소";
			// 
			// FormCalendar
			// 
			this.AcceptButton = this.buttonApply;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(263, 242);
			this.Controls.Add(this.monthCalendar1);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCalendar";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "달력";
			this.ResumeLayout(false);
		}

		private void buttonApply_Click(object sender, System.EventArgs e)
		{
			ib_apply = true;
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		public bool getApplyChecked()
		{
			return ib_apply;
		}

		public string getSelectedDateShortForm()
		{
			// MaxSelectionCount is 1, so SelectionStart is the one chosen day.
			return monthCalendar1.SelectionStart.ToString("yyyyMMdd");
		}
	}
}
