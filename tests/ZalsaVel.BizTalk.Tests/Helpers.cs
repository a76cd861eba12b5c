using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.BizTalk.ExplorerOM;
using Xunit;
using ZalsaVel.BizTalk.Objects;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalsaVel.BizTalk.Tests
{
	static class Helpers
	{
		public static readonly string Catalogs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogs");

		/// <summary>The group text the program writes after the group dialog.</summary>
		public static string Group(string database)
		{
			return "SERVER=" + Catalogs + ";DATABASE=" + database;
		}

		public static BizTalkGroup Load(string database, string filter = "")
		{
			BizTalkGroup group = new BizTalkGroup();
			using (BtsCatalogExplorer catalog = new BtsCatalogExplorer())
			{
				catalog.ConnectionString = Group(database) + ";Integrated Security=SSPI";
				group.LoadGroupInfo(catalog, filter);
			}
			return group;
		}

		public static T Get<T>(object owner, string field)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
				if (info != null) return (T)info.GetValue(owner);
			}
			throw new MissingFieldException(field);
		}

		/// <summary>Runs an event handler of a form as a click would.</summary>
		public static void Click(object form, string handler)
		{
			form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
		}

		/// <summary>Hands the next modal window (dialog or message box) to act once it is open.</summary>
		public static void WhenModal(Action<Form> act)
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form form in System.Windows.Forms.Application.OpenForms)
				{
					if (form.Modal)
					{
						timer.Dispose();
						act(form);
						return;
					}
				}
			};
			timer.Start();
		}

		/// <summary>Closes the next message box and returns a getter for its text.</summary>
		public static Func<string> CloseMessageBox()
		{
			string text = null;
			WhenModal(delegate(Form box) { text = Get<string>(box, "msgbox_text"); box.Close(); });
			return delegate { return text; };
		}

		/// <summary>A main window that has compared G1 against G2 for all applications.</summary>
		public static MainForm Compared()
		{
			MainForm form = new MainForm();
			Get<TextBox>(form, "txtBTSGroup1").Text = Group("G1");
			Get<TextBox>(form, "txtBTSGroup2").Text = Group("G2");
			Get<ComboBox>(form, "cboApplication").Text = "<All>";
			Click(form, "cmdCompare_Click");
			return form;
		}

		public static TreeNode Find(TreeNodeCollection nodes, string text)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Text == text) return node;
				TreeNode found = Find(node.Nodes, text);
				if (found != null) return found;
			}
			return null;
		}
	}
}
