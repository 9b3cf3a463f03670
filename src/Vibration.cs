/*
 * Static helper that passes a vibration length to an Android vibrator Java object, but only when
 * isAndroid reports true.
 */
using UnityEngine;

public static class Vibration
{
    public static AndroidJavaClass unityPlayer;
    public static AndroidJavaObject currentActivity;
    public static AndroidJavaObject vibrator;

    public static void Vibrate(long milliseconds)
    {
        if (isAndroid())
        {
            vibrator.Call("vibrate", milliseconds);
            return;
        }
    }

    private static bool isAndroid()
    {
        return false;
    }
}
