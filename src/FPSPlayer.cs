using UnityEngine;

/// <summary>
/// The shooting player's health; a health reward is capped at maxcan, as Player2.odulcan caps.
/// </summary>
public class FPSPlayer : MonoBehaviour {
    public float can = 100f;
    public float maxcan = 100f;
    public void odulcanekle(float ekle)
    {
        can += ekle;
        if (can > maxcan)
        {
            can = maxcan;
        }
    }
}
