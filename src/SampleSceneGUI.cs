using System ;

[System.Serializable]
public class SampleSceneGUI : UnityEngine.MonoBehaviour {
	public UnityEngine.GUISkin mySkin ;
	
	public UnityEngine.GameObject effect01 ;
	
	public UnityEngine.GameObject effect02 ;
	
	public UnityEngine.GameObject effect03 ;
	
	public UnityEngine.GameObject effect04 ;
	
	public UnityEngine.GameObject effect05 ;
	
	public UnityEngine.GameObject effect06 ;
	
	public UnityEngine.GameObject effect07 ;
	
	
	virtual public void OnGUI () {
		// The skin is set before any control so that every label and button below uses it.
		UnityEngine.GUI.skin = mySkin ;
		
		
		UnityEngine.GUI.Label ( new UnityEngine.Rect ( 70, 10, 100, 20 ), "FT FreeSample DEMO" ) ;
		
		
		// The GUIContent pairs empty text with a tooltip string. The button shows only its skin
		// style, and the string reaches GUI.tooltip while the mouse hovers over it.
		if ( UnityEngine.GUI.Button ( new UnityEngine.Rect ( 10, 40, 20, 20 ), new UnityEngine.GUIContent ( string.Empty, "FT CartoonEffect Volume02 --- DarkCircle01_5sec" ) ) ) {
			// Each click makes a new copy with no rotation. The panel keeps no reference to it, so
			// repeated clicks add more copies.
			UnityEngine.Object.Instantiate ( effect01, new UnityEngine.Vector3 ( 0f, 0f, 0f ), UnityEngine.Quaternion.Euler ( 0f, 0f, 0f ) ) ;
		}
		
		
		if ( UnityEngine.GUI.Button ( new UnityEngine.Rect ( 40, 40, 20, 20 ), new UnityEngine.GUIContent ( string.Empty, "FT MagicEffect Volume03 --- GroundFX_Fire01" ) ) ) {
			UnityEngine.Object.Instantiate ( effect02, new UnityEngine.Vector3 ( 0f, 0.1f, 0f ), UnityEngine.Quaternion.Euler ( 0f, 0f, 0f ) ) ;	
		}
		
		
		
		if ( UnityEngine.GUI.Button ( new UnityEngine.Rect ( 70, 40, 20, 20 ), new UnityEngine.GUIContent ( string.Empty, "FT ImpactEffect Volume01 --- HitEffect01" ) ) ) {
			UnityEngine.Object.Instantiate ( effect03, new UnityEngine.Vector3 ( 0f, 1.5f, 0f ), UnityEngine.Quaternion.Euler ( 0f, 0f, 0f ) ) ;			
		}

		
		if ( UnityEngine.GUI.Button ( new UnityEngine.Rect ( 100, 40, 20, 20 ), new UnityEngine.GUIContent ( string.Empty, "FT CartoonEffect Volume01 --- Landing01_1shot" ) ) ) {
			UnityEngine.Object.Instantiate ( effect04, new UnityEngine.Vector3 ( 0f, 0f, 0f ), UnityEngine.Quaternion.Euler ( 0f, 0f, 0f ) ) ;			
		}

		
		if ( UnityEngine.GUI.Button ( new UnityEngine.Rect ( 130, 40, 20, 20 ), new UnityEngine.GUIContent ( string.Empty, "FT Pulse Volume01 --- RedFlareFX_5sec" ) ) ) {
			UnityEngine.Object.Instantiate ( effect05, new UnityEngine.Vector3 ( 0f, 1.5f, 0f ), UnityEngine.Quaternion.Euler ( 0f, 0f, 0f ) ) ;	
		}
		
		
		
		if ( UnityEngine.GUI.Button ( new UnityEngine.Rect ( 160, 40, 20, 20 ), new UnityEngine.GUIContent ( string.Empty, "FT Slasher --- Slash09_Mesh" ) ) ) {
			UnityEngine.Object.Instantiate ( effect06, new UnityEngine.Vector3 ( 0f, 1.0f, 0f ), UnityEngine.Quaternion.Euler ( 0f, 0f, 0f ) ) ;
		}
		
		
		// The seventh button starts a second row 30 pixels lower, back at x 10; the first row
		// holds six buttons spaced 30 pixels apart.
		if ( UnityEngine.GUI.Button ( new UnityEngine.Rect ( 10, 70, 20, 20 ), new UnityEngine.GUIContent ( string.Empty, "FT FreeSample --- RocketFire01" ) ) ) {
			UnityEngine.Object.Instantiate ( effect07, new UnityEngine.Vector3 ( 0f, 1.0f, 0f ), UnityEngine.Quaternion.Euler ( 0f, 0f, 0f ) ) ;

		}
		
		// Mouse-over tooltip
        UnityEngine.GUI.Label(new UnityEngine.Rect(10, UnityEngine.Screen.height - 30, 300, 25), UnityEngine.GUI.tooltip);

		
	}
	
	virtual public void Main () {}
}
