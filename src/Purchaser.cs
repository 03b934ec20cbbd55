using UnityEngine;
using UnityEngine.Purchasing;

public class Purchaser : MonoBehaviour {

    /// <summary>
    /// A restored no-ads purchase turns the ads off; otherwise nothing changes.
    /// </summary>
    public void RestoreTransactions()
    {
        if (System.Array.IndexOf(Store.RestoreTransactions(), "no_ads") >= 0)
        {
            PlayerPrefs.SetInt("free", 0);
        }
    }
}
