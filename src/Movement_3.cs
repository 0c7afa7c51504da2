/*
 * Drives a player body in one level through Unity's physics callbacks. Trigger and collision
 * events set ground, holding and gate flags, start death sequences, move the camera and run switch
 * puzzles. A death sets Dead, plays a sound at the camera, stops the camera's audio, spawns blood
 * except on Fail, and then reloads build index 5. Holding E inside a switch trigger eases
 * switches, a platform and gates toward fixed targets with SmoothDamp. The SmoothDamp speed fields
 * persist between physics steps, so each damped move continues smoothly across calls. Holding E on
 * Switch6 loads build index 6.
 */
using UnityEngine;
using System.Collections;

[System.Serializable()]
public class Movement_3 : MonoBehaviour 
{
	public float velocity = 0.0f;
	
	public Rect RightRect = new Rect(0,0,Screen.width/8,Screen.height/8);
	public Rect JumpRect = new Rect(0,Screen.height/2,Screen.width/8,Screen.height/8);
	
	public GUITexture MoveRightTex;
	public GUITexture MoveLeftTex;
	public GUITexture JumpTex;
	public GUITexture ActionTex;
	
	public GameObject EndFire;
	public GameObject Blood;
	public GameObject tempObj;
	public GameObject Switch1;
	public GameObject Switch2;
	public GameObject Swi3;
	public GameObject Swi2;
	public GameObject Swi4;
	public GameObject Swi1;
	public GameObject Ball1Trigger;
	public GameObject MainCam;
	public GameObject MovingPtfm;
	public GameObject Sphere1;
	public GameObject Gate1;
	public GameObject Gate2;
	public GameObject Gate3;
	public GameObject Gate4;
	public GameObject[] SceneObjects;
	
	/// <summary>
	/// Set true on entering a trigger named as ground and false on leaving one. With several
	/// overlapping ground triggers, leaving any one of them clears it.
	/// </summary>
	public bool Grounded = false;
	/// <summary>
	/// True while E is held in a switch trigger; cleared by Q in that trigger or by leaving it.
	/// </summary>
	public bool Holding = false;
	public bool LevelEnded = false;
	public bool ActionPressed = false;
	public bool Switch1Clicked = false;
	public bool Switch2Clicked = false;
	public bool Switch3Clicked = false;
	public bool Switch4Clicked = false;
	public bool Switch5Clicked = false;
	public bool Switch6Clicked = false;
	public bool Gate2MoveUp = false;
	public bool Gate2MoveDown = false;
	public bool Gate1MoveUp = false;
	public bool Gate1MoveDown = false;
	public bool Gate4MoveRight = false;
	public bool Gate4MoveLeft = false;
	public bool Gate3MoveUp = false;
	public bool Gate3MoveDown = false;
	
	public GameObject JumpSound;
	public GameObject LandSound;
	public GameObject DeadSound;
	
	public GameObject CheckPoint1;
	
	/// <summary>
	/// Guards every death start: each death path checks that it is false and sets it before its
	/// first wait, so a second hit during the sequence starts nothing.
	/// </summary>
	public bool Dead = false;
	
	public GUIStyle LifeStyle;
	
	private Vector3 vel;
	
	// Each damped scale or position keeps its own SmoothDamp speed, one per axis.
	private Vector3 switch1ScaleVel, swi1PositionVel, movingPtfmPositionVel, switch2ScaleVel, swi3ScaleVel, swi4ScaleVel, swi2ScaleVel, swi1ScaleVel;
	/// <summary>
	/// The Gate2, Gate3 and Gate4 speeds are shared by the Switch3 and Switch5 branches, so speed
	/// left over from one move carries into the other.
	/// </summary>
	private Vector3 gate1PositionVel, gate2PositionVel, gate3PositionVel, gate4PositionVel;
	
	// Use this for initialization
	void Start () {
		
		// Starts the step1 clip and makes step2 play at three times normal speed whenever it is
		// played.
		animation.Play("step1");
		animation["step2"].speed = 3;
		
		// GetInt yields 0 when the key is absent, so the player starts at the scene position
		// unless a checkpoint was saved as 1.
		if(PlayerPrefs.GetInt("CheckPoint1") == 1)
			transform.position = CheckPoint1.transform.position;
	}
	
