/*
 * Handles the player's death, a three-second intro caption and the camera zoom-out for level12,
 * through Unity callbacks matched on collider names. Touching a sphere or fence starts Death.
 * Death plays the death animation, shows blood briefly and after three seconds reloads level12
 * with no lives counted. Start and OnGUI share the InitialText flag: Start holds it true for three
 * seconds, and OnGUI draws the caption while it is set.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]

 public class Movement_12 : MonoBehaviour {
	    public float velocity;
	
	
	
	public GUIStyle Style;
	
	public bool InitialText;
	
	
	public GUITexture MoveRightTex;
	public GUITexture MoveLeftTex;
	public GUITexture JumpTex;
	public GUITexture ActionTex;

	public GameObject Blood;
	public GameObject tempObj;
	
	public GameObject Swithch1;
	public GameObject Switch2;
	public GameObject Switch3;
	
	
	public GameObject Gate1;
	public GameObject Gate2;
	public GameObject Step;
	public GameObject MainCam;
	public GameObject elevator;
	public GameObject EndFire;
	
	public GameObject head;
	public GameObject body;
	public GameObject shoe;
	
	public GameObject Opener;
	public GameObject SpotLight;
	
	public AnimationClip GateOpen_1;
	public AnimationClip GateOpen_2;
	public AnimationClip GateClose_1;
	public AnimationClip GateClose_2;
	
	
	public GameObject[] SceneObjects;
	
	public float posy1;
	public float posy2;
	
	
	public bool Grounded;
	public bool LevelEnded;
	public bool ActionPressed;
	public bool GravityUp;
	public bool DeadTrigger;
	
	
	public bool Switch1Clicked;
	public bool Switch2Clicked;
	public bool Switch3Clicked;
	public bool CanBlast;
	
	private Vector3 vel;
	
	/// <summary>
	/// Start runs as a coroutine, so the wait here delays only the end of the caption.
	/// </summary>
	public IEnumerator Start () 
	{
		animation.Play("step1");
		animation["step2"].speed = 3; //Speed Up the scene appearence
		InitialText = true;
		yield return new WaitForSeconds(3);
		InitialText = false;
	}
	
	public void OnCollisionEnter (Collision col) 
	{
		// DeadTrigger, set as a death starts, keeps a second hit from starting another.
		if (col.collider.name == "Sphere" && !DeadTrigger)
		{
			StartCoroutine( Death() );
		}
		
		if (col.collider.name == "modelFence2" && !DeadTrigger)
		{
			StartCoroutine( Death() );
		}
	}
	
	public IEnumerator Death()
	{
		Debug.Log("death"); 
		// DeadTrigger is set before the first yield, so the guard in OnCollisionEnter takes effect
		// within the same frame.
		DeadTrigger = true;
		LevelEnded = true;
		animation.Play("BoyDie");
		tempObj= (GameObject)Instantiate(Blood, new Vector3(transform.position.x,transform.position.y,transform.position.z), Quaternion.identity); 
		Destroy(tempObj, 0.3f); 
		yield return new WaitForSeconds (3);
		// Reloads the level directly; no lives are read or spent.
		Application.LoadLevel("level12");
	}
	
	public IEnumerator OnTriggerExit(Collider col)
	{
		if(col.collider.name=="Terrain" || (col.collider.name=="fi_vil_forge_crate_small") || (col.collider.name=="Platform1") || (col.collider.name=="Platform2") || (col.collider.name=="Cube") || (col.collider.name=="Crate"))
		{
			Grounded = false;
		}
		// Leaving the switch hides the action button by moving it below the viewport and disabling
		// it.
		if (col.collider.name == "Switch")
		{
			Vector3 texPos = ActionTex.transform.position;
			texPos.y = -0.5f; //offscreen
			ActionTex.transform.position = texPos;
			ActionTex.GetComponent<GUITexture>().enabled = false;
			
		}
		
		if (col.collider.name == "ZoomoutTrigger")
		{
			float camX, last;
			// Once a frame SmoothDamp moves the camera from where it stands toward -48, until it
			// stops there or something else moves it.
			do
			{
				last = MainCam.transform.position.x;
				// vel.x is a field, so the damping speed carries across frames and into later
				// zoom-outs.
				camX =  Mathf.SmoothDamp(last,-48,ref vel.x,1);
				
				Vector3 camPos = MainCam.transform.position;
				camPos.x = camX;
				MainCam.transform.position = camPos;
				yield return null;
			}
			while (camX != last && MainCam.transform.position.x == camX);
		}
		
			
	}
	
	public void OnGUI () 
	{
		// Font size follows screen width; 800 pixels gives 40.
		Style.fontSize = Screen.width/20;
		if(InitialText==true)
		{
			// The caption box starts an eighth of the way in from the top-left and spans half the
			// screen in each direction.
			GUI.Label(new Rect(Screen.width/8,Screen.height/8, Screen.width /2, Screen.height/2), "Feels more darker than before",Style);
		}

	}
	
	
}
