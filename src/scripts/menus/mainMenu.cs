/*
 * Drives the animated main menu. On load it restores the language, music and sound choices from
 * PlayerPrefs. Each frame it fades the screen in, grows the menu panels, and moves this object
 * forward while spawning copies of a level prefab ahead of the last one. Button handlers only set
 * flags or a timer, and Update reads them on later frames. It then calls closeMenu to shrink the
 * panels and block their colliders, or activeMenu to restore them. The play and tutorial flags
 * count down loadGameWait and then load the loading or tutorial scene.
 */
using UnityEngine;

public class mainMenu : MonoBehaviour {
	public GameObject level;
	public GameObject curLevel;
	/// <summary>
	/// Seconds left until the next level copy is spawned; Start copies the inspector value into
	/// createTimeSave so the interval can be restored after each spawn.
	/// </summary>
	public float createTime;
	[HideInInspector]public float createTimeSave;
	/// <summary>
	/// Distance along z between consecutive level copies.
	/// </summary>
	public float area;
	public float speed;

	public UIPanel logo;

	public UIPanel playpanel;
	public UIPanel settingsPanel;
	public UIPanel tutorPanel;
	public UIPanel scorePanel;
	public UIPanel creditsPanel;
	public UIPanel white;

	public UIPanel creditsMenu;
	public UIPanel settingsMenu;


	/// <summary>
	/// Must hold at least five objects, each with a Collider, because activeMenu and closeMenu
	/// index 0 to 4 directly.
	/// </summary>
	public GameObject[] buttonColliders;

	public UISprite flagSpriteEN;
	public UISprite flagSpriteTR;

	/// <summary>
	/// Seconds of menu closing before a scene load; play and tutorial share this one countdown.
	/// </summary>
	public float loadGameWait;
	public bool playActive;
	public bool settingsActive;
	public bool tutorActive;
	public bool scoreActive;
	public bool creditsActive;

	/// <summary>
	/// While zero or above, Update calls activeMenu each frame and counts it down; closeActive sets
	/// it to 1, giving about one second of reopening.
	/// </summary>
	public float closeTime;

	public bool musicActive;
	public bool soundActive;

	public bool lang;
	public UILabel langueTextSettings;
	public string turk;
	public string muzik;

	public UILabel settingsBar;
	public UILabel musicBar;
	public UILabel soundsBar;

	public UISprite tutorbg;
	public UISprite tutorbgTR;

	public UISprite creditsbg;
	public UISprite creditsbgEN;

	public UICheckbox musicCheck = null;
	public UICheckbox soundsCheck = null;

	public AudioSource soundsSource;

	public bool reklam;



	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so a first launch acts like a saved 0:
	/// English, music off, sound off. Any other stored value matches neither branch and leaves the
	/// inspector values and UI as they are.
	/// </summary>
	void Awake(){

		//langue saving
		if(PlayerPrefs.GetInt("langueSave") == 0){
			lang = false;
			setEnglish();
		}

		if(PlayerPrefs.GetInt("langueSave") == 1){
			lang = true;
			setTurkish();
		}

		if (PlayerPrefs.GetInt ("musicSave") == 1) {
			musicActive = true;
			musicCheck.isChecked = true;
		}

		if(PlayerPrefs.GetInt("musicSave") == 0){
				musicActive = false;
			musicCheck.isChecked = false;
		}

			
		if (PlayerPrefs.GetInt ("soundActive") == 1) {
			soundActive = true;
			soundsCheck.isChecked = true;
		}

		if(PlayerPrefs.GetInt("soundActive") == 0){
			soundActive = false;
			soundsCheck.isChecked = false;
		}


		// musicActive controls soundsSource, while soundActive controls the AudioSource on this
		// same object; music() and sounds() use the same pairing later.
		if(musicActive){
			soundsSource.enabled = true;
		}
		else {
			soundsSource.enabled = false;
		}


		if(soundActive){
			GetComponent<AudioSource>().enabled = true;
		}else{
			GetComponent<AudioSource>().enabled = false;
		}
		
			
		}


	void Start () {
		// Saved before Update starts decrementing createTime, so each spawn can restore the full
		// interval.
		createTimeSave = createTime;
	
		// Panels start at half size; Update eases them toward full size.
		playpanel.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
		settingsPanel.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
		tutorPanel.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
		scorePanel.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
	creditsPanel.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
	}

