using System ;

[System.Serializable]
public class DeadTime : UnityEngine.MonoBehaviour {
	public float deadTime ;
	
	/// <summary>
	/// Schedules destruction deadTime seconds after the object wakes; zero removes it at the end of
	/// the frame.
	/// </summary>
	virtual public void Awake () {UnityEngine.Object.Destroy ( 	this.gameObject, deadTime ) ;}
	
	virtual public void Main () {}
}
