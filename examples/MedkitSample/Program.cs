/*
 * Puts two devices in range, a tonometer holding one blood-pressure analysis and a scale with
 * none. It then allocates the plugin and constructs it with four callbacks, for a found device, a
 * batch of analyses, an error and a status change. Finally it runs the scanner and the collector,
 * start then stop for each, and prints every result.
 */
using System;
using MedKit;
using ObjCRuntime;

MedkitProxy.MedDevice.InRange.Add (new () { Name = "Tonometer", Model = "UA-651", Address = "AA:01",
	Analyses = { new () { Id = "bp-1", TimeUTC = 1765411200, TimeLocalOffset = 3600, Type = AnalysisType.BloodPressure } } });
MedkitProxy.MedDevice.InRange.Add (new () { Name = "Scale", Model = "UC-352", Address = "BB:02" });

var plugin = Runtime.Alloc<MedkitPluginImplementation> ();
plugin.Constructor (device => Console.WriteLine ($"found {device.Name} {device.ToJson () ["address"]}"), analyses => {
	// Count and the index are nuint, so the loop counter is nuint too; each item is read as an
	// Analysis and printed as JSON.
	for (nuint i = 0; i < analyses.Count; i++)
		Console.WriteLine ($"analysis {analyses.GetItem<Analysis> (i).ToJson ()}");
}, error => Console.WriteLine ($"error: {error}"), state => Console.WriteLine ($"status {state.Address} {state.Status}"));

plugin.StartScannerWithFilterModels (null, (ok, error) => Console.WriteLine ($"scanned {ok}"));
plugin.StopScannerWithCompletion (error => Console.WriteLine ("scanner stopped"));
plugin.PrepareDeviceWithName ("Tonometer", "AA:01", error => Console.WriteLine ($"prepared, error: {error?.LocalizedDescription}"));
plugin.StartCollectorWithDevicesAddresses (new [] { "AA:01", "BB:02" }, (ok, error) => Console.WriteLine ($"collected {ok}"));
plugin.StopCollectorWithCompletion (error => Console.WriteLine ("collector stopped"));
