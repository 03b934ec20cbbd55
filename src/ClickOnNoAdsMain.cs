/*
 * Holds inspector references to a Purchaser and the no_ads button, with no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClickOnNoAdsMain : MonoBehaviour {

    public Purchaser purchaser;
    public Button no_ads;
}
