/*
 * Assigns the zombie mesh a material chosen at random from zombimat when the object starts.
 */
using UnityEngine;

public class zombiMatchange : MonoBehaviour {
    public SkinnedMeshRenderer zombiMesh;
    public Material[] zombimat;
	void Start () {
        zombiMesh.material = zombimat[Random.Range(0, zombimat.Length)];
	}
    public void candusur()
    {
       
    }
}
