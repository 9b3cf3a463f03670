/*
 * Returns true unless Unity reports the device as not reachable.
 */
using UnityEngine;

public class InternetStatus
{
    public static bool CheckInternetConnection()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }
}
