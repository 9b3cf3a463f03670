/// <summary>
/// Short vibrations, only while the vibrate setting is on.
/// </summary>
public static class HapticUtil
{
    public static void LightImpact()
    {
        if (ManagerData.SettingVibrate == 1)
            Vibration.Vibrate(20);
    }
}
