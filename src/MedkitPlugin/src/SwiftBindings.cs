/*
 * Declares the .NET binding for an Objective-C class exported from a Swift module, together with
 * two integer-backed enums. The native object is built with four callbacks, through which it
 * pushes discovered MedDevice instances, arrays of analyses, error text and DeviceState updates.
 * Scanning, collecting and device preparation are asynchronous: each method returns at once and
 * reports through a completion block carrying a nullable NSError, and the start and check methods
 * also pass a bool.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace MedKit
{
	// @interface MedkitPluginImplementation : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11MedkitProxy26MedkitPluginImplementation")]
	interface MedkitPluginImplementation
	{
		// -(instancetype _Nonnull)initWithDeviceFound:(void (^ _Nonnull)(MedDevice * _Nonnull))deviceFound analyzesGot:(void (^ _Nonnull)(NSArray * _Nonnull))analyzesGot onErrorGot:(void (^ _Nonnull)(NSString * _Nonnull))onErrorGot onStatusGot:(void (^ _Nonnull)(DeviceState * _Nonnull))onStatusGot __attribute__((objc_designated_initializer));
		[Export ("initWithDeviceFound:analyzesGot:onErrorGot:onStatusGot:")]
		[DesignatedInitializer]
		unsafe NativeHandle Constructor (Action<MedDevice> deviceFound, Action<NSArray> analyzesGot, Action<NSString> onErrorGot, Action<DeviceState> onStatusGot);

		// -(void)startScannerWithFilterModels:(NSArray * _Nullable)filterModels completion:(void (^ _Nonnull)(BOOL, NSError * _Nullable))completion;
		[Export ("startScannerWithFilterModels:completion:")]
		unsafe void StartScannerWithFilterModels ([NullAllowed] string[] filterModels, Action<bool, NSError?> completion);

		// -(void)startCollectorWithDevicesAddresses:(NSArray * _Nonnull)devicesAddresses completion:(void (^ _Nonnull)(BOOL, NSError * _Nullable))completion;
		[Export ("startCollectorWithDevicesAddresses:completion:")]
		unsafe void StartCollectorWithDevicesAddresses (string[] devicesAddresses, Action<bool, NSError?> completion);

		// -(void)stopCollectorWithCompletion:(void (^ _Nonnull)(NSError * _Nullable))completion;
		[Export ("stopCollectorWithCompletion:")]
		unsafe void StopCollectorWithCompletion (Action<NSError?> completion);

		// -(void)stopScannerWithCompletion:(void (^ _Nonnull)(NSError * _Nullable))completion;
		[Export ("stopScannerWithCompletion:")]
		unsafe void StopScannerWithCompletion (Action<NSError?> completion);

		// -(void)isDevicePreparedWithName:(NSString * _Nonnull)name address:(NSString * _Nonnull)address completion:(void (^ _Nonnull)(BOOL, NSError * _Nullable))completion;
		[Export ("isDevicePreparedWithName:address:completion:")]
		unsafe void IsDevicePreparedWithName (string name, string address, Action<bool, NSError?> completion);

		// -(void)prepareDeviceWithName:(NSString * _Nonnull)name address:(NSString * _Nonnull)address completion:(void (^ _Nonnull)(NSError * _Nullable))completion;
		[Export ("prepareDeviceWithName:address:completion:")]
		unsafe void PrepareDeviceWithName (string name, string address, Action<NSError?> completion);
	}
}
namespace MedKit
{
    /// <summary>
    /// Native maps this enum to an NSInteger-sized native value. Members take implicit values from
    /// zero in declaration order, so inserting or reordering members changes the numbers exchanged
    /// with native code.
    /// </summary>
    [global::ObjCRuntime.Native]
	public enum AnalysisType : long
	{
		/// <summary>
		/// With implicit numbering BloodAlcohol is 0 and UrineStrip, the last member, is 6.
		/// </summary>
		BloodAlcohol,
		BloodPressure,
		BodyWeight,
		Glucometry,
		Spo2,
		Temperature,
		UrineStrip
	}
}
namespace MedKit
{
    [global::ObjCRuntime.Native]
	public enum DeviceStatus : long
	{
		/// <summary>
		/// Available is 0 and RecentError is 4, and these numbers must match the native enum's raw
		/// values.
		/// </summary>
		Available,
		InQueue,
		Downloading,
		RecentSuccess,
		RecentError
	}
}
