using System ;

[System.Serializable]
public class L5_Footballkick : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Holds kick-scene references and GUI layout values set in the Inspector; Start and Update do
	/// nothing.
	/// </summary>
	public bool GirlEntered ;
	
	public bool Kicked ;
	
	public UnityEngine.GameObject CrossFire ;
	
	public UnityEngine.GameObject CrossFireParent ;
	
	public UnityEngine.GameObject Girl ;
	
	public UnityEngine.GameObject FootBall ;
	
	public UnityEngine.GUIStyle Style ;
	
	public UnityEngine.GUIStyle Style2 ;
	public float x ;
	public float y ;
	public float w ;
	public float h ;
	
	public float i ;
	 
	virtual public void Start () {
		
	}
	
	
	virtual public void Update () {
	
	}
	
	virtual public void Main () {}
}
