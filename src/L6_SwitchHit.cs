using System ;

[System.Serializable]
public class L6_SwitchHit : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject Platform ;
	
	private bool swinging ;
	
	virtual public void Start () {
	
	}
	
	/// <summary>
	/// The first object entering starts an endless loop moving the platform up to y 0, then down to
	/// -10, 0.02 per 0.01 s step; later entries leave the platform to it.
	/// </summary>
	virtual public System.Collections.IEnumerator OnTriggerEnter ( UnityEngine.Collider col  )  {
		if ( swinging ) yield break ;
		swinging = true ;
		for ( ; true ; ) {
			var speed = 0.02f ;
			while ( ( Platform.transform.position.y ) < ( 0f ) ) {
				var pos = Platform.transform.position ;
				pos.y = ( Platform.transform.position.y ) + ( speed ) ;
				Platform.transform.position = pos ;
				yield return new UnityEngine.WaitForSeconds ( 0.01f ) ;
			}
			speed = -0.02f ;
			while ( ( Platform.transform.position.y ) > ( -10f ) ) {
				var pos = Platform.transform.position ;
				pos.y = ( Platform.transform.position.y ) + ( speed ) ;
				Platform.transform.position = pos ;
				yield return new UnityEngine.WaitForSeconds ( 0.01f ) ;
			}
		}
	}
	
	
	virtual public void Update () {
		
	}
	
	virtual public void Main () {}
}
