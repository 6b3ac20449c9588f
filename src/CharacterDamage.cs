using UnityEngine;

/// <summary>
/// A zombie's hit points; ManuelZombi lets it die once they reach 0.
/// </summary>
public class CharacterDamage : MonoBehaviour {
    public float hitPoints = 100f;
}
