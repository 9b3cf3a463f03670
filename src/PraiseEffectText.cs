/// <summary>
/// The praise banners PraiseEffect can show.
/// </summary>
public class PraiseEffectText
{
    public enum TextType
    {
        PERFECT,
        GREAT,
        EXCELLENT,
        COOL,
        GOOD
    }
}
