// Stand-in of the platform SDK C2SModule (sign-in, in-app purchase, push, promotion, social). Calls
// are answered on the next frame through the common result delegate (and the call's own completion
// handler). Sign-in answers the guest account named by the setting C2S_GUEST_VID (environment,
// default "guest"). A purchase answers unpaid (error -4); only a test may make the next purchase
// paid, with Inapp.SetNextPurchasePaidForTest.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class C2SModule
{
	public class Parameter : Dictionary<string, object>
	{
	}

	public class Error
	{
		public int code;
		public string message;

		public Error (int code, string message) { this.code = code; this.message = message; }
	}

	public enum Api
	{
		Social_Init, Sns_Login, Sns_Logout, Sns_Show, Sns_Friends, Sns_Post, Sns_Message, Sns_LoadData,
		Inapp_Description, Inapp_Restore, Inapp_Purchase, Inapp_Finish, Promotion_Show,
		Push_Register, Push_Unregister, Push_Description, Social_Show,
		C2S_Sns_Select, C2S_Sns_Login, C2S_Sns_Logout, C2S_IAP_Finish, C2S_IAP_Restore, C2S_IAP_Purchase,
	}

	public delegate void CompletionHandler (Parameter arg, Error error);
	public delegate void CommonResultDelegate (Api api, Parameter arg, Error error);

	static CommonResultDelegate commonResult;
	static readonly Queue<Action> answers = new Queue<Action> ();
	static Dispatcher dispatcher;

	/** Delivers the queued answers once a frame */
	class Dispatcher : MonoBehaviour
	{
		void Update () {
			int n = answers.Count;
			while (n-- > 0) answers.Dequeue () ();
		}
	}

	static bool Answer (Api api, Parameter arg, Error error, CompletionHandler handler) {
		if (dispatcher == null) {
			dispatcher = new GameObject ("C2SModule").AddComponent<Dispatcher> ();
			UnityEngine.Object.DontDestroyOnLoad (dispatcher.gameObject);
		}
		answers.Enqueue (() => {
			if (commonResult != null) commonResult (api, arg, error);
			if (handler != null) handler (arg, error);
		});
		return true;
	}

	static string GuestVid {
		get {
			string vid = Environment.GetEnvironmentVariable ("C2S_GUEST_VID");
			return string.IsNullOrEmpty (vid) ? "guest" : vid;
		}
	}

	static Parameter GuestAccount () {
		Parameter p = new Parameter ();
		p["type"] = "guest";
		p["vid"] = GuestVid;
		return p;
	}

	/** A signed account instead of the guest when C2S_SIGNED_VID names one (its friends on the platform: C2S_FRIENDS, account ids separated by commas) */
	static string SignedVid {
		get { return Environment.GetEnvironmentVariable ("C2S_SIGNED_VID"); }
	}

	static Parameter Account () {
		if (string.IsNullOrEmpty (SignedVid)) return GuestAccount ();
		Parameter p = new Parameter ();
		p["vid"] = SignedVid;
		return p;
	}

	public static class Social
	{
		public static void SetCommonResultDelegate (CommonResultDelegate d) {
			commonResult = d;
		}

		/** Answers Social_Init: not authorized, auto login as guest (as the signed account when C2S_SIGNED_VID names one) */
		public static bool Initialize (Parameter param, out Error error) {
			error = null;
			Parameter arg = new Parameter ();
			arg["isAuthorized"] = false;
			arg["platform"] = Application.platform.ToString ();
			arg["device"] = SystemInfo.deviceModel;
			arg["did"] = SystemInfo.deviceUniqueIdentifier;
			arg["autoLoginType"] = string.IsNullOrEmpty (SignedVid) ? "guest" : "platform";
			return Answer (Api.Social_Init, arg, null, null);
		}

		/** The social screen: nothing to show here */
		public static bool Show (Parameter param, out Error error) {
			error = null;
			return Answer (Api.Social_Show, new Parameter (), null, null);
		}
	}

	public static class Sns
	{
		/** Every sign-in answers the guest account (or the signed one) */
		public static bool Login (Parameter param, out Error error) {
			error = null;
			return Answer (Api.Sns_Login, Account (), null, null);
		}

		public static bool Logout (Parameter param, ref Error error, CompletionHandler handler) {
			return Answer (Api.Sns_Logout, new Parameter (), null, handler);
		}

		public static string GetLoginType () {
			return "guest";
		}

		public static bool Show (Parameter param, out Error error) {
			error = null;
			return Answer (Api.Sns_Show, new Parameter (), null, null);
		}

		/** The friends of the kind asked (param "type"): the signed account's C2S_FRIENDS; the guest has none */
		public static bool Friends (Parameter param, out Error error, CompletionHandler handler) {
			error = null;
			Parameter arg = new Parameter ();
			List<object> friends = new List<object> ();
			string ids = string.IsNullOrEmpty (SignedVid) ? null : Environment.GetEnvironmentVariable ("C2S_FRIENDS");
			if (!string.IsNullOrEmpty (ids))
				foreach (string id in ids.Split (','))
					friends.Add (new Dictionary<string, object> { { "vid", id }, { "nickName", id } });
			arg[param != null && param.ContainsKey ("type") ? param["type"] as string : "list"] = friends;
			return Answer (Api.Sns_Friends, arg, null, handler);
		}

		public static bool Post (Parameter param, out Error error) {
			error = null;
			return Answer (Api.Sns_Post, new Parameter (), null, null);
		}

		public static bool Message (Parameter param, ref Error error, CompletionHandler handler) {
			return Answer (Api.Sns_Message, new Parameter (), null, handler);
		}

		/** The guest has no data saved on the platform */
		public static bool LoadData (Parameter param, ref Error error, CompletionHandler handler) {
			return Answer (Api.Sns_LoadData, new Parameter (), null, handler);
		}
	}

	public static class Inapp
	{
		static Parameter nextPaid;

		/** Test only: the next purchase answers paid with this pid and receipt */
		public static void SetNextPurchasePaidForTest (string pid, object receipt) {
			nextPaid = new Parameter ();
			nextPaid["pid"] = pid;
			nextPaid["receipt"] = receipt;
		}

		/** Answers unpaid (-4), unless a test has made this purchase paid */
		public static bool Purchase (Parameter param, ref Error error) {
			Parameter paid = nextPaid;
			nextPaid = null;
			if (paid != null) return Answer (Api.Inapp_Purchase, paid, null, null);
			return Answer (Api.Inapp_Purchase, new Parameter (), new Error (-4, "not paid"), null);
		}

		/** Nothing was bought, so nothing is restored */
		public static bool Restore (Parameter param, out Error error) {
			error = null;
			return Answer (Api.Inapp_Restore, new Parameter (), null, null);
		}

		public static bool Finish (Parameter param, ref Error error) {
			return Answer (Api.Inapp_Finish, new Parameter (), null, null);
		}
	}

	public static class Promotion
	{
		public static bool Show (Parameter param, out Error error) {
			error = null;
			return Answer (Api.Promotion_Show, new Parameter (), null, null);
		}
	}

	public static class Push
	{
		public static bool Register (Parameter param, out Error error) {
			error = null;
			return Answer (Api.Push_Register, new Parameter (), null, null);
		}

		public static bool Unregister (Parameter param, out Error error) {
			error = null;
			return Answer (Api.Push_Unregister, new Parameter (), null, null);
		}

		public static bool Description (Parameter param, out Error error) {
			error = null;
			return Answer (Api.Push_Description, new Parameter (), null, null);
		}
	}
}
