/*
 * The shared corner button. Pressing it runs whatever action SwitchButton last set, shown with a
 * matching sprite and scaled to 0.7 for the Home icon. Until the first switch, Start makes it open
 * the settings menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpperLeftButtonObj : MonoBehaviour
{

	[SerializeField]
	private Image m_ImageComponent;

	private System.Action m_ButtonAction;

	[SerializeField]
	private Sprite[] m_ButtonSprites;

	private UpperLeftButtonSpr m_currentButton;

	void Start()
	{

		m_ButtonAction = () =>
		{

			GameScene.instance.SettingsMenuVisible(true);

		};

	}
	public void ButtonPressed()
	{

		m_ButtonAction();

	}

	public void SwitchButton(UpperLeftButtonSpr _whichButton, System.Action _newButtonAction)
	{

		m_ButtonAction = _newButtonAction;
		m_currentButton = _whichButton;
		// The enum value indexes m_ButtonSprites, so the sprite order must follow
		// UpperLeftButtonSpr.
		m_ImageComponent.sprite = m_ButtonSprites[(int)m_currentButton];

		float _getScale = _whichButton == UpperLeftButtonSpr.Home ? 0.7f : 1f;
		transform.localScale = new Vector2(_getScale, _getScale);

	}

}
