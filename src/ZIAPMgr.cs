using UnityEngine;

public class ZIAPMgr : ZSingleton<ZIAPMgr>
{

	public void InitInAppPurchase(string _getId)
	{

		//the store answers on a later frame
		StoreBilling.Purchase(_getId, (bool _isPaid) =>
		{

			//a paid purchase is kept under its own id
			if (_isPaid)
				PlayerPrefs.SetInt(_getId, 1);

			//the shop's purchase flow waits for this, paid or not
			IapController _getIapController = ZSingleton<IapController>.Instance;
			if (_getIapController != null)
				_getIapController.isBottleCollectionBought = true;

		});

	}

}
