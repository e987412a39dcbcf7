using System;
using System.IO;
using System.Reflection;
using Prime31;
using UnityEngine;
using Xunit;
using static SocialNetworkingController;

// One class, so its tests run one at a time over the stand-ins' static state.
public class SocialNetworkingControllerTests : IDisposable
{
	GameObject first = new GameObject();
	SocialNetworkingController controller;
	StringWriter output = new StringWriter();
	/// <summary>
	/// Handlers from earlier test instances stay on the static events but bump their own instance's
	/// fields, so these count only this test's events.
	/// </summary>
	int logins, failures;

	public SocialNetworkingControllerTests()
	{
		Console.SetOut(output);
		controller = first.AddComponent<SocialNetworkingController>();
		OnSuccessedLogin += () => logins++;
		OnFailedLogin += () => failures++;
	}

	public void Dispose()
	{
		UnityEngine.Object.DestroyImmediate(first);
	}

	[Fact]
	public void OneControllerForwardsLoginOnceUntilDestroyed()
	{
		new GameObject().AddComponent<SocialNetworkingController>();
		Assert.Contains("More than 1 SocialNetworkingController?", output.ToString());
		Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(SocialNetworkingController)));
		Init("id");
		Login();
		Assert.Equal(1, logins);
		UnityEngine.Object.DestroyImmediate(first);
		Login();
		Assert.Equal(1, logins);
	}

	[Fact]
	public void LoginFailsBeforeInitAndIsLoggedInFollowsLoginAndLogout()
	{
		// Resets the stub's private flag, which an earlier test's Init may have left true, so
		// Login takes the failure path.
		typeof(FacebookAndroid).GetField("initialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		Login();
		Assert.Equal(1, failures);
		Assert.False(IsLoggedIn());
		Init("id");
		Login();
		Assert.True(IsLoggedIn());
		Logout();
		Assert.False(IsLoggedIn());
	}

	[Fact]
	public void onFacebookLogoutRaisesOnLogout()
	{
		bool raised = false;
		OnLogout += () => raised = true;
		controller.onFacebookLogout();
		Assert.True(raised);
	}

	[Fact]
	public void PermissionsAndFeedDialogReachThePlugin()
	{
		loginWithRequestedPermissions(new[] { "publish" });
		showPostMessageDialogWithOptions("L", "N", "P", "C");
		Assert.Contains("publish, audience EVERYONE", output.ToString());
		// Dictionary pairs print as [key, value], so this expects the controller to add the four
		// options in this order under the feed method.
		Assert.Contains("feed: [link, L], [name, N], [picture, P], [caption, C]", output.ToString());
	}
}
