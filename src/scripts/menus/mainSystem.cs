/*
 * Draws a car control panel with immediate-mode GUI. The upper area shows the selected car from
 * arabalar in the chosen colour, with optional headlight overlays. The lower half of the screen
 * holds a three-by-three grid of buttons that play the car's clips and toggle the lock and light
 * states. Side buttons pick the colour or step indis through the car list, sliding the new car in
 * from the side. All state lives in public fields that are read and changed inside OnGUI.
 */
using UnityEngine;

public class mainSystem : MonoBehaviour {

	public bool farKisa;
	public bool farUzun;

	public bool yesil;
	public bool redd;
	public bool blue;

	public bool locked;

	public float screenx;
	public float screeny;

	public Texture2D bg;
	public Texture2D carTexture;
	public Texture2D background;

	public GUISkin skinn;

	public int indis;
	public Texture2D iconGaz;
	public Texture2D iconCalistir;
	public Texture2D arrowUp;
	public Texture2D arrowDown;
	public Texture2D kornaicon;
	public Texture2D iconred;
	public Texture2D icongreen;	
	public Texture2D iconblue;	
	public Texture2D iconalarm;

	public Texture2D iconkilit;
	public Texture2D iconkilitKapali;
	public Texture2D iconkilitAcik;

	public Texture2D iconfar1;
	public Texture2D iconfar2;
	public Texture2D frenYap;
	public Texture2D flasor;

	public AudioSource kaynak; //calistirma sesi
	public AudioSource kornaKaynak; //korna
	public AudioSource gazKaynak; //gaz sesi
	public AudioSource kilitKaynak; //kilit sesi
	public AudioSource isikKaynak; //isik
	public AudioSource buttonKaynak; //button

	public AudioClip isikSes;
	public AudioClip buttonSes;

	public arabaTurleri[] arabalar;

	[System.Serializable]
	public struct arabaTurleri{
		public string isim;
		public Texture2D arabaResmiYesil;
		public Texture2D arabaResmiKirmizi;
		public Texture2D arabaResmiMavi;
		public Texture2D farKisaResim;
		public Texture2D farUzunResim;
		public AudioClip arabaMotor;
		public AudioClip kornaSesi;
		public AudioClip gazSesi;
		public AudioClip lockSes;
	}

	//hareketler
	public float pos;

	// Use this for initialization
	void Start () {



	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnGUI () {
		// Colour flags choose the texture from the current car; if none is set, carTexture keeps
		// its previous value.
		if(yesil)
						carTexture = arabalar [indis].arabaResmiYesil;

		if(redd)
			carTexture = arabalar [indis].arabaResmiKirmizi;

		if(blue)
			carTexture = arabalar [indis].arabaResmiMavi;

		if(!locked)
			iconkilit = iconkilitAcik;

		if(locked)
			iconkilit = iconkilitKapali;


		GUI.skin = skinn;

		// Screen.width / 4 is integer division, so the width is truncated before conversion.
		// Example: width 1080 gives screenx 270 and screeny 180; the bottom strip is screenx*2 =
		// 540 tall, exactly screeny*3, so three button rows of height screeny fill it.
		screenx = Screen.width / 4;
		screeny = screenx * 2f / 3f;

		// arabaları yazdırmaya başlayalım

		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),background);

		//arac altı
		GUI.BeginGroup(new Rect(0f,0f,Screen.width,Screen.height-screenx*2));
		// The enclosing group clips drawing to the area above the controls, so the car offset by
		// pos never draws over the buttons.
		GUI.DrawTexture(new Rect(pos, 0 , Screen.width, Screen.height - screenx * 2), carTexture, ScaleMode.ScaleToFit);

		if(farKisa)GUI.DrawTexture(new Rect(pos, 0 , Screen.width, Screen.height - screenx * 2), arabalar[indis].farKisaResim, ScaleMode.ScaleToFit);
		if(farUzun)GUI.DrawTexture(new Rect(pos, 0 , Screen.width, Screen.height - screenx * 2), arabalar[indis].farUzunResim, ScaleMode.ScaleToFit);

		GUI.EndGroup();


		// Fills the bottom strip. The colour buttons on its right edge and the arrows on its left
		// are screeny/1.5 square (120 at width 1080) and share the top edges of the three grid
		// rows.
		GUI.DrawTexture (new Rect(0,Screen.height-screenx*2,Screen.width,screenx*2),bg);

		//renk seçme

