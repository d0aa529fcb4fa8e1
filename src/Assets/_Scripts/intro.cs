/*
 * Splash timer. The logo fades in while levelLoadTime is above 2.5 and fades out below -1. Below
 * -2 the script loads "language" while langueCheck is 0, first setting music and sound on. Once
 * langueCheck is 1 it loads "mainMenu".
 */
using UnityEngine;

public class intro : MonoBehaviour {
	public UIPanel logo;
	public float levelLoadTime;
	public bool deletePlayerPrefs;
	void Awake(){
	
		if(deletePlayerPrefs ==true){
			PlayerPrefs.DeleteAll();
		}
	}
	void Start () {
			if( PlayerPrefs.GetInt("langueCheck")==0){
				PlayerPrefs.SetInt("langueCheck",0);
			}
	
	}
	
	void Update () {
		levelLoadTime-=Time.deltaTime;
		if(levelLoadTime>2.5){
			logo.alpha+=Time.deltaTime*3.5f;
		
		}
		else if(levelLoadTime<-1){
			logo.alpha-=Time.deltaTime*3.5f;
		}
		if(levelLoadTime<-2 &&  PlayerPrefs.GetInt("langueCheck")==0){
			
			PlayerPrefs.SetInt("musicSave",1);
			PlayerPrefs.SetInt("soundActive",1);
			Application.LoadLevel("language");

		}
		if(levelLoadTime<-2 &&  PlayerPrefs.GetInt("langueCheck")==1){
			Application.LoadLevel("mainMenu");
			
		}
	}
}
