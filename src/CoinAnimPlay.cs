using System ;

[System.Serializable]
public class CoinAnimPlay : UnityEngine.MonoBehaviour {
	virtual public void Start () {
		
	}
	
	/// <summary>
	/// Because this returns IEnumerator, Unity runs it as a coroutine, which lets it wait before
	/// the destroy.
	/// </summary>
	virtual public System.Collections.IEnumerator OnTriggerEnter ( UnityEngine.Collider col  )  {
		if (
			col.collider.name == "Girl_anim_edit" ) {
				
				animation.Play ( "HeartDest" ) ;
			
				var velocity = this.rigidbody.velocity ;
				velocity.z = 8 ;
				this.rigidbody.velocity = velocity ;
				velocity = this.rigidbody.velocity ;
				velocity.y = 6 ;
				this.rigidbody.velocity = velocity ;
				
				yield return new UnityEngine.WaitForSeconds( 1 );
				UnityEngine.Object.Destroy(this.gameObject);

			}
	}
	
	
	virtual public void Update () {
		
	}
	
	virtual public void Main () {}
}
