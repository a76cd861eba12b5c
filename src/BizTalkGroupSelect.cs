/*
 * Fills the server box from the saved PreviousServers list in the constructor. SqlServer and
 * MgmtDb read and write the control texts directly, so a caller can preset both fields before
 * showing the dialog and read them afterwards. The OK handler adds the chosen server to that list.
 * Each button carries a DialogResult, so either one closes a modal showing.
 */
using System;
using System.Windows.Forms;

namespace ZalsaVel.BizTalk
{
	/// <summary>
	/// Asks for the SQL server and management database of a BizTalk group. The servers chosen
	/// before are offered again from the settings.
	/// </summary>
	public class BizTalkGroupSelect : System.Windows.Forms.Form
	{
		#region DesignerStuff
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboSqlServer;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtMgmtDb;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cboSqlServer = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtMgmtDb = new System.Windows.Forms.TextBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(62, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "SQL server";
			// 
			// cboSqlServer
			// 
			this.cboSqlServer.FormattingEnabled = true;
			this.cboSqlServer.Location = new System.Drawing.Point(130, 12);
			this.cboSqlServer.Name = "cboSqlServer";
			this.cboSqlServer.Size = new System.Drawing.Size(200, 21);
			this.cboSqlServer.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Management database";
			// 
			// txtMgmtDb
			// 
			this.txtMgmtDb.Location = new System.Drawing.Point(130, 39);
			this.txtMgmtDb.Name = "txtMgmtDb";
			this.txtMgmtDb.Size = new System.Drawing.Size(200, 20);
			this.txtMgmtDb.TabIndex = 3;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(174, 70);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 4;
			this.cmdOK.Text = "OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(255, 70);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 5;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			// 
			// BizTalkGroupSelect
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(342, 105);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cboSqlServer);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtMgmtDb);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BizTalkGroupSelect";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select BizTalk group";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public BizTalkGroupSelect()
		{
			InitializeComponent();
			// PreviousServers stays null until the first OK click creates it, so a fresh settings
			// file gives an empty list.
			if (Properties.Settings.Default.PreviousServers != null)
			{
				foreach (string server in Properties.Settings.Default.PreviousServers)
					cboSqlServer.Items.Add(server);
			}
		}

		public string SqlServer
		{
			get { return cboSqlServer.Text; }
			set { cboSqlServer.Text = value; }
		}

		public string MgmtDb
		{
			get { return txtMgmtDb.Text; }
			set { txtMgmtDb.Text = value; }
		}

		/// <summary>
		/// Remembers the chosen server for the next time the dialog opens.
		/// </summary>
		private void cmdOK_Click(object sender, EventArgs e)
		{
			if (Properties.Settings.Default.PreviousServers == null)
				Properties.Settings.Default.PreviousServers = new System.Collections.Specialized.StringCollection();
			// Contains matches exact text, so a server already listed is not added again and the
			// list only grows.
			if (!Properties.Settings.Default.PreviousServers.Contains(SqlServer))
				Properties.Settings.Default.PreviousServers.Add(SqlServer);
			Properties.Settings.Default.Save();
		}
	}
}
