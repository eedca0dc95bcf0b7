/*
 * Cycles an Image through a sprite array at a fixed delay. Each time the object is re-enabled
 * after its first Start, the cycle restarts from frame 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ModeIconAnimObj : MonoBehaviour
{
	[SerializeField]
	private Image m_ImageComponent;

	[SerializeField]
	private Sprite[] m_frames;

	public Sprite[] frames
	{

        get { return m_frames; }
        set { m_frames = value; }


	}

	[SerializeField]
	private float m_animDelay;

	private bool m_isInit;

	void OnEnable()
	{

		if (m_isInit)
			initAnimation();

	}

	void Start()
	{

		m_isInit = true;
		initAnimation();

	}

	private int m_currentFrameIndex;
    public void initFramesFromEditor(Sprite[] _getFrames)
    {

		m_frames = _getFrames;
		// Shows the middle frame as a static preview, so the array must not be empty.
		m_ImageComponent.sprite = _getFrames[_getFrames.Length / 2];

    }

	void refreshFrame()
	{

		m_ImageComponent.sprite = m_frames[m_currentFrameIndex];

	}

	void initAnimation()
	{

		StopCoroutine("AnimSequence");
		StartCoroutine("AnimSequence");

	}

	IEnumerator AnimSequence()
	{

		m_currentFrameIndex = 0;

		while (true)
		{

			refreshFrame();
			yield return new WaitForSeconds(m_animDelay);
			// Wraps the index, e.g. with 4 frames, 3 + 1 becomes 0.
			m_currentFrameIndex = (int)Mathf.Repeat(m_currentFrameIndex + 1, m_frames.Length);

		}

	}

}
