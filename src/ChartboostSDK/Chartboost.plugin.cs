/*
 * Declares Chartboost SDK enums for click-error causes, level-progress categories and status-bar
 * behavior.
 */
using AOT;
using UnityEngine;

namespace ChartboostSDK {
// CBClickError
public enum CBClickError {
	UriInvalid = 0,
	UriUnrecognized = 1,
	AgeGateFailure = 2,
	Internal = 3
}

// CBLevelType
public enum CBLevelType {
	/// <summary>
	/// Numbering starts at 1, so the rest run 2 to 5 and default(CBLevelType) matches no member.
	/// </summary>
	HIGHEST_LEVEL_REACHED = 1,
	CURRENT_AREA,
	CHARACTER_LEVEL,
	OTHER_SEQUENTIAL,
	OTHER_NONSEQUENTIAL
}

// CBStatusBarBehavior
public enum CBStatusBarBehavior {
	Ignore = 0,
	RespectButtons = 1,
	Respect = 2
}

}
