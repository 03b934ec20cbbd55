/*
 * Returns false only when Unity reports NotReachable, so any carrier or local network reachability
 * counts as online.
 */
using UnityEngine;

public static class CheckInternetConnection{

	public static bool InternetStatus()
    {
        if (Application.internetReachability==NetworkReachability.NotReachable)
        {
            return false;
        }
        return true;
    }
}
