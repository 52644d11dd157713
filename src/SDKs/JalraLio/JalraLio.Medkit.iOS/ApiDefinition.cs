/*
 * Declares Xamarin.iOS binding interfaces that map C# members onto Objective-C classes, where each
 * BaseType Name gives the native runtime class the generated proxy wraps. Analysis and DeviceState
 * expose only getters, and Analysis cannot be created with a default constructor. MedDevice also
 * binds a settable, copied advertisement dictionary.
 */
using System;

using ObjCRuntime;
using Foundation;
using UIKit;
using CoreGraphics;

namespace MedKit {
	// @interface Analysis : NSObject
	[BaseType (typeof (NSObject), Name = "_TtC11MedkitProxy8Analysis")]
	[DisableDefaultCtor]
	interface Analysis {
		/// <summary>
		/// With only a getter bound, this property is read-only from C#.
		/// </summary>
		[Export ("id")]
		string Id { get; }

		[Export ("timeUTC")]
		long TimeUTC { get; }

		[Export ("timeLocalOffset")]
		long TimeLocalOffset { get; }

		[Export ("type")]
		AnalysisType Type { get; }

		// - (NSString * _Nonnull)toJson;
		[Export ("toJson")]
		string ToJson ();
	}

	// @interface MedDevice : NSObject
	[BaseType (typeof (NSObject), Name = "_TtC11MedkitProxy9MedDevice")]
	interface MedDevice {
		[Export ("name")]
		string Name { get; }

		[Export ("model")]
		string Model { get; }

		/// <summary>
		/// DeviceState exposes the same address property, so the two types share this string field.
		/// </summary>
		[Export ("address")]
		string Address { get; }

		// @property (copy, nonatomic) NSDictionary<NSString *,NSObject *> * _Null_unspecified advertismentData;
		[Export ("advertismentData", ArgumentSemantic.Copy)]
		NSDictionary<NSString, NSObject> AdvertismentData { get; set; }

		// - (NSDictionary<NSString *,NSObject *> * _Nonnull)toJson;
		[Export ("toJson")]
		NSDictionary<NSString, NSObject> ToJson ();
	}

	// @interface DeviceState : NSObject
	[BaseType (typeof (NSObject), Name = "_TtC11MedkitProxy11DeviceState")]
	interface DeviceState {
		[Export ("address")]
		string Address { get; }

		[Export ("status")]
		DeviceStatus Status { get; }
	}
}
