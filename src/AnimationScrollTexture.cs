/*
 * Scrolls the renderer's main texture vertically: each physics step sets its offset to (0, -time ×
 * Speed).
 */
using System ;

[System.Serializable]
public class AnimationScrollTexture : UnityEngine.MonoBehaviour {
	public float Speed = 0.25f ;
	
	virtual public void FixedUpdate () {
		float offset = ( ( ( UnityEngine.Time.time ) * ( ( - 1 ) ) ) * Speed ) ;
		this.renderer.material.mainTextureOffset = new UnityEngine.Vector2 ( ( 0 ), ( offset ) ) ;
	}
	
	virtual public void Main () {}
}
