/*
 * Wraps the Android Facebook plugin behind static calls and relays its login outcomes through
 * static events. One instance persists across scene loads: Awake subscribes its handlers to
 * FacebookManager events, and OnDestroy removes them. An opened session raises OnSuccessedLogin,
 * and a failed login raises OnFailedLogin, dropping the error text.
 */
using Prime31;
using UnityEngine;
using System.Collections.Generic;
using System;

public class SocialNetworkingController : MonoBehaviour
{
	public static event Action OnSuccessedLogin;
	public static event Action OnFailedLogin;
	public static event Action OnLogout;

	public void Awake()
	{
		// Extra instances destroy themselves before subscribing, so each login event is relayed
		// only once.
		if (FindObjectsOfType(typeof(SocialNetworkingController)).Length > 1)
		{
			Debug.LogWarning("More than 1 SocialNetworkingController?");
			DestroyImmediate (gameObject);
			return;
		}

		DontDestroyOnLoad (this);

		addListener ();
	}

	void OnDestroy ()
	{
		// This also runs for duplicates destroyed in Awake, where removing handlers that were
		// never added changes nothing.
		removeListener ();
	}

	public void addListener()
	{
		FacebookManager.sessionOpenedEvent += onFacebookLogin;
		FacebookManager.loginFailedEvent += onFacebookLoginFail;
	}

	public void removeListener()
	{
		FacebookManager.sessionOpenedEvent -= onFacebookLogin;
		FacebookManager.loginFailedEvent -= onFacebookLoginFail;
	}

	public void onFacebookLogin()
	{
		if (OnSuccessedLogin != null)
			OnSuccessedLogin();
	}

	public void onFacebookLoginFail(string error)
	{
		if (OnFailedLogin != null)
			OnFailedLogin();
	}

	public void onFacebookLogout()
	{
		if (OnLogout != null)
			OnLogout();
	}

	public static void Init(string facebookID) 
	{
		FacebookAndroid.init ();
	}

	public static bool IsLoggedIn()
	{
		return (FacebookAndroid.isSessionValid ());
	}

	public static void Login() 
	{
		FacebookAndroid.login();
	}

	public static void loginWithRequestedPermissions (string[] permissions)
	{
		Debug.Log("login with request permissions in social Network");
		// Asks the existing session for publish permissions, with the audience set to EVERYONE.
		FacebookAndroid.reauthorizeWithPublishPermissions(permissions, FacebookSessionDefaultAudience.EVERYONE);
		Debug.Log("finish login with request permissions in social Network");
	}

	public static void Logout() 
	{
		FacebookAndroid.logout();
	}

	public static void showPostMessageDialogWithOptions (string link, string linkName, string linkToImage, string caption)
	{
		// Fills the four fixed keys that the feed dialog reads.
		Dictionary<string, string> options = new Dictionary<string, string>();
		options.Add("link", link);
		options.Add("name", linkName);
		options.Add("picture", linkToImage);
		options.Add("caption", caption);
		FacebookAndroid.showDialog("feed", options);
	}
}
