using System ;

/// <summary>
/// Holds a platform reference and a count for the Inspector; no behaviour runs.
/// </summary>
[System.Serializable]
public class L5_GreenColl : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject Platform ;
	
	public int Count ;
	
	virtual public void Start () {
		
	}
	
	
	virtual public void Update () {
		
		
		
	}
	
	virtual public void Main () {}
}
