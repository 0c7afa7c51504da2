/*
 * Drives the player body in a later level through Unity's physics callbacks. Collisions with a
 * fast-spinning Rotator2, a Sphere, modelFence2 or an unfrozen Pedal start a death. Named triggers
 * set ground state, show the action prompt, kill the player or run switch puzzles. Every death
 * path sets DeadTrigger, plays a sound, stops the camera's audio and reloads build index 6.
 * Switch1 and Switch3 push the balancers, Switch3 also lights EndFire, and Switch5 loads build
 * index 7. SmoothDamp speed fields persist between calls so held switches keep easing, and
 * BalancerHint, set by Switch1, makes OnGUI show a hint.
 */
using UnityEngine;
using System.Collections;

[System.Serializable()]
public class Movement_4 : MonoBehaviour 
{
	
	public float velocity = 0.0f;
	
	public Rect RightRect = new Rect(0,0,Screen.width/8,Screen.height/8);
	public Rect JumpRect = new Rect(0,Screen.height/2,Screen.width/8,Screen.height/8);
	
	public GUITexture MoveRightTex;
	public GUITexture MoveLeftTex;
	public GUITexture JumpTex;
	public GUITexture ActionTex;
	
	public GameObject Blood;
	public GameObject tempObj;
	public GameObject Switch1;
	public GameObject Switch2;
	public GameObject Switch3;
	public GameObject Switch4;
	public GameObject Switch5;
	public GameObject Rotator;
	public GameObject Rot1;
	public GameObject Rot2;
	public GameObject b1;
	public GameObject b2;
	public GameObject b3;
	public GameObject Gate1;
	public GameObject Gate2;
	public GameObject EndFire;
	public GameObject MainCam;
	
	
	public bool Grounded = false;
	public bool LevelEnded = false;
	public bool ActionPressed = false;
	/// <summary>
	/// Checked by every death start and set before its first wait, so overlapping hits start only
	/// one sequence.
	/// </summary>
	public bool DeadTrigger = false;
	
	public bool Switch1Clicked = false;
	public bool Switch2Clicked = false;
	public bool Switch3Clicked = false;
	public bool Switch4Clicked = false;
	public bool Switch5Clicked = false;
	public bool Holding = false;
	
	/// <summary>
	/// Set three seconds after E is first held on Switch1; once true, OnGUI draws the hint every
	/// frame.
	/// </summary>
	public bool BalancerHint = false;
	
	/// <summary>
	/// vel.x carries the camera's SmoothDamp speed between frames of the zoom loop in
	/// OnTriggerExit, and from one zoom to the next.
	/// </summary>
	private Vector3 vel;
	
	// Each damped scale, position or angle set keeps its own SmoothDamp speed, one per axis.
	private Vector3 switch1ScaleVel, rot1AnglesVel, rot2AnglesVel, switch2ScaleVel, switch3ScaleVel, switch4ScaleVel, switch5ScaleVel;
	private Vector3 gate1PositionVel, gate2PositionVel, gate1AnglesVel;
	
	public GameObject DeadSound;
	
	public GameObject CheckPoint1;
	public GameObject CheckPoint2;
	
	public GUIStyle LifeStyle;
	
	public GUIStyle Hint;
	
	// Use this for initialization
	void Start () {
		
		animation.Play("step1");
		animation["step2"].speed = 3;
		
		// CheckPoint1 wins when both keys are 1. GetInt yields 0 for an absent key, which leaves
		// the player at the scene position.
		if(PlayerPrefs.GetInt("CheckPoint1") == 1)
			transform.position = CheckPoint1.transform.position;
		
		else if(PlayerPrefs.GetInt("CheckPoint2") == 1)
			transform.position = CheckPoint2.transform.position;
	}
	
	/// <summary>
	/// StartCoroutine runs Death up to its first wait at once, and Death sets DeadTrigger before
	/// that wait. A later if in this same call therefore sees DeadTrigger as true and starts no
	/// second sequence.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if(col.collider.name == "Rotator2")
		{
			Grounded = true;
			// Rotator2 grounds the player, but landing on it while it spins faster than 3 radians
			// per second kills.
			if(col.rigidbody.angularVelocity.magnitude > 3 && !DeadTrigger)
				StartCoroutine(Death());
		}
		
		if(col.collider.name == "Sphere" && !DeadTrigger)
		StartCoroutine(Death());
		
		if(col.collider.name == "modelFence2" && !DeadTrigger)
		StartCoroutine(Death());
		
