// Each scene played through the example's frames and clicks, with the mistakes that the code checks for.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance per test, so this runs before each one: prefs and the ad count are
/// static and would carry over between tests, which also run one at a time because the Engine is
/// static.
/// </summary>
public class SceneTests {
	public SceneTests() {
		PlayerPrefs.DeleteAll();
		AdmobVNTIS_Interstitial.shown = 0;
	}

	/// <summary>
	/// One frame, so Start has run before the test reads the script.
	/// </summary>
	static main Game(string scene = "game") {
		Host.Load(scene);
		Host.Run(Host.step);
		return Host.Get<main>();
	}

	/// <summary>
	/// Equal to two decimal places on each axis.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual) {
		Assert.Equal(expected.x, actual.x, 2);
		Assert.Equal(expected.y, actual.y, 2);
		Assert.Equal(expected.z, actual.z, 2);
	}

	/// <summary>
	/// Instantiate names copies with "(Clone)", so this counts the thrown balls.
	/// </summary>
	static int Balls() => Engine.objects.Count(g => g.name == "ball(Clone)");

	[Fact]
	public void IntroFadesLogoThenLoadsLanguageOnFirstLaunchAndMenuAfter() {
		Host.Load("intro");
		var logo = Host.Get<intro>().logo;
		// One second in, the logo has faded in; by the time intro leaves, it has faded out again.
		Host.Run(1);
		Assert.Equal(1, logo.alpha);
		Host.Until(() => Engine.scene != "intro");
		Assert.Equal(0, logo.alpha);
		Assert.Equal("language", Engine.scene);
		Assert.Equal(1, PlayerPrefs.GetInt("musicSave"));
		Assert.Equal(1, PlayerPrefs.GetInt("soundActive"));

		// Once a language has been chosen, intro goes to the main menu instead.
		PlayerPrefs.SetInt("langueCheck", 1);
		Host.Load("intro");
		Host.Until(() => Engine.scene != "intro");
		Assert.Equal("mainMenu", Engine.scene);

		Host.Load("intro");
		var i = Host.Get<intro>();
		i.deletePlayerPrefs = true;
		// Awake is sent again by hand to run it with deletePlayerPrefs set.
		i.gameObject.SendMessage("Awake");
		Assert.Equal(0, PlayerPrefs.GetInt("langueCheck"));
	}

	[Theory]
	[InlineData("en", 0)]
	[InlineData("tr", 1)]
	public void LanguageChoiceIsSavedThenMenuLoads(string button, int langueSave) {
		Host.Load("language");
		Host.Run(0.5f);
		var selector = Host.Get<languageSelect>().selector;
		Host.Press("languageSelect", button);
		Host.Run(0.5f);
		// The selector fades at once, but the scene waits its wait of 1 s before it loads the
		// menu.
		Assert.Equal(0, selector.alpha);
		Assert.Equal("language", Engine.scene);
		Assert.Equal(langueSave, PlayerPrefs.GetInt("langueSave"));
		Assert.Equal(1, PlayerPrefs.GetInt("langueCheck"));
		Host.Run(0.6f);
		Assert.Equal("mainMenu", Engine.scene);
	}

	[Fact]
	public void MenuRestoresSettingsAndFliesThroughCopiedLevels() {
		PlayerPrefs.SetInt("musicSave", 1);
		PlayerPrefs.SetInt("langueSave", 1);
		Host.Load("mainMenu");
		var m = Host.Get<mainMenu>();
		Assert.True(m.musicCheck.isChecked);
		Assert.False(m.soundsCheck.isChecked);
		Assert.True(m.soundsSource.enabled);
		Assert.False(m.GetComponent<AudioSource>().enabled);
		Assert.Equal(m.turk, m.langueTextSettings.text);
		// 2.5 s at speed 15 moves the camera 37.5 forward; after createTime, 2 s, a copy of the
		// level prefab has become curLevel at z equal to area, 30.
		Host.Run(2.5f);
		Assert.InRange(m.transform.position.z, 37, 38);
		Assert.Equal("level(Clone)", m.curLevel.name);
		Assert.Equal(m.area, m.curLevel.transform.position.z);
	}

	[Theory]
	[InlineData("play", "loading")]
	[InlineData("tutorial", "tutorial")]
	[InlineData("settings", null)]
	[InlineData("creditsMessage", null)]
	public void MenuButtonClosesPanelsThenLoadsOrOpensItsMenu(string button, string scene) {
		Host.Load("mainMenu");
		Host.Run(1);
		var m = Host.Get<mainMenu>();
		Host.Press("Main Camera", button);
		Host.Run(0.5f);
		Assert.Equal("mainMenu", Engine.scene);
		// During the transition the play panel fades and every button collider is off, so no
		// second button can be pressed.
		Assert.True(m.playpanel.alpha < 1);
		Assert.All(m.buttonColliders, b => Assert.False(b.GetComponent<Collider>().enabled));
		// 1.2 s in all, past loadGameWait of 1 s.
		Host.Run(0.7f);
		// A null scene marks a button that opens a panel in the menu instead of loading.
		if (scene != null) {
			Assert.Equal(scene, Engine.scene);
			return;
		}
		var menu = button == "settings" ? m.settingsMenu : m.creditsMenu;
		// closeActive fades the panel out, brings the play panel back and switches the button
		// colliders on again.
		Assert.Equal(1, menu.alpha);
		Host.Press("Main Camera", "closeActive");
		Host.Run(1.2f);
		Assert.Equal(0, menu.alpha);
		Assert.Equal(1, m.playpanel.alpha);
		Assert.All(m.buttonColliders, b => Assert.True(b.GetComponent<Collider>().enabled));
	}

	[Fact]
	public void MenuSwapsLanguageAndTogglesMusicAndSounds() {
		PlayerPrefs.SetInt("musicSave", 1);
		PlayerPrefs.SetInt("soundActive", 1);
		Host.Load("mainMenu");
		var m = Host.Get<mainMenu>();
		Host.Press("Main Camera", "langueSelecting");
		Assert.Equal(1, PlayerPrefs.GetInt("langueSave"));
		Assert.Equal("- Ayarlar -", m.settingsBar.text);
		Assert.Equal(m.muzik, m.musicBar.text);
		Assert.True(m.flagSpriteTR.enabled && m.tutorbgTR.enabled && m.creditsbgEN.enabled);
		Assert.False(m.flagSpriteEN.enabled || m.tutorbg.enabled || m.creditsbg.enabled);
		Host.Press("Main Camera", "langueSelecting");
		Assert.Equal(0, PlayerPrefs.GetInt("langueSave"));
		Assert.Equal("- Settings -", m.settingsBar.text);
		Assert.True(m.flagSpriteEN.enabled && m.tutorbg.enabled && m.creditsbg.enabled);

		Host.Press("Main Camera", "music");
		Host.Press("Main Camera", "sounds");
		Assert.Equal(0, PlayerPrefs.GetInt("musicSave"));
		Assert.Equal(0, PlayerPrefs.GetInt("soundActive"));
		Assert.False(m.soundsSource.enabled || m.GetComponent<AudioSource>().enabled);
		Host.Press("Main Camera", "music");
		Host.Press("Main Camera", "sounds");
		Assert.Equal(1, PlayerPrefs.GetInt("musicSave"));
		Assert.Equal(1, PlayerPrefs.GetInt("soundActive"));
		Assert.True(m.soundsSource.enabled && m.GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void LoadingDrawsBackgroundThenLoadsGame() {
		Host.Load("loading");
		Host.Run(1);
		// GUI.drawn is cleared each frame, so this is what the last frame drew: the background
		// alone.
		Assert.Equal(new[] { Host.Get<loadingScene>().bg }, GUI.drawn);
		Assert.Equal("loading", Engine.scene);
		// 2.3 s in all, past waittime 2.
		Host.Run(1.3f);
		Assert.Equal("game", Engine.scene);
	}

	[Fact]
	public void GameAppliesSettingsCountsDownAndShowsLabels() {
		PlayerPrefs.SetInt("musicSave", 1);
		var m = Game();
		Assert.Equal("Resume Game", m.resum.text);
		Assert.Equal("bEST :0", m.eniyi.text);
		Assert.True(m.soundsSource.enabled);
		Assert.False(m.GetComponent<AudioSource>().enabled);
		var seen = new List<string>();
		// Until runs the check before each frame, so seen holds the label of every frame; Distinct
		// keeps first-seen order, so the countdown must read 3, 2, 1, GO ! in that order, within 5
		// s.
		Assert.True(Host.Until(() => { seen.Add(m.geriSayimLabel.text); return m.shotActive; }, 5));
		Assert.Equal(new[] { "3", "2", "1", "GO !" }, seen.Distinct());
		// About 4 s of countdown at speed 8 puts the camera near z 32.
		Assert.InRange(m.transform.position.z, 31, 32);
		Assert.Equal("5", m.scoreLabel.text);
		Assert.Equal("SCORE : 5", m.yourdistance.text);
		Assert.Equal("20", m.ballsLabel.text);

		// With the star timer at 0.5 s, the star is 1 larger on each axis 0.2 s in, and back at
		// its base scale once the timer has run out.
		m.starTime = 0.5f;
		Host.Run(0.2f);
		Assert.Equal(m.starScale + new Vector3(1, 1, 1), m.star.transform.localScale);
		Host.Run(0.4f);
		Assert.Equal(m.starScale, m.star.transform.localScale);
	}

	[Fact]
	public void ClickThrowsBallAlongItsRayOnlyWhenAllowed() {
		PlayerPrefs.SetInt("soundActive", 1);
		var m = Game();
		Host.Click(400, 240);
		// A click before the countdown ends throws nothing.
		Assert.Equal(0, Balls());
		Host.Until(() => m.shotActive);
		Host.Click(600, 300);
		var ball = GameObject.Find("ball(Clone)");
		// The ball appears at a fixed offset from the camera, not along the ray.
		Near(m.transform.position + new Vector3(0.1f, 0.1f, 1), ball.transform.position);
		// AddForce adds force times 0.02, so 2000 gives 40 units a second along the ray's unit
		// direction.
		Near(m.GetComponent<Camera>().ScreenPointToRay(new Vector3(600, 300, 0)).direction * (m.forceBall * 0.02f), ball.GetComponent<Rigidbody>().velocity);
		Assert.Equal(19, m.ballNum);
		Assert.Equal(new[] { m.putBall }, m.GetComponent<AudioSource>().played);

		// A click over the pause button, a click while paused and a click with no balls left each
		// throw nothing, so only the first ball remains.
		Host.Press("_Camera", "hoverPause");
		Host.Click(600, 300);
		Host.Press("_Camera", "hoverDeactive");
		Host.Press("_Camera", "pauseGame");
		Host.Click(600, 300);
		Host.Press("_Camera", "resumeGame");
		m.ballNum = 0;
		Host.Click(600, 300);
		Assert.Equal(1, Balls());
	}

	[Fact]
	public void LevelsAreLaidAheadScoredOnceAndDestroyedBehind() {
		var m = Game();
		Host.Run(0.3f);
		var levels = Engine.objects.Where(g => g.GetComponent<levelDestroy>() != null).ToList();
		// Eleven levels at 15, 45, ..., 315: the scene's own level and ten copies, each levelArea
		// 30 beyond the last.
		Assert.Equal(Enumerable.Range(0, 11).Select(i => 15f + 30 * i), levels.Select(l => l.transform.position.z));
		Assert.Equal(new[] { "level0(Clone)", "level0(Clone)" }, levels.Skip(1).Take(2).Select(l => l.name));
		// Character 5 is the digit after "level", which holds for the single-digit names expected
		// here.
		Assert.All(levels.Skip(3), l => Assert.InRange(int.Parse(l.name.Substring(5, 1)), 3, 7));
		Assert.Equal(10, m.levelCounter);
		Assert.Equal((1, 3), (m.levelRandomMin, m.levelRandomMax));

		// Passing the first level scores 5 and lays one more level at 15 + 30 * 11 = 345.
		Host.Until(() => m.playerLevelNum == 1);
		Host.Run(0.1f);
		Assert.Equal(5, m.scoreNum);
		Assert.Equal(11, m.levelCounter);
		Assert.Equal(345, m.curLevel.transform.position.z);
		// A second trigger from the same level scores nothing and doesn't raise the level.
		levels[0].SendMessage("OnTriggerEnter", m.GetComponent<Collider>());
		Host.Run(0.1f);
		Assert.Equal(5, m.scoreNum);
		Assert.Equal(1, m.playerLevelNum);
		// The passed level is destroyed once the camera is about 60 past it, near z 75.
		Host.Until(() => !Engine.objects.Contains(levels[0]));
		Assert.InRange(m.transform.position.z, 75, 75.3f);
	}

	[Fact]
	public void DeepLevelsChangeFogSpeedAndPrefabRange() {
		var m = Game();
		RenderSettings.fogColor = new Color(0, 0, 0, 1);
		// Past level 112 the fog turns toward fogColorHard, whose red is 0.5.
		m.playerLevelNum = 112;
		Host.Run(1);
		Assert.InRange(RenderSettings.fogColor.r, 0.1f, 0.5f);
		// At 174 the fog turns toward the blue area colour, the camera slows to 6 and rolls, the
		// level range becomes 13 to 15 and the level area 31.8.
		m.playerLevelNum = 174;
		m.levelCounter = 173;
		Host.Run(0.5f);
		Assert.InRange(RenderSettings.fogColor.b, 0.05f, 0.5f);
		Assert.Equal(6, m.speed);
		Assert.True(m.rotate);
		Assert.NotEqual(1, m.transform.rotation.w);
		Assert.Equal((13, 15, 31.8f), (m.levelRandomMin, m.levelRandomMax, m.levelArea));
	}

	[Fact]
	public void CrashIntoGlassOrDoorCostsTenBallsAndShakes() {
		PlayerPrefs.SetInt("soundActive", 1);
		var m = Game();
		var crash = Host.Get<circleTrigger>();
		// The glass at z 100 is reached within 15 s and costs 10 of the 20 balls, with the crash
		// sound played and the blood shown.
		Assert.True(Host.Until(() => GameObject.Find("glass") == null, 15));
		Assert.Equal(10, m.ballNum);
		Assert.Equal(new[] { crash.hitcam }, m.GetComponent<AudioSource>().played);
		Assert.InRange(m.blood.alpha, 0.9f, 1);
		Host.Run(0.1f);
		// The shake changes the field of view and the x position; both are restored, and the blood
		// gone, 2 s later.
		Assert.NotEqual(60, m.GetComponent<Camera>().fieldOfView);
		Assert.NotEqual(0, m.transform.position.x);
		Host.Run(2);
		Assert.Equal(60, m.GetComponent<Camera>().fieldOfView);
		Assert.Equal(0, m.blood.alpha);

		// Messages are sent by hand rather than through contacts: a door costs the remaining 10
		// balls but stays in the scene, and a ball that hits the camera is destroyed.
		var door = new GameObject("door") { tag = "door" }.AddComponent<BoxCollider>();
		m.gameObject.SendMessage("OnCollisionEnter", new Collision(door));
		var ball = new GameObject("ball") { tag = "sphere" }.AddComponent<Collider>();
		m.gameObject.SendMessage("OnCollisionEnter", new Collision(ball));
		Host.Run(Host.step);
		Assert.Equal(0, m.ballNum);
		Assert.Equal(1, m.blood.alpha, 1);
		Assert.Contains(door.gameObject, Engine.objects);
		Assert.DoesNotContain(ball.gameObject, Engine.objects);
	}

	[Fact]
	public void PauseStopsEverythingAndResumeNeedsBalls() {
		var m = Game();
		Host.Until(() => m.shotActive);
		// The pause panel starts at half scale and grows to full while it is shown.
		Assert.InRange(m.pausePanel.transform.localScale.x, 0.5f, 0.51f);
		Host.Press("_Camera", "pauseGame");
		Host.Run(1);
		// After a second of pause, the camera no longer moves.
		float z = m.transform.position.z;
		Host.Run(0.5f);
		Assert.Equal(z, m.transform.position.z);
		Assert.False(m.shotActive || m.GetComponent<BoxCollider>().enabled || m.GetComponent<CharacterController>().enabled);
		Assert.Equal(1, m.pausePanel.alpha);
		Assert.InRange(m.pausePanel.transform.localScale.x, 0.99f, 1);

		// Resuming with no balls left keeps the game paused.
		m.ballNum = 0;
		Host.Press("_Camera", "resumeGame");
		Host.Run(0.1f);
		Assert.True(m.gamePaused);
		Assert.False(m.moveActive);
		m.ballNum = 5;
		Host.Press("_Camera", "resumeGame");
		Host.Run(0.1f);
		Assert.False(m.gamePaused);
		Assert.True(m.moveActive && m.shotActive && m.GetComponent<BoxCollider>().enabled && m.GetComponent<CharacterController>().enabled);
	}

	[Theory]
	[InlineData(0, 0)]
	[InlineData(2, 1)]
	public void OutOfBallsEndsGameStoresScoreAndShowsBest(int reklamihtimali, int ads) {
		PlayerPrefs.SetInt("soundActive", 1);
		// One stored score of 40; game over stores 25 as the second score, and the best one shown
		// is 40.
		PlayerPrefs.SetInt("bestArray", 1);
		PlayerPrefs.SetFloat("scores1", 40);
		var m = Game();
		// The ad count follows reklamihtimali: 0 gives no interstitial and 2 gives one.
		m.reklamihtimali = reklamihtimali;
		m.scoreNum = 25;
		m.ballNum = 0;
		// With waitEndBall 1.5, the panel is still hidden at 1.4 s and fully shown by 2.9 s.
		Host.Run(1.4f);
		Assert.Equal(0, m.gameOverPanel.alpha);
		Host.Run(1.5f);
		Assert.Equal(1, m.gameOverPanel.alpha);
		Assert.Equal(ads, AdmobVNTIS_Interstitial.shown);
		Assert.Equal(new[] { m.loseGame }, m.GetComponent<AudioSource>().played);
		Assert.Equal(2, PlayerPrefs.GetInt("bestArray"));
		Assert.Equal(25, PlayerPrefs.GetFloat("scores2"));
		Assert.Equal("bEST :40", m.eniyi.text);
	}

	[Fact]
	public void GameOverButtonsLoadTheirSceneOrQuit() {
		foreach (var (button, scene) in new[] { ("resGame", "game"), ("mainMenu", "mainMenu"), ("resTutorial", "tutorial") }) {
			var m = Game();
			Host.Press("_Camera", button);
			Host.Run(Host.step);
			// Compared ignoring case, as Engine matches scene names; each press builds a fresh
			// main.
			Assert.Equal(scene, Engine.scene, true);
			Assert.NotSame(m, Host.Get<main>());
		}
		Game();
		// Quit takes effect at once, without a frame.
		Host.Press("_Camera", "exitGame");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void GameSettingsAreReadByTheNextSceneAndTurkishLabels() {
		PlayerPrefs.SetInt("musicSave", 1);
		PlayerPrefs.SetInt("soundActive", 1);
		PlayerPrefs.SetInt("langueSave", 1);
		var m = Game();
		// With langueSave 1 the labels take the Turkish strings set in Scenes.
		Assert.Equal(new[] { m.devam, m.yeniden, m.anamenu, m.toptukendi, m.yeniden, m.anamenu },
			new[] { m.resum, m.resGam, m.exitMenu, m.soldBall, m.resGameSold, m.menuGameSold }.Select(l => l.text));
		// Toggles made in the game are saved, then read by the menu and by the next game.
		Host.Press("_Camera", "music");
		Host.Press("_Camera", "sound");
		Host.Load("mainMenu");
		var menu = Host.Get<mainMenu>();
		Assert.False(menu.musicCheck.isChecked || menu.soundsCheck.isChecked);
		m = Game();
		Assert.False(m.musicActive || m.soundActive || m.soundsSource.enabled);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(4)]
	public void BallsPressButtonsAndAllPressedOpenDoors(int count) {
		PlayerPrefs.SetInt("soundActive", 1);
		Game();
		var control = Host.Get<buttonControl>();
		// Arrays sized to the button count; the extra buttons get no collider or position, since
		// only messages press them.
		control.buttonCheck = new bool[count];
		control.buttonControler = new bool[count];
		var presses = Engine.objects.Select(g => g.GetComponent<buttons>()).Where(b => b != null).ToList();
		for (int i = 2; i < count; i++) {
			var b = new GameObject("button" + i).AddComponent<buttons>();
			b.butNum = i;
			b.level = control.gameObject;
			presses.Add(b);
		}
		var ball = new GameObject("ball") { tag = "sphere" }.AddComponent<Collider>();
		// Kept far from everything, so Host's physics makes no contacts of its own.
		ball.transform.position = new Vector3(50, 50, 0);
		for (int i = 0; i < count; i++) {
			Assert.False(control.anima.GetBool("aa") || control.animb.GetBool("bb"));
			presses[i].gameObject.SendMessage("OnCollisionEnter", new Collision(ball));
			Host.Run(0.1f);
			// The second hit on the same button adds no sound: after press i the zone has played i
			// + 1 clips, and the pitch has risen 0.5 per press, to 2 after two.
			presses[i].gameObject.SendMessage("OnCollisionEnter", new Collision(ball));
			Host.Run(0.1f);
			Assert.True(control.buttonCheck[i]);
			Assert.Equal(i + 1, control.activingZone.played.Count);
			Assert.Equal(1 + 0.5f * (i + 1), control.activingZone.pitch);
		}
		// The doors open only once every button has been pressed.
		Assert.True(control.anima.GetBool("aa") && control.animb.GetBool("bb"));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void TutorialShowsTextsOnTimelineThenStops(int langueSave) {
		PlayerPrefs.SetInt("langueSave", langueSave);
		var m = Game("tutorial");
		var t = Host.Get<tutorial>();
		var texts = langueSave == 0 ? t.textTitleEnglish : t.textTitleTurkce;
		Assert.Equal(texts[10], t.tamamlandi.text);
		var seen = new List<string>();
		// Records the main and mini labels every frame until the tutorial timer t.num reaches the
		// given time.
		void Watch(float until) => Host.Until(() => { seen.Add(t.tutorLab.text + "|" + t.tutorLabMini.text); return t.num >= until; });
		Watch(15);
		Assert.Equal(1, t.cube_turkuaz.alpha);
		Watch(25);
		Assert.False(t.cube_turkuaz.enabled);
		Assert.Equal(1, t.cube_red.alpha);
		Watch(51.5f);
		// Titles 0, 1, 3, 5, 7, 9 and 10 in order; odd titles below 9 show the next text as their
		// mini line, so title 3 pairs with "break it with a ball" and title 9 with nothing.
		Assert.Equal(new[] { 0, 1, 3, 5, 7, 9, 10 }.Select(i => texts[i] + "|" + (i % 2 == 1 && i < 9 ? texts[i + 1] : "")), seen.Distinct());
		Assert.True(m.moveActive && m.shotActive);
		// Past 53 s the tutorial stops movement and throwing and shows its pause menu, having laid
		// no level and run no countdown.
		Host.Run(1.5f);
		Assert.False(m.moveActive || m.shotActive);
		Assert.InRange(t.pauseMenu.alpha, 0.9f, 1);
		Assert.Equal(0, m.levelCounter);
		Assert.Equal("3", m.geriSayimLabel.text);
	}

	[Fact]
	public void ScorePopupRisesGrowsFadesThenGoes() {
		Game();
		var popup = GameObject.Find("scorePopup");
		var start = popup.transform.position;
		Host.Run(1);
		// After 1 s the popup has risen 0.5, grown past 1.19 and faded to alpha 0.59; it is
		// destroyed by 2.5 s.
		Assert.Equal(start.y + 0.5f, popup.transform.position.y, 2);
		Assert.True(popup.transform.localScale.x > 1.19f);
		Assert.Equal(0.59f, popup.GetComponent<Renderer>().material.color.a, 2);
		Host.Run(1.5f);
		Assert.Null(GameObject.Find("scorePopup"));
	}

	[Fact]
	public void PropTurnsByRotTimesSpeed() {
		Game();
		var prop = Host.Get<rotation>();
		prop.transform.rotation = Quaternion.identity;
		Host.Run(1);
		// rot up times speed 90 for 1 s is a quarter turn about y, which turns forward to +x.
		Near(new Vector3(1, 0, 0), prop.transform.rotation * Vector3.forward);
	}

	[Fact]
	public void ShowroomButtonsBrowseColourLockLightsAndSound() {
		Host.Load("mainSystem");
		var s = Host.Get<mainSystem>();
		void Tap(float x, float y) {
			Host.Click(x, Screen.height - y);
			Host.Run(Host.step);
		}
		var clicks = s.buttonKaynak.played;
		// Down at the first car stays at car 0 with the slide at 0.
		Tap(44, 258);
		Assert.Equal((0, 0f), (s.indis, s.pos));
		Assert.Contains(s.arabalar[0].arabaResmiKirmizi, GUI.drawn);
		Tap(755, 258);
		Assert.Same(s.arabalar[0].arabaResmiYesil, s.carTexture);
		Tap(200, 413);
		Assert.Contains(s.arabalar[0].farKisaResim, GUI.drawn);
		// Up moves to car 1 with the slide mid-way, between 400 and 500, the colour back to red
		// and the lights off.
		Tap(44, 124);
		Assert.Equal(1, s.indis);
		Assert.InRange(s.pos, 400, 500);
		Assert.Same(s.arabalar[1].arabaResmiKirmizi, s.carTexture);
		Assert.False(s.farKisa || s.farUzun);
		// Six more taps on up stop at 6, the last of the seven cars.
		for (int i = 0; i < 6; i++) Tap(44, 124);
		Assert.Equal(6, s.indis);
		Tap(755, 391);
		Assert.Same(s.arabalar[6].arabaResmiMavi, s.carTexture);
		// Ten taps on arrows and colours each play the button click; the light tap plays on its
		// own source instead.
		Assert.Equal(Enumerable.Repeat(s.buttonSes, 10), clicks);

		Tap(200, 280);
		Assert.True(s.locked);
		Assert.Same(s.iconkilitKapali, s.iconkilit);
		Tap(400, 280);
		Tap(400, 147);
		Tap(400, 413);
		Tap(600, 413);
		Assert.True(s.farUzun);
		Assert.Contains(s.arabalar[6].farUzunResim, GUI.drawn);
		Tap(200, 413);
		Assert.True(s.farKisa && !s.farUzun);
		// These three taps play nothing, as the click count stays at 10.
		Tap(200, 147);
		Tap(600, 147);
		Tap(600, 280);
		var car = s.arabalar[6];
		// The lock, start, gas, horn and three light taps each play their clip on their own
		// source.
		Assert.Equal(new[] { car.lockSes, car.arabaMotor, car.gazSesi, car.kornaSesi, s.isikSes, s.isikSes, s.isikSes },
			new[] { s.kilitKaynak, s.kaynak, s.gazKaynak, s.kornaKaynak, s.isikKaynak }.SelectMany(a => a.played));
		Assert.Equal(10, clicks.Count);
	}
}
