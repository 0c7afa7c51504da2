using System ;

/// <summary>
/// Holds gate, pedal heights, hose flags and a water sound for the Inspector; Update does nothing.
/// </summary>
[System.Serializable]
public class L9_PedalSwitch3 : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject Gate2 ;
	
	public int i ;
	
	public bool staying ;
	
	public float ClickedInY ;
	 
	public float ClickedOutY ;
	
	public float GateMaxY ;
	
	public float GateMinY ;
	
	public bool Hose1Enabled ;
	
	public bool Hose2Enabled ;
	
	public bool Hose3Enabled ;
	
	public bool Hose4Enabled ;
	
	public UnityEngine.GameObject WaterSound ;
	
	virtual public void Start () {
		
	}
	
	virtual public void Update () {
		
		
	}
	
	virtual public void Main () {}
}
