/*
 * Shows a multiplication question as a parent gate and, when it is answered correctly, runs the
 * action chosen on opening: purchase, promotion, URL, webview or restore. showPopup records the
 * action and builds a new question; answer buttons call checkResult, then hidePopup and
 * handleAction. Visibility is set by scale, so the object stays active while hidden.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ParentGatePopup : MonoBehaviour
{
    public const int ACTION_BUY = 1;
    public const int ACTION_PROMOTE = 2;
    public const int ACTION_URL = 3;
    public const int ACTION_WV = 4;
    public const int ACTION_RESTORE = 5;

    public Text mNum1;//x
    public Text mNum2;//y
    public Text mNum3;
    public Text mNum4;
    public Text mNum5;
    public Text mNum6;

    public string mUrl;

    public GameObject wvPrefab;

    private int mTotal;
    private int mCurProduct;

    private int mAction;

    public static ParentGatePopup instance;

    /// <summary>
    /// Keeps the first instance as the shared one; later copies do not replace it.
    /// </summary>
    private void Awake()
    {
        if(instance == null)
        {
            instance = this;
        }
    }

    public void showPopup(int action)
    {
        mAction = action;
        initData();
        gameObject.transform.localScale = new Vector2(1f, 1f);
    }

    public void hidePopup()
    {
        gameObject.transform.localScale = new Vector2(0f, 0f);
    }


    void initData()
    {
        // The upper bound is excluded, so both factors are 1 to 9 and the product is 1 to 81.
        int x = Random.Range(1, 10);
        int y = Random.Range(1, 10);
        int total = x * y;
        mTotal = total;

        mNum1.text = x + "";
        mNum2.text = y + "";

        ArrayList list = new ArrayList();
        // Wrong choices lie between x and 98.
        list.Add(Random.Range(x, 99));
        list.Add(Random.Range(x, 99));
        list.Add(Random.Range(x, 99));

        // Inserting at position 0 to 3 in the three-item list places the answer anywhere among
        // four; e.g. x=3, y=4, list [50,7,33] and position 1 give [50,12,7,33].
        int randomPos = Random.Range(0, 4);
        list.Insert(randomPos, total);

        mNum3.text = list[0] + "";
        mNum4.text = list[1] + "";
        mNum5.text = list[2] + "";
        mNum6.text = list[3] + "";
    }

    public bool checkResult(int num)
    {
        return mTotal == num;
    }

    public void handleAction()
    {
        // Action codes other than the five constants do nothing.
        switch (mAction)
        {
            case ACTION_BUY:
                realBuyPurchase();
                break;
            case ACTION_PROMOTE:
                realOpenPromote();
                break;
            case ACTION_URL:
                openUrl();
                break;
            case ACTION_WV:
                openWebview();
                break;
            case ACTION_RESTORE:
                realRestore();
                break;
        }
    }

    void openWebview()
    {
        WebviewEngine.sInstance.openWebview();
    }

    void realBuyPurchase()
    {
        PurchaseEngine handler = GameObject.FindObjectOfType<PurchaseEngine>();
        if(handler)
        {
            // Uses the id from setCurProduct, which is 0 until set.
            handler.realBuyProduct(mCurProduct);
        }
    }

    void realRestore()
    {
        PurchaseEngine handler = GameObject.FindObjectOfType<PurchaseEngine>();
        if (handler)
        {
            handler.realRestoreProduct();
        }
    }

    void realOpenPromote()
    {
        if (PromoteEngine.sInstance)
        {
            PromoteEngine.sInstance.openAppStoreUrl();
        }

    }

    public void setCurProduct(int id)
    {
        mCurProduct = id;
    }

    public void openUrl()
    { 
        Application.OpenURL(mUrl);
    }
    
}
