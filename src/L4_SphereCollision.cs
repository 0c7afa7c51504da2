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
			
			// Its angles are copied, set to 90, 0 and 0 degrees and written back once, because
			// transform.eulerAngles is a struct copy.
			var rotation = Rottrigger.transform.eulerAngles ;
			rotation.x = 90 ;
			rotation.y = 0 ;
			rotation.z = 0 ;
			Rottrigger.transform.eulerAngles = rotation ;

		}
		
	}
	
	
	virtual public void Update () {
		
	}
	
	virtual public void Main () {}
}