	// Update is called once per frame
	void Update () {
		// The white overlay fades out at 1.5 alpha per second, so from 1 it is clear after about
		// 0.67 seconds.
		white.alpha -= Time.deltaTime * 1.5f;

		//open menu
		playpanel.transform.localScale = Vector3.Slerp(playpanel.transform.localScale, new Vector3(1,1,1), Time.deltaTime * 1.8f);
		settingsPanel.transform.localScale = Vector3.Slerp(playpanel.transform.localScale, new Vector3(1,1,1), Time.deltaTime * 1.8f);
		tutorPanel.transform.localScale = Vector3.Slerp(playpanel.transform.localScale, new Vector3(1,1,1), Time.deltaTime * 1.8f);
		scorePanel.transform.localScale = Vector3.Slerp(playpanel.transform.localScale, new Vector3(1,1,1), Time.deltaTime * 1.8f);
		creditsPanel.transform.localScale = Vector3.Slerp(playpanel.transform.localScale, new Vector3(1,1,1), Time.deltaTime * 1.8f);

		playpanel.alpha += Time.deltaTime * 1.5f;
		settingsPanel.alpha += Time.deltaTime * 1.5f;
		tutorPanel.alpha += Time.deltaTime * 1.5f;
		scorePanel.alpha += Time.deltaTime * 1.5f;

		///main continue
		createTime -= Time.deltaTime;
		transform.Translate(Vector3.forward * Time.deltaTime * speed);
		transform.Rotate(Vector3.forward * Time.deltaTime * 10f);

		if(reklam){
			reklam = false;
		}

		// Each spawn is placed area units further along z than the previous copy and becomes
		// curLevel, so the copies chain forward. Example: createTimeSave 2 and area 50 give a new
		// copy every 2 seconds, each 50 units past the last. curLevel must already reference an
		// object for the first spawn.
		if (createTime <= 0) {
			curLevel = Instantiate (level , new Vector3 (curLevel.transform.position.x, curLevel.transform.position.y, curLevel.transform.position.z + area), Quaternion.identity) as GameObject;
			createTime = createTimeSave;
		}



		// The logo grows toward 1.5 scale and fades in only while it is not yet fully opaque.
		if(logo.alpha < 1f){
		logo.transform.localScale = Vector3.Lerp(logo.transform.localScale, new Vector3(1.5f,1.5f,1.5f), Time.deltaTime * 0.5f);
		logo.alpha += Time.deltaTime * 0.6f;
		}

		// Runs before the flag checks below, so in the same frame activeMenu clears creditsActive
		// and settingsActive before they are read.
		if(closeTime >= 0){
			closeTime -= Time.deltaTime;

			activeMenu();
		}
		// speed drops by 4 per second while closing, slowing the forward drift before the loading
		// scene replaces this one.
		if(playActive){
			loadGameWait -= Time.deltaTime;
			closeMenu();
			speed -= Time.deltaTime * 4;
			if(loadGameWait <= 0){
				Application.LoadLevel("loading");
			}

		}

		if(tutorActive){
			loadGameWait -= Time.deltaTime;

			closeMenu();
			if(loadGameWait <= 0){
				Application.LoadLevel("tutorial");
			}
		}

		// Credits and settings keep the main panels closed and fade their own submenu in until
		// activeMenu clears the flag.
		if(creditsActive){
			closeMenu();
			creditsMenu.alpha += Time.deltaTime;
		}

		if(settingsActive){
			closeMenu();
			settingsMenu.alpha += Time.deltaTime;
		}

	}

	/// <summary>
	/// Only sets a flag; Update performs the transition on the following frames.
	/// </summary>
	void play(){
		playActive = true;
	}

	void settings(){
		settingsActive =  true;
	}

	void tutorial(){
		tutorActive = true;
	}

	void score(){
		scoreActive = true;
	}

	void creditsMessage(){
		creditsActive = true;
	}

	/// <summary>
	/// Opens the one-second reopen window that Update reads.
	/// </summary>
	void closeActive(){
		closeTime = 1;


	}

	/// <summary>
	/// Switches to whichever language is not current according to lang; each setter also saves the
	/// choice.
	/// </summary>
	void langueSelecting(){

		if(lang == false){
		setTurkish();
		}
		else{
			setEnglish();
		}
	}

	/// <summary>
	/// Saves 1 under langueSave, shows the TR flag, and swaps the labels, the tutorial background
	/// and the credits background to their alternate versions; setEnglish reverses every one of
	/// these assignments.
	/// </summary>
	void setTurkish(){
		lang = true;
		//langue saving
			PlayerPrefs.SetInt("langueSave",1);
		flagSpriteEN.enabled = false;
		flagSpriteTR.enabled = true;

		//settings language
		langueTextSettings.text = turk;
		settingsBar.text = "- Ayarlar -";
		musicBar.text = muzik;
		soundsBar.text = "    Ses :";



		//tutorTR
		tutorbg.enabled = false;
		tutorbgTR.enabled = true;

		creditsbg.enabled = false;
		creditsbgEN.enabled = true;

	}

	void setEnglish(){
		lang = false;
		//langue saving
		PlayerPrefs.SetInt("langueSave",0);
		flagSpriteEN.enabled = true;
		flagSpriteTR.enabled = false;

		//settings language
		langueTextSettings.text = "English";
		settingsBar.text = "- Settings -";
		musicBar.text = "Music :";
		soundsBar.text = "Sounds :";


				
		//tutorEN
		tutorbg.enabled = true;
		tutorbgTR.enabled = false;

		creditsbg.enabled = true;
		creditsbgEN.enabled = false;

	}

