/// <summary>
/// Three item effects: pulsing, fading, or none, numbered 0 to 2.
/// </summary>
public enum ItemEffect
{
    Pulsing = 0,
    Fade = 1,
    None = 2,
}
