/*
 * Checks the rules the jobs rest on: muting, which popups pause time, when the next-trophy panel
 * hides, stays or rests, and which screen closing the shop or mode select returns to.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//the rules and branches that the jobs rest on
public class RuleTests : SceneTest
{

	[Fact]
	public void SoundsAreSilentWhileSoundIsOffAndTheMusicSwitchRestartsTheMusic()
	{

		// Sound is turned off first, so the FAQ button and two music toggles log no sound lines;
		// the second toggle restarts the music the first stopped.
		Do("UpperLeftButton ButtonPressed", "SoundToggle ToggleChange");
		TakeOutput();
		Do("Settings ButtonCallback 0", "MusicToggle ToggleChange", "MusicToggle ToggleChange");

		string _output = TakeOutput();
		Assert.DoesNotContain("sound:", _output);
		Assert.True(_output.IndexOf("music: bgm stops") < _output.IndexOf("music: bgm plays"));

	}

	[Fact]
	public void ChangeLogPopupLeavesTimeRunning()
	{

		// Unlike CoinsIAP, the change log popup is expected to leave timeScale at 1.
		Do("Popup SetActive true", "Popup InitPopup ShowChangeLog");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Shown("ShowChangeLog"));

	}

	[Fact]
	public void NextTrophyPanelHidesWithoutTrophiesLeftAndStaysOrRestsWhenTold()
	{

		//no trophy scores in this mode
		Do("set GameScene m_currentMode 2", "NextTrophyPanel SetActive true", "NextTrophyPanel UpdateTrophyTween");
		Assert.False(Shown("NextTrophyPanel"));

		//every trophy already won
		PlayerPrefs.SetInt("levelBest", 40);
		Do("set GameScene m_currentMode 0", "NextTrophyPanel SetActive true", "NextTrophyPanel UpdateTrophyTween");
		Assert.False(Shown("NextTrophyPanel"));

		PlayerPrefs.SetInt("levelBest", 0);
		Do("set GameScene m_winTrophyNoInterrupt true", "NextTrophyPanel SetActive true", "NextTrophyPanel UpdateTrophyTween", "wait 4");
		Assert.True(Shown("NextTrophyPanel"));
		Assert.Equal(300f, PositionOf("NextTrophyPanel").y, 2);

		// returnToOffPos true hides the panel and puts it back at 520 at once; UpdateTrophyTween
		// true puts it at 300 with no wait.
		Do("NextTrophyPanel returnToOffPos true");
		Assert.False(Shown("NextTrophyPanel"));
		Assert.Equal(520f, PositionOf("NextTrophyPanel").y);

		Do("NextTrophyPanel SetActive true", "NextTrophyPanel UpdateTrophyTween true");
		Assert.Equal(300f, PositionOf("NextTrophyPanel").y);

		Do("NextTrophyPanel placeStaticAndUpdate");
		// placeStaticAndUpdate is expected to set pivot (1, 1), the top-right corner, and anchored
		// y -48.
		Assert.Equal(new Vector2(1f, 1f), Get<RectTransform>("NextTrophyPanel").pivot);
		Assert.Equal(-48f, Get<RectTransform>("NextTrophyPanel").anchoredPosition.y);

		Do("NextTrophyPanel DisappearNotification");
		Assert.False(Shown("NextTrophyPanel"));

	}

	[Fact]
	public void ClosingTheIapShopRestoresTheScreenItWasOpenedOver()
	{

		// Closing the shop over mode select and pressing again leaves mode select closed; from the
		// item shop the first press restores SHOP and the second goes to START; from AIMING it
		// shows home, then goes to START.
		Do("GameScene ShowModeSelect", "wait 0.5", "IapShop SetActive true", "UpperLeftButton ButtonPressed", "UpperLeftButton ButtonPressed");
		Assert.False(Shown("ModeSelect"));

		Do("GameScene ShowShopScreen true", "IapShop SetActive true", "UpperLeftButton ButtonPressed");
		Assert.Equal("SHOP", TextOf("Banner"));
		Assert.False(Shown("TrophyBadge"));
		Do("UpperLeftButton ButtonPressed");
		Assert.False(Shown("ItemShop"));
		Assert.Equal(GAME_STATE.START, GameScene.instance.m_eState);

		Do("set GameScene m_eState AIMING", "IapShop SetActive true", "UpperLeftButton ButtonPressed");
		Assert.Equal("home", SpriteOf("UpperLeftButton"));
		Do("UpperLeftButton ButtonPressed");
		Assert.Equal(GAME_STATE.START, GameScene.instance.m_eState);

	}

	[Fact]
	public void ClosingModeSelectPlaysOnFromIdleOrResultsAndGoesHomeOtherwise()
	{

		foreach (GAME_STATE _state in new[] { GAME_STATE.IDLE, GAME_STATE.RESULTS, GAME_STATE.SHOP })
		{

			Do("set GameScene m_eState " + _state, "GameScene ShowModeSelect", "ModeSelect ButtonCallback 0");
			Assert.False(Shown("ModeSelect"));
			Assert.Equal(_state == GAME_STATE.SHOP ? GAME_STATE.START : GAME_STATE.IDLE, GameScene.instance.m_eState);

		}

	}

}
