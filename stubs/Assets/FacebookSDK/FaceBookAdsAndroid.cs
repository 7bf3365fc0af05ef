// Stand-in of the Facebook app-events SDK's Android bridge: each event is written to the log as
// the SDK would send it (name and parameters); events sent before Init are dropped, as the SDK
// drops them before it is initialised.
using System.Globalization;
using UnityEngine;

public static class FaceBookAdsAndroid
{
	static bool initialized;

	public static void Init () {
		initialized = true;
	}

	static void LogEvent (string name, params object[] parameters) {
		if (!initialized) return;
		string[] p = new string[parameters.Length];
		for (int i = 0; i < p.Length; i++) p[i] = System.Convert.ToString (parameters[i], CultureInfo.InvariantCulture);
		Debug.Log ("app event " + name + "(" + string.Join (", ", p) + ")");
	}

	public static void ProcessAchievedLevel (int level) { LogEvent ("AchievedLevel", level); }
	public static void ProcessActivatedApp () { LogEvent ("ActivatedApp"); }
	public static void ProcessAddedPaymentInfo (bool isSuccess) { LogEvent ("AddedPaymentInfo", isSuccess); }
	public static void ProcessAddedToCart (string itemType, string itemid, string currency, float price) { LogEvent ("AddedToCart", itemType, itemid, currency, price); }
	public static void ProcessAddedToWishList (string itemType, string itemid, string currency, float price) { LogEvent ("AddedToWishList", itemType, itemid, currency, price); }
	public static void ProcessCompletedRegistration (string registrationMethod) { LogEvent ("CompletedRegistration", registrationMethod); }
	public static void ProcessCompletedTutorial (string successed) { LogEvent ("CompletedTutorial", successed); }
	public static void ProcessInitiatedCheckout (string itemType, string currency, string contentId, int numItems, bool paymentInfoAvailable) { LogEvent ("InitiatedCheckout", itemType, currency, contentId, numItems, paymentInfoAvailable); }
	public static void ProcessPuchased (string itemType, string currency, string contentId, int numitems, float purchaseAmount) { LogEvent ("Purchased", itemType, currency, contentId, numitems, purchaseAmount); }
	public static void ProcessRated (string itemType, string itemId, int maxRatingValue, int ratingValue) { LogEvent ("Rated", itemType, itemId, maxRatingValue, ratingValue); }
	public static void ProcessSearched (string itemType, string query, bool success) { LogEvent ("Searched", itemType, query, success); }
	public static void ProcessSpentCredits (string itemType, string itemId, float purchaseAmount) { LogEvent ("SpentCredits", itemType, itemId, purchaseAmount); }
	public static void ProcessUnlockedAchievement (string achieveMentDesc) { LogEvent ("UnlockedAchievement", achieveMentDesc); }
	public static void ProcessViewedContent (string itemType, string itemid, string currency, float price) { LogEvent ("ViewedContent", itemType, itemid, currency, price); }
}
