/// <summary>
/// Shop event settings.
/// </summary>
public static class EventManager
{
    /// <summary>
    /// True lets the unlock buttons skip the rewarded ad and turns the random-unlock buttons on.
    /// </summary>
    public static bool isButtonEvent;

    /// <summary>
    /// Seconds between shop items popping in.
    /// </summary>
    public static float itemAnimDelay = 0.1f;

    public static bool GetButton()
    {
        return isButtonEvent;
    }

    public static float GetItemAnimDelay()
    {
        return itemAnimDelay;
    }
}
