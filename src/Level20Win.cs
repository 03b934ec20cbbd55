using UnityEngine;

public class Level20Win : MonoBehaviour {

    public Level20Controller level20Controller;

    /// <summary>
    /// Ignored while input is blocked after a result.
    /// </summary>
    void OnMouseUp()
    {
        if (level20Controller.canPlay())
            level20Controller.win();
    }
}
