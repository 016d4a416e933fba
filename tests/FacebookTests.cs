using UnityEngine;
using Xunit;

public class FacebookTests : Game
{
	[Fact]
	public void TestButtonInitsLogsInAndPosts()
	{
		Run("load TestFaceBook");
		string log = Log("click Click");
		Assert.Contains("FacebookBinding.init(YOUR_FACEBOOK_APP_ID)\nFacebookBinding.login()\nFacebookBinding.postMessage(Hello facebook. Testing message posting from iphone add)", log);
	}

	[Fact]
	public void ShareWindowPostsTheScoreOrClosesToTheGameOverMenu()
	{
		MasterControlScript.Score = 1230;
		Run("load TestFaceBook");
		Assert.Contains("FacebookBinding.postMessage(I just scored 1230 on Jurassic Omelet)", Log("click Yes"));
		Assert.Null(Find("Facebook_Window"));
		Assert.Null(Find("GameOverMenu(Clone)"));
		foreach (string button in new[] { "No", "Log out" }) {
			Run("load TestFaceBook");
			// Only Log out logs a logout. Both buttons remove the window and both SN_ tagged
			// objects, and both open the game-over menu.
			Assert.Equal(button == "Log out", Log("click " + button).Contains("FacebookBinding.logout()"));
			Assert.Null(Find("Facebook_Window") ?? GameObject.FindWithTag("SN_EventManager") ?? GameObject.FindWithTag("SN_EventListener"));
			Assert.NotNull(Find("GameOverMenu(Clone)"));
		}
	}

	[Fact]
	public void ErrorWindowClosesAfterTwoSecondsToTheGameOverMenu()
	{
		Run("load TestFaceBook", "wait 1.9");
		Assert.NotNull(Find("Facebook_Error"));
		Run("wait 0.2");
		Assert.Null(Find("Facebook_Error"));
		Assert.NotNull(Find("GameOverMenu(Clone)"));
	}
}
