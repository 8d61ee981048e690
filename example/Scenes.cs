/*
 * Tells the engine how to build each scene: Register maps a name to a builder, and
 * Engine.LoadScene runs it. BuildBikeRacing makes the objects through the small Make helpers and
 * wires every script field to the objects and components it needs, so an object must be made
 * before it is assigned. Panels that open later are built inactive. It ends by handing the bullet
 * and muzzle prefabs and the fire clip to Engine.AddResource, which takes them out of the scene so
 * only Resources.Load reaches them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's two scenes, built in code as Unity would load them from the scene files: the objects,
/// their scripts and every reference a script reads from the inspector. Art is left out.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// The Init scene is a single root object carrying appInitializeScript.
		Engine.AddScene("Init", () => Make("AppInitialize").AddComponent<appInitializeScript>());
		// The engine keys scenes ignoring case, so LoadScene("bikeracing") also builds this.
		Engine.AddScene("BikeRacing", BuildBikeRacing);
	}

	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		// A null parent leaves the object at the root.
		go.transform.parent = parent?.transform;
		// Awake and OnEnable are not run here, because Engine.Refresh returns at once while a
		// scene is being built; LoadScene refreshes the roots after the builder ends.
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// Returns the same object so calls chain, as in Make("Coin").At(1, 0, 5).
	/// </summary>
	static GameObject At(this GameObject go, float x, float y, float z)
	{
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static UILabel Label(string name, GameObject parent, string text = "")
	{
		UILabel label = Make(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static UISprite Sprite(string name, GameObject parent) { return Make(name, parent).AddComponent<UISprite>(); }

	/// <summary>A button with a "Background" child holding its sliced sprite.</summary>
	static GameObject Button(string name, GameObject parent)
	{
		GameObject button = Make(name, parent);
		Make("Background", button).AddComponent<UISlicedSprite>();
		return button;
	}

	static GameObject Slider(string name, GameObject parent)
	{
		GameObject slider = Make(name, parent);
		slider.AddComponent<UISlider>();
		return slider;
	}

	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	static void BuildBikeRacing()
	{
		// The MainCamera tag is what Camera.main searches for with FindGameObjectWithTag.
		GameObject mainCamera = Make("Main Camera").At(0, 2, -5);
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>();
		GameObject viewportCamera = Make("Viewport Camera");
		viewportCamera.AddComponent<Camera>();
		UIViewport viewport = viewportCamera.AddComponent<UIViewport>();
		viewport.topLeft = Make("ViewTopLeft", viewportCamera).At(-1, 3, 0).transform;
		viewport.bottomRight = Make("ViewBottomRight", viewportCamera).At(1, 1, 0).transform;

		GameObject gameManager = Make("GameManager");
		MainScript mainScript = gameManager.AddComponent<MainScript>();
		// A race starts with no game state until a script changes it.
		mainScript.gamestate = GameState.None;
		gameManager.AddComponent<ScoreManager>();
		GameManager manager = gameManager.AddComponent<GameManager>();
		VirtualStore store = gameManager.AddComponent<VirtualStore>();

		GameObject player = Make("Player");
		player.tag = "Player";
		player.AddComponent<Player_Behaviour>();
		player.AddComponent<PowerUpBehaviours>();
		player.AddComponent<Rigidbody>();
		player.AddComponent<Collider>();
		spped speedometer = player.AddComponent<spped>();
		player.AddComponent<titlScript>();
		// The array order fixes each bike's index: SuperByke 0, Harley 1, MotoBike 2, Scooter 3.
		// Each bike is a child of Player with a bike_rider child carrying an Animation.
		manager.PlayersGO = new[] { "SuperByke", "Harley", "MotoBike", "Scooter" }.Select(bike =>
		{
			GameObject go = Make(bike, player);
			Make("bike_rider", go).AddComponent<Animation>();
			return go;
		}).ToArray();

		GameObject audioManager = Make("AudioManager");
		audioManager.AddComponent<AudioSource>();
		AudiomanagerScript sounds = audioManager.AddComponent<AudiomanagerScript>();
		// The order of these ten names fixes each clip's index in MyAudioClip.
		sounds.MyAudioClip = new[] { "engine", "boost", "hit", "coin", "shield", "magnet", "start1", "start2", "start3", "go" }
			.Select(Clip).ToArray();
		audioManager.AddComponent<mysounds>();
		Make("Ads").AddComponent<adstart>();
		ClickManager_Control click = Make("ClickManager").AddComponent<ClickManager_Control>();
		click.MainScriptRef = mainScript;
		click.VirtualStoreRef = store;

		GameObject ui = Make("UI");
		click.MainBg = Make("MainBg", ui);
		click.home = Make("home", ui);
		click.otherui = Make("otherui", ui);
		GameObject menu = Make("MainMenuPanel", ui);
		click.MainMenuPanel = menu;
		menu.AddComponent<MainMenuBackHandle>().GetThousandButton = Button("GetThousandButton", menu);
		// Starts inactive; the garage script is given it further down as GarageSwipeTutorialHUD.
		GameObject swipe = Make("SwipeTutorial", ui, false);
		swipe.AddComponent<GarageSwipeScript>();

		// The play panel starts inactive, so its scripts get no Awake or Update until it is
		// switched on.
		GameObject play = Make("PlayPanel", ui, false);
		click.PlayPanel = play;
		GamePlayBackHandleScript playBack = play.AddComponent<GamePlayBackHandleScript>();
		playBack.ClickManagerRef = click;
		playBack.MainMenuHUD = menu;
		// PauseButton and GamePlay are also handed to CountDownScript below.
		GameObject pauseButton = Make("PauseButton", play);
		GameObject gamePlay = Make("GamePlay", play);
		GameObject speedText = Make("SpeedText", gamePlay);
		speed speedReadout = speedText.AddComponent<speed>();
		speedReadout.text = speedText.AddComponent<Text>();
		speedReadout.car = player;
		speedometer.mytext = Make("SpeedoText", gamePlay).AddComponent<Text>();
		Make("Timer", gamePlay).AddComponent<countdownTimer>().LabelStyle = new GUIStyle();
		click.MagnetProgressbar = Slider("MagnetProgressbar", play);
		click.ShieldProgressbar = Slider("ShieldProgressbar", play);

		GameObject countDown = Make("CountDownWindow", ui, false);
		click.CountDownWindow = countDown;
		CountDownScript countDownScript = countDown.AddComponent<CountDownScript>();
		countDownScript.ClickManagerRef = click;
		countDownScript.AudiomanagerScriptRef = sounds;
		countDownScript.pause = pauseButton;
		countDownScript.gameplay = gamePlay;
		// Each count label gets a one-second TweenPosition aimed at the CountDownWindow. When the
		// tween reaches its end, UITweener.Update sends the next method name to that window, so
		// CountDownScript receives the chain ActivateLabelTwo, ActivateLabelThree,
		// ActivateLabelGo, then DeactiveObject. The tween runs on unscaled time, so it advances
		// even while timeScale is 0.
		UITweener CountDownLabel(string name, string text, string next)
		{
			TweenPosition tween = Label(name, countDown, text).gameObject.AddComponent<TweenPosition>();
			tween.duration = 1f;
			tween.eventReceiver = countDown;
			tween.callWhenFinished = next;
			return tween;
		}
		countDownScript.OneLabelTweener = CountDownLabel("One", "1", "ActivateLabelTwo");
		countDownScript.TwoLabelTweener = CountDownLabel("Two", "2", "ActivateLabelThree");
		countDownScript.ThreeLabelTweener = CountDownLabel("Three", "3", "ActivateLabelGo");
		countDownScript.GoLabelTweener = CountDownLabel("Go", "Go", "DeactiveObject");

		GameObject pausePanel = Make("GamePausePannel", ui, false);
		click.GamePausePannel = pausePanel;
		GamepauseBackHanldeScript pauseBack = pausePanel.AddComponent<GamepauseBackHanldeScript>();
		pauseBack.MainMenuHUD = menu;
		pauseBack.soundBtn = Button("PauseSoundButton", pausePanel);
		// The pause HUD's starting local position, kept as the value the script tweens from.
		click.TweenGameObjectOnPauseHUD = Make("PauseHUD", pausePanel).At(-138.1043f, 38.44791f, 0f);

		GameObject gameOver = Make("GameOverPannel", ui, false);
		click.GameOverPannel = gameOver;
		gameOver.AddComponent<GameOverBackHandleScript>().MainMenuHUD = menu;
		click.GameOverCoinLabel = Label("GameOverCoinLabel", gameOver);
		click.GameOverDistanceLabel = Label("GameOverDistanceLabel", gameOver);

		GameObject garage = Make("GaragePanel", ui, false);
		click.GaragePanel = garage;
		Garage_Script garageScript = garage.AddComponent<Garage_Script>();
		garageScript.MainMenuHUD = menu;
		garageScript.GarageSwipeTutorialHUD = swipe;
		DetectCentralObject bikes = garage.AddComponent<DetectCentralObject>();
		bikes.TotalCoinLabel = Label("TotalCoinLabel", garage);
		bikes.SuperBykeSelectedImage = Sprite("SuperBykeSelected", garage);
		bikes.HarleySelectedImage = Sprite("HarleySelected", garage);
		bikes.MotoBikeSelectedImage = Sprite("MotoBikeSelected", garage);
		bikes.ScooterSelectedImage = Sprite("ScooterSelected", garage);
		// The prices start as label text: 7000 for MotoBike and Harley, 10000 for Scooter.
		bikes.MotoBikeCoinLabel = Label("MotoBikeCoinLabel", garage, "7000");
		bikes.MotoBikeCoinImg = Make("MotoBikeCoinImg", garage);
		bikes.MotoBikeBuyButton = Button("MotoBikeBuyButton", garage);
		bikes.HarleyCoinLabel = Label("HarleyCoinLabel", garage, "7000");
		bikes.HarleyCoinImg = Make("HarleyCoinImg", garage);
		bikes.HarleyBuyButton = Button("HarleyBuyButton", garage);
		bikes.ScooterCoinLabel = Label("ScooterCoinLabel", garage, "10000");
		bikes.ScooterCoinImg = Make("ScooterCoinImg", garage);
		bikes.ScooterBuyButton = Button("ScooterBuyButton", garage);

		// Only ClickManager refers to this panel; it has no script of its own.
		click.HighScoreFacebookPanel = Make("HighScoreFacebookPanel", ui, false);

		GameObject settings = Make("SettingPanel", ui, false);
		click.SettingPanel = settings;
		SettingHUD settingHud = settings.AddComponent<SettingHUD>();
		settingHud.MainMenuHUD = menu;
		settingHud.soundBtn = Button("SoundBtn", settings);
		// Each label is a child of its button, beside the button's Background child.
		Label("Sound_Label", settingHud.soundBtn);
		settingHud.vibrateBtn = Button("VibrateBtn", settings);
		Label("Vibrate_Label", settingHud.vibrateBtn);
		Make("PrivacyBtn", settings).AddComponent<privacy>();

		GameObject shop = Make("ShopMenu", ui, false);
		click.ShopMenu = shop;
		ShopPanel_Script shopScript = shop.AddComponent<ShopPanel_Script>();
		shopScript.MainMenuHUD = menu;
		shopScript.VirtualStoreRef = store;
		shopScript.TopTextLabel = Label("TopText", shop);
		shopScript.TotalUserCoins = Label("TotalCoins", shop);
		GameObject boost = Make("BoostPanel", shop);
		shopScript.BoostPanel = boost;
		shopScript._progressbarMagnet = Slider("MagnetBar", boost);
		shopScript._progressbarShield = Slider("ShieldBar", boost);
		shopScript.MagnetScoreLabel = Label("MagnetScore", boost);
		shopScript.ShieldScoreLabel = Label("ShieldScore", boost);
		shopScript.MagnetTaglineLabel = Label("MagnetTagline", boost);
		shopScript.ShieldTaglineLabel = Label("ShieldTagline", boost);
		GameObject earnCoin = Make("EarnCoin", shop);
		shopScript.EarnCoin = earnCoin;
		EarnCoinScript earn = earnCoin.AddComponent<EarnCoinScript>();
		earn.FaceBookButton = Button("FaceBookButton", earnCoin);
		// The earn-coin script and the shop write the same UILabel, so both show one coin total.
		earn.TotalCoinsLabel = shopScript.TotalUserCoins;
		shopScript.StoreGridObjectPannel = Make("StoreGridPanel", shop);
		shopScript.StoreGrid = Make("StoreGrid", shopScript.StoreGridObjectPannel);
		shopScript.StoreGrid.AddComponent<SpringPosition>();

		// Coin lies ahead of the player at z = 5 and PassedCoin behind at z = -6. Neither has a
		// Collider, so the engine's overlap check never includes them.
		foreach (GameObject coin in new[] { Make("Coin").At(1, 0, 5), Make("PassedCoin").At(1, 0, -6) })
		{
			coin.AddComponent<CoinsScore>();
			coin.AddComponent<DestroyCoins>();
		}
		Make("MagnetPowerUp").At(-1, 0, -6).AddComponent<DestroyPowerUps>();
		// Orange and Yellow share x = 0 and are 0.8 apart in z, less than the unit box size, so
		// their trigger boxes overlap. Each then gets OnTriggerEnter with the other on the first
		// frame.
		Car("OrangeCar", 0, 10);
		Car("YellowCar", 0, 10.8f);
		// The bus and the super car sit in side lanes at x = -1.2 and x = 1.2.
		Car("EnemyBus", -1.2f, 30);
		Car("SuperCar", 1.2f, 40);
		GameObject shooter = Make("Shooter").At(2, 0, 8);
		EnemyScript enemy = shooter.AddComponent<EnemyScript>();
		shooter.AddComponent<AudioSource>();
		shooter.AddComponent<Animation>();
		// Both spawn points are children of the shooter, so they move with it.
		enemy.bulletSpawnPoint = Make("BulletSpawnPoint", shooter);
		enemy.muzzleSpawnPoint = Make("MuzzleSpawnPoint", shooter);
		Make("Destroyer").At(0, 0, 4).AddComponent<DestructionAI>();

		GameObject bullet = Make("Bullet");
		bullet.AddComponent<Rigidbody>();
		bullet.AddComponent<Collider>();
		bullet.AddComponent<BulletScript>();
		// From here on the bullet is out of the scene's objects and only reachable through
		// Resources.Load("Bullet").
		Engine.AddResource("Bullet", bullet);
		for (int i = 1; i <= 3; i++)
		{
			GameObject muzzle = Make("Muzzle" + i);
			// Muzzle1 to Muzzle3 are registered under their own names, each with an AutoDestroy
			// time of 0.5.
			muzzle.AddComponent<AutoDestroy>().time = 0.5f;
			Engine.AddResource(muzzle.name, muzzle);
		}
		// Resources.Load returns this only when asked for a type the clip is an instance of.
		Engine.AddResource("Fire", Clip("Fire"));
	}

	static void Car(string name, float x, float z)
	{
		GameObject car = Make(name).At(x, 0, z);
		// Each car's tag equals its name, for example EnemyBus, so a script can tell the cars
		// apart by tag.
		car.tag = name;
		car.AddComponent<Enemy_Behaviour>();
		// A trigger collider makes any overlap with another collider send OnTriggerEnter to both
		// objects.
		car.AddComponent<Collider>().isTrigger = true;
	}
}
