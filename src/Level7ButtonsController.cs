/*
 * Each reset runs a timed sequence. The die button shows at once and textDie appears at 2 seconds.
 * At 4 seconds both give way to the green button and textWin.
 */
using UnityEngine;

public class Level7ButtonsController : MonoBehaviour {

    public GameObject buttonDie;
    public GameObject buttonGreen;
    public GameObject textDie;
    public GameObject textWin;

    public void reset(){
		// Cancelling first keeps an earlier reset's timers from firing during the new sequence.
		CancelInvoke ();
		buttonGreen.SetActive (false);
		textWin.SetActive (false);
		textDie.SetActive (false);
		buttonDie.SetActive (true);
		Invoke ("showText", 2);
		Invoke ("showButton", 4);
	}

	void showText(){
		textDie.SetActive (true);
	}

	void showButton(){
		textDie.SetActive (false);
		buttonDie.SetActive (false);
		buttonGreen.SetActive (true);
		textWin.SetActive (true);
	}
}
