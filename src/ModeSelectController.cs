/*
 * Manages the mode-selection panel. GenerateModeButtons clones a template button once per
 * ModeSelectBtnStruct entry. On enable, the list scrolls so the current mode sits near the centre.
 * RefreshModeButtons updates every button, remembers the one showing its selection graphic, slides
 * the panel up 350 units into place and shows the current mode's name. Closing returns to play or
 * to the home screen, depending on the previous game state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ModeSelectController : MonoBehaviour
{


	[SerializeField]
	private RectTransform m_ModeItemsRect;

	[SerializeField]
	private GameObject m_ReferenceModeObject;

	[SerializeField]
	private ScrollRect m_ScrollRect;

	private bool m_isInit;

	[SerializeField]
	private Transform m_ModesPanelRect;

	private Vector2 m_NormalModesPanelPos;

	[SerializeField]
	private Text m_ModeNameTxt;

	[Space]
	[SerializeField]
	private ModeSelectBtnStruct[] m_ModeButtons;

	private ModeSelectButton m_LastButtonSelected;

	[Space]
	[Header("Don't Touch!")]
	[SerializeField]
	private List<ModeSelectButton> m_currentModeButtons = new List<ModeSelectButton>();

	void OnEnable()
	{

		//init and determine which mode should be shown as center as initial
		int modesCount = m_ModeButtons.Length;
		int windowRows = modesCount / 2;
		// Example with 10 modes and current mode 3: windowRows is 5 and modeRows is (10 - 3 + 1) /
		// 2 = 4, giving 0.8. The Lerp term is 0.15 at the top and shrinks toward 0, here 0.03, so
		// the position becomes 0.77.
		int modeRows = (modesCount - GameScene.instance.GetCurrentMode() + 1) / 2;

		float normalizedScrollPos = modeRows / (float)windowRows;

		m_ScrollRect.verticalNormalizedPosition = Mathf.Clamp(normalizedScrollPos - Mathf.Lerp(0.15f, 0f, normalizedScrollPos), 0, 1f);

		// On the first enable, Start does the refresh instead, after it has captured the panel's
		// resting position.
		if (m_isInit)
			RefreshModeButtons();

	}

	void Start()
	{

		m_isInit = true;
		// The resting position is read only once; each refresh animates from 350 units below it
		// back up to it.
		m_NormalModesPanelPos = m_ModesPanelRect.position;
		RefreshModeButtons();

	}

	public void ButtonCallback(int _getIndex)
	{

		gameObject.SetActive(false);
		switch (_getIndex)
		{

			case 0:
				//close popups

				switch (GameScene.instance.m_ePrevState)
				{

					// Coming from idle or results resumes play; any other previous state shows the
					// home UI.
					case GAME_STATE.IDLE:
					case GAME_STATE.RESULTS:
						GameScene.instance.Play();
						break;

					default:
						GameScene.instance.ShowHomeUI();
						break;

				}


				break;

			default:

				break;

		}

	}

	public void RefreshModeButtons()
	{

		GameScene.instance.UpperLeftButton.SwitchButton(UpperLeftButtonSpr.Return, () => ButtonCallback(0));

		foreach (ModeSelectButton _modeItems in m_currentModeButtons)
		{

			_modeItems.RefreshModeButton();

			if (_modeItems.SelectedGfx.activeInHierarchy)
			{

				m_LastButtonSelected = _modeItems;

			}

		}

		//tween callback
		LeanTween.cancel(m_ModesPanelRect.gameObject);
		Vector2 newModesPanelPos = m_NormalModesPanelPos;
		newModesPanelPos.y -= 350f;
		m_ModesPanelRect.position = newModesPanelPos;

		LeanTween.moveY(m_ModesPanelRect.gameObject, m_NormalModesPanelPos.y, 0.4f).
			setEase(LeanTweenType.easeOutCubic);
		RefreshModeSelectedName();

	}

	void RefreshModeSelectedName()
	{

		m_ModeNameTxt.text = ZSingleton<GameModesController>.Instance.GetCurrentMode.m_modeName + " MODE";

	}

	public void NewSelectedMode(ModeSelectButton _getButton)
	{

		// Takes the highlight off the button recorded by RefreshModeButtons or by the previous
		// call.
		m_LastButtonSelected.SelectedGfx.SetActive(false);
		m_LastButtonSelected = _getButton;
		RefreshModeSelectedName();

	}

	//call to initiate the modes to be automatically in order and suitable to the order of the array
	public void GenerateModeButtons()
	{

		GameModesController _gameModeController = FindObjectOfType<GameModesController>();

		m_ReferenceModeObject.SetActive(false);

		foreach (ModeSelectButton item in m_currentModeButtons)
		{
			// DestroyImmediate removes the old buttons at once, and it also works in edit mode,
			// where Destroy does not. Clearing before rebuilding leaves exactly one button per
			// entry.
			DestroyImmediate(item.gameObject);
		}
		m_currentModeButtons.Clear();

		for (int i = 0; i < m_ModeButtons.Length; i++)
		{

			GameObject _GO = Instantiate(m_ReferenceModeObject, m_ModeItemsRect, false);
			_GO.SetActive(true);

			ModeSelectButton _script = _GO.GetComponent<ModeSelectButton>();
			_script.InitModeButton(this, i, m_ModeButtons[i], _gameModeController.m_gameModes[i].m_ModeType);

			m_currentModeButtons.Add(_script);


		}

		m_ScrollRect.verticalNormalizedPosition = 1;

		Debug.LogWarning("Modes select complete!");

	}//end method

}//end class
