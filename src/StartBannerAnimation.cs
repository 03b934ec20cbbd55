/*
 * Exposes a public OnPlayStarts method for other objects to call.
 */
using UnityEngine;

public class StartBannerAnimation : MonoBehaviour {

    public void OnPlayStarts()
    {
    }
}
