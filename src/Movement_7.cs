/*
 * Player script for a timed level with three switches. Start shows a warning for three seconds,
 * then records StartTime so OnGUI can count down from 90. Collisions or triggers with listed names
 * start Death, guarded by DeadTrigger, and hits on the head, shoe or body pieces push those
 * rigidbodies away. While the player is inside a switch trigger, ActionPressed fires the matching
 * switch: Switch1 swaps the gates once, Switch3 swaps them for four seconds, and Switch2 toggles
 * the elevator. OnTriggerStay and OnTriggerExit share vel.x to smooth the camera's x on entering
 * and leaving the zoom zone.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Movement_7 : MonoBehaviour
{

	public  float velocity;
	public  bool InitialText;
	public  GUITexture MoveRightTex;
	public  GUITexture MoveLeftTex;
	public  GUITexture JumpTex;
	public  GUITexture ActionTex;
	public  GameObject Blood;
	public  GameObject tempObj;
	public GameObject Swithch1;
	public GameObject Switch2;
	public GameObject Switch3;
	public GameObject Gate1;
	public GameObject Gate2;
	public GameObject Step;
	public GameObject MainCam;
	public GameObject elevator;
	public GameObject Ball;
	public GameObject EndFire;
	public GameObject head;
	public GameObject shoe;
	public GameObject body;
	public GameObject Blast;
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
	public bool DeadTrigger;
	public bool Switch1Clicked;
	public bool Switch2Clicked;
	public bool Switch3Clicked;
	public bool Holding;
	public bool TimedOut;
	public bool ShowTime;
	public bool LevelCompleted;
	public GUIStyle Style;
	public int StartTime;
     public float y;
	public GameObject DeadSound;
	public GameObject TickSound;
	public ParticleSystem part;
	Vector3 vel;

	public virtual IEnumerator  Start (){
		
		animation.Play("step1");
		animation["step2"].speed = 3;
		InitialText = true;
		yield return new WaitForSeconds(3);
		InitialText = false;
		ShowTime = true;
		
		// The cast drops the fraction, so 3.02 s becomes 3, and OnGUI measures elapsed time from
		// that whole second.
		StartTime = (int)Time.time;
		
	}

	public virtual IEnumerator  OnCollisionEnter ( Collision col  ){
		
		// These names kill on collision, unless DeadTrigger shows a death already started.
		if((col.collider.name == "Middle"||col.collider.name == "header"||col.collider.name == "Middle4"||col.collider.name == "Middle7"||col.collider.name == "glass") && !DeadTrigger)
			StartCoroutine(Death());
		// A hit on the head, shoe or body pieces pushes that piece's rigidbody in a fixed
		// direction, for example the head along (2000, -50, -2000), whichever way the player
		// struck it.
		if (col.collider.name == "head")
			head.rigidbody.AddForce(2000, -50, -2000);
		if (col.collider.name == "shoe")
			shoe.rigidbody.AddForce(-2000, 200, 0);
		if (col.collider.name == "body" || col.collider.name == "lfoot_mesh1" || col.collider.name == "lhand1") {
			body.rigidbody.AddForce(-2000, 50, 0);
		}
		yield break;
	}

	public virtual IEnumerator  OnTriggerEnter ( Collider col  ){
		if((col.collider.name == "mesh_building_001_9"||col.collider.name == "mesh_building_028_8"||col.collider.name == "mesh_building_027_2") && !DeadTrigger)
			StartCoroutine(Death());
		yield break;
	}

	public virtual IEnumerator  Death (){
		// Set before any wait, so hits during the following 2.3 seconds start no second Death
		// before the level reloads.
		DeadTrigger = true;
		((Behaviour)GetComponent("Movement_7")).enabled = false;
		yield return new WaitForSeconds(1);
		animation.Stop("Idle");
		
		animation.Play("boy_die");
		DeadSound.audio.Play();
		MainCam.audio.time = 2.5f;
		MainCam.audio.Play();
		yield return new WaitForSeconds(0.3f);
		MainCam.audio.Stop();
		yield return new WaitForSeconds(1);
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual IEnumerator  OnTriggerStay ( Collider col  ){
		
		if(col.collider.name == "ZoomoutTrigger")
		{
			// SmoothDamp starts from the player's x minus 34, not from the camera, so each frame
			// gives one step with 1-second smoothing from that point toward -27. For example,
			// player x 10 gives a start of -24 and a result a little below it. It writes vel.x,
			// which OnTriggerExit reuses.
			var camX = Mathf.SmoothDamp(transform.position.x-34,-27,ref vel.x,1);
			var camPos = MainCam.transform.position;
			camPos.x = camX;
			MainCam.transform.position = camPos;
		}
		
		if(col.collider.name == "Terrain"||col.collider.name == "Glass" || col.collider.name == "Platform1" || col.collider.name == "Platform2" || col.collider.name == "Cube" || col.collider.name == "EmptyCollider")
			Grounded = true;
		
		// Inside any switch zone the action button texture is shown; OnTriggerExit hides it again.
		if(col.collider.name == "Switch1" || col.collider.name == "Switch2" || col.collider.name == "Switch3")
		{
			Holding = true;
			ActionTex.GetComponent<GUITexture>().enabled = true;
		}
		if(ActionPressed == true)
		{
			if (col.collider.name == "Switch1") {
				// OnTriggerStay runs each frame, and each call starts a new coroutine; setting the
				// Clicked flag before any wait stops later frames from repeating the press.
				// Switch1Clicked is never cleared, so Switch1 works once.
				if (Switch1Clicked != true) {
					Switch1Clicked = true;
					LevelEnded = true;
					animation.Play("Idle");
					animation.CrossFade("boy_action", 1, PlayMode.StopAll);
					yield return new WaitForSeconds(1);
					Gate1.animation.Play("SwitchGate_open");
					Gate2.animation.Play("SwitchGate_close");
					animation.Play("Idle");
					LevelEnded = false;
					var pressedPos = Swithch1.transform.position;
					pressedPos.y = 8.1f;
					Swithch1.transform.position = pressedPos;
					ActionPressed = false;
				}
			} else if (col.collider.name == "Switch3") {
				if (Switch3Clicked != true) {
					Debug.Log("sw3");
					Switch3Clicked = true;
					LevelEnded = true;
					animation.Play("Idle");
					animation.CrossFade("boy_action", 1, PlayMode.StopAll);
					LevelEnded = true;
					yield return new WaitForSeconds(1);
					Gate1.animation.Play("SwitchGate_close");
					Gate2.animation.Play("SwitchGate_open");
					animation.Play("Idle");
					LevelEnded = false;
					var pressedPos = Switch3.transform.position;
					pressedPos.y = 8.1f;
					Switch3.transform.position = pressedPos;
					ActionPressed = false;
					// Four seconds after the press, Switch3 rises back to 9.1 and can be used
					// again, and both gates return to the state Switch1 sets.
					yield return new WaitForSeconds(4);
					Switch3Clicked = false;
					var releasedPos = Switch3.transform.position;
					releasedPos.y = 9.1f;
					Switch3.transform.position = releasedPos;
					Gate1.animation.Play("SwitchGate_open");
					Gate2.animation.Play("SwitchGate_close");
				}
			} else if (col.collider.name == "Switch2") {
				// Switch2 has no wait, so the whole toggle runs in the call that sees
				// ActionPressed; it flips between lifting the elevator with the switch at y 30 and
				// lowering it with the switch at y 12.
				if (Switch2Clicked != true) {
					Switch2Clicked = true;
					LevelEnded = true;
					animation.Play("Idle");
					animation.CrossFade("boy_action", 1, PlayMode.StopAll);
					LevelEnded = true;
					elevator.animation.Play("L2_LiftUP");
					animation.Play("Idle");
					LevelEnded = false;
					var upPos = Switch2.transform.position;
					upPos.y = 30;
					Switch2.transform.position = upPos;
					ActionPressed = false;
				} else if (Switch2Clicked == true) {
					Switch2Clicked = false;
					LevelEnded = true;
					animation.Play("Idle");
					animation.CrossFade("boy_action", 1, PlayMode.StopAll);
					LevelEnded = true;
					elevator.animation.Play("L2_LiftDown");
					animation.Play("Idle");
					LevelEnded = false;
					var downPos = Switch2.transform.position;
					downPos.y = 12;
					Switch2.transform.position = downPos;
					ActionPressed = false;
				}
			}
		}
		
	}

	public virtual IEnumerator  OnTriggerExit ( Collider col  ){
		
		if(col.collider.name == "Terrain"||col.collider.name == "Glass" || col.collider.name == "Platform1" || col.collider.name == "Platform2" || col.collider.name == "Cube" || col.collider.name == "EmptyCollider")
			Grounded = false;
		
		if(col.collider.name == "Switch1" || col.collider.name == "Switch2" || col.collider.name == "Switch3")
		{
			Holding = false;
			ActionTex.GetComponent<GUITexture>().enabled = false;
		}
		
		// Leaving the zone moves the camera by SmoothDamp once a frame, from where it stands toward
		// -48 with the velocity used on entry, until it stops there or something else moves it.
		if(col.collider.name == "ZoomoutTrigger")
		{
			Vector3 camPos;
			float last;
			do
			{
				camPos = MainCam.transform.position;
				last = camPos.x;
				camPos.x = Mathf.SmoothDamp(last,-48,ref vel.x,1);
				
				MainCam.transform.position = camPos;
				// If OnTriggerStay also writes the camera's x before this resumes, the check below
				// finds the position changed and the loop ends.
				yield return null;
			}
			while(camPos.x != last && MainCam.transform.position.x == camPos.x);
		}
		
	}

	public virtual void  OnGUI (){
		
		// Font size follows the screen width, so a screen 800 px wide gives 40.
		Style.fontSize = Screen.width/20;
		
		if(InitialText == true)
			GUI.Label(new Rect(Screen.width/8,Screen.height/8, Screen.width/2,Screen.height/2),"Beware !! Time is ticking",Style);
		
		if(ShowTime == true)
			GUI.Label(new Rect(Screen.width/2.48f,Screen.height/8, Screen.width/2,Screen.height/2),"Ticks :" + Mathf.Ceil(90-(Time.time-StartTime)),Style);
	}

	public virtual void Main() {
	}
}
