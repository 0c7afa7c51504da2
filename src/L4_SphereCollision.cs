using System ;

[System.Serializable]
public class L4_SphereCollision : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject Rottrigger ;
	
	virtual public void Start () {
		
	}
	
	/// <summary>
	/// Returning IEnumerator lets the one-second wait run as a coroutine without blocking the
	/// frame.
	/// </summary>
	virtual public System.Collections.IEnumerator OnCollisionEnter ( UnityEngine.Collision col  )  {	
		 
		if ( col.collider.name == "Trigger" ) {
			
			Rottrigger.animation.Play () ;
			
			yield return new UnityEngine.WaitForSeconds( 1 );
			
			// After one second for the animation, the trigger is put back at a fixed spot.
			Rottrigger.transform.position = new UnityEngine.Vector3 ( ( 0.8085333f ), ( -1.695297f ), ( -3.67496f ) ) ;
			
			// Rotation is copied, one component set and written back each time, because
			// transform.rotation is a struct copy.
			var rotation = Rottrigger.transform.rotation ;
			rotation.x = 90 ;
			Rottrigger.transform.rotation = rotation ;
			rotation = Rottrigger.transform.rotation ;
			rotation.y = 0 ;
			Rottrigger.transform.rotation = rotation ;
			rotation = Rottrigger.transform.rotation ;
			rotation.z = 0 ;
			Rottrigger.transform.rotation = rotation ;

		}
		
	}
	
	
	virtual public void Update () {
		
	}
	
	virtual public void Main () {}
}
