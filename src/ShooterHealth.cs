/*
 * Counts down from 3, one per EnemyHealth call, and destroys the object on the third call.
 */
using UnityEngine;

public class ShooterHealth : MonoBehaviour {
	
	public int Health = 3;
	
	public void EnemyHealth(){
		Health--;
		if(Health <= 0){
			Destroy(this.gameObject);
		}
	}
}
