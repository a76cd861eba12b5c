/*
 * Defines the objects that hold one group's loaded configuration and the wrappers that compare
 * each value with its counterpart. StringMatch, BoolMatch, IntMatch and DateTimeMatch keep a first
 * and a second value and recompute Match whenever either is set, so no separate compare step is
 * needed. The port and location classes own their wrappers and lists. Each MatchPropertiesWith
 * copies the partner's first values into this object's second values, which is how field-level
 * differences are recorded.
 */
using System;
using System.Collections.Generic;

namespace ZalsaVel.BizTalk.Objects
{
	/// <summary>
	/// A send port from the first group; Match says whether the other group has a send port of the
	/// same name. Its wrapper properties are null until assigned, so all of them must be set before
	/// MatchPropertiesWith is called. The transports and map lists exist from construction.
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
		/// Copies the partner's value into the second side of each of the eleven wrapped settings,
		/// recomputing each Match. Transports and maps are left to the caller.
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
	/// Match uses ordinal == on the two texts, so case and whitespace count: "Order" and "order" do
	/// not match. A new instance with a non-empty name reports Match false until Name2 gets the
	/// same text.
	/// </summary>
	public class StringMatch : IComparable
	{
	    public bool Match { get; set; }

		private string name = "";
		private string name2 = "";
   		public string Name 
		{
			get {return name;}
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
			// The cast selects the StringMatch overload, so this does not call itself. An object
			// of another type makes the cast throw, and a null argument fails when its Name is
			// read.
			return CompareTo((StringMatch)obj);
		}
		public int CompareTo(StringMatch obj)
		{
			// Orders by Name with string.CompareTo, which is culture-sensitive, unlike the ordinal
			// == used for Match. A null Name throws here.
			return Name.CompareTo(obj.Name);
		}

	}

	/// <summary>
	/// A receive port loaded from the first group. Its maps and locations are compared by the
	/// caller; MatchPropertiesWith completes the port's own fields.
	/// </summary>
	public class ReceivePort
	{
		public bool Match { get; set; }
		public string Name { get; set; }
		public BoolMatch IsTwoWay { get; set; }
		public BoolMatch RouteFailedMessage { get; set; }
		public StringMatch AuthenticationType { get; set; }
		private List<StringMatch> inboundMaps = new List<StringMatch>();
		public List<StringMatch> InboundMaps { get { return inboundMaps; } }
		private List<StringMatch> outboundMaps = new List<StringMatch>();
		public List<StringMatch> OutboundMaps { get { return outboundMaps; } }
		private List<ReceiveLocation> receiveLocations = new List<ReceiveLocation>();
		public List<ReceiveLocation> ReceiveLocations { get { return receiveLocations; } }

		/// <summary>
		/// CompareReceivePorts reads IsTwoWay.Match right after this call to decide whether to
		/// compare outbound maps, so IsTwoWay.Value2 must be set here.
		/// </summary>
		public void MatchPropertiesWith(ReceivePort rp2)
		{
			IsTwoWay.Value2 = rp2.IsTwoWay.Value;
			AuthenticationType.Name2 = rp2.AuthenticationType.Name;
			RouteFailedMessage.Value2 = rp2.RouteFailedMessage.Value;
		}
	}

	/// <summary>
	/// A receive location loaded from the first group, completed by MatchPropertiesWith.
	/// </summary>
	public class ReceiveLocation
	{
		public bool Match { get; set; }
		public string Name { get; set; }
		public BoolMatch IsPrimary { get; set; }
		public StringMatch TransportType { get; set; }
		public StringMatch TransportTypeData { get; set; }
		public StringMatch ReceivePipeline { get; set; }
		public StringMatch SendPipeline { get; set; }
		public StringMatch ReceiveHandlerHost { get; set; }
		public StringMatch ReceivePipelineData { get; set; }
		public StringMatch SendPipelineData { get; set; }
		public BoolMatch ServiceWindowEnabled { get; set; }
		public DateTimeMatch FromTime { get; set; }
		public DateTimeMatch ToTime { get; set; }
		public BoolMatch StartDateEnabled { get; set; }
		public DateTimeMatch StartDate { get; set; }
		public BoolMatch EndDateEnabled { get; set; }
		public DateTimeMatch EndDate { get; set; }

