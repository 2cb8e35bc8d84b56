/*
 * Switches between the parent gate and shop popups by setting their scale, and sends shop purchase
 * or restore clicks through the parent gate with the matching action.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class ParentCanvas : MonoBehaviour
{
	public GameObject parentGatePopup;
	public GameObject parentShopPopup;
	// Start is called before the first frame update
	void Start()
	{

	}



	/// <summary>
	/// Hides the gate and shows the shop; a popup reference left unassigned is skipped.
	/// </summary>
	public void OpenShopPopup()
	{
		if(parentGatePopup)
		{
			parentGatePopup.gameObject.transform.localScale = new Vector2(0f, 0f);
		}
		
		if (parentShopPopup)
		{
			parentShopPopup.gameObject.transform.localScale = new Vector2(1f, 1f);
		}
	}

	public void CloseShopPopup()
	{
		
		if (parentShopPopup)
		{
			parentShopPopup.gameObject.transform.localScale = new Vector2(0f, 0f);
		}

	}

	public void OnPurchaseButtonClick()
	{
		CloseShopPopup();
		ParentGatePopup.instance.showPopup(ParentGatePopup.ACTION_BUY);
	}

	public void OnRestoreButtonClick()
	{
		CloseShopPopup();
		ParentGatePopup.instance.showPopup(ParentGatePopup.ACTION_RESTORE);
	}
}
