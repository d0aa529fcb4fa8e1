// The Unity host's part: each scene as its Unity scene holds it, registered by the name the scripts load:
// the objects, the scripts with their inspector values, the prefabs. Art and sounds are blank placeholders.
using System;
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// Game and tutorial share one builder, told apart by its flag.
	/// </summary>
	public static void Register() {
		Engine.scenes["intro"] = Intro;
		Engine.scenes["language"] = Language;
		Engine.scenes["mainMenu"] = MainMenu;
		Engine.scenes["loading"] = Loading;
		Engine.scenes["game"] = () => Game(false);
		Engine.scenes["tutorial"] = () => Game(true);
		Engine.scenes["mainSystem"] = MainSystem;
	}

	// Each empty slot for a UI element, sound source, animator, clip, picture, skin or font gets its own
	// blank object, named after the slot, as the scene links them in the inspector.
	static T Fill<T>(T script, string prefix = "") {
		// GetFields without flags gives public fields only, so non-public slots stay empty.
		foreach (var f in script.GetType().GetFields()) {
			var t = f.FieldType;
			// A slot that already holds a value from a field initializer is left as is; arrays,
			// strings and types not handled below stay null for the builder to set.
			if (f.GetValue(script) != null) continue;
			// The component type is known only at run time, so AddComponent is called by
			// reflection on a new object named after the slot, and that component is filled in
			// turn, so its own slots get objects too.
			if (t.IsSubclassOf(typeof(Behaviour)))
				f.SetValue(script, Fill(typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(new GameObject(prefix + f.Name), null)));
			else if (t == typeof(AudioClip) || t == typeof(Texture2D) || t == typeof(GUISkin)) {
				// Assets get a parameterless instance named after the slot, so printed sounds and
				// tested textures can be told apart.
				var asset = (UnityEngine.Object)Activator.CreateInstance(t);
				asset.name = prefix + f.Name;
				f.SetValue(script, asset);
			}
			else if (t == typeof(UIFont)) f.SetValue(script, new UIFont());
		}
		// Returns the same script, so the builders can go on to set inspector values on the
		// result.
		return script;
	}

	static void Intro() {
		var i = Fill(new GameObject("intro").AddComponent<intro>());
		// Set after Fill, which creates the logo object this alpha belongs to.
		i.logo.alpha = 0;
		i.levelLoadTime = 3.5f;
	}

	static void Language() {
		var l = Fill(new GameObject("languageSelect").AddComponent<languageSelect>());
		l.selector.alpha = 0;
		l.wait = 1;
	}

	static void MainMenu() {
		var cam = new GameObject("Main Camera");
		cam.AddComponent<AudioSource>();
		var m = Fill(cam.AddComponent<mainMenu>());
		// A prefab stays out of the scene, so only its copies take part in frames.
		m.level = Engine.Prefab("level");
		m.curLevel = new GameObject("level");
		m.createTime = 2;
		m.area = 30;
		m.speed = 15;
		m.loadGameWait = 1;
		m.logo.alpha = m.creditsMenu.alpha = m.settingsMenu.alpha = 0;
		m.turk = "Türkçe";
		m.muzik = "  Müzik :";
		// Each menu button gets a collider, which the tests expect the menu to switch off while a
		// panel opens and on again after it closes.
		m.buttonColliders = Array.ConvertAll(new[] { "play", "settings", "tutorial", "score", "credits" }, n => new GameObject(n).AddComponent<BoxCollider>().gameObject);
	}

	static void Loading() {
		Fill(new GameObject("loading").AddComponent<loadingScene>()).waittime = 2;
	}

	static void Game(bool inTutorial) {
		var cam = new GameObject("_Camera") { tag = "Player" };
		var m = Fill(cam.AddComponent<main>());
		var crash = Fill(cam.AddComponent<circleTrigger>());
		crash.crashTime = 1;
		crash.shakeRange = 0.3f;
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		cam.AddComponent<BoxCollider>();
		cam.AddComponent<CharacterController>();
		m.tutorial = inTutorial;
		m.moveActive = true;
		// Only the tutorial may throw from the start; in the game the countdown turns throwing on.
		m.shotActive = inTutorial;
		m.hareket = Vector3.forward;
		m.speed = 8;
		m.rotateDirection = new Vector3(0, 0, 20);
		m.levelCreateTime = 1;
		m.geriSayimby = 4;
		m.geriSayimLabel.text = "3";
		m.geriSayimPanel.alpha = m.blood.alpha = m.gameOverPanel.alpha = m.pausePanel.alpha = 0;
		m.fogColorHard = new Color(0.5f, 0.1f, 0.1f, 1);
		m.fogColorArea = new Color(0.1f, 0.1f, 0.5f, 1);
		// The ball prefab gets a Rigidbody so that Host's physics moves its copies, and a Collider
		// so they make contacts.
		var ball = Engine.Prefab("ball");
		ball.tag = "sphere";
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Collider>();
		m.ballPrefab = new[] { ball };
		m.forceBall = 2000;
		m.ballNum = 20;
		m.levelArea = 30;
		m.levelinto = 10;
		m.sayilar = new int[0];
		m.waitEndBall = 1.5f;
		m.yeniden = "Yeniden Başla";
		m.anamenu = "Ana Menü";
		m.devam = "Devam Et";
		m.toptukendi = "TOP TÜKENDİ";
		m.skorr = "SKOR : ";
		m.eniyiskor = "EN İYİ : ";
		m.basla = "BAŞLA !";
		if (inTutorial) {
			var t = Fill(cam.AddComponent<tutorial>());
			t.tutorPanel.alpha = t.playerPanel.alpha = t.pauseMenu.alpha = t.cube_turkuaz.alpha = t.cube_red.alpha = t.cube_orange.alpha = 0;
			// Eleven empty slots, as many as each language list holds.
			t.textTitle = new string[11];
			t.textTitleEnglish = new[] { "Welcome to the glass tunnel", "Tap the screen", "to throw a ball", "Turquoise glass", "break it with a ball",
				"Red glass", "hitting it costs 10 balls", "Orange glass", "press its buttons to open the doors", "No balls left: game over", "Tutorial complete" };
			t.textTitleTurkce = new[] { "Cam tünele hoş geldin", "Ekrana dokun", "top fırlatmak için", "Turkuaz cam", "topla kır",
				"Kırmızı cam", "çarparsan 10 top gider", "Turuncu cam", "kapıları açmak için düğmelere bas", "Toplar biterse oyun biter", "Eğitim tamamlandı" };
			// The tutorial scene gets no levels, glass, buttons, popup or prop.
			return;
		}
		m.levelPrefab = new GameObject[15];
		// Fifteen level prefabs, level0 to level14, each with levelDestroy and a trigger collider.
		for (int i = 0; i < 15; i++) Level(m.levelPrefab[i] = Engine.Prefab("level" + i));
		m.curLevel = Level(new GameObject("level"));
		// The current level sits at z 15; with levelArea 30 the next ones follow at 45, 75 and so
		// on, as the tests expect.
		m.curLevel.transform.position = new Vector3(0, 0, 15);

		var glass = new GameObject("glass") { tag = "cube" };
		glass.AddComponent<BoxCollider>();
		// A solid collider, so the camera running into it gets OnCollisionEnter rather than a
		// trigger message.
		glass.transform.position = new Vector3(0, 0, 100);

		var doors = new GameObject("buttonLevel");
		var control = Fill(doors.AddComponent<buttonControl>());
		// One entry per button, two here.
		control.buttonCheck = new bool[2];
		control.buttonControler = new bool[2];
		for (int i = 0; i < 2; i++) {
			var b = new GameObject("button" + i);
			// i 0 gives x -3 and i 1 gives x 3, both at z 70.
			b.transform.position = new Vector3(6 * i - 3, 1, 70);
			b.AddComponent<BoxCollider>();
			var press = b.AddComponent<buttons>();
			press.butNum = i;
			// Each button refers back to the object that holds buttonControl.
			press.level = doors;
		}

		var popup = new GameObject("scorePopup");
		popup.transform.position = new Vector3(4, 2, 30);
		popup.AddComponent<Renderer>();
		popup.AddComponent<scoreUp>();
		var prop = new GameObject("prop").AddComponent<rotation>();
		prop.transform.position = new Vector3(-4, 0, 40);
		prop.rot = Vector3.up;
		prop.speed = 90;
	}

	static GameObject Level(GameObject g) {
		g.AddComponent<levelDestroy>();
		// A trigger, so passing through a level sends OnTriggerEnter and nothing bounces.
		g.AddComponent<BoxCollider>().isTrigger = true;
		return g;
	}

	static void MainSystem() {
		var s = Fill(new GameObject("Main Camera").AddComponent<mainSystem>());
		s.redd = true;
		s.arabalar = new mainSystem.arabaTurleri[7];
		// Each car is filled as object, so every field is set on the one instance that is then
		// cast back; slot names get the car's prefix, e.g. "car3 lockSes".
		for (int i = 0; i < 7; i++)
			s.arabalar[i] = (mainSystem.arabaTurleri)Fill((object)new mainSystem.arabaTurleri { isim = "car" + i }, "car" + i + " ");
	}
}
