/*
 * Holds one application loaded from a group: its name, the applications it references, its
 * assemblies and its ports. Match records whether the other group has an application of the same
 * name. Each list property returns one fixed list that callers fill in place.
 */
using System.Collections.Generic;

namespace ZalsaVel.BizTalk.Objects
{
	public class Application
	{
	    public bool Match {get;set;}
		public string Name {get;set;}
		private List<StringMatch> references = new List<StringMatch>();
		public List<StringMatch> References { get { return references; } }
		private List<HitAssembly> assemblies = new List<HitAssembly>();
		public List<HitAssembly> Assemblies { get { return assemblies; } }
		private List<ReceivePort> receivePorts = new List<ReceivePort>();
		public List<ReceivePort> ReceivePorts { get { return receivePorts; } }
		private List<SendPort> sendPorts = new List<SendPort>();
		public List<SendPort> SendPorts { get { return sendPorts; } }
		private List<SendPortGroup> sendPortGroups = new List<SendPortGroup>();
		public List<SendPortGroup> SendPortGroups { get { return sendPortGroups; } }
	}
}
