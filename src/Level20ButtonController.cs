/*
 * Places the level 20 button at a random point in the rectangle between the two corner transforms,
 * keeping its z, and turns a click on this object into a win.
 */
using UnityEngine;

public class Level20ButtonController : MonoBehaviour {

    public Level20Controller level20Controller;
    public Level20BombController level20BombController;
    public GameObject button;
    public Transform leftCorner;
    public Transform rightCorner;

    public void reset(){
		float posX = Random.Range (leftCorner.position.x, rightCorner.position.x);
		float posY = Random.Range (leftCorner.position.y, rightCorner.position.y);

		button.transform.position = new Vector3 (posX, posY, button.transform.position.z);
	}

    void OnMouseUp()
    {
        if (level20Controller.canPlay())
        {
            // The bomb's pending lose is not gated by canPlay, so it must be cancelled or it would
            // still report a loss after the win.
            level20BombController.CancelInvoke();
            level20Controller.win();
        }
    }
}
