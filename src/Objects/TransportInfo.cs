/*
 * Holds a port transport's settings as comparison values and takes over a second instance's values
 * for side-by-side reporting. The constructor gives every value a placeholder, so a transport that
 * is never filled in can still be compared and printed.
 */
using System;

namespace ZalsaVel.BizTalk.Objects
{
	public class TransportInfo
	{
		public TransportInfo()
		{
			IsUsed = new BoolMatch(false);
			TransportType = new StringMatch("N/A");
			SendHandler = new StringMatch("N/A");
			SendHandlerHost = new StringMatch("N/A");
			RetryCount = new IntMatch(0);
			RetryInterval = new IntMatch(0);
			ServiceWindowEnabled = new BoolMatch(false);
			// DateTime.Now is read once for each time, so both start at the moment of construction
			// until set.
			FromTime = new DateTimeMatch(DateTime.Now);
			ToTime = new DateTimeMatch(DateTime.Now);
		}

		public bool Match { get; set; }

		public BoolMatch IsUsed { get; set; }
		public StringMatch TransportType { get; set; }
		public StringMatch SendHandler { get; set; }
		public StringMatch SendHandlerHost { get; set; }
		public IntMatch RetryCount { get; set; }
		public IntMatch RetryInterval { get; set; }
		public BoolMatch ServiceWindowEnabled { get; set; }
		public DateTimeMatch FromTime { get; set; }
		public DateTimeMatch ToTime { get; set; }


		/// <summary>
		/// ti2 and each of its value objects must be non-null, or the member reads below throw
		/// NullReferenceException.
		/// </summary>
		public void MatchPropertiesWith(TransportInfo ti2)
		{
			// Match starts true, and only an IsUsed difference clears it. Every other setting is
			// copied into Value2 or Name2 without being compared here.
			this.Match = true;

			if (this.IsUsed.Value != ti2.IsUsed.Value)
				this.Match = false;
			this.IsUsed.Value2 = ti2.IsUsed.Value;

			this.TransportType.Name2 = ti2.TransportType.Name;

			this.SendHandler.Name2 = ti2.SendHandler.Name;

			this.SendHandlerHost.Name2 = ti2.SendHandlerHost.Name;

			this.RetryCount.Value2 = ti2.RetryCount.Value;

			this.RetryInterval.Value2 = ti2.RetryInterval.Value;

			this.ServiceWindowEnabled.Value2 = ti2.ServiceWindowEnabled.Value;

			this.FromTime.Value2 = ti2.FromTime.Value;

			this.ToTime.Value2 = ti2.ToTime.Value;
		}
	}
}
