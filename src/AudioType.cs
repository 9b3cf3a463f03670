public enum AudioType
{
    SoundEffECt
}
