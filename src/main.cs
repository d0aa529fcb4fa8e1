/*
 * Runs one play session of a ball-throwing game from a single camera object. Awake applies the
 * saved language and audio settings. Update then does, in order: camera motion, a countdown that
 * enables shooting, the out-of-balls end state with best-score saving, mouse-aimed ball shots, and
 * spawning of track pieces ahead of the camera. Every one of these reads or writes shared flags:
 * moveActive, rotate, shotActive, gamePaused and tutorial. UI methods such as pauseGame,
 * resumeGame, music and sound change those flags, and the next Update frame acts on them.
 */
using UnityEngine;

public class main : MonoBehaviour
{	
	
	public bool rotate;
	public bool moveActive;
	public bool shotActive;
	public bool tutorial;
	public bool gamePaused;
	public bool mouseHoverActive;
	public bool calculateBest;
	public GameObject[] ballPrefab;
	public int ballSelect;
	public Vector3 force;
	public GameObject aa;
	public Vector3 hareket;
	public float speed;
	public Vector3 rotateDirection;
	public float levelCreateTime;
	public float levelCreateSave;
	public int geriSayim;
	public float geriSayimby;
	public UIPanel geriSayimPanel;
	public UILabel geriSayimLabel;
	public Color fogColorHard;
	public Color fogColorArea;
	public int levelRandomMin;
	public int levelRandomMax;
	public GameObject[] levelPrefab;
	public GameObject curLevel;
	public float forceBall;
	public AudioSource audioSource;
	public AudioClip putBall;
	public float levelArea;
	public int ballNum;
	public float scoreNum;
	public UILabel ballsLabel;
	public UILabel scoreLabel;
	public UIPanel scrPanel;
	public int levelinto;
	public UIPanel blood;
	public UILabel yourdistance;
	public UIPanel gameOverPanel;
	public UIPanel pausePanel;
	public UIPanel pauseButPanel;
	public bool loseSound;
	public AudioClip loseGame;
	public int levelCounter;
	public int playerLevelNum;
	public int[] sayilar;
	public int maxSayi;
	public UISprite star;
	public float starTime;
	public Vector3 starScale;
	public bool lang;
	public UILabel resum;
	public UILabel resGam;
	public UILabel exitMenu;
	public string yeniden;
	public string anamenu;
	public string devam;
	public UILabel soldBall;
	public UILabel skorLab;
	public UILabel eniyi;
	public UILabel resGameSold;
	public UILabel menuGameSold;
	public string toptukendi;
	public string skorr;
	public string eniyiskor;
	public string basla;
	public bool levelCreate;
	public float waitEndBall;
	public float[] bestScores;
	public float yourBestScore;
	public bool musicActive;
	public bool soundActive;
	public AudioSource soundsSource;
	public bool adActive;
	public bool adCheck;
	public int randomNum;
	public bool reklamaktif;
	public int reklamihtimali;

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so a first run gets English, music off and
	/// sound off. soundsSource plays music, and the object's own AudioSource plays effects.
	/// </summary>
	void Awake ()
	{
		randomNum = Random.Range(0, 3);
		Debug.Log("" + randomNum);

		if(PlayerPrefs.GetInt("langueSave")==0)
		{
			lang=false;
			setEnglish();
		}

		if(PlayerPrefs.GetInt("langueSave")==1)
		{
			lang=true;
			setTurkish();
		}
	
		if(PlayerPrefs.GetInt("musicSave")==1)
		{
			musicActive= true;
		}
		if(PlayerPrefs.GetInt("musicSave")==0)
		{
			musicActive= false;
		}
		
		if(PlayerPrefs.GetInt("soundActive")==1)
		{
			soundActive= true;
		}
		if(PlayerPrefs.GetInt("soundActive")==0)
		{
			soundActive= false;
		}
		
		if(musicActive==true)
		{
			soundsSource.enabled = true;
		}
		if(musicActive==false)
		{
			soundsSource.enabled = false;
		}
		
		if(soundActive==true)
		{
			gameObject.GetComponent<AudioSource>().enabled = true;
		}
		if(soundActive==false)
		{
			gameObject.GetComponent<AudioSource>().enabled = false;
		}
	}


