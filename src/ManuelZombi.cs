/*
 * Drives one enemy that walks by NavMeshAgent toward the object tagged Player2. It switches to a
 * random attack animation on touching that object and handles its own death once CharacterDamage
 * hit points reach zero. Start picks a random material and walk animation and reads the agent
 * speed from PlayerPrefs. Update watches hit points, and candusur applies damage to Player2.
 */
using UnityEngine;
using UnityEngine.AI;
public class ManuelZombi : MonoBehaviour
{
public Transform player2;
private NavMeshAgent agent;
private CharacterDamage dmg; 
public SkinnedMeshRenderer zombiMesh;
public Material[] zombimat;
private Animator anim;
private AudioSource ses;
public AudioClip vurma;
private bool canli;
 
void Start ()
{
ses = GetComponent<AudioSource> ();
zombiMesh.material = zombimat [Random.Range (0, zombimat.Length)];
canli = true;
anim = GetComponent<Animator>();
agent = GetComponent<NavMeshAgent>();
dmg = GetComponent<CharacterDamage> ();
player2 = GameObject.FindWithTag("Player2").transform;
agent.destination = player2.position;
// Integer Random.Range excludes the upper bound, so this gives 1 or 2.
int randomizyurume = Random.Range (1, 3);
anim.SetInteger ("Walk", randomizyurume);
agent.speed = PlayerPrefs.GetFloat ("manuelspeed");
 
}
 
private void OnTriggerEnter(Collider other)
{
if (other.gameObject.tag == "Player2") {
anim.SetInteger ("Walk", 0);
int randomizsaldiri = Random.Range (1, 3);
anim.SetInteger("Attack", randomizsaldiri);
agent.Stop ();
}
}
 
 
 
 
// Update is called once per frame
void Update ()
{
// The canli flag makes this block run only once per enemy.
if (dmg.hitPoints <= 0 && canli) {
canli = false;
anim.SetInteger ("Attack", 0);
anim.SetTrigger ("Die");
agent.Stop();
// Yields 1 to 9. Values 1, 2 and 3 each make one oyunkontrol call, and the other six values call
// sesyukle.
int randomizodul = Random.Range (1, 10);
if (randomizodul == 1) {
oyunkontrol.Instance.Player_2_Odul_Can (new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z));
} else if (randomizodul == 2) {
oyunkontrol.Instance.Player_2_Odul_Bullet (new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z));
}else if (randomizodul == 3) {
oyunkontrol.Instance.Player_2_Odul_Para (new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z));
}else{
oyunkontrol.Instance.sesyukle ();
}
oyunkontrol.Instance.cikolunce ();
GetComponent<CapsuleCollider> ().enabled = false;
oyunkontrol.Instance.dusmanoldu ();
Destroy (gameObject, 3f);
}
}
public void candusur(){
if (oyunkontrol.Instance.oyunaktif) {
Player2.Instance.candus (5f);
ses.PlayOneShot (vurma);
}
}
}
