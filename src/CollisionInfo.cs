/*
 * Event arguments that carry the RaycastHit of a collision.
 */
using UnityEngine;
 
public class CollisionInfo : System.EventArgs {
public RaycastHit Hit;
}
