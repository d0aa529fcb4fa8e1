/*
 * Tracks which buttons of a puzzle are pressed, plays a chime for each one and opens the puzzle's
 * animators when all are pressed. The buttonCheck flags are set from outside, by the buttons
 * script. The first time a flag turns true, this script plays a one-shot clip and raises the
 * AudioSource pitch by 0.5. Each frame it recomputes alltrue for arrays of length 1, 2 or 4, and
 * sets the "aa" and "bb" animator bools once every button is pressed.
 */
using UnityEngine;

public class buttonControl : MonoBehaviour {
	public bool[] buttonCheck;
	/// <summary>
	/// Parallel to buttonCheck. An entry turns true once that button's chime has run, so the sound
	/// and pitch step happen once per button.
	/// </summary>
	public bool[] buttonControler;
	public bool alltrue;
	public Animator anima;
	public Animator animb;
	public float movTime;
	public AudioSource activingZone;
	public AudioClip activ;
	public GameObject playerr;
	public bool soundss;
	void Start(){
		playerr = GameObject.Find("_Camera");
		// Read once here, so later changes to soundActive are not picked up.
		soundss = playerr.GetComponent<main> ().soundActive;

	}
	void Update () {
		if ( buttonCheck.Length ==2) {
			if(buttonCheck[0]==true){
				if(buttonControler[0]==false){

					if(soundss){
						activingZone.PlayOneShot( activ);


					}else{
						// With sound off, the AudioSource is disabled instead of played.
						activingZone.enabled=false;
					}

					buttonControler[0]=true;
					// Pitch climbs with each press. For example, from 1.0 it reaches 2.0 after two
					// buttons.
					activingZone.pitch+=0.5f;
				}
			}
			if(buttonCheck[1]==true){
				if(buttonControler[1]==false){

					if(soundss){
						activingZone.PlayOneShot( activ);

					}else{
						activingZone.enabled=false;
					}
					activingZone.pitch+=0.5f;
					buttonControler[1]=true;
				}
			}

		}

		if ( buttonCheck.Length ==4) {
			if(buttonCheck[0]==true){
				if(buttonControler[0]==false){

					if(soundss){
						activingZone.PlayOneShot( activ);

					}else{
						activingZone.enabled=false;
					}

					buttonControler[0]=true;
					activingZone.pitch+=0.5f;
				}
			}
			if(buttonCheck[1]==true){
				if(buttonControler[1]==false){

					if(soundss){
						activingZone.PlayOneShot( activ);

					}else{
						activingZone.enabled=false;
					}
					activingZone.pitch+=0.5f;
					buttonControler[1]=true;
				}
			}
			if(buttonCheck[2]==true){
				if(buttonControler[2]==false){

					if(soundss){
						activingZone.PlayOneShot( activ);

					}else{
						activingZone.enabled=false;
					}
					activingZone.pitch+=0.5f;
					buttonControler[2]=true;
				}
			}
			if(buttonCheck[3]==true){
				if(buttonControler[3]==false){

					if(soundss){
						activingZone.PlayOneShot( activ);

					}else{
						activingZone.enabled=false;
					}
					activingZone.pitch+=0.5f;
					buttonControler[3]=true;
				}
			}
		}


		// Lengths other than 1, 2 or 4 leave alltrue unchanged.
		if(buttonCheck.Length==1){
			if(buttonCheck[0]==true){
				alltrue=true;
			}else{
				alltrue=false;
			}

		}else if(buttonCheck.Length==2){
			if(buttonCheck[0]==true&&buttonCheck[1]==true){
				alltrue=true;
			}else{
				alltrue=false;
			}
		}else  if(buttonCheck.Length==4){
			if(buttonCheck[0]==true&& buttonCheck[1]==true&& buttonCheck[2]==true&& buttonCheck[3]==true ){
				alltrue=true;
			}else{
				alltrue=false;
			}
		}
		// Nothing here resets these bools, so the animators stay open.
		if(alltrue==true){
			anima.SetBool("aa", true);
			animb.SetBool("bb", true);
		}
	}
}
