/*
 * Tries to show one ad per object lifetime: Unity Ads first, then an HZVideoAd, then an
 * HZInterstitialAd. Start makes the first attempt. If none is ready, Update repeats the same check
 * each frame until one shows, after which both flags are down and nothing more happens.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.Advertisements;

/// <summary>
/// Pairs an integer id with an untyped payload.
/// </summary>
public class LTEvent
{
	public int id;
	public object data;
	
	public LTEvent(int id, object data)
	{
		this.id = id;
		this.data = data;
	}
}
public class ShowHeyzabAndUnityAdds : MonoBehaviour
{

    public static bool showAd;
    /// <summary>
    /// Per instance and set true only in Start, so once this instance shows an ad, setting showAd
    /// from elsewhere brings no second ad.
    /// </summary>
    bool OnlyOnce = true;

    /// <summary>
    /// Counts Start calls across all instances and scene loads, whether or not an ad was shown.
    /// </summary>
    public static int Counter = 0;

    void Start()
    {
        showAd = true;
        OnlyOnce = true;
        if (showAd)
        {
            if (Advertisement.IsReady() && OnlyOnce)
            {
                Advertisement.Show();
                OnlyOnce = false;
                showAd = false;

            }
            else
                if (HZVideoAd.isAvailable() && OnlyOnce)
                {
                    HZVideoAd.show();
                    OnlyOnce = false;
                    showAd = false;

                }
                else
                    if (HZInterstitialAd.isAvailable() && OnlyOnce)
                    {
                        HZInterstitialAd.show();
                        OnlyOnce = false;
                        showAd = false;

                    }
        
        }
        Counter++;
    }
    void Update()
    {

             if (showAd)
             {
                 if (Advertisement.IsReady() && OnlyOnce)
                 {
                     Advertisement.Show();
                     OnlyOnce = false;
                     showAd = false;

                 }
                 else
                     if (HZVideoAd.isAvailable() && OnlyOnce)
                     {
                         HZVideoAd.show();
                         OnlyOnce = false;
                         showAd = false;

                     }
                     else
                         if (HZInterstitialAd.isAvailable() && OnlyOnce)
                         {
                             HZInterstitialAd.show();
                             OnlyOnce = false;
                             showAd = false;

                         }
                 
             }
    }

   
       
    }
