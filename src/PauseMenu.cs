using UnityEngine;

[System.Serializable]
public class PauseMenu : MonoBehaviour
{
	public GUITexture PauseTex;
	public GUITexture MenuTex;
	public GUITexture ResumeTex;
	public GUITexture RestartTex;
	public GUITexture MenuInv;
	public GUITexture SoundOn;
	public GUITexture SoundOff;
	public GUITexture Exit;
	public int level;
	public bool GamePaused = false;
	
	public void Start()
	{
		// GUITexture positions are viewport coordinates, so y -0.5 puts the menu below the screen
		// until ShowMenu moves it.
		Vector3 pos = transform.position;
		pos.y = -0.5f;
		transform.position = pos;
		
	}
	
	public void ShowMenu()
	{
		Vector3 pos = transform.position;
		pos.y = 6.951233f;
		transform.position = pos;
		
	}
	
	public void Update()
	{
		bool trueValue = true;
		// Every touch is tested against every button, but against one sound face only, and only
		// TouchPhase.Began counts, so a held finger fires once.
		if(Input.touchCount > 0)
		{
			
			for(int i=0;i<Input.touchCount;i++)
			{
				if(PauseTex.HitTest(Input.GetTouch(i).position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began && GamePaused == false)
					{
						// A time scale of 0 halts physics and WaitForSeconds coroutines until
						// Resume sets it back to 1.
						Time.timeScale = 0;
						GamePaused = true;
						float yx = -0.5f;
						Vector3 vel = PauseTex.transform.position;
						vel.y = yx;
						// The pause button hides while paused and returns to y 0.92 on resume.
						PauseTex.transform.position = vel;
						ShowMenu();
					}
				}
				if(ResumeTex.HitTest(Input.GetTouch(i).position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began && GamePaused == trueValue)
					{
						Time.timeScale = 1;
						GamePaused = false;
						float posy = -0.5f;
						Vector3 vel1 = transform.position;
						vel1.y = posy;
						transform.position = vel1;
						float ypos = 0.9200001f;
						Vector3 vel2 = PauseTex.transform.position;
						vel2.y = ypos;
						PauseTex.transform.position = vel2;
					}
				}
				if(RestartTex.HitTest(Input.GetTouch(i).position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began && GamePaused == trueValue)
					{
						// Time.timeScale is set back to 1 before loading, because it carries over
						// to the next scene.
						Time.timeScale = 1;
						// Restart sets LivesRemaining to 3 and reloads the build index held in
						// level.
						PlayerPrefs.SetInt("LivesRemaining",3);
						Application.LoadLevel(level);
					}
				}
				if(MenuInv.HitTest(Input.GetTouch(i).position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began && GamePaused == trueValue)
					{
						Time.timeScale = 1;
						Application.LoadLevel("mainmenu");
					}
				}
				if(MenuInv.HitTest(Input.GetTouch(i).position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began && GamePaused == trueValue)
					{
						Time.timeScale = 1;
						Application.LoadLevel("mainmenu");
					}
				}
				if(Exit.HitTest(Input.GetTouch(i).position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began && GamePaused == trueValue)
					{
						Time.timeScale = 1;
						Application.LoadLevel("mainmenu");
					}
				}
				if(SoundOff.HitTest(Input.GetTouch(i).position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began && GamePaused == trueValue)
					{
						float yval = 0.4299998f;
						Vector3 vel3 = SoundOn.transform.position;
						vel3.y = yval;
						SoundOn.transform.position = vel3;
						float ypos1 = -0.5f;
						Vector3 vel4 = SoundOff.transform.position;
						vel4.y = ypos1;
						SoundOff.transform.position = vel4;
					}
				}
				else if(SoundOn.HitTest(Input.GetTouch(i).position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began && GamePaused == trueValue)
					{
						float yval1 = 0.4299998f;
						Vector3 vel5 = SoundOff.transform.position;
						vel5.y = yval1;
						SoundOff.transform.position = vel5;
						float ypos2 = -0.5f;
						Vector3 vel6 = SoundOn.transform.position;
						vel6.y = ypos2;
						SoundOn.transform.position = vel6;
						
					
					}
				}
			}
		}
		
	}
}
