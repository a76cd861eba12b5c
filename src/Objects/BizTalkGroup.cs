/*
 * Loads a BizTalk group's non-system applications through ExplorerOM into a tree of plain objects,
 * then marks that tree against a second loaded group. LoadGroupInfo walks each application's
 * references, assemblies (schemas, maps, pipelines, orchestrations), receive ports and send ports.
 * It copies each value into a match wrapper whose first side holds this group's value.
 * CompareGroups must run after both groups are loaded: it pairs objects by name, level by level,
 * sets Match flags and fills each wrapper's second side from the partner object. Only this group's
 * objects are written, and failures inside one application's load or compare are collected as text
 * rather than stopping the rest.
 */
using System;
using System.Collections.Generic;
using Microsoft.BizTalk.ExplorerOM;

namespace ZalsaVel.BizTalk.Objects
{
	public class BizTalkGroup
	{
	    public string Name			{ get; set; }
		public string ConnectionString { get; set; }
		/// <summary>
		/// Each exception caught while loading an application is added here as one entry;
		/// LoadGroupInfo resets it to empty.
		/// </summary>
		public string LoadingErrors { get; set; }
		/// <summary>
		/// Same for comparing, with each entry prefixed by the application's name; CompareGroups
		/// resets it.
		/// </summary>
		public string ComparingErrors { get; set; }
		/// <summary>
		/// LoadGroupInfo adds to this list and does not clear it, so loading twice into the same
		/// instance appends the applications a second time.
		/// </summary>
		private List<Application> applications = new List<Application>();
		public List<Application> Applications { get { return applications; } }

		/// <summary>
		/// appFilter must not be null, because its Length is read whenever a non-system application
		/// is met. An empty filter keeps every non-system application. Otherwise the name must
		/// start with the filter under the default StartsWith rules, which are case-sensitive:
		/// filter "Orders" keeps "Orders.Inbound" but not "orders.Inbound".
		/// </summary>
		public void LoadGroupInfo(BtsCatalogExplorer catalog, string appFilter)
		{
			catalog.Refresh();
			ConnectionString = catalog.ConnectionString;
			Name = catalog.GroupName;
			
			LoadingErrors = "";
			foreach (Microsoft.BizTalk.ExplorerOM.Application btsApplication in catalog.Applications)
			{	
				// System applications are dropped before the filter is looked at.
				if (!btsApplication.IsSystem)
				{
					if (appFilter.Length == 0 || btsApplication.Name.StartsWith(appFilter))
						applications.Add(LoadApplication(btsApplication));
				}
			}
		}


