/*
 * Drives the in-app purchase shop panel. Enabling it pauses the game, scrolls to the top, points
 * the shared upper-left button at the close action and refreshes the bottle purchase buttons. Coin
 * buttons map an index to a product ID and start the purchase directly. Bottle buttons run a
 * coroutine that waits until isBottleCollectionBought is set true from outside, then writes the
 * pack's bottle flags to PlayerPrefs. Closing restores the time scale and sets the upper-left
 * button to suit the game state underneath.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class IapController : ZSingleton<IapController>
{
	[SerializeField]
	private ScrollRect m_ScrollRect;

	[SerializeField]
	private List<IapBuyButtonObj> m_bottlesIapButtons = new List<IapBuyButtonObj>();

	private bool m_isBottleCollectionBought;
	/// <summary>
	/// Set from outside this class to release the wait in bottleBuySequence; it is reset to false
	/// before each bottle purchase starts.
	/// </summary>
	public bool isBottleCollectionBought
	{

		get { return m_isBottleCollectionBought; }
		set { m_isBottleCollectionBought = value; }

	}

	void OnEnable()
	{

		//pause game
		Time.timeScale = 0f;

		//reset scroll rect position
		m_ScrollRect.verticalNormalizedPosition = 1;

		GameScene.instance.UpperLeftButton.SwitchButton(UpperLeftButtonSpr.Return, () => ButtonCallback(0));
		GameScene.instance.m_textModeBanner.text = "IAP SHOP";
		GameScene.instance.trophyBadgeUIVisible = false;
		GameScene.instance.NextTrophyPanel.DisappearNotification();

		refreshBottleIapButtons();

		//play click sfx
		ZSingleton<ZAudioMgr>.Instance.PlaySFX(AudioClips.buttonDown, 1f);

	}

    public void CoinIapButton(int _getIndex)
    {

		// Indexes 0 to 4 pick the first five coin products; any other value, including a negative
		// one, falls through to the sixth.
		string _getId = 
			_getIndex == 0 ? ZGameMgr.instance.IAP_ID_COIN1 : 
			_getIndex == 1 ? ZGameMgr.instance.IAP_ID_COIN2 : 
			_getIndex == 2 ? ZGameMgr.instance.IAP_ID_COIN3 : 
			_getIndex == 3 ? ZGameMgr.instance.IAP_ID_COIN4 : 
			_getIndex == 4 ? ZGameMgr.instance.IAP_ID_COIN5 : ZGameMgr.instance.IAP_ID_COIN6;

		ZSingleton<ZIAPMgr>.Instance.InitInAppPurchase(_getId);

	}


	public void BottleIapButton(int _getIndex)
	{

		// Indexes 0 to 3 pick a pack and anything else picks the fantasy pack. The same index
		// selects the entry in m_bottlesIapButtons, so the list order must follow this mapping.
		string _getId =
			_getIndex == 0 ? ZGameMgr.instance.IAP_ID_CLASSICBOTTLES :
			_getIndex == 1 ? ZGameMgr.instance.IAP_ID_FOODBOTTLES :
			_getIndex == 2 ? ZGameMgr.instance.IAP_ID_GAMERBOTTLES :
			_getIndex == 3 ? ZGameMgr.instance.IAP_ID_MANMADEBOTTLES : ZGameMgr.instance.IAP_ID_FANTASYBOTTLES;

		StartCoroutine(bottleBuySequence(_getId, _getIndex));
		

	}

	IEnumerator bottleBuySequence(string _getId, int _getIndex)
	{

		yield return new WaitForEndOfFrame();
		m_isBottleCollectionBought = false;
		ZSingleton<ZIAPMgr>.Instance.InitInAppPurchase(_getId);
		// Suspends until the flag turns true; the flag alone does not say whether the purchase
		// went through, hence the PlayerPrefs check below.
		yield return new WaitUntil(() => m_isBottleCollectionBought);
		IapBuyButtonObj _getIapBtn = m_bottlesIapButtons[_getIndex];

		// A completed purchase is marked by the button's inAppIdBasis key in PlayerPrefs; without
		// it no bottles are granted.
		if (!PlayerPrefs.HasKey(_getIapBtn.inAppIdBasis))
		{
			//cancelled transaction
			yield break;
		}

		//add the bottle purchase to player prefs
		for (int i = 0; i < _getIapBtn.bottlePlayerPrefs.Length; i++)
		{

			PlayerPrefs.SetInt(_getIapBtn.bottlePlayerPrefs[i], 1);

		}
		

		refreshBottleIapButtons();

	}

	void refreshBottleIapButtons()
	{

		foreach (IapBuyButtonObj _iapBtn in m_bottlesIapButtons)
		{

			_iapBtn.refreshButton();

		}

	}

	public void ButtonCallback(int _getIndex)
	{

		//play click sfx
		ZSingleton<ZAudioMgr>.Instance.PlaySFX(AudioClips.buttonDown, 1f);

		switch (_getIndex)
		{

			case 0:
				//close popups
				gameObject.SetActive(false);
				GameScene.instance.trophyBadgeUIVisible = true;
				GameScene.instance.RefreshModeNameOnTab();

				//resume game
				Time.timeScale = 1f;

				// Restores the upper-left button and screen for the state the shop was opened
				// over; states with no case get the Home button.
				switch (GameScene.instance.m_eState)
				{

					case GAME_STATE.MODE_SELECT:
						GameScene.instance.m_ModeSelectController.RefreshModeButtons();
						break;

					case GAME_STATE.START:
						GameScene.instance.UpperLeftButton.SwitchButton(UpperLeftButtonSpr.Settings, () =>
						GameScene.instance.SettingsMenuVisible(true));
						break;

					case GAME_STATE.SHOP:
						GameScene.instance.trophyBadgeUIVisible = false;
						ShopScene.instance.SetupItem();
						GameScene.instance.UpperLeftButton.SwitchButton(UpperLeftButtonSpr.Return, () => ShopScene.instance.Back());
						break;

					default:
						GameScene.instance.UpperLeftButton.SwitchButton(UpperLeftButtonSpr.Home, () => GameScene.instance.ShowHomeUI());
						break;
				}


				break;

			default:

				break;

		}

	}

}
