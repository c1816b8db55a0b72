/*
 * Draws a second level-select screen with the same layout and flow as Levels1, scaled from a
 * 1024x768 design canvas to the screen on each OnGUI call. Unlock flags here come from the
 * PlayerPrefs keys "LevelP_2" to "LevelP_8", and chosen levels load "Game_part3" by day or
 * "Game_part3_N" by night. Level 1 is always open. Each level button writes "Level_No", starts the
 * click coroutine, destroys the object tagged "Sound" and loads the scene, while flags of 0 show
 * inert locked buttons at the same spots.
 */
using UnityEngine; 
using System.Collections;
[System.Serializable]
public class Levels2 : MonoBehaviour {
	/// <summary>
	/// Design width and height that all Rects below are measured in.
	/// </summary>
	private float originalWidth;  
	private float originalHeight; 
	/// <summary>
	/// Scale from design units to screen pixels, recomputed on every OnGUI call.
	/// </summary>
	private Vector3 scale;
	/// <summary>
	/// Set in Start by a type search; waitforsound needs this to hold an object.
	/// </summary>
	private Sound sound;
	public GUISkin skinn;
	public GUISkin  skinn1;
	public GUISkin  skinn2;
	public GUISkin  skinn3;
	public GUISkin  skinn4;
	
	public GUISkin  skinn5;
	public GUISkin  skinn6;
	public GUISkin  skinn7;
	public GUISkin  skinn8;
	public GUISkin  skinn9;
	
	public GUISkin  skinn10;
	public GUISkin locked;
	public LevelSelection levelselection;
	
	public Texture nighttexture;
	
	public Levels2(){
		// set the originals to the sizes used to make the GUI on
		originalWidth = 1024; 
		originalHeight = 768;
	}
	
	public  virtual void  Start (){
		levelselection = (LevelSelection)GetComponent("LevelSelection");
		// The first active Sound in the scene is taken; the click coroutine sends its message
		// here.
		sound = (Sound)FindObjectOfType(typeof(Sound));
	}

