/*
 * Plays sound 0 and opens the game's store page. The button is disabled and re-enabled within the
 * same call, before any frame passes.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnRateClick : MonoBehaviour {

    public SoundPlayer soundPlayer;

    public void OnRateButtonClick(Button thisButton)
    {
        soundPlayer.playSound(0);
        thisButton.interactable = false;
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.thehardestquizthree");
        thisButton.interactable = true;
    }
}
