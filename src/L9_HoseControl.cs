using System ;

[System.Serializable]
public class L9_HoseControl : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject hose1 ;
	
	public UnityEngine.GameObject hose2 ;
	
	public UnityEngine.GameObject hose3 ;
	
	public UnityEngine.GameObject hose4 ;
	
	public bool hose1Enabled ;
	
	public bool hose2Enabled ;
	
	public bool hose3Enabled ;
	
	public bool hose4Enabled ;
	
	virtual public void Start () {
		
	}
	
	/// <summary>
	/// Unity calls this on every physics step for each collider that stays inside the trigger.
	/// </summary>
	virtual public void OnTriggerStay ( UnityEngine.Collider col  ) {
		
		//Hose 1
		if ( ( hose1Enabled ) == ( true ) ) {
			
		}
		
	}
	 
	virtual public void Update () {
		
	}
	
	virtual public void Main () {}
}
