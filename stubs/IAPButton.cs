// Stand-in for the billing button (UnityEngine.Purchasing.IAPButton): the store answers unpaid.
// A player's purchase fails and runs the failure handler; restore finds nothing. Only a test's own
// call may report a paid purchase.
using System;
using UnityEngine;

namespace UnityEngine.Purchasing
{
	public class IAPButton : MonoBehaviour
	{
		public string productId;
		public Action onPurchaseComplete;
		public Action onPurchaseFailed;

		public void Purchase()
		{
			Debug.Log("store: " + productId + " not paid");
			if (onPurchaseFailed != null) onPurchaseFailed();
		}

		public void RestoreProduct()
		{
			Debug.Log("store: nothing to restore for " + productId);
		}
	}
}
