using System;
using System.Collections.Generic;

namespace ZalsaVel.BizTalk.Objects
{
	/// <summary>
	/// Holds one send port loaded from the first group. Its match fields start with only the first
	/// group's values and are completed by MatchPropertiesWith.
	/// </summary>
	public class SendPort
	{
		public bool Match { get; set; }
		public string Name { get; set; }
		public BoolMatch IsTwoWay { get; set; }
		public BoolMatch IsDynamic { get; set; }
		public BoolMatch OrderedDelivery { get; set; }
		public BoolMatch StopSendingOnFailure { get; set; }
		public StringMatch Filter { get; set; }
		public BoolMatch RouteFailedMessage { get; set; }
		public StringMatch ReceivePipeline { get; set; }
		public StringMatch ReceivePipelineData { get; set; }
		public StringMatch SendPipeline { get; set; }
		public StringMatch SendPipelineData { get; set; }
		public IntMatch Priority { get; set; }
		private TransportInfo primaryTransport = new TransportInfo();
		public TransportInfo PrimaryTransport { get { return primaryTransport; } }
		private TransportInfo secondaryTransport = new TransportInfo();
		public TransportInfo SecondaryTransport { get { return secondaryTransport; } }
		private List<StringMatch> inboundMaps = new List<StringMatch>();
		public List<StringMatch> InboundMaps { get { return inboundMaps; } }
		private List<StringMatch> outboundMaps = new List<StringMatch>();
		public List<StringMatch> OutboundMaps { get { return outboundMaps; } }

		/// <summary>
		/// Copies the second port's values into the "2" side of each field, which recomputes Match
		/// on each. Every field here must already be set on both ports, or this throws. The
		/// transports and map lists are compared separately by the caller.
		/// </summary>
		public void MatchPropertiesWith(SendPort sp2)
		{
			IsTwoWay.Value2 = sp2.IsTwoWay.Value;
			IsDynamic.Value2 = sp2.IsDynamic.Value;
			OrderedDelivery.Value2 = sp2.OrderedDelivery.Value;
			Filter.Name2 = sp2.Filter.Name;
			RouteFailedMessage.Value2 = sp2.RouteFailedMessage.Value;
			ReceivePipeline.Name2 = sp2.ReceivePipeline.Name;
			ReceivePipelineData.Name2 = sp2.ReceivePipelineData.Name;
			SendPipeline.Name2 = sp2.SendPipeline.Name;
			SendPipelineData.Name2 = sp2.SendPipelineData.Name;
			Priority.Value2 = sp2.Priority.Value;
			StopSendingOnFailure.Value2 = sp2.StopSendingOnFailure.Value;
		}
	}

	/// <summary>
	/// A string from the first group paired with the value found in the second. Both sides start as
	/// "", so Match stays current whenever either side is set.
	/// </summary>
	public class StringMatch : IComparable
	{
	    public bool Match { get; set; }

		private string name = "";
		private string name2 = "";
   		public string Name 
		{
			get {return name;}
			// Setting either side recomputes Match. A new item with Name "x" and empty Name2
			// therefore reports false until Name2 is filled.
			set { name = value; Match = (name == name2); }
		}
		public string Name2
		{
			get { return name2; }
			set { name2 = value; Match = (name == name2); }
		}
		public StringMatch(string name)
		{
			Name = name;
		}
		public override string ToString()
		{
			return Name;
		}

		public int CompareTo(object obj)
		{
			// Throws InvalidCastException if obj is not a StringMatch.
			return CompareTo((StringMatch)obj);
		}
		public int CompareTo(StringMatch obj)
		{
			return Name.CompareTo(obj.Name);
		}

	}
}
