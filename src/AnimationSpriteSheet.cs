using System ;

[System.Serializable]
public class AnimationSpriteSheet : UnityEngine.MonoBehaviour {
	public int uvX = 4 ;
	
	public int uvY = 2 ;
	
	public float fps = 24.0f ;
	
	virtual public void Update () {
		var index = ( ( int ) ( ( UnityEngine.Time.time ) * ( fps ) ) ) ;
		// At 24 fps with a 4 by 2 grid, 1.5 s gives frame 36, wrapped to cell 4: column 0, row 1,
		// offset (0, 0), since rows count from the top.
		index = ( ( index ) % ( ( uvX ) * ( uvY ) ) ) ;
		var size = new UnityEngine.Vector2 ( ( 1.0f / uvX ), ( 1.0f / uvY ) ) ;
		var index_u = index % uvX ;
		var index_v = index / uvX ;
		var offset = new UnityEngine.Vector2 ( ( ( index_u ) * ( size.x ) ), ( 1.0f - ( size.y ) - ( ( index_v ) * ( size.y ) ) ) ) ;
		this.renderer.material.SetTextureOffset ( "_MainTex", offset ) ;
		this.renderer.material.SetTextureScale ( "_MainTex", size ) ;
	}
	
	virtual public void Main () {}
}
