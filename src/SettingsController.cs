/*
 * Settings screen. Enabling it retitles the banner, hides the trophy badge, points the upper-left
 * button at the close action and copies GameScene's music and sound flags into the toggles. Button
 * 0 logs a message, 1 opens the privacy policy page and 3 closes the screen and restores the
 * Settings button; 2 and any other index do nothing.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class SettingsController : MonoBehaviour
{

	[SerializeField]
	private SettingToggle m_MusicToggle;

	[SerializeField]
	private SettingToggle m_SoundsToggle;

	void OnEnable()
	{

		GameScene.instance.UpperLeftButton.SwitchButton(UpperLeftButtonSpr.Return, () => ButtonCallback(3));
		GameScene.instance.m_textModeBanner.text = "SETTINGS";
		GameScene.instance.trophyBadgeUIVisible = false;

		//match toggle state to saved setting
		m_MusicToggle.isOn = GameScene.instance.m_MusicOn;
		m_SoundsToggle.isOn = GameScene.instance.m_SoundOn;

	}

	public void ButtonCallback(int _getIndex)
	{

		//play click sfx
		ZSingleton<ZAudioMgr>.Instance.PlaySFX(AudioClips.buttonDown, 1f);

		switch (_getIndex)
		{

			case 0:
				Debug.Log("Show FAQ");
				break;
			case 1:
				Application.OpenURL("https://gamestudio.example/privacy-policy/");
				break;

			case 3:
				GameScene.instance.trophyBadgeUIVisible = true;
				GameScene.instance.SettingsMenuVisible(false);
				GameScene.instance.UpperLeftButton.SwitchButton(UpperLeftButtonSpr.Settings, ()
					=> GameScene.instance.SettingsMenuVisible(true));
				GameScene.instance.RefreshModeNameOnTab();
				break;

			default:
				break;

		}

	}

}
