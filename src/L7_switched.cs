using System ;

[System.Serializable]
public class L7_switched : UnityEngine.MonoBehaviour {
	virtual public void Start () {
		
	}
	
	/// <summary>
	/// Only the character lifts this object to a fixed height; later touches set the same y again.
	/// </summary>
	virtual public void OnCollisionEnter ( UnityEngine.Collision col  ) {
		if ( col.collider.name == "Girl_anim_edit" ) {
			var pos = this.transform.position ;
			pos.y = ( 5.970645f ) ;
			this.transform.position = pos ;
		}
	}
	
	virtual public void Update () {
		
	}
	
	virtual public void Main () {}
}
