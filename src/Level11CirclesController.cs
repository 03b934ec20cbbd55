/*
 * Two seconds after each reset, shrinks circle1 toward the scale of shrinkTowards. Its
 * BoxCollider2D is enabled only once the shrink ends.
 */
using UnityEngine;

public class Level11CirclesController : MonoBehaviour {

	public GameObject circle1;
	public GameObject circle2;
	public Transform shrinkTowards;
    public Transform initSize;
	bool shrinking=false;
	
	// Update is called once per frame
	void Update () {
		if (shrinking) {
			// The scale moves 0.75 units per second as a vector distance. From (1,1,1) to
			// (0.5,0.5,1) the distance is about 0.71, so the shrink takes about 0.94 seconds.
			circle1.transform.localScale = Vector3.MoveTowards(circle1.transform.localScale, shrinkTowards.localScale, 0.75f*Time.deltaTime);

            // MoveTowards lands exactly on the target, so this check is reached; only x is
            // compared.
            if (Mathf.Approximately(circle1.transform.localScale.x, shrinkTowards.localScale.x))
            {
                shrinking = false;
				circle1.GetComponent<BoxCollider2D>().enabled=true;
			}
		}
			

		
	}

	public void reset(){
		// Cancelling first stops a shrinkCircle call still pending from an earlier reset.
		CancelInvoke ();
		shrinking = false;
		circle1.GetComponent<BoxCollider2D>().enabled=false;
		circle1.transform.localScale = initSize.localScale;
		Invoke ("shrinkCircle", 2);
	}

	void shrinkCircle(){
        shrinking = true;
	}
}
