/*
 * Drives MainForm through its private controls and handlers by reflection, using the Helpers
 * methods, and calls handlers directly rather than through clicks. When a handler opens a dialog
 * or message box modally, the click blocks until that window closes. Each such window is therefore
 * answered by a WhenModal timer armed before the click. All tests share Settings.Default, which is
 * saved to disk, so several set the values they rely on first. The assembly attribute in Helpers
 * turns off parallel test runs.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZalsaVel.BizTalk.Properties;
using static ZalsaVel.BizTalk.Tests.Helpers;

namespace ZalsaVel.BizTalk.Tests
{
	public class MainFormTests
	{
		static string[] Items(MainForm form)
		{
			return Get<ComboBox>(form, "cboApplication").Items.Cast<string>().ToArray();
		}

		[Fact]
		public void StartRestoresSettingsAndCachedApplicationList()
		{
			// The settings are saved before the form is built so that its startup reads them.
			// NewVersion is set here and expected to be cleared by startup.
			Settings.Default.NewVersion = true;
			Settings.Default.PreviousGroup1 = Group("G1");
			Settings.Default.PreviousGroup2 = Group("G2");
			Settings.Default.PreviousAppList = new StringCollection { "A", "Cached" };
			Settings.Default.MainWindowSize = new Size(600, 500);
			Settings.Default.MainWindowLocation = new Point(10, 20);
			Settings.Default.Save();

			using (MainForm form = new MainForm())
			{
				form.Show();
				// The list is filled only while messages are processed, so this loop pumps them
				// for up to ten seconds. The assertions run even if it times out.
				DateTime end = DateTime.Now.AddSeconds(10);
				while (Items(form).Length < 3 && DateTime.Now < end) Application.DoEvents();

				Assert.False(Settings.Default.NewVersion);
				Assert.Equal(new Size(600, 500), form.Size);
				Assert.Equal(Group("G2"), Get<TextBox>(form, "txtBTSGroup2").Text);
				// The saved list appears as is, including Cached, which G1 lacks, and without G1's
				// Only1. This shows that startup does not reload group 1.
				Assert.Equal(new[] { "<All>", "A", "Cached" }, Items(form));
				Assert.True(Get<Button>(form, "cmdCompare").Enabled);
			}
		}

		[Fact]
		public void ChoosingGroup1LoadsItsApplicationsAndCancelChangesNothing()
		{
			using (MainForm form = new MainForm())
			{
				// OK stores the server in PreviousServers, which the assertions below check along
				// with the reloaded application list.
				WhenModal(delegate(Form dialog)
				{
					BizTalkGroupSelect select = (BizTalkGroupSelect)dialog;
					select.SqlServer = Catalogs;
					select.MgmtDb = "G1";
					Get<Button>(select, "cmdOK").PerformClick();
				});
				Click(form, "cmdSelectBTS1_Click");

				Assert.Equal(Group("G1"), Get<TextBox>(form, "txtBTSGroup1").Text);
				Assert.Equal(new[] { "<All>", "Only1", "A" }, Items(form));
				Assert.Equal(new[] { "Only1", "A" }, Settings.Default.PreviousAppList.Cast<string>());
				Assert.Contains(Catalogs, Settings.Default.PreviousServers.Cast<string>());

				string server = null, database = null;
				// The second showing is preset from the current group 1 text. Cancel discards the
				// G2 typed into it, leaving group 1 unchanged.
				WhenModal(delegate(Form dialog)
				{
					server = ((BizTalkGroupSelect)dialog).SqlServer;
					database = ((BizTalkGroupSelect)dialog).MgmtDb;
					((BizTalkGroupSelect)dialog).MgmtDb = "G2";
					Get<Button>(dialog, "cmdCancel").PerformClick();
				});
				Click(form, "cmdSelectBTS1_Click");

				Assert.Equal(Catalogs, server);
				Assert.Equal("G1", database);
				Assert.Equal(Group("G1"), Get<TextBox>(form, "txtBTSGroup1").Text);
			}
		}

		[Fact]
		public void SwapExchangesTheGroups()
		{
			using (MainForm form = new MainForm())
			{
				Get<TextBox>(form, "txtBTSGroup1").Text = "one";
				Get<TextBox>(form, "txtBTSGroup2").Text = "two";
				Click(form, "cmdSwap_Click");
				Assert.Equal("two", Get<TextBox>(form, "txtBTSGroup1").Text);
				Assert.Equal("one", Get<TextBox>(form, "txtBTSGroup2").Text);
			}
		}

		[Fact]
		public void RefreshReloadsTheListFromGroup1()
		{
			using (MainForm form = new MainForm())
			{
				// Adding a stale entry first proves the list is cleared before it is reloaded from
				// group 1's catalog.
				Get<ComboBox>(form, "cboApplication").Items.Add("Stale");
				Get<TextBox>(form, "txtBTSGroup1").Text = Group("Broken");
				Click(form, "cmdLoadList_Click");
				Assert.Equal(new[] { "<All>", "Broken", "Fine" }, Items(form));
			}
		}

		[Fact]
		public void CompareBuildsTheMarkedTreeAndRemembersTheGroups()
		{
			// This is cleared first, so the later assertion shows that the comparison itself
			// stored group 1.
			Settings.Default.PreviousGroup1 = "";
			using (MainForm form = Compared())
			{
				TreeView tree = Get<TreeView>(form, "tvwCompare");
				Assert.Equal(new[] { "Only1", "A" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
				// Index 21 is asserted for Only1 and Gone, both absent from group 2, and 25 for
				// the receive pipeline whose two values differ.
				Assert.Equal(21, tree.Nodes[0].ImageIndex);
				Assert.Equal(25, Find(tree.Nodes, "Receive pipeline : A - B").ImageIndex);
				Assert.Equal(21, Find(tree.Nodes, "Gone, Version=1.0").ImageIndex);
				Assert.True(Get<ToolStripButton>(form, "toolStripButtonReport").Enabled);
				Assert.Equal(Group("G1"), Settings.Default.PreviousGroup1);
				Assert.Equal(Group("G2"), Settings.Default.PreviousGroup2);
			}
		}

		[Fact]
		public void CompareWarnsAboutMissingOrSameGroupsAndShowsLoadingFailures()
		{
			using (MainForm form = new MainForm())
			{
				TextBox group1 = Get<TextBox>(form, "txtBTSGroup1");
				TextBox group2 = Get<TextBox>(form, "txtBTSGroup2");
				group1.Text = Group("G1");

				Func<string> message = CloseMessageBox();
				Click(form, "cmdCompare_Click");
				// The warnings are checked in order: a missing group, the same text on both sides,
				// a catalog that cannot be opened, and a group that loads with errors.
				Assert.Equal("You must specify both groups before comparing!", message());

				group2.Text = Group("G1");
				message = CloseMessageBox();
				Click(form, "cmdCompare_Click");
				Assert.Equal("You cannot compare a group with itself!", message());

				group2.Text = Group("Missing");
				message = CloseMessageBox();
				Click(form, "cmdCompare_Click");
				Assert.Contains("FileNotFoundException", message());
				// When loading throws, the tree keeps the Loading... node it already showed.
				Assert.Equal("Loading...", Get<TreeView>(form, "tvwCompare").Nodes[0].Text);

				group2.Text = Group("Broken");
				message = CloseMessageBox();
				Click(form, "cmdCompare_Click");
				Assert.StartsWith("There were errors loading details for group 2", message());
			}
		}

		[Fact]
		public void TreeToolbarCollapsesExpandsAndOpensOnlyPathsToMarks()
		{
			using (MainForm form = Compared())
			{
				TreeView tree = Get<TreeView>(form, "tvwCompare");
				TreeNode app = tree.Nodes[1];

				// ExpandNoMatch opens only the paths down to unmatched entries. RP1, whose
				// location differs, opens, while RP2 and S1 stay closed even after Expand All
				// opened them.
				Click(form, "toolStripButtonCollapseAll_Click");
				Assert.False(app.IsExpanded);

				Click(form, "toolStripButtonExpandAll_Click");
				Assert.True(Find(tree.Nodes, "RP2").IsExpanded);

				Click(form, "toolStripButtonExpandNoMatch_Click");
				Assert.True(app.IsExpanded);
				Assert.True(Find(tree.Nodes, "RP1").IsExpanded);
				Assert.False(Find(tree.Nodes, "RP2").IsExpanded);
				Assert.False(Find(tree.Nodes, "S1").IsExpanded);
			}
		}

		[Fact]
		public void TreeShowsDetailsOnlyWhereTheyCanBeCompared()
		{
			using (MainForm form = Compared())
			{
				TreeView tree = Get<TreeView>(form, "tvwCompare");
				Assert.Empty(tree.Nodes[0].Nodes);
				TreeNode old = Find(tree.Nodes, "Old, Version=1.0");
				// A culture that is equal on both sides shows one value, while the differing
				// version shows both values joined by " - ".
				Assert.Equal(new[] { "Version : 1.0 - 2.0", "Culture : neutral" }, old.Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.Equal(25, old.Nodes[0].ImageIndex);
				Assert.Equal(21, Find(tree.Nodes, "R2 - N/A").ImageIndex);
				Assert.Equal(25, Find(tree.Nodes, "Host : H1 - H2").ImageIndex);
				Assert.DoesNotContain(Find(tree.Nodes, "L1").Nodes.Cast<TreeNode>(), n => n.Text.StartsWith("Send pipeline"));
				Assert.NotNull(Find(Find(tree.Nodes, "SP1").Nodes, "Secondary Transport"));
				Assert.Null(Find(Find(tree.Nodes, "SP2").Nodes, "Primary Transport"));
				Assert.Equal(25, Find(tree.Nodes, "Priority : 5 - 3").ImageIndex);
			}
		}

		[Fact]
		public void ShowReportWritesTheComparison()
		{
			using (MainForm form = Compared())
			{
				string report = null;
				// The report opens in a modal viewer. The timer captures its text and closes it so
				// that the handler can return.
				WhenModal(delegate(Form viewer) { report = Get<RichTextBox>(viewer, "rtxtReport").Text; viewer.Close(); });
				Click(form, "showReportToolStripMenuItem_Click");

				// Trimming each line and dropping blank ones makes the assertions ignore
				// indentation and line-break style.
				string[] lines = report.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToArray();
				Assert.Contains(Group("G2"), lines);
				Assert.Contains("Status - Application not found on BizTalk group 2!", lines);
				Assert.Contains("R2 - Reference not found in destination application", lines);
				Assert.Contains("Status - Assembly version not found on BizTalk group 2!", lines);
				Assert.Contains("Status - Assembly not found on BizTalk group 2!", lines);
				Assert.Contains("S3 - Schema not found in destination assembly", lines);
				Assert.Contains("Host property different - H1 - H2", lines);
				Assert.Contains("O2 - Orchestration not found in destination assembly", lines);
				Assert.Contains("Receive pipeline property different - A - B", lines);
				Assert.Contains("Transport type property match - FILE", lines);
				Assert.Contains("Status - Receive location not found on BizTalk group 2!", lines);
				Assert.Contains("Priority property different - 5 - 3", lines);
				Assert.Contains("Secondary Transport", lines);
				Assert.Contains("Send Pipeline Data match - N/A", lines);
				Assert.Contains("M1 - Map not found in destination port", lines);
			}
		}

		[Fact]
		public void ClosingSavesWindowBoundsAndSettings()
		{
			// A zero size is saved first, so the test can only pass if closing writes the new
			// size. Reload rereads the stored settings rather than the values in memory.
			Settings.Default.MainWindowSize = new Size(0, 0);
			Settings.Default.Save();
			MainForm form = new MainForm();
			form.Show();
			form.Size = new Size(640, 480);
			form.Close();
			Settings.Default.Reload();
			Assert.Equal(new Size(640, 480), Settings.Default.MainWindowSize);
		}
	}
}
