// The start: does the engine's part, then calls the controller as a game's scripts do.
using System;
using UnityEngine;
using static SocialNetworkingController;

static class Program
{
	static void Main()
	{
		// Handlers go on before any controller exists, so every event the calls below raise gets
		// printed.
		OnSuccessedLogin += () => Console.WriteLine("OnSuccessedLogin");
		OnFailedLogin += () => Console.WriteLine("OnFailedLogin");
		OnLogout += () => Console.WriteLine("OnLogout");
		SocialNetworkingController controller = new GameObject().AddComponent<SocialNetworkingController>();
		// A second controller, which the tests expect to print a warning and not remain.
		new GameObject().AddComponent<SocialNetworkingController>();

		Login();
		Init("app-id");
		Login();
		Console.WriteLine("IsLoggedIn: " + IsLoggedIn());
		loginWithRequestedPermissions(new[] { "publish_actions" });
		showPostMessageDialogWithOptions("https://example.com", "Example", "https://example.com/a.png", "Play");
		Logout();
		// The stub's logout only clears the session and raises nothing, so the handler is called
		// directly; the tests expect it to raise OnLogout.
		controller.onFacebookLogout();
		Console.WriteLine("IsLoggedIn: " + IsLoggedIn());
	}
}
