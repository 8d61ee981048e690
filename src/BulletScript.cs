using UnityEngine;

public class BulletScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// One push along the bullet's own facing, ignoring its mass.
		GetComponent<Rigidbody>().AddForce(transform.TransformDirection(Vector3.forward *5000), ForceMode.Acceleration);
		Destroy (this.gameObject , 5);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter(Collision col){

		if(col.gameObject.tag =="Player"){	
		}
	}

}
