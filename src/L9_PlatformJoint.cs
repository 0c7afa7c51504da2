using System ;

[System.Serializable]
public class L9_PlatformJoint : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject col1 ;
	
	public UnityEngine.GameObject col2 ;
	
	virtual public void Start () {
		
	}
	
	/// <summary>
	/// Checks for the character on contact, but the branch takes no action.
	/// </summary>
	virtual public void OnCollisionEnter ( UnityEngine.Collision col  ) {
		
		if ( col.collider.name == "Girl_anim_edit" ) {
		}
			
		
	}
	
	virtual public void Update () {}
	
	virtual public void Main () {}
}
