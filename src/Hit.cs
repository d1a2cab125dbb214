/*
 * When a collision's summed impact force exceeds 12, this object is destroyed and an optional
 * replacement prefab spawns in its place.
 */
using UnityEngine;

public class Hit : MonoBehaviour {
	public GameObject DestroyedObject;
	private GameObject temDestroy;

	 void OnCollisionEnter(Collision collision) {
		if(collision.impactForceSum.magnitude>12){
			DestroyIt();}
	}

	void DestroyIt(){
		if(DestroyedObject){
		 temDestroy= Instantiate(DestroyedObject, transform.position, transform.rotation);
			// The replacement copies this object's scale, since this Instantiate overload sets
			// only position and rotation.
			temDestroy.transform.localScale=this.transform.localScale;
			}
		Destroy(gameObject);

 }
}
