/*
 * Removes its whole object from the scene when ondamage is called.
 */
using UnityEngine;

public class HitBoxEnemy : MonoBehaviour {
	
	public void ondamage(){
		Destroy(this.gameObject);
	}
}
