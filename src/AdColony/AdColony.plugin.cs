/*
 * Declares the enums of the AdColony namespace: ad metadata categories for education, gender and
 * marital status, ad orientation, IAP engagement kind, publisher-service notification, push and
 * status values, and zone types. The two notification enums are flag sets whose members combine by
 * bitwise OR.
 */
using System;
using AOT;
using UnityEngine;
using ChartboostSDK;

namespace AdColony {
// AdMetadataEducationLevelType
public enum AdMetadataEducationLevelType {
	/// <summary>
	/// Unknown is 0, so default(AdMetadataEducationLevelType) yields Unknown.
	/// </summary>
	Unknown = 0,
	GradeSchool = 1,
	SomeHighSchool = 2,
	HighSchool = 3,
	SomeCollege = 4,
	AssociateDegree = 5,
	BachelorDegree = 6,
	GraduateDegree = 7
}

// AdMetadataGenderType
public enum AdMetadataGenderType {
	Unknown = 0,
	Male = 1,
	Female = 2
}

// AdMetadataMaritalStatusType
public enum AdMetadataMaritalStatusType {
	Unknown = 0,
	Single = 1,
	Married = 2
}

// AdOrientationType
public enum AdOrientationType {
	AdColonyOrientationPortrait = 0,
	AdColonyOrientationLandscape = 1,
	AdColonyOrientationAll = 2
}

// AdsIAPEngagementType
public enum AdsIAPEngagementType {
	AdColonyIAPEngagementEndCard = 0,
	AdColonyIAPEngagementOverlay = 1
}

// PubServicesNotificationType
[System.FlagsAttribute]
public enum PubServicesNotificationType {
	/// <summary>
	/// Flag set: Toast | Modal gives 3, and None (0) means neither bit is set.
	/// </summary>
	None = 0,
	Toast = 1,
	Modal = 2
}

// PubServicesPushNotificationType
[System.FlagsAttribute]
public enum PubServicesPushNotificationType {
	/// <summary>
	/// Each member is a distinct bit, so Badge | Sound | Alert is 7.
	/// </summary>
	None = 0,
	Badge = 1,
	Sound = 2,
	Alert = 4
}

// PubServicesStatusType
public enum PubServicesStatusType {
	Unknown = 0,
	Unavailable = 1,
	Connecting = 2,
	Available = 3,
	Invisible = 4,
	Maintenance = 5,
	Disabled = 6,
	Banned = 7
}

// AdZoneType
public enum AdZoneType {
	AdColonyZoneTypeInterstitial = 0,
	AdColonyZoneTypeBanner = 1,
	AdColonyZoneTypeNative = 2
}

}
