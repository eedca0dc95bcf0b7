using UnityEngine;

public class BgmObj : MonoBehaviour
{

	[SerializeField]
	private AudioSource m_audioSource;

	void Start()
	{

		BgmSettingCheck();

	}

	public void BgmSettingCheck()
	{

		//the music plays only while the music setting is on
		if (GameScene.instance.m_MusicOn)
			m_audioSource.Play();
		else
			m_audioSource.Stop();

	}

}
