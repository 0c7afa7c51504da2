using System ;

[System.Serializable]
public class L9_PedalSwitch4 : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject Gate2 ;
	
	public int i ;
	
	public bool staying ;
	
	public float ClickedInY ;
	 
	public float ClickedOutY ;
	
	public float GateMaxY ;
	
	public float GateMinY ;
	
	virtual public void Start () {
		
	}
	
	/// <summary>
	/// Pushes the pedal to ClickedInY and sets staying for the character or crate, but this class
	/// moves no gate itself.
	/// </summary>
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
	
	virtual public void Main () {}
}
