using UnityEngine;

/// <summary>
/// Holds the most recent instance in a static field that the parent gate uses to open the promoted
/// app's store page.
/// </summary>
public class PromoteEngine : MonoBehaviour
{
	public static PromoteEngine sInstance;

	public string mAppStoreUrl;

	void Start()
	{
		sInstance = this;
	}

	public void openAppStoreUrl()
	{
		Application.OpenURL(mAppStoreUrl);
	}
}