	void Start ()
	{
		reklamihtimali = Random.Range(0, 3);

		// The star's resting scale is captured once, so starAnimation and the reset in Update can
		// both scale relative to it.
		starScale = star.transform.localScale;
		// levelCreateSave is the saved copy of the creation time; Update also uses it as the
		// fade-in rate of scrPanel.
		levelCreateSave=levelCreateTime;
		scrPanel.alpha =0;
		ballsLabel.font.CalculatePrintedSize(ballsLabel.text, false , UIFont.SymbolStyle.None);
		audioSource=transform.GetComponent<AudioSource>();

		for(int i=0; i<sayilar.Length;i++)
		{
			if(10<sayilar[i])
			{
				maxSayi=sayilar[i];
			}
		}
	}
	
	void resGame()
	{
		Application.LoadLevel("game");
	}

	void exitGame()
	{
		Application.Quit();
	}

	void resTutorial()
	{
		Application.LoadLevel("Tutorial");
	}
	
	void mainMenu()
	{
		Application.LoadLevel("mainMenu");
	}

	void hoverPause()
	{
		mouseHoverActive=true;
	}
	void hoverDeactive()
	{
		mouseHoverActive=false;
	}
	
	/// <summary>
	/// Only flips the flag and persists it; the AudioSource enable state is applied in Awake, so
	/// the change takes effect on the next scene load.
	/// </summary>
	void music()
	{
		musicActive=!musicActive;

		
		if(musicActive)
		{
			PlayerPrefs.SetInt("musicSave", 1);
		}
		if(musicActive==false)
		{
			PlayerPrefs.SetInt("musicSave", 0);
		}
	}
	
	/// <summary>
	/// Same pattern as music: the toggle is persisted and applied to the object's AudioSource at
	/// the next Awake.
	/// </summary>
	void sound()
	{
		soundActive=!soundActive;
		
		
		if(soundActive)
		{
			PlayerPrefs.SetInt("soundActive", 1);
		}
		if(soundActive==false)
		{
			PlayerPrefs.SetInt("soundActive", 0);
		}
	}
	
	/// <summary>
	/// The texts come from inspector strings. The best-score label appends yourBestScore, so it
	/// must be re-run after that value changes, as Update does at game over.
	/// </summary>
	void setTurkish()
	{
		resum.text = devam;
		resGam.text = yeniden;
		exitMenu.text = anamenu;
		soldBall.text = toptukendi;
		skorLab.text =  skorr;
		eniyi.text =  eniyiskor+yourBestScore;
		resGameSold.text = yeniden;
		menuGameSold.text = anamenu;
	}
	
	void setEnglish()
	{
		resum.text = "Resume Game";
		resGam.text = "Restart Game";
		exitMenu.text = "Main Menu";
		soldBall.text = "bALL SOLD OUT";
		skorLab.text =  "SCORE :";
		
		eniyi.text = "bEST :"+ yourBestScore ;
		resGameSold.text = "Restart Game";
		menuGameSold.text = "Main Menu";
	}

	/// <summary>
	/// The BoxCollider stays off until resumeGame, but Update re-enables the CharacterController on
	/// every unpaused frame.
	/// </summary>
	void pauseGame()
	{
		moveActive=false;
		rotate=false;
		shotActive=false;
		GetComponent<BoxCollider>().enabled=false;
		GetComponent<CharacterController>().enabled=false;
		gamePaused=true;
	}
	/// <summary>
	/// Does nothing once the balls are used up, so an exhausted game cannot be resumed. Rotation is
	/// restored only from playerLevelNum 174 on, where the case in Update turns it on.
	/// </summary>
	void resumeGame()
	{
		if(ballNum>0)
		{
			moveActive=true;

			if(playerLevelNum >=174)
			{
				rotate=true;
			}
			else{
				rotate=false;
			}
			shotActive=true;
			gamePaused=false;
			GetComponent<BoxCollider>().enabled=true;
		}
	}