		/// <summary>
		/// Builds one Application from its catalog counterpart. All reading sits inside one try
		/// block, so an exception stops loading the rest of that application and appends its text
		/// to LoadingErrors. The partly filled object is still returned and added by the caller,
		/// and the remaining applications keep loading.
		/// </summary>
		private Application LoadApplication(Microsoft.BizTalk.ExplorerOM.Application btsApplication)
		{
			Application app = new Application();
			try
			{
				app.Name = btsApplication.Name;
				foreach (Microsoft.BizTalk.ExplorerOM.Application otherApp in btsApplication.References)
				{
					// References are kept by name only; CompareReferences later pairs them on that
					// name.
					app.References.Add(new StringMatch(otherApp.Name));
				} 
				foreach (Microsoft.BizTalk.ExplorerOM.BtsAssembly btsAssembly in btsApplication.Assemblies)
				{
					HitAssembly assembly = new HitAssembly();
					assembly.Name = btsAssembly.Name;
					assembly.DisplayName = btsAssembly.DisplayName;
					// Version and Culture are wrapped so CompareAssemblies can put the other
					// group's values in their second side.
					assembly.Version = new StringMatch (btsAssembly.Version );
					assembly.Culture = new StringMatch(btsAssembly.Culture);
					foreach (Microsoft.BizTalk.ExplorerOM.Schema btsSchema in btsAssembly.Schemas)
					{
						Schema schema = new Schema();
						schema.Name = btsSchema.FullName;
						
						// MessageType is built from whichever parts are non-null. Namespace
						// "urn:a" with root "Order" gives "urn:a#Order", a null namespace gives
						// "Order", and a null root gives "urn:a". An empty but non-null namespace
						// adds nothing and, being zero length, also suppresses the "#", so the
						// result is just the root.
						schema.MessageType = ""; 
						if (btsSchema.TargetNameSpace != null)
						{
							schema.MessageType = btsSchema.TargetNameSpace;
							schema.TargetNamespace = btsSchema.TargetNameSpace;
						}
						if (btsSchema.RootName != null)
						{
							schema.Root = btsSchema.RootName;
							if (schema.MessageType.Length > 0) schema.MessageType +="#";
							schema.MessageType += btsSchema.RootName;
						}
						
						assembly.Schemas.Add(schema);
					}
					foreach (Microsoft.BizTalk.ExplorerOM.Transform btsMap in btsAssembly.Transforms)
					{
						// Maps and pipelines are stored by full name only, so they are compared on
						// that name alone.
						assembly.Maps.Add ( new StringMatch(btsMap.FullName));
					}
					foreach (Microsoft.BizTalk.ExplorerOM.Pipeline btsPipeline in btsAssembly.Pipelines)
					{
						assembly.Pipelines.Add (new StringMatch(btsPipeline.FullName));
					}
					foreach (Microsoft.BizTalk.ExplorerOM.BtsOrchestration btsOrchestration in btsAssembly.Orchestrations)
					{
						Orchestration orch = new Orchestration();
						orch.Name = btsOrchestration.FullName;
						// An orchestration with no host is stored as "N/A", which
						// CompareOrchestrations then compares like any other host name.
						orch.Host = new StringMatch (btsOrchestration.Host == null ? "N/A" : btsOrchestration.Host.Name);
						foreach (Microsoft.BizTalk.ExplorerOM.OrchestrationPort btsPort in btsOrchestration.Ports)
						{
							orch.Ports.Add(new StringMatch(btsPort.Name));
						}
						assembly.Orchestrations.Add(orch);
					}
					app.Assemblies.Add(assembly);
				}
				foreach (Microsoft.BizTalk.ExplorerOM.ReceivePort btsReceivePort in btsApplication.ReceivePorts)
				{
					ReceivePort receivePort = new ReceivePort();
					receivePort.Name = btsReceivePort.Name;
					receivePort.RouteFailedMessage = new BoolMatch(btsReceivePort.RouteFailedMessage);
					receivePort.IsTwoWay = new BoolMatch(btsReceivePort.IsTwoWay);
					// The authentication setting is stored as its ToString text so it compares as
					// a string.
					receivePort.AuthenticationType = new StringMatch(btsReceivePort.Authentication.ToString());
					foreach (Microsoft.BizTalk.ExplorerOM.Transform btsMap in btsReceivePort.InboundTransforms)
					{
						receivePort.InboundMaps.Add(new StringMatch(btsMap.FullName));
					}
					// Outbound transforms are read only for two-way ports, so a one-way port keeps
					// an empty OutboundMaps list.
					if (receivePort.IsTwoWay.Value)
					{
						foreach (Microsoft.BizTalk.ExplorerOM.Transform btsMap in btsReceivePort.OutboundTransforms)
						{
							receivePort.OutboundMaps.Add(new StringMatch(btsMap.FullName));
						}
					}
					foreach (Microsoft.BizTalk.ExplorerOM.ReceiveLocation btsReceiveLocation in btsReceivePort.ReceiveLocations)
					{
						// Every setting is put in a wrapper holding this group's value, so
						// ReceiveLocation.MatchPropertiesWith can later fill the second side.
						// Missing pipelines and missing pipeline data become empty strings.
						ReceiveLocation receiveLocation = new ReceiveLocation()
						{ 
							Name = btsReceiveLocation.Name,
							IsPrimary = new BoolMatch(btsReceiveLocation.IsPrimary),
							TransportType = new StringMatch(btsReceiveLocation.TransportType.Name),
							TransportTypeData = new StringMatch(btsReceiveLocation.TransportTypeData),
							ReceivePipeline = new StringMatch(ReadPipelineName(btsReceiveLocation.ReceivePipeline)),
							SendPipeline  = new StringMatch(ReadPipelineName(btsReceiveLocation.SendPipeline)),
							ReceiveHandlerHost = new StringMatch (btsReceiveLocation.ReceiveHandler.Host.Name),
							ReceivePipelineData = new StringMatch( NullToEmpty(btsReceiveLocation.ReceivePipelineData)),
							SendPipelineData = new StringMatch (NullToEmpty(btsReceiveLocation.SendPipelineData)),
							ServiceWindowEnabled = new BoolMatch(btsReceiveLocation.ServiceWindowEnabled),
							FromTime = new DateTimeMatch ( btsReceiveLocation.FromTime),
							ToTime = new DateTimeMatch ( btsReceiveLocation.ToTime),
							StartDateEnabled = new BoolMatch( btsReceiveLocation.StartDateEnabled),
							StartDate = new DateTimeMatch(btsReceiveLocation.StartDate),
							EndDateEnabled = new BoolMatch( btsReceiveLocation.EndDateEnabled),
							EndDate = new DateTimeMatch(btsReceiveLocation.EndDate),
						} ;
						receivePort.ReceiveLocations.Add(receiveLocation);
					}
					app.ReceivePorts.Add(receivePort);
				}
				foreach (Microsoft.BizTalk.ExplorerOM.SendPort btsSendPort in btsApplication.SendPorts)
				{
					SendPort sendPort = new SendPort();
					sendPort.Name = btsSendPort.Name;
					sendPort.IsTwoWay = new BoolMatch(btsSendPort.IsTwoWay);
					sendPort.IsDynamic = new BoolMatch(btsSendPort.IsDynamic);
					sendPort.Filter = new StringMatch(btsSendPort.Filter);
					sendPort.RouteFailedMessage = new BoolMatch(btsSendPort.RouteFailedMessage);
					sendPort.OrderedDelivery = new BoolMatch(btsSendPort.OrderedDelivery);
					// Priority is the one integer setting, so it uses IntMatch.
					sendPort.Priority = new IntMatch(btsSendPort.Priority);
					sendPort.StopSendingOnFailure = new BoolMatch(btsSendPort.StopSendingOnFailure);
					// Pipeline names and pipeline data go through ReadPipelineName and NullToEmpty,
					// so null values become "" and never reach StringMatch as null.
					sendPort.ReceivePipeline = new StringMatch(ReadPipelineName(btsSendPort.ReceivePipeline));
					sendPort.ReceivePipelineData = new StringMatch(NullToEmpty(btsSendPort.ReceivePipelineData));
					sendPort.SendPipeline = new StringMatch( ReadPipelineName ( btsSendPort.SendPipeline ));
					sendPort.SendPipelineData = new StringMatch( NullToEmpty(btsSendPort.SendPipelineData));

					// Inbound maps are read only for two-way ports; outbound maps are read
					// whenever the collection is not null.
					if (btsSendPort.IsTwoWay)
					{
						foreach (Microsoft.BizTalk.ExplorerOM.Transform btsMap in btsSendPort.InboundTransforms)
						{
							sendPort.InboundMaps.Add(new StringMatch(btsMap.FullName));
						}
					}
					if (btsSendPort.OutboundTransforms != null)
					{
						foreach (Microsoft.BizTalk.ExplorerOM.Transform btsMap in btsSendPort.OutboundTransforms)
						{
							sendPort.OutboundMaps.Add(new StringMatch(btsMap.FullName));
						}
					}
					// A dynamic port has both transports marked unused and none of their settings
					// read. For a static port the primary transport is marked used.
					if (btsSendPort.IsDynamic)
					{
						sendPort.PrimaryTransport.IsUsed.Value = false;
						sendPort.SecondaryTransport.IsUsed.Value = false;
					}
					else
					{
						sendPort.PrimaryTransport.IsUsed.Value = true;
						sendPort.PrimaryTransport.RetryCount = new IntMatch(btsSendPort.PrimaryTransport.RetryCount);
						sendPort.PrimaryTransport.RetryInterval = new IntMatch(btsSendPort.PrimaryTransport.RetryInterval);
						sendPort.PrimaryTransport.ServiceWindowEnabled = new BoolMatch(btsSendPort.PrimaryTransport.ServiceWindowEnabled);
						sendPort.PrimaryTransport.FromTime = new DateTimeMatch(btsSendPort.PrimaryTransport.FromTime);
						sendPort.PrimaryTransport.ToTime = new DateTimeMatch(btsSendPort.PrimaryTransport.ToTime);
						// SendHandler and TransportType are each checked for null; when one is
						// absent, the matching TransportInfo members keep the values they had when
						// created.
						if (btsSendPort.PrimaryTransport.SendHandler != null)
						{
							sendPort.PrimaryTransport.SendHandler = new StringMatch(btsSendPort.PrimaryTransport.SendHandler.Name);
							sendPort.PrimaryTransport.SendHandlerHost = new StringMatch(btsSendPort.PrimaryTransport.SendHandler.Host.Name);
						}
						if (btsSendPort.PrimaryTransport.TransportType != null)
						{
							sendPort.PrimaryTransport.TransportType = new StringMatch(btsSendPort.PrimaryTransport.TransportType.Name);
						}

						// The secondary transport counts as used only when it exists and has a
						// transport type. Otherwise its IsUsed is left as created.
						if (btsSendPort.SecondaryTransport != null && btsSendPort.SecondaryTransport.TransportType != null)
						{
							sendPort.SecondaryTransport.IsUsed.Value = true;
							sendPort.SecondaryTransport.RetryCount = new IntMatch(btsSendPort.SecondaryTransport.RetryCount);
							sendPort.SecondaryTransport.RetryInterval = new IntMatch(btsSendPort.SecondaryTransport.RetryInterval);
							sendPort.SecondaryTransport.ServiceWindowEnabled = new BoolMatch(btsSendPort.SecondaryTransport.ServiceWindowEnabled);
							sendPort.SecondaryTransport.FromTime = new DateTimeMatch(btsSendPort.SecondaryTransport.FromTime);
							sendPort.SecondaryTransport.ToTime = new DateTimeMatch(btsSendPort.SecondaryTransport.ToTime);
							if (btsSendPort.SecondaryTransport.SendHandler != null)
							{
								sendPort.SecondaryTransport.SendHandler = new StringMatch(btsSendPort.SecondaryTransport.SendHandler.Name);
								sendPort.SecondaryTransport.SendHandlerHost = new StringMatch(btsSendPort.SecondaryTransport.SendHandler.Host.Name);
							}
							if (btsSendPort.SecondaryTransport.TransportType != null)
							{
								sendPort.SecondaryTransport.TransportType = new StringMatch(btsSendPort.SecondaryTransport.TransportType.Name);
							}
						}
					}
					app.SendPorts.Add(sendPort);
				}
			}
			catch (Exception ex)
			{
				// One entry per failure: the exception's full ToString text, including its stack
				// trace, followed by a dashed separator line.
				LoadingErrors += ex.ToString() + "\r\n----------------\r\n"; 
			}
			return app;
		}
		/// <summary>
		/// Gives "" for a missing pipeline so later name comparisons compare two strings rather
		/// than a null.
		/// </summary>
		private string ReadPipelineName(Pipeline p)
		{
			if (p == null) return "";
			return p.FullName;
		}
		/// <summary>
		/// Turns pipeline data into text with ToString, or "" when it is absent.
		/// </summary>
		private string NullToEmpty(object val)
		{
			if (val != null) return val.ToString();
			return "";
		}

