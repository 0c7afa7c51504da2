/*
 * Reacts to physics contacts by collider name and shows an intro caption. Two collider names start
 * Death, which plays a death animation, spawns short-lived blood and reloads level8 after three
 * seconds. OnTriggerStay marks Grounded on named surfaces, shows the action button near switches
 * and, while ActionPressed is true, runs switch sequences that animate the gates or the elevator
 * and move the switch. OnTriggerExit clears Grounded and the button. The zoom-out trigger moves
 * the main camera with SmoothDamp, and vel is shared between the stay and exit handlers.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class Movement_8 : MonoBehaviour
{
	public float velocity;
	public GUIStyle Style;
	public GUITexture MoveRightTex;
	public GUITexture MoveLeftTex;
	public GUITexture JumpTex;
	public GUITexture ActionTex;
	public GameObject Blood;
	
	public GameObject tempObj;
	//obj for code initialization
	public GameObject Swithch1;
	public GameObject Switch2;
	public GameObject Switch3;
	public GameObject Gate1;
	public GameObject Gate2;
	public GameObject Step;
	
	public float posy1;
	public float posy2;
	//final initialization obj
	public GameObject MainCam;
	public GameObject elevator;
	public GameObject EndFire;
	public AnimationClip GateOpen_1;
	public AnimationClip GateOpen_2;
	public AnimationClip GateClose_1;
	public AnimationClip GateClose_2;
	
	/// <summary>
	/// OnTriggerStay sets this each physics step while a listed surface overlaps. Leaving any
	/// listed surface clears it, even while another still overlaps, until the next OnTriggerStay
	/// sets it again.
	/// </summary>
	public bool Grounded;
	public bool LevelEnded = false;
	public bool ActionPressed = false;
	public GameObject[] SceneObjects;
	public bool DeadTrigger = false;
	public bool Switch1Clicked = false;
	public bool Switch2Clicked = false;
	public bool Switch3Clicked = false;
	public bool InitialText;
	public GameObject Crate;
	/// <summary>
	/// This is SmoothDamp's running velocity, and only x is used. OnTriggerExit starts from
	/// whatever OnTriggerStay left in it.
	/// </summary>
	private Vector3 vel;
	
	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so InitialText stays true for three seconds
	/// of scaled time and OnGUI shows the caption for that span.
	/// </summary>
	public IEnumerator Start () {
		animation.Play("step1");
		animation["step2"].speed = 3.0f;
		InitialText = true;
		yield return new WaitForSeconds(3);
		InitialText = false;
		
	}
	
	public void OnCollisionEnter(Collision col)
	{
		if(col.collider.name == "Sphere" && DeadTrigger == false)
		{
			StartCoroutine(Death());
			
		}
		if(col.collider.name=="modelFence2" && DeadTrigger == false)
		{
			StartCoroutine(Death());
			
		}
		
	}
	
	public IEnumerator OnTriggerEnter(Collider col) {
		  switch (Application.loadedLevelName)
		  {
		  	
		  }
		  yield break;
		}
	/// <summary>
	/// The flags are set before the first yield, so collisions during the three-second wait cannot
	/// start a second Death. WaitForSeconds uses scaled time, so while PauseMenu holds timeScale at
	/// 0 the reload waits too.
	/// </summary>
	public IEnumerator Death()
	{
		
		Debug.Log("death");
		LevelEnded = true;
		DeadTrigger = true;
		animation.Play("BoyDie");
		tempObj = (GameObject)Instantiate(Blood, new Vector3(this.transform.position.x, this.transform.position.y,this.transform.position.z), Quaternion.identity);
		Destroy(tempObj,0.3f);
		yield return new WaitForSeconds(3);
		Application.LoadLevel("level8");
	}
	/// <summary>
	/// Unity calls this every physics step for each overlapping trigger. Because it is an
	/// IEnumerator, each call starts a new coroutine. The Clicked flags are set before any yield,
	/// so later calls do not restart a running sequence.
	/// </summary>
	public IEnumerator OnTriggerStay (Collider col) {
		  
		  if(col.collider.name == "ZoomoutTrigger")
		  {
			// The current value is recomputed from the player on each step, so the camera sits
			// between player x minus 34 and -27. With the player at x = 0, it starts near -34 and
			// drifts toward -27 as vel.x builds.
			float posx = Mathf.SmoothDamp(this.transform.position.x - 34, -27, ref vel.x, 1);
		  	Vector3 camPos = MainCam.transform.position;
			camPos.x = posx;
			MainCam.transform.position = camPos;
		  }
		   if(col.collider.name == "Terrain" || col.collider.name == "fi_vil_forge_crate_small" || col.collider.name == "fi_vil_forge_stool1" || col.collider.name=="Platform1" || col.collider.name=="Platform2" || col.collider.name=="Cube" || col.collider.name=="EmptyCollider")
		   {
				Grounded  = true;
		   }
		   if(col.collider.name == "Switch1" || col.collider.name == "Switch2" || col.collider.name == "Switch3")
		   {
		   		ActionTex.GetComponent<GUITexture>().enabled = true;
		   }
		   if(ActionPressed == true)
		   {
		   		if(col.collider.name == "Switch1")
		   		{
		   		//For first switch
		   			if(!Switch1Clicked)
		   			{
		   				// Nothing in this class clears Switch1Clicked, so switch 1 acts once per
		   				// load.
		   				Switch1Clicked = true;
		   				LevelEnded = true;
		   				animation.Play("Idle");
		   				animation.CrossFade("boy_action",1,PlayMode.StopAll);
		   				yield return new WaitForSeconds(1);
		   				Gate1.animation.Play("SwitchGate_open");
		   				Gate2.animation.Play("SwitchGate_close");
		   				animation.Play("Idle");
		   				LevelEnded = false;
		   				Vector3 pressedPos = Swithch1.transform.position;
		   				pressedPos.y = 8.1f;
		   				Swithch1.transform.position = pressedPos;
		   				ActionPressed = false;
		   			}
		   		}
		   		// Timed from the press: at 1 s the gates swap and the switch drops to 8.1. At 5 s
		   		// the flag clears, the switch rises to 9.1 and the gates swap back, so presses in
		   		// between are ignored.
		   		if(col.collider.name == "Switch3")
		   		{
		   			//For Second switch - which is complicated
		   			if(!Switch3Clicked)
		   			{
		   				Debug.Log("sw3");
		   				Switch3Clicked = true;
		   				LevelEnded = true;
		   				animation.Play("Idle");
		   				animation.CrossFade("boy_action",1,PlayMode.StopAll);
		   				LevelEnded = true;
		   				yield return new WaitForSeconds(1);
		   				Gate1.animation.Play("SwitchGate_close");
		   				Gate2.animation.Play("SwitchGate_open");
		   				animation.Play("Idle");
		   				LevelEnded = false;
		   				Vector3 pressedPos = Switch3.transform.position;
		   				pressedPos.y = 8.1f;
		   				Switch3.transform.position = pressedPos;
		   				ActionPressed = false;
		   				yield return new WaitForSeconds(4);
		   				Switch3Clicked = false;
		   				Vector3 releasedPos = Switch3.transform.position;
		   				releasedPos.y = 9.1f;
		   				Switch3.transform.position = releasedPos;
		   				Gate1.animation.Play("SwitchGate_open");
		   				Gate2.animation.Play("SwitchGate_close");
		   			}
		   		}
		   		if(col.collider.name == "Switch2")
		   		{
		   			//For third switch
		   			if(!Switch2Clicked)
		   			{
		   				// Switch 2 toggles. One press plays L2_LiftUP and puts the switch at y 30,
		   				// and the next plays L2_LiftDown and puts it at 12. There is no yield
		   				// here, so each branch finishes within one call.
		   				Switch2Clicked = true;
		   				LevelEnded = true;
		   				animation.Play("Idle");
		   				animation.CrossFade("boy_action",1,PlayMode.StopAll);
		   				LevelEnded = true;
		   				elevator.animation.Play("L2_LiftUP");
		   				animation.Play("Idle");
		   				LevelEnded = false;
		   				Vector3 upPos = Switch2.transform.position;
		   				upPos.y = 30;
		   				Switch2.transform.position = upPos;
		   				ActionPressed = false;
		   			}
		   			else if(Switch2Clicked == true)
		   			{
		   				
		   				Switch2Clicked = false;
		   				LevelEnded = true;
		   				animation.Play("Idle");
		   				animation.CrossFade("boy_action",1,PlayMode.StopAll);
		   				LevelEnded = true;
		   				elevator.animation.Play("L2_LiftDown");
		   				animation.Play("Idle");
		   				LevelEnded = false;
		   				Vector3 downPos = Switch2.transform.position;
		   				downPos.y = 12;
		   				Switch2.transform.position = downPos;
		   				ActionPressed = false;
		   			}
		   		}
		   }

		}
	public IEnumerator OnTriggerExit (Collider col) {
    
	  if(col.collider.name == "Terrain" || col.collider.name == "fi_vil_forge_crate_small" || col.collider.name == "fi_vil_forge_stool1" || col.collider.name=="Platform1" || col.collider.name=="Platform2" || col.collider.name=="Cube" || col.collider.name=="EmptyCollider")
	  {
		
			Grounded  = false;
	  }
	   if(col.collider.name == "Switch1" || col.collider.name == "Switch2" || col.collider.name == "Switch3")
	   {
	   		ActionTex.GetComponent<GUITexture>().enabled = false;
	   }
	   if(col.collider.name == "ZoomoutTrigger")
	 {
		// On exit SmoothDamp moves the camera once a frame from where it stands toward -48, until
		// it stops there or something else moves it. It starts from vel.x left by OnTriggerStay.
		float posx, last;
		do
		{
			last = MainCam.transform.position.x;
			posx = Mathf.SmoothDamp(last,-48, ref vel.x, 1);
		 	Vector3 from = MainCam.transform.position;
			from.x = posx;
			MainCam.transform.position = from;
			yield return null;
		}
		while(posx != last && MainCam.transform.position.x == posx);
	 }
	}
	
	public void OnGUI()
	{
		// Font size is a twentieth of the width: a 1280-pixel-wide screen gives 64.
		Style.fontSize = Screen.width/20;
		if(InitialText == true)
		{
		// The caption spans the middle half of the width, starting an eighth down; at 1280x720 the
		// rect is x 320, y 90, 640 by 360.
		GUI.Label (new Rect (Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/2),
				"Travelling towards darkest" ,Style);
		}
	}
	
}
