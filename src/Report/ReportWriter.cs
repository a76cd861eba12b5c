/*
 * Turns a compared BizTalkGroup into a readable report and shows it in a modal ReportViewer.
 * CreateReport walks each application in turn: first its references, then its assemblies (with
 * schemas, maps, pipelines and orchestrations), then receive ports with their locations, and
 * finally send ports. It writes a heading per item and adds one tab for each level of nesting. An
 * item whose Match is false gets one warning line, and its children are skipped. The helper
 * methods print each comparison value either as a match line with the first value or as a warning
 * line showing both sides.
 */
using System;
using ZalsaVel.BizTalk.Objects;

namespace ZalsaVel.BizTalk.Report
{
	public class ReportWriter
	{

		#region CreateReport
		/// <summary>
		/// group supplies all match results. groupName1 and groupName2 are only printed in the
		/// header.
		/// </summary>
		public void CreateReport(BizTalkGroup group, string groupName1, string groupName2)
		{
			ReportViewer rv = new ReportViewer();
			rv.WriteHeading("BizTalk Application Comparison");
			rv.WriteLine(1, "Between");
			rv.WriteLine(2, groupName1);
			rv.WriteLine(1, "and");
			rv.WriteLine(2, groupName2);
			// An empty line still gives a blank line, because AddFormatRTFLine always appends a
			// line break.
			rv.WriteLine("");

			rv.WriteHeading("Results");
			foreach (Application app in group.Applications)
			{
				rv.WriteHeading2(1, app.Name);
				// For an application missing from group 2, continue skips its references,
				// assemblies and ports, leaving only the warning.
				if (app.Match == false)
				{
					rv.WriteLineWarning(2, "Status - Application not found on BizTalk group 2!");
					continue;
				}
				else
					rv.WriteLine(2, "Status - Match");

				rv.WriteHeading3(2, "References");
				foreach (StringMatch sm in app.References)
					WriteStringMatchToReport(3, rv, "Reference not found in destination application", sm);

				rv.WriteHeading3(2, "Assemblies");
				// An empty assembly list prints a status line, so the heading is never left bare.
				if (app.Assemblies.Count == 0)
				{
					rv.WriteLine(3, "Status - No assemblies found");
				}
				else
				{
					foreach (HitAssembly hitAssembly in app.Assemblies)
					{
						rv.WriteHeading3(3, hitAssembly.DisplayName);
						// The checks run in order: presence, then version, then culture. Only the
						// first failure is reported, and the assembly's contents are skipped.
						// Version and Culture are read only when Match is true.
						if (hitAssembly.Match == false)
						{
							rv.WriteLineWarning(4, "Status - Assembly not found on BizTalk group 2!");
							continue;
						}
						else if (hitAssembly.Version.Match == false)
						{
							rv.WriteLineWarning(4, "Status - Assembly version not found on BizTalk group 2!");
							continue;
						}
						else if (hitAssembly.Culture.Match == false)
						{
							rv.WriteLineWarning(4, "Status - Assembly culture not found on BizTalk group 2!");
							continue;
						}
						else
							rv.WriteLine(4, "Status - Match");

						rv.WriteHeading3(4, "Schemas");
						foreach(Schema s in hitAssembly.Schemas)
						{
							// A schema that did not match is still followed by its message type
							// line, unlike the other items, which print only a warning.
							if (s.Match)
								rv.WriteLine(5, s.Name + " - Match");
							else
								rv.WriteLineWarning(5, s.Name + " - Schema not found in destination assembly");
							rv.WriteLine(6, s.MessageType);
						}

						rv.WriteHeading3(4, "Maps");
						foreach (StringMatch strMatch in hitAssembly.Maps)
							WriteStringMatchToReport(5, rv, "Map not found in destination assembly", strMatch);

						rv.WriteHeading3(4, "Pipelines");
						foreach (StringMatch strMatch in hitAssembly.Pipelines)
							WriteStringMatchToReport(5, rv, "Pipeline not found in destination assembly", strMatch);

						rv.WriteHeading3(4, "Orchestrations");
						foreach (Orchestration orche in hitAssembly.Orchestrations)
						{
							// A missing orchestration skips its host and port lines.
							if (orche.Match == false)
							{
								rv.WriteLineWarning(5, orche.Name + " - Orchestration not found in destination assembly");
								continue;
							}
							else
								rv.WriteLine(5, orche.Name + " - Match");

							WriteStringMatchPropertyToReport(6, rv, "Host", orche.Host);

							rv.WriteHeading3(6, "Ports");
							foreach (StringMatch strMatch in orche.Ports)
								WriteStringMatchToReport(7, rv, "Port not found in destination orchestration", strMatch);
						}
					}
				}

				rv.WriteHeading3(2, "Ports");
				rv.WriteHeading3(3, "Receive ports");

				if (app.ReceivePorts.Count == 0)
				{
					rv.WriteLine(4, "Status - No Receive ports found");
				}
				else
				{
					foreach (ReceivePort recPort in app.ReceivePorts)
					{
						rv.WriteHeading3(4, recPort.Name);
						// A missing receive port skips its properties, locations and maps.
						if (recPort.Match == false)
						{
							rv.WriteLineWarning(5, "Status - Receive port not found on BizTalk group 2!");
							continue;
						}

						WriteStringMatchPropertyToReport(5, rv, "Is Two Way", recPort.IsTwoWay);
						WriteStringMatchPropertyToReport(5, rv, "Authentication type", recPort.AuthenticationType);
						WriteStringMatchPropertyToReport(5, rv, "Route Failed Messages", recPort.RouteFailedMessage);

						rv.WriteHeading3(5, "Receive locations");
						if (recPort.ReceiveLocations.Count == 0)
						{
							rv.WriteLine(6, "Status - No Receive locations found");
						}
						else
						{
							foreach (ReceiveLocation recLoc in recPort.ReceiveLocations)
							{
								rv.WriteHeading3(6, recLoc.Name);
								if (recLoc.Match == false)
								{
									rv.WriteLineWarning(7, "Status - Receive location not found on BizTalk group 2!");
									continue;
								}

								WriteStringMatchPropertyToReport(7, rv, "Transport type", recLoc.TransportType);
								WriteStringMatchPropertyToReport(7, rv, "Receive pipeline", recLoc.ReceivePipeline);
								WriteMultiLineStringMatchPropertyToReport(7, rv, "Receive pipeline data", recLoc.ReceivePipelineData);
								WriteStringMatchPropertyToReport(7, rv, "Receive handler host", recLoc.ReceiveHandlerHost);
								// Only the receive port's Value decides whether send pipeline
								// settings are written. Value2 is not read here.
								if (recPort.IsTwoWay.Value)
								{
									WriteStringMatchPropertyToReport(7, rv, "Send pipeline", recLoc.SendPipeline);
									WriteMultiLineStringMatchPropertyToReport(7, rv, "Send pipeline data", recLoc.SendPipelineData);
								}
								WriteStringMatchPropertyToReport(7, rv, "Is primary", recLoc.IsPrimary);
								WriteStringMatchPropertyToReport(7, rv, "Start date enabled", recLoc.StartDateEnabled);
								// Dates are printed when either side enables them. For example,
								// Value false and Value2 true still writes the start date, so a
								// date that only one group uses is visible.
								if (recLoc.StartDateEnabled.Value || recLoc.StartDateEnabled.Value2)
									WriteStringMatchPropertyToReport(7, rv, "Start date", recLoc.StartDate);
								WriteStringMatchPropertyToReport(7, rv, "End date enabled", recLoc.EndDateEnabled);
								if (recLoc.EndDateEnabled.Value || recLoc.EndDateEnabled.Value2)
									WriteStringMatchPropertyToReport(7, rv, "End date", recLoc.EndDate);
								WriteStringMatchPropertyToReport(7, rv, "Service window enabled", recLoc.ServiceWindowEnabled);
								if (recLoc.ServiceWindowEnabled.Value || recLoc.ServiceWindowEnabled.Value2)
								{
									WriteStringMatchPropertyToReport(7, rv, "From time", recLoc.FromTime);
									WriteStringMatchPropertyToReport(7, rv, "To time", recLoc.ToTime);
								}
							}
						}

						// Map headings appear only for non-empty lists. Empty location lists, by
						// contrast, print a status line.
						if (recPort.InboundMaps.Count > 0)
						{
							rv.WriteHeading3(5, "Inbound maps");
							foreach (StringMatch strMatch in recPort.InboundMaps)
								WriteStringMatchToReport(6, rv, "Map not found in destination port", strMatch);
						}

						if (recPort.OutboundMaps.Count > 0)
						{
							rv.WriteHeading3(5, "Outbound maps");
							foreach (StringMatch strMatch in recPort.OutboundMaps)
								WriteStringMatchToReport(6, rv, "Map not found in destination port", strMatch);
						}
					}
				}

				rv.WriteHeading3(3, "Send ports");
				if (app.SendPorts.Count == 0)
				{
					rv.WriteLine(4, "Status - No Send ports found");
				}
				else
				{
					foreach (SendPort sendPort in app.SendPorts)
					{
						rv.WriteHeading3(4, sendPort.Name);
						if (sendPort.Match == false)
						{
							rv.WriteLineWarning(5, "Status - Send port not found on BizTalk group 2!");
							continue;
						}

						WriteStringMatchPropertyToReport(5, rv, "Is Dynamic", sendPort.IsDynamic);
						WriteStringMatchPropertyToReport(5, rv, "Is Two Way", sendPort.IsTwoWay);

						// Transport details are hidden only when both sides are dynamic. With
						// Value true and Value2 false they are still written.
						if (!(sendPort.IsDynamic.Value && sendPort.IsDynamic.Value2))
						{
							rv.WriteHeading3(5, "Primary Transport");
							WriteStringMatchPropertyToReport(6, rv, "Transport Type", sendPort.PrimaryTransport.TransportType);
							WriteStringMatchPropertyToReport(6, rv, "Send Handler Host", sendPort.PrimaryTransport.SendHandlerHost);

							// Written when group 1 uses a secondary transport or IsUsed.Match is
							// false. A secondary transport used only by group 2 can appear only
							// through the second condition.
							if (sendPort.SecondaryTransport.IsUsed.Value || !sendPort.SecondaryTransport.IsUsed.Match)
							{
								rv.WriteHeading3(5, "Secondary Transport");
								WriteStringMatchPropertyToReport(6, rv, "Transport Type", sendPort.SecondaryTransport.TransportType);
								WriteStringMatchPropertyToReport(6, rv, "Send Handler Host", sendPort.SecondaryTransport.SendHandlerHost);
							}
						}
				
						// Receive pipeline settings appear when either side is two-way.
						if (sendPort.IsTwoWay.Value || sendPort.IsTwoWay.Value2)
						{
							WriteStringMatchPropertyToReport(5, rv, "Receive Pipeline", sendPort.ReceivePipeline);
							WriteMultiLineStringMatchPropertyToReport(5, rv, "Receive Pipeline Data", sendPort.ReceivePipelineData);
						}

						WriteStringMatchPropertyToReport(5, rv, "Send Pipeline", sendPort.SendPipeline);
						WriteMultiLineStringMatchPropertyToReport(5, rv, "Send Pipeline Data", sendPort.SendPipelineData);
						WriteStringMatchPropertyToReport(5, rv, "Priority", sendPort.Priority);
						WriteStringMatchPropertyToReport(5, rv, "Ordered delivery", sendPort.OrderedDelivery);
						WriteStringMatchPropertyToReport(5, rv, "Stop sending on failure", sendPort.StopSendingOnFailure);
						WriteStringMatchPropertyToReport(5, rv, "Route Failed Messages", sendPort.RouteFailedMessage);

						if (sendPort.InboundMaps.Count > 0)
						{
							rv.WriteHeading3(5, "Inbound maps");
							foreach (StringMatch strMatch in sendPort.InboundMaps)
								WriteStringMatchToReport(6, rv, "Map not found in destination port", strMatch);
						}

						if (sendPort.OutboundMaps.Count > 0)
						{
							rv.WriteHeading3(5, "Outbound maps");
							foreach (StringMatch strMatch in sendPort.OutboundMaps)
								WriteStringMatchToReport(6, rv, "Map not found in destination port", strMatch);
						}

						// The filter goes through the multi-line writer, so its text sits on its
						// own indented line under the label.
						WriteMultiLineStringMatchPropertyToReport(5, rv, "Filter", sendPort.Filter);
					}
				}
			}
			// The dialog is modal, so this call returns only after the user closes the report, and a
			// closed modal form is hidden, not disposed.
			rv.ShowDialog();
			rv.Dispose();
		}

