/*
 * Keeps a hit-point count that ApplyDamage lowers, and removes the object once it reaches zero or
 * below.
 */
using UnityEngine;

public class DamageManager : MonoBehaviour {
	
	public int HP = 100;
	
	public void ApplyDamage(int damage){
		HP -= damage;
		if(HP <= 0){
			Destroy(this.gameObject);
		}
	}
}
