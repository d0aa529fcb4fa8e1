/*
 * Plays a timed tutorial. num counts seconds since the scene started, and fixed time windows fade
 * tutorPanel and three cube sprites in and out while showing entries of textTitle. Awake fills
 * textTitle from the Turkish or English array according to the saved langueSave value, which
 * mainMenu also writes. Times between windows change nothing, and after 53 seconds the script only
 * keeps counting.
 */
using UnityEngine;

public class tutorial : MonoBehaviour {

	public UILabel tutorLab;
	public UILabel tutorLabMini;
	public UIPanel tutorPanel;
	public UIPanel playerPanel;
	public UIPanel pauseMenu;
	public UILabel tamamlandi;
	public float num;

	public UISprite cube_turkuaz;
	public UISprite cube_red;
	public UISprite cube_orange;

	public bool lang;

	public string[] textTitleTurkce;
	public string[] textTitleEnglish;

	public string[] textTitle;

	void Awake(){
		if(PlayerPrefs.GetInt("langueSave") == 0){
			lang = false;
			setEnglish();
		}

		if(PlayerPrefs.GetInt("langueSave") == 1){
			lang = true;
			setTurkish();
		}
	}

	void setTurkish(){
		// textTitleTurkce must be at least as long as textTitle and must have index 10; Update
		// reads textTitle up to index 10, so it needs eleven entries.
		for(int i = 0; i < textTitle.Length; i++){
			textTitle[i] = textTitleTurkce[i];
		}
		tamamlandi.text = textTitleTurkce[10];
	}

	void setEnglish(){
		for(int i = 0; i < textTitle.Length; i++){
			textTitle[i] = textTitleEnglish[i];
		}
		tamamlandi.text = textTitleEnglish[10];
	}

	void Start () {
	
	}
	

	void Update () {
		num += Time.deltaTime;

		// Windows use inclusive bounds, so at a shared boundary such as exactly 21 both the
		// fade-in and the fade-out run in the same frame and cancel.
		if(num >= 0 && num < 3){
			tutorPanel.alpha += Time.deltaTime * 0.8f;

			tutorLab.text = textTitle[0];
			tutorLabMini.text = string.Empty;
		}



		if(num >= 3 && num <= 4){
			tutorPanel.alpha -= Time.deltaTime * 1.5f;
		}

		if(num >= 5 && num <= 8.5f){
			tutorPanel.alpha += Time.deltaTime * 1.5f;
			playerPanel.alpha += Time.deltaTime * 1.5f;

			tutorLab.text = textTitle[1];
			tutorLabMini.text = textTitle[2];
		}

		if(num >= 10 && num <= 11){
			tutorPanel.alpha -= Time.deltaTime * 1.5f;
		}

		if(num >= 11 && num <= 21){
			tutorPanel.alpha += Time.deltaTime * 1.5f;
			cube_turkuaz.alpha += Time.deltaTime * 1.5f;

			tutorLab.text = textTitle[3];
			tutorLabMini.text = textTitle[4];
		}

		if(num >= 21 && num <= 22){
			tutorPanel.alpha -= Time.deltaTime * 1.5f;
			cube_turkuaz.alpha -= Time.deltaTime * 1.5f;
		}

		if(num >= 22 && num <= 28){
			// Each cube sprite is disabled once the next step starts, so a cube that faded out
			// stays hidden.
			cube_turkuaz.enabled = false;

			tutorPanel.alpha += Time.deltaTime * 1.5f;
			cube_red.alpha += Time.deltaTime * 1.5f;

			tutorLab.text = textTitle[5];
			tutorLabMini.text = textTitle[6];
		}

		if(num >= 30 && num <= 31){
			tutorPanel.alpha -= Time.deltaTime * 1.5f;
			cube_red.alpha -= Time.deltaTime * 1.5f;
		}

		if(num >= 31 && num <= 32){
			cube_red.enabled = false;

			tutorPanel.alpha += Time.deltaTime * 1.5f;
			cube_orange.alpha += Time.deltaTime * 1.5f;

			tutorLab.text = textTitle[7];
			tutorLabMini.text = textTitle[8];
		}


		if(num >= 36 && num <= 37){
			tutorPanel.alpha -= Time.deltaTime * 1.5f;
			cube_orange.alpha -= Time.deltaTime * 1.5f;
		}

		if(num >= 40 && num <= 45){
			tutorPanel.alpha += Time.deltaTime * 1.5f;

			tutorLab.text = textTitle[9];
			tutorLabMini.text = string.Empty;
		}

		if(num >= 46 && num <= 47){
			tutorPanel.alpha -= Time.deltaTime * 1.5f;
		}

		if(num >= 48 && num <= 51){
			tutorPanel.alpha += Time.deltaTime * 1.5f;

			tutorLab.text = textTitle[10];
			tutorLabMini.text = string.Empty;
		}

		if(num >= 52 && num <= 53){
			// The final window sets moveActive and shotActive to false on this object's main
			// component and fades the pause menu in.
			GetComponent<main>().moveActive = false;
			GetComponent<main>().shotActive = false;
			tutorPanel.alpha -= Time.deltaTime * 1.5f;

			pauseMenu.alpha += Time.deltaTime * 1.5f;
		}

	}
}
