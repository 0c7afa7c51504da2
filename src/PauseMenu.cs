/*
 * A touch-driven pause menu that shows and hides itself and its buttons by moving their y
 * positions, with -0.5 used as the hidden height. Pause stops time and swaps the pause button for
 * the menu, and Resume restores time and swaps them back. Restart, the menu button and Exit
 * restore time before loading a scene, and the two sound buttons swap which face is visible.
 * GamePaused gates every button: Pause works only while it is false, and the others only while it
 * is true.
 */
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
	/// <summary>
	/// This is the scene that Restart reloads, passed to LoadLevel as an index.
	/// </summary>
	public int level;
	public bool GamePaused = false;
	
	public void Start()
	{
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
						// timeScale 0 halts scaled time, so WaitForSeconds coroutines such as the
						// players' death reload wait until Resume.
						Time.timeScale = 0;
						GamePaused = true;
						Vector3 pausePos = PauseTex.transform.position;
						pausePos.y = -0.5f;
						PauseTex.transform.position = pausePos;
						ShowMenu();
					}
				}
				if(ResumeTex.HitTest(Input.GetTouch(i).position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began && GamePaused == true)
					{
						Time.timeScale = 1;
						GamePaused = false;
						Vector3 menuPos = transform.position;
						menuPos.y = -0.5f;
						transform.position = menuPos;
						Vector3 pausePos = PauseTex.transform.position;
						pausePos.y = 0.9200001f;
						PauseTex.transform.position = pausePos;
					}
				}
				if(RestartTex.HitTest(Input.GetTouch(i).position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began && GamePaused == true)
					{
						// timeScale is global and survives scene loads, so it is set back to 1
						// before every load. Restart also resets LivesRemaining to 3.
						Time.timeScale = 1;
						PlayerPrefs.SetInt("LivesRemaining",3);
						Application.LoadLevel(level);
					}
				}
				if(MenuInv.HitTest(Input.GetTouch(i).position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began && GamePaused == true)
					{
						Time.timeScale = 1;
						Application.LoadLevel("mainmenu");
					}
				}
				if(MenuInv.HitTest(Input.GetTouch(i).position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began && GamePaused == true)
					{
						Time.timeScale = 1;
						Application.LoadLevel("mainmenu");
					}
				}
				if(Exit.HitTest(Input.GetTouch(i).position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began && GamePaused == true)
					{
						Time.timeScale = 1;
						Application.LoadLevel("mainmenu");
					}
				}
				// Tapping SoundOff raises SoundOn to 0.43 and drops SoundOff to -0.5, and tapping
				// SoundOn does the reverse. Because of the else, the face just raised is not
				// tested again for the same touch.
				if(SoundOff.HitTest(Input.GetTouch(i).position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began && GamePaused == true)
					{
						Vector3 soundOnPos = SoundOn.transform.position;
						soundOnPos.y = 0.4299998f;
						SoundOn.transform.position = soundOnPos;
						Vector3 soundOffPos = SoundOff.transform.position;
						soundOffPos.y = -0.5f;
						SoundOff.transform.position = soundOffPos;
					}
				}
				else if(SoundOn.HitTest(Input.GetTouch(i).position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began && GamePaused == true)
					{
						Vector3 soundOffPos = SoundOff.transform.position;
						soundOffPos.y = 0.4299998f;
						SoundOff.transform.position = soundOffPos;
						Vector3 soundOnPos = SoundOn.transform.position;
						soundOnPos.y = -0.5f;
						SoundOn.transform.position = soundOnPos;
						
					
					}
				}
			}
		}
		
	}
}
