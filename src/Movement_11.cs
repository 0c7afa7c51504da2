/*
 * Handles the player character's deaths, checkpoint spawn, ground flag and camera zoom-out for
 * level11. All of it is driven by Unity collision and trigger callbacks matched on collider names.
 * Touching a live electric plate, a sphere or a fence, or landing hard, starts the Death
 * coroutine. Death plays the death animation, spends a life in PlayerPrefs and after three seconds
 * reloads level11 or the main menu. The Dead flag keeps a second hit from starting another death.
 * Grounded is set on touching the crate and cleared on leaving it or any floor-like trigger.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]

 public class Movement_11 : MonoBehaviour {
	    public float velocity;
	
	public Rect RightRect;
	public Rect JumpRect;
	
	
	public GUITexture MoveRightTex;
	public GUITexture MoveLeftTex;
	public GUITexture JumpTex;
	public GUITexture ActionTex;
	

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

	public GameObject Sparks;

	public GameObject Green1;
	public GameObject Red1;
	public GameObject Green2;
	public GameObject Red2;
	public GameObject Green3;
	public GameObject Red3;
	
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
	public bool CurrentPassing;
	public bool Current1Passing;
	public bool Current2Passing;
	public bool Holding;
	public bool DeadTrigger;
	
	
	public bool Switch1Clicked;
	public bool Switch2Clicked;
	public bool Switch3Clicked;
	
	public GameObject Vehicle1;
	public GameObject Vehicle2;
	public GameObject Vehicle3;
	public GameObject SwitchOff;
	public GameObject SwitchOn;
	public GUIStyle LifeStyle;

	public bool Dead;
	public GameObject CheckPoint1;
	public GameObject CheckPoint2;
	

	private Vector3 vel;
	
	/// <summary>
	/// Sizes both touch rectangles at an eighth of the screen in each direction, using integer
	/// division; on an 800x480 screen RightRect is 100x60 at the corner and JumpRect is the same
	/// size starting at y 240.
	/// </summary>
	public Movement_11() // default constructor
	{
	RightRect = new Rect(0,0,Screen.width/8, Screen.height/8); //Movement
	JumpRect = new Rect(0,Screen.height/2,Screen.width/8, Screen.height/8); //Jump
	
	}
	
	public void Start () 
	{
		animation.Play("step1");
		animation["step2"].speed = 3; //Speed Up the scene appearence
		// CheckPoint1 is tested first, so if both keys hold 1 the player spawns at CheckPoint1;
		// with neither set, the position placed in the scene stays.
		if(PlayerPrefs.GetInt("CheckPoint1")==1)
		{
			transform.position = CheckPoint1.transform.position;
		}
		else if(PlayerPrefs.GetInt("CheckPoint2")==1)
		{
			transform.position = CheckPoint2.transform.position;
		}
	}
	
	public void OnCollisionEnter (Collision col) 
	{
		if(col.collider.name == "ElectricPlate")
		{
			// The plate kills only while its current flag is on. Clearing the flag right after
			// means a later touch of the same plate does nothing until the flag is set again.
			if(CurrentPassing == true)
			{
				LevelEnded = true;
				animation.Play("BoyDie");
				// Sparks appear 0.1 units above the player and are removed after one second.
				tempObj= (GameObject)Instantiate(Sparks, new Vector3(transform.position.x,transform.position.y+0.1f,transform.position.z), Quaternion.identity); 
				Vector3 sparksPos = tempObj.transform.position;
				sparksPos.z = transform.position.z; 
				tempObj.transform.position = sparksPos;
				CurrentPassing = false;
				if(!Dead)
					StartCoroutine( Death() );
				Destroy(tempObj, 1);
			}
			
			
			
		}
		// ElectricPlate1 and ElectricPlate2 follow the same steps as ElectricPlate, each keyed to
		// its own current flag.
		if(col.collider.name == "ElectricPlate1")
		{
			if(Current1Passing == true)
			{
				LevelEnded = true;
				animation.Play("BoyDie");
				tempObj= (GameObject)Instantiate(Sparks, new Vector3(transform.position.x,transform.position.y+0.1f,transform.position.z), Quaternion.identity); 
				Vector3 sparksPos = tempObj.transform.position;
				sparksPos.z = transform.position.z; 
				tempObj.transform.position = sparksPos;
				Current1Passing = false;
				if(!Dead)
					StartCoroutine( Death() );
				Destroy(tempObj, 1);
			}
			
			
		}
		if(col.collider.name == "ElectricPlate2")
		{
			if(Current2Passing == true)
			{
				LevelEnded = true;
				animation.Play("BoyDie");
				tempObj= (GameObject)Instantiate(Sparks, new Vector3(transform.position.x,transform.position.y+0.1f,transform.position.z), Quaternion.identity); 
				Vector3 sparksPos = tempObj.transform.position;
				sparksPos.z = transform.position.z; 
				tempObj.transform.position = sparksPos;
				Current2Passing = false;
				if(!Dead)
					StartCoroutine( Death() );
				Destroy(tempObj, 1);
			}
			
			
		}
		
		if (col.collider.name == "Sphere" && !Dead)
		{
			StartCoroutine( Death() ); 
		}
		
		
		if (col.collider.name == "fi_vil_forge_crate_small")
		{
			Grounded = true;
		}
		
		if (col.collider.name == "modelFence2" && !Dead)
		{
			StartCoroutine( Death() );
		}
		
		// A hit on any of these surfaces with relative speed above 20 kills; at 25 the player
		// dies, while at exactly 20 the test fails and the landing is survived.
		if(col.collider.name=="Terrain" || (col.collider.name=="fi_vil_forge_crate_small") || (col.collider.name=="Platform1") || (col.collider.name=="Cube"))
		{
			
			if(!(col.relativeVelocity.magnitude <=20) && !Dead)
			{
				StartCoroutine( Death() ); 
			}
			
		}
		
	}
	
	public void OnCollisionExit (Collision col) 
	{
		// Only the crate clears Grounded here; the other floor names clear it in OnTriggerExit.
		if (col.collider.name == "fi_vil_forge_crate_small")
		{
			Grounded = false;
		}
	}
	
	public IEnumerator Death()
	{
		Debug.Log("death"); 
		LevelEnded = true;
		animation.Play("BoyDie");
		tempObj= (GameObject)Instantiate(Blood, new Vector3(transform.position.x,transform.position.y,transform.position.z), Quaternion.identity); 
		// The blood effect lasts 0.3 seconds, far shorter than the three-second wait before the
		// reload.
		Destroy(tempObj, 0.3f); 
		// StartCoroutine runs Death at once up to its first yield, so Dead is already true if a
		// second collision arrives in the same frame.
		Dead = true;
		yield return new WaitForSeconds (3);
		// One life is spent here.
		PlayerPrefs.SetInt("LivesRemaining", PlayerPrefs.GetInt("LivesRemaining")-1);
		// No lives left returns to the menu; a missing key reads as 0 and so also ends there.
		if(PlayerPrefs.GetInt("LivesRemaining")<=0)
		Application.LoadLevel("mainmenu"); //check and load menu
		else
		Application.LoadLevel("level11");
		
	}
	
	public IEnumerator OnTriggerExit(Collider col)
	{
		// Leaving any of these trigger volumes drops Grounded, including the three electric
		// plates.
		if(col.collider.name=="Terrain" || (col.collider.name=="fi_vil_forge_crate_small") || (col.collider.name=="Platform1") || (col.collider.name=="Platform2") || (col.collider.name=="Cube") || (col.collider.name=="ElectricPlate") || (col.collider.name=="ElectricPlate1") || (col.collider.name=="ElectricPlate2"))
		{
			Grounded = false;
		}
		// Walking away from a switch ends holding and hides the action button by disabling it and
		// moving it below the viewport.
		if (col.collider.name=="ElectricSwitch1" || col.collider.name=="ElectricSwitch2" || col.collider.name=="Switch3")
		{
			Holding = false;
			ActionTex.GetComponent<GUITexture>().enabled = false;
			Vector3 texPos = ActionTex.transform.position;
			texPos.y = -0.5f; //offscreen
			ActionTex.transform.position = texPos;
		}
		if (col.collider.name == "ZoomoutTrigger")
		{
			float camX, last;
			// Once a frame SmoothDamp moves the camera from where it stands toward -48, until it
			// stops there or something else moves it.
			do
			{
				last = MainCam.transform.position.x;
				// vel.x is a field, so SmoothDamp's running speed carries across frames and over
				// later passes through the trigger; the smooth time is one second.
				camX =  Mathf.SmoothDamp(last,-48,ref vel.x,1);
				
				Vector3 camPos = MainCam.transform.position;
				camPos.x = camX;
				MainCam.transform.position = camPos;
				yield return null;
			}
			while (camX != last && MainCam.transform.position.x == camX);
		}
			
	}
	
	public void OnGUI () 
	{
		// Font size follows screen width; an 800-pixel-wide screen gives 40.
		LifeStyle.fontSize = Screen.width/20;
	}
	
	
}
