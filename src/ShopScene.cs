using UnityEngine;

public class ShopScene : MonoBehaviour
{

	public static ShopScene instance;

	//each bottle's PlayerPrefs key and the lock shown over it until it is unlocked
	[SerializeField]
	private string[] m_bottleKeys;
	[SerializeField]
	private GameObject[] m_bottleLocks;

	void Awake()
	{

		instance = this;

	}

	public void SetupItem()
	{

		GameScene.instance.m_textModeBanner.text = "SHOP";

		for (int i = 0; i < m_bottleKeys.Length; i++)
		{

			m_bottleLocks[i].SetActive(PlayerPrefs.GetInt(m_bottleKeys[i]) == 0);

		}

	}

	public void Back()
	{

		GameScene.instance.ShowShopScreen(false);
		GameScene.instance.trophyBadgeUIVisible = true;
		GameScene.instance.ShowHomeUI();

	}

}
