/*
 * en and tr store the language (0 or 1) and set langueCheck to 1, which makes intro skip this
 * scene. The selector then fades out and mainMenu loads after wait.
 */
using UnityEngine;

public class languageSelect : MonoBehaviour {
	public bool selected;
	public UIPanel selector;
	public float wait;
	void en(){
		PlayerPrefs.SetInt("langueSave",0);
		selected=true;
		PlayerPrefs.SetInt("langueCheck",1);
		
	}
	void tr(){
		PlayerPrefs.SetInt("langueSave",1);
		selected=true;
		PlayerPrefs.SetInt("langueCheck",1);
	}
	void Update () {
	if(!selected){
		selector.alpha+=Time.deltaTime*3.5f;
	}else{
		selector.alpha-=Time.deltaTime*3.5f;
			wait -= Time.deltaTime;
			if(wait<=0){
			Application.LoadLevel("mainMenu");
			}
	}

	}
}