	/// <summary>
	/// Flips musicActive, saves it as 1 or 0 under musicSave and enables soundsSource to match,
	/// which is the pairing Awake restores.
	/// </summary>
	void music(){
		musicActive = !musicActive;

		if(musicActive){

			PlayerPrefs.SetInt("musicSave",1);

			soundsSource.enabled = true;
		}else{
			PlayerPrefs.SetInt("musicSave",0);
			soundsSource.enabled = false;
		}
		
	}

	/// <summary>
	/// Same pattern as music, using the soundActive key and this object's own AudioSource.
	/// </summary>
	void sounds(){
		soundActive = !soundActive;
		print("soundsss");
		if(soundActive){
			PlayerPrefs.SetInt("soundActive",1);
			GetComponent<AudioSource>().enabled = true;

		}else{
			PlayerPrefs.SetInt("soundActive",0);
			GetComponent<AudioSource>().enabled = false;
		}
	}

	/// <summary>
	/// Runs every frame during the closeTime window. Closes credits and settings, re-enables the
	/// five button colliders, eases the main panels back to full size and opacity faster than
	/// Update's opening does, and fades both submenus out at 5 per second.
	/// </summary>
	void activeMenu(){
		creditsActive = false;
		settingsActive = false;

		buttonColliders[0].GetComponent<Collider>().enabled = true;
		buttonColliders[1].GetComponent<Collider>().enabled = true;
		buttonColliders[2].GetComponent<Collider>().enabled = true;
		buttonColliders[3].GetComponent<Collider>().enabled = true;
		buttonColliders[4].GetComponent<Collider>().enabled = true;

		//open menu
		playpanel.transform.localScale = Vector3.Slerp(playpanel.transform.localScale, new Vector3(1,1,1), Time.deltaTime * 4);
		playpanel.alpha += Time.deltaTime * 3f;

		settingsPanel.transform.localScale = Vector3.Slerp(settingsPanel.transform.localScale, new Vector3(1,1,1), Time.deltaTime * 4);
		settingsPanel.alpha += Time.deltaTime * 3f;

		tutorPanel.transform.localScale = Vector3.Slerp(tutorPanel.transform.localScale, new Vector3(1,1,1), Time.deltaTime * 4);
		tutorPanel.alpha += Time.deltaTime * 3f;

		scorePanel.transform.localScale = Vector3.Slerp(scorePanel.transform.localScale, new Vector3(1,1,1), Time.deltaTime * 4);
		scorePanel.alpha += Time.deltaTime * 3f;

		creditsPanel.transform.localScale = Vector3.Slerp(scorePanel.transform.localScale, new Vector3(1,1,1), Time.deltaTime * 4);
		creditsPanel.alpha += Time.deltaTime * 3f;

		logo.alpha += Time.deltaTime * 3.5f;

		creditsMenu.alpha -= Time.deltaTime * 5;
		settingsMenu.alpha -= Time.deltaTime * 5;
	}

	/// <summary>
	/// Inverse of activeMenu: shrinks the main panels toward zero, fades them and the logo out, and
	/// disables the button colliders so no button can be pressed while the menu is hidden.
	/// </summary>
	void closeMenu(){

		//close menu
		playpanel.transform.localScale = Vector3.Slerp(playpanel.transform.localScale, new Vector3(0,0,0), Time.deltaTime * 4);
		playpanel.alpha -= Time.deltaTime * 3f;

		
		settingsPanel.transform.localScale = Vector3.Slerp(settingsPanel.transform.localScale, new Vector3(0,0,0), Time.deltaTime * 4);
		settingsPanel.alpha -= Time.deltaTime * 3f;

		tutorPanel.transform.localScale = Vector3.Slerp(tutorPanel.transform.localScale, new Vector3(0,0,0), Time.deltaTime * 4);
		tutorPanel.alpha -= Time.deltaTime * 3f;

		scorePanel.transform.localScale = Vector3.Slerp(scorePanel.transform.localScale, new Vector3(0,0,0), Time.deltaTime * 4);
		scorePanel.alpha -= Time.deltaTime * 3f;

		creditsPanel.transform.localScale = Vector3.Slerp(scorePanel.transform.localScale, new Vector3(0,0,0), Time.deltaTime * 4);
		creditsPanel.alpha -= Time.deltaTime * 3f;

		logo.alpha -= Time.deltaTime * 3.5f;


		buttonColliders[0].GetComponent<Collider>().enabled = false;
		buttonColliders[1].GetComponent<Collider>().enabled = false;
		buttonColliders[2].GetComponent<Collider>().enabled = false;
		buttonColliders[3].GetComponent<Collider>().enabled = false;
		buttonColliders[4].GetComponent<Collider>().enabled = false;
	}

}