		/// <summary>
		/// Fills the second side of all fifteen wrapped settings; Name and Match are set by the
		/// caller.
		/// </summary>
		public void MatchPropertiesWith(ReceiveLocation rl2)
		{
			IsPrimary.Value2 = rl2.IsPrimary.Value;
			TransportType.Name2 = rl2.TransportType.Name;
			TransportTypeData.Name2 = rl2.TransportTypeData.Name;
			ReceivePipeline.Name2 = rl2.ReceivePipeline.Name;
			SendPipeline.Name2 = rl2.SendPipeline.Name;
			ReceiveHandlerHost.Name2 = rl2.ReceiveHandlerHost.Name;
			ReceivePipelineData.Name2 = rl2.ReceivePipelineData.Name;
			SendPipelineData.Name2 = rl2.SendPipelineData.Name;
			ServiceWindowEnabled.Value2 = rl2.ServiceWindowEnabled.Value;
			FromTime.Value2 = rl2.FromTime.Value;
			ToTime.Value2 = rl2.ToTime.Value;
			StartDateEnabled.Value2 = rl2.StartDateEnabled.Value;
			StartDate.Value2 = rl2.StartDate.Value;
			EndDateEnabled.Value2 = rl2.EndDateEnabled.Value;
			EndDate.Value2 = rl2.EndDate.Value;
		}
	}

	/// <summary>
	/// A schema of an assembly. MessageType is "namespace#root" and takes part in the match.
	/// </summary>
	public class Schema
	{
		public bool Match { get; set; }
		public string Name { get; set; }
		public string MessageType { get; set; }
		/// <summary>
		/// TargetNamespace and Root stay null when the catalog value was null; comparison looks
		/// only at Name and MessageType.
		/// </summary>
		public string TargetNamespace { get; set; }
		public string Root { get; set; }
	}

	/// <summary>
	/// Send port groups are listed on the application but not loaded or compared.
	/// </summary>
	public class SendPortGroup
	{
	}

	/// <summary>
	/// A flag from the first group paired with the value found in the second. Setting either side
	/// recomputes Match.
	/// </summary>
	public class BoolMatch
	{
		public bool Match { get; set; }

		private bool value;
		private bool value2;
		public bool Value
		{
			get { return value; }
			set { this.value = value; Match = (this.value == value2); }
		}
		public bool Value2
		{
			get { return value2; }
			set { value2 = value; Match = (this.value == value2); }
		}
		/// <summary>
		/// Value2 starts false, so BoolMatch(true) reports Match false and BoolMatch(false) reports
		/// Match true until Value2 is set.
		/// </summary>
		public BoolMatch(bool value)
		{
			Value = value;
		}
	}

	/// <summary>
	/// A number from the first group paired with the value found in the second. Setting either
	/// side recomputes Match.
	/// </summary>
	public class IntMatch
	{
		public bool Match { get; set; }

		private int value;
		private int value2;
		public int Value
		{
			get { return value; }
			set { this.value = value; Match = (this.value == value2); }
		}
		public int Value2
		{
			get { return value2; }
			set { value2 = value; Match = (this.value == value2); }
		}
		/// <summary>
		/// Value2 starts at 0, so IntMatch(0) reports a match and IntMatch(3) does not until Value2
		/// is assigned.
		/// </summary>
		public IntMatch(int value)
		{
			Value = value;
		}
	}

	/// <summary>
	/// A date and time from the first group paired with the value found in the second. Setting
	/// either side recomputes Match.
	/// </summary>
	public class DateTimeMatch
	{
		public bool Match { get; set; }

		private DateTime value;
		private DateTime value2;
		public DateTime Value
		{
			get { return value; }
			set { this.value = value; Match = (this.value == value2); }
		}
		public DateTime Value2
		{
			get { return value2; }
			set { value2 = value; Match = (this.value == value2); }
		}
		/// <summary>
		/// Value2 starts at DateTime.MinValue. DateTime == compares ticks only, so equal times with
		/// different DateTimeKind still match.
		/// </summary>
		public DateTimeMatch(DateTime value)
		{
			Value = value;
		}
	}
}
