/*
 * Opens the parent gate so that passing it opens the configured URL or a webview.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class ParentGateButton : MonoBehaviour
{
    public void OnButtonClick()
    {

        ParentGatePopup.instance.showPopup(ParentGatePopup.ACTION_URL);
    }

    public void OnWVButtonClick()
    {
        ParentGatePopup.instance.showPopup(ParentGatePopup.ACTION_WV);
    }
}
