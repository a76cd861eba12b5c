// Stand-in for BizTalk Server's ExplorerOM: the catalog objects, filled from the catalog file by
// XmlSerializer. A left-out object element stays null; a left-out list stays empty. A left-out
// Filter reads as "" and a left-out Authentication as "NotAuthenticated": the library's are never null.
using System;
using System.Collections.Generic;

namespace Microsoft.BizTalk.ExplorerOM
{
	/// <summary>
	/// These are settable List&lt;T&gt; properties that XmlSerializer can fill, whereas
	/// ExplorerOM's properties return the library's own collection classes, such as
	/// ApplicationCollection.
	/// </summary>
	public class Application
	{
		public string Name { get; set; }
		public bool IsSystem { get; set; }
		public List<Application> References { get; set; } = new List<Application>();
		public List<BtsAssembly> Assemblies { get; set; } = new List<BtsAssembly>();
		public List<ReceivePort> ReceivePorts { get; set; } = new List<ReceivePort>();
		public List<SendPort> SendPorts { get; set; } = new List<SendPort>();
	}

	public class BtsAssembly
	{
		public string Name { get; set; }
		public string DisplayName { get; set; }
		public string Version { get; set; }
		public string Culture { get; set; }
		public List<Schema> Schemas { get; set; } = new List<Schema>();
		public List<Transform> Transforms { get; set; } = new List<Transform>();
		public List<Pipeline> Pipelines { get; set; } = new List<Pipeline>();
		public List<BtsOrchestration> Orchestrations { get; set; } = new List<BtsOrchestration>();
	}

	public class Schema
	{
		public string FullName { get; set; }
		public string TargetNameSpace { get; set; }
		public string RootName { get; set; }
	}

	public class Transform
	{
		public string FullName { get; set; }
	}

	public class Pipeline
	{
		public string FullName { get; set; }
	}

	public class BtsOrchestration
	{
		public string FullName { get; set; }
		public Host Host { get; set; }
		public List<OrchestrationPort> Ports { get; set; } = new List<OrchestrationPort>();
	}

	public class OrchestrationPort
	{
		public string Name { get; set; }
	}

	public class Host
	{
		public string Name { get; set; }
	}

	public class ProtocolType
	{
		public string Name { get; set; }
	}

	public class ReceiveHandler
	{
		public Host Host { get; set; }
	}

	public class SendHandler
	{
		public string Name { get; set; }
		public Host Host { get; set; }
	}

	public class ReceivePort
	{
		public string Name { get; set; }
		public bool RouteFailedMessage { get; set; }
		public bool IsTwoWay { get; set; }
		/// <summary>
		/// A plain string here, whereas ExplorerOM's Authentication is an AuthenticationType enum
		/// value.
		/// </summary>
		public string Authentication { get; set; } = "NotAuthenticated";
		public List<Transform> InboundTransforms { get; set; } = new List<Transform>();
		public List<Transform> OutboundTransforms { get; set; } = new List<Transform>();
		public List<ReceiveLocation> ReceiveLocations { get; set; } = new List<ReceiveLocation>();
	}

	public class ReceiveLocation
	{
		public string Name { get; set; }
		public bool IsPrimary { get; set; }
		public ProtocolType TransportType { get; set; }
		public string TransportTypeData { get; set; }
		public Pipeline ReceivePipeline { get; set; }
		public Pipeline SendPipeline { get; set; }
		public ReceiveHandler ReceiveHandler { get; set; }
		public string ReceivePipelineData { get; set; }
		public string SendPipelineData { get; set; }
		public bool ServiceWindowEnabled { get; set; }
		public DateTime FromTime { get; set; }
		public DateTime ToTime { get; set; }
		public bool StartDateEnabled { get; set; }
		public DateTime StartDate { get; set; }
		public bool EndDateEnabled { get; set; }
		public DateTime EndDate { get; set; }
	}

	public class SendPort
	{
		public string Name { get; set; }
		public bool IsTwoWay { get; set; }
		public bool IsDynamic { get; set; }
		public string Filter { get; set; } = "";
		public bool RouteFailedMessage { get; set; }
		public bool OrderedDelivery { get; set; }
		public int Priority { get; set; }
		public bool StopSendingOnFailure { get; set; }
		public Pipeline ReceivePipeline { get; set; }
		public string ReceivePipelineData { get; set; }
		public Pipeline SendPipeline { get; set; }
		public string SendPipelineData { get; set; }
		public List<Transform> InboundTransforms { get; set; } = new List<Transform>();
		public List<Transform> OutboundTransforms { get; set; } = new List<Transform>();
		public TransportInfo PrimaryTransport { get; set; }
		public TransportInfo SecondaryTransport { get; set; }
	}

	public class TransportInfo
	{
		public int RetryCount { get; set; }
		public int RetryInterval { get; set; }
		public bool ServiceWindowEnabled { get; set; }
		public DateTime FromTime { get; set; }
		public DateTime ToTime { get; set; }
		public SendHandler SendHandler { get; set; }
		public ProtocolType TransportType { get; set; }
	}
}
