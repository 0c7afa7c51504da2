/*
 * Player script for another level. Touching "Sphere" or "modelFence2" starts Death unless Dead is
 * already set, and Death disables this component, plays the death animation and sound, and reloads
 * the current level two seconds later. Start restores CheckPoint1 from PlayerPrefs. The trigger
 * callbacks keep Grounded and the camera's zoom in step with the zone the player is in.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Movement_6 : MonoBehaviour
{

	 public  float velocity;
	 public  Rect RightRect = new Rect(0,0,Screen.width/8,Screen.height/8);
	 public  Rect JumpRect = new Rect(0,Screen.height/2,Screen.width/8,Screen.height/8);
	 public  GUITexture MoveRightTex;
	 public  GUITexture MoveLeftTex;
	 public  GUITexture JumpTex;
	 public  GUITexture ActionTex;
	 public  GameObject Blood;
	 public  GameObject tempObj;
	 public  GameObject MainCam;
	 public  GameObject EndFire;
	 public  GameObject[] SceneObjects;
	 public  int i;
	 public  int j;
	 public  bool Grounded;
	 public  bool LevelEnded;
	 public  GameObject SpringSound;
	 public  bool Holding;
	 public  GameObject DeadSound;
	 public  GUIStyle LifeStyle;
	 public  bool Dead;
	 public  GameObject CheckPoint1;
	 Vector3  vel;

	public virtual void  Start (){
		animation.Play("step1");
		animation["step2"].speed = 3;
		animation["boy_kick"].speed = 3;
		// Only the CheckPoint1 key is checked; GetInt gives 0 when the key is missing, so the
		// player then keeps its scene position.
		if(PlayerPrefs.GetInt("CheckPoint1") == 1)
			this.transform.position = CheckPoint1.transform.position;
	}

	public virtual void  OnCollisionEnter ( Collision col  ){
		if(col.collider.name == "Sphere"&&!Dead)
			StartCoroutine(Death());
		if(col.collider.name == "modelFence2"&&!Dead)
			StartCoroutine(Death());
	}

	public virtual IEnumerator  Death (){
		Dead = true;
		((Behaviour)GetComponent("Movement_6")).enabled = false;
		yield return new WaitForSeconds(1);
		animation.Stop("Idle");
		animation.Play("boy_die");
		MainCam.audio.Stop();
		DeadSound.audio.Play();
		yield return new WaitForSeconds(1);
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual void  OnTriggerStay ( Collider col  ){
		if(col.collider.name == "ZoomoutTrigger")
		{
			Vector3  camPos;
			
			camPos = MainCam.transform.position;
			// Pins the camera's x at -44 every frame the player is inside the zone, keeping its y
			// and z.
			camPos.x = -44;
			MainCam.transform.position = camPos;
			}
		if(col.collider.name == "Terrain"||col.collider.name == "Platform1" || col.collider.name == "Platform2" || col.collider.name == "Cube"||col.collider.name == "EmptyCollider")
			Grounded = true;
	}

	public virtual IEnumerator  OnTriggerExit ( Collider col  ){
		// Same name list as in OnTriggerStay, so Grounded goes false on leaving any surface that
		// set it true.
		if(col.collider.name == "Terrain"||col.collider.name == "Platform1" || col.collider.name == "Platform2" || col.collider.name == "Cube"||col.collider.name == "EmptyCollider")
			Grounded = false;
		yield break;
	}

	public virtual void  OnGUI (){
		LifeStyle.fontSize = Screen.width/20;
	}

	public virtual void Main() {
	}
}
