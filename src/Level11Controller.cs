/*
 * Gates play for level 11. win reports -1 to LevelController.CheckAnswer and keeps play locked
 * until the next enable. lose reports -2 and unlocks play after 0.7 seconds. Each enable unlocks
 * play and resets the circles.
 */
using UnityEngine;

public class Level11Controller : MonoBehaviour {

    public LevelController levelController;
    public Level11CirclesController circlesController;

    bool bCanPlay=true;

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
        circlesController.reset();
    }
}
