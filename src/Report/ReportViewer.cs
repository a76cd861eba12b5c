/*
 * A read-only rich-text window that builds a formatted report line by line and lets the user copy
 * it, select it, save it as RTF or toggle wrapping from a context menu. Each Write method picks a
 * size, style and colour and passes them to AddFormatRTFLine, which styles the newly appended
 * range through the selection. Indented variants prefix one tab per level. Lines are written
 * before the form is shown, and on load the view scrolls back to the top.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ZalsaVel.BizTalk.Report
{
	public class ReportViewer : System.Windows.Forms.Form
	{
		#region DesignerStuff
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RichTextBox rtxtReport;
        private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem saveOutputToolStripMenuItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem wrapTextToolStripMenuItem;

		
		/// <summary>
		/// The container owns the context menu. Controls in Controls are disposed by the base call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportViewer));
			this.rtxtReport = new System.Windows.Forms.RichTextBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.saveOutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.wrapTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// rtxtReport
			// 
			this.rtxtReport.ContextMenuStrip = this.contextMenuStrip1;
			this.rtxtReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtxtReport.HideSelection = false;
			this.rtxtReport.Location = new System.Drawing.Point(0, 0);
			this.rtxtReport.Name = "rtxtReport";
			this.rtxtReport.ReadOnly = true;
			this.rtxtReport.Size = new System.Drawing.Size(569, 482);
			this.rtxtReport.TabIndex = 0;
			this.rtxtReport.Text = "";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.selectAllToolStripMenuItem,
            this.toolStripMenuItem1,
            this.saveOutputToolStripMenuItem,
            this.toolStripMenuItem2,
            this.wrapTextToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(153, 126);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.copyToolStripMenuItem.Text = "Copy";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// selectAllToolStripMenuItem
			// 
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.selectAllToolStripMenuItem.Text = "Select All";
			this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
			// 
			// saveOutputToolStripMenuItem
			// 
			this.saveOutputToolStripMenuItem.Name = "saveOutputToolStripMenuItem";
			this.saveOutputToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.saveOutputToolStripMenuItem.Text = "Save Output";
			this.saveOutputToolStripMenuItem.Click += new System.EventHandler(this.saveOutputToolStripMenuItem_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Location = new System.Drawing.Point(0, 482);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(569, 22);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "rtf";
			this.saveFileDialog1.Filter = "Rich Text Files|*.rtf";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
			// 
			// wrapTextToolStripMenuItem
			// 
			this.wrapTextToolStripMenuItem.Checked = true;
			this.wrapTextToolStripMenuItem.CheckOnClick = true;
			this.wrapTextToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.wrapTextToolStripMenuItem.Name = "wrapTextToolStripMenuItem";
			this.wrapTextToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.wrapTextToolStripMenuItem.Text = "Wrap text";
			this.wrapTextToolStripMenuItem.Click += new System.EventHandler(this.wrapTextToolStripMenuItem_Click);
			// 
			// ReportViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(569, 504);
			this.Controls.Add(this.rtxtReport);
			this.Controls.Add(this.statusStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ReportViewer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Report Viewer";
			this.Load += new System.EventHandler(this.ReportViewer_Load);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The colour fields are read on each write, so changing one affects only lines written
		/// afterwards.
		/// </summary>
		private Color heading1Color = Color.Maroon;
		public Color Heading1Color
		{
			get { return heading1Color; }
			set { heading1Color = value; }
		}

		private Color heading2Color = Color.Blue;
		public Color Heading2Color
		{
			get { return heading2Color; }
			set { heading2Color = value; }
		}

		private Color heading3Color = Color.DarkBlue;
		public Color Heading3Color
		{
			get { return heading3Color; }
			set { heading3Color = value; }
		}

		private Color warningColor = Color.Red;
		public Color WarningColor
		{
			get { return warningColor; }
			set { warningColor = value; }
		}

		public ReportViewer()
		{
			InitializeComponent();
		}

		#region UI methods
		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rtxtReport.Copy();
		}

		private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rtxtReport.SelectAll();
		}

		/// <summary>
		/// SaveFile with only a path writes RTF, which matches the dialog's filter. A cancelled
		/// dialog writes nothing.
		/// </summary>
		private void saveOutputToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				rtxtReport.SaveFile(saveFileDialog1.FileName);
		}

		private void wrapTextToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// CheckOnClick lets the item toggle its own tick, which starts checked. Its current
			// state is copied to WordWrap.
			rtxtReport.WordWrap = wrapTextToolStripMenuItem.Checked;
		}
		#endregion UI methods
	
		public void ClearOutput()
		{
			rtxtReport.Clear();
		}

		#region Write Lines
		public void WriteHeading(string text)
		{
			AddFormatRTFLine(text, FontStyle.Bold, 14, heading1Color);
		}

		public void WriteHeading2(string text)
		{
			AddFormatRTFLine(text, FontStyle.Bold, 12, heading2Color);
		}

		public void WriteHeading2(int indentation, string text)
		{
			AddFormatRTFLine(new string('\t', indentation) + text, FontStyle.Bold, 12, heading2Color);
		}

		public void WriteHeading3(string text)
		{
			AddFormatRTFLine(text, FontStyle.Regular, 10, heading3Color);
		}
		public void WriteHeading3(int indentation, string text)
		{
			AddFormatRTFLine(new string('\t', indentation) + text, FontStyle.Regular, 10, heading3Color);
		}

		public void WriteLine(string text)
		{
			AddFormatRTFLine(text, FontStyle.Regular, 8, SystemColors.WindowText);
		}

		public void WriteLine(int indentation, string text)
		{
			AddFormatRTFLine(new string('\t', indentation) + text, FontStyle.Regular, 8, SystemColors.WindowText);
		}

		public void WriteLineWarning(string text)
		{
			AddFormatRTFLine(text, FontStyle.Regular, 8, warningColor);
		}

		/// <summary>
		/// A multi-line warning also gets the tab prefix after each newline, so all its lines
		/// align. For example, indentation 2 and "a\nb" becomes "\t\ta\n\t\tb". The other indented
		/// writers prefix only the first line.
		/// </summary>
		public void WriteLineWarning(int indentation, string text)
		{
			if (text.Contains("\n"))
				text = text.Replace("\n", "\n" + new string('\t', indentation));
			AddFormatRTFLine(new string('\t', indentation) + text, FontStyle.Regular, 8, warningColor);
		}

		public void WriteLine(string text, Color textColor)
		{
			AddFormatRTFLine(text, FontStyle.Regular, 8, textColor);
		}
		#endregion Write Lines

		/// <summary>
		/// The appended range runs from the old TextLength to the new one. Selecting exactly that
		/// range applies the font and colour to this text only. Empty text skips styling and yields
		/// a bare line break. A null text throws on Length.
		/// </summary>
		private void AddFormatRTFLine(string text, FontStyle fs, float fontsize, Color textColor)
		{
            if (text.Length > 0)
            {
                int start = rtxtReport.TextLength;
                rtxtReport.AppendText(text);
                int end = rtxtReport.TextLength;
                rtxtReport.SelectionStart = start;
                rtxtReport.SelectionLength = (end - start);
                rtxtReport.SelectionFont = new System.Drawing.Font("Microsoft Sans Serif", fontsize, fs);
                rtxtReport.SelectionColor = textColor;
            }
            rtxtReport.AppendText("\r\n");
		}

		/// <summary>
		/// Appending leaves the caret at the end. Moving it to 0 and scrolling shows the report
		/// from its first line.
		/// </summary>
		private void ReportViewer_Load(object sender, EventArgs e)
		{
            rtxtReport.SelectionStart = 0;
            rtxtReport.ScrollToCaret();
		}
	}
}
