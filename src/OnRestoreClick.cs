/*
 * Forwards a click to the Purchaser's RestoreTransactions.
 */
using UnityEngine;

public class OnRestoreClick : MonoBehaviour {

    public Purchaser purchaser;

    public void OnClick()
    {
        purchaser.RestoreTransactions();
    }
}
