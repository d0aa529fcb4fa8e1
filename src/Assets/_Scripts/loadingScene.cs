/*
 * Draws bg full screen, then loads "game" when waittime runs out. The timer falls at 0.9 per
 * second, so 1.8 lasts 2 seconds.
 */
using UnityEngine;

public class loadingScene : MonoBehaviour {
	public Texture2D bg;
	public float waittime;


	void Start () {
	
	}
	
	void Update () {
		waittime-=Time.deltaTime*0.9f;

		if(waittime<=0){
			
			Application.LoadLevel ("game");	

		}
	}
	void OnGUI(){

		GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height),bg);
	}
}