		if (GUI.Button (new Rect (Screen.width - (screeny / 1.5f), Screen.height - (screeny*3),screeny/1.5f,screeny/1.5f), iconred)){
			buttonKaynak.PlayOneShot(buttonSes);
			yesil = false;
			redd = true;
			blue = false;
		}
		if (GUI.Button (new Rect (Screen.width - (screeny / 1.5f), Screen.height - (screeny*2),screeny/1.5f,screeny/1.5f), icongreen)){
			buttonKaynak.PlayOneShot(buttonSes);
			yesil = true;
			redd = false;
			blue = false;
		}
		if (GUI.Button (new Rect (Screen.width - (screeny / 1.5f), Screen.height - (screeny*1),screeny/1.5f,screeny/1.5f), iconblue)){
			buttonKaynak.PlayOneShot(buttonSes);
			yesil = false;
			redd = false;
			blue = true;
		}

		//oklar

		if (GUI.Button (new Rect (0, Screen.height-(screeny*3),screeny/1.5f,screeny/1.5f), arrowUp)){
			// Pressing the arrow resets the colour to red and turns the lights off even when indis
			// is already at its limit and does not change.
			buttonKaynak.PlayOneShot(buttonSes);
			yesil = false;
			redd = true;
			blue = false;
			farKisa = false;
			farUzun = false;

			// indis stops at 6, so arabalar needs at least seven entries; pos 500 starts the next
			// car off to the right for the slide-in.
			if(indis < 6){
				indis++;
				pos = 500;
			}
		}

		if (GUI.Button (new Rect (0, Screen.height-(screeny*2),screeny/1.5f,screeny/1.5f), arrowDown)){
			buttonKaynak.PlayOneShot(buttonSes);
			yesil = false;
			redd = true;
			blue = false;
			farKisa = false;
			farUzun = false;

			if(indis >0){
				indis--;
				// pos -500 slides the previous car in from the left.
				pos = -500;
			}
		}

		// Eases pos back to 0 by a fraction of the remaining distance on each call. OnGUI can run
		// several times per frame, once per GUI event, so the slide may settle faster than a
		// once-per-frame update would.
		if(pos > 0 || pos < 0 )pos = Mathf.Lerp(pos, 0, Time.deltaTime*3.5f);

		//dizayn and butunlar

				GUI.Button(new Rect(screenx / 2 + (screenx - screeny  ) / 2, Screen.height - screeny*3,screeny,screeny),iconalarm);


		// Grid columns start at screenx/2 and step by screenx, with (screenx - screeny)/2 centring
		// each screeny button in its column; at width 1080 the columns sit at x 180, 450 and 720.
		if (GUI.Button (new Rect((screenx / 2) + (screenx) + (screenx - screeny)/ 2 , Screen.height - screeny*3,screeny,screeny), iconGaz)){

			gazKaynak.PlayOneShot(arabalar[indis].gazSesi);
		}
				
				GUI.Button(new Rect(screenx / 2 + (screenx*2) + (screenx - screeny ) / 2, Screen.height - screeny*3,screeny,screeny),frenYap);

		//2
		if (GUI.Button(new Rect(screenx / 2 + (screenx - screeny) / 2, Screen.height - screeny*2,screeny,screeny),iconkilit)){
			kilitKaynak.PlayOneShot(arabalar[indis].lockSes);
			// Toggles the lock; the icon swaps at the start of the next OnGUI call.
			locked = !locked;
		}

		if (GUI.Button(new Rect(screenx  / 2 + (screenx) + (screenx - screeny  ) / 2, Screen.height - screeny*2,screeny,screeny), iconCalistir)){ //calistirma
			kaynak.PlayOneShot(arabalar [indis].arabaMotor);

		}
				GUI.Button(new Rect(screenx / 2 + (screenx*2) + (screenx - screeny  ) / 2, Screen.height - screeny*2,screeny,screeny), flasor);

		//3
		if (GUI.Button(new Rect(screenx / 2  + (screenx - screeny  ) / 2, Screen.height - screeny*1,screeny,screeny), iconfar2)){
			// Short and long beams exclude each other: each button toggles its own flag and clears
			// the other.
			isikKaynak.PlayOneShot(isikSes);
			farKisa = !farKisa;	//kısa far
			farUzun = false;
		}

		if (GUI.Button(new Rect(screenx / 2  + (screenx) + (screenx - screeny) / 2, Screen.height - screeny*1,screeny,screeny),kornaicon)){ //korna
			kornaKaynak.PlayOneShot(arabalar[indis].kornaSesi);
		}

		if (GUI.Button(new Rect(screenx / 2 + (screenx*2) + (screenx-screeny) / 2, Screen.height - screeny*1,screeny,screeny), iconfar1)){
			isikKaynak.PlayOneShot(isikSes);
			farKisa = false;
			farUzun = !farUzun; //uzun far
		}
	}
}
