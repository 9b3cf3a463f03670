/// <summary>
/// One level's entry in LevelResource.levelInfos.
/// </summary>
[System.Serializable]
public class LevelInfo
{
    public string levelName;
    public bool IsCaveB;
}
