/*
 * Runs the plugin through scanning, device preparation and collection, with two devices in range:
 * tonometer A1 with one analysis and scale B2 with none. Each test gets fresh devices and a plugin
 * whose callbacks write found devices, received analyses and one text line per event into lists.
 * The tests then assert the exact order of the callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;
using MedKit;
using ObjCRuntime;
using Xunit;

namespace JalraLio.Medkit.Tests {
	public class PluginTests {
		readonly List<MedDevice> found = new ();
		readonly List<Analysis> analyses = new ();
		readonly List<string> events = new ();
		readonly MedkitPluginImplementation plugin = Runtime.Alloc<MedkitPluginImplementation> ();

		/// <summary>
		/// A null error formats as empty text, so a success logs as "True " with a trailing space.
		/// </summary>
		Action<bool, NSError> Done => (ok, error) => events.Add ($"{ok} {error}");

		Action<NSError> Completed => error => events.Add ($"completed {error?.LocalizedDescription}");

		public PluginTests ()
		{
			// InRange is static, so it is replaced here for each test; otherwise devices and their
			// Prepared flags would carry over between tests.
			MedkitProxy.MedDevice.InRange = new () {
				new () { Name = "Tonometer", Model = "UA", Address = "A1", Analyses = { new () { Id = "bp", TimeUTC = 9, TimeLocalOffset = 60, Type = AnalysisType.BloodPressure } } },
				new () { Name = "Scale", Model = "UC", Address = "B2" }
			};
			plugin.Constructor (found.Add, array => {
				events.Add ($"{array.Count} analyses");
				// Only the first item of each batch is kept, which is enough because each device
				// here holds at most one analysis.
				analyses.Add (array.GetItem<Analysis> (0));
			}, error => events.Add ($"{error}"), state => events.Add ($"{state.Address} {state.Status}"));
		}

		[Fact]
		public void ScanFindsTheDevicesOfTheFilterModels ()
		{
			plugin.StartScannerWithFilterModels (null, Done);
			plugin.StartScannerWithFilterModels (new [] { "UC" }, Done);
			plugin.StopScannerWithCompletion (Completed);
			// The null filter reports both devices, and the UC filter then reports only B2, which
			// gives A1 B2 B2.
			Assert.Equal ("A1 B2 B2", string.Join (" ", found.Select (d => d.ToJson () ["address"])));
			Assert.Equal (new [] { "True ", "True ", "completed " }, events);
		}

		[Fact]
		public void PrepareRefusesAnUnknownDeviceThenPreparesAKnownOne ()
		{
			// The name Scale with address A1 matches no device, since name and address must both
			// match, so this fails and A1 reads as unprepared.
			plugin.PrepareDeviceWithName ("Scale", "A1", Completed);
			plugin.IsDevicePreparedWithName ("Scale", "A1", Done);
			plugin.PrepareDeviceWithName ("Scale", "B2", Completed);
			plugin.IsDevicePreparedWithName ("Scale", "B2", Done);
			Assert.Equal (new [] { "completed Device Scale (A1) is not in range", "False ", "completed ", "True " }, events);
		}

		[Fact]
		public void CollectGetsAPreparedDevicesAnalysesAndAnUnpreparedOnesError ()
		{
			// Only A1 is prepared, so B2 gets an error and RecentError between its InQueue and the
			// final completion.
			plugin.PrepareDeviceWithName ("Tonometer", "A1", error => { });
			plugin.StartCollectorWithDevicesAddresses (new [] { "A1", "B2" }, Done);
			plugin.StopCollectorWithCompletion (Completed);
			Assert.Equal (new [] { "A1 InQueue", "B2 InQueue", "A1 Downloading", "1 analyses", "A1 RecentSuccess",
				"Device B2 is not prepared", "B2 RecentError", "True ", "completed " }, events);
			var analysis = Assert.Single (analyses);
			Assert.Equal (("bp", 9L, 60L, AnalysisType.BloodPressure), (analysis.Id, analysis.TimeUTC, analysis.TimeLocalOffset, analysis.Type));
			Assert.Equal ("{\"id\":\"bp\",\"timeUTC\":9,\"timeLocalOffset\":60,\"type\":1}", analysis.ToJson ());
		}
	}
}
