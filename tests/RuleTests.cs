/*
 * Drives the game's eight-ball rules through Program commands and checks the state they leave
 * behind. Most tests build a two-player game with TwoPlayers, force the shooter, group and counter
 * fields into one situation, then issue a hit, a pot ("enter") or a full shot and read flags,
 * counters and which overlays show. Because otherBalls keeps these values in static fields,
 * TwoPlayers resets all of them for every row.
 */
using UnityEngine;
using Xunit;

// The rules the jobs rest on, a row a branch.
public class RuleTests : Play
{
	/// <summary>
	/// With limits -20 and 80, -370 and 370 come back one full turn off, as -10 and 10, while 100
	/// and -30 are held at 80 and -20.
	/// </summary>
	[Theory]
	[InlineData(-370, -10)]
	[InlineData(370, 10)]
	[InlineData(100, 80)]
	[InlineData(-30, -20)]
	public void ClampAngleTurnsBackThenHoldsBetweenTheLimits(float angle, float clamped)
	{
		// The last argument compares to three decimal places.
		Assert.Equal(clamped, MouseOrbit.ClampAngle(angle, -20, 80), 3);
	}

	// Two players, the first player to shoot, the groups set or not (is_solid: the first player has the solids).
	whiteball TwoPlayers(bool firstPlayer, bool groupsSet, bool firstPlayerSolid, int counter1 = 0, int counter2 = 0)
	{
		// The fields are set after the two frames, so the row's values are the ones in force for
		// the next command.
		Do("send Button_Click_Listener Button2Player", "frames 2");
		whiteball white = Get<whiteball>("white");
		white.is_firstplayer = firstPlayer;
		// Arms the first-hit check, which a hit then clears, as OnTheOpenTableNoFirstHitIsAFoul
		// asserts.
		white.checkhitballfirst = true;
		otherBalls.first_time_ball_inpocket = groupsSet;
		otherBalls.is_solid = firstPlayerSolid;
		otherBalls.counter1 = counter1;
		otherBalls.counter2 = counter2;
		return white;
	}

	/// <summary>
	/// Hitting the eight first is legal only at counter 7: a first player holding solids fouls on 9
	/// and on the eight at 6, but not at 7.
	/// </summary>
	[Theory]
	[InlineData(true, true, "9", 0, true)]
	[InlineData(true, true, "1", 0, false)]
	[InlineData(true, true, "8", 6, true)]
	[InlineData(true, true, "8", 7, false)]
	[InlineData(true, false, "1", 0, true)]
	[InlineData(true, false, "9", 0, false)]
	[InlineData(false, true, "1", 0, true)]
	[InlineData(false, true, "9", 0, false)]
	[InlineData(false, false, "9", 0, true)]
	[InlineData(false, false, "8", 6, true)]
	public void AWrongFirstHitIsAFoul(bool firstPlayer, bool firstPlayerSolid, string ball, int counter, bool foul)
	{
		// Both counters get the same value, so whichever belongs to the shooter decides the eight.
		whiteball white = TwoPlayers(firstPlayer, true, firstPlayerSolid, counter, counter);
		Do("hit white " + ball);
		Assert.Equal(foul, white.foulDone);
		Assert.Equal(foul, Shown("ballinhand"));
	}

	[Fact]
	public void OnTheOpenTableNoFirstHitIsAFoul()
	{
		whiteball white = TwoPlayers(true, false, true);
		Do("hit white 8");
		Assert.False(white.foulDone);
		Assert.False(white.checkhitballfirst);
	}

	[Theory]
	[InlineData(true, false, true, "3", true, 1, 0, true)]
	[InlineData(true, false, true, "9", false, 1, 0, true)]
	[InlineData(false, false, true, "3", false, 0, 1, true)]
	[InlineData(false, false, true, "9", true, 0, 1, true)]
	[InlineData(true, true, true, "3", true, 1, 0, true)]
	[InlineData(true, true, true, "9", true, 0, 1, false)]
	[InlineData(true, true, false, "3", false, 0, 1, false)]
	[InlineData(true, true, false, "9", false, 1, 0, true)]
	[InlineData(false, true, false, "3", false, 0, 1, true)]
	[InlineData(false, true, false, "9", false, 1, 0, false)]
	[InlineData(false, true, true, "3", true, 1, 0, false)]
	[InlineData(false, true, true, "9", true, 0, 1, true)]
	public void APotCountsForTheGroupsOwner(bool firstPlayer, bool groupsSet, bool firstPlayerSolid, string ball, bool solid, int counter1, int counter2, bool correct)
	{
		whiteball white = TwoPlayers(firstPlayer, groupsSet, firstPlayerSolid);
		// On an open table the pot sets the groups from the ball for its shooter; once set, the
		// owner's counter rises and the pot is correct only for the owner.
		Do("enter " + ball + " abyss");
		Assert.True(otherBalls.first_time_ball_inpocket);
		Assert.Equal(solid, otherBalls.is_solid);
		Assert.Equal(counter1, otherBalls.counter1);
		Assert.Equal(counter2, otherBalls.counter2);
		Assert.Equal(correct, white.correctBall);
		Assert.Equal(!correct, white.wrongBall);
		Assert.Equal("default", Get<Animation>(ball + "_icon").playing);
	}

	/// <summary>
	/// An eight on an open table, or before the shooter's counter reaches 7, gives the game to the
	/// other player.
	/// </summary>
	[Theory]
	[InlineData(true, false, true, 0, 0, "player2win")]
	[InlineData(false, false, true, 0, 0, "player1win")]
	[InlineData(true, true, true, 6, 0, "player2win")]
	[InlineData(true, true, false, 7, 0, "player1win")]
	[InlineData(true, true, false, 6, 0, "player2win")]
	[InlineData(false, true, false, 0, 7, "player2win")]
	[InlineData(false, true, false, 0, 6, "player1win")]
	[InlineData(false, true, true, 0, 7, "player2win")]
	[InlineData(false, true, true, 0, 6, "player1win")]
	public void TheEightDecidesTheWinner(bool firstPlayer, bool groupsSet, bool firstPlayerSolid, int counter1, int counter2, string winner)
	{
		TwoPlayers(firstPlayer, groupsSet, firstPlayerSolid, counter1, counter2);
		Do("enter 8 abyss");
		Assert.True(Shown(winner));
	}

	[Theory]
	[InlineData(true, false, true)]
	[InlineData(false, true, true)]
	[InlineData(false, false, false)]
	public void AnOwnPotKeepsTheTurnOnlyCleanAndAfterAHit(bool wrong, bool foul, bool collided)
	{
		// Each row breaks one of clean, correct and collided, so the turn passes and every flag
		// clears.
		whiteball white = TwoPlayers(true, false, true);
		Do("frames 60", "send menubtns BallShootDown", "frames 25", "send menubtns BallShootUp");
		white.correctBall = true;
		white.wrongBall = wrong;
		white.foulDone = foul;
		whiteball.iscollided = collided;
		Do("rest", "frames 52");
		Assert.False(white.is_firstplayer);
		Assert.False(white.correctBall || white.wrongBall || white.foulDone || white.resetTurn);
	}
}