	/// <summary>
	/// Sets the scale to one unit larger on each axis than the captured rest scale, rather than
	/// growing a little each frame.
	/// </summary>
	void starAnimation()
	{
		star.transform.localScale =  starScale + new Vector3(1f,1f,1f);
	}

	void Update ()
	{
		if(moveActive)
		{
			transform.Translate(hareket * speed * Time.deltaTime);
		}
		
		if(rotate)
		{
			transform.Rotate(rotateDirection* Time.deltaTime);
		}
		if(rotate==false)
		{
			// When rotation is off, the camera is pulled back toward a fixed orientation at a rate
			// of 20 times deltaTime per frame.
			transform.rotation= Quaternion.Slerp(transform.rotation, new Quaternion(0,0,0,0.1f), Time.deltaTime * 20);
		}

		// While starTime is positive, it counts down and the star is held enlarged; once it
		// reaches zero or below, the star snaps back to starScale.
		if(starTime >0)
		{
		starTime -= Time.deltaTime;
			starAnimation();
		}
		else{
			star.transform.localScale = starScale;
		}

		if(scrPanel.alpha<1 && tutorial==false && gamePaused==false)
		{
			scrPanel.alpha+= Time.deltaTime * levelCreateSave;
		}
		
		// Pausing fades the pause panel in and the score and pause-button panels out. It also
		// hides the countdown and grows the pause panel toward full scale; unpausing reverses this
		// toward half scale.
		if(gamePaused)
		{
			pausePanel.alpha += Time.deltaTime * 3.7f;
			scrPanel.alpha -= Time.deltaTime * 3.7f;
			geriSayimPanel.alpha=0;
			pauseButPanel.alpha -= Time.deltaTime * 4.5f;
			pausePanel.transform.localScale = Vector3.Slerp(pausePanel.transform.localScale, new Vector3(1f, 1f, 1f), Time.deltaTime * 4.5f);
		}
		if(gamePaused==false)
		{
			pausePanel.alpha -= Time.deltaTime * 4.5f;
			scrPanel.alpha += Time.deltaTime * 4.5f;
			pauseButPanel.alpha += Time.deltaTime * 4.5f;
			pausePanel.transform.localScale = Vector3.Slerp(pausePanel.transform.localScale, new Vector3(0.5f, 0.5f, 0.5f), Time.deltaTime * 4.5f);
			GetComponent<CharacterController>().enabled=true;
		}
		
		// The on-screen score is floored, while the game-over distance text below shows the raw
		// float.
		scoreLabel.text =""+Mathf.FloorToInt(scoreNum);
		
		if(lang==false)
		{
			yourdistance.text="SCORE : " +scoreNum;
		}
		if(lang==true)
		{
			yourdistance.text=skorr+scoreNum;
		}
		
		if(ballNum>=0)
		{
			ballsLabel.text = ""+ballNum;
		}
		
		if(ballNum<=0)
		{
			ballsLabel.text  = ""+0;
		}
		
		// The countdown clock runs at 0.9 of real time and freezes while paused. For example,
		// going from 3.5 down to 0.5 takes 3 / 0.9, about 3.3 seconds.
		if(gamePaused==false)
		{
			geriSayimby-=Time.deltaTime * 0.9f;
		}
		
		// Each whole-number band first fades the panel out during its upper half, then sets its
		// digit and fades back in during its lower half. The band from 0 to 0.5 shows the start
		// word and enables shooting. Below 0 the panel just fades out.
		if(this.tutorial==false)
		{
			if(geriSayimby>=3)
			{
				if(geriSayimby>3)
				{
					geriSayimPanel.alpha += Time.deltaTime * 1.8f ;
				}
				geriSayim=3;
			}
			
			else if(geriSayimby >=2)
			{
				if(geriSayimby>2.5)
				{
					geriSayimPanel.alpha -= Time.deltaTime * 1.8f; 
				}
				else{
					geriSayimLabel.text =""+ 2;
					geriSayimPanel.alpha += Time.deltaTime * 1.8f ;
				}
				geriSayim=2;
			}
			else if(geriSayimby >=1)
			{
				geriSayim=1;
				if(geriSayimby>1.5)
				{
					geriSayimPanel.alpha -= Time.deltaTime * 1.8f; 
				}
				else{
					geriSayimLabel.text =""+1;
					geriSayimPanel.alpha += Time.deltaTime * 1.8f ;
				}
			}
			
			else if(geriSayimby >=0)
			{
				geriSayim=0;
				if(geriSayimby>0.5)
				{
					geriSayimPanel.alpha -= Time.deltaTime * 1.8f; 
				}
				else{
					if(lang==false)
					{
						geriSayimLabel.text ="GO !";
					}
					if(lang==true)
					{
						geriSayimLabel.text =basla;
					}
					if(this.gamePaused==false)
					{
						shotActive=true;
					}
					geriSayimPanel.alpha += Time.deltaTime * 1.8f ;
				}
			}
			else{
				geriSayimPanel.alpha -= Time.deltaTime * 1.2f; 
			}
		}
			
		
		// Game over starts when no balls remain. waitEndBall must count below zero first, so a
		// last thrown ball has that long to score before the end screen fades in.
		if(ballNum<1)
		{
			waitEndBall-= Time.deltaTime;
			if(waitEndBall <0)
			{
			if(ballNum<1)
			{
					// reklamihtimali is 0, 1 or 2, so the interstitial is shown for two of its
					// three values, and only once per scene because reklamaktif latches.
					if(reklamaktif==false && reklamihtimali >= 1)
					{
						AdmobVNTIS_Interstitial._showInterstitialImmediately();
						reklamaktif = true;
					}
				ballNum=0;
				gameOverPanel.alpha += Time.deltaTime * 1.5f ;

				pauseButPanel.alpha -= Time.deltaTime * 6.5f;
				scrPanel.alpha -= Time.deltaTime * 6.5f;
				
				if(loseSound==false)
				{
					loseSound=true;
					GetComponent<AudioSource>().PlayOneShot(loseGame);
				}
				if(hareket.z>0)
				{
						speed = Mathf.Lerp(speed, 0, Time.deltaTime);
				}

					// calculateBest makes this run only once. The bestArray counter is incremented
					// and this score is stored under scores plus that counter. Every slot from 0
					// to the counter is then reloaded, and the largest value is kept. For example,
					// with counter 2 and stored 12 and 30, yourBestScore becomes 30 unless it was
					// already higher.
					if(calculateBest==false)
					{
						calculateBest=true;
					
						PlayerPrefs.SetInt("bestArray", PlayerPrefs.GetInt("bestArray") + 1);
						PlayerPrefs.SetFloat("scores" + PlayerPrefs.GetInt("bestArray"), scoreNum);
						bestScores = new float[PlayerPrefs.GetInt("bestArray") +1];
						for(int i=0;i<=PlayerPrefs.GetInt("bestArray");i++)
						{
							bestScores[i]=PlayerPrefs.GetFloat("scores"+i);
						}

						for(int i=0; i<bestScores.Length; i++)
						{
							if(bestScores[i] > yourBestScore)
							{
								
								yourBestScore =  bestScores[i];
							}
						}
					

						// The labels are rebuilt so the best-score text shows the value just
						// computed.
						if(PlayerPrefs.GetInt("langueSave")==0)
						{
							lang=false;
							setEnglish();
						}
						
						if(PlayerPrefs.GetInt("langueSave")==1)
						{
							lang=true;
							setTurkish();
						}
					}
			}
			else{
				waitEndBall=1.5f;
			}
			}
		}
		
		// The cursor ray from this camera gives the throw direction. A ball is spawned just off
		// the ray origin, 0.1 up and right and 1 forward in world space, then pushed along the ray
		// by forceBall.
		Ray touch = GetComponent<Camera>().ScreenPointToRay(new Vector3(Input.mousePosition.x,Input.mousePosition.y,0));
	
		Debug.DrawRay(touch.origin, touch.direction * 10, Color.red);
		
		force = touch.direction;
		// A shot needs a ball left, an enabled shot (set by the countdown or by resume), and the
		// cursor not over the pause button (set by hoverPause).
		if(Input.GetKeyDown(KeyCode.Mouse0) && ballNum>0 && shotActive==true && mouseHoverActive==false)
		{
			audioSource.PlayOneShot(putBall);
			
			aa= Instantiate(ballPrefab[ballSelect], new Vector3(touch.origin.x + 0.1f, touch.origin.y + 0.1f, touch.origin.z + 1), Quaternion.identity) as GameObject;
			
			aa.GetComponent<Rigidbody>().AddForce(force * forceBall);
			
			ballNum -= 1;
		}
		
		// levelinto counts down once per frame. If it starts at 11, the frame that reaches 10
		// spawns nothing, and the frames reaching 9 through 0 each spawn one piece. Each piece is
		// placed levelArea further along z than the previous curLevel, and at -1 the block stops.
		if(levelinto>=0 && this.tutorial==false)
		{
			levelinto--;
			
			if(levelinto==10 && this.tutorial==false)
			{	
			}
			
			else if(levelinto==9 && this.tutorial==false)
			{
				// Random.Range with integers excludes the maximum, so min 3 and max 8 picks a
				// prefab index from 3 to 7.
				curLevel=Instantiate(levelPrefab[Random.Range(levelRandomMin,levelRandomMax)],new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z + levelArea),Quaternion.identity) as GameObject;
				
				levelCounter++;
			}
			
			else if(levelinto==8 && this.tutorial==false)
			{
				curLevel=Instantiate(levelPrefab[Random.Range(levelRandomMin,levelRandomMax)],new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z + levelArea),Quaternion.identity) as GameObject;
				
				levelCounter++;
			}
			else if(levelinto==7 && this.tutorial==false)
			{
				curLevel=Instantiate(levelPrefab[Random.Range(levelRandomMin,levelRandomMax)],new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z + levelArea),Quaternion.identity) as GameObject;
				
