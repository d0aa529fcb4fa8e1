// Runs the scenes as the Unity player would, and plays a user: `dotnet run --project example` starts at
// intro with empty prefs; `-- NAME` starts at scene NAME and plays it briefly.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Frames at a fixed step, the physics contacts that the scripts listen for, and the user's input.
public static class Host {
	public const float step = 0.02f;
	/// <summary>
	/// Pairs of objects that touched in the last physics pass, in collider-list order, so a contact
	/// event is sent only on the first pass of a touch and not on every frame it lasts.
	/// </summary>
	static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

	/// <summary>
	/// Runs before the first use of Host, so scenes are registered before any Load; without it
	/// Engine.Load would find no builder for the name and throw.
	/// </summary>
	static Host() {
		Scenes.Register();
		Engine.physics = Physics;
	}

	public static void Load(string scene) {
		// Cleared so that a scene loaded after a quit runs frames again, since Until stops at once
		// while quit is set.
		Engine.quit = false;
		Engine.Load(scene);
	}

	public static void Run(float seconds) => Until(() => false, seconds);

	/// <summary>
	/// Checks done before each frame, so no frame runs if it already holds; the frame count is
	/// seconds over the step, e.g. 1.2 s gives 60 frames. Returns whether done holds at the end,
	/// which is false on a time-out or a quit.
	/// </summary>
	public static bool Until(Func<bool> done, float seconds = 60) {
		for (int frames = (int)Math.Round(seconds / step); frames > 0 && !Engine.quit && !done(); frames--) Engine.Frame(step);
		return done();
	}

	public static void Click(float x, float y) {
		Engine.Click(x, y);
		// One frame at once, so that frame's Update and OnGUI see the click; Engine.Frame clears
		// it at the end of the frame.
		Engine.Frame(step);
	}

	// A click where the camera sees the point p.
	public static void ClickAt(Vector3 p) {
		var cam = Get<Camera>();
		var c = cam.transform.position;
		// Pixels per world unit at the point's depth, the inverse of Camera.ScreenPointToRay: with
		// a field of view of 60 and height 480, a point 10 ahead gives 240 / 0.577 / 10 ≈ 41.6, so
		// a point 3 units right lands at x 400 + 124.7 ≈ 524.7. It ignores the camera's rotation,
		// so it matches only an unrotated camera, and the point must lie ahead of it in z.
		float k = Screen.height / 2f / (float)Math.Tan(cam.fieldOfView * Math.PI / 360) / (p.z - c.z);
		Click(Screen.width / 2f + (p.x - c.x) * k, Screen.height / 2f + (p.y - c.y) * k);
	}

	public static void Press(string objectName, string message) {
		Console.WriteLine("user: " + message);
		// With no object of that name, Find gives null and this line throws.
		GameObject.Find(objectName).SendMessage(message);
	}

	/// <summary>
	/// Searches scene objects in order and gives the first match, or null when there is none;
	/// prefabs are not scene objects and are never found.
	/// </summary>
	public static T Get<T>() => Engine.objects.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

	// As Unity's physics would: bodies move with their velocity; colliders less than 1 apart touch, and a new
	// touch sends both OnTriggerEnter (if either is a trigger) or OnCollisionEnter, and bounces a body back.
	static void Physics() {
		// Every body moves, with no gravity, before contacts are tested, because Rigidbody is not
		// a Behaviour and has no enabled flag.
		foreach (var body in Engine.objects.Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null))
			body.transform.position += body.velocity * Time.deltaTime;
		// Disabled colliders drop out of the pairs, so a collider that is enabled again while it
		// overlaps counts as a new touch.
		var colliders = Engine.objects.Select(g => g.GetComponent<Collider>()).Where(c => c != null && c.enabled).ToList();
		var now = new HashSet<(GameObject, GameObject)>();
		for (int i = 0; i < colliders.Count; i++)
			for (int j = i + 1; j < colliders.Count; j++) {
				Collider a = colliders[i], b = colliders[j];
				// Distance between object centres, whatever the collider kind: anything under 1
				// apart counts as touching.
				if (Vector3.Distance(a.transform.position, b.transform.position) >= 1) continue;
				now.Add((a.gameObject, b.gameObject));
				if (touching.Contains((a.gameObject, b.gameObject))) continue;
				Contact(a, b);
				Contact(b, a);
			}
		// Pairs that separated are forgotten, so touching again later fires again.
		touching = now;
	}

	static void Contact(Collider self, Collider other) {
		// With a trigger on either side, only OnTriggerEnter is sent and neither body bounces.
		if (self.isTrigger || other.isTrigger) {
			self.gameObject.SendMessage("OnTriggerEnter", other);
			return;
		}
		self.gameObject.SendMessage("OnCollisionEnter", new Collision(other));
		var body = self.GetComponent<Rigidbody>();
		// Reverses and halves the body's velocity, e.g. (0, 0, 40) becomes (0, 0, -20); since
		// Contact runs for both sides, each body with a Rigidbody bounces.
		if (body != null) body.velocity = body.velocity * -0.5f;
	}
}

