/*
 * Bridges Unity to an Android Java plugin for Google Play services: sign-in state, connect and
 * disconnect, score and achievement submission, and showing boards. A singleton component is
 * created lazily on its own GameObject. Each method finds the Java class by name, fetches the
 * plugin's static instance, makes one call and releases the Java references when its using blocks
 * end. Apart from the singleton, nothing is cached on the C# side, so every status read asks the
 * plugin again.
 */
using UnityEngine;

public class GooglePlayManager : MonoBehaviour {
	
	static string strClassName = "com.ralratia.castlefantasia2.android.google.global.normal.GooglePlayServicePlugin";
	
	/// <summary>
	/// Values for the nType argument of setGooglePlayServiceSubmit and showGooglePlayServiceBoard.
	/// </summary>
	public static readonly int BOARD_TYPE_LEADERBOARD = 1;
	public static readonly int BOARD_TYPE_ACHIEVEMENT = 2;
	
	
	public static readonly string ACHIEVEMENT_1_ID = "ACHIEVEMENT_1_ID_PLACEHOLDER";
	public static readonly string ACHIEVEMENT_2_ID = "ACHIEVEMENT_2_ID_PLACEHOLDER";
	public static readonly string ACHIEVEMENT_3_ID = "ACHIEVEMENT_3_ID_PLACEHOLDER";
	public static readonly string ACHIEVEMENT_4_ID = "ACHIEVEMENT_4_ID_PLACEHOLDER";
	public static readonly string ACHIEVEMENT_5_ID = "ACHIEVEMENT_5_ID_PLACEHOLDER";
	
	
	public static readonly string LEADERBOARD_ID = "LEADERBOARD_ID_PLACEHOLDER";

	
	private static GooglePlayManager instance;
	
	private static GameObject container;

	/// <summary>
	/// Unity's overloaded bool check makes !instance true both before the first call and after the
	/// component or its container is destroyed, so a fresh container is built in either case.
	/// Nothing here marks the container to survive scene loads.
	/// </summary>
	public static GooglePlayManager getInstance()
	{
		if(!instance)
		{
			container = new GameObject();
			container.name = "GooglePlayManagerContainer";
			instance = (GooglePlayManager)container.AddComponent(typeof(GooglePlayManager));
			
		}
		return instance;
	}
	
	public bool getGooglePlayServiceSigned() 
	{
		bool result = false;
		// The result stays false unless the plugin call returns a value.
		using (var pluginClass = new AndroidJavaClass(strClassName)) {
			using (var plugin = pluginClass.CallStatic<AndroidJavaObject>("getInstance")) {
				result = plugin.Call<bool>("getGooglePlayServiceSigned");
			}
		}
		
		return result;
	}

	public void InitGooglePlayServiceActivity() 
	{
		using (var pluginClass = new AndroidJavaClass(strClassName)) {
			using (var plugin = pluginClass.CallStatic<AndroidJavaObject>("getInstance")) {

				// UnityPlayer.currentActivity hands the running Android activity to the plugin.
				using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
					using (AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity")) {
						plugin.Call("InitGooglePlayServiceActivity", activity, null);
					}
				}
			}
		}
	}
	 
	public void setGooglePlayServiceConnect() 
	{
		using (var pluginClass = new AndroidJavaClass(strClassName)) {
			using (var plugin = pluginClass.CallStatic<AndroidJavaObject>("getInstance")) {
				plugin.Call("setGooglePlayServiceConnect");
			}
		}
	}

	public void setGooglePlayServiceDisconnect() 
	{
		using (var pluginClass = new AndroidJavaClass(strClassName)) {
			using (var plugin = pluginClass.CallStatic<AndroidJavaObject>("getInstance")) {
				plugin.Call("setGooglePlayServiceDisconnect");
			}
		}
	}

	public void setGooglePlayServiceSignOut() 
	{
		using (var pluginClass = new AndroidJavaClass(strClassName)) {
			using (var plugin = pluginClass.CallStatic<AndroidJavaObject>("getInstance")) {
				plugin.Call("setGooglePlayServiceSignOut");
			}
		}
	}

	public void setGooglePlayServiceSubmit(int nType , string strID , long value) 
	{
		using (var pluginClass = new AndroidJavaClass(strClassName)) {
			using (var plugin = pluginClass.CallStatic<AndroidJavaObject>("getInstance")) {
				// AndroidJavaObject builds the Java signature from argument types, so value goes
				// over as a Java long and the Java method must accept (int, String, long).
				plugin.Call("setGooglePlayServiceSubmit" , nType, strID, value);
			}
		}
	}

	public void showGooglePlayServiceBoard(int nType , string strID) 
	{
		using (var pluginClass = new AndroidJavaClass(strClassName)) {
			using (var plugin = pluginClass.CallStatic<AndroidJavaObject>("getInstance")) {
				plugin.Call("showGooglePlayServiceBoard", nType, strID);
			}
		}
	}

	/// <summary>
	/// Returns the plugin's int code unchanged; its meanings are set on the Java side.
	/// </summary>
	public int getGooglePlayServiceShowStatus() 
	{
		int result = 0;
		using (var pluginClass = new AndroidJavaClass(strClassName)) {
			using (var plugin = pluginClass.CallStatic<AndroidJavaObject>("getInstance")) {
				result = plugin.Call<int>("getGooglePlayServiceShowStatus");
			}
		}
		return result;
	}

	public int getGooglePlayServiceStatus() 
	{
		int result = 0;
		using (var pluginClass = new AndroidJavaClass(strClassName)) {
			using (var plugin = pluginClass.CallStatic<AndroidJavaObject>("getInstance")) {
				result = plugin.Call<int>("getGooglePlayServiceStatus");
			}
		}
		return result;
	}
}
