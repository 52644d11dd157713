// Stand-in for the native Swift framework MedkitProxy and the Bluetooth devices: the devices
// in range are MedDevice.InRange, each with its stored Analyses; plain and synchronous.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Foundation;
using MedKit;
using ObjCRuntime;

namespace MedkitProxy {
	[Register ("_TtC11MedkitProxy8Analysis")]
	public class Analysis : NSObject {
		[Export ("id")]
		public string Id { get; set; }
		[Export ("timeUTC")]
		public long TimeUTC { get; set; }
		[Export ("timeLocalOffset")]
		public long TimeLocalOffset { get; set; }
		[Export ("type")]
		public AnalysisType Type { get; set; }

		[Export ("toJson")]
		public string ToJson () => JsonSerializer.Serialize (new { id = Id, timeUTC = TimeUTC, timeLocalOffset = TimeLocalOffset, type = Type });
	}

	[Register ("_TtC11MedkitProxy9MedDevice")]
	public class MedDevice : NSObject {
		public static List<MedDevice> InRange = new ();
		public List<Analysis> Analyses = new ();
		public bool Prepared;

		[Export ("name")]
		public string Name { get; set; }
		[Export ("model")]
		public string Model { get; set; }
		[Export ("address")]
		public string Address { get; set; }
		[Export ("advertismentData", ArgumentSemantic.Copy)]
		public NSDictionary<NSString, NSObject> AdvertismentData { get; set; }

		[Export ("toJson")]
		public NSDictionary<NSString, NSObject> ToJson () =>
			new (new NSString [] { new ("name"), new ("model"), new ("address") }, new [] { new NSString (Name), new NSString (Model), new NSString (Address) });
	}

	[Register ("_TtC11MedkitProxy11DeviceState")]
	public class DeviceState : NSObject {
		public DeviceState (string address, DeviceStatus status) => (Address, Status) = (address, status);

		[Export ("address")]
		public string Address { get; }
		[Export ("status")]
		public DeviceStatus Status { get; }
	}

	[Register ("_TtC11MedkitProxy26MedkitPluginImplementation")]
	public class MedkitPluginImplementation : NSObject {
		Block deviceFound, analyzesGot, onErrorGot, onStatusGot;

		static MedDevice Find (string name, string address) => MedDevice.InRange.Find (d => d.Name == name && d.Address == address);

		[Export ("initWithDeviceFound:analyzesGot:onErrorGot:onStatusGot:")]
		public NativeHandle Init (Block deviceFound, Block analyzesGot, Block onErrorGot, Block onStatusGot)
		{
			(this.deviceFound, this.analyzesGot, this.onErrorGot, this.onStatusGot) = (deviceFound, analyzesGot, onErrorGot, onStatusGot);
			// An Objective-C initializer returns the initialized object; this one only stores the
			// four blocks and returns an empty handle.
			return default;
		}

		[Export ("startScannerWithFilterModels:completion:")]
		public void StartScanner (string [] filterModels, Block completion)
		{
			foreach (var device in MedDevice.InRange.Where (d => filterModels == null || filterModels.Contains (d.Model)))
				deviceFound.Invoke (device);
			completion.Invoke (true, null);
		}

		[Export ("stopScannerWithCompletion:")]
		public void StopScanner (Block completion) => completion.Invoke ((NSError) null);

		[Export ("prepareDeviceWithName:address:completion:")]
		public void PrepareDevice (string name, string address, Block completion)
		{
			var device = Find (name, address);
			if (device != null)
				device.Prepared = true;
			completion.Invoke (device == null ? new NSError ($"Device {name} ({address}) is not in range") : null);
		}

		[Export ("isDevicePreparedWithName:address:completion:")]
		public void IsDevicePrepared (string name, string address, Block completion) =>
			completion.Invoke (Find (name, address)?.Prepared == true, null);

		[Export ("startCollectorWithDevicesAddresses:completion:")]
		public void StartCollector (string [] devicesAddresses, Block completion)
		{
			foreach (var address in devicesAddresses)
				onStatusGot.Invoke (new DeviceState (address, DeviceStatus.InQueue));
			foreach (var address in devicesAddresses) {
				var device = MedDevice.InRange.Find (d => d.Address == address && d.Prepared);
				if (device != null) {
					onStatusGot.Invoke (new DeviceState (address, DeviceStatus.Downloading));
					analyzesGot.Invoke (new NSArray (device.Analyses.ToArray ()));
				} else
					onErrorGot.Invoke (new NSString ($"Device {address} is not prepared"));
				onStatusGot.Invoke (new DeviceState (address, device != null ? DeviceStatus.RecentSuccess : DeviceStatus.RecentError));
			}
			completion.Invoke (true, null);
		}

		[Export ("stopCollectorWithCompletion:")]
		public void StopCollector (Block completion) => completion.Invoke ((NSError) null);
	}
}
