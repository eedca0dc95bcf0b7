using UnityEngine;

public class ZGameMgr : MonoBehaviour
{

	public static ZGameMgr instance;

	//store product ids
	public string IAP_ID_COIN1 = "coins_1";
	public string IAP_ID_COIN2 = "coins_2";
	public string IAP_ID_COIN3 = "coins_3";
	public string IAP_ID_COIN4 = "coins_4";
	public string IAP_ID_COIN5 = "coins_5";
	public string IAP_ID_COIN6 = "coins_6";
	public string IAP_ID_CLASSICBOTTLES = "bottles_classic";
	public string IAP_ID_FOODBOTTLES = "bottles_food";
	public string IAP_ID_GAMERBOTTLES = "bottles_gamer";
	public string IAP_ID_MANMADEBOTTLES = "bottles_manmade";
	public string IAP_ID_FANTASYBOTTLES = "bottles_fantasy";

	void Awake()
	{

		instance = this;

	}

}
