/*
 * Shares itself once started and creates a new webview from the prefab on each call.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class WebviewEngine : MonoBehaviour
{
	public static WebviewEngine sInstance;

	public GameObject mWebviewPrefab;

	void Start()
	{
		sInstance = this;
	}

	public void openWebview() { Instantiate(mWebviewPrefab); }
}
