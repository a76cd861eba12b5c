/*
 * Exercises ReportViewer's writing methods, menu handlers and save dialog, reaching its private
 * controls by reflection through Helpers.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZalsaVel.BizTalk.Report;
using static ZalsaVel.BizTalk.Tests.Helpers;

namespace ZalsaVel.BizTalk.Tests
{
	public class ReportViewerTests
	{
		[Fact]
		public void CopySelectAllSaveAndWrapText()
		{
			using (ReportViewer viewer = new ReportViewer())
			{
				viewer.WriteHeading("Results");
				viewer.WriteLineWarning(1, "first\nsecond");
				viewer.Show();
				RichTextBox text = Get<RichTextBox>(viewer, "rtxtReport");
				// Each line of the warning is written on its own line after a tab. Carriage
				// returns are stripped so the check ignores how the box stores line ends.
				Assert.Equal("Results\n\tfirst\n\tsecond\n", text.Text.Replace("\r", ""));

				Click(viewer, "selectAllToolStripMenuItem_Click");
				Assert.Equal(text.Text.Replace("\r", ""), text.SelectedText.Replace("\r", ""));
				Click(viewer, "copyToolStripMenuItem_Click");
				Assert.Contains("second", Clipboard.GetText());

				string path = Path.Combine(Path.GetTempPath(), "report-test.rtf");
				File.Delete(path);
				// The save dialog is modal, so its file name is typed and confirmed from a timer
				// armed before the click.
				WhenModal(delegate(Form dialog)
				{
					SaveFileDialog save = Get<SaveFileDialog>(viewer, "saveFileDialog1");
					// Typed without its extension: the filter adds it.
					Get<ComboBox>(save, "fileNameComboBox").Text = Path.ChangeExtension(path, null);
					Get<Button>(save, "openSaveButton").PerformClick();
				});
				Click(viewer, "saveOutputToolStripMenuItem_Click");
				Assert.StartsWith(@"{\rtf", File.ReadAllText(path));

				// Each click toggles WordWrap, which starts on.
				ToolStripMenuItem wrap = Get<ToolStripMenuItem>(viewer, "wrapTextToolStripMenuItem");
				wrap.PerformClick();
				Assert.False(text.WordWrap);
				wrap.PerformClick();
				Assert.True(text.WordWrap);
			}
		}
	}
}
