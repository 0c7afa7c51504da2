using System ;

[System.Serializable]
public class L9_LandMineTrigger2 : UnityEngine.MonoBehaviour {
	public float SwitchOnY ;
	 
	public float SwitchOffY ;
	
	public bool Staying ;
	
	public UnityEngine.GameObject bomb ;

	public UnityEngine.GameObject explo ;
	
	public bool Blasted ;
	
	public UnityEngine.GameObject Gate ;
	
	public float MaxY ;

	public float MinY ;
	
	

	
	public UnityEngine.GameObject temp ;
	
	
	virtual public void Start () {
		
	}
	
	virtual public void OnTriggerStay ( UnityEngine.Collider col  ) {
		
		if ( 
			col.collider.name == "Girl_anim_edit" 
		||  col.collider.name == "Crate"
		||  col.collider.name == "FootBall"
		 ) {
			
			
			var pos = this.transform.position ;
			pos.y = ( SwitchOnY ) ;
			this.transform.position = pos ;
			Staying = true ;
			
		}
	}
	
	/// <summary>
	/// Any leaving collider resets the height; only the girl or the crate starts the gate and the
	/// bomb sequence.
	/// </summary>
	virtual public System.Collections.IEnumerator OnTriggerExit ( UnityEngine.Collider col  )  {
		var pos = this.transform.position ;
		pos.y = ( SwitchOffY ) ;
		this.transform.position = pos ;
		
		if ( 
			col.collider.name == "Girl_anim_edit" 
			|| col.collider.name == "Crate" 
		) {
			
			Staying = false ;
			
			// The wait is one vSync frame: vSyncCount sixtieths of a second, so the next frame with
			// vSync off.
			yield return new UnityEngine.WaitForSeconds( (float)UnityEngine.QualitySettings.vSyncCount / 60 );
			
			// Each step adds 0.02 while y is below MaxY. From MaxY − 0.05 it takes three steps and
			// stops at MaxY + 0.01, so it can pass MaxY by under 0.02.
			while ( ( Gate.transform.position.y ) < ( MaxY ) ) {
				pos = Gate.transform.position ;
				pos.y = ( Gate.transform.position.y ) + ( 0.02f ) ;
				Gate.transform.position = pos ;
				
				yield return new UnityEngine.WaitForSeconds ( (float)UnityEngine.QualitySettings.vSyncCount / 60 );
			}
			
			bomb.transform.position = new UnityEngine.Vector3( 5.4f, 2.0f, -42.9f) ;
			explo.transform.localScale = new UnityEngine.Vector3 ( 5.8f, 4.0f , 3.5f ) ;
		}
	}
	
	virtual public void Update () {
		
	}
	
	virtual public void Main () {}
}
