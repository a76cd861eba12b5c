// Stand-in for BizTalk Server's ExplorerOM. Instead of the group's management database it reads
// the file <SERVER>/<DATABASE>.xml named by the connection string, whose elements mirror the
// properties below and of the catalog objects.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Xml.Serialization;

namespace Microsoft.BizTalk.ExplorerOM
{
	public class BtsCatalogExplorer : IDisposable
	{
		private Group group;

		public string ConnectionString { get; set; }
		public string GroupName { get { return Read().GroupName; } }
		public List<Application> Applications { get { return Read().Applications; } }

		/// <summary>
		/// Reads the catalog file again. A missing file throws, as a failed connection would.
		/// </summary>
		public void Refresh()
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = ConnectionString;
			string path = Path.Combine((string)builder["SERVER"], (string)builder["DATABASE"] + ".xml");
			using (FileStream stream = File.OpenRead(path))
			{
				group = (Group)new XmlSerializer(typeof(Group)).Deserialize(stream);
			}
		}

		private Group Read()
		{
			if (group == null) Refresh();
			return group;
		}

		public void Dispose()
		{
			group = null;
		}
	}

	/// <summary>
	/// The root element of a catalog file.
	/// </summary>
	public class Group
	{
		public string GroupName { get; set; }
		public List<Application> Applications { get; set; } = new List<Application>();
	}
}
