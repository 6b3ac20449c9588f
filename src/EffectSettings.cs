using UnityEngine;

/// <summary>
/// Whether an effect is shown; FadeInOutParticles plays or stops the particles under it to follow.
/// </summary>
public class EffectSettings : MonoBehaviour {
    public bool IsVisible = true;
}
