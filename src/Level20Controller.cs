/*
 * Gates play for level 20 like the other level controllers. On each enable it unlocks play, starts
 * the bomb's one-second timer and moves the button to a new random spot.
 */
using UnityEngine;

public class Level20Controller : MonoBehaviour {

    public LevelController levelController;
    public Level20BombController bombController;
    public Level20ButtonController buttonController;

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
        // The bomb timer is not restarted here; only the next enable starts a new countdown.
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
        bombController.reset();
        buttonController.reset();
    }
}
