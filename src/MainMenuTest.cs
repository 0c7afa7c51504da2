/*
 * Draws a grid of eleven level buttons with Unity's immediate-mode GUI and loads the scene named
 * on whichever button is clicked. OnGUI runs on every GUI event, so the buttons are rebuilt each
 * time and their rects are recomputed from the current screen size.
 */
using UnityEngine;

public class MainMenuTest : MonoBehaviour {
	
	public float x = 0;
	public float y = 0;
	
	public float wid = 0;
	public float hei = 0;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// GUI.Button returns true only on the event in which it is clicked, so a click loads the scene
	/// whose name is on that button.
	/// </summary>
	void OnGUI(){
		// Positions are fractions of the screen. Rows sit at height/5.7, /2.3 and /1.4. Columns
		// sit at width/11.32 on the first row or /10.57 on the others, then /3.24, /1.92 and
		// /1.35. Each button is width/6.12 by height/7.65. On a 1224x765 screen the first button
		// spans about (108, 134) to (308, 234).
		if(GUI.Button(new Rect(Screen.width/11.32f,Screen.height/5.7f,Screen.width/6.12f,Screen.height/7.65f),"level1"))
		   Application.LoadLevel("level1");
		
		if(GUI.Button(new Rect(Screen.width/3.24f,Screen.height/5.7f,Screen.width/6.12f,Screen.height/7.65f),"level2"))
		Application.LoadLevel("level2");
		
		if(GUI.Button(new Rect(Screen.width/1.92f,Screen.height/5.7f,Screen.width/6.12f,Screen.height/7.65f),"level3"))
		Application.LoadLevel("level3");
		
		if(GUI.Button(new Rect(Screen.width/1.35f,Screen.height/5.7f,Screen.width/6.12f,Screen.height/7.65f),"level4"))
		Application.LoadLevel("level4");
		
		if(GUI.Button(new Rect(Screen.width/10.57f,Screen.height/2.3f,Screen.width/6.12f,Screen.height/7.65f),"level5"))
		Application.LoadLevel("level5");
		
		if(GUI.Button(new Rect(Screen.width/3.24f,Screen.height/2.3f,Screen.width/6.12f,Screen.height/7.65f),"level6"))
		Application.LoadLevel("level6");
		
		if(GUI.Button(new Rect(Screen.width/1.92f,Screen.height/2.3f,Screen.width/6.12f,Screen.height/7.65f),"level7"))
		Application.LoadLevel("level7");
		
		if(GUI.Button(new Rect(Screen.width/1.35f,Screen.height/2.3f,Screen.width/6.12f,Screen.height/7.65f),"level8"))
		Application.LoadLevel("level8");
		
		if(GUI.Button(new Rect(Screen.width/10.57f,Screen.height/1.4f,Screen.width/6.12f,Screen.height/7.65f),"level9"))
		Application.LoadLevel("level9");
		
		if(GUI.Button(new Rect(Screen.width/3.24f,Screen.height/1.4f,Screen.width/6.12f,Screen.height/7.65f),"level10"))
		Application.LoadLevel("level10");
		
		if(GUI.Button(new Rect(Screen.width/1.92f,Screen.height/1.4f,Screen.width/6.12f,Screen.height/7.65f),"level11"))
		Application.LoadLevel("level11");
	}
}
