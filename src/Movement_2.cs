/*
 * Handles the player's death and camera zoom-out for level2, through Unity collision and trigger
 * callbacks matched on collider names. A sphere or fence hit starts Death. Death cross-fades to
 * the death animation, shows blood for half a second and after four seconds picks a level from the
 * LivesRemaining PlayerPrefs value. DeadTrigger keeps repeated hits from starting more than one
 * death.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]

 public class Movement_2 : MonoBehaviour {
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
	
	public AnimationClip GateOpen_1;
	public AnimationClip GateOpen_2;
	public AnimationClip GateClose_1;
	public AnimationClip GateClose_2;
	
	
	public GameObject[] SceneObjects;
	
	public float posy1;
	public float posy2;
	
	
	public bool Grounded;
	public bool Holding;
	public bool LevelEnded;
	public bool ActionPressed;
	public bool DeadTrigger;
	
	
	public bool Switch1Clicked;
	public bool Switch2Clicked;
	public bool Switch3Clicked;
	
	private Vector3 vel;
	
	public GameObject JumpSound;
	public GameObject LandSound;
	public GameObject DeadSound;
	public GUIStyle LifeStyle;
	/// <summary>
	/// Both touch rectangles are an eighth of the screen each way; on 800x480 they are 100x60, with
	/// JumpRect starting at y 240.
	/// </summary>
	public Movement_2() // default constructor
	{
	RightRect = new Rect(0,0,Screen.width/8, Screen.height/8); //Movement
	JumpRect = new Rect(0,Screen.height/2,Screen.width/8, Screen.height/8); //Jump
	
	}
	
	public void Start () 
	{
		animation.Play("step1");
		animation["step2"].speed = 3; //Speed Up the scene appearence
	}
	public void OnCollisionEnter(Collision col)
	{
		if(col.collider.name == "Sphere" && DeadTrigger == false)
			StartCoroutine(Death());

		if(col.collider.name == "modelFence2" && DeadTrigger == false)
			StartCoroutine(Death());
	}
	
	public IEnumerator Death()
	{
		Debug.Log("death"); 
		DeadTrigger = true;
		LevelEnded = true;
		// StopAll halts every other playing clip while BoyDie fades in over 0.1 seconds.
		animation.CrossFade("BoyDie",0.1f,PlayMode.StopAll);
		tempObj= (GameObject)Instantiate(Blood, new Vector3(transform.position.x,transform.position.y,transform.position.z), Quaternion.identity); 
		Destroy(tempObj, 0.5f); 
		yield return new WaitForSeconds (4);
		// LivesRemaining is written as 99 just before it is read, so the check sees 99 and level2
		// is reloaded.
		PlayerPrefs.SetInt("LivesRemaining",99);
		if(PlayerPrefs.GetInt("LivesRemaining")==0)
		Application.LoadLevel("mainmenu"); //check and load menu
		else
		Application.LoadLevel("level2");
		
	}
	
	public IEnumerator OnTriggerExit(Collider col)
	{
		// Leaving any of these floor-like trigger volumes clears Grounded.
		if(col.collider.name=="Terrain" || (col.collider.name=="fi_vil_forge_crate_small") || (col.collider.name=="Platform1") || (col.collider.name=="Platform2") || (col.collider.name=="Cube") || (col.collider.name=="Crate"))
		{
			Grounded = false;
		}
		
		if (col.collider.name == "ZoomoutTrigger")
		{
			float camX, last;
			// Once a frame SmoothDamp moves the camera from where it stands toward -48, until it
			// stops there or something else moves it.
			do
			{
				last = MainCam.transform.position.x;
				// vel.x lives in a field, so the damping speed carries across frames and into
				// later zoom-outs.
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
		// Font size follows screen width; 800 pixels gives 40.
		LifeStyle.fontSize = Screen.width/20;
	}
	
	
}
