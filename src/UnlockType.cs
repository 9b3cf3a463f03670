/// <summary>
/// How a skin was unlocked, for AnalyticsController.SkinUnlock.
/// </summary>
public enum UnlockType
{
}
