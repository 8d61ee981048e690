/*
 * Checks the rules behind the jobs: the upgrade price, bar and duration tables, the sound setting
 * on each screen, how pauses and frame rate affect draining and delays, and when a dead shooter
 * goes. Each test begins from Game.Start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules and branches the jobs rest on.</summary>
public class RuleTests
{
	[Fact]
	public void UpgradesFollowThePriceAndDurationTablesUpToLevelFive()
	{
		int[] prices = { 500, 1500, 3000, 7000, 10000 };
		float[] bars = { 0.195f, 0.404f, 0.577f, 0.768f, 1f };
		foreach (string boost in new[] { "Magnet", "Shield" })
		{
			Game.Start();
			// The prices sum to 22000, exactly enough for five levels, so the coins end at 0;
			// before each purchase the label shows the next level's price.
			Game.Play("wait 1", "pref Coins " + prices.Sum(), "send ClickManager OnMainMenuToShop");
			for (int level = 0; level < 5; level++)
			{
				Assert.Equal(prices[level].ToString(), Game.Text(boost + "Score"));
				Game.Play("send ShopMenu DeductCoinsFor" + boost);
				Assert.Equal(level + 1, PlayerPrefs.GetInt(boost + "Level"));
				Assert.Equal(bars[level], Game.Get<UISlider>(boost + "Bar").sliderValue);
			}
			Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
			Assert.Equal("Reached Maximum Limit", Game.Text(boost + "Tagline"));
			// At level 5, a purchase with 50000 coins changes neither the level nor the coins.
			Game.Play("pref Coins 50000", "send ShopMenu DeductCoinsFor" + boost);
			Assert.Equal(5, PlayerPrefs.GetInt(boost + "Level"));
			Assert.Equal(50000, PlayerPrefs.GetInt("Coins"));
		}
		VirtualStore store = Game.Get<VirtualStore>("GameManager");
		// Durations rise by 3 a level from 7, and level 5 repeats level 4's 19.
		Assert.Equal(new[] { 7f, 10f, 13f, 16f, 19f, 19f }, Enumerable.Range(0, 6).Select(store.checkLevel));
	}

	[Fact]
	public void SoundSettingIsReadBackOnEveryScreen()
	{
		Game.Start();
		Game.Play("wait 1", "send ClickManager OnButtonSettingOn", "send SettingPanel SoundButton", "key Escape", "wait 0.1");
		Assert.True(Game.Get<AudioSource>("AudioManager").mute);
		Game.Play("send ClickManager OnButtonSettingOn");
		Assert.Equal("setting_mute", Game.SpriteOf("SoundBtn"));
		Game.Play("key Escape", "wait 0.1");
		Assert.Contains("sound start3 (muted)", Game.Play("send ClickManager CallStartingCountDownWindow", "wait 5"));
		Game.Play("send ClickManager OnPauseButtonClickInPlay");
		Assert.Equal("Pause_Mute", Game.SpriteOf("PauseSoundButton"));
	}

	[Fact]
	public void PausedTimeHoldsTheBarsDelaysAndTheDestroyer()
	{
		Game.Start();
		Game.Play("wait 0.6");
		float health = HealthBar.Health;
		Game.Play("wait 1");
		Assert.Equal(health - 4.8f, HealthBar.Health, 2);
		Engine.FramesPerSecond = 30;
		Game.Play("wait 1");
		Engine.FramesPerSecond = 60;
		// Health falls 4.8 a second at 60 frames and the same at 30, so two seconds take 9.6
		// whatever the frame count.
		Assert.Equal(health - 2 * 4.8f, HealthBar.Health, 2);
		Game.Play("send ClickManager CallStartingCountDownWindow", "send ClickManager CallMagnetProgressbar", "wait 1",
			"send ClickManager OnPauseButtonClickInPlay");
		health = HealthBar.Health;
		float bar = Game.Get<UISlider>("MagnetProgressbar").sliderValue;
		Game.Play("wait 10");
		Assert.Equal(health, HealthBar.Health);
		Assert.Equal(bar, Game.Get<UISlider>("MagnetProgressbar").sliderValue);
		// Over ten paused seconds, health, the magnet bar and the Destroyer stay as they were;
		// three seconds after resuming, health falls and the Destroyer is gone.
		Assert.NotNull(GameObject.Find("Destroyer"));
		Game.Play("send ClickManager OnPauseReturnToGamePlay", "wait 3");
		Assert.True(HealthBar.Health < health);
		Assert.Null(GameObject.Find("Destroyer"));
	}

	[Fact]
	public void DeadShooterPlaysDeathStopsFiringAndGoesTenSecondsLater()
	{
		Game.Start();
		Game.Play("wait 1", "set Shooter isDead 5", "wait 0.1");
		Assert.Equal("Death", Game.Get<Animation>("Shooter").clip);
		Assert.DoesNotContain("sound Fire", Game.Play("wait 9.8"));
		Assert.NotNull(GameObject.Find("Shooter"));
		// The shooter is still found 9.9 s after dying and is gone by 10.1 s.
		Game.Play("wait 0.2");
		Assert.Null(GameObject.Find("Shooter"));
	}
}
