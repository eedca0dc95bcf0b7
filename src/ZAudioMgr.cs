using UnityEngine;

public class ZAudioMgr : ZSingleton<ZAudioMgr>
{

	[SerializeField]
	private AudioSource m_audioSource;

	//one clip for each AudioClips value, in its order
	[SerializeField]
	private AudioClip[] m_audioClips;

	public void PlaySFX(AudioClips _getClip, float _getVolume)
	{

		PlaySFX(m_audioClips[(int)_getClip], _getVolume);

	}

	public void PlaySFX(AudioClip _getClip, float _getVolume = 1f)
	{

		//silent while sound is off
		if (!GameScene.instance.m_SoundOn)
			return;

		m_audioSource.PlayOneShot(_getClip, _getVolume);

	}

}
