using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Buys and restores the products through the store once the parent gate is answered.
/// </summary>
public class PurchaseEngine : MonoBehaviour
{
	public string[] mProductIds;

	public void realBuyProduct(int id)
	{
		string product = mProductIds[id];
		Debug.Log(Store.buy(product) ? "Bought " + product : product + " was not bought: unpaid");
	}

	public void realRestoreProduct()
	{
		List<string> restored = Store.restore();
		Debug.Log(restored.Count > 0 ? "Restored " + string.Join(", ", restored) : "Nothing restored");
	}
}
