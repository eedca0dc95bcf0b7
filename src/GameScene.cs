using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameScene : MonoBehaviour
{

	public static GameScene instance;

	public UpperLeftButtonObj UpperLeftButton;
	public Text m_textModeBanner;
	public NextTrophyPanel NextTrophyPanel;
	public ModeSelectController m_ModeSelectController;

	public GameObject m_rootUIScore;
	public GameObject m_rootMain;

	[SerializeField]
	private GameObject m_rootHome;
	[SerializeField]
	private GameObject m_trophyBadgeUI;
	[SerializeField]
	private GameObject m_settingsMenu;
	[SerializeField]
	private GameObject m_shopScene;

	public bool m_SoundOn;
	public bool m_MusicOn;

	public GAME_STATE m_eState;
	public GAME_STATE m_ePrevState;

	public bool m_winTrophyNoInterrupt;

	//the running score, set by the gameplay
	[SerializeField]
	private int m_score;

	public int GetScore
	{

		get { return m_score; }

	}

	public bool trophyBadgeUIVisible
	{

		set { m_trophyBadgeUI.SetActive(value); }

	}

	//how many of each mode's trophy scores its saved best reaches
	public int[] TrophiesCount
	{

		get
		{

			List<GameModeData> _getModes = ZSingleton<GameModesController>.Instance.m_gameModes;
			int[] _getCounts = new int[_getModes.Count];

			for (int i = 0; i < _getModes.Count; i++)
			{

				int _getBest = PlayerPrefs.GetInt(_getModes[i].m_saveName);
				_getCounts[i] = _getModes[i].m_trophyScores.FindAll(_score => _getBest >= _score).Count;

			}

			return _getCounts;

		}

	}

	void Awake()
	{

		instance = this;

		//settings are on until saved otherwise
		m_SoundOn = PlayerPrefs.GetInt("SoundOn", 1) == 1;
		m_MusicOn = PlayerPrefs.GetInt("MusicOn", 1) == 1;

	}

	void Start()
	{

		NextTrophyPanel.InitiateNextTrophy();
		ShowHomeUI();

	}

	public void SettingsMenuVisible(bool _isVisible)
	{

		m_settingsMenu.SetActive(_isVisible);

	}

	public void RefreshModeNameOnTab()
	{

		m_textModeBanner.text = ZSingleton<GameModesController>.Instance.GetCurrentMode.m_modeName;

	}

	public void ShowHomeUI()
	{

		m_eState = GAME_STATE.START;
		m_rootHome.SetActive(true);
		RefreshModeNameOnTab();
		UpperLeftButton.SwitchButton(UpperLeftButtonSpr.Settings, () => SettingsMenuVisible(true));

	}

	public void Play()
	{

		m_eState = GAME_STATE.IDLE;
		m_rootHome.SetActive(false);
		UpperLeftButton.SwitchButton(UpperLeftButtonSpr.Home, () => ShowHomeUI());

	}

	public void ShowModeSelect()
	{

		//the mode select returns to where it was opened from
		m_ePrevState = m_eState;
		m_eState = GAME_STATE.MODE_SELECT;
		m_ModeSelectController.gameObject.SetActive(true);

	}

	public void ChangeMode(int _getModeID)
	{

		ZSingleton<GameModesController>.Instance.m_currentMode = _getModeID;
		ZSingleton<GameModesController>.Instance.SetCurrentModeActive = true;
		RefreshModeNameOnTab();

	}

	public int GetCurrentMode()
	{

		return ZSingleton<GameModesController>.Instance.m_currentMode;

	}

	public void ShowShopScreen(bool _isVisible)
	{

		m_shopScene.SetActive(_isVisible);

		if (!_isVisible)
			return;

		m_eState = GAME_STATE.SHOP;
		trophyBadgeUIVisible = false;
		ShopScene.instance.SetupItem();
		UpperLeftButton.SwitchButton(UpperLeftButtonSpr.Return, () => ShopScene.instance.Back());

	}

}
