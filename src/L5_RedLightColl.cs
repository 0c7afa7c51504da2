using System ;

/// <summary>
/// Holds a fence reference for the Inspector; no behaviour runs.
/// </summary>
[System.Serializable]
public class L5_RedLightColl : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject Fence ;
	
	virtual public void Start () {
		
	}
	
	
	virtual public void Update () {
		
	}
	
	virtual public void Main () {}
}
