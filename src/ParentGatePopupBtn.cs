/*
 * Answers the parent gate with the number shown on the button's child label; a right answer hides
 * the popup and runs its action, a wrong one only hides it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ParentGatePopupBtn : MonoBehaviour
{
    public void OnBtnClick()
    {
        Text label = GetComponentInChildren<Text>();
        if(label)
        {
            int num = int.Parse(label.text);
            if(ParentGatePopup.instance.checkResult(num))
            {
                ParentGatePopup.instance.hidePopup();
                ParentGatePopup.instance.handleAction();

            }
            else
            {
                //如果点错，关闭
                ParentGatePopup.instance.hidePopup();
            }
        }
    }

    public void OnCloseBtnClick()
    {
        ParentGatePopup.instance.hidePopup();
    }
}