		/// <summary>
		/// Writes one list entry: its name plus " - Match", or its name plus notFoundMsg as a
		/// warning.
		/// </summary>
		private void WriteStringMatchToReport(int indentation, ReportViewer reportViewer, string notFoundMsg, StringMatch stringMatch)
		{
			if (!stringMatch.Match)
				reportViewer.WriteLineWarning(indentation, stringMatch.Name.ToString() + " - " + notFoundMsg);
			else
				reportViewer.WriteLine(indentation, stringMatch.Name.ToString() + " - Match");
		}

		/// <summary>
		/// All four overloads share one format. A match prints "X property match - value". A
		/// difference prints "X property different - value - value2" as a warning. For example, a
		/// BoolMatch with Value true and Value2 false gives "Is Two Way property different - True -
		/// False".
		/// </summary>
		private void WriteStringMatchPropertyToReport(int indentation, ReportViewer reportViewer, string propertyName, StringMatch stringMatch)
		{
			if (!stringMatch.Match)
				reportViewer.WriteLineWarning(indentation, propertyName + " property different - " + stringMatch.Name.ToString() + " - " + stringMatch.Name2.ToString());
			else
				reportViewer.WriteLine(indentation, propertyName + " property match - " + stringMatch.Name.ToString());
		}

		/// <summary>
		/// Overload resolution picks this one for BoolMatch arguments such as IsTwoWay, whatever
		/// the method name says.
		/// </summary>
		private void WriteStringMatchPropertyToReport(int indentation, ReportViewer reportViewer, string propertyName, BoolMatch boolMatch)
		{
			if (!boolMatch.Match)
				reportViewer.WriteLineWarning(indentation, propertyName + " property different - " + boolMatch.Value.ToString() + " - " + boolMatch.Value2.ToString());
			else
				reportViewer.WriteLine(indentation, propertyName + " property match - " + boolMatch.Value.ToString());
		}

