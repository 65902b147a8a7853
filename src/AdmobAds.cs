/*
 * Starts the admob plugin with the two inspector IDs, keeps this object across scene loads and
 * preloads an interstitial for ShowVideo.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using admob;

public class AdmobAds : MonoBehaviour
{
	public string BannerId;
	public string VideoId;

	public static AdmobAds Instance { get; set; }
	// Use this for initialization
	void Start()
	{
		Instance = this;
		DontDestroyOnLoad(this.gameObject);
		Admob.Instance().initAdmob(BannerId, VideoId);
		Admob.Instance().loadInterstitial();

	}


	public void ShowBanner()
	{
		Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0);
	}

	public void ShowVideo()
	{
		// Does nothing if the preloaded interstitial has not finished loading.
		if (Admob.Instance().isInterstitialReady())
		{
			Admob.Instance().showInterstitial();

		}

	}
}
