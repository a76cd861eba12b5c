/*
 * Checks what BizTalkGroup holds after Helpers.Load reads catalogs G1 and G2 and the first group
 * is compared against the second. The checks cover which objects and properties are marked as
 * matching and what the group 2 values read. xUnit builds a new instance for each test, so every
 * test gets a fresh comparison. The constructor also asserts that the load and compare raised no
 * errors and that A, the second application, was found in group 2. The tests index A's lists by
 * position, so they depend on that order.
 */
using System;
using System.Linq;
using Xunit;
using ZalsaVel.BizTalk.Objects;
using static ZalsaVel.BizTalk.Tests.Helpers;

namespace ZalsaVel.BizTalk.Tests
{
	public class ComparisonTests
	{
		readonly Application app;

		public ComparisonTests()
		{
			BizTalkGroup group1 = Load("G1");
			group1.CompareGroups(Load("G2"));
			Assert.Equal("", group1.LoadingErrors + group1.ComparingErrors);
			Assert.Equal(new[] { "Only1", "A" }, group1.Applications.Select(a => a.Name));
			Assert.False(group1.Applications[0].Match);
			app = group1.Applications[1];
			Assert.True(app.Match);
		}

		[Fact]
		public void ReferencesAndAssembliesArePairedByNameAndVersion()
		{
			Assert.Equal(new[] { true, false }, app.References.Select(r => r.Match));

			// Three assemblies in fixed positions: one identical on both groups, one with the same
			// name but version 2.0 on group 2, and one absent from group 2. An assembly still
			// matches when only its version differs, so Match alone does not reveal version drift.
			HitAssembly same = app.Assemblies[0], old = app.Assemblies[1], gone = app.Assemblies[2];
			Assert.True(same.Match && same.Version.Match && same.Culture.Match);
			Assert.True(old.Match);
			Assert.False(old.Version.Match);
			Assert.Equal("2.0", old.Version.Name2);
			Assert.True(old.Culture.Match);
			Assert.False(gone.Match);
		}

		[Fact]
		public void ArtifactsAreFoundOrMissing()
		{
			HitAssembly asm = app.Assemblies[0];
			// S2 has the same name but another message type ("R" against "urn:x#R").
			Assert.Equal(new[] { true, false, false }, asm.Schemas.Select(s => s.Match));
			Assert.Equal("urn:x#R", asm.Schemas[0].MessageType);
			Assert.Equal(new[] { true, false }, asm.Maps.Select(m => m.Match));
			Assert.Equal(new[] { true, false }, asm.Pipelines.Select(p => p.Match));

			// O1 exists on both groups but runs under different hosts. The orchestration still
			// matches while its Host entry does not, and Name2 carries group 2's host.
			Orchestration o1 = asm.Orchestrations[0];
			Assert.True(o1.Match);
			Assert.False(o1.Host.Match);
			Assert.Equal("H2", o1.Host.Name2);
			Assert.Equal(new[] { true, false }, o1.Ports.Select(p => p.Match));
			Assert.False(asm.Orchestrations[1].Match);
			Assert.Equal("N/A", asm.Orchestrations[1].Host.Name);
		}

		[Fact]
		public void ReceivePortsLocationsAndTheirMaps()
		{
			ReceivePort rp1 = app.ReceivePorts[0], rp2 = app.ReceivePorts[1];
			Assert.True(rp1.Match && rp1.IsTwoWay.Match && rp1.AuthenticationType.Match);
			Assert.True(rp1.InboundMaps.Single().Match);
			// Outbound maps are read only for two-way ports.
			Assert.Empty(rp1.OutboundMaps);
			Assert.True(rp2.OutboundMaps.Single().Match);
			Assert.False(app.ReceivePorts[2].Match);

			ReceiveLocation l1 = rp1.ReceiveLocations[0];
			Assert.True(l1.Match);
			Assert.False(l1.ReceivePipeline.Match);
			Assert.Equal("B", l1.ReceivePipeline.Name2);
			Assert.True(l1.TransportType.Match && l1.ReceiveHandlerHost.Match && l1.IsPrimary.Match && l1.StartDate.Match);
			Assert.Equal("", l1.SendPipeline.Name);
			Assert.False(rp1.ReceiveLocations[1].Match);
		}

		[Fact]
		public void SendPortsTransportsAndMaps()
		{
			SendPort sp1 = app.SendPorts[0], dynamicPort = app.SendPorts[1], sp4 = app.SendPorts[3];
			Assert.True(sp1.Match);
			Assert.False(sp1.Priority.Match);
			Assert.True(sp1.Filter.Match && sp1.SendPipeline.Match && sp1.IsDynamic.Match);
			Assert.True(sp1.PrimaryTransport.Match);
			Assert.Equal("FILE", sp1.PrimaryTransport.TransportType.Name2);
			// The secondary transport is used on group 1 only.
			Assert.False(sp1.SecondaryTransport.Match);
			// IsUsed holds one flag per group, Value for group 1 and Value2 for group 2. A
			// transport used on one side only fails to match and shows N/A as the other side's
			// transport type.
			Assert.True(sp1.SecondaryTransport.IsUsed.Value);
			Assert.False(sp1.SecondaryTransport.IsUsed.Value2);
			Assert.Equal("N/A", sp1.SecondaryTransport.TransportType.Name2);

			Assert.False(dynamicPort.PrimaryTransport.IsUsed.Value);
			Assert.True(dynamicPort.PrimaryTransport.Match && dynamicPort.SecondaryTransport.Match);
			Assert.Equal("N/A", dynamicPort.PrimaryTransport.TransportType.Name);

			Assert.False(app.SendPorts[2].Match);
			// Two-way on group 1 only: its inbound maps are not compared.
			Assert.False(sp4.IsTwoWay.Match);
			Assert.False(sp4.InboundMaps.Single().Match);
		}

		[Fact]
		public void MatchFollowsBothValues()
		{
			// The Match classes compare Value with Value2. BoolMatch(true) starts unmatched
			// because Value2 is still false. IntMatch(0) starts matched because both sides are 0,
			// and it stops matching once Value becomes 4.
			BoolMatch flag = new BoolMatch(true);
			Assert.False(flag.Match);
			flag.Value2 = true;
			Assert.True(flag.Match);
			IntMatch number = new IntMatch(0);
			Assert.True(number.Match);
			number.Value = 4;
			Assert.False(number.Match);
			DateTimeMatch date = new DateTimeMatch(new DateTime(2026, 1, 1));
			date.Value2 = date.Value;
			Assert.True(date.Match);
			date.Value2 = DateTime.MinValue;
			Assert.False(date.Match);
		}

		[Fact]
		public void LoadingFiltersByPrefixAndKeepsAFailingApplicationPartlyLoaded()
		{
			// Broken's first application fails part way through. The NullReferenceException lands
			// in LoadingErrors, that application keeps one assembly and no receive ports, and
			// loading still goes on to Fine.
			BizTalkGroup broken = Load("Broken");
			Assert.Equal("Broken", broken.Name);
			Assert.Contains("NullReferenceException", broken.LoadingErrors);
			Application partly = broken.Applications[0];
			Assert.Equal("Broken", partly.Name);
			Assert.Single(partly.Assemblies);
			Assert.Empty(partly.ReceivePorts);
			Assert.Equal("Fine", broken.Applications[1].Name);

			// With the prefix Fi only Fine is loaded, so the failing application is never read and
			// no error is recorded.
			BizTalkGroup filtered = Load("Broken", "Fi");
			Assert.Equal("", filtered.LoadingErrors);
			Assert.Equal("Fine", filtered.Applications.Single().Name);
		}
	}
}
