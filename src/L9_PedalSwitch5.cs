using System ;

[System.Serializable]
public class L9_PedalSwitch5 : UnityEngine.MonoBehaviour {
		public UnityEngine.GameObject Gate2 ;
	
	public int i ;
	
	public bool staying ;
	
	public float ClickedInY ;
	 
	public float ClickedOutY ;
	
	public float GateMaxY ;
	
	public float GateMinY ;
	public float MoveUpSpeed ;
	public float MoveDownSpeed ;
	
	
	public bool Platform ;
	
	/// <summary>
	/// Set by the first OnTriggerExit so that only one stepping loop ever runs.
	/// </summary>
	private bool stepping ;
	
	virtual public void Start () {
		
	}
	
	/// <summary>
	/// The first exit starts an endless loop that steps the gate by the set speeds, one step per
	/// vSync frame (vSyncCount sixtieths of a second); later exits leave the gate to it.
	/// </summary>
	virtual public System.Collections.IEnumerator OnTriggerExit ( UnityEngine.Collider col  )  {
		if ( stepping ) yield break ;
		stepping = true ;
		while ( true ) {
			if ( staying ) {
				if ( !( ( Gate2.transform.position.y ) > ( GateMaxY ) ) ) {
					var pos = Gate2.transform.position ;
					pos.y = ( Gate2.transform.position.y ) + ( MoveUpSpeed ) ;
					Gate2.transform.position = pos ;
				}
			}
			else {
				if ( !( ( Gate2.transform.position.y ) < ( GateMinY ) ) ) {
					var pos = Gate2.transform.position ;
					pos.y = ( Gate2.transform.position.y ) - ( MoveDownSpeed ) ;
					Gate2.transform.position = pos ;
				}
			}
			yield return new UnityEngine.WaitForSeconds( (float)UnityEngine.QualitySettings.vSyncCount / 60 );
		}
	}
	
	virtual public void Update () {
		
		if ( ( staying ) == ( true ) ) {
			// With GateMaxY 2 and MoveUpSpeed 0.3, y goes from 1.9 to 2.2 and then stops, so the
			// gate can pass a limit by up to one step.
			if ( !( ( Gate2.transform.position.y ) > ( GateMaxY ) ) ) {
				var pos = Gate2.transform.position ;
				pos.y = ( Gate2.transform.position.y ) + ( MoveUpSpeed ) ;
				Gate2.transform.position = pos ;
			}
		}
		else if ( !( ( Gate2.transform.position.y ) < ( GateMinY ) ) ) {
			var pos = Gate2.transform.position ;
			pos.y = ( Gate2.transform.position.y ) - ( MoveDownSpeed ) ;
			Gate2.transform.position = pos ;
		}
		
	}
	
	virtual public void Main () {}
}
