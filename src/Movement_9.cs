/*
 * Handles the player's contacts by collider name in level9 and keeps checkpoints in PlayerPrefs.
 * Entering a checkpoint trigger stores its key as 1. Start, which runs again after Death reloads
 * level9, moves the player to checkpoint 1 if that key is 1, otherwise to checkpoint 2 if its key
 * is 1. Two collider names, and any trigger outside a safe list, start Death, which Dead guards.
 * OnTriggerStay sets Grounded, shows the action button and sets Holding near switches, and runs
 * the switch sequences while ActionPressed is true; OnTriggerExit clears those flags.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class Movement_9 : MonoBehaviour
{
	public float velocity;
	/// <summary>
	/// Each rect is an eighth of the screen on both sides, taken when the component is created. At
	/// 1280x720 they are 160 by 90, and JumpRect starts 360 down.
	/// </summary>
	public Rect RightRect = new Rect(0,0,Screen.width/8,Screen.height/8);
	public Rect JumpRect = new Rect(0,Screen.height/2,Screen.width/8,Screen.height/8);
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
	public GameObject Spinner;
	public AnimationClip GateOpen_1;
	public AnimationClip GateOpen_2;
	public AnimationClip GateClose_1;
	public AnimationClip GateClose_2;
	
	public bool Grounded;
	public bool LevelEnded = false;
	public bool ActionPressed = false;
	public bool Holding = false;
	public GameObject[] SceneObjects;
	public bool DeadTrigger = false;
	public bool Switch1Clicked = false;
	public bool Switch2Clicked = false;
	public bool Switch3Clicked = false;
	
	
	public GUIStyle LifeStyle;
	public GameObject CheckPoint1;
	public GameObject CheckPoint2;
	public GameObject DeadSound;
	/// <summary>
	/// Death sets this first, and both OnCollisionEnter and OnTriggerEnter check it, so only one
	/// death runs per load.
	/// </summary>
	public bool Dead = false;
	private Vector3 vel;
	
	
	/// <summary>
	/// Checkpoint 1 is tested first, so with both keys at 1 the player spawns at checkpoint 1. With
	/// neither key set, the scene position stays.
	/// </summary>
	public void Start () {
		animation.Play("step1");
		animation["step2"].speed = 3.0f;
		PlayerPrefs.SetInt("ClickedSwitch",0);
		if(PlayerPrefs.GetInt("CheckPoint1") == 1)
		{
			this.transform.position = CheckPoint1.transform.position;
		}
		else if(PlayerPrefs.GetInt("CheckPoint2") == 1)
		{
			this.transform.position = CheckPoint2.transform.position;
		}
		
		
		
	}
	
	public void OnCollisionEnter(Collision col)
	{
		if(col.collider.name == "Sphere" && Dead == false)
		{
			StartCoroutine(Death());
			
		}
		if(col.collider.name=="modelFence2" && Dead == false)
		{
			StartCoroutine(Death());
			
		}
		
	}
	
	/// <summary>
	/// Only level9 has a case, so in any other scene entering a trigger does nothing here.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider col) {
		  switch (Application.loadedLevelName)
		  {
		  
		 	case "level9":
			 	if(col.collider.name=="CheckPoint1")
				 {
					 // A missing key reads as 0 and is raised to 1; once it is 1, the key is left
					 // alone.
					 if(PlayerPrefs.GetInt("CheckPoint1") != 1)
					 {
						 	PlayerPrefs.SetInt("CheckPoint1", PlayerPrefs.GetInt("CheckPoint1") + 1);
					 }
				 }
				 if (col.collider.name=="CheckPoint2")
				 {
					 if(PlayerPrefs.GetInt("CheckPoint2") != 1)
					 {
						 	PlayerPrefs.SetInt("CheckPoint2", PlayerPrefs.GetInt("CheckPoint2") + 1);
					 }
				 }
				 // The checkpoints, the zoom zone, the switches and the ground are not deadly; any
				 // other trigger of the level kills.
				 if(Dead == false && !(col.collider.name=="CheckPoint1" || col.collider.name=="CheckPoint2" || col.collider.name=="ZoomoutTrigger" || col.collider.name=="Switch1" || col.collider.name=="Switch2" || col.collider.name=="Switch3"
				 	|| col.collider.name=="Terrain" || col.collider.name=="fi_vil_forge_stool1" || col.collider.name=="Platform1" || col.collider.name=="Platform2" || col.collider.name=="Cube" || col.collider.name=="Crate"))
				 	StartCoroutine(Death());
			 	break;
			 }
		  yield break;
		 }
	/// <summary>
	/// Reloading level9 runs Start again, which uses the stored checkpoint keys, since PlayerPrefs
	/// survive a scene load. The three-second wait uses scaled time, so it stalls while the game is
	/// paused.
	/// </summary>
	public IEnumerator Death()
	{
		Dead = true;
		Instantiate(DeadSound);
		LevelEnded = true;
		animation.Play("BoyDie");
		tempObj = (GameObject)Instantiate(Blood, new Vector3(this.transform.position.x, this.transform.position.y,this.transform.position.z), Quaternion.identity);
		Destroy(tempObj,0.3f);
		yield return new WaitForSeconds(3);
		
		Application.LoadLevel("level9");
		
	}
	/// <summary>
	/// Unity starts this as a new coroutine each physics step for each overlapping trigger. The
	/// Clicked flags are set before any yield, so a running switch sequence is not restarted.
	/// </summary>
	public IEnumerator OnTriggerStay (Collider col) {
		  if(col.collider.name == "ZoomoutTrigger")
		  {
			// The camera x is pinned to -40 every step while the player is in the zoom zone. On
			// exit it is set back to a fixed x.
			Vector3 camPos = MainCam.transform.position;
			camPos.x = -40;
			MainCam.transform.position = camPos;
		  }
		   if(col.collider.name == "Terrain" || col.collider.name == "fi_vil_forge_stool1" || col.collider.name=="Platform1" || col.collider.name=="Platform2" || col.collider.name=="Cube" || col.collider.name=="Crate") 
		   {
				Grounded  = true;
		   }
		   if(col.collider.name == "Switch1" || col.collider.name == "Switch2" || col.collider.name == "Switch3")
		   {
		   		ActionTex.GetComponent<GUITexture>().enabled = true;
		   		Holding = true;
		   }
		   if(ActionPressed == true)
		   {
		   		if(col.collider.name == "Switch1")
		   		{
		   		//For first switch
		   			if(!Switch1Clicked)
		   			{
		   				// Nothing in this class clears this flag, so switch 1 acts once per load.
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
		   				// Toggles the elevator. Odd presses play L2_LiftUP and move the switch to
		   				// y 30, and even presses play L2_LiftDown and move it to 12. There is no
		   				// yield, so each runs within one call.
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
	public void OnTriggerExit (Collider col) {
    
	  // Leaving any listed surface clears Grounded even while another still overlaps, until the
	  // next OnTriggerStay sets it again.
	  if(col.collider.name == "Terrain" || col.collider.name == "fi_vil_forge_stool1" || col.collider.name=="Platform1" || col.collider.name=="Platform2" || col.collider.name=="Cube" || col.collider.name=="Crate")
	  {
		
			Grounded  = false;
	  }
	   if(col.collider.name == "Switch1" || col.collider.name == "Switch2" || col.collider.name == "Switch3")
	   {
	   		Holding = false;
	   		ActionTex.GetComponent<GUITexture>().enabled = false;
	   }
	   if(col.collider.name == "ZoomoutTrigger")
	 {
		Vector3 camPos = MainCam.transform.position;
		camPos.x = -30.85653f;
		MainCam.transform.position = camPos;
	 }
	}
	
	public void OnGUI()
	{
		
		// Font size is a twentieth of the width, which is 64 on a 1280-pixel-wide screen.
		LifeStyle.fontSize = Screen.width/20;
	}
	
}
