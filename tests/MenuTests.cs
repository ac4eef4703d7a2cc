using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MainMenuInitialisesAdsAndPromptsOnceBackFromALevel()
	{
		Open(0);
		PlayerPrefs.SetInt("RateUs", 1);
		Do("frames 1");
		Assert.Equal(1, Printed("ads initialised"));
		Assert.Equal(1, Printed("AdMob interstitial"));
		Assert.Equal(1, Printed("rate us"));
		Assert.Equal(0, PlayerPrefs.GetInt("RateUs"));
	}

	[Fact]
	public void PlayOpensGunSelectionAndMoreShowsApps()
	{
		Open(0);
		Do("ButtonMore", "ButtonPlay");
		Assert.Equal(1, Printed("more apps"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Find<VehicleSelection>());
	}

	[Fact]
	public void ExitShowsTheDialogOnceNoGoesBackYesQuits()
	{
		Open(0);
		Do("frames 1", "ButtonExit", "ButtonExit");
		Assert.True(Obj("ExitDialog").activeSelf);
		Assert.False(Obj("ButtonPlay").activeSelf);
		Assert.Equal(1, Printed("AppLovin ad"));
		Do("ButtonNo");
		Assert.False(Obj("ExitDialog").activeSelf);
		Assert.True(Obj("ButtonPlay").activeSelf);
		Do("ButtonYes");
		Assert.True(Program.quit);
	}

	[Fact]
	public void EscapeCallsTheExitDialog()
	{
		Open(0);
		Do("frames", "frames x", "key Foo", "ButtonExit x", "key Escape");
		Assert.Equal(4, Printed("can't read"));
		Assert.Equal(1, Printed("exit dialog"));
	}

	[Fact]
	public void GunSelectionAlternatesAdsAndShowsGunOneAndTheCash()
	{
		Open(1);
		PlayerPrefs.SetInt("totalScore", 700);
		PlayerPrefs.SetInt("SelectedTruck", 2);
		Do("frames 1");
		Assert.Equal(1, Printed("AdMob interstitial"));
		Assert.Equal(0, Printed("Unity Ads"));
		Assert.True(Obj("Gun1").activeSelf);
		Assert.False(Obj("Gun2").activeSelf || Obj("Gun3").activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedTruck"));
		Assert.Equal("700", Text("Cash"));
		Do("BackButton");
		Assert.Equal(0, Application.loadedLevel);
		Do("ButtonPlay");
		Assert.Equal(1, Printed("Unity Ads"));
	}

	[Fact]
	public void StepsShowEachGunAndWrapAtBothEnds()
	{
		Open(1);
		Do("frames 1", "Show_Next");
		Assert.True(Obj("Gun2").activeSelf);
		Assert.False(Obj("Gun1").activeSelf);
		Assert.Equal("500", Text("Price"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedTruck"));
		Assert.Equal("Gun2Texture", Find<Renderer>().material.mainTexture.name);
		Assert.True(Obj("Locked").activeSelf);
		Do("key RightArrow", "key RightArrow", "frames 1");
		Assert.True(Obj("Gun1").activeSelf);
		Assert.Equal("Free", Text("Price"));
		Assert.Equal("Gun1Texture", Find<Renderer>().material.mainTexture.name);
		Assert.False(Obj("Locked").activeSelf);
		Do("key LeftArrow", "frames 1");
		Assert.True(Obj("Gun3").activeSelf);
		Assert.Equal("Best", Text("Handling"));
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedTruck"));
	}

	[Fact]
	public void UnlockSpendsTheCashOrShowsTheLockedDialogUntilOk()
	{
		Open(1);
		PlayerPrefs.SetInt("totalScore", 600);
		Do("frames 1", "Show_Next", "UnlockButton");
		Assert.Equal(100, PlayerPrefs.GetInt("totalScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("Vehicle2"));
		Assert.False(Obj("Locked").activeSelf);
		Assert.Equal("100", Text("Cash"));
		Do("Show_Next", "UnlockButton", "Show_Next");
		Assert.True(Obj("LockedDialog").activeSelf);
		Assert.True(Obj("Gun3").activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Vehicle3"));
		Do("ButtonOK", "Show_Next");
		Assert.True(Obj("Gun1").activeSelf);
	}

	[Fact]
	public void PlayNeedsAnUnlockedGun()
	{
		Open(1);
		Do("frames 1", "Show_Next", "Play");
		Assert.True(Obj("LockedDialog").activeSelf);
		Assert.Equal(1, Application.loadedLevel);
		Do("ButtonOK", "Show_Previous", "Play");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LevelButtonsOpenUpToUnlockedLevelsCappedAtTotalLevels()
	{
		Open(2);
		PlayerPrefs.SetInt("unlockedLevels", 1);
		Do("frames 1");
		Button[] buttons = Find<LevelSelection>().levelButton;
		Assert.True(buttons[1].interactable);
		Assert.Equal("Open", buttons[1].transform.GetChild(0).GetComponent<Image>().sprite.name);
		Assert.False(buttons[2].interactable);
		Assert.Null(buttons[2].transform.GetChild(0).GetComponent<Image>().sprite);
		Open(2);
		Find<LevelSelection>().totalLevels = 3;
		PlayerPrefs.SetInt("unlockedLevels", 9);
		Do("frames 1");
		buttons = Find<LevelSelection>().levelButton;
		Assert.True(buttons[3].interactable);
		Assert.False(buttons[4].interactable);
	}

	[Fact]
	public void OpenLevelShowsLoadingAndLoadsTheLevel()
	{
		Open(2);
		GameObject loading = Obj("Loading");
		Do("frames 1", "OpenLevel 3");
		Assert.True(loading.activeSelf);
		Assert.Equal(3, Application.loadedLevel);
		Assert.NotNull(Find<UIScript>());
	}

	[Fact]
	public void RewardedAdOpensOneMoreLevelOnlyWhenWatchedToTheEnd()
	{
		Open(2);
		Advertisement.result = ShowResult.Skipped;
		Do("frames 1", "ShowRewardedAd", "ShowRewardedAd");
		Assert.Equal(1, Printed("Unity Ads"));
		Assert.Equal(0, PlayerPrefs.GetInt("unlockedLevels"));
		Assert.False(Find<LevelSelection>().levelButton[1].interactable);
		Open(2);
		Do("frames 1", "ShowRewardedAd");
		Assert.Equal(1, PlayerPrefs.GetInt("unlockedLevels"));
		Assert.True(Find<LevelSelection>().levelButton[1].interactable);
	}
}
