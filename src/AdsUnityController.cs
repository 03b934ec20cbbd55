/*
 * Shows a rewarded video through Unity Ads and passes the reward to
 * LevelController.OnWatchedVideo. Start initializes the ads service. ShowRewardedAd then either
 * shows an ad or grants the reward at once, and HandleShowResult grants it only after a view that
 * finished.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsUnityController : MonoBehaviour {

    public LevelController m_levelController;

    // Use this for initialization
    void Start () {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
    }

    /// <summary>
    /// The PlayerPrefs key "free" defaults to 1 when unset, so only a stored value other than 1
    /// rewards without an ad. Being offline or having no ready ad also rewards at once.
    /// </summary>
    public void ShowRewardedAd()
    {
        //Mostrar videos
        if (PlayerPrefs.GetInt("free", 1) == 1)
        {
            if (CheckInternetConnection.InternetStatus())
            {
                //Si hay internet
                if (Advertisement.IsReady("rewardedVideo"))
                {
                    //Mostar videos
                    var options = new ShowOptions { resultCallback = HandleShowResult };
                    // No reward is given here; it waits for HandleShowResult.
                    Advertisement.Show("rewardedVideo", options);
                }
                else
                {
                    //No hay video que mostrar, se entrega el premio
                    m_levelController.OnWatchedVideo();

                }
            }
            else
            {
                //No hay internet
                m_levelController.OnWatchedVideo();
            }
        }
        else
        {
            m_levelController.OnWatchedVideo();
        }
    }

    void HandleShowResult(ShowResult result)
    {
        // Skipped and Failed results give no reward.
        switch (result)
        {
            case ShowResult.Finished:
                m_levelController.OnWatchedVideo();
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;
        }
    }
}