		private void WriteStringMatchPropertyToReport(int indentation, ReportViewer reportViewer, string propertyName, IntMatch intMatch)
		{
			if (!intMatch.Match)
				reportViewer.WriteLineWarning(indentation, propertyName + " property different - " + intMatch.Value.ToString() + " - " + intMatch.Value2.ToString());
			else
				reportViewer.WriteLine(indentation, propertyName + " property match - " + intMatch.Value.ToString());
		}

		/// <summary>
		/// DateTime.ToString uses the current culture's format, so the date text depends on the
		/// machine's settings.
		/// </summary>
		private void WriteStringMatchPropertyToReport(int indentation, ReportViewer reportViewer, string propertyName, DateTimeMatch dateTimeMatch)
		{
			if (!dateTimeMatch.Match)
				reportViewer.WriteLineWarning(indentation, propertyName + " property different - " + dateTimeMatch.Value.ToString() + " - " + dateTimeMatch.Value2.ToString());
			else
				reportViewer.WriteLine(indentation, propertyName + " property match - " + dateTimeMatch.Value.ToString());
		}

		/// <summary>
		/// Used for long values such as pipeline data and filters. The label goes on one line and
		/// each value on a line one tab deeper. An empty value prints N/A.
		/// </summary>
		private void WriteMultiLineStringMatchPropertyToReport(int indentation, ReportViewer reportViewer, string propertyName, StringMatch stringMatch)
		{
			if (!stringMatch.Match)
			{
				reportViewer.WriteLineWarning(indentation, propertyName + " different");
				// Each side gets its own line, with an empty Name or Name2 shown as N/A. With
				// indentation 5, the label sits at 5 tabs and both group lines at 6.
				reportViewer.WriteLineWarning(indentation + 1, "Group 1: " + (stringMatch.Name.Length == 0 ? "N/A" : stringMatch.Name.ToString()));
				reportViewer.WriteLineWarning(indentation + 1, "Group 2: " + (stringMatch.Name2.Length == 0 ? "N/A" : stringMatch.Name2.ToString()));
			}
			else
			{
				// A matching value is printed once under the label. WriteLineWarning re-indents
				// each embedded newline, so a multi-line value stays aligned.
				if (stringMatch.Name.Length == 0)
					reportViewer.WriteLine(indentation, propertyName + " match - N/A");
				else
				{
					reportViewer.WriteLine(indentation, propertyName + " match");
					reportViewer.WriteLineWarning(indentation + 1, stringMatch.Name.ToString());
				}
			}
		}
		#endregion

	}
}
