using System ;

[System.Serializable]
public class L9_PedalSwitch1 : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject Gate2 ;
	
	public int i ;
	
	public bool staying ;
	
	public float ClickedInY ;
	 
	public float ClickedOutY ;
	
	public float GateMaxY ;
	
	public float GateMinY ;
	
	virtual public void Start () {
		
	}
	
	virtual public void OnTriggerStay ( UnityEngine.Collider col  ) {
		
		if ( 
				col.collider.name == "Girl_anim_edit" 
			|| col.collider.name == "Crate" 
		) {
			var pos = this.transform.position ;
			pos.y = ( ClickedInY ) ;
			this.transform.position = pos ;
			UnityEngine.Debug.Log ( i ) ;
			staying = true ;
		}
	}
	
	virtual public void Update () {
		
		if ( ( staying ) == ( true ) ) {
			
			// The step runs while y is at most GateMaxY, so the gate ends up to 0.02 above it. The
			// rate is per frame, so its speed follows the frame rate.
			if ( !( ( Gate2.transform.position.y ) > ( GateMaxY ) ) ) {
				var pos = Gate2.transform.position ;
				pos.y = ( Gate2.transform.position.y ) + ( 0.02f ) ;
				Gate2.transform.position = pos ;
			}
			
		}
		
	}
	
	virtual public void Main () {}
}
