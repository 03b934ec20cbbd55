/*
 * Gates play for level 15. win reports -1 to LevelController.CheckAnswer and locks play. lose
 * reports -2 and unlocks play after 0.7 seconds. Enabling the object unlocks play.
 */
using UnityEngine;

public class Level15Controller : MonoBehaviour {

    public LevelController levelController;

    bool bCanPlay = true;

    public bool canPlay()
    {
        return bCanPlay;
    }

    public void win()
    {
        stop();
        levelController.CheckAnswer(-1);
    }

    public void lose()
    {
        stop();
        levelController.CheckAnswer(-2);
        Invoke("play", 0.7f);
    }

    public void stop()
    {
        bCanPlay = false;
    }

    public void play()
    {
        bCanPlay = true;
    }

    void OnEnable() {
        play();
    }
}
