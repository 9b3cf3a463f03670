/// <summary>
/// Integrity flag that ManagerData's LevelData setter writes.
/// </summary>
public static class Management
{
    public static int IntegrityState;
}
