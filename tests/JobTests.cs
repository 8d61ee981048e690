/*
 * Plays the game's main jobs end to end. Each test begins with Game.Start or Game.StartRace, which
 * clear saved preferences and reset time scale and frame rate before loading the first scene. It
 * then feeds typed commands through Game.Play and checks printed lines, saved preferences,
 * component values and which named objects can be found. GameObject.Find passes over inactive
 * objects, so a null result means the object is hidden or gone. The tests share the engine's
 * static state, which is why the reset comes first and why tests/Game.cs turns off parallel runs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of the game, played through the scenes as example/ builds them.</summary>
public class JobTests
{
	[Fact]
	public void StartLoadsTheRaceSceneAndGivesTheFirstCoins()
	{
		Game.Start();
		// The two waits bracket the scene switch: BikeRacing is not loaded by 0.45 seconds but is
		// loaded by 0.55.
		Assert.DoesNotContain("scene BikeRacing", Game.Play("wait 0.45"));
		string output = Game.Play("wait 0.1");
		Assert.Contains("scene BikeRacing", output);
		Assert.Contains("ConsoliAds ShowAd 0", output);
		Assert.Contains("ConsoliAds showAdmobBanner", output);
		// A first run saves 1000 coins and sets FirstTime, RateAppDialog and RestartCount to 1.
		Assert.Equal(new[] { 1000, 1, 1, 1 }, new[] { "Coins", "FirstTime", "RateAppDialog", "RestartCount" }.Select(PlayerPrefs.GetInt));
		Assert.Null(GameObject.Find("home"));
		Assert.Null(GameObject.Find("otherui"));
		Assert.NotNull(GameObject.Find("MainMenuPanel"));
	}

	[Fact]
	public void CountdownShowsOneTwoThreeGoThenTheRaceRuns()
	{
		Game.Start();
		Game.Play("wait 1");
		string output = Game.Play("send ClickManager CallStartingCountDownWindow", "wait 0.5");
		string[] labels = { "One", "Two", "Three", "Go" };
		foreach (string label in labels)
		{
			// Single throws unless exactly one of the four labels is active, so each second must
			// show the expected label and hide the other three.
			Assert.Equal(label, labels.Single(l => GameObject.Find(l) != null));
			output += Game.Play("wait 1");
		}
		// The trailing newline stops a name from matching a longer one. A sound that never printed
		// gives -1, which sorts before sounds[0], so an order such as 12, -1, 40, 55 fails the
		// check.
		int[] sounds = new[] { "start3", "start2", "start1", "go" }.Select(s => output.IndexOf("sound " + s + "\n")).ToArray();
		Assert.True(sounds[0] >= 0 && sounds.SequenceEqual(sounds.OrderBy(i => i)), output);
		Assert.Contains("ConsoliAds hideAdmobBanner", output);
		Assert.Equal(GameState.Running, Game.Get<MainScript>("GameManager").gamestate);
		Assert.True(CountDownScript.FiringStart);
		Assert.NotNull(GameObject.Find("PauseButton"));
		Assert.NotNull(GameObject.Find("GamePlay"));
		Assert.Null(GameObject.Find("CountDownWindow"));
	}

	/// <summary>
	/// The three cases pause through the ClickManager button, the Escape key and the pause command,
	/// and all three must give the same result.
	/// </summary>
	[Theory]
	[InlineData("send ClickManager OnPauseButtonClickInPlay")]
	[InlineData("key Escape")]
	[InlineData("pause")]
	public void PauseFreezesTimeAndResumeSlidesThePauseScreenOut(string pause)
	{
		Game.StartRace();
		Game.Play(pause, "wait 0.6");
		float time = Time.time;
		Game.Play("wait 1");
		Assert.Equal(time, Time.time);
		Assert.Equal(GameState.None, Game.Get<MainScript>("GameManager").gamestate);
		// The third argument is decimal places: the pause HUD must sit at x 44.781 0.6 s after
		// pausing and at -138.104 0.6 s after resuming.
		Assert.Equal(44.78094f, GameObject.Find("PauseHUD").transform.localPosition.x, 3);
		Game.Play("send ClickManager OnPauseReturnToGamePlay", "wait 0.6");
		Assert.Equal(-138.1043f, GameObject.Find("PauseHUD").transform.localPosition.x, 3);
		Assert.Equal(GameState.Running, Game.Get<MainScript>("GameManager").gamestate);
		Game.Play("wait 0.5");
		Assert.Null(GameObject.Find("GamePausePannel"));
		Assert.True(Time.time > time);
	}

	[Fact]
	public void PauseScreenMutesEverySoundAndGoesHomeWithTimeRunning()
	{
		Game.StartRace();
		Game.Play("send ClickManager OnPauseButtonClickInPlay", "send GamePausePannel SoundButton");
		Assert.Equal("off", PlayerPrefs.GetString("sound"));
		Assert.Equal("Pause_Mute", Game.SpriteOf("PauseSoundButton"));
		// FindObjectsOfType covers only active objects, and Assert.All passes on an empty array,
		// so this checks every sound source in the active scene without requiring one to exist.
		Assert.All(Object.FindObjectsOfType(typeof(AudioSource)), a => Assert.True(((AudioSource)a).mute));
		Game.Play("send GamePausePannel SoundButton");
		Assert.Equal("on", PlayerPrefs.GetString("sound"));
		Assert.All(Object.FindObjectsOfType(typeof(AudioSource)), a => Assert.False(((AudioSource)a).mute));
		Assert.Contains("scene BikeRacing", Game.Play("key Escape", "wait 0.1"));
		Assert.Equal(1f, Time.timeScale);
		Assert.NotNull(GameObject.Find("MainMenuPanel"));
		Game.Play("send ClickManager CallStartingCountDownWindow", "wait 5", "send ClickManager OnPauseButtonClickInPlay");
		Assert.Contains("scene BikeRacing", Game.Play("send ClickManager OnHomeButtonClickInPause", "wait 0.1"));
		Assert.Equal(1f, Time.timeScale);
		Assert.NotNull(GameObject.Find("MainMenuPanel"));
	}

	[Fact]
	public void RestartCountsAndReloadsIntoTheCountdown()
	{
		Game.StartRace();
		Assert.Contains("scene BikeRacing", Game.Play("send ClickManager RestartButtonOnClick", "wait 0.1"));
		// RestartCount was 1 after the first start, so one restart makes it 2.
		Assert.Equal(2, PlayerPrefs.GetInt("RestartCount"));
		Assert.Equal(0, PlayerPrefs.GetInt("RestartGame"));
		Assert.NotNull(GameObject.Find("CountDownWindow"));
		Assert.Null(GameObject.Find("MainMenuPanel"));
	}

	[Fact]
	public void GameOverShowsCoinsAndDistanceAfterADelay()
	{
		Game.StartRace();
		// The arguments 12 and 345 are the coins and distance the labels must show; the panel is
		// still absent at 1.4 seconds and present by 1.6.
		Game.Play("send ClickManager CallGameOverHUD 12 345", "wait 1.4");
		Assert.Null(GameObject.Find("GameOverPannel"));
		Game.Play("wait 0.2");
		Assert.Equal("12", Game.Text("GameOverCoinLabel"));
		Assert.Equal("345", Game.Text("GameOverDistanceLabel"));
		Assert.Null(GameObject.Find("PlayPanel"));
		Assert.False(CountDownScript.FiringStart);
		Assert.Contains("scene BikeRacing", Game.Play("key Escape", "wait 0.1"));
		Assert.Contains("scene BikeRacing", Game.Play("send ClickManager OnGameOverReturnToHome", "wait 0.1"));
	}

	[Fact]
	public void PowerUpBarsDrainOverTheirLevelsDuration()
	{
		Game.StartRace();
		Game.Play("pref ShieldLevel 1", "send ClickManager CallMagnetProgressbar", "send ClickManager CallShieldPrgressbar", "wait 3.5");
		// Precision 1 means one decimal place. The magnet bar is at 0.5 after 3.5 s, which fits
		// the level 0 duration of 7 in RuleTests. The level 1 shield, lasting 10, has about 0.29
		// left after 7.1 s, which rounds to 0.3.
		Assert.Equal(0.5f, Game.Get<UISlider>("MagnetProgressbar").sliderValue, 1);
		Game.Play("wait 3.6");
		Assert.Null(GameObject.Find("MagnetProgressbar"));
		Assert.Equal(0.3f, Game.Get<UISlider>("ShieldProgressbar").sliderValue, 1);
		Game.Play("wait 3.1");
		Assert.Null(GameObject.Find("ShieldProgressbar"));
	}

	[Fact]
	public void ShopUpgradesTheMagnetWhileTheCoinsLast()
	{
		Game.Start();
		Game.Play("wait 1", "send ClickManager OnMainMenuToShop");
		Assert.Equal("Boost", Game.Text("TopText"));
		Assert.Equal("1000", Game.Text("TotalCoins"));
		// The first upgrade takes 500 of the 1000 coins. The second costs 1500, more than the 500
		// left, so the level stays 1 and the label shows 1500 as the next price.
		Game.Play("send ShopMenu DeductCoinsForMagnet", "send ShopMenu DeductCoinsForMagnet");
		Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("MagnetLevel"));
		Assert.Equal(0.195f, Game.Get<UISlider>("MagnetBar").sliderValue);
		Assert.Equal("1500", Game.Text("MagnetScore"));
		Assert.Equal("500", Game.Text("TotalCoins"));
		Game.Play("send ShopMenu OnClickShopMenuEarnCoinActive");
		Assert.Equal("EarnCoins", Game.Text("TopText"));
		Assert.NotNull(GameObject.Find("EarnCoin"));
		Assert.Null(GameObject.Find("BoostPanel"));
		Game.Play("send ShopMenu OnClickShopMenuStoreActive");
		Assert.Equal("Store", Game.Text("TopText"));
		Assert.Null(GameObject.Find("EarnCoin"));
		Assert.Contains("scene BikeRacing", Game.Play("key Escape", "wait 0.1"));
		Assert.Contains("scene BikeRacing", Game.Play("send ClickManager OnMainMenuToShop", "send ShopMenu OnClickHomeButtonFromShpMenu", "wait 0.1"));
	}

	[Fact]
	public void CoinBankAddsTheRaceScoreDeductsAndCapsNitro()
	{
		Game.Start();
		Game.Play("wait 1", "set GameManager CoinsScores 40", "send GameManager AddCoins 7", "send GameManager DeductCoins 100");
		// 1000 + 40 − 100 = 940, so the coins added come from the CoinsScores field, not from the
		// 7 passed with AddCoins.
		Assert.Equal(940, PlayerPrefs.GetInt("Coins"));
		for (int i = 0; i < 6; i++) Game.Play("send GameManager SetNitroLevel");
		Assert.Equal(5, PlayerPrefs.GetInt("NitroLevel"));
	}

	[Fact]
	public void GarageBuysAndSelectsBikes()
	{
		Game.Start();
		Game.Play("wait 1", "pref Coins 17500", "send ClickManager OnMainMenuToGarage");
		Assert.Equal("17500", Game.Text("TotalCoinLabel"));
		Assert.NotNull(GameObject.Find("SwipeTutorial"));
		Game.Play("send GaragePanel SelectMotoBikeCharacter", "send GaragePanel SelectHarleyCharacter", "send GaragePanel SelectScooterCharacter");
		// The three sends spend 14000 of the 17500 coins, and purchaseScooter stays at the stub's
		// empty default, so the scooter is not bought.
		Assert.Equal(3500, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("3500", Game.Text("TotalCoinLabel"));
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerId"));
		Assert.Equal("", PlayerPrefs.GetString("purchaseScooter"));
		Assert.Null(GameObject.Find("HarleyCoinImg"));
		Assert.Equal("Select_button", Game.SpriteOf("HarleyBuyButton"));
		// Sending for the already owned MotoBike costs nothing and only selects it, as PlayerId 2.
		Game.Play("send GaragePanel SelectMotoBikeCharacter");
		Assert.Equal(3500, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(2, PlayerPrefs.GetInt("PlayerId"));
		Assert.Equal(new[] { "check_UnSelected", "check_UnSelected", "check_selected" },
			new[] { "SuperBykeSelected", "HarleySelected", "MotoBikeSelected" }.Select(s => Game.Get<UISprite>(s).spriteName));
		Game.Play("wait 3.1");
		Assert.Null(GameObject.Find("SwipeTutorial"));
		Assert.Contains("scene BikeRacing", Game.Play("key Escape", "wait 0.1"));
		Game.Play("send ClickManager OnMainMenuToGarage");
		// The swipe tutorial is not shown on a second visit, and ownership and selection are read
		// back after the scene reload.
		Assert.Null(GameObject.Find("SwipeTutorial"));
		Assert.Equal("Select_button", Game.SpriteOf("MotoBikeBuyButton"));
		Assert.Equal("check_selected", Game.Get<UISprite>("MotoBikeSelected").spriteName);
		Assert.Contains("scene BikeRacing", Game.Play("send GaragePanel HomeButton", "wait 0.1"));
	}

	[Fact]
	public void EarnCoinButtonsGiveAThousandOnce()
	{
		Game.Start();
		// Two clicks give 1000 coins in all and open the page once, leaving the button on its
		// inactive sprite.
		string output = Game.Play("wait 1", "send MainMenuPanel GetThousandButtonOnClick", "send MainMenuPanel GetThousandButtonOnClick");
		Assert.Equal(2000, PlayerPrefs.GetInt("Coins"));
		Assert.Single(output.Split('\n'), l => l.StartsWith("OpenURL"));
		Assert.Equal("thousand_deactive_btn", Game.SpriteOf("GetThousandButton"));
		Game.Start();
		output = Game.Play("wait 1", "send ClickManager OnMainMenuToShop", "send ShopMenu OnClickShopMenuEarnCoinActive",
			"send EarnCoin FaceBookLikeButton", "send EarnCoin FaceBookLikeButton");
		Assert.Equal(2000, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("2000", Game.Text("TotalCoins"));
		Assert.Single(output.Split('\n'), l => l.StartsWith("OpenURL https://www.facebook.com"));
		Assert.Equal("EARN-COIN", Game.SpriteOf("FaceBookButton"));
	}

	[Fact]
	public void SettingsToggleSoundAndVibration()
	{
		Game.Start();
		Game.Play("wait 1", "send ClickManager OnButtonSettingOn");
		Assert.Equal("Sound On", Game.Text("Sound_Label"));
		Game.Play("send SettingPanel SoundButton", "send SettingPanel VibrateButton");
		Assert.Equal(new[] { "off", "off" }, new[] { PlayerPrefs.GetString("sound"), PlayerPrefs.GetString("vibrate") });
		Assert.Equal("Sound Off", Game.Text("Sound_Label"));
		Assert.Equal("setting_mute", Game.SpriteOf("SoundBtn"));
		Assert.Equal("Vibration Off", Game.Text("Vibrate_Label"));
		Assert.Equal("vibration_off", Game.SpriteOf("VibrateBtn"));
		Assert.All(Object.FindObjectsOfType(typeof(AudioSource)), a => Assert.True(((AudioSource)a).mute));
		Game.Play("send SettingPanel VibrateButton");
		Assert.Equal("on", PlayerPrefs.GetString("vibrate"));
		string pages = Game.Play("send SettingPanel PrivacyBtn", "send PrivacyBtn OnClick");
		Assert.Equal(2, pages.Split('\n').Count(l => l.StartsWith("OpenURL")));
		Assert.Contains("scene BikeRacing", Game.Play("key Escape", "wait 0.1"));
		string home = Game.Play("send ClickManager OnButtonSettingOn", "send ClickManager OnSettingReturnMainMenuHome", "wait 0.1");
		Assert.Contains("scene BikeRacing", home);
	}

	[Fact]
	public void MenuShowsHighScoresOpensTheStoreAndQuitsOnBack()
	{
		Game.Start();
		Game.Play("wait 1", "send ClickManager OnMAinMenuToHighFacebookAchivements");
		Assert.NotNull(GameObject.Find("HighScoreFacebookPanel"));
		Assert.Null(GameObject.Find("MainMenuPanel"));
		Game.Play("send ClickManager OnAchivementsfacebookToMainMenu");
		Assert.Null(GameObject.Find("HighScoreFacebookPanel"));
		Assert.Contains("OpenURL https://play.google.com/store/apps/dev?id=", Game.Play("send ClickManager more"));
		Assert.Contains("Quit", Game.Play("key Escape"));
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void TrafficDrivesOnlyInTheRaceAndSwervesFromTheCarAhead()
	{
		Game.Start();
		Game.Play("wait 0.6");
		Transform orange = GameObject.Find("OrangeCar").transform;
		// At 0.6 s the orange car is still turning. By 2.1 s it sits 1.2 from centre facing
		// straight, the yellow car is centred and the bus is still at z 30.
		Assert.NotEqual(0f, orange.eulerAngles.y);
		Game.Play("wait 1.5");
		Assert.Equal(1.2f, System.Math.Abs(orange.position.x));
		Assert.Equal(0f, orange.eulerAngles.y);
		Assert.Equal(0f, GameObject.Find("YellowCar").transform.position.x);
		Assert.Equal(30f, GameObject.Find("EnemyBus").transform.position.z);
		Game.Play("send ClickManager CallStartingCountDownWindow", "wait 5", "set YellowCar Speed -40", "wait 1");
		// Once the race runs, the bus moves past z 30, and the yellow car is no longer found a
		// second after its Speed is set to -40.
		Assert.True(GameObject.Find("EnemyBus").transform.position.z > 30f);
		Assert.Equal(1.2f, System.Math.Abs(orange.position.x));
		Assert.Null(GameObject.Find("YellowCar"));
	}

	[Fact]
	public void CoinsSpinComeToTheMagnetAndGoBehindTheCamera()
	{
		Game.Start();
		Game.Play("wait 0.6");
		Transform coin = GameObject.Find("Coin").transform;
		float angle = coin.eulerAngles.y;
		Game.Play("wait 0.1");
		Assert.NotEqual(angle, coin.eulerAngles.y);
		Assert.Equal(new Vector3(1, 0, 5), coin.position);
		Game.Play("set GameManager attractCoins true", "wait 0.2");
		// The coin starts at (1, 0, 5), √26 ≈ 5.10 from the origin; with attraction on, it must
		// come more than 1.7 nearer within 0.2 s.
		Assert.True(coin.position.magnitude < 5.1f - 1.7f);
		Assert.Null(GameObject.Find("PassedCoin"));
		Assert.Null(GameObject.Find("MagnetPowerUp"));
		Assert.Equal(20f, Game.Get<PowerUpBehaviours>("Player").NextPowerUpTime);
	}

	[Fact]
	public void ShooterFiresEachSecondAndIsHeardUnlessSoundIsOff()
	{
		Game.Start();
		Assert.Contains("sound Fire\n", Game.Play("wait 0.55"));
		GameObject bullet = GameObject.Find("Bullet");
		Assert.Equal(3, Engine.Objects.Count(g => g.GetComponent<AutoDestroy>() != null));
		Vector3 start = bullet.transform.position;
		Game.Play("wait 0.1");
		Assert.True(bullet.transform.position.z < start.z - 5);
		Game.Play("wait 0.5");
		Assert.DoesNotContain(Engine.Objects, g => g.GetComponent<AutoDestroy>() != null);
		Assert.DoesNotContain("sound Fire", Game.Play("pref sound off", "wait 2"));
		// With sound off no Fire line is printed, yet three objects named Bullet exist.
		Assert.Equal(3, Engine.Objects.Count(g => g.name == "Bullet"));
		Game.Play("wait 2.5");
		// The implicit bool is false for a destroyed object, so this passes once the first bullet
		// is destroyed even though the reference is kept.
		Assert.False(bullet);
	}

	[Fact]
	public void HudShowsSpeedTimeAndFitsTheViewport()
	{
		Game.Start();
		Game.Play("pref PlayerId 3", "wait 1", "send ClickManager CallStartingCountDownWindow", "wait 5", "set Player velocity 0,0,25", "wait 0.1");
		Assert.Equal("Speed: 25.0 km/s", Game.Get<UnityEngine.UI.Text>("SpeedText").text);
		Assert.Equal("    105.9", Game.Get<UnityEngine.UI.Text>("SpeedoText").text);
		Assert.Equal(new[] { "Time: " + (int)Time.time }, Engine.Labels(GameObject.Find("Timer")));
		Camera viewport = Game.Get<Camera>("Viewport Camera");
		// The viewport camera takes the middle third of the width and the band from 40% to 60% of
		// the height, with an orthographic size of 0.2 to four places.
		Assert.Equal(new Rect(1 / 3f, 0.4f, 1 / 3f, 0.2f), viewport.rect);
		Assert.Equal(0.2f, viewport.orthographicSize, 4);
	}
}
