/*
 * On mouse release after a press on this collider, reports a loss while level 7 allows play.
 */
using UnityEngine;

public class Level7ClickError : MonoBehaviour {

    public Level7Controller level7Controller;

    void OnMouseUp()
    {
        if (level7Controller.canPlay())
            level7Controller.lose();
    }
}
