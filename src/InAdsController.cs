/*
 * Holds inspector references to a LevelController and a Purchaser, and exposes OnInAdsClick as a
 * public handler.
 */
using UnityEngine;
using UnityEngine.UI;

public class InAdsController : MonoBehaviour {

    public LevelController m_levelController;
    public Purchaser purchaser;

    // Use this for initialization
    void Start () {
	}
	

    public void OnInAdsClick()
    {
    }
}
