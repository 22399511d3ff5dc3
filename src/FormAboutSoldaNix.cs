/*
 * Builds a fixed dialog with a label and one OK button, which is both Accept and Cancel button, so
 * Enter or Escape presses it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoldaNix
{
	/// <summary>
	/// About box that pictureBox1 opens: the program's title and version.
	/// </summary>
	public class FormAboutSoldaNix : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Button buttonClose;

		public FormAboutSoldaNix()
		{
			InitializeComponent();

			// The version is read from FormMain.is_version each time the form is constructed.
			labelTitle.Text = "obsatec 차계부\r\n\r\n버전 " + FormMain.is_version + "\r\n\r\nwww.carbook.example";
		}

		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Location = new System.Drawing.Point(12, 12);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(256, 88);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point(100, 108);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 24);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "확 인";
			// 
			// FormAboutSoldaNix
			// 
			this.AcceptButton = this.buttonClose;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(280, 144);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAboutSoldaNix";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "obsatec 차계부";
			this.ResumeLayout(false);
		}
	}
}
