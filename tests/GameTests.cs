/*
 * Each test starts the game through one of Play's starts and sends the commands a player would
 * type. It then checks the scene's objects, the engine's loaded scene and the games' static
 * fields. Waits count whole 0.02 s frames. A scene that a script asks for loads at the start of
 * the next frame, so a click that changes scene is followed by "wait 0.02" before the new scene is
 * checked.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game played through the example's scenes as a user would.
public class GameTests {
	[Fact]
	public void SplashFadesThenLoadsTheMainMenuAtFourSeconds () {
		Play.Start();
		Play.Do("wait 1.1");
		// After 55 frames the logo is still fully opaque, to three decimals.
		Assert.Equal(1f, Play.Get<SpriteRenderer>("logo").color.a, 3);
		Play.Do("wait 2.8");
		// At 3.9 s the fade has begun yet the splash is still scene 0; the main menu is in by 4.1
		// s.
		Assert.InRange(Play.Get<SpriteRenderer>("logo").color.a, 0.95f, 0.99f);
		Assert.Equal(0, Engine.loadedLevel);
		Play.Do("wait 0.2");
		Assert.Equal(1, Engine.loadedLevel);
	}

	[Fact]
	public void EverySceneCameraIsFixedToAspectSixTenths () {
		Play.Start();
		Play.Do("wait 4.1");
		Assert.Equal(0.6f, Camera.main.aspect);
	}

	[Fact]
	public void MainMenuClearsTheChoiceAndStoresTheChosenGame () {
		Play.Start();
		// Set before the main menu loads, to show that the menu clears it to 0.
		MainScense_Controller.selected_game_is = 4;
		Play.Do("wait 4.1");
		Assert.Equal(0, MainScense_Controller.selected_game_is);
		// One frame after the click applies the load, since LoadLevel only marks it pending.
		Play.Do("click select_crick", "wait 0.02");
		Assert.Equal(3, MainScense_Controller.selected_game_is);
		Assert.Equal(2, Engine.loadedLevel);
		Play.Do("click mainscreen_on", "wait 0.02", "click select_colours", "wait 0.02");
		Assert.Equal(4, MainScense_Controller.selected_game_is);
		Assert.Equal(2, Engine.loadedLevel);
	}

	[Fact]
	public void ShareStartsTheSendIntentWithSubjectAndBody () {
		Play.Start();
		Play.Do("wait 4.1");
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			Play.Do("click shareText");
		} finally {
			Console.SetOut(console);
		}
		Assert.StartsWith("com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent {setAction(android.content.Intent.ACTION_SEND), setType(text/plain), putExtra(android.content.Intent.EXTRA_SUBJECT, ", output.ToString());
		Assert.Contains("putExtra(android.content.Intent.EXTRA_TEXT, Get the game link here - https://", output.ToString());
	}

	[Fact]
	public void LevelMenuSettingsPanelAndSliderSetTheDiceSpeed () {
		Play.Menu(4);
		Assert.Equal(35, level_manager.rollspeed);
		// 1.6 s lets the settings panel finish its slide; the slider then goes to 27.8.
		Play.Do("click setting_in", "wait 1.6", "slider 27.8");
		Assert.Equal(0f, Play.At("set_panel").y);
		Assert.Equal("27.8", Play.Text("slider_val"));
		// The text shows 27.8 as set, while the speed is expected at the whole part, 27, not 28.
		Assert.Equal(27, level_manager.rollspeed);
		Play.Do("click setting_out", "wait 1.6");
		// -20 is begpos, where the panel rests out of view; 0 is endpos.
		Assert.Equal(-20f, Play.At("set_panel").y);
	}

	[Fact]
	public void LevelMenuSoundIsOnAtFirstLaunchOnlyAndToggles () {
		Play.Menu(3);
		Play.Do("click sound_in", "wait 1.6");
		Assert.Equal(0f, Play.At("sou_panel").y);
		Assert.Equal("s_on", Play.Get<Button>("onoffimg").image.sprite.name);
		Play.Do("click Sound_set");
		Assert.Equal("s_off", Play.Get<Button>("onoffimg").image.sprite.name);
		Assert.False(MainScense_Controller.GetToF("mutesou"));
		// A trip through the main menu back into the level menu shows that the off setting was
		// kept.
		Play.Do("click mainscreen_on", "wait 0.1", "click select_crick", "wait 0.1", "click sound_in");
		Assert.Equal("s_off", Play.Get<Button>("onoffimg").image.sprite.name);
		Play.Do("click Sound_set", "click sound_out", "wait 1.6");
		Assert.True(MainScense_Controller.GetToF("mutesou"));
		Assert.Equal(-20f, Play.At("sou_panel").y);
	}

	[Fact]
	public void LevelMenuScorePanelShowsTheBests () {
		Play.Menu(4);
		MainScense_Controller.colors_high = 25;
		MainScense_Controller.match_one = 101;
		MainScense_Controller.match_fi = 105;
		Play.Do("click score_in", "wait 1.6");
		Assert.Equal(0f, Play.At("sco_panel").y);
		// Only the colours best and matches one and five were set; the others are expected at 0.
		Assert.Equal(new[] { "25", "101", "0", "0", "0", "105" }, new[] { "col_sc", "mat1", "mat2", "mat3", "mat4", "mat5" }.Select(Play.Text));
		Play.Do("click score_out", "wait 1.6");
		Assert.Equal(-20f, Play.At("sco_panel").y);
	}

	[Fact]
	public void LevelMenuPlaysTheChosenGameGoesBackAndQuitsOnTheBackKey () {
		Play.Game(3);
		Assert.Equal(3, Engine.loadedLevel);
		// loadscenemenu returns to the level menu and mainscreen_on to the main menu, scene 1.
		Play.Do("click loadscenemenu", "wait 0.02", "click mainscreen_on", "wait 0.02");
		Assert.Equal(1, Engine.loadedLevel);
		// Back in the level menu, Escape makes the game quit.
		Play.Do("click select_colours", "wait 0.02", "key escape");
		Assert.True(Engine.quitting);
	}

	[Fact]
	public void CricketTeamChoiceSetsTheTeamsAndPlayStartsThreeSecondsLater () {
		Play.Game(3);
		// After 3 s the start panel is in; change_status brings in team selection.
		Play.Do("wait 3", "click change_status", "wait 3.1");
		Assert.Equal(0f, Play.At("teamselect").y);
		Assert.Equal(-20f, Play.At("startpos").y);
		Play.Do("click t_india", "click change_toplay", "wait 2.9");
		// Choosing India sets the user's side, with South Africa as the first opponent.
		Assert.Equal(new[] { "India", "Dhoni", "Kohli", "India VS South Africa", "AB de Villiers" }, new[] { "user_t", "p1", "p2", "mat_title", "p3" }.Select(Play.Text));
		Assert.Equal("flag India", Play.Get<SpriteRenderer>("player_run").sprite.name);
		Assert.Equal("flag South Africa", Play.Get<SpriteRenderer>("player_op").sprite.name);
		// At 2.9 s after the choice play has not begun; it has by 3.1 s.
		Assert.False(StoreandRetrive.GetBool("gamestart"));
		Play.Do("wait 0.2");
		Assert.True(StoreandRetrive.GetBool("gamestart"));
		Assert.Equal(-20f, Play.At("teamselect").y);
	}

	[Fact]
	public void CricketUserSwipeFromTheDieRollsAndWalksTheTokenByTheScore () {
		Play.Cricket();
		// A swipe from (5, 5) misses the die's 2 by 2 target, so nothing is thrown; one from (0,
		// -6) hits it.
		Play.Do("swipe 5 5 5 9", "wait 2.1");
		Assert.Equal("0", Play.Text("t_u_s"));
		Play.Do("swipe 0 -6 0 4", "wait 2.1");
		int score = int.Parse(Play.Text("t_u_s"));
		// A throw is expected to score 2 to 7, and the token to stand on square score - 1; the
		// third argument of the later Equal rounds both to whole numbers.
		Assert.InRange(score, 2, 7);
		// A swipe while the turn has yet to pass throws nothing.
		Sprite face = Play.Get<SpriteRenderer>("dic_p_u").sprite;
		Play.Do("swipe 0 -6 0 4", "wait 1.8");
		Assert.Same(face, Play.Get<SpriteRenderer>("dic_p_u").sprite);
		Assert.Equal(score.ToString(), Play.Text("Mover.p1score"));
		Assert.Equal(score - 1, Play.At("Mover").x, 0);
	}

	[Fact]
	public void CricketComputerTakesItsTurnAfterTheUsers () {
		Play.Cricket();
		// Squares with a wait, the last one too: the token stops on its last square all the same.
		foreach (Waypoint square in Play.Get<P_mover>("P_mover").wayPoints) square.waitSeconds = 0.3f;
		Play.Do("swipe 0 -6 0 4", "wait 4.1");
		Assert.Equal("Player Turn", Play.Text("initmate"));
		Play.Do("wait 2.1");
		int score = int.Parse(Play.Text("t_p_s"));
		Assert.InRange(score, 2, 7);
		Play.Do("wait 3.5");
		Assert.Equal(score.ToString(), Play.Text("P_mover.p1score"));
		Assert.Equal(score - 1, Play.At("P_mover").x, 0);
		Assert.Equal("Your Turn", Play.Text("initmate"));
	}

	[Fact]
	public void CricketMatchPlayedToItsEndPanel () {
		Play.Cricket();
		// Up to 300 turns, while who_turn still names a turn: the user swipes on "Your Turn",
		// otherwise one frame passes, and each turn gets 4.1 s to finish.
		for (int turn = 0; turn < 300 && StoreandRetrive.who_turn.EndsWith("Turn"); turn++) {
			Play.Do(StoreandRetrive.who_turn == "Your Turn" ? "swipe 0 -6 0 4" : "wait 0.02", "wait 4.1");
		}
		Play.Do("wait 3");
		Assert.Equal("Player Win", StoreandRetrive.who_turn);
		Assert.Equal(0f, Play.At("restart_p").y);
		Play.Do("click restart_out", "wait 0.9");
		// The menu object is taken before the reload lands, so NotSame proves restart_out built
		// scene 3 anew.
		GameObject menu = GameObject.Find("menu_manager");
		Play.Do("wait 0.2");
		Assert.Equal(3, Engine.loadedLevel);
		Assert.NotSame(menu, GameObject.Find("menu_manager"));
		Play.Do("click home_action", "wait 0.02");
		Assert.Equal(2, Engine.loadedLevel);
	}

	[Fact]
	public void ColoursThrowOnTheNextLevelsFaceAdvancesAndMovesThePiece () {
		Play.Game(4, 6);
		foreach (Waypoint square in Play.Get<colour_mover>("colour_mover").wayPoints) square.waitSeconds = 0.3f;
		Play.Do("swipe 0 -6 3 4", "wait 2.1");
		Assert.Equal("1", Play.Text("p1score"));
		Assert.Equal(5, colour_controller.player_life);
		Play.Do("wait 3");
		Assert.InRange(Play.At("colour_mover").x, 0.9f, 1f);
	}

	[Fact]
	public void ColoursFiveMissesGreyTheLivesAndStopInput () {
		Play.Game(4, 9);
		Play.Do("swipe 0 -6 3 4", "wait 2.1");
		// A lost life turns its image to this colour, the fifth life first; the fourth stays
		// white.
		Assert.Equal(new Color(76 / 255f, 79 / 255f, 22 / 255f, 1f), Play.Get<Image>("p5_c_change").color);
		Assert.Equal(Color.white, Play.Get<Image>("p4_c_change").color);
		Play.Do("swipe 0 -6 3 4", "wait 2.1", "swipe 0 -6 3 4", "wait 2.1", "swipe 0 -6 3 4", "wait 2.1");
		Assert.False(Colours_manag.gameover);
		Play.Do("swipe 0 -6 3 4", "wait 2.1");
		Assert.True(Colours_manag.gameover);
		Assert.Equal(new Color(76 / 255f, 79 / 255f, 22 / 255f, 1f), Play.Get<Image>("p1_c_change").color);
		Sprite face = Play.Get<SpriteRenderer>("dice").sprite;
		// With the game over, a swipe leaves the die's face as it was.
		Play.Do("swipe 0 -6 3 4", "wait 1");
		Assert.Same(face, Play.Get<SpriteRenderer>("dice").sprite);
	}

	[Fact]
	public void ColoursLevelFifteenAdvancesToSixteenOnFaceThree () {
		Play.Game(4, 1);
		// Jumping to level 15 lets one throw show the face-three rule.
		colour_controller.curr_dice_v = 15;
		Play.Do("swipe 0 -6 3 4", "wait 2.1");
		Assert.Equal("dice 3", Play.Get<SpriteRenderer>("dice").sprite.name);
		Assert.Equal("16", Play.Text("p1score"));
		Assert.Equal(5, colour_controller.player_life);
	}

	[Fact]
	public void ColoursLevelTwentyFiveIsReachedAndSavesTheBest () {
		Play.Game(4, 3);
		colour_controller.curr_dice_v = 24;
		Play.Do("swipe 0 -6 3 4", "wait 2.1");
		Assert.Equal("25", Play.Text("p1score"));
		// Reaching 25 saves nothing yet; the best is stored on the throw after.
		Assert.Equal(0, MainScense_Controller.colors_high);
		Play.Do("swipe 0 -6 3 4", "wait 2.1");
		Assert.Equal(25, MainScense_Controller.colors_high);
	}

	[Fact]
	public void CricketNextMatchStartsBothScoresOnTheTokensFirstSquare () {
		Play.Cricket(seed: 8);
		// 97 puts one throw within reach of the end; 7.1 s covers the throw, the walk and the win
		// panel.
		StoreandRetrive._my_score = 97;
		Play.Do("swipe 0 -6 0 4", "wait 7.1");
		Assert.Equal(0f, Play.At("win_single").y);
		Play.Do("click next_match", "click win_p_out", "wait 1", "swipe 0 -6 0 4", "wait 4");
		// The second match's title, spelled as the game writes it.
		Assert.Equal("India VS Packistan", Play.Text("mat_title"));
		Assert.Equal(Play.Text("Mover.p1score"), Play.Text("t_u_s"));
	}

	[Fact]
	public void CricketUserTotalPastHundredWinsTheMatch () {
		Play.Cricket(seed: 4);
		StoreandRetrive._my_score = 98;
		Play.Do("swipe 0 -6 0 4", "wait 7.1");
		Assert.Equal(0f, Play.At("win_single").y);
		// With seed 4 the throw takes 98 to 104, which is stored as match one's best.
		Assert.Equal(104, MainScense_Controller.match_one);
	}
}
