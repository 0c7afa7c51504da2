/*
 * Player script for one level. Physics and trigger callbacks check the name of whatever the player
 * touches, and a deadly name starts Death, which disables this component, plays the death
 * animation and sounds, then reloads the current level. Start moves the player to a saved
 * checkpoint. OnTriggerStay sets Grounded, spins three scene objects, and runs a one-time switch
 * press that opens Gate1 once ActionPressed is set. The Dead flag is set at once so later hits
 * start no second Death.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Movement_5 : MonoBehaviour
{

	 public  float velocity;
	 public  GUITexture MoveRightTex;
	 public  GUITexture MoveLeftTex;
	 public  GUITexture JumpTex;
	 public  GUITexture ActionTex;
	 public  GameObject Blood;
	 public  GameObject tempObj;
	 public  GameObject Gun;
	 public  GameObject Gun1;
	 public  GameObject Bullet;
	 public  GameObject Bullet1;
	 public  GameObject Bullet2;
	 public  GameObject Bullet3;
	 public  GameObject EndFire;
	 public  GameObject TempBullet;
	 public  GameObject Switch1;
	 public  bool Switch1Clicked;
	 public  GameObject TempBullet1;
	 public  GameObject TempBullet2;
	 public  GameObject TempBullet3;
	 public  GameObject MainCam;
	 public  GameObject Gate1;
	 public  GameObject Fencing;
	 public  int BulletCount = 3;
	 public  GameObject[] SceneObjects;
	 public  bool Grounded;
	 public  bool LevelEnded;
	 public  bool ActionPressed;
	 public  bool Holding;
	 public  bool SwitchClicked;
	 public  GUIStyle HintGUI;
	 public  bool ShowHint;
	 public  GameObject DeadSound;
	Vector3  vel;
	 public  GameObject CheckPoint1;
	 public  GameObject CheckPoint2;
	 public  bool Dead;
	 public  GUIStyle LifeStyle;

	public virtual void  Start (){
		animation.Play("step1");
		animation["step2"].speed = 3;
		
		// PlayerPrefs.GetInt gives 0 for a missing key, so with no saved checkpoint the player
		// keeps its scene position; CheckPoint1 wins if both keys are 1.
		if(PlayerPrefs.GetInt("CheckPoint1") == 1)
			this.transform.position = CheckPoint1.transform.position;
		else if(PlayerPrefs.GetInt("CheckPoint2") == 1)
				this.transform.position = CheckPoint2.transform.position;
		
	}

	public virtual void  OnCollisionEnter ( Collision col  ){
		if(col.collider.name == "modelFence2" &&!Dead)
			StartCoroutine(Death());
		if(col.collider.name == "Sphere" &&!Dead)
			StartCoroutine(Death());	
	}

	public virtual IEnumerator  OnTriggerEnter ( Collider col  ){
		if(col.collider.name == "Fan" &&!Dead)
			StartCoroutine(Death());
		if(col.collider.name == "Fencing"&&!Dead)
			StartCoroutine(Death());
		if (col.collider.name == "Collider3") {
			Vector3  pos;
			pos = Fencing.transform.position;
			pos.y = 0;
			Fencing.transform.position = pos;	
		}
		yield break;
	}

	public virtual IEnumerator  Death (){
		// Set before the first wait, so collisions during the next 2.3 seconds see Dead and start
		// no second Death.
		Dead = true;
		((Behaviour)GetComponent("Movement_5")).enabled = false;
		yield return new WaitForSeconds(1);
		animation.Stop("Idle");

		animation.Play("boy_die");
		DeadSound.audio.Play();
		// Plays the camera's clip from 2.5 s in, for the 0.3 s until the Stop below.
		MainCam.audio.time = 2.5f;
		MainCam.audio.Play();
		yield return new WaitForSeconds(0.3f);
		MainCam.audio.Stop();
		yield return new WaitForSeconds(1);
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual IEnumerator  OnTriggerStay ( Collider col  ){
		if(col.collider.name == "RotateTrigger")
		{
			// Touches SceneObjects[0] to [2], so the array needs at least three entries; each
			// turns about world up through (0,1,-105.85) at 360 degrees per second, one full turn
			// a second while the player stays.
			for(int i = 0; i <= 2; i++)
			{
			
				SceneObjects[i].transform.RotateAround(new Vector3(0,1,-105.85f),Vector3.up, 360 * Time.deltaTime);
			}
		}
		if (col.collider.name == "Switch") {
			Holding = true;
			ActionTex.GetComponent<GUITexture>().enabled = true;
		}
		if(col.collider.name == "Terrain"||col.collider.name == "Glass" || col.collider.name == "Platform1" || col.collider.name == "Platform2" || col.collider.name == "Cube" || col.collider.name == "EmptyCollider")
			Grounded = true;
		if(ActionPressed == true)
		{
			if(col.collider.name == "Switch")
			{
				// Each frame in the trigger starts a new run of this coroutine; setting
				// Switch1Clicked before the wait keeps later runs from repeating the press, and it
				// is never cleared here, so the switch works once.
				if(Switch1Clicked != true)
				{
					Switch1Clicked = true;
					LevelEnded = true;
					animation.Play("Idle");
					animation.CrossFade("boy_action",1,PlayMode.StopAll);
					yield return new WaitForSeconds(1);
					Gate1.animation.Stop("Gate1In");
					Gate1.animation.Play("Gate1Out");
					animation.Play("Idle");
					LevelEnded = false;
					var pressedPos = Switch1.transform.position;
					pressedPos.y = 13.1f + 0.5f;
					Switch1.transform.position = pressedPos;
					ActionPressed = false;
				}
			}
		}
		
	}

	public virtual void  OnGUI (){
		LifeStyle.fontSize = Screen.width/20;
		HintGUI.fontSize = Screen.width/20;
		if(ShowHint == true)
			GUI.Label(new Rect(Screen.width/4,Screen.height/8, Screen.width/2,Screen.height/2),"Try to hit green thrice!!",HintGUI);
		
	}

	public virtual void Main() {
	}
}
