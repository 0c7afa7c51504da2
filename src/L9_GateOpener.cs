using System ;

/// <summary>
/// Holds a gate reference for the Inspector; no behaviour runs.
/// </summary>
[System.Serializable]
public class L9_GateOpener : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject Gate ;
	
	virtual public void Start () {
		
	}
	
	virtual public void Main () {}
}