public static class Program {
	/// <summary>
	/// One user script per scene, looked up ignoring case as Engine.scenes does; a scene without an
	/// entry makes Main throw.
	/// </summary>
	static readonly Dictionary<string, Action> plays = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase) {
		["intro"] = Leave,
		["language"] = () => { Host.Run(0.5f); Host.Press("languageSelect", "en"); Leave(); },
		["mainMenu"] = MainMenu,
		["loading"] = Leave,
		["game"] = Game,
		["tutorial"] = Tutorial,
		["mainSystem"] = Showroom,
	};

	public static void Main(string[] args) {
		Host.Load(args.Length > 0 ? args[0] : "intro");
		while (!Engine.quit) {
			string scene = Engine.scene;
			plays[scene]();
			// Stops after one play when a scene was named, after the game (whose play restarts
			// it), or when the play left the scene unchanged, so a stuck scene isn't played
			// forever.
			if (args.Length > 0 || scene == "game" || Engine.scene == scene) break;
		}
	}

	static void MainMenu() {
		Host.Run(1);
		foreach (var button in new[] { "settings", "closeActive", "creditsMessage", "closeActive" }) {
			Host.Press("Main Camera", button);
			Host.Run(1.2f);
		}
		// Each setting is toggled twice so it ends as it began, then play starts loading.
		foreach (var button in new[] { "langueSelecting", "langueSelecting", "music", "music", "sounds", "sounds", "play" })
			Host.Press("Main Camera", button);
		Leave();
	}

	static void Leave() {
		string scene = Engine.scene;
		// Waits up to the default 60 s; Engine.scene changes only once a frame loads the pending
		// scene.
		Host.Until(() => Engine.scene != scene);
	}

	static void Game() {
		var m = Host.Get<main>();
		// Throwing stays blocked until the countdown sets shotActive.
		Host.Until(() => m.shotActive);
		foreach (var name in new[] { "button0", "button1" }) {
			Console.WriteLine("user: throws at " + name);
			Host.ClickAt(GameObject.Find(name).transform.position);
			Host.Run(0.3f);
		}
		Host.Until(() => GameObject.Find("glass") == null);
		Status(m);
		// Throws spread over the screen until no balls are left: throw 9 clicks at (200 + 50 * 1,
		// 150 + 20 * 4), that is (250, 230).
		for (int i = 0; m.ballNum > 0; i++) {
			Console.WriteLine("user: throws");
			Host.Click(200 + 50 * (i % 8), 150 + 20 * (i % 5));
			Host.Run(0.25f);
		}
		Host.Until(() => m.gameOverPanel.alpha >= 1);
		Status(m);
		Host.Press("_Camera", "resGame");
		// One frame, so the restart request is loaded before Main reads the scene.
		Host.Run(Host.step);
	}

	static void Tutorial() {
		Host.Run(54);
		Console.WriteLine($"user sees: pause menu {Host.Get<tutorial>().pauseMenu.alpha:0.0}, camera moving {Host.Get<main>().moveActive}");
	}

	static void Status(main m) {
		Console.WriteLine($"user sees: {m.ballNum} balls, score {m.scoreNum}, level {m.playerLevelNum}, {Engine.objects.Count(g => g.GetComponent<levelDestroy>() != null)} levels ahead and behind, "
			+ $"score popup {(GameObject.Find("scorePopup") == null ? "gone" : "rising")}, prop turned to y {GameObject.Find("prop").transform.rotation.y:0.00}, game over panel {m.gameOverPanel.alpha:0.0}");
	}

	static void Showroom() {
		var s = Host.Get<mainSystem>();
		void Tap(string button, float x, float y) {
			Console.WriteLine("user: " + button);
			// Tap positions are GUI coordinates counted from the top, while Click counts from the
			// bottom, so y 258 becomes 480 - 258 = 222.
			Host.Click(x, Screen.height - y);
			Host.Run(0.5f);
			Console.WriteLine($"user sees: car {s.indis} ({s.carTexture.name}), lock {s.iconkilit.name}, lights {(s.farKisa ? "short" : s.farUzun ? "long" : "off")}, slide {s.pos:0}");
		}
		Tap("green", 755, 258);
		Tap("up arrow", 44, 124);
		Tap("blue", 755, 391);
		Tap("lock", 200, 280);
		Tap("start", 400, 280);
		Tap("gas", 400, 147);
		Tap("horn", 400, 413);
		Tap("short lights", 200, 413);
		Tap("long lights", 600, 413);
		Tap("down arrow", 44, 258);
		Tap("down arrow", 44, 258);
	}
}