		/// <summary>
		/// Marks this group's objects against group2 and must be called only after both groups are
		/// loaded. Matching runs one way: group2's objects are only read, and objects that exist
		/// only in group2 are not flagged here.
		/// </summary>
		public void CompareGroups(BizTalkGroup group2)
		{
			ComparingErrors = "";
			CompareApplications (Applications, group2.Applications);
		}
		/// <summary>
		/// For each application in the first list, finds the first application in the second list
		/// with the same name (ordinal ==) and compares its parts. Without a partner, Match is
		/// false and the application's children are left as loaded. Each application has its own
		/// try, so an error is logged with its name and the rest still compare. In that case Match
		/// was already set to true, and the later child comparisons for that application are
		/// skipped.
		/// </summary>
		private void CompareApplications ( List<Application> applications1, List<Application> applications2)
		{
			bool found = false;
					
			foreach ( Application app in applications1)
			{
				try
				{
					found = false;
					foreach ( Application app2 in applications2)
					{
						if (app.Name == app2.Name)
						{
							app.Match = true;
							found = true;
							CompareReferences(app.References, app2.References);
							CompareAssemblies(app.Assemblies, app2.Assemblies);
							CompareReceivePorts(app.ReceivePorts, app2.ReceivePorts);
							CompareSendPorts(app.SendPorts, app2.SendPorts);
							break;
						}
					}
					if (!found)
					{
						app.Match = false;
					}
				}
				catch (Exception ex)
				{
					ComparingErrors += ("Error in application " + app.Name + "\r\n" + ex + "\r\n----------------\r\n");
				}
			}
		}

