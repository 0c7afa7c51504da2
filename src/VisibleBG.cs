using System ;

[System.Serializable]
public class VisibleBG : UnityEngine.MonoBehaviour {
	public bool myCheck = true ;
	
	public UnityEngine.GameObject BG ;
	
	
	/// <summary>
	/// Each click flips BG between shown and hidden; myCheck mirrors whether BG is shown and is
	/// returned.
	/// </summary>
	virtual public bool OnMouseDown () {
		
		if ( ( myCheck ) == ( true ) ) {
		
			BG.SetActive ( false ) ;
		
			myCheck = false ;
			return myCheck ;
		}
		else {
			
			if ( !( myCheck ) ) {
				
				BG.SetActive ( true ) ;
				
				myCheck = true ;
			}

			return myCheck ;
		}
	}
	
	virtual public void Main () {}
}
