/*
 * On mouse release after a press on this collider, reports a loss while level 15 allows play.
 */
using UnityEngine;

public class Level15Lose : MonoBehaviour {

    public Level15Controller level15Controller;
    
    void OnMouseUp()
    {
        if (level15Controller.canPlay())
            level15Controller.lose();
    }
}
