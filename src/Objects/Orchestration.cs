/*
 * Holds one orchestration's comparison result: a match flag, its name, a host result and a
 * getter-only port list that starts empty.
 */
using System.Collections.Generic;

namespace ZalsaVel.BizTalk.Objects
{
	public class Orchestration
	{
		#region properties
		public bool Match { get; set; }

		public string Name { get; set; }

		public StringMatch Host { get; set; }
		
		List<StringMatch> ports = new List<StringMatch>();
		public List<StringMatch> Ports
		{
			get { return ports; }
		}
		#endregion properties

	}
}
