using System ;

[System.Serializable]
public class StopCAM : UnityEngine.MonoBehaviour {
	public bool myCheck = true ;
	
	public UnityEngine.Animation camAnim ;
	
	/// <summary>
	/// Each click on this object's collider toggles the camera animation; myCheck true means it is
	/// playing.
	/// </summary>
	virtual public bool OnMouseDown () {
		
		if ( ( myCheck ) == ( true ) ) {
			
			camAnim.animation.Stop ( ) ;
			
			myCheck = false ;
			
			return myCheck ;
			

		}
		else if ( !( myCheck ) ) {
			
			camAnim.animation.Play ( ) ;
			
			myCheck = true;
			
			return myCheck ;
		}
		
		return false ;
	}
	
	virtual public void Main () {}
}
