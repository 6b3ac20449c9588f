/*
 * Holds Player2's health, shows it on a TextMesh, and reports failure to oyunkontrol once it
 * reaches zero.
 */
using UnityEngine;
 
public class Player2 : MonoBehaviour
{
public static Player2 Instance;
public float player2Can;
public bool player2canli;
public TextMesh player2cantext;
public oyunkontrol oyun;
private float player2maxcan;
private void Awake ()
{
Instance = this;
}
 
private void Start ()
{
player2maxcan = player2Can;
player2cantext.text = "HELP";
player2canli = true;
}
 
 
/// <summary>
/// Ignored once health is zero; a hit that passes zero clamps it to 0.
/// </summary>
public void candus(float dus){
if (player2Can > 0) {
player2Can -= dus;
if (player2Can <= 0f) {
Die ();
player2Can = 0f;
}
player2cantext.text = "" + (int)player2Can;
}
}
 
private void Die(){
// This guard makes sure Fail is called only once.
if (player2canli) {
player2canli = false;
oyun.Fail ();
}
}
 
public void odulcan(float ekle){
player2Can += ekle;
if (player2Can > player2maxcan) {
player2Can = player2maxcan;
}
player2cantext.text = "" + (int)player2Can;
}
 
}