	/// <summary>
	/// Touching any collider named Sphere starts Death, unless a death is already running.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if(col.collider.name == "Sphere" && !Dead)
			StartCoroutine(Death());
	}
	
	/// <summary>
	/// As a coroutine, the death branches keep running after the trigger call returns; they set
	/// Dead as they start, so no second death starts during one.
	/// </summary>
	IEnumerator OnTriggerEnter( Collider col)
	{
		Vector3 npos;
		if(col.name == "Death1" && !Dead){
			Dead = true;
			Instantiate(DeadSound,MainCam.transform.position, MainCam.transform.rotation);
			MainCam.audio.Stop();
			yield return new WaitForSeconds(1);
			// Releasing every constraint lets the body move and rotate freely while the blood is
			// spawned.
			this.rigidbody.constraints = RigidbodyConstraints.None;
			// Sixteen blood spawns 0.1 s apart follow the 1 s wait, so the scene reloads about 2.6
			// s after the trigger.
			for(int i = 0; i < 16 ; i++){
				tempObj = (GameObject)Instantiate(Blood, transform.position, transform.rotation);
				yield return new WaitForSeconds(0.1f);
				
			}
			// Build index 5 is the scene loaded by every death path in this class.
			Application.LoadLevel(5);
		}
		
		else if(col.name == "Death2" && !Dead){
			Dead = true;
			Instantiate(DeadSound, MainCam.transform.position, MainCam.transform.rotation);
			MainCam.audio.Stop();
			yield return new WaitForSeconds(1);
			this.rigidbody.constraints = RigidbodyConstraints.None;
			for( int i = 0; i < 16 ; i++){
				tempObj = (GameObject)Instantiate(Blood, transform.position, transform.rotation);
				yield return new WaitForSeconds(0.1f);
				
			}
			Application.LoadLevel(5);
		}
		
		else if(col.name == "Fail" && !Dead){
			// Fail skips the constraint release and the blood, and reloads after the 1 s wait
			// alone.
			Dead = true;
			Instantiate(DeadSound, MainCam.transform.position, MainCam.transform.rotation);
			MainCam.audio.Stop();
			yield return new WaitForSeconds(1);
			Application.LoadLevel(5);
		}
		
		else if(col.name == "Terrain" || col.name == "Glass" || col.name == "Platform1" || col.name == "Platform2" || col.name == "Cube"){
			// Grounded is set at once; the landing sound is spawned half a second later, at the
			// camera.
			Grounded = true;
			yield return new WaitForSeconds(0.5f);
			Instantiate(LandSound,MainCam.transform.position, MainCam.transform.rotation);
		}
		
		else if(col.name == "EmptyCollider"){
			// This trigger also grounds the player, and it sets the camera's local x to -48.2.
			Grounded = true;
			npos = MainCam.transform.localPosition;
			npos.x = -48.2f;
			MainCam.transform.localPosition = npos;
		}
		
		else if(col.name == "ZoomoutTrigger"){
			// Entering and leaving this trigger both set the camera's world x to -27.
			npos = MainCam.transform.position;
			npos.x = -27;
			MainCam.transform.position = npos;
		}
		
		else if(col.name == "Switch1" || col.name == "Switch2" || col.name == "Switch3" || col.name == "Switch4" || col.name == "Switch5" || col.name == "Switch6"){
			// Shows the action prompt and raises it to y 21.49551. The OnTriggerStay branches
			// lower it slightly while E is held.
			ActionTex.GetComponent<GUITexture>().enabled = true;
			npos = ActionTex.transform.position;
			npos.y = 21.49551f;
			ActionTex.transform.position = npos;
		}
		
		// Both platform switches raise Gate2 and cancel any downward move.
		if(col.name == "PlatformSwitch1" || col.name == "PlatformSwitch2"){
			Gate2MoveUp = true;
			Gate2MoveDown = false;
		}
		
		if(col.name == "GateActivateTrigger"){
			Gate1MoveDown = true;
		}
		
		if(col.name == "Gate4Start")
			Gate4MoveRight = true;
		
		// Either end trigger stops Gate4 in both directions.
		if(col.name == "Gate4End" || col.name == "Gate4End2"){
			Gate4MoveLeft = false;
			Gate4MoveRight = false;
		}
		
		if(col.name == "Gate3Start"){
			Gate3MoveUp = true; 
			Gate3MoveDown = false;
		}
	}
	
	/// <summary>
	/// Unlike the trigger branches, Death frees the constraints before the 1 s wait, so the body is
	/// loose for the whole sequence.
	/// </summary>
	IEnumerator Death()
	{
		rigidbody.constraints = RigidbodyConstraints.None;
		Instantiate(DeadSound, MainCam.transform.position, MainCam.transform.rotation);
		MainCam.audio.Stop();
		Dead = true;
		yield return new WaitForSeconds(1);
		for( int i = 0; i < 16 ; i++){
			tempObj = (GameObject)Instantiate(Blood, transform.position, transform.rotation);
			yield return new WaitForSeconds(0.1f);
			
		}
		Application.LoadLevel(5);
	}
	
	/// <summary>
	/// Unity calls this on each physics step while the player stays inside a trigger. E is tested
	/// before Q, so with both keys held only the E branch runs. Each damped move advances one step
	/// per call, so releasing E leaves the object partway to its target.
	/// </summary>
	IEnumerator OnTriggerStay( Collider col)
	{
		Vector3 npos;
		
		if(col.name == "Switch1" && Input.GetKey(KeyCode.E)){
			Holding = true;
			npos = ActionTex.transform.position;
			npos.y = 21.33541f;
			ActionTex.transform.position = npos;
			Switch1.transform.localScale = new Vector3(Mathf.SmoothDamp(Switch1.transform.localScale.x, 0.2f, ref switch1ScaleVel.x,2),Mathf.SmoothDamp(Switch1.transform.localScale.y, 0.2f, ref switch1ScaleVel.y,2),Mathf.SmoothDamp(Switch1.transform.localScale.z, 0.2f, ref switch1ScaleVel.z,2));
			Swi1.transform.localPosition = new Vector3(Mathf.SmoothDamp(Swi1.transform.localPosition.x, -0.046f, ref swi1PositionVel.x,2),Mathf.SmoothDamp(Swi1.transform.localPosition.y, -0.046f, ref swi1PositionVel.y,2),Mathf.SmoothDamp(Swi1.transform.localPosition.z, -0.046f, ref swi1PositionVel.z,2));
			// The platform eases toward -12.45201 on all three world axes with a smooth time of 15
			// s, so it moves far more slowly than the switch, whose smooth time is 2 s.
			MovingPtfm.transform.position = new Vector3(Mathf.SmoothDamp(MovingPtfm.transform.position.x, -12.45201f, ref movingPtfmPositionVel.x,15),Mathf.SmoothDamp(MovingPtfm.transform.position.y, -12.45201f, ref movingPtfmPositionVel.y,15),Mathf.SmoothDamp(MovingPtfm.transform.position.z, -12.45201f, ref movingPtfmPositionVel.z,15));
		}
		
		else if(col.name == "Switch1" && Input.GetKey(KeyCode.Q)){
			Holding = false;
			// Q pushes the switch with a one-unit impulse along world x.
			Switch1.rigidbody.AddForce(Vector3.right, ForceMode.Impulse);
		}
		
		else if(col.name == "Switch2" && Input.GetKey(KeyCode.E)){
			Holding = true;
			npos = ActionTex.transform.position;
			npos.y = 21.35009f;
			ActionTex.transform.position = npos;
			Switch2.transform.localScale = new Vector3(Mathf.SmoothDamp(Switch2.transform.localScale.x, -0.1169944f, ref switch2ScaleVel.x,2),Mathf.SmoothDamp(Switch2.transform.localScale.y, -0.1169944f, ref switch2ScaleVel.y,2),Mathf.SmoothDamp(Switch2.transform.localScale.z, -0.1169944f, ref switch2ScaleVel.z,2));
			// Removing Sphere1's constraints hands its motion over to physics.
			Sphere1.rigidbody.constraints = RigidbodyConstraints.None;
		}
		
		else if(col.name == "Switch2" && Input.GetKey(KeyCode.Q)){
			Holding = false;
			// Switch2's Q impulse is fifty times the one used by the other switches in this class.
			Switch2.rigidbody.AddForce(Vector3.right * 50, ForceMode.Impulse);
		}
		
		else if(col.name == "Switch3" && Input.GetKey(KeyCode.E)){
			Holding = true;
			npos = ActionTex.transform.position;
			npos.y = 21.33541f;
			ActionTex.transform.position = npos;
			
			Swi3.transform.localScale = new Vector3(Mathf.SmoothDamp(Swi3.transform.localScale.x, -0.1169945f, ref swi3ScaleVel.x,2),Mathf.SmoothDamp(Swi3.transform.localScale.y, -0.1169945f, ref swi3ScaleVel.y,2),Mathf.SmoothDamp(Swi3.transform.localScale.z, -0.1169945f, ref swi3ScaleVel.z,2));
			
			// The gates move only while Switch2's collider carries the BoxTag tag.
			if(Switch2.collider.tag == "BoxTag"){
				// A smooth time of 0.1 s brings each gate close to its target within a few steps.
				Gate1.transform.localPosition = new Vector3(Mathf.SmoothDamp(Gate1.transform.localPosition.x, 0.001516875f, ref gate1PositionVel.x,0.1f),Mathf.SmoothDamp(Gate1.transform.localPosition.y, 4.370121e-05f, ref gate1PositionVel.y,0.1f),Mathf.SmoothDamp(Gate1.transform.localPosition.z, -0.001072124f, ref gate1PositionVel.z,0.1f));
				Gate2.transform.localPosition = new Vector3(Mathf.SmoothDamp(Gate2.transform.localPosition.x, 0.001516875f, ref gate2PositionVel.x,0.1f),Mathf.SmoothDamp(Gate2.transform.localPosition.y, 4.652785e-05f, ref gate2PositionVel.y,0.1f),Mathf.SmoothDamp(Gate2.transform.localPosition.z, -0.001072124f, ref gate2PositionVel.z,0.1f));
				Gate3.transform.localPosition = new Vector3(Mathf.SmoothDamp(Gate3.transform.localPosition.x, 0.001516875f, ref gate3PositionVel.x,0.1f),Mathf.SmoothDamp(Gate3.transform.localPosition.y, 4.652785e-05f, ref gate3PositionVel.y,0.1f),Mathf.SmoothDamp(Gate3.transform.localPosition.z, -0.001072124f, ref gate3PositionVel.z,0.1f));
				Gate4.transform.localPosition = new Vector3(Mathf.SmoothDamp(Gate4.transform.localPosition.x, 0.001516875f, ref gate4PositionVel.x,0.1f),Mathf.SmoothDamp(Gate4.transform.localPosition.y, -0.01770201f, ref gate4PositionVel.y,0.1f),Mathf.SmoothDamp(Gate4.transform.localPosition.z, -0.001072124f, ref gate4PositionVel.z,0.1f));
			}
		}
		
		else if(col.name == "Switch3" && Input.GetKey(KeyCode.Q)){
				Holding = false;
				Swi3.rigidbody.AddForce(Vector3.right, ForceMode.Impulse);
		}
		
		else if(col.name == "Switch4" && Input.GetKey(KeyCode.E)){
			Holding = true;
			npos = ActionTex.transform.position;
			npos.y = 21.33541f;
			ActionTex.transform.position = npos;
			Swi4.transform.localScale = new Vector3(Mathf.SmoothDamp(Swi4.transform.localScale.x, -0.117f, ref swi4ScaleVel.x,2),Mathf.SmoothDamp(Swi4.transform.localScale.y, -0.117f, ref swi4ScaleVel.y,2),Mathf.SmoothDamp(Swi4.transform.localScale.z, -0.117f, ref swi4ScaleVel.z,2));
		}
		
		else if(col.name == "Switch4" && Input.GetKey(KeyCode.Q)){
			Holding = false;
			Swi4.rigidbody.AddForce(Vector3.right, ForceMode.Impulse);
		}
		
		else if(col.name == "Switch5" && Input.GetKey(KeyCode.E)){
			Holding = true;
			npos = ActionTex.transform.position;
			npos.y = 21.33541f;
			ActionTex.transform.position = npos;
			
			Swi2.transform.localScale = new Vector3(Mathf.SmoothDamp(Swi2.transform.localScale.x, -0.1170001f, ref swi2ScaleVel.x,2),Mathf.SmoothDamp(Swi2.transform.localScale.y, -0.1170001f, ref swi2ScaleVel.y,2),Mathf.SmoothDamp(Swi2.transform.localScale.z, -0.1170001f, ref swi2ScaleVel.z,2));
			
			// Here x and y ease with a smooth time of 20 s while z uses 0.1 s, so z settles almost
			// at once while x and y move slowly.
			Gate2.transform.localPosition = new Vector3(Mathf.SmoothDamp(Gate2.transform.localPosition.x, 0.8058975f, ref gate2PositionVel.x,20),Mathf.SmoothDamp(Gate2.transform.localPosition.y, 3.763407e-05f, ref gate2PositionVel.y,20),Mathf.SmoothDamp(Gate2.transform.localPosition.z, 0.0048121f, ref gate2PositionVel.z,0.1f));
			Gate3.transform.localPosition = new Vector3(Mathf.SmoothDamp(Gate3.transform.localPosition.x, 0.8058975f, ref gate3PositionVel.x,20),Mathf.SmoothDamp(Gate3.transform.localPosition.y, 0.000692087f, ref gate3PositionVel.y,20),Mathf.SmoothDamp(Gate3.transform.localPosition.z, 0.0048121f, ref gate3PositionVel.z,0.1f));
			Gate4.transform.localPosition = new Vector3(Mathf.SmoothDamp(Gate4.transform.localPosition.x, 0.8058975f, ref gate4PositionVel.x,20),Mathf.SmoothDamp(Gate4.transform.localPosition.y, -0.01140995f, ref gate4PositionVel.y,20),Mathf.SmoothDamp(Gate4.transform.localPosition.z, 0.0048121f, ref gate4PositionVel.z,0.1f));
			
			// The black color is replaced by white in the same step, so only white shows.
			Gate2.transform.renderer.material.color = Color.black;
			
			Gate2.transform.renderer.material.color = Color.white;
		}
		
		else if(col.name == "Switch5" && Input.GetKey(KeyCode.Q)){
			Holding = false;
			Swi2.rigidbody.AddForce(Vector3.right, ForceMode.Impulse);
		}
		
		else if(col.name == "Switch6" && Input.GetKey(KeyCode.E)){
			Holding = true;
			npos = ActionTex.transform.position;
			npos.y = 21.33541f;
			ActionTex.transform.position = npos;
			Swi1.transform.localScale = new Vector3(Mathf.SmoothDamp(Swi1.transform.localScale.x, -0.1169944f, ref swi1ScaleVel.x,2),Mathf.SmoothDamp(Swi1.transform.localScale.y, -0.1169944f, ref swi1ScaleVel.y,2),Mathf.SmoothDamp(Swi1.transform.localScale.z, -0.1169944f, ref swi1ScaleVel.z,2));
			// The push, the green colour and a Destroy after 5 s are issued again on every step
			// that E is held, before the Switch6Clicked check.
			SceneObjects[4].rigidbody.AddForce(Vector3.forward * 100);
			SceneObjects[4].transform.renderer.material.color = Color.green;
			Destroy(SceneObjects[4], 5);
			// Only the first step with E held waits and loads level 6.
			if(Switch6Clicked) yield break;
			Switch6Clicked = true;
			yield return new WaitForSeconds(5);
			Application.LoadLevel(6);
		}
		
		else if(col.name == "Switch6" && Input.GetKey(KeyCode.Q)){
			Holding = false;
			Swi1.rigidbody.AddForce(Vector3.right, ForceMode.Impulse);
		}
	}
	
	void OnTriggerExit(Collider col) {
		// Leaving any ground trigger, EmptyCollider included, clears Grounded.
		if(col.collider.name == "Terrain" || col.collider.name == "Glass" || col.collider.name == "Platform1" || col.collider.name == "Platform2" || col.collider.name == "Cube" || col.collider.name == "EmptyCollider")
			Grounded = false;
		
		if(col.collider.name == "ZoomoutTrigger"){
			Vector3 newpos = MainCam.transform.position;
			newpos.x = -27;
			MainCam.transform.position = newpos;
		}
		
		// Leaving a switch hides the action prompt, parks it at y -0.5 and drops Holding.
		if(col.collider.name == "Switch1" || col.collider.name == "Switch2" || col.collider.name == "Switch3" || col.collider.name == "Switch4" || col.collider.name == "Switch5" || col.collider.name == "Switch6"){
			Holding = false;
			ActionTex.GetComponent<GUITexture>().enabled = false;
			Vector3 newpos = ActionTex.transform.position;
			newpos.y = -0.5f;
			ActionTex.transform.position = newpos;
		}
	}
	
	void OnGUI(){
		// This is integer division: a 1280-pixel-wide screen gives font size 64.
		LifeStyle.fontSize = Screen.width/20;	
	}
}
