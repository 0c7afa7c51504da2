using System ;

/// <summary>
/// Holds a gate reference, a counter and a flag for the Inspector; no behaviour runs.
/// </summary>
[System.Serializable]
public class L5_PedalSwitch : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject Gate2 ;
	
	public int i ;
	
	public bool staying ;
	
	virtual public void Start () {
		
	}
	
	
	virtual public void Main () {}
}
