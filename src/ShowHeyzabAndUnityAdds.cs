/*
 * Tries to show one ad per instance, checking Unity Ads first, then an HZ video, then an HZ
 * interstitial, and showing only the first that is ready. Start forces both flags on and makes the
 * first attempt. If nothing is ready, Update repeats the check every frame until an ad shows,
 * which clears both flags.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

[Serializable]
public class ShowHeyzabAndUnityAdds : MonoBehaviour
{
	/// <summary>
	/// Static, so once any instance shows an ad, further attempts by other instances stop until
	/// another Start sets it to true again.
	/// </summary>
	public static bool showAd;

	private bool OnlyOnce;

	public static int Counter;

	public ShowHeyzabAndUnityAdds()
	{
		this.OnlyOnce = true;
	}

	private void Start()
	{
		ShowHeyzabAndUnityAdds.showAd = true;
		this.OnlyOnce = true;
		if (ShowHeyzabAndUnityAdds.showAd)
		{
			if (Advertisement.IsReady(null) && this.OnlyOnce)
			{
				Advertisement.Show(null, null);
				this.OnlyOnce = false;
				ShowHeyzabAndUnityAdds.showAd = false;
			}
			else if (HZVideoAd.isAvailable("default") && this.OnlyOnce)
			{
				HZVideoAd.show("default");
				this.OnlyOnce = false;
				ShowHeyzabAndUnityAdds.showAd = false;
			}
			else if (HZInterstitialAd.isAvailable("default") && this.OnlyOnce)
			{
				HZInterstitialAd.show("default");
				this.OnlyOnce = false;
				ShowHeyzabAndUnityAdds.showAd = false;
			}
		}
		// Increases on every Start whether or not an ad was shown.
		ShowHeyzabAndUnityAdds.Counter++;
	}

	private void Update()
	{
		if (ShowHeyzabAndUnityAdds.showAd)
		{
			if (Advertisement.IsReady(null) && this.OnlyOnce)
			{
				Advertisement.Show(null, null);
				this.OnlyOnce = false;
				ShowHeyzabAndUnityAdds.showAd = false;
			}
			else if (HZVideoAd.isAvailable("default") && this.OnlyOnce)
			{
				HZVideoAd.show("default");
				this.OnlyOnce = false;
				ShowHeyzabAndUnityAdds.showAd = false;
			}
			else if (HZInterstitialAd.isAvailable("default") && this.OnlyOnce)
			{
				HZInterstitialAd.show("default");
				this.OnlyOnce = false;
				ShowHeyzabAndUnityAdds.showAd = false;
			}
		}
	}
}
