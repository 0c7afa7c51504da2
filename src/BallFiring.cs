using System ;

[System.Serializable]
public class BallFiring : UnityEngine.MonoBehaviour {
	virtual public void Start () {
		// velocity is a struct copy, so it is changed and then written back.
		var velocity = this.rigidbody.velocity;
		velocity.z = 10 ;
		this.rigidbody.velocity = velocity ;
		var pos = this.transform.position ;
		pos.y =  7.578972f ;
		pos.z = 101.5011f ;
		this.transform.position = pos ;
		
	}
	
	virtual public void OnTriggerEnter ( UnityEngine.Collider col  ) {
		if ( col.collider.name == "Platform1" ) {
		
			var pos = this.transform.position ;
			pos.z = ( 101.5011f );
			this.transform.position = pos ;
			
		}
		
	}
	
	virtual public void Update () {
		var velocity = this.rigidbody.velocity;
		velocity.z = 10 ;
		this.rigidbody.velocity = velocity ;
	}
	
	virtual public void Main () {}
}
