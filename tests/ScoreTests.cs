/*
 * Checks that the saved "currentscore" preference is zeroed when a level starts and then
 * accumulates through AddScore, and that the win screen adds its bonus and reveals the score
 * later.
 */
using UnityEngine;

public class ScoreTests : Scene
{
	[Fact]
	public void ALevelStartsAtZeroAndAddScoreKeepsARunningScore()
	{
		// A nonzero seed shows that one engine step zeroes the score.
		PlayerPrefs.SetInt("currentscore", 70);
		var player = (Game5_Player)Player().GetComponent(typeof(Game5_Player));
		new GameObject("score").AddComponent<reset_score_to_zero>();
		Engine.Step(0.02f);
		Assert.Equal(0, Score);
		player.AddScore(30);
		player.AddScore(20);
		Assert.Equal(50, Score);
	}

	[Fact]
	public void TheWinScreenAddsTheBonusPlaysItsSoundAndShowsTheScoreASecondLater()
	{
		// 120 plus the 500 bonus gives the expected 620.
		PlayerPrefs.SetInt("currentscore", 120);
		var player = Player().gameObject;
		Add<add_500_on_win>("bonus").score500 = 500;
		var win = Add<win_score_dragon_sleeps>("dragon");
		win.audioWin = Clip("win");
		var shown = Add<display_your_score>("your score");
		shown.gameObject.AddComponent<GUIText>();
		shown.player = player;
		Engine.Step(0.02f);
		Assert.Equal(620, Score);
		Assert.True(Played(win, win.audioWin));
		// At 0.9 seconds nothing is shown yet; by 1.1 seconds the score appears and the player is
		// hidden.
		Engine.Run(0.9f);
		Assert.Null(shown.guiText.text);
		Assert.True(player.active);
		Engine.Run(0.2f);
		Assert.Equal("620", shown.guiText.text);
		Assert.False(player.active);
	}
}
