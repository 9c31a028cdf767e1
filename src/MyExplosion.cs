/*
 * Detonates once after ExplosionDelay. Every collider in DetectLayer within Radius of the offset
 * centre gets the damage calls of whichever damage components it carries, plus a push scaled by
 * how close it is. Kinematic parts tagged Trafficcarparts are replaced by a physics-enabled copy,
 * which is pushed and removed after five seconds, while the original is hidden. The object then
 * destroys itself.
 */
using UnityEngine;

public class MyExplosion : MonoBehaviour {
	
	public Vector3 CenterOffset;
	public float ExplosionDelay;
	public float Radius;
	public LayerMask DetectLayer;
	public LayerMask carlayer;
	public float pushForce;
	
	public forceDirections forceDirection;
	public enum forceDirections{Forward, Up, Forward_Up}
	
	// Use this for initialization
	void Start () {
		// Invoke finds the method by its string name, so renaming Exlode without also changing
		// this string silently stops the explosion.
		Invoke("Exlode", ExplosionDelay);
	}
	
	void Exlode(){
		Collider[] cols = Physics.OverlapSphere(transform.position + CenterOffset, Radius, DetectLayer.value);

		foreach (Collider col in cols){
			// Linear falloff: with Radius 10, a collider 4 units from the centre gets (10-4)/10 =
			// 0.6 of pushForce. Max clamps the result at 0 because OverlapSphere can report
			// colliders whose pivot lies outside the sphere.
			float force = System.Math.Max(0, Radius - Vector3.Distance(col.transform.position, transform.position + CenterOffset));
			force /= Radius;
			// Turning to face the collider on the horizontal plane makes transform.forward point
			// at it, which the Forward and Forward_Up pushes rely on.
			transform.LookAt(new Vector3(col.transform.position.x, transform.position.y, col.transform.position.z));
			if(col.GetComponent<DamageManager>()!=null){
				col.GetComponent<DamageManager>().ApplyDamage(25);
			}
			if(col.GetComponent<HitBoxEnemy>()!=null){
				col.GetComponent<HitBoxEnemy>().ondamage();
			}
			if(col.GetComponent<ShooterHealth>()!=null){
				col.GetComponent<ShooterHealth>().EnemyHealth();
			}
			if(col.GetComponent<Rigidbody>()!=null){
				// The clone gets the force instead, because a kinematic body does not respond to
				// forces.
				if(col.GetComponent<Rigidbody>().isKinematic==true && col.gameObject.tag=="Trafficcarparts" ){
					GameObject carpart = Instantiate(col.gameObject,col.gameObject.transform.position,col.gameObject.transform.rotation);
					carpart.GetComponent<Rigidbody>().isKinematic=false;
					if(carpart.GetComponent<Rigidbody>()!=null){
						switch(forceDirection){
						case forceDirections.Forward :		carpart.GetComponent<Rigidbody>().AddForce(transform.forward * pushForce*force);
							carpart.GetComponent<Rigidbody>().AddRelativeTorque(col.transform.forward*200);
							break;
						case forceDirections.Up :			carpart.GetComponent<Rigidbody>().AddForce(transform.up * pushForce*force);
							
							carpart.GetComponent<Rigidbody>().AddRelativeTorque(col.transform.forward*200);
							break;
						case forceDirections.Forward_Up :	carpart.GetComponent<Rigidbody>().AddForce((transform.forward * pushForce*force) + (transform.up * (pushForce*force/2)));
							carpart.GetComponent<Rigidbody>().AddRelativeTorque(col.transform.forward*200);
							break;
						}
					}
					Destroy(carpart, 5f);
					col.gameObject.SetActive(false);
				}
			}
			
			if (col.attachedRigidbody != null){
				switch(forceDirection){
				case forceDirections.Forward :		col.attachedRigidbody.AddForce(transform.forward * pushForce*force);
					col.attachedRigidbody.AddRelativeTorque(col.transform.forward*200);
					break;
				case forceDirections.Up :			col.attachedRigidbody.AddForce(transform.up * pushForce*force);
					col.attachedRigidbody.AddRelativeTorque(col.transform.forward*200);
					break;
				case forceDirections.Forward_Up :	col.attachedRigidbody.AddForce((transform.forward * pushForce*force) + (transform.up * (pushForce*force/2)));
					col.attachedRigidbody.AddRelativeTorque(col.transform.forward*200);
					break;
				}
			}
		}
		
		Destroy(this.gameObject);
	}
}
