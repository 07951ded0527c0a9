/*
 * Restores the store purchases bound to the four IAP buttons named buttonBuy0 to buttonBuy3 when
 * the restore button is clicked. It does this only on iPhone or macOS players that have network
 * access.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class RestoreButton : MonoBehaviour
{
	IAPButton item0;
	IAPButton item1;
	IAPButton item2;
	IAPButton item3;

	public void Start()
	{
		// Each lookup throws if its named object is missing, so all four buttons must exist when
		// Start runs.
		item0 = GameObject.Find("buttonBuy0").GetComponent<IAPButton>();
		item1 = GameObject.Find("buttonBuy1").GetComponent<IAPButton>();
		item2 = GameObject.Find("buttonBuy2").GetComponent<IAPButton>();
		item3 = GameObject.Find("buttonBuy3").GetComponent<IAPButton>();
	}

	public void RestoreButtonClicked()
	{
		if (Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.OSXPlayer)
		{
			Debug.Log("iPhoneじゃない");
			return;
		}

		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			Debug.Log("サーバー接続されてない");
			return;
		}
		Debug.Log("リストアきてるうううううううううううううううううううううううううう！？？？？？？？？？？？？？");
		// shop.RisuButton is 1 only while the four restore calls run, and goes back to 0
		// afterwards.
		shop.RisuButton = 1;
		item0.RestoreProduct();
		item1.RestoreProduct();
		item2.RestoreProduct();
		item3.RestoreProduct();
		shop.RisuButton = 0;
	}
}