				levelCounter++;
			}
			
			else if(levelinto==6 && this.tutorial==false)
			{
				curLevel=Instantiate(levelPrefab[Random.Range(levelRandomMin,levelRandomMax)],new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z + levelArea),Quaternion.identity) as GameObject;
				
				levelCounter++;
			}
			
			else if(levelinto==5 && this.tutorial==false)
			{
			  curLevel=Instantiate(levelPrefab[Random.Range(levelRandomMin,levelRandomMax)],new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z + levelArea),Quaternion.identity) as GameObject;
				
				levelCounter++;
			}
			
			else if(levelinto==4 && this.tutorial==false)
			{
				curLevel=Instantiate(levelPrefab[Random.Range(levelRandomMin,levelRandomMax)],new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z +levelArea),Quaternion.identity) as GameObject;
				
				levelCounter++;
			}
			
			else if(levelinto==3 && this.tutorial==false)
			{
				curLevel=Instantiate(levelPrefab[Random.Range(levelRandomMin,levelRandomMax)],new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z + levelArea),Quaternion.identity) as GameObject;
				
				levelCounter++;
				
			}
			
			else if(levelinto==2 && this.tutorial==false)
			{
				curLevel=Instantiate(levelPrefab[Random.Range(levelRandomMin,levelRandomMax)],new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z + levelArea),Quaternion.identity) as GameObject;
				
				levelCounter++;
				
			}
			
			else if(levelinto==1 && this.tutorial==false)
			{
				curLevel=Instantiate(levelPrefab[Random.Range(levelRandomMin,levelRandomMax)],new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z + levelArea),Quaternion.identity) as GameObject;
				
				levelCounter++;
				
			}
			else if(levelinto==0 && this.tutorial==false)
			{
				curLevel=Instantiate(levelPrefab[Random.Range(levelRandomMin,levelRandomMax)],new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z + levelArea),Quaternion.identity) as GameObject;
				
				levelCounter++;
				
			}
		}
		
		// After the initial batch, each time levelCreate is set true, one more piece is chained
		// onto curLevel and the flag is cleared.
		if(levelCreate==true && levelinto<0 && this.tutorial==false)
		{
			levelCreate=false;
			
			if(this.tutorial==false)
			{
				curLevel=Instantiate(levelPrefab[Random.Range(levelRandomMin,levelRandomMax)],new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z + levelArea),Quaternion.identity) as GameObject;
			}
			
			levelCreateTime=levelCreateSave;
			
			levelCounter++;
			
		}
		
		// Fog eases toward the hard color at player level 112, and toward the area color plus
		// speed 6 and rotation at 174. The background is lerped from the fog color after the fog
		// has already moved, so it runs one step further toward the target.
		switch(playerLevelNum)
		{
		case 112:		
		RenderSettings.fogColor =Color.Lerp(RenderSettings.fogColor ,fogColorHard , (0.5f * Time.deltaTime));
		GetComponent<Camera>().backgroundColor =  Color.Lerp(RenderSettings.fogColor ,fogColorHard , (0.5f * Time.deltaTime));
				
				break;
				
			case 174:
				speed=6;
				rotate=true;
				RenderSettings.fogColor =Color.Lerp(RenderSettings.fogColor ,fogColorArea , (0.5f * Time.deltaTime));
				GetComponent<Camera>().backgroundColor =  Color.Lerp(RenderSettings.fogColor ,fogColorArea , (0.5f * Time.deltaTime));
				break;
		}
		
		// Cases fire only on exact counts, so each prefab range stays in force until the next
		// listed count. Count 0 gives min = max = 0, which always picks prefab 0. Later cases
		// alternate single pieces from 1 to 2 with runs from 3 to 7 or 8 to 12. Count 173 switches
		// to 13 to 14 and widens the spacing to 31.8.
		switch(levelCounter)
		{
		case 0:
			
			levelRandomMin =0;
			levelRandomMax=0;
			
			break;
		case 2:
			levelRandomMin =3;
			levelRandomMax=8;
			
			break;
		
		case 10:
			
			levelRandomMin =1;
			levelRandomMax=3;
			
			break;
		
		case 11:
			levelRandomMin =3;
			levelRandomMax=8;
			
			break;
		
		case 20:
			levelRandomMin =1;
			levelRandomMax=3;
			
			break;
			
		case 21:
			levelRandomMin =3;
			levelRandomMax=8;
			
			break;
		
		case 30:
			levelRandomMin =1;
			levelRandomMax=3;
			
			break;
			
		case 31:
			levelRandomMin =3;
			levelRandomMax=8;
			
			break;
		
		case 40:
			levelRandomMin =1;
			levelRandomMax=3;
			
			break;
			
		case 41:
			levelRandomMin =3;
			levelRandomMax=8;
			
			break;
			
		case 50:
			levelRandomMin =1;
			levelRandomMax=3;
			
			break;
			
		case 51:
			levelRandomMin =3;
			levelRandomMax=8;
			
			break;

		case 70:
			levelRandomMin =1;
			levelRandomMax=3;
			
			break;
			
		case 71:
			levelRandomMin =3;
			levelRandomMax=8;
			
			break;

		case 90:
			levelRandomMin =1;
			levelRandomMax=3;
			
			break;
			
		case 91:
			levelRandomMin =3;
			levelRandomMax=8;
			
			break;

		case 100:
			levelRandomMin =1;
			levelRandomMax=3;
			
			break;
			
		case 101:
			levelRandomMin =8;
			levelRandomMax=13;
			
			break;
			
		case 112:
			levelRandomMin =8;
			levelRandomMax=13;
			
			break;
			
		case 130:
			levelRandomMin =1;
			levelRandomMax=3;
			
			break;
			
		case 131:
			levelRandomMin =8;
			levelRandomMax=13;
			
			break;

		case 150:
			levelRandomMin =1;
			levelRandomMax=3;
			
			break;
			
		case 151:
			levelRandomMin =8;
			levelRandomMax=13;
			
			break;

		case 170:
			levelRandomMin =1;
			levelRandomMax=3;
			
			break;
			
		case 171:
			levelRandomMin =8;
			levelRandomMax=13;
			
			break;
			
		case 172:
			levelRandomMin =1;
			levelRandomMax=3;
			
			break;

		case 173:
			levelRandomMin =13;
			levelRandomMax=15;
			levelArea =31.8f;
			
			break;
		}
	}
}
