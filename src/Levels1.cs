/*
 * Draws a level-select screen with Unity's immediate-mode GUI, laid out on a 1024x768 design
 * canvas that OnGUI stretches to the real screen on every call. Level 1 is always playable, while
 * levels 2 to 8 get a working button only when their PlayerPrefs key "LevelB_n" reads 1, and a
 * locked button that does nothing when it reads 0. Choosing a level stores its number under
 * "Level_No", starts the click sound through the Sound object found in Start, destroys the object
 * tagged "Sound" and loads the day or night game scene picked by LevelSelection.day.
 */
using UnityEngine; 
using System.Collections;
[System.Serializable]
public class Levels1 : MonoBehaviour {
	
	/// <summary>
	/// Design-canvas size: every Rect below is written in these units, and OnGUI divides the screen
	/// size by them.
	/// </summary>
	private float originalWidth;  
	private float originalHeight; 
	/// <summary>
	/// Per-axis factor from design units to pixels, rebuilt on every OnGUI call.
	/// </summary>
	private Vector3 scale;
	
/// <summary>
/// Found by type in Start; waitforsound sends its click message to this object.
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
	
	public Levels1(){
		// set the originals to the sizes used to make the GUI on
		originalWidth = 1024; 
		originalHeight = 768;
	}
	
	public  virtual void  Start (){
		levelselection = (LevelSelection)GetComponent("LevelSelection");
		// FindObjectOfType returns the first active Sound in the scene; waitforsound relies on
		// this lookup having found one.
		sound = (Sound)FindObjectOfType(typeof(Sound));
	}

	public virtual void OnGUI () { 
		// Screen.width is an int but originalWidth is a float, so this is float division: a
		// 2048x1536 screen gives 2 on both axes, and the back button's Rect (10,620,150,95) lands
		// at (20,1240,300,190) in pixels.
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
        // The incoming matrix is kept so it can be put back at the end and GUI drawn after this
        // script is not scaled.
        var svMat = GUI.matrix; // save current matrix
		
		
		
		// From here every Rect is in 1024x768 units; on a screen with another aspect ratio the x
		// and y axes stretch by different amounts.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		
		GUI.skin = skinn;
		// In day mode the background comes from skinn's box style; otherwise the night texture
		// covers the whole canvas.
		if(LevelSelection.day)
		GUI.Box(new Rect(0,0,originalWidth,originalHeight),"");
		else if(!LevelSelection.day)
		GUI.DrawTexture(new Rect (0,0,originalWidth,originalHeight), nighttexture);
		
         // Back button: plays the click and returns to the Selection scene without writing
         // Level_No or destroying the Sound object.
         if (GUI.Button (new Rect (10, 620, 150,95), "")) {
          	StartCoroutine( waitforsound());
						
			// The large spinner is shown while the next scene loads.
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Application.LoadLevel("Selection");
			}
		GUI.skin = skinn2;
		
		
		
		GUI.skin = skinn1;
         // Level 1 has no unlock check, so its button is drawn on every call.
         if (GUI.Button (new Rect (55, 235, 132,107), "")) {
          // Level_No carries the chosen level into the game scene; each button writes its own
          // number before loading.
          PlayerPrefs.SetInt("Level_No",1);
		 StartCoroutine( waitforsound()); 
			
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)
			
			Application.LoadLevel("Game_part2");
			else if(!LevelSelection.day)
			Application.LoadLevel("Game_part2_N");
			    
			}
		
