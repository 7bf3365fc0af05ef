using UnityEngine;

/**
 * FaceBook Ads Manager
 * 
 * Mobile Game 에서 Facebook Ads 를 기록하여 
 * 개발자가 어플리케이션의 사용마을 확인할 수 있는 기능을 제공함.
 * 
 * 어드민상에서 어플리케이션 초기설정을 된 이후에 코드를 심어서 어플리케이션 실행여부를
 * 확인해볼 수 있다.
 * 
 * 전체적인 가이드 -
 * https://developers.facebook.com/docs/games/creative
 * https://github.com/facebook/facebook-android-ads
 * 
 * Android and iOS Realtime 
 * https://developers.facebook.com/docs/games/services/app-events/android
 * https://developers.facebook.com/docs/games/services/app-events/ios
 * 
 * Stander for custom events -
 * Android - https://developers.facebook.com/docs/reference/android/current/class/AppEventsConstants/#EVENT_NAME_ACHIEVED_LEVEL
 * IOS     - https://developers.facebook.com/docs/reference/ios/current/class/FBSDKAppEvents/
 * 
 */
public class FaceBookAdsManager {
	/// <summary>
	/// Created lazily. The first access to instance also runs InitSDK, so the SDK is set up before
	/// any event is sent.
	/// </summary>
	private static FaceBookAdsManager _instance;

	public static FaceBookAdsManager instance
	{
		get
		{
			if( _instance == null )
			{
				_instance = new FaceBookAdsManager();
				_instance.InitSDK();
			}

			return _instance;
		}
	}

	// 초기 sdk 셋팅.
	private void InitSDK()
	{
		// Every call in this class goes straight to FaceBookAdsAndroid. No argument is checked,
		// converted or defaulted here.
		FaceBookAdsAndroid.Init ();
	}

	public void LogAchievedLevel(int level)
	{
		FaceBookAdsAndroid.ProcessAchievedLevel (level);
	}
	
	public void LogActivatedApp()
	{
		FaceBookAdsAndroid.ProcessActivatedApp ();
	}

	/// <summary>
	/// isSuccess is forwarded unchanged.
	/// </summary>
	public void LogAddedPaymentInfo(bool isSuccess)
	{
		FaceBookAdsAndroid.ProcessAddedPaymentInfo (isSuccess);
	}

	public void LogAddedToCart
	(
		string itemType, 
		string itemid, 
		string currency, 
		float price
	){
		FaceBookAdsAndroid.ProcessAddedToCart (itemType, itemid, currency, price);
	}
	
	public void LogAddedToWishList
	(
		string itemType, 
		string itemid, 
		string currency, 
		float price
	){
		FaceBookAdsAndroid.ProcessAddedToWishList (itemType, itemid, currency, price);
	}
	public void LogCompletedRegistration(string registrationMethod)
	{
		FaceBookAdsAndroid.ProcessCompletedRegistration (registrationMethod);
	}
	
	/// <summary>
	/// Tutorial completion is passed as a string, not a bool, exactly as the bridge takes it.
	/// </summary>
	public void LogCompletedTutorial(string successed)
	{
		FaceBookAdsAndroid.ProcessCompletedTutorial (successed);
	}
	
	public void LogInitiatedCheckout
	(
		string itemType,
		string currency,
		string contentId,
		int numItems,
		bool paymentInfoAvailable
	){
		FaceBookAdsAndroid.ProcessInitiatedCheckout (itemType, currency, contentId, numItems, paymentInfoAvailable);
	}
	
	/// <summary>
	/// The name matches FaceBookAdsAndroid.ProcessPuchased, and callers use this spelling. Renaming
	/// it means changing every call site.
	/// </summary>
	public void LogPuchased
	(
		string itemType,
		string currency,
		string contentId,
		int numitems,
		float purchaseAmount
	)
	{
		FaceBookAdsAndroid.ProcessPuchased (itemType, currency, contentId, numitems, purchaseAmount);
	} 
	
	/// <summary>
	/// ratingValue is passed as given, with no check against maxRatingValue.
	/// </summary>
	public void LogRated
	(
		string itemType,
		string itemId,
		int maxRatingValue,
		int ratingValue
	){
		FaceBookAdsAndroid.ProcessRated (itemType, itemId, maxRatingValue, ratingValue);
	}
	
	public void LogSearched
	(
		string itemType,
		string query,
		bool success
	){
		FaceBookAdsAndroid.ProcessSearched (itemType, query, success);
	}
	
	public void LogSpentCredits
	(
		string itemType,
		string itemId,
		float purchaseAmount
	){
		FaceBookAdsAndroid.ProcessSpentCredits (itemType, itemId, purchaseAmount);
	}
	
	public void LogUnlockedAchievement(string achieveMentDesc)
	{
		FaceBookAdsAndroid.ProcessUnlockedAchievement (achieveMentDesc);
	}
	
	public void LogViewedContent
	(
		string itemType,
		string itemid,
		string Currency,
		float price
	){
		FaceBookAdsAndroid.ProcessViewedContent (itemType, itemid, Currency, price);
	}
	// Other names callers use for the events above.
	public static FaceBookAdsManager Instance { get { return instance; } }
	// The app came up (first logo).
	public void Initialize() { LogActivatedApp(); }
	public void SetPlayerLevel(int level) { LogAchievedLevel(level); }
	public void OnCompleteTutorial(string successed) { LogCompletedTutorial(successed); }
	// A league win streak is reported as an achievement.
	public void UploadCertificate(int winStreak) { LogUnlockedAchievement(winStreak.ToString()); }
}
