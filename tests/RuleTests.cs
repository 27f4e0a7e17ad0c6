/*
 * Checks the cricket rules in two ways: by setting the scripts' statics directly and calling a
 * rule method, or by driving scenes through Play. Each test begins with Play.Start, which clears
 * PlayerPrefs and puts the statics back to their first values, so values set in one test start
 * fresh in the next. Parallel runs are off, so no two tests touch these shared statics at once.
 */
using UnityEngine;
using Xunit;

// The rules that the cricket game rests on.
public class RuleTests {
	[Theory]
	[InlineData(0, false, false, 10, 20, 1)]
	[InlineData(1, false, false, 10, 20, 0)]
	[InlineData(0, true, true, 30, 30, 4)]
	[InlineData(0, false, false, 100, 50, 3)]
	[InlineData(1, false, false, 50, 100, 2)]
	[InlineData(0, true, false, 40, 30, 1)]
	[InlineData(0, true, false, 20, 30, 2)]
	[InlineData(1, false, true, 30, 40, 0)]
	[InlineData(1, false, true, 30, 20, 3)]
	public void WinOrLossDecidesTurnWinLossAndTie (int turn, bool userOut, bool computerOut, int userScore, int computerScore, int result) {
		// Start must run before the statics are set, because it overwrites them with their first
		// values.
		Play.Start();
		StoreandRetrive.who_turn_no = turn;
		StoreandRetrive.SetBool("p1", userOut);
		StoreandRetrive.SetBool("p2", userOut);
		StoreandRetrive.SetBool("p3", computerOut);
		StoreandRetrive.SetBool("p4", computerOut);
		StoreandRetrive._my_score = userScore;
		StoreandRetrive.p_my_score = computerScore;
		StoreandRetrive.SetBool("gamestart", true);
		Assert.Equal(result, winorloss.winorlosscheck());
		// gamestart is cleared only when the game ends. For example, row 0,false,false,100,50
		// returns 3 but leaves gamestart set because the computer is not out, while
		// 0,true,true,30,30 returns 4 and clears it.
		Assert.Equal(result == 2 && userOut || result == 3 && computerOut || result == 4, !StoreandRetrive.GetBool("gamestart"));
	}

	[Fact]
	public void ChangeTurnKeepsTheBestOfEachMatchAndOpensTheEndPanel () {
		Play.Start();
		// In match 2, a score of 40 against a best of 50 leaves match_s at 50; turn 4 with 60
		// later raises it.
		menu_manager.currentmatch = 2;
		MainScense_Controller.match_s = 50;
		StoreandRetrive._my_score = 40;
		StoreandRetrive.who_turn_no = 3;
		StoreandRetrive.change_turn();
		Assert.Equal(50, MainScense_Controller.match_s);
		Assert.Equal("You Win", StoreandRetrive.who_turn);
		Assert.Equal(5, menu_manager.changepanel);
		StoreandRetrive._my_score = 60;
		StoreandRetrive.who_turn_no = 4;
		StoreandRetrive.change_turn();
		Assert.Equal(60, MainScense_Controller.match_s);
		Assert.Equal("Match Tie", StoreandRetrive.who_turn);
		// From match 5 the score goes to match_fi and panel 8 opens; turn 2 with 70 then leaves
		// match_fi at 60.
		menu_manager.currentmatch = 5;
		StoreandRetrive.who_turn_no = 3;
		StoreandRetrive.change_turn();
		Assert.Equal(60, MainScense_Controller.match_fi);
		Assert.Equal(8, menu_manager.changepanel);
		StoreandRetrive._my_score = 70;
		StoreandRetrive.who_turn_no = 2;
		StoreandRetrive.change_turn();
		Assert.Equal(60, MainScense_Controller.match_fi);
		Assert.Equal("Player Win", StoreandRetrive.who_turn);
		Assert.Equal(3, menu_manager.changepanel);
	}

	[Theory]
	[InlineData(3, "Caught")]
	[InlineData(13, "LBW")]
	[InlineData(48, "Run Out")]
	[InlineData(87, "Bowled")]
	[InlineData(98, "Keeper Caught")]
	[InlineData(4, "Your Turn")]
	public void OutSquaresNameTheDismissalAndBringInTheSecondBatsman (int square, string text) {
		Play.Game(3);
		// yesorno is true for each listed out square and false for 4, and it writes the dismissal
		// or "Your Turn" into initmate.
		Assert.Equal(text != "Your Turn", Play.Get<Mover>("Mover").yesorno(square));
		Assert.Equal(text, Play.Text("initmate"));
		Assert.Equal(text != "Your Turn", Play.Get<P_mover>("P_mover").yesorno(square));
		// After an out, both movers' selectors become 1; square 4 leaves them at 0.
		Assert.Equal(text != "Your Turn" ? 1 : 0, Mover.playerselec);
		Assert.Equal(text != "Your Turn" ? 1 : 0, P_mover.playersele);
		// The dismissal text goes back to "Your Turn" within 1.1 seconds of game time.
		Play.Do("wait 1.1");
		Assert.Equal("Your Turn", Play.Text("initmate"));
	}

	[Fact]
	public void NextMatchBringsTheOpponentsInOrderSkippingTheUsersTeam () {
		Play.Game(3);
		// Choosing England sets the first opponent, and each next_match click moves on by one
		// opponent.
		Play.Do("click t_england");
		Assert.Equal("England VS South Africa", Play.Text("mat_title"));
		Play.Do("click next_match", "click next_match");
		Assert.Equal("England VS Australia", Play.Text("mat_title"));
		Assert.Equal("flag Australia", Play.Get<SpriteRenderer>("player_op").sprite.name);
		Play.Do("click next_match", "click next_match");
		Assert.Equal("England VS India", Play.Text("mat_title"));
		Assert.Equal(5, menu_manager.currentmatch);
		// At match 5 a further click leaves the title at India.
		Play.Do("click next_match");
		Assert.Equal("England VS India", Play.Text("mat_title"));
	}
}
