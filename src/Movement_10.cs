/*
 * A player script for one level, built like Movement but with changes. Start places the player at
 * a saved checkpoint and shows the intro text for five seconds. Hitting a listed surface faster
 * than 20 units per second also kills the player. Switch actions run only when the trigger is
 * entered, and only switches 1 and 3 have sequences. OnTriggerExit clears Grounded when the player
 * leaves listed surfaces. Death always reloads "level10" while lives remain, and the Dead flag
 * guards against a repeated death.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Movement_10 : MonoBehaviour
{
	public float  velocity;
	public Rect RightRect = new Rect(0, 0, Screen.width/8, Screen.height/8);
	public Rect JumpRect = new Rect(0, Screen.height/2, Screen.width/8, Screen.height/8);
	public GUITexture MoveRightTex, MoveLeftTex, JumpTex, ActionTex;
	public GUIText Intro;
	public GameObject Blood,tempObj,Swithch1,Switch2,Switch3,Gate1,Gate2,Step,MainCam,elevator,EndFire;
	public GameObject head,body,shoe;
	public bool CanBlast;
	public AnimationClip GateOpen_1,GateOpen_2,GateClose_1,GateClose_2;
	
	public GameObject[] SceneObjects;
	public float posy1, posy2;
	public bool Grounded;
	public bool LevelEnded;
	public bool ActionPressed,DeadTrigger, Switch1Clicked,Switch2Clicked,Switch3Clicked;
	public GUIStyle LifeStyle;
	private Vector3 vel ;
	public bool Dead;
	public GameObject CheckPoint1,CheckPoint2;

	public IEnumerator Start()
	{
		PlayerPrefs.SetInt("DisableCamera",0);
		animation.Play("step1");
		animation["step2"].speed = 3;
		// If both checkpoint keys are 1, CheckPoint1 wins; if neither is set, the player keeps the
		// scene's starting position.
		if(PlayerPrefs.GetInt("CheckPoint1") == 1)
		transform.position = CheckPoint1.transform.position;
		else if(PlayerPrefs.GetInt("CheckPoint2") == 1)
		transform.position = CheckPoint2.transform.position;
		Intro.GetComponent<GUIText>().enabled = true;
		Intro.GetComponent<GUIText>().fontSize = Screen.width/20;
		yield return new WaitForSeconds(5);
		Intro.GetComponent<GUIText>().enabled = false;
	}
	public void OnCollisionEnter(Collision col)
	{
		if(col.collider.name == "Sphere" && Dead == false)
			StartCoroutine(Death());

		// A hard landing is fatal on these surfaces: a relative speed of 25 starts Death, while 15
		// does not.
		if(col.collider.name == "Crate" || col.collider.name == "Terrain" || col.collider.name == "fi_vil_forge_stool1" || col.collider.name == "Platform1" || col.collider.name == "Platform2" || col.collider.name == "Cube")
		{
			if(col.relativeVelocity.magnitude > 20 && Dead == false)
			StartCoroutine(Death());
		}
		if(col.collider.name == "modelFence2" && Dead == false)
			StartCoroutine(Death());
	}

	public IEnumerator OnTriggerEnter(Collider col)
	{
		if(col.collider.name == "ZoomoutTrigger")
		{
			float x = Mathf.SmoothDamp (transform.position.x-34, -27, ref vel.x, 1);
			Vector3 pos = MainCam.transform.position;
			pos.x = x;
			MainCam.transform.position = pos;
		}

		// Grounded is set here by SceneObjects membership, but OnTriggerExit clears it by collider
		// name instead.
		for(var i=0; i<SceneObjects.Length; i++)
		{
		  if(col.collider.gameObject == SceneObjects[i] && Grounded == false)
			Grounded = true;
		}

		if(col.collider.name == "Switch1" || col.collider.name == "Switch2" || col.collider.name == "Switch3")
		{
			ActionTex.GetComponent<GUITexture>().enabled = true;	
		}
		// With no OnTriggerStay, ActionPressed must already be true when the player enters the
		// switch trigger for the sequence to start.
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
			// After four seconds switch 3 resets to y 9.1 and the gates reverse, so the switch can
			// be used again.
			yield return new WaitForSeconds(4);
			Switch3Clicked = false;
			var pos5 = Switch3.transform.position;
			pos5.y =9.1f;
			Switch3.transform.position =pos5;
			Gate1.animation.Play("SwitchGate_open");
			Gate2.animation.Play("SwitchGate_close");
			}
		}

			
	}
	
	public IEnumerator Death()
	{
		Debug.Log("death");
		// Dead is set before the three-second wait, so further collisions during the wait do not
		// start Death again.
		Dead = true;
		LevelEnded = true;
		animation.Play("BoyDie");
		tempObj = Instantiate(Blood, new Vector3(transform.position.x,transform.position.y,transform.position.z), Quaternion.identity) as GameObject;
		Destroy(tempObj, 0.3f);
		yield return new WaitForSeconds(3);
		// One life is spent; none left, or a count never set, returns to the menu.
		PlayerPrefs.SetInt("LivesRemaining",PlayerPrefs.GetInt("LivesRemaining")-1);
		if(PlayerPrefs.GetInt("LivesRemaining")<=0)
		{
			Application.LoadLevel("mainmenu");
		}
		else
		Application.LoadLevel("level10");
	}
	
	public IEnumerator OnTriggerExit(Collider col)
	{

		// These names clear Grounded whether or not the object appears in SceneObjects.
		if(col.collider.name == "Terrain" || col.collider.name == "fi_vil_forge_stool1" || col.collider.name == "Platform1" || col.collider.name == "Platform2" || col.collider.name == "Cube" || col.collider.name == "Crate")
		{
			Grounded = false;
		}

		if(col.collider.name == "Switch1" || col.collider.name == "Switch2" || col.collider.name == "Switch3")
			ActionTex.GetComponent<GUITexture>().enabled = false;


		// This check runs last, so Grounded and the action button are already updated before the
		// camera starts easing over later frames.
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
	}

	public void OnGUI()
	{
		LifeStyle.fontSize = Screen.width/20;
	}
	
	
}
