using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void LevelWaitsForOkThenCountsDown()
	{
		Open(3);
		Do("frames 10");
		Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Obj("Objective").activeSelf);
		Assert.Equal(30, Obj("Enemy1").transform.position.z);
		Do("BtnOk", "frames 30");
		Assert.False(Obj("Objective").activeSelf);
		Assert.True(Obj("PauseButton").activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.InRange(int.Parse(Text("Time")), 16, 17);
		Assert.Equal(Text("Time"), Text("MainTime"));
		Assert.Equal(Text("Time"), Text("Time2"));
	}

	[Fact]
	public void TimeRunningOutFails()
	{
		Open(3);
		Find<UIScript>().gametime = 1;
		Do("frames 1", "BtnOk", "frames 9");
		Assert.False(Obj("FailedDialog").activeSelf);
		Do("frames 3");
		Assert.True(Obj("FailedDialog").activeSelf);
	}

	[Fact]
	public void HealthBelowOneFailsAndStopsThePlayer()
	{
		Open(3);
		Do("frames 1", "BtnOk", "frames 1");
		Find<GunHanddle>().Zoom(true);
		Assert.Equal(95, Find<Slider>().value);
		Find<PlayerHeathScript>().health = 5;
		Do("frames 10");
		Assert.True(Obj("FailedDialog").activeSelf);
		Ended();
	}

	// an interstitial, time stopped, the controls hidden and switched off, the gun zoomed out, the slider hidden
	void Ended()
	{
		Assert.Equal(1, Printed("AdMob interstitial"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(Obj("PauseButton").activeSelf);
		Assert.False(Find<FPSInputController>().enabled);
		Assert.False(Find<CharacterMotor>().enabled);
		Assert.Equal(60, Find<GunHanddle>().fieldOfView);
		Assert.False(Obj("HealthSlider").activeSelf);
	}

	void Win()
	{
		Do("frames 1", "BtnOk", "ScoreShow 50", "destroy Enemy", "destroy Enemy");
		Find<GunHanddle>().Zoom(true);
		Assert.False(Obj("SuccessDialog").activeSelf);
		Do("frames 11");
	}

	[Fact]
	public void NoEnemyLeftFreesTheHostageThenSucceeds()
	{
		Open(4);
		PlayerPrefs.SetInt("totalScore", 20);
		Win();
		GameObject hostage = Obj("Hostage");
		Assert.True(hostage.transform.position.z > 0);
		Assert.True(hostage.GetComponent<Animation>().IsPlaying("run"));
		Assert.True(Obj("SuccessDialog").activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("unlockedLevels"));
		Assert.Equal(70, PlayerPrefs.GetInt("totalScore"));
		Ended();
	}

	[Fact]
	public void SuccessNeverLowersUnlockedLevels()
	{
		Open(3);
		PlayerPrefs.SetInt("unlockedLevels", 4);
		Win();
		Assert.True(Obj("SuccessDialog").activeSelf);
		Assert.Equal(4, PlayerPrefs.GetInt("unlockedLevels"));
	}

	[Fact]
	public void PauseOnlyWhilePlayingAndResume()
	{
		Open(3);
		Do("frames 1", "Btn_Paused");
		Assert.False(Obj("PauseDialog").activeSelf);
		Assert.Equal(1, Printed("Chartboost interstitial"));
		Do("BtnOk");
		Find<GunHanddle>().Zoom(true);
		Do("Btn_Paused");
		Assert.True(Obj("PauseDialog").activeSelf);
		Assert.Equal(1, Printed("Leadbolt interstitial"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(Obj("PauseButton").activeSelf);
		Assert.False(Find<FPSInputController>().enabled);
		Assert.Equal(60, Find<GunHanddle>().fieldOfView);
		Do("Btn_Resume");
		Assert.False(Obj("PauseDialog").activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Obj("PauseButton").activeSelf);
		Assert.True(Find<FPSInputController>().enabled);
	}

	[Fact]
	public void DialogButtonsShowLoadingAndLoadTheirScenes()
	{
		Open(3);
		GameObject loading = Obj("Loading");
		Do("frames 1", "Btn_Next");
		Assert.True(loading.activeSelf);
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(0, Printed("Leadbolt interstitial"));
		Do("Btn_Next");
		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal(1, Printed("Leadbolt interstitial"));
		Do("Btn_Restart");
		Assert.Equal(5, Application.loadedLevel);
		Do("Btn_MainMenu");
		Assert.Equal(1, Application.loadedLevel);
		Open(3);
		Do("frames 1", "BtnLevels");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void ScoreAndDistanceAreShown()
	{
		Open(3);
		Do("ScoreShow 40", "DistanceShow 12");
		Assert.Equal("Score: 40", Text("Score"));
		Assert.Equal("40", Text("ScoreText"));
		Assert.Equal("Distance: 12", Text("Distance"));
	}

	// one enemy left, the guns silenced, the game started and run until it has come in range
	void Duel(string other)
	{
		Open(3);
		Object.Destroy(Obj(other));
		Do("frames 1", "TankBlast", "TankBlast1", "BtnOk", "frames 45");
	}

	[Fact]
	public void FollowPlayerChasesThenFires()
	{
		Duel("Enemy2");
		GameObject enemy = Obj("Enemy1");
		Assert.False(enemy.GetComponent<AIChecking>().enabled);
		Assert.False(enemy.GetComponent<SphereCollider>().enabled);
		Assert.InRange(enemy.transform.position.z, 9, 10);
		Assert.Equal(-1, enemy.transform.forward.z);
		Assert.True(enemy.GetComponent<Animator>().GetBool("fire"));
		Assert.True(Printed("Enemy1 plays gun shot") > 0);
		Assert.Equal(1, Printed("health - 93"));
		Assert.Equal(14, enemy.GetComponent<FollowPlayer>().maxRange);
		Obj("Player").transform.position = new Vector3(0, 0, -20);
		Do("frames 1");
		Assert.False(enemy.GetComponent<Animator>().GetBool("fire"));
	}

	[Fact]
	public void FollowPlayer1FiresHarderAndGivesAICheckingBack()
	{
		Duel("Enemy1");
		GameObject enemy = Obj("Enemy2");
		Assert.False(enemy.GetComponent<AIChecking>().enabled);
		Assert.InRange(enemy.transform.position.x, 9, 10);
		Assert.True(enemy.GetComponent<Animator>().GetBool("fire"));
		Assert.True(Printed("Enemy2 plays gun shot") > 0);
		Assert.Equal(1, Printed("health - 85"));
		Obj("Player").transform.position = new Vector3(-50, 0, 0);
		Do("frames 1");
		Assert.True(enemy.GetComponent<AIChecking>().enabled);
		Assert.False(enemy.GetComponent<Animator>().GetBool("fire"));
	}

	[Fact]
	public void DamageAtMostOnceASecondOfGameTimeThenGameOver()
	{
		Open(3);
		Do("frames 1");
		PlayerHeathScript player = Find<PlayerHeathScript>();
		player.PlayerHealth(30);
		player.PlayerHealth(30);
		Do("frames 20");
		player.PlayerHealth(30);
		Assert.Equal(70, player.health);
		Do("TankBlast", "TankBlast1", "BtnOk", "frames 10");
		player.PlayerHealth(70);
		Assert.Equal(0, player.health);
		Assert.Equal(1, Printed("health - 70"));
		Do("frames 1");
		Assert.True(Printed("GameOver") > 0);
	}

	[Fact]
	public void HeliFireHurtsOnlyWhileTheLevelRuns()
	{
		Open(3);
		Do("frames 5");
		Assert.Equal(100, Find<PlayerHeathScript>().health);
		Do("BtnOk");
		Assert.Equal(95, Find<PlayerHeathScript>().health);
	}

	[Fact]
	public void TankBlastSilencesItsGun()
	{
		Open(3);
		Do("frames 1", "TankBlast");
		Assert.True(Obj("TankFire").activeSelf);
		Assert.False(Obj("HeliGun").GetComponent<HeliFire>().enabled);
		Assert.True(Obj("HeliGun1").GetComponent<HeliFire>().enabled);
		Assert.Equal(-3000, Obj("Tank").GetComponent<Rigidbody>().force.y);
		Assert.Equal(1, Printed("Tank plays blast sound"));
		Do("TankBlast1");
		Assert.False(Obj("HeliGun1").GetComponent<HeliFire>().enabled);
	}

	[Fact]
	public void TargetMovesEvery300Frames()
	{
		Open(3);
		Do("frames 300");
		Assert.Equal(0, Obj("Target").transform.position.x);
		Do("frames 1");
		Assert.Equal(24, Obj("Target").transform.position.x);
		Assert.Equal(10, Obj("Target").transform.position.z);
		Do("frames 301");
		Assert.Equal(48, Obj("Target").transform.position.x);
	}

	[Fact]
	public void ReturnSavesNumberedScreenshots()
	{
		Open(3);
		Do("key Return", "key Return");
		Assert.True(File.Exists("transport0.png"));
		Assert.True(File.Exists("transport1.png"));
		Assert.Equal(2, PlayerPrefs.GetInt("Screen"));
		File.Delete("transport0.png");
		File.Delete("transport1.png");
	}
}
