/*
 * Drives the player's reaction to physics contacts and trigger volumes. Touching an object named
 * "Sphere" or "modelFence2" starts Death, which plays the death animation and sound, spawns
 * short-lived blood, waits three seconds, spends a life in PlayerPrefs, then reloads the level or
 * opens the menu. OnTriggerEnter and OnTriggerStay run the same steps: they pan the main camera
 * inside the zoom-out trigger, set Grounded on SceneObjects contact, show the action button near
 * switches and, while ActionPressed is true, run one switch's gate or elevator sequence.
 * OnTriggerExit eases the camera back and hides the button.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Movement : MonoBehaviour
{
	public float  velocity;
	/// <summary>
	/// Both rects are one eighth of the screen in each dimension, and JumpRect starts halfway down;
	/// on an 800x480 screen each is 100x60.
	/// </summary>
	public Rect RightRect = new Rect(0, 0, Screen.width/8, Screen.height/8);
	public Rect JumpRect = new Rect(0, Screen.height/2, Screen.width/8, Screen.height/8);
	public GUITexture MoveRightTex, MoveLeftTex, JumpTex, ActionTex;
	public GameObject Blood,tempObj,Swithch1,Switch2,Switch3,Gate1,Gate2,Step,MainCam,elevator;
	public AnimationClip GateOpen_1,GateOpen_2,GateClose_1,GateClose_2;

	public GameObject[] SceneObjects;
	public float posy1, posy2;
	public bool Grounded,Holding,LevelEnded;
	/// <summary>
	/// Each SwitchNClicked flag is set as its sequence starts, so repeated trigger calls do not
	/// restart a running sequence. In this class Switch1Clicked is never cleared, so switch 1 acts
	/// once per scene load.
	/// </summary>
	public bool ActionPressed,DeadTrigger, Switch1Clicked,Switch2Clicked,Switch3Clicked;
	/// <summary>
	/// Holds SmoothDamp's velocity between calls. Only x is used, and the enter, stay and exit
	/// handlers all share it, so the camera's easing carries over between them.
	/// </summary>
	private Vector3 vel ;
	public GameObject JumpSound,LandSound, DeadSound;

	public int level;
	public GameObject CheckPoint1,CheckPoint2;

	public float x,y,w,h;
	public GUIStyle LifeStyle;
	public void Start()
	{
		// Sets step2's speed to 3 so it plays at triple speed whenever it is started later.
		animation.Play("step1");
		animation["step2"].speed = 3;
	}
	public void OnCollisionEnter(Collision col)
	{
		// Death sets DeadTrigger before its first wait, so a second hit during the three-second
		// delay does not start another Death.
		if(col.collider.name == "Sphere" && DeadTrigger == false)
			StartCoroutine(Death());

		if(col.collider.name == "modelFence2" && DeadTrigger == false)
			StartCoroutine(Death());
	}

	public IEnumerator OnTriggerEnter(Collider col)
	{
		if(col.collider.name == "ZoomoutTrigger")
		{
			// Eases from the player's x minus 34 toward -27 with a one-second smooth time, and the
			// result becomes the camera's x. Because the start value comes from the player and not
			// the camera, each call starts again from the player's offset. With the player at x
			// 10, it moves from -24 part of the way toward -27.
			float x = Mathf.SmoothDamp (transform.position.x-34, -27, ref vel.x, 1);
			Vector3 pos = MainCam.transform.position;
			pos.x = x;
			MainCam.transform.position = pos;
		}

		// Only sets Grounded to true; the loop checks every entry even after a match.
		for(var i=0; i<SceneObjects.Length; i++)
		{
		  if(col.collider.gameObject == SceneObjects[i] && Grounded == false)
			Grounded = true;
		}

		if(col.collider.name == "Switch1" || col.collider.name == "Switch2" || col.collider.name == "Switch3")
		{
			ActionTex.GetComponent<GUITexture>().enabled = true;	
			Holding = true;
		}
		// The switch branches are exclusive, and each one runs only while ActionPressed is set;
		// each branch clears ActionPressed when its work is done.
		if(ActionPressed == true && col.collider.name == "Switch1")
		{
			if(Switch1Clicked == false)
			{
				Switch1Clicked = true;
				LevelEnded = true;
				animation.Play("Idle");
				animation.CrossFade("boy_action",1,PlayMode.StopAll);
				// The one-second wait lets the crossfade play before the gates move, and
				// LevelEnded stays true for that time.
				yield return new WaitForSeconds(1);
				Gate1.animation.Play("SwitchGate_open");
				Gate2.animation.Play("SwitchGate_close");
				animation.Play("Idle");
				LevelEnded = false;
				var pos3 = Swithch1.transform.position;
				pos3.y =8.1f;
				Swithch1.transform.position =pos3;
				ActionPressed = false;
			}
		}
		else if(ActionPressed == true && col.collider.name == "Switch3")
		{
			// Switch 3 acts as a timed switch. The gates swap and the switch drops to y 8.1. Four
			// seconds later the flag clears, the switch returns to y 9.1 and the gates swap back.
			if(Switch3Clicked == false)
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
			var pos1 = Switch3.transform.position;
			pos1.y =8.1f;
			Switch3.transform.position =pos1;
			ActionPressed = false;
			yield return new WaitForSeconds(4);
			Switch3Clicked = false;
			var pos5 = Switch3.transform.position;
			pos5.y =9.1f;
			Switch3.transform.position =pos5;
			Gate1.animation.Play("SwitchGate_open");
				Gate2.animation.Play("SwitchGate_close");
			}
		}
		else if (ActionPressed == true && col.collider.name == "Switch2")
		{
			// Switch 2 toggles the elevator: the first press plays the lift-up clip and moves the
			// switch to y 30, and the next press plays lift-down and sets y 12. This branch never
			// waits, so LevelEnded goes true and back to false within the same call.
			if(Switch2Clicked == false)
			{
				Switch2Clicked = true;
				LevelEnded = true;
				animation.Play("Idle");
				animation.CrossFade("boy_action",1,PlayMode.StopAll);
				LevelEnded = true;
				elevator.animation.Play("L2_LiftUP");
				animation.Play("Idle");
				LevelEnded = false;
				var pos2 = Switch2.transform.position;
				pos2.y =30;
				Switch2.transform.position =pos2;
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
				var pos3 = Switch2.transform.position;
				pos3.y =12;
				Switch2.transform.position =pos3;
				ActionPressed = false;
			}
		} 
	}

	public IEnumerator Death()
	{
		// Stores 0 under DisableCamera before the death sequence begins.
		PlayerPrefs.SetInt("DisableCamera",0);
		print("null refer found - attempt to call");
		DeadTrigger = true;
		LevelEnded = true;
		animation.Play("BoyDie");
		AudioSource.PlayClipAtPoint(DeadSound.audio.clip,transform.position);
		// The blood copy appears at the player's position and is destroyed after 0.3 seconds.
		tempObj = Instantiate(Blood, new Vector3(transform.position.x,transform.position.y,transform.position.z), Quaternion.identity) as GameObject;
		Destroy(tempObj, 0.3f);
		yield return new WaitForSeconds(3);
		// With LivesRemaining unset, GetInt gives 0 and this stores -1, which also goes to the menu.
		PlayerPrefs.SetInt("LivesRemaining",PlayerPrefs.GetInt("LivesRemaining")-1);
		if(PlayerPrefs.GetInt("LivesRemaining")<=0)
		Application.LoadLevel("mainmenu");
		else
		Application.LoadLevel(level);
	}
	/// <summary>
	/// Unity calls this for each physics step while the colliders overlap. It repeats
	/// OnTriggerEnter's steps, so pressing action while already standing at a switch still starts
	/// that switch's sequence.
	/// </summary>
	public IEnumerator OnTriggerStay(Collider col)
	{
		if(col.collider.name == "ZoomoutTrigger")
		{
			float x = Mathf.SmoothDamp (transform.position.x-34, -27, ref vel.x, 1);
			Vector3 pos = MainCam.transform.position;
			pos.x = x;
			MainCam.transform.position = pos;
		}

		for(var i=0; i<SceneObjects.Length; i++)
		{
		  if(col.collider.gameObject == SceneObjects[i] && Grounded == false)
			Grounded = true;
		}

		if(col.collider.name == "Switch1" || col.collider.name == "Switch2" || col.collider.name == "Switch3")
		{
			ActionTex.GetComponent<GUITexture>().enabled = true;
			Holding = true;
		}
		if(ActionPressed == true && col.collider.name == "Switch1")
		{
			if(Switch1Clicked == false)
			{
				Switch1Clicked = true;
				LevelEnded = true;
				animation.Play("Idle");
				animation.CrossFade("boy_action",1,PlayMode.StopAll);
				yield return new WaitForSeconds(1);
				Gate1.animation.Play("SwitchGate_open");
				Gate2.animation.Play("SwitchGate_close");
				animation.Play("Idle");
				LevelEnded = false;
				var pos3 = Swithch1.transform.position;
				pos3.y =8.1f;
				Swithch1.transform.position =pos3;
				ActionPressed = false;
			}
		}
		else if(ActionPressed == true && col.collider.name == "Switch3")
		{
			if(Switch3Clicked == false)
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
				var pos1 = Switch3.transform.position;
				pos1.y =8.1f;
				Switch3.transform.position =pos1;
				ActionPressed = false;
				yield return new WaitForSeconds(4);
				Switch3Clicked = false;
				var pos5 = Switch3.transform.position;
				pos5.y =9.1f;
				Switch3.transform.position =pos5;
				Gate1.animation.Play("SwitchGate_open");
				Gate2.animation.Play("SwitchGate_close");
			}
		}
		else if (ActionPressed == true && col.collider.name == "Switch2")
		{
			if(Switch2Clicked == false)
			{
				Switch2Clicked = true;
				LevelEnded = true;
				animation.Play("Idle");
				animation.CrossFade("boy_action",1,PlayMode.StopAll);
				LevelEnded = true;
				elevator.animation.Play("L2_LiftUP");
				animation.Play("Idle");
				LevelEnded = false;
				var pos2 = Switch2.transform.position;
				pos2.y =30;
				Switch2.transform.position =pos2;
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
				var pos3 = Switch2.transform.position;
				pos3.y =12;
				Switch2.transform.position =pos3;
				ActionPressed = false;
			}
		}
	}
	/// <summary>
	/// The camera loop and the button hide are exclusive by collider name. Leaving the zoom-out
	/// trigger runs a coroutine over several frames, while leaving a switch only hides ActionTex.
	/// Holding is not cleared here.
	/// </summary>
	public IEnumerator OnTriggerExit(Collider col)
	{
		if(col.collider.name == "ZoomoutTrigger")
		{
			// Once a frame SmoothDamp moves the camera from where it stands toward -48, until it
			// stops there or something else moves it.
			float x, last;
			do
			{
				last = MainCam.transform.position.x;
				x = Mathf.SmoothDamp (last, -48, ref vel.x, 1);
				Vector3 pos = MainCam.transform.position;
				pos.x = x;
				MainCam.transform.position = pos;
				yield return null;
			}
			while(x != last && MainCam.transform.position.x == x);
		}

		if(col.collider.name == "Switch1" || col.collider.name == "Switch2" || col.collider.name == "Switch3")
		{
			ActionTex.GetComponent<GUITexture>().enabled = false;
		}
		yield break;
	}

	public void OnGUI()
	{
		// The life text size follows the screen width; an 800-pixel-wide screen gives size 40.
		LifeStyle.fontSize = Screen.width/20;
	}


}
