/*
 * Plays sound 0 and opens the URL held in Utilidades.googleMoreGamesUrl; the button is disabled
 * and re-enabled within the same call.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnMoreGamesClick : MonoBehaviour {

    public SoundPlayer soundPlayer;

    public void OnMoreGamesButtonClick(Button thisButton)
    {
        soundPlayer.playSound(0);
        thisButton.interactable = false;
        Application.OpenURL(Utilidades.googleMoreGamesUrl);
        thisButton.interactable = true;
    }
}
