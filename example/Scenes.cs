// The scenes, built in code as the scene files would hold them: each scene's scripts, the objects
// that they look up by name and the objects wired to their public fields, named after those fields.
// Missing art is a blank placeholder sprite with a name.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	// The objects whose position `show` prints: panels, tokens and dice.
	public static readonly List<GameObject> moving = new List<GameObject>();
	/// <summary>
	/// Set only while scene 2 is built; the slider command changes slider.value and then calls
	/// sliderChanged in place of the UI's change event.
	/// </summary>
	public static Slider slider;
	public static Action sliderChanged;

	public static void Build (int level) {
		// These statics outlive a scene, so they are reset first; otherwise show and slider would
		// reach objects of the scene before. A level outside 0 to 4 gets only the camera.
		moving.Clear();
		slider = null;
		sliderChanged = null;
		GameObject camera = Make("Main Camera", 0f, 0f);
		// Transform.position is a field here, so its z can be set in place; at -10 the rays from
		// ScreenPointToRay start in front of objects at z 0 and run along +z into them.
		camera.transform.position.z = -10f;
		Camera cam = camera.AddComponent<Camera>();
		camera.AddComponent<_script_f_screen>().cam = cam;
		switch (level) {
		case 0:
			SpriteRenderer logo = Add<SpriteRenderer>("logo");
			logo.sprite = Art("logo");
			Add<splashscreen>("splashscreen").sprite = logo;
			break;
		case 1:
			Add<MainScense_Controller>("MainScense_Controller");
			Add<share>("share");
			break;
		case 2:
			LevelMenu();
			break;
		case 3:
			Cricket(cam);
			break;
		case 4:
			Colours();
			break;
		}
	}

	static void LevelMenu () {
		level_manager menu = Add<level_manager>("level_manager");
		menu.slider_con = slider = Add<Slider>("slider_con");
		// The slider starts at 35.
		slider.value = 35f;
		sliderChanged = menu.SlidervalueChange;
		menu.slider_val = Add<Text>("slider_val");
		// endpos at y 0 is where panels slide in to; begpos at y -20 is where Panel parks them, so
		// a panel out of view reads -20 and one in view 0.
		menu.endpos = Make("endpos", 0f, 0f);
		menu.begpos = Make("begpos", 0f, -20f);
		menu.set_panel = Panel("set_panel");
		menu.sou_panel = Panel("sou_panel");
		menu.sco_panel = Panel("sco_panel");
		menu.col_sc = Add<Text>("col_sc");
		menu.mat1 = Add<Text>("mat1");
		menu.mat2 = Add<Text>("mat2");
		menu.mat3 = Add<Text>("mat3");
		menu.mat4 = Add<Text>("mat4");
		menu.mat5 = Add<Text>("mat5");
		menu.onoffimg = Add<Button>("onoffimg");
		// AddComponent<Button> leaves image null, so an Image is added on the button's own object
		// and wired to it.
		menu.onoffimg.image = menu.onoffimg.gameObject.AddComponent<Image>();
		menu.s_on = Art("s_on");
		menu.s_off = Art("s_off");
	}

	static void Cricket (Camera cam) {
		Add<StoreandRetrive>("StoreandRetrive");
		menu_manager menu = Add<menu_manager>("menu_manager");
		menu.endpos = Make("endpos", 0f, 0f);
		menu.begpos = Make("begpos", 0f, -20f);
		menu.startpos = Panel("startpos");
		menu.teamselect = Panel("teamselect");
		menu.restart_p = Panel("restart_p");
		menu.win_single = Panel("win_single");
		menu.win_whole = Panel("win_whole");
		menu.mat_title = Add<Text>("mat_title");
		menu.user_t = Add<Text>("user_t");
		menu.player_t = Add<Text>("player_t");
		menu.p1 = Add<Text>("p1");
		menu.p2 = Add<Text>("p2");
		menu.p3 = Add<Text>("p3");
		menu.p4 = Add<Text>("p4");
		menu.winmsg = Add<Text>("winmsg");
		menu.loss_msg = Add<Text>("loss_msg");
		// Six sprites named "flag India" to "flag WestIndies", their index following this list.
		menu.flags = Array.ConvertAll(new[] { "India", "Pakistan", "Australia", "England", "South Africa", "WestIndies" }, team => Art("flag " + team));
		Add<SpriteRenderer>("player_run");
		Add<SpriteRenderer>("player_op");
		GameObject die = Die("dic_p_u", "onclickcheck");
		// The Rigidbody2D goes on the die itself, which is what moves; the click target stays put.
		die.AddComponent<dicemove>().rigidbody = die.AddComponent<Rigidbody2D>();
		Add<AudioSource>("ground");
		TouchInput input = Add<TouchInput>("TouchInput");
		input.cam = cam;
		// Seventeen faces, "dice 0" to "dice 16"; the colour game gets eleven.
		input.Dice = Art("dice", 17);
		input.t_u_s = Add<Text>("t_u_s");
		input.t_p_s = Add<Text>("t_p_s");
		input.initmate = Add<Text>("initmate");
		// 101 squares at x 0 to 100 on row y 2; the computer's row is y 4, so the two tokens never
		// share a square.
		Waypoint[] path = Path("Mover", 101, 2f);
		Mover user = Token<Mover>("Mover", path);
		user.wayPoints = path;
		user.intimater = input.initmate;
		// With the token name in front, the user's and the computer's score objects carry
		// different names.
		user.p1score = Add<Text>("Mover.p1score");
		user.p2score = Add<Text>("Mover.p2score");
		user.p1_c_change = Add<Image>("Mover.p1_c_change");
		user.p2_c_change = Add<Image>("Mover.p2_c_change");
		path = Path("P_mover", 101, 4f);
		P_mover computer = Token<P_mover>("P_mover", path);
		computer.wayPoints = path;
		computer.intimater = input.initmate;
		computer.p1score = Add<Text>("P_mover.p1score");
		computer.p2score = Add<Text>("P_mover.p2score");
		computer.p1_c_change = Add<Image>("P_mover.p1_c_change");
		computer.p2_c_change = Add<Image>("P_mover.p2_c_change");
	}

	static void Colours () {
		Add<colour_controller>("colour_controller");
		Add<Colours_manag>("Colours_manag");
		GameObject die = Die("dice", "collider");
		DiceRolling rolling = Add<DiceRolling>("DiceRolling");
		rolling.rigidbody = die.AddComponent<Rigidbody2D>();
		rolling.Dice = Art("dice", 11);
		rolling.p1score = Add<Text>("p1score");
		rolling.p1_c_change = Add<Image>("p1_c_change");
		rolling.p2_c_change = Add<Image>("p2_c_change");
		rolling.p3_c_change = Add<Image>("p3_c_change");
		rolling.p4_c_change = Add<Image>("p4_c_change");
		rolling.p5_c_change = Add<Image>("p5_c_change");
		// 26 squares, x 0 to 25.
		Waypoint[] path = Path("colour_mover", 26, 2f);
		Token<colour_mover>("colour_mover", path).wayPoints = path;
	}

	static GameObject Make (string name, float x, float y) {
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, 0f);
		return made;
	}

	static T Add<T> (string name, float x = 0f, float y = 0f) where T : Component, new() {
		// Every component gets a new object of its own, named as given, at (x, y).
		return Make(name, x, y).AddComponent<T>();
	}

	static Sprite Art (string name) {
		return new Sprite { name = name };
	}

	static Sprite[] Art (string name, int count) {
		Sprite[] art = new Sprite[count];
		// Names are the base name, a space and the index, as "dice 3".
		for (int i = 0; i < count; i++) art[i] = Art(name + " " + i);
		return art;
	}

	// Panels wait off screen at begpos until a tween brings them in.
	static GameObject Panel (string name) {
		GameObject panel = Make(name, 0f, -20f);
		moving.Add(panel);
		return panel;
	}

	// The die, and the click target where it lies: a swipe that begins on the target throws it.
	static GameObject Die (string name, string target) {
		// Die and target both sit at (0, -6); the target's 2 by 2 box spans x -1 to 1 and y -7 to
		// -5, so a swipe beginning at (0, -6) hits it and one at (5, 5) does not.
		GameObject die = Make(name, 0f, -6f);
		die.AddComponent<SpriteRenderer>();
		moving.Add(die);
		GameObject click = Make(target, 0f, -6f);
		click.AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 1f);
		// This Rigidbody is what Physics.Raycast reports as the hit.
		click.AddComponent<Rigidbody>();
		click.AddComponent<AudioSource>();
		return die;
	}

	static Waypoint[] Path (string name, int count, float y) {
		Waypoint[] path = new Waypoint[count];
		// Square i lies at x = i.
		for (int i = 0; i < count; i++) path[i] = Add<Waypoint>(name + " square " + i, i, y);
		return path;
	}

	static T Token<T> (string name, Waypoint[] path) where T : Component, new() {
		// The token starts at x 0 on its row, on square 0.
		T token = Add<T>(name, 0f, path[0].transform.position.y);
		moving.Add(token.gameObject);
		return token;
	}
}