		/// <summary>
		/// The methods from here down all follow this pattern, with different keys. Each item
		/// searches the second list in order, and the first hit wins. Match is false when there is
		/// no hit, so if the second list holds a name twice, every item pairs with its first
		/// occurrence. Cost grows with the product of the two list sizes.
		/// </summary>
		private void CompareReferences(List<StringMatch> references1, List<StringMatch> references2)
		{
			bool found = false;
			if (references1.Count > 0)
			{
				foreach (StringMatch stringItem in references1)
				{
					found = false;
					foreach (StringMatch stringItem2 in references2)
					{
						if (stringItem.Name == stringItem2.Name)
						{
							stringItem.Match = true;
							found = true;
							break;
						}
					}
					if (!found)
					{
						stringItem.Match = false;
					}
				}
			}
		}
		/// <summary>
		/// Pairs receive ports by name, copies the partner's settings into the second sides through
		/// MatchPropertiesWith, then compares inbound maps and receive locations.
		/// </summary>
		private void CompareReceivePorts(List<ReceivePort> receivePorts1, List<ReceivePort> receivePorts2)
		{
			bool found = false;
			if (receivePorts1.Count > 0)
			{
				foreach (ReceivePort rp in receivePorts1)
				{
					found = false;
					foreach (ReceivePort rp2 in receivePorts2)
					{
						if (rp.Name == rp2.Name)
						{
							rp.Match = true;
							found = true;
							rp.MatchPropertiesWith(rp2);
							
							CompareMaps(rp.InboundMaps, rp2.InboundMaps);
                            // This reads IsTwoWay.Match, which MatchPropertiesWith has just
                            // computed, so the order of these calls matters. Value true together
                            // with Match true means both ports are two-way, and only then are
                            // outbound maps compared. If one side is one-way, the first port's
                            // outbound maps keep their load-time Match, which is false for any
                            // non-empty name.
                            if (rp.IsTwoWay.Value && rp.IsTwoWay.Match)
							{
								CompareMaps(rp.OutboundMaps, rp2.OutboundMaps);
							}
							
							CompareReceiveLocations(rp.ReceiveLocations, rp2.ReceiveLocations);
							break;
						}
					}
					if (!found)
					{
						rp.Match = false;
					}
				}
			}
		}
		/// <summary>
		/// Locations are paired by name only within the already paired port, so a location that
		/// sits under a different port in the other group counts as missing.
		/// </summary>
		private void CompareReceiveLocations(List<ReceiveLocation> receiveLocations1, List<ReceiveLocation> receiveLocations2)
		{
			bool found = false;
			if (receiveLocations1.Count > 0)
			{
				foreach (ReceiveLocation rl in receiveLocations1)
				{
					found = false;
					foreach (ReceiveLocation rl2 in receiveLocations2)
					{
						if (rl.Name == rl2.Name)
						{
							rl.Match = true;
							found = true;
							rl.MatchPropertiesWith(rl2);
							break;
						}
					}
					if (!found)
					{
						rl.Match = false;
					}
				}
			}
		}
		private void CompareSendPorts(List<SendPort> sendPorts1, List<SendPort> sendPorts2)
		{
			bool found = false;
			if (sendPorts1.Count > 0)
			{
				foreach (SendPort sp in sendPorts1)
				{
					found = false;
					foreach (SendPort sp2 in sendPorts2)
					{
						if (sp.Name == sp2.Name)
						{
							sp.Match = true;
							found = true;
							// Port settings are copied from the partner, then both transports are
							// compared, even when a transport was marked unused during loading.
							sp.MatchPropertiesWith(sp2);
							sp.PrimaryTransport.MatchPropertiesWith(sp2.PrimaryTransport);
							sp.SecondaryTransport.MatchPropertiesWith(sp2.SecondaryTransport);
							// Inbound maps are compared only when both ports are two-way, in line
							// with LoadApplication reading them only for two-way ports. Outbound
							// maps are compared in every case.
							if (sp.IsTwoWay.Value && sp.IsTwoWay.Match)
							{
								CompareMaps(sp.InboundMaps, sp2.InboundMaps);
							}
							CompareMaps(sp.OutboundMaps, sp2.OutboundMaps);
							break;
						}
					}
					if (!found)
					{
						sp.Match = false;
					}
				}
			}
		}
		/// <summary>
		/// Assemblies pair first by DisplayName. A hit is taken to mean the same version and
		/// culture, so Name2 is set from this assembly's own values and both report Match true.
		/// Schemas, maps, pipelines and orchestrations are then compared.
		/// </summary>
		private void CompareAssemblies(List<HitAssembly> assemblies1, List<HitAssembly> assemblies2)
		{
			 bool found = false; 
			if (assemblies1.Count > 0)
			{
				foreach (HitAssembly asm in assemblies1)
				{
					found = false;
					foreach (HitAssembly asm2 in assemblies2)
					{
						
						if (asm.DisplayName == asm2.DisplayName)
						{
							asm.Match = true;
							asm.Version.Name2 = asm.Version.Name;
							asm.Culture.Name2 = asm.Culture.Name;
							found = true;
							CompareSchemas(asm.Schemas, asm2.Schemas);
							CompareMaps(asm.Maps, asm2.Maps);
							ComparePipelines(asm.Pipelines, asm2.Pipelines);
							CompareOrchestrations(asm.Orchestrations, asm2.Orchestrations);
							break;
						}
					}
					if (!found)
					{
						asm.Match = false;
						// check for assemblies with different versions
						foreach (HitAssembly asm2 in assemblies2)
						{
							if (asm.Name == asm2.Name)
							{
								asm.Match = true;
								asm.Version.Name2 = asm2.Version.Name;
								asm.Culture.Name2 = asm2.Culture.Name;
								found = true;
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// A schema matches only when both full name and MessageType are equal, so a changed root
		/// or namespace leaves it unmatched even under the same name.
		/// </summary>
		private void CompareSchemas(List<Schema> schemas1, List<Schema> schemas2)
		{
			bool found = false;
			if (schemas1.Count > 0)
			{
				foreach (Schema schema in schemas1)
				{
					found = false;
					foreach (Schema schema2 in schemas2)
					{
						if (schema.Name == schema2.Name && schema.MessageType == schema2.MessageType)
						{
							schema.Match = true;
							found = true;
							break;
						}
					}
					if (!found)
					{
						schema.Match = false;
					}
				}
			}
		}
		/// <summary>
		/// Maps match on full name alone, using ordinal ==.
		/// </summary>
		private void CompareMaps(List<StringMatch> maps1, List<StringMatch> maps2)
		{
			bool found = false;
			if (maps1.Count > 0)
			{
				foreach (StringMatch map in maps1)
				{
					found = false;
					foreach (StringMatch map2 in maps2)
					{
						if (map.Name == map2.Name)
						{
							map.Match = true;
							found = true;
							break;
						}
					}
					if (!found)
					{
						map.Match = false;
					}
				}
			}
		}
		/// <summary>
		/// Pipelines are paired the same way as maps, on full name alone.
		/// </summary>
		private void ComparePipelines(List<StringMatch> pipelines1, List<StringMatch> pipelines2)
		{
			bool found = false;
			if (pipelines1.Count > 0)
			{
				foreach (StringMatch pl in pipelines1)
				{
					found = false;
					foreach (StringMatch pl2 in pipelines2)
					{
						if (pl.Name == pl2.Name)
						{
							pl.Match = true;
							found = true;
							break;
						}
					}
					if (!found)
					{
						pl.Match = false;
					}
				}
			}
		}
		/// <summary>
		/// Orchestrations pair by full name. The partner's host goes into Host.Name2, so Host.Match
		/// is false when the hosts differ, for example "N/A" against a named host. Ports are then
		/// compared.
		/// </summary>
		private void CompareOrchestrations(List<Orchestration> orchestrations1, List<Orchestration> orchestrations2)
		{
			bool found = false;
			if (orchestrations1.Count > 0)
			{
				foreach (Orchestration orch in orchestrations1)
				{
					found = false;
					foreach (Orchestration orch2 in orchestrations2)
					{
						if (orch.Name == orch2.Name)
						{
							orch.Match = true;
							orch.Host.Name2 = orch2.Host.Name;
							found = true;
							CompareOrchestrationPorts(orch.Ports, orch2.Ports);
							break;
						}
					}
					if (!found)
					{
						orch.Match = false;
					}
				}
			}
		}
		/// <summary>
		/// Ports are matched by name only within the already paired orchestration.
		/// </summary>
		private void CompareOrchestrationPorts(List<StringMatch> ports1, List<StringMatch> ports2)
		{
			bool found = false;
			if (ports1.Count > 0)
			{
				foreach (StringMatch port in ports1)
				{
					found = false;
					foreach (StringMatch port2 in ports2)
					{
						if (port.Name == port2.Name)
						{
							port.Match = true;
							found = true;
							break;
						}
					}
					if (!found)
					{
						port.Match = false;
					}
				}
			}
		}
	
	}
}
