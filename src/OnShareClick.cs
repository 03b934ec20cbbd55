/*
 * Shares a store link through the Facebook SDK in three steps: initialize the SDK if needed, log
 * in with public_profile read permission if needed, then post the link. Each step continues from a
 * callback, so the share can happen long after the click handler returns.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class OnShareClick : MonoBehaviour {

    public SoundPlayer soundPlayer;

    public void OnShareButtonClick(Button thisButton)
    {
        soundPlayer.playSound(0);
        thisButton.interactable = false;

        if (!FB.IsInitialized)
        {
            FB.Init(OnInitComplete, null, null);
        }
        else
        {
            OnInitComplete();
        }

        // This runs before any init or login finishes, so the button is usable again at once.
        thisButton.interactable = true;
    }

    void OnInitComplete()
    {
        if (!FB.IsLoggedIn)
        {
            List<string> permissions = new List<string>();
            permissions.Add("public_profile");
            FB.LogInWithReadPermissions(permissions, LoginCallback);
        }
        else
        {
            Share();
        }
    }

    void LoginCallback(IResult result)
    {
        // A cancelled or failed login leaves FB.IsLoggedIn false, so nothing is shared.
        if (FB.IsLoggedIn)
        {
            Share();
        }
    }

    void Share()
    {
        FB.ShareLink(new Uri("https://play.google.com/store/apps/details?id=com.examplestudio.thehardestquizthree"),
            "The Hardest Quiz 3",
            "For those seeking a great challenge!",
            new Uri("http://assets.example/release/imposible/multi/facebook/img/en/icon.png"),
            ShareCallback);
    }

    void ShareCallback(IShareResult result)
    {
        // Each result overwrites the previous "log" value, and the concatenation turns a null
        // RawResult into an empty string.
        PlayerPrefs.SetString("log", "" + result.RawResult);
    }
}
