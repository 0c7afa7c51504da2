/*
 * Player-character script for a menu scene in which the character walks into named trigger zones
 * to pick an option. Start resets the saved lives and checkpoint values. OnTriggerEnter runs as a
 * coroutine: it shows the action icon, and if ActionPressed is already true it plays a timed exit
 * animation and loads the chosen level scene. Other zones open an external page, zoom the camera,
 * or mark the character as grounded. Colliding with specific objects calls Death, which sets
 * LevelEnded and spawns a short-lived blood effect.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class mainmenu : MonoBehaviour {
	
	public float velocity;
	public Rect RightRect=new Rect(0,0,Screen.width/8,Screen.height/8);
	public Rect JumpRect=new Rect(0,Screen.height/2,Screen.width/8,Screen.height/8);
	public GUITexture MoveRightTex;
	public GUITexture MoveLeftTex;
	public GUITexture JumpTex;
	public GUITexture ActionTex;
	public GameObject cyclone;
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
	public AnimationClip GateOpen_1;
	public AnimationClip GateOpen_2;
	public AnimationClip GateClose_1;
	public AnimationClip GateClose_2;
	public GameObject[] SceneObjects;
	public float posy1;
	public float posy2;
	
	public bool Grounded;
	public bool LevelEnded;
	/// <summary>
	/// Read by the trigger handlers at the moment a zone is entered. Only the two external-link
	/// branches set it back to false.
	/// </summary>
	public bool ActionPressed;
	public bool DeadTrigger;
	/// <summary>
	/// Set true by the first exit sequence or by Death. It stops any later trigger from spawning a
	/// second cyclone object.
	/// </summary>
	public bool Switch1Clicked;
	public bool Switch2Clicked;
	public bool Switch3Clicked;
	/// <summary>
	/// Once true, neither external-link zone opens a page again for the life of this component.
	/// </summary>
	public bool MoreClicked;
	/// <summary>
	/// Velocity state for the Mathf.SmoothDamp call in the zoom trigger. Only x is used, and it
	/// persists between calls.
	/// </summary>
	private Vector3 vel;
	public GameObject JumpSound;
	public GameObject LandSound;
	/// <summary>
	/// Runs on every load of this scene, so the lives and checkpoint values saved in PlayerPrefs go
	/// back to 3, 0 and 0 whenever the menu starts. The step2 and boy_rotate clips play at 3x and
	/// 4x speed.
	/// </summary>
	public void Start () {
		animation.Play("step1");
		animation["step2"].speed=3;
		animation["boy_rotate"].speed=4;
		PlayerPrefs.SetInt("LivesRemaining",3);
		PlayerPrefs.SetInt("CheckPoint1",0);
		PlayerPrefs.SetInt("CheckPoint2",0);
	}
	/// <summary>
	/// Solid collisions, not triggers. Only colliders named exactly "Sphere" or "modelFence2" are
	/// lethal; the name comparison is case-sensitive.
	/// </summary>
	public void OnCollisionEnter(Collision col){
		 if(col.collider.name=="Sphere")
		 Death();
		if(col.collider.name=="modelFence2")
		Death();
	}
	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the WaitForSeconds yields below
	/// pause only this call and not the frame. ActionPressed is checked once, when the zone is
	/// entered. If it becomes true while the character is already inside the zone, this handler
	/// does not react.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider col){
		if(col.collider.name=="ZoomoutTrigger")
		{
			// Performs one SmoothDamp step, moving the camera x from the player x minus 34 toward
			// -27 with a smooth time of 1. For example, with the player at x=0 the step starts
			// from -34 and lands between -34 and -27, depending on the frame time. The camera y
			// and z stay as they are.
			MainCam.transform.position=new Vector3(Mathf.SmoothDamp(transform.position.x-34,-27,ref vel.x,1),MainCam.transform.position.y,MainCam.transform.position.z);
		}
		if(col.collider.name=="Terrain"||
			col.collider.name=="fi_vil_forge_crate_small"||
			col.collider.name=="fi_vil_forge_stool1"||
			col.collider.name=="Platform1"||col.collider.name=="Platform2"||
			col.collider.name=="Cube"||col.collider.name=="EmptyCollider")
			{
		// Grounded is only ever set to true here. Entering any of these named colliders counts as
		// landing.
		Grounded=true;
		}
		if(col.collider.name=="NewGame")
		{	
			// A GUITexture's position is in viewport units, so 0.43 puts the icon a little below
			// mid-screen height. The x and z values are kept.
			ActionTex.transform.position=new Vector3(ActionTex.transform.position.x,0.43f,ActionTex.transform.position.z);
			ActionTex.GetComponent<GUITexture>().enabled=true;
			if(ActionPressed==true)
			{
				// The cyclone is spawned only by the first trigger that gets this far. A second
				// zone, or a zone entered after Death, skips the spawn but still runs the rest of
				// the sequence.
				if(!LevelEnded)
				{
				tempObj=(GameObject)Instantiate(cyclone,transform.position,Quaternion.identity);
				LevelEnded=true;
				}
				// Clearing z velocity stops depth drift during the animation; x and y motion carry
				// on.
				rigidbody.velocity=new Vector3(rigidbody.velocity.x,rigidbody.velocity.y,0);
				animation.CrossFade("boy_action",1,PlayMode.StopAll);
					// The exit sequence takes 6 seconds in total: 2 for the action clip, then 4
					// more while the character rises before the scene load.
					yield return new WaitForSeconds(2);
				animation.CrossFade("boy_rotate",0.2f,PlayMode.StopAll);
				// With the capsule collider off, the character no longer lands on the ground, so
				// the upward velocity of 4 set next carries it up and out of view.
				GetComponent<CapsuleCollider>().enabled=false;
				rigidbody.velocity=new Vector3(rigidbody.velocity.x,4,rigidbody.velocity.z);
				// A saved flag set to 1 before the scene change, so it can be read by scripts in
				// the next scene.
				PlayerPrefs.SetInt("DisableCamera",1);
				yield return new WaitForSeconds(4);
				Application.LoadLevel("level1");
		
			}}
		
			if(col.collider.name=="Lev1")
		{	
			// Same sequence as NewGame, and it also loads level1.
			ActionTex.transform.position=new Vector3(ActionTex.transform.position.x,0.43f,ActionTex.transform.position.z);
			ActionTex.GetComponent<GUITexture>().enabled=true;
			if(ActionPressed==true)
			{
				if(!LevelEnded)
				{
				tempObj=(GameObject)Instantiate(cyclone,transform.position,Quaternion.identity);
				LevelEnded=true;
				}
				rigidbody.velocity=new Vector3(rigidbody.velocity.x,rigidbody.velocity.y,0);
				animation.CrossFade("boy_action",1,PlayMode.StopAll);
					yield return new WaitForSeconds(2);
				animation.CrossFade("boy_rotate",0.2f,PlayMode.StopAll);
				GetComponent<CapsuleCollider>().enabled=false;
				rigidbody.velocity=new Vector3(rigidbody.velocity.x,4,rigidbody.velocity.z);
				PlayerPrefs.SetInt("DisableCamera",1);
				yield return new WaitForSeconds(4);
				Application.LoadLevel("level1");
		}}
			// From Lev2 to Lev12, the action icon appears only if the previous level's
			// "LevelNCompleted" key equals 1. PlayerPrefs.GetInt returns 0 for a key that was
			// never saved, so on a fresh install only the first two zones show the icon.
			if(col.collider.name=="Lev2")
			{	if(PlayerPrefs.GetInt("Level1Completed")==1)
				{
				ActionTex.transform.position=new Vector3(ActionTex.transform.position.x,0.43f,ActionTex.transform.position.z);
				ActionTex.GetComponent<GUITexture>().enabled=true;
				}
				if(ActionPressed==true)
				{
					if(!LevelEnded)
					{
					tempObj=(GameObject)Instantiate(cyclone,transform.position,Quaternion.identity);
					LevelEnded=true;
					}
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,rigidbody.velocity.y,0);
					animation.CrossFade("boy_action",1,PlayMode.StopAll);
					yield return new WaitForSeconds(2);
					animation.CrossFade("boy_rotate",0.2f,PlayMode.StopAll);
					GetComponent<CapsuleCollider>().enabled=false;
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,4,rigidbody.velocity.z);
					PlayerPrefs.SetInt("DisableCamera",1);
					yield return new WaitForSeconds(4);
					// Each numbered zone loads the scene whose name carries the same number: Lev2
					// loads level2, and so on up to level12.
					Application.LoadLevel("level2");
		
		}}
		if(col.collider.name=="Lev3")
			{	if(PlayerPrefs.GetInt("Level2Completed")==1)
				{
				ActionTex.transform.position=new Vector3(ActionTex.transform.position.x,0.43f,ActionTex.transform.position.z);
				ActionTex.GetComponent<GUITexture>().enabled=true;
				}
				if(ActionPressed==true)
				{
					if(!LevelEnded)
					{
					tempObj=(GameObject)Instantiate(cyclone,transform.position,Quaternion.identity);
					LevelEnded=true;
					}
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,rigidbody.velocity.y,0);
					animation.CrossFade("boy_action",1,PlayMode.StopAll);
					yield return new WaitForSeconds(2);
					animation.CrossFade("boy_rotate",0.2f,PlayMode.StopAll);
					GetComponent<CapsuleCollider>().enabled=false;
			// In this branch the camera flag is written before the upward velocity is set. Both
			// happen in the same frame, so the order has no visible effect.
			PlayerPrefs.SetInt("DisableCamera",1);
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,4,rigidbody.velocity.z);
					yield return new WaitForSeconds(4);
					Application.LoadLevel("level3");
		
		}
				}
		if(col.collider.name=="Lev4")
			{	if(PlayerPrefs.GetInt("Level3Completed")==1)
				{
				ActionTex.transform.position=new Vector3(ActionTex.transform.position.x,0.43f,ActionTex.transform.position.z);
				ActionTex.GetComponent<GUITexture>().enabled=true;
				}
				if(ActionPressed==true)
				{
					if(!LevelEnded)
					{
					tempObj=(GameObject)Instantiate(cyclone,transform.position,Quaternion.identity);
					LevelEnded=true;
					}
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,rigidbody.velocity.y,0);
					animation.CrossFade("boy_action",1,PlayMode.StopAll);
					yield return new WaitForSeconds(2);
					animation.CrossFade("boy_rotate",0.2f,PlayMode.StopAll);
					GetComponent<CapsuleCollider>().enabled=false;
					PlayerPrefs.SetInt("DisableCamera",1);
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,4,rigidbody.velocity.z);
					yield return new WaitForSeconds(4);
					Application.LoadLevel("level4");
		
		}}
		if(col.collider.name=="Lev5")
			{	if(PlayerPrefs.GetInt("Level4Completed")==1)
				{
				ActionTex.transform.position=new Vector3(ActionTex.transform.position.x,0.43f,ActionTex.transform.position.z);
				ActionTex.GetComponent<GUITexture>().enabled=true;
				}
				if(ActionPressed==true)
				{
					if(!LevelEnded)
					{
					tempObj=(GameObject)Instantiate(cyclone,transform.position,Quaternion.identity);
					LevelEnded=true;
					}
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,rigidbody.velocity.y,0);
					animation.CrossFade("boy_action",1,PlayMode.StopAll);
					yield return new WaitForSeconds(2);
					animation.CrossFade("boy_rotate",0.2f,PlayMode.StopAll);
					GetComponent<CapsuleCollider>().enabled=false;
			 PlayerPrefs.SetInt("DisableCamera",1);
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,4,rigidbody.velocity.z);
					yield return new WaitForSeconds(4);
					Application.LoadLevel("level5");
		
		}}
		if(col.collider.name=="Lev6")
			{	if(PlayerPrefs.GetInt("Level5Completed")==1)
				{
				ActionTex.transform.position=new Vector3(ActionTex.transform.position.x,0.43f,ActionTex.transform.position.z);
				ActionTex.GetComponent<GUITexture>().enabled=true;
				}
				if(ActionPressed==true)
				{
					if(!LevelEnded)
					{
					tempObj=(GameObject)Instantiate(cyclone,transform.position,Quaternion.identity);
					LevelEnded=true;
					}
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,rigidbody.velocity.y,0);
					animation.CrossFade("boy_action",1,PlayMode.StopAll);
					yield return new WaitForSeconds(2);
					animation.CrossFade("boy_rotate",0.2f,PlayMode.StopAll);
					GetComponent<CapsuleCollider>().enabled=false;
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,4,rigidbody.velocity.z);
			PlayerPrefs.SetInt("DisableCamera",1);
					yield return new WaitForSeconds(4);
					Application.LoadLevel("level6");
		
		}}
		if(col.collider.name=="Lev7")
			{	if(PlayerPrefs.GetInt("Level6Completed")==1)
				{
				ActionTex.transform.position=new Vector3(ActionTex.transform.position.x,0.43f,ActionTex.transform.position.z);
				ActionTex.GetComponent<GUITexture>().enabled=true;
				}
				if(ActionPressed==true)
				{
					if(!LevelEnded)
					{
					tempObj=(GameObject)Instantiate(cyclone,transform.position,Quaternion.identity);
					LevelEnded=true;
					}
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,rigidbody.velocity.y,0);
					animation.CrossFade("boy_action",1,PlayMode.StopAll);
					yield return new WaitForSeconds(2);
					animation.CrossFade("boy_rotate",0.2f,PlayMode.StopAll);
					GetComponent<CapsuleCollider>().enabled=false;
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,4,rigidbody.velocity.z);
					PlayerPrefs.SetInt("DisableCamera",1);
					yield return new WaitForSeconds(4);
					Application.LoadLevel("level7");
		
		}}
		if(col.collider.name=="Lev8")
			{	if(PlayerPrefs.GetInt("Level7Completed")==1)
				{
				ActionTex.transform.position=new Vector3(ActionTex.transform.position.x,0.43f,ActionTex.transform.position.z);
				ActionTex.GetComponent<GUITexture>().enabled=true;
				}
				if(ActionPressed==true)
				{
					if(!LevelEnded)
					{
					tempObj=(GameObject)Instantiate(cyclone,transform.position,Quaternion.identity);
					LevelEnded=true;
					}
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,rigidbody.velocity.y,0);
					animation.CrossFade("boy_action",1,PlayMode.StopAll);
					yield return new WaitForSeconds(2);
					animation.CrossFade("boy_rotate",0.2f,PlayMode.StopAll);
					GetComponent<CapsuleCollider>().enabled=false;
			 PlayerPrefs.SetInt("DisableCamera",1);
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,4,rigidbody.velocity.z);
					yield return new WaitForSeconds(4);
					Application.LoadLevel("level8");
		
		}}
		if(col.collider.name=="Lev9")
			{	if(PlayerPrefs.GetInt("Level8Completed")==1)
				{
				ActionTex.transform.position=new Vector3(ActionTex.transform.position.x,0.43f,ActionTex.transform.position.z);
				ActionTex.GetComponent<GUITexture>().enabled=true;
				}
				if(ActionPressed==true)
				{
					if(!LevelEnded)
					{
					tempObj=(GameObject)Instantiate(cyclone,transform.position,Quaternion.identity);
					LevelEnded=true;
					}
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,rigidbody.velocity.y,0);
					animation.CrossFade("boy_action",1,PlayMode.StopAll);
					yield return new WaitForSeconds(2);
					animation.CrossFade("boy_rotate",0.2f,PlayMode.StopAll);
					GetComponent<CapsuleCollider>().enabled=false;
					PlayerPrefs.SetInt("DisableCamera",1);
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,4,rigidbody.velocity.z);
					yield return new WaitForSeconds(4);
					Application.LoadLevel("level9");
		
		}}
		if(col.collider.name=="Lev10")
			{	if(PlayerPrefs.GetInt("Level9Completed")==1)
				{
				ActionTex.transform.position=new Vector3(ActionTex.transform.position.x,0.43f,ActionTex.transform.position.z);
				ActionTex.GetComponent<GUITexture>().enabled=true;
				}
				if(ActionPressed==true)
				{
					if(!LevelEnded)
					{
					tempObj=(GameObject)Instantiate(cyclone,transform.position,Quaternion.identity);
					LevelEnded=true;
					}
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,rigidbody.velocity.y,0);
					animation.CrossFade("boy_action",1,PlayMode.StopAll);
					yield return new WaitForSeconds(2);
					animation.CrossFade("boy_rotate",0.2f,PlayMode.StopAll);
					GetComponent<CapsuleCollider>().enabled=false;
			 	PlayerPrefs.SetInt("DisableCamera",1);
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,4,rigidbody.velocity.z);
					yield return new WaitForSeconds(4);
					Application.LoadLevel("level10");
		
		}}
		if(col.collider.name=="Lev11")
			{	if(PlayerPrefs.GetInt("Level10Completed")==1)
				{
				ActionTex.transform.position=new Vector3(ActionTex.transform.position.x,0.43f,ActionTex.transform.position.z);
				ActionTex.GetComponent<GUITexture>().enabled=true;
				}
				if(ActionPressed==true)
				{
					if(!LevelEnded)
					{
					tempObj=(GameObject)Instantiate(cyclone,transform.position,Quaternion.identity);
					LevelEnded=true;
					}
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,rigidbody.velocity.y,0);
					animation.CrossFade("boy_action",1,PlayMode.StopAll);
					yield return new WaitForSeconds(2);
					animation.CrossFade("boy_rotate",0.2f,PlayMode.StopAll);
					GetComponent<CapsuleCollider>().enabled=false;
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,4,rigidbody.velocity.z);
					PlayerPrefs.SetInt("DisableCamera",1);
					yield return new WaitForSeconds(4);
					Application.LoadLevel("level11");
		
		}}
		if(col.collider.name=="Lev12")
			{	if(PlayerPrefs.GetInt("Level11Completed")==1)
				{
				ActionTex.transform.position=new Vector3(ActionTex.transform.position.x,0.43f,ActionTex.transform.position.z);
				ActionTex.GetComponent<GUITexture>().enabled=true;
				}
				if(ActionPressed==true)
				{
					if(!LevelEnded)
					{
					tempObj=(GameObject)Instantiate(cyclone,transform.position,Quaternion.identity);
					LevelEnded=true;
					}
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,rigidbody.velocity.y,0);
					animation.CrossFade("boy_action",1,PlayMode.StopAll);
					yield return new WaitForSeconds(2);
					animation.CrossFade("boy_rotate",0.2f,PlayMode.StopAll);
					GetComponent<CapsuleCollider>().enabled=false;
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,4,rigidbody.velocity.z);
					PlayerPrefs.SetInt("DisableCamera",1);
					yield return new WaitForSeconds(4);
					Application.LoadLevel("level12");
		
		}
		}
		// This branch and the next are tied by else-if, so a single trigger can open at most one
		// external page.
		if(col.collider.name=="MoreGames")
		{
			ActionTex.transform.position=new Vector3(ActionTex.transform.position.x,0.43f,ActionTex.transform.position.z);
			ActionTex.GetComponent<GUITexture>().enabled=true;
			// MoreClicked is shared by both link zones. After one page has opened, neither zone
			// opens anything again. ActionPressed is also cleared, so one press cannot fire twice.
			if(ActionPressed==true && !MoreClicked)
			{Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				MoreClicked=true;
				ActionPressed=false;
			Debug.Log("click");}
		}
		else if(col.collider.name=="Flike")
		{
			ActionTex.transform.position=new Vector3(ActionTex.transform.position.x,0.43f,ActionTex.transform.position.z);
			ActionTex.GetComponent<GUITexture>().enabled=true;
			if(ActionPressed==true && !MoreClicked)
			{Application.OpenURL("https://www.facebook.com/examplestudio");
				MoreClicked=true;
				ActionPressed=false;
			Debug.Log("click");}
		}
		
		}
	/// <summary>
	/// Can run more than once if the character hits several lethal colliders. Each call replays the
	/// die clip and spawns another blood object.
	/// </summary>
	public void Death()
	{Debug.Log("death");
		// Setting LevelEnded here also stops any later menu trigger from spawning the cyclone.
		LevelEnded=true;
		animation.Play("BoyDie");
		// The blood object is stored in tempObj, which replaces any cyclone reference held there.
		// It is destroyed 0.3 seconds after it is created.
		tempObj=(GameObject)Instantiate(Blood,new Vector3(transform.position.x,transform.position.y,transform.position.z),Quaternion.identity);
		Destroy(tempObj,0.3f);
	}
	/// <summary>
	/// Yields once on each call and does nothing else, so being inside a trigger zone has no
	/// ongoing effect.
	/// </summary>
	public IEnumerator OnTriggerStay(Collider col){
		yield return 0;
	}
	/// <summary>
	/// Ends at once, so leaving a zone does not hide the action icon or reset any flag.
	/// </summary>
	public IEnumerator OnTriggerExit(Collider col){
			yield break;
		}
	/// <summary>
	/// Draws nothing, so the RightRect and JumpRect fields are not drawn from this method.
	/// </summary>
	public void OnGUI()
	{
	}
}