		GUI.skin = skinn2;
		// The flag must be exactly 1. GetInt returns 0 for a missing key, so a level with no saved
		// flag falls through to the locked button further down. Levels 3 to 8 repeat this block
		// with their own key, skin, position and number.
		if (PlayerPrefs.GetInt("LevelB_2") ==1) {
         if (GUI.Button (new Rect (110,450, 132,107), "")) {
           PlayerPrefs.SetInt("Level_No",2);
		  StartCoroutine( waitforsound()); 
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			
			if(LevelSelection.day)
			Application.LoadLevel("Game_part2");
			else if(!LevelSelection.day)
			Application.LoadLevel("Game_part2_N");
			
			
			    
			}
		}
		
		
		GUI.skin = skinn3;
		if (PlayerPrefs.GetInt("LevelB_3") ==1) {
         if (GUI.Button (new Rect (295,580, 132,107), "")) {
         PlayerPrefs.SetInt("Level_No",3);
		  StartCoroutine( waitforsound()); 
			
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			
			if(LevelSelection.day)
			Application.LoadLevel("Game_part2");
			else if(!LevelSelection.day)
			Application.LoadLevel("Game_part2_N");
			   
			}
		}
		GUI.skin = skinn4;
		if (PlayerPrefs.GetInt("LevelB_4") ==1) {
         if (GUI.Button (new Rect (420,410, 132,107), "")) {
          PlayerPrefs.SetInt("Level_No",4);
		  StartCoroutine( waitforsound()); 
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			
			if(LevelSelection.day)
			Application.LoadLevel("Game_part2");
			else if(!LevelSelection.day)
			Application.LoadLevel("Game_part2_N");
			    
			}
		}
		GUI.skin = skinn5;
		if (PlayerPrefs.GetInt("LevelB_5") ==1) {
         if (GUI.Button (new Rect (390,186, 132,107), "")) {
          PlayerPrefs.SetInt("Level_No",5);
		  StartCoroutine( waitforsound()); 
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			
			if(LevelSelection.day)
			Application.LoadLevel("Game_part2");
			else if(!LevelSelection.day)
			Application.LoadLevel("Game_part2_N");
			   
			}
		}
		GUI.skin = skinn6;
		if (PlayerPrefs.GetInt("LevelB_6") ==1) {
         if (GUI.Button (new Rect (580,310, 132,107), "")) {
          PlayerPrefs.SetInt("Level_No",6);
		  StartCoroutine( waitforsound()); 
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			
			if(LevelSelection.day)
			Application.LoadLevel("Game_part2");
			else if(!LevelSelection.day)
			Application.LoadLevel("Game_part2_N");
			    
			}
		}
		GUI.skin = skinn7;
		if (PlayerPrefs.GetInt("LevelB_7") ==1) {
         if (GUI.Button (new Rect (675,160, 132,107), "")) {
         PlayerPrefs.SetInt("Level_No",7);
		  StartCoroutine( waitforsound()); 
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			
			if(LevelSelection.day)
			Application.LoadLevel("Game_part2");
			else if(!LevelSelection.day)
			Application.LoadLevel("Game_part2_N");
			    
			}
		}
		GUI.skin = skinn8;
		if (PlayerPrefs.GetInt("LevelB_8") ==1) {
         if (GUI.Button (new Rect (896,170, 132,107), "")) {
         PlayerPrefs.SetInt("Level_No",8);
		  StartCoroutine( waitforsound()); 
			
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			
			if(LevelSelection.day)
			Application.LoadLevel("Game_part2");
			else if(!LevelSelection.day)
			Application.LoadLevel("Game_part2_N");
			   
			}
		}
		
		
		// Locked buttons reuse the position of their level's button and are drawn only when the
		// flag is 0, so a stored value other than 0 or 1 shows neither button. Clicks on them are
		// caught and ignored.
		GUI.skin = locked;
		if (PlayerPrefs.GetInt("LevelB_2") ==0) {
         if (GUI.Button (new Rect (110,450, 132,107), "")) {
           
			}
		}
		
		
		if (PlayerPrefs.GetInt("LevelB_3") ==0) {
         if (GUI.Button (new Rect (295,580, 132,107), "")) {
         
			}
		}
		
		if (PlayerPrefs.GetInt("LevelB_4") ==0) {
         if (GUI.Button (new Rect (420,410, 132,107), "")) {
          
			}
		}
		
		if (PlayerPrefs.GetInt("LevelB_5") ==0) {
         if (GUI.Button (new Rect (390,186, 132,107), "")) {
         
			}
		}
		
		if (PlayerPrefs.GetInt("LevelB_6") ==0) {
         if (GUI.Button (new Rect (580,310, 132,107), "")) {
          
			}
		}
		
		if (PlayerPrefs.GetInt("LevelB_7") ==0) {
         if (GUI.Button (new Rect (675,160, 132,107), "")) {
         
			}
		}
		
		if (PlayerPrefs.GetInt("LevelB_8") ==0) {
         if (GUI.Button (new Rect (896,170, 132,107), "")) {
         
			}
		}
		
		
		
		
		
		// Restoring the saved matrix undoes the scale set above for any GUI drawn after this
		// script.
		GUI.matrix = svMat; // restore matrix
		
		  
		
		}
		
		
		
		
	
	/// <summary>
	/// Coroutine started by every button: it sends Play_FxSound by name to the Sound object through
	/// SendMessage, then waits one second.
	/// </summary>
	public  virtual IEnumerator  waitforsound (){
		sound.SendMessage("Play_FxSound");
		yield return new WaitForSeconds (1);

	}
	
}