		// A Pedal kills only while its rigidbody's rotation is not frozen.
		if(col.collider.name == "Pedal"){
			if(col.rigidbody.freezeRotation == false && !DeadTrigger)
				StartCoroutine(Death());
		}
				
	}
	
	/// <summary>
	/// Unlike Movement_3, these death branches never release the rigidbody constraints. Like
	/// Death, they set DeadTrigger as they start, so no second death starts during one.
	/// </summary>
	IEnumerator OnTriggerEnter( Collider col)
	{
		
		// Sixteen blood spawns 0.1 s apart follow the 1 s wait, so build index 6 loads about 2.6 s
		// after the trigger.
		if(col.name == "Death1" && !DeadTrigger){
			DeadTrigger = true;
			Instantiate(DeadSound, MainCam.transform.position, MainCam.transform.rotation);
			MainCam.audio.Stop();
			yield return new WaitForSeconds(1);
			for(int i = 0; i < 16 ; i++){
				tempObj = (GameObject)Instantiate(Blood, transform.position, transform.rotation);
				yield return new WaitForSeconds(0.1f);
				
			}
			Application.LoadLevel(6);
		}
		
		else if(col.name == "Death2" && !DeadTrigger){
			DeadTrigger = true;
			Instantiate(DeadSound, MainCam.transform.position, MainCam.transform.rotation);
			MainCam.audio.Stop();
			yield return new WaitForSeconds(1);
			for( int i = 0; i < 16 ; i++){
				tempObj = (GameObject)Instantiate(Blood, transform.position, transform.rotation);
				yield return new WaitForSeconds(0.1f);
				
			}
			Application.LoadLevel(6);
		}
		
		else if(col.name == "Fail" && !DeadTrigger){
			// Fail spawns no blood and reloads after the 1 s wait alone.
			DeadTrigger = true;
			Instantiate(DeadSound, MainCam.transform.position, MainCam.transform.rotation);
			MainCam.audio.Stop();
			yield return new WaitForSeconds(1);
			Application.LoadLevel(6);
		}
		
		else if(col.name == "Terrain" || col.name == "Rotator2" || col.name == "Platform1" || col.name == "Platform2" || col.name == "Cube"){
			Grounded = true;
		}
		
		else if(col.name == "Pedal"){
			Grounded = true;
		}
		
		else if(col.name == "EmptyCollider")
			Grounded = true;
		
		else if(col.name == "Switch1" || col.name == "Switch2" || col.name == "Switch3" || col.name == "Switch4" || col.name == "Switch5"){
			// Shows the action prompt at y 21.49551. Switch3's stay branch lowers it to 21.45135;
			// the other switches keep that height.
			ActionTex.GetComponent<GUITexture>().enabled = true;
			Vector3 newpos = ActionTex.transform.position;
			newpos.y = 21.49551f;
			ActionTex.transform.position = newpos;
		}
		
		
	}
	
	IEnumerator Death()
	{
		// DeadTrigger is set before anything else, so the guard already holds for any check made
		// later in the same physics step.
		DeadTrigger = true;
		rigidbody.constraints = RigidbodyConstraints.None;
		Instantiate(DeadSound, MainCam.transform.position, MainCam.transform.rotation);
		MainCam.audio.Stop();
		yield return new WaitForSeconds(1);
		for( int i = 0; i < 16 ; i++){
			tempObj = (GameObject)Instantiate(Blood, transform.position, transform.rotation);
			yield return new WaitForSeconds(0.1f);
			
		}
		Application.LoadLevel(6);
	}
	
	/// <summary>
	/// Each step with E held steps the damped moves again; a switch's Clicked flag lets only the
	/// first such step push the balancers, light the fire or end the level.
	/// </summary>
	IEnumerator OnTriggerStay( Collider col)
	{
		Vector3 npos;
		
		// For each switch, E is tested before Q, so with both keys held only the E branch runs.
		if(col.name == "Switch1" && Input.GetKey(KeyCode.E)){
			Holding = true;
			npos = ActionTex.transform.position;
			npos.y = 21.49551f;
			ActionTex.transform.position = npos;
			Switch1.transform.localScale = new Vector3(Mathf.SmoothDamp(Switch1.transform.localScale.x, -0.3467401f, ref switch1ScaleVel.x,2),Mathf.SmoothDamp(Switch1.transform.localScale.y, -0.3467401f, ref switch1ScaleVel.y,2),Mathf.SmoothDamp(Switch1.transform.localScale.z, -0.3467401f, ref switch1ScaleVel.z,2));
			Rot1.transform.eulerAngles = new Vector3(Mathf.SmoothDamp(Rot1.transform.eulerAngles.x, -0.4333333f, ref rot1AnglesVel.x,2),Mathf.SmoothDamp(Rot1.transform.eulerAngles.y, -0.4333333f, ref rot1AnglesVel.y,2),Mathf.SmoothDamp(Rot1.transform.eulerAngles.z, -0.4333333f, ref rot1AnglesVel.z,2));
			// A smooth time of 200 makes Rot2's change almost unseen.
			Rot2.transform.eulerAngles = new Vector3(Mathf.SmoothDamp(Rot2.transform.eulerAngles.x, -0.020878f, ref rot2AnglesVel.x,200),Mathf.SmoothDamp(Rot2.transform.eulerAngles.y, -0.020878f, ref rot2AnglesVel.y,200),Mathf.SmoothDamp(Rot2.transform.eulerAngles.z, -0.020878f, ref rot2AnglesVel.z,200));
			if(Switch1Clicked) yield break;
			Switch1Clicked = true;
			// The first hold lifts b1 at once, lifts b2 1.5 s later, and sets BalancerHint 1.5 s
			// after that.
			b1.rigidbody.AddForce(Vector3.up * 5,ForceMode.Impulse);
			yield return new WaitForSeconds(1.5f);
			b2.rigidbody.AddForce(Vector3.up * 10,ForceMode.Impulse);
			yield return new WaitForSeconds(1.5f);
			BalancerHint = true;
		}
		
		else if(col.name == "Switch1" && Input.GetKey(KeyCode.Q)){
			Holding = false;
			Switch1.rigidbody.AddForce(Vector3.right * 50, ForceMode.Impulse);
		}
		
		else if(col.name == "Switch2" && Input.GetKey(KeyCode.E)){
			Holding = true;
			npos = ActionTex.transform.position;
			npos.y = 21.49551f;
			ActionTex.transform.position = npos;
			Switch2.transform.localScale = new Vector3(Mathf.SmoothDamp(Switch2.transform.localScale.x, -0.4535403f, ref switch2ScaleVel.x,2),Mathf.SmoothDamp(Switch2.transform.localScale.y, -0.4535403f, ref switch2ScaleVel.y,2),Mathf.SmoothDamp(Switch2.transform.localScale.z, -0.4535403f, ref switch2ScaleVel.z,2));
			
		}
		
		else if(col.name == "Switch2" && Input.GetKey(KeyCode.Q)){
			Holding = false;
			Switch2.rigidbody.AddForce(Vector3.right * 50, ForceMode.Impulse);
		}
		
		else if(col.name == "Switch3" && Input.GetKey(KeyCode.E)){
			Holding = true;
			npos = ActionTex.transform.position;
			npos.y = 21.45135f;
			ActionTex.transform.position = npos;
			
			Switch3.transform.localScale = new Vector3(Mathf.SmoothDamp(Switch3.transform.localScale.x, -3.569f, ref switch3ScaleVel.x,2),Mathf.SmoothDamp(Switch3.transform.localScale.y, -3.569f, ref switch3ScaleVel.y,2),Mathf.SmoothDamp(Switch3.transform.localScale.z, -3.569f, ref switch3ScaleVel.z,2));
			
			// Gate2 and Gate1 ease toward fixed world positions, and Gate1 toward fixed angles,
			// each with a smooth time of 2 s.
			Gate2.transform.position = new Vector3(Mathf.SmoothDamp(Gate2.transform.position.x, 13.28475f, ref gate2PositionVel.x,2),Mathf.SmoothDamp(Gate2.transform.position.y, -2.924839f, ref gate2PositionVel.y,2),Mathf.SmoothDamp(Gate2.transform.position.z, -12.69603f, ref gate2PositionVel.z,2));
			Gate1.transform.position = new Vector3(Mathf.SmoothDamp(Gate1.transform.position.x, -3.069841f, ref gate1PositionVel.x,2),Mathf.SmoothDamp(Gate1.transform.position.y, -13.19603f, ref gate1PositionVel.y,2),Mathf.SmoothDamp(Gate1.transform.position.z, -4.221135f, ref gate1PositionVel.z,2));
			Gate1.transform.eulerAngles = new Vector3(Mathf.SmoothDamp(Gate1.transform.eulerAngles.x, -0.8775704f, ref gate1AnglesVel.x,2),Mathf.SmoothDamp(Gate1.transform.eulerAngles.y, 0.5181f, ref gate1AnglesVel.y,2),Mathf.SmoothDamp(Gate1.transform.eulerAngles.z, -3.569f, ref gate1AnglesVel.z,2));
			if(Switch3Clicked) yield break;
			Switch3Clicked = true;
			// On the first hold, b3 and Rotator get upward impulses of 10 at once. 1.5 s later
			// EndFire starts emitting and b1 gets 5. After another 1.5 s, b2 gets 10, b3 gets 15
			// and Rot1 gets a forward impulse of 2.
			b3.rigidbody.AddForce(Vector3.up * 10,ForceMode.Impulse);
			Rotator.rigidbody.AddForce(Vector3.up * 10,ForceMode.Impulse);
			yield return new WaitForSeconds(1.5f);
			EndFire.particleSystem.enableEmission = true;
			
			b1.rigidbody.AddForce(Vector3.up * 5,ForceMode.Impulse);
			yield return new WaitForSeconds(1.5f);
			b2.rigidbody.AddForce(Vector3.up * 10,ForceMode.Impulse);
			
			b3.rigidbody.AddForce(Vector3.up * 15,ForceMode.Impulse);
			
			Rot1.rigidbody.AddForce(Vector3.forward * 2,ForceMode.Impulse);
			
			
		}
		
		else if(col.name == "Switch3" && Input.GetKey(KeyCode.Q)){
			Holding = true;
			// Q here gives an impulse of 100 along x, twice the impulse used by the other
			// switches.
			Switch3.rigidbody.AddForce(Vector3.right * 100, ForceMode.Impulse);
		}
		
		else if(col.name == "Switch4" && Input.GetKey(KeyCode.E)){
			Holding = true;
			npos = ActionTex.transform.position;
			npos.y = 21.49551f;
			ActionTex.transform.position = npos;
			Switch4.transform.localScale = new Vector3(Mathf.SmoothDamp(Switch4.transform.localScale.x, -0.3467f, ref switch4ScaleVel.x,2),Mathf.SmoothDamp(Switch4.transform.localScale.y, -0.3467f, ref switch4ScaleVel.y,2),Mathf.SmoothDamp(Switch4.transform.localScale.z, -0.3467f, ref switch4ScaleVel.z,2));
		}
		
		else if(col.name == "Switch4" && Input.GetKey(KeyCode.Q)){
			Holding = false;
			Switch4.rigidbody.AddForce(Vector3.right * 50, ForceMode.Impulse);
		}
		
		else if(col.name == "Switch5" && Input.GetKey(KeyCode.E)){
			Holding = true;
			npos = ActionTex.transform.position;
			npos.y = 21.49551f;
			ActionTex.transform.position = npos;
			Switch5.transform.localScale = new Vector3(Mathf.SmoothDamp(Switch5.transform.localScale.x, -0.3367f, ref switch5ScaleVel.x,2),Mathf.SmoothDamp(Switch5.transform.localScale.y, -0.3367f, ref switch5ScaleVel.y,2),Mathf.SmoothDamp(Switch5.transform.localScale.z, -0.3367f, ref switch5ScaleVel.z,2));
			if(Switch5Clicked) yield break;
			Switch5Clicked = true;
			
			// Reaches build index 7 two seconds after E is first held on Switch5.
			yield return new WaitForSeconds(2f);
			Application.LoadLevel(7);
		}
		
		else if(col.name == "Switch5" && Input.GetKey(KeyCode.Q)){
			Holding = false;
			Switch5.rigidbody.AddForce(Vector3.right * 50, ForceMode.Impulse);
		}
	}
	
	/// <summary>
	/// Runs as a coroutine so the zoom loop below can span several frames after the exit.
	/// </summary>
	IEnumerator OnTriggerExit(Collider col) {
		// Leaving any ground trigger clears Grounded. Rotator2 is tested both here and below, with
		// the same result.
		if(col.collider.name == "Terrain" || col.collider.name == "Rotator2" || col.collider.name == "Platform1" || col.collider.name == "Platform2" || col.collider.name == "Cube" || col.collider.name == "EmptyCollider")
			Grounded = false;
		
		if(col.collider.name == "Pedal")
			Grounded = false;
		
		if(col.collider.name == "Rotator2")
			Grounded = false;
		
		// Leaving a switch drops Holding and parks the prompt at y -0.5.
		if(col.collider.name == "Switch1" || col.collider.name == "Switch2" || col.collider.name == "Switch3" || col.collider.name == "Switch4" || col.collider.name == "Switch5"){
			Holding = false;
			ActionTex.GetComponent<GUITexture>().enabled = true;
			Vector3 newpos = ActionTex.transform.position;
			newpos.y = -0.5f;
			ActionTex.transform.position = newpos;
		}
		
		if(col.collider.name == "ZoomoutTrigger"){
			// Once a frame SmoothDamp moves the camera from where it stands toward -48, until it
			// stops there or something else moves it.
			float camX, last;
			do{
				last = MainCam.transform.position.x;
				camX = Mathf.SmoothDamp(last, -48, ref vel.x, 1);
				Vector3 newpos = MainCam.transform.position;
				newpos.x = camX;
				MainCam.transform.position = newpos;
				yield return null;
			}
			while(camX != last && MainCam.transform.position.x == camX);
		}
		
	}
	
	void OnGUI(){
		// This is integer division: on a 1280-pixel-wide screen both fonts get size 64.
		LifeStyle.fontSize = Screen.width/20;
		Hint.fontSize = Screen.width/20;
		
		// On a 1280x720 screen the hint box is (320, 90, 640, 360), a centred half-size area near
		// the top.
		if(BalancerHint == true)
		GUI.Label(new Rect(Screen.width/4, Screen.height/8,Screen.width/2,Screen.height/2),"Switch to balance",Hint);
	}
}
