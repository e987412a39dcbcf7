// Stand-in for the Prime31 Facebook plugin, with no Facebook behind it: it keeps the session
// itself and prints the requests that reach it.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class FacebookManager
	{
		public static event Action sessionOpenedEvent;
		public static event Action<string> loginFailedEvent;

		internal static void login(bool initialized)
		{
			if (!initialized && loginFailedEvent != null)
				loginFailedEvent("login called before init");
			if (initialized && sessionOpenedEvent != null)
				sessionOpenedEvent();
		}
	}

	public static class FacebookAndroid
	{
		static bool initialized, sessionOpen;

		public static void init()
		{
			initialized = true;
		}

		public static bool isSessionValid()
		{
			return sessionOpen;
		}

		public static void login()
		{
			sessionOpen = initialized;
			FacebookManager.login(initialized);
		}

		public static void reauthorizeWithPublishPermissions(string[] permissions, FacebookSessionDefaultAudience audience)
		{
			Console.WriteLine("publish permissions: " + string.Join(", ", permissions) + ", audience " + audience);
		}

		public static void logout()
		{
			sessionOpen = false;
		}

		public static void showDialog(string method, Dictionary<string, string> options)
		{
			Console.WriteLine("dialog " + method + ": " + string.Join(", ", options));
		}
	}
}
