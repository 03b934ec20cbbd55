/*
 * When a mouse press that began on this collider is released, reports a loss if level 11 allows
 * play.
 */
using UnityEngine;

public class Level11ControllerLose : MonoBehaviour {

    public Level11Controller level11Controller;

    void OnMouseUp()
    {
        if (level11Controller.canPlay())
            level11Controller.lose();
    }
}
