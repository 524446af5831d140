/*
 * Drives the lift scripts through simulated time and checks what they visibly change. It covers
 * the fork's height and its audio source while the up and down buttons are held. It covers the
 * zones where only the player clears the static up and down flags on both control scripts. It also
 * covers the animation buttons, which run two animators for two seconds before swapping which
 * button is shown.
 */
using UnityEngine;
using Xunit;

public class LiftTests
{
	[Fact]
	public void ForkMovesWithItsSoundWhileHeldAndStopsAtItsLimits()
	{
		Make.Fresh();
		var fork = Make.Add<LiftUpDown>();
		// The audio source sits on the fork's own object, so the test can read whether the fork
		// enables it while it moves.
		var sound = fork.gameObject.AddComponent<AudioSource>();
		var buttons = Make.Add<LiftUPDownControl>();
		Engine.Step(0.05f);
		buttons.UP();
		Engine.Step(0.5f);
		// Held for 0.5 seconds from the origin, the fork reaches y 0.5, so it rises at one unit
		// per second.
		Assert.Equal(0.5f, fork.transform.position.y, 2);
		Assert.True(sound.enabled);
		buttons.UPOFF();
		Engine.Step(0.5f);
		// After UPOFF, a further half second leaves the height unchanged and the sound off.
		Assert.Equal(0.5f, fork.transform.position.y, 2);
		Assert.False(sound.enabled);

		buttons.UP();
		Engine.Step(2f);
		// Two more seconds at that speed would pass 2.5, so landing between 1.2 and 1.22 shows the
		// upper stop, where the sound is also off.
		Assert.InRange(fork.transform.position.y, 1.2f, 1.22f);
		Assert.False(sound.enabled);
		buttons.DOWN();
		Engine.Step(3f);
		// Three seconds down from about 1.21 would reach about -1.79, so the range -1.32 to -1.3
		// is the lower stop, and the static Down flag is cleared there.
		Assert.InRange(fork.transform.position.y, -1.32f, -1.3f);
		Assert.False(LiftUpDown.Down);
		buttons.DOWNOFF();
	}

	[Fact]
	public void LiftZonesClearTheirFlagsOnlyForThePlayer()
	{
		Make.Fresh();
		var up = Make.Add<CheckUP>();
		var down = Make.Add<CheckDown>();
		// All four static flags start true so that each clear can be seen on its own.
		LiftUPDownControl.LU = LiftUPDownControl2.LU = LiftUPDownControl.LD = LiftUPDownControl2.LD = true;
		var cargo = Make.Body("Carry");
		// A collider tagged Carry staying in either zone must leave every flag set.
		Make.Touch(up, cargo, "OnTriggerStay");
		Make.Touch(down, cargo, "OnTriggerStay");
		Assert.True(LiftUPDownControl.LU && LiftUPDownControl2.LU && LiftUPDownControl.LD && LiftUPDownControl2.LD);

		var player = Make.Body("Player");
		// The player in the up zone clears LU on both control scripts but leaves LD alone.
		Make.Touch(up, player, "OnTriggerStay");
		Assert.False(LiftUPDownControl.LU || LiftUPDownControl2.LU);
		Assert.True(LiftUPDownControl.LD && LiftUPDownControl2.LD);
		Make.Touch(down, player, "OnTriggerStay");
		Assert.False(LiftUPDownControl.LD || LiftUPDownControl2.LD);
	}

	[Fact]
	public void LiftAnimationButtonsRunTheAnimatorsForTwoSecondsThenSwap()
	{
		Make.Fresh();
		// Every GameObject field gets its own object with a disabled Animator, so Lift enabling
		// the animators shows up as a change.
		var up = Make.Wire(Make.Add<LiftButtonANim>(), g => g.AddComponent<Animator>().enabled = false);
		up.Lift();
		Assert.True(up.LiftUP1.GetComponent<Animator>().enabled && up.LiftUP10.GetComponent<Animator>().enabled);
		// At 1.9 seconds the up button is still shown; by 2.05 seconds the animators are off and
		// the buttons have swapped.
		Engine.Step(1.9f);
		Assert.True(up.LiftUPButton.activeSelf);
		Engine.Step(0.15f);
		Assert.False(up.LiftUP1.GetComponent<Animator>().enabled || up.LiftUP10.GetComponent<Animator>().enabled);
		Assert.False(up.LiftUPButton.activeSelf);
		Assert.True(up.LiftDownButton.activeSelf);

		var down = Make.Wire(Make.Add<LiftButtonDown1>(), g => g.AddComponent<Animator>().enabled = false);
		// The up button is hidden first so that its return after LiftDown can be observed.
		down.LiftUPButton.SetActive(false);
		down.LiftDown();
		Assert.True(down.LiftUP1.GetComponent<Animator>().enabled && down.LiftUP10.GetComponent<Animator>().enabled);
		Engine.Step(2.05f);
		Assert.False(down.LiftUP1.GetComponent<Animator>().enabled || down.LiftUP10.GetComponent<Animator>().enabled);
		Assert.True(down.LiftUPButton.activeSelf);
		Assert.False(down.LiftDownButton.activeSelf);
	}
}
