/*
 * Declares a static holder for one shared AS_Environment reference, enums for ad networks, ad
 * placements, store markets and touch regions, and an internal struct pairing an index, a distance
 * and a name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Advertisements;

public static class AS_SniperKit 
{
	/// <summary>
	/// Static, so every caller reads the same value; it stays null until something assigns it.
	/// </summary>
	public static AS_Environment Environment;
}
public enum Ads
{
	UnityAds,
	AdColony,
	Chartboost
}

public enum AdsLocation
{
	MainMenu,
	Garage,
	Loading,
	Pause,
	MissionEnd,
	InGame
}

public enum Market
{
	GooglePlay,
	Amazon,
	AppStore
}

public enum TouchPosition 
{
	Top, Middle, Bottom, TopLeft, TopRight, MiddleLeft, MiddleRight, BottomLeft, BottomRight
}

internal struct casthit
{
	public int index;
	public float distance;
	public string name;
}
