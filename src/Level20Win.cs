/*
 * When play is open, cancels the bomb's pending timer and reports a win on mouse release over this
 * object.
 */
using UnityEngine;

public class Level20Win : MonoBehaviour {

    public Level20Controller level20Controller;

    void OnMouseUp()
    {
        if (level20Controller.canPlay())
        {
            level20Controller.bombController.CancelInvoke();
            level20Controller.win();
        }
    }
}
