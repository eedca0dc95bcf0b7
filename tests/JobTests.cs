/*
 * Drives the game's screens through command strings passed to Do, such as a button message, a
 * field set or a wait, then reads back what is shown, texts, sprites, positions and saved
 * PlayerPrefs. A TakeOutput call whose result is dropped marks where the output checked by the
 * next call begins.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//one test a job, each started as the scene host starts it
public class JobTests : SceneTest
{

	[Fact]
	public void SettingsScreenOpensFromTheUpperLeftButtonAndCloses()
	{

		// MusicOn is saved as 0 before the scene is built, so the music switcher is expected at
		// its off position, x -20, while the sound switcher stays at 20.
		PlayerPrefs.SetInt("MusicOn", 0);
		SceneHost.Build();
		Do("UpperLeftButton ButtonPressed");
		Assert.True(Shown("Settings"));
		Assert.Equal("SETTINGS", TextOf("Banner"));
		Assert.False(Shown("TrophyBadge"));
		Assert.Equal("return", SpriteOf("UpperLeftButton"));
		Assert.Equal(-20f, Get<RectTransform>("MusicSwitcher").anchoredPosition.x);
		Assert.Equal(20f, Get<RectTransform>("SoundSwitcher").anchoredPosition.x);

		TakeOutput();
		Do("Settings ButtonCallback 0", "Settings ButtonCallback 1");
		string _output = TakeOutput();
		Assert.Contains("log: Show FAQ", _output);
		Assert.Contains("open url: https://gamestudio.example/privacy-policy/", _output);

		Do("UpperLeftButton ButtonPressed");
		Assert.False(Shown("Settings"));
		Assert.True(Shown("TrophyBadge"));
		Assert.Equal("settings", SpriteOf("UpperLeftButton"));
		Assert.Equal("LEVEL", TextOf("Banner"));

	}

	[Fact]
	public void MusicSwitchFlipsSavesSlidesAndStopsTheMusic()
	{

		Do("UpperLeftButton ButtonPressed", "wait 0.1");
		TakeOutput();
		// Music starts on, so one toggle saves MusicOn as 0; the switcher moves over the 0.5 s
		// wait, so x is compared to 2 decimals.
		Do("MusicToggle ToggleChange", "wait 0.5");

		Assert.Equal(0, PlayerPrefs.GetInt("MusicOn", 1));
		Assert.False(GameScene.instance.m_MusicOn);
		string _output = TakeOutput();
		Assert.Contains("music: bgm stops", _output);
		Assert.Contains("sound: buttonDown", _output);
		Assert.Equal(-20f, Get<RectTransform>("MusicSwitcher").anchoredPosition.x, 2);
		Assert.Equal(new Color(0.6f, 0.6f, 0.6f), Get<Image>("MusicSwitcher").color);

	}

	[Fact]
	public void UpperLeftButtonTakesTheSpriteScaleAndActionItIsGiven()
	{

		Do("GameScene Play");
		Assert.Equal("home", SpriteOf("UpperLeftButton"));
		Assert.Equal(0.7f, ScaleOf("UpperLeftButton").x);

		Do("UpperLeftButton ButtonPressed");
		Assert.Equal(GAME_STATE.START, GameScene.instance.m_eState);
		Assert.Equal("settings", SpriteOf("UpperLeftButton"));
		Assert.Equal(1f, ScaleOf("UpperLeftButton").x);

	}

	[Fact]
	public void IapShopPausesRefreshesAndResumesOnClose()
	{

		// Saving bottles_food as 1 marks the food bottle as bought, so it reads OWNED while
		// classic still shows its price.
		PlayerPrefs.SetInt("bottles_food", 1);
		// The scroll is set to 0 and the trophy panel shown first, so reading 1 and a hidden panel
		// afterwards shows the shop reset and hid them.
		Do("set IapScroll verticalNormalizedPosition 0", "NextTrophyPanel SetActive true", "IapShop SetActive true");

		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1f, Get<ScrollRect>("IapScroll").verticalNormalizedPosition);
		Assert.Equal("IAP SHOP", TextOf("Banner"));
		Assert.False(Shown("TrophyBadge"));
		Assert.False(Shown("NextTrophyPanel"));
		Assert.Equal("OWNED", TextOf("BottleIap_food"));
		Assert.Equal("$0.99", TextOf("BottleIap_classic"));

		Do("UpperLeftButton ButtonPressed");
		Assert.False(Shown("IapShop"));
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Shown("TrophyBadge"));
		Assert.Equal("LEVEL", TextOf("Banner"));

	}

	[Fact]
	public void CoinPackIsAskedOfTheStoreByIndexAndUnpaidSavesNothing()
	{

		// Index 2 asks for coins_3 and 5 for coins_6, the index plus one; -1 is expected to ask
		// for coins_6 as well, so that message appears twice.
		Do("IapShop SetActive true", "IapShop CoinIapButton 2", "IapShop CoinIapButton 5", "IapShop CoinIapButton -1");

		string _output = TakeOutput();
		Assert.Contains("store: purchase of coins_3 cancelled", _output);
		Assert.Equal(2, _output.Split("store: purchase of coins_6 cancelled").Length - 1);
		Assert.False(PlayerPrefs.HasKey("coins_3"));
		Assert.False(PlayerPrefs.HasKey("coins_6"));

	}

	[Fact]
	public void BottleCollectionIsGrantedWhenPaidEvenAfterACancelledPurchase()
	{

		// The first attempt is expected to be cancelled and save nothing; after AnswerPaid(true)
		// the same button grants the collection.
		Do("IapShop SetActive true", "IapShop BottleIapButton 1", "wait 0.1");
		Assert.Contains("store: purchase of bottles_food cancelled", TakeOutput());
		Assert.False(PlayerPrefs.HasKey("bottle_food1"));
		Assert.Equal("$0.99", TextOf("BottleIap_food"));

		StoreBilling.AnswerPaid(true);
		Do("IapShop BottleIapButton 1", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("bottle_food1"));
		Assert.Equal(1, PlayerPrefs.GetInt("bottle_food2"));
		Assert.Equal("OWNED", TextOf("BottleIap_food"));

	}

	[Fact]
	public void ModeSelectShowsEveryModeAndSlidesIn()
	{

		// levelBest 25 shows as LEVEL 25 with 2 trophies on the first card, and mode 3 marks
		// Selected#4 and SPACE MODE, so these #n suffixes count from 1.
		PlayerPrefs.SetInt("levelBest", 25);
		Do("set GameScene m_currentMode 3", "GameScene ShowModeSelect");

		Assert.Equal(GAME_STATE.MODE_SELECT, GameScene.instance.m_eState);
		Assert.Equal(0.425f, Get<ScrollRect>("ModeScroll").verticalNormalizedPosition, 3);
		// Right after opening the panel is still between -350 and -300; 0.4 s later it is expected
		// at 0.
		Assert.InRange(PositionOf("ModesPanel").y, -350f, -300f);
		Assert.Equal("SPACE MODE", TextOf("ModeTitle"));
		Assert.Equal("return", SpriteOf("UpperLeftButton"));
		Assert.Equal("LEVEL", TextOf("ModeName#1"));
		Assert.Equal("LEVEL 25", TextOf("Stats#1"));
		Assert.Equal("2", TextOf("Trophies#1"));
		Assert.Equal("BEST 0", TextOf("Stats#2"));
		Assert.False(Shown("Selected#1"));
		Assert.True(Shown("Selected#4"));
		Assert.False(Shown("Icon#1"));
		Assert.True(Shown("Icon#2"));

		Do("wait 0.4");
		Assert.Equal(0f, PositionOf("ModesPanel").y, 2);

	}

	[Fact]
	public void ChoosingAnotherModeMakesItCurrent()
	{

		// ModeButton(Clone)#2 is expected to choose mode 2, shown as Selected#3, ZEN MODE and the
		// ZEN banner; choosing it again changes nothing.
		Do("GameScene ShowModeSelect", "ModeButton(Clone)#2 ModeButtonCallback");

		Assert.Equal(2, GameScene.instance.GetCurrentMode());
		Assert.False(Shown("LEVELMode"));
		Assert.True(Shown("ZENMode"));
		Assert.False(Shown("Selected#1"));
		Assert.True(Shown("Selected#3"));
		Assert.Equal("ZEN MODE", TextOf("ModeTitle"));
		Assert.Equal("ZEN", TextOf("Banner"));

		Do("ModeButton(Clone)#2 ModeButtonCallback");
		Assert.True(Shown("ZENMode"));
		Assert.True(Shown("Selected#3"));

	}

	[Fact]
	public void ModeIconShowsTheMiddleFrameThenCyclesAndWraps()
	{

		Assert.Equal("endless_2", SpriteOf("Icon#2"));
		Do("GameScene ShowModeSelect");

		//the frames shown over 36 frames of 1/60 s, with a delay of 0.1 s
		List<string> _shown = new List<string>();
		for (int i = 0; i < 36; i++)
		{

			// Each change of sprite is recorded once; with a 0.1 s delay over 0.6 s the icon
			// starts at endless_0, steps through 1, 2 and 3, then wraps to 0 and 1.
			if (_shown.Count == 0 || _shown[_shown.Count - 1] != SpriteOf("Icon#2"))
				_shown.Add(SpriteOf("Icon#2"));
			Do("wait 0.016");

		}
		Assert.Equal(new[] { "endless_0", "endless_1", "endless_2", "endless_3", "endless_0", "endless_1" }, _shown);

	}

	[Fact]
	public void NextTrophyPanelSlidesInWithProgressThenHides()
	{

		Assert.False(Shown("NextTrophyPanel"));
		Assert.Equal(520f, PositionOf("NextTrophyPanel").y);

		// levelBest 15 against the next trophy at 20 gives 15 / 20 and a bar fill of 15 / 20 =
		// 0.75, coloured orange.
		PlayerPrefs.SetInt("levelBest", 15);
		Do("set GameScene m_score 15", "NextTrophyPanel SetActive true", "NextTrophyPanel UpdateTrophyTween", "wait 1");
		Assert.Equal("15 / 20", TextOf("TrophiesCount"));
		Assert.Equal(0.75f, Get<Image>("TrophyBar").fillAmount);
		Assert.Equal(new Color(1f, 0.6f, 0f), Get<Image>("TrophyBar").color);
		Assert.Equal("2", TextOf("TrophyNumber"));
		Assert.Equal(300f, PositionOf("NextTrophyPanel").y, 2);

		Do("wait 2.2");
		Assert.False(Shown("NextTrophyPanel"));
		Assert.Equal(520f, PositionOf("NextTrophyPanel").y, 2);

	}

	[Fact]
	public void PopupPausesSwapsItsWindowAndResumesOnClose()
	{

		Do("Popup SetActive true", "Popup InitPopup CoinsIAP");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Shown("CoinsIAP"));

		Do("Popup InitPopup NoAdsAvailable");
		Assert.False(Shown("CoinsIAP"));
		Assert.True(Shown("NoAdsAvailable"));

		Do("Popup ClosePopup");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Shown("Popup"));

	}

	[Fact]
	public void UnlockScreenRevealsTheItemThenOffersPlay()
	{

		Do("key P");
		Assert.Equal("1 FLIPS", TextOf("UnlockPrice"));
		Do("Unlock ShowUnlock 2 250", "wait 0.6");
		Assert.Equal("250 FLIPS", TextOf("UnlockPrice"));
		Assert.Equal("UNLOCK NOW!", TextOf("UnlockTitle"));
		// The gift sits at y 20 and the item holder at scale 0; UnlockBirdAnim grows the holder to
		// 40 and fades the gift within 1.6 s, and the play and share buttons follow 3.1 s later.
		Assert.Equal(20f, PositionOf("Gift").y, 2);
		Assert.Equal(0f, ScaleOf("UnlockItems").x);

		Do("Unlock UnlockBirdAnim");
		Assert.True(Shown("Item2"));
		Assert.False(Shown("Item0"));
		Assert.False(Shown("UnlockNowButton"));
		Do("wait 1.6");
		Assert.Equal(40f, ScaleOf("UnlockItems").x, 2);
		Assert.Equal(0f, Get<SpriteRenderer>("Gift").color.a);
		Assert.Equal("UNLOCKED!", TextOf("UnlockTitle"));
		Assert.False(Shown("UnlockPlayButton"));
		Do("wait 3.1");
		Assert.True(Shown("UnlockPlayButton"));
		Assert.True(Shown("ShareButton"));

		Do("Unlock PlayFromUnlock");
		Assert.False(Shown("UnlockScreen"));
		Assert.Equal(GAME_STATE.IDLE, GameScene.instance.m_eState);

		Do("Unlock CloseButton");
		Assert.True(Shown("ItemShop"));
		Assert.Equal("SHOP", TextOf("Banner"));

	}

	[Fact]
	public void BadgeHintShowsThenFadesOut()
	{

		Do("BadgeHint InitiateGetBadgeTxt", "wait 1");
		Assert.True(Shown("BadgeDesc"));
		Assert.Equal(1f, Get<CanvasGroup>("BadgeHint").alpha);

		Do("wait 2");
		Assert.Equal(0f, Get<CanvasGroup>("BadgeHint").alpha);

	}

	[Fact]
	public void StickyObjectFollowsTheCameraVertically()
	{

		// With the camera at (4, 7, -10) only y is expected to follow, ending at 9, two above the
		// camera, with x and z at 3 and 5.
		Do("set MainCamera position 4,7,-10", "wait 0.1");
		Assert.Equal(new Vector3(3f, 9f, 5f), PositionOf("StickyObj"));

	}

	[Fact]
	public void ShotObjectPulsesIsFlungAndTurnsOffBelowTheScreen()
	{

		Do("ShotObj SetActive true");
		Rigidbody2D _body = Get<Rigidbody2D>("ShotObj");
		// Flung at 8.5 sideways, either way, with negative spin; 0.48 s later the pulsing scale is
		// near 30.457, checked only to whole units.
		Assert.Equal(8.5f, Mathf.Abs(_body.velocity.x), 2);
		Assert.True(_body.angularVelocity < 0f);

		Do("wait 0.48");
		Assert.Equal(30.457f, ScaleOf("ShotObj").x, 0);
		Do("wait 1");
		Assert.False(Shown("ShotObj"));
		Assert.True(PositionOf("ShotObj").y < -16f);

		shootDeadObj _shot = Get<shootDeadObj>("ShotObj");
		// catchXScale keeps only the sign: -3 gives -1 and 2 gives 1.
		_shot.catchXScale(-3f);
		Assert.Equal(-1f, ScaleOf("ShotMesh").x);
		_shot.catchXScale(2f);
		Assert.Equal(1f, ScaleOf("ShotMesh").x);

	}

}