	public virtual void OnGUI () { 
		// Float division: a 1280x720 screen gives x = 1.25 and y = 0.9375, so the 132x107 level
		// buttons become 165 by about 100 pixels.
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
        // Saved so the scale applies only to this script's drawing and can be undone at the end.
        var svMat = GUI.matrix; // save current matrix
		
		
		
		// Scale only, no offset or rotation, so design origin (0,0) stays at the screen's top-left
		// corner.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.skin = skinn;
		// LevelSelection.day picks between the skinned box and the night texture as the
		// full-canvas background.
		if(LevelSelection.day)		
		GUI.Box(new Rect(0,0,originalWidth,originalHeight),"");
		else if(!LevelSelection.day)
		GUI.DrawTexture(new Rect (0,0,originalWidth,originalHeight), nighttexture);
		
         // Returns to the Selection scene; unlike the level buttons it leaves Level_No and the
         // Sound-tagged object as they are.
         if (GUI.Button (new Rect (10, 620, 150,95), "")) {
       	StartCoroutine( waitforsound());
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Application.LoadLevel("Selection");
			}
		GUI.skin = skinn2;
		
		
		
		GUI.skin = skinn1;
         // Always drawn: level 1 does not read any unlock key.
         if (GUI.Button (new Rect (55, 235, 132,107), "")) {
          PlayerPrefs.SetInt("Level_No",1);
		  StartCoroutine( waitforsound()); 
			
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			// Destroys the object tagged Sound before loading a game scene.
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			
			// The day flag picks the scene name: Game_part3 for day, Game_part3_N for night.
			if(LevelSelection.day)
			Application.LoadLevel("Game_part3");
			else if(!LevelSelection.day)
			Application.LoadLevel("Game_part3_N");
			   
			}
		
		GUI.skin = skinn2;
		// Only a stored 1 unlocks the level. A missing key reads as 0 and shows the locked button
		// instead. Levels 3 to 8 follow the same pattern with their own key, skin, position and
		// number.
		if (PlayerPrefs.GetInt("LevelP_2") ==1) {
         if (GUI.Button (new Rect (110,450, 132,107), "")) {
          PlayerPrefs.SetInt("Level_No",2);
		  StartCoroutine( waitforsound()); 
			
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			
			if(LevelSelection.day)
			Application.LoadLevel("Game_part3");
			else if(!LevelSelection.day)
			Application.LoadLevel("Game_part3_N");
			   
			}
		}
		
		
		GUI.skin = skinn3;
		if (PlayerPrefs.GetInt("LevelP_3") ==1) {
         if (GUI.Button (new Rect (295,580, 132,107), "")) {
          PlayerPrefs.SetInt("Level_No",3);
		  StartCoroutine( waitforsound()); 
			
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			
			if(LevelSelection.day)
			Application.LoadLevel("Game_part3");
			else if(!LevelSelection.day)
			Application.LoadLevel("Game_part3_N");
			    
			}
		}
		GUI.skin = skinn4;
		if (PlayerPrefs.GetInt("LevelP_4") ==1) {
         if (GUI.Button (new Rect (420,410, 132,107), "")) {
           PlayerPrefs.SetInt("Level_No",4);
		  StartCoroutine( waitforsound()); 
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			
			if(LevelSelection.day)
			Application.LoadLevel("Game_part3");
			else if(!LevelSelection.day)
			Application.LoadLevel("Game_part3_N");
			   
			}
		}
		GUI.skin = skinn5;
		if (PlayerPrefs.GetInt("LevelP_5") ==1) {
         if (GUI.Button (new Rect (390,186, 132,107), "")) {
          PlayerPrefs.SetInt("Level_No",5);
		  StartCoroutine( waitforsound()); 
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			
			if(LevelSelection.day)
			Application.LoadLevel("Game_part3");
			else if(!LevelSelection.day)
			Application.LoadLevel("Game_part3_N");
			   
			}
		}
		GUI.skin = skinn6;
		if (PlayerPrefs.GetInt("LevelP_6") ==1) {
         if (GUI.Button (new Rect (580,310, 132,107), "")) {
          PlayerPrefs.SetInt("Level_No",6);
		  StartCoroutine( waitforsound()); 
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			
			if(LevelSelection.day)
			Application.LoadLevel("Game_part3");
			else if(!LevelSelection.day)
			Application.LoadLevel("Game_part3_N");
			   
			}
		}
		GUI.skin = skinn7;
		if (PlayerPrefs.GetInt("LevelP_7") ==1) {
         if (GUI.Button (new Rect (675,160, 132,107), "")) {
          PlayerPrefs.SetInt("Level_No",7);
		  StartCoroutine( waitforsound()); 
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			
			if(LevelSelection.day)
			Application.LoadLevel("Game_part3");
			else if(!LevelSelection.day)
			Application.LoadLevel("Game_part3_N");
			  
			}
		}
		GUI.skin = skinn8;
		if (PlayerPrefs.GetInt("LevelP_8") ==1) {
         if (GUI.Button (new Rect (896,170, 132,107), "")) {
         PlayerPrefs.SetInt("Level_No",8);
		  StartCoroutine( waitforsound()); 
			
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			
			if(LevelSelection.day)
			Application.LoadLevel("Game_part3");
			else if(!LevelSelection.day)
			Application.LoadLevel("Game_part3_N");
			    
			}
		}
		
		
		// The locked skin covers the remaining buttons. Each one mirrors an unlocked button's
		// Rect, is drawn only when that flag is 0, and has an empty body, so pressing it has no
		// effect.
		GUI.skin = locked;
		if (PlayerPrefs.GetInt("LevelP_2") ==0) {
         if (GUI.Button (new Rect (110,450, 132,107), "")) {
           
			}
		}
		
		
		if (PlayerPrefs.GetInt("LevelP_3") ==0) {
         if (GUI.Button (new Rect (295,580, 132,107), "")) {
         
			}
		}
		
		if (PlayerPrefs.GetInt("LevelP_4") ==0) {
         if (GUI.Button (new Rect (420,410, 132,107), "")) {
          
			}
		}
		
		if (PlayerPrefs.GetInt("LevelP_5") ==0) {
         if (GUI.Button (new Rect (390,186, 132,107), "")) {
         
			}
		}
		
		if (PlayerPrefs.GetInt("LevelP_6") ==0) {
         if (GUI.Button (new Rect (580,310, 132,107), "")) {
          
			}
		}
		
		if (PlayerPrefs.GetInt("LevelP_7") ==0) {
         if (GUI.Button (new Rect (675,160, 132,107), "")) {
         
			}
		}
		
		if (PlayerPrefs.GetInt("LevelP_8") ==0) {
         if (GUI.Button (new Rect (896,170, 132,107), "")) {
         
			}
		}
		
		
		
		
		
		// Puts back the matrix saved at the start of OnGUI.
		GUI.matrix = svMat; // restore matrix
		
		}
		
	
	/// <summary>
	/// Plays the click by sending Play_FxSound to the Sound object, then waits one second.
	/// </summary>
	public  virtual IEnumerator  waitforsound (){
		sound.SendMessage("Play_FxSound");
		yield return new WaitForSeconds (1);
	}
	
}
