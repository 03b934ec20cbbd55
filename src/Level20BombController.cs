/*
 * After each reset, shows 1, and one second later shows 0 and reports a loss to Level20Controller.
 */
using UnityEngine;

public class Level20BombController : MonoBehaviour {

    public Level20Controller level20Controller;
    public TextMesh number;

    public void reset(){
		CancelInvoke ();
		number.text = "1";
		Invoke ("lose", 1);
	}

	void lose(){
		number.text = "0";
		level20Controller.lose ();
	}
}
