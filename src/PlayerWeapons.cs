using UnityEngine;

/// <summary>
/// The battle's live ammo is kept under "mermi"; oyunkontrol.Awake reads it from the chosen
/// weapon's saved-ammo key, and mermiset writes it back there.
/// </summary>
public class PlayerWeapons : MonoBehaviour {
    public void Odul_mermiset(int ekle)
    {
        PlayerPrefs.SetInt("mermi", PlayerPrefs.GetInt("mermi") + ekle);
    }
    public void mermiset()
    {
        PlayerPrefs.SetInt(oyunkontrol.Instance.silahmermi[PlayerPrefs.GetInt("testsilah")], PlayerPrefs.GetInt("mermi"));
    }
}
