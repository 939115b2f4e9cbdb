/*
 * Drives whole runs and checks what each player action does. Each test makes a RunScreen, starts
 * the run and taps named commands, letting simulated seconds pass between them. It then asserts on
 * the text the taps return, on the run and runner state and on the saved tables. Store setup such
 * as Own and Diamonds is done before Play, and helpers like Run, Runner, Shown, Heard, Objects and
 * OnGround are used unqualified through the using static lines. The rule tests use Program.Tap and
 * single engine frames where no time may pass between a tap and the frame being tested.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static MenuScreen;
using static RunScreen;

/// <summary>One test a gameplay job, each from an empty store through MainMenu.ExecutePlay and the scene the host
/// builds. Pausing has none: the runner keeps running while paused; its transitions are in the rule tests.</summary>
public class GamePlayJobTests
{
    [Fact] // 30, 31
    public void PlayShowsALoadingTipThenTheRunStartsOnTheGround()
    {
        var r = new RunScreen();
        var loading = r.Menu.Tap("MainMenu.ExecutePlay");
        Assert.Contains("Loading Tip: Tip: ", loading);
        // Which of the run tracks plays is not fixed, so the pattern accepts any of r_bgm_01 to
        // r_bgm_04.
        Assert.Matches("Music: r_bgm_0[1-4]", loading);
        Assert.True(Run.State is InitMap && Shown("PopupLoading"));
        // Right after Play the run sits in InitMap behind the loading popup. These calls allow up
        // to 3 seconds to reach Running and 2 more for the runner to touch the ground.
        var started = r.Until(() => Run.State is Running, 3) + r.Until(OnGround, 2);
        Assert.Contains("Run: Running, runner Run", started);
        Assert.InRange(Run.MapId, 1, 4);
        // Both background pieces of the chosen map are instantiated, named MapBG plus the map id
        // plus 0 or 1, with Unity's (Clone) suffix; map 2 gives MapBG20(Clone) and MapBG21(Clone).
        Assert.True(!Shown("PopupLoading") && Shown("MapBG" + Run.MapId + "0(Clone)") && Shown("MapBG" + Run.MapId + "1(Clone)"));
        // With no props owned, the run starts with no shield and no rush offer.
        Assert.True(Runner.MovementStateProperty.Value is MoveRight && !Runner.Sheild && !Shown("Shield") && !Shown("ItemFirst"));
        float x = Runner.Pos.x;
        r.Wait(0.5f);
        // Half a second at the normal speed of 5 units a second gives 2.5, so the 2.4 to 2.6
        // window allows for frame timing.
        Assert.InRange(Runner.Pos.x - x, 2.4f, 2.6f);
    }

    [Fact] // 32, 45
    public void TheMapIsBuiltAheadItsObjectsRecycledAndTheBackgroundsKeepUp()
    {
        var r = new RunScreen();
        // The rush prop starts the run fast. The 200 diamonds pay for up to ten revives at 20
        // each, so deaths on the way cannot stop the run short of its target.
        Own(5);
        Diamonds(200);
        r.Play();
        var shown = r.Tap("ItemFirst.ExecuteClick", 0.1f);
        // RunTo keeps the run going until the camera reaches x. A death leaves the run in EndGame
        // and is revived; otherwise RunOn advances at most 30 seconds, or until the camera is far
        // enough.
        void RunTo(float x)
        {
            while (Run.CamPos.x < x)
                if (Run.State is EndGame) shown += r.Tap("PopupPlayOn.ExecuteRevive", 0.1f);
                else shown += r.RunOn(() => Run.CamPos.x >= x, 30);
        }
        RunTo(140);
        // The object count is sampled at 140 and compared after 280, so a map that kept adding
        // objects instead of reusing them fails the plus-or-minus 20 check.
        int objects = Objects().Length;
        RunTo(280);
        shown += r.Until(OnGround, 5);   // built ahead: it lands on ground four chunks on
        Assert.Contains("Distance: " + Run.Distance, shown);
        // Distance is the camera x doubled and rounded, so a camera at 280.3 gives 561.
        Assert.Equal(Mathf.RoundToInt(NormalRunView.Instance.TransCam.position.x * 2), Run.Distance);
        Assert.InRange(Objects().Length - objects, -20, 20);   // two chunks on, no more objects
        // The two backgrounds are sorted by x. They must sit 20 apart to three decimals, with the
        // camera no more than 20 past the first, so the pair has moved along with the camera.
        var bgs = new[] { "Background1", "Background2" }.Select(bg => GameObject.Find(bg).transform.position.x).OrderBy(x => x).ToArray();
        Assert.Equal(20, bgs[1] - bgs[0], 3);   // side by side, the camera over the first
        Assert.InRange(Run.CamPos.x - bgs[0], 0, 20);
    }

    [Fact] // 33
    public void RunningIntoACoinRaisesTheBonusWithACoinSound()
    {
        var r = new RunScreen();
        Assert.Contains("Bonus: 2", r.Play() + r.Until(() => Run.Bonus > 1, 3));
        // Any played clip whose name starts with r_get_star_0 is accepted as the coin sound.
        Assert.Contains(Heard(), c => c.StartsWith("r_get_star_0"));
    }

    [Fact] // 34
    public void JumpDoubleAndTripleJumpThenLandingResets()
    {
        var r = new RunScreen();
        r.Play();
        // The arrays pair by index. The first press shows JumpUp with r_jump, the second
        // JumpDouble and the third JumpThree, logged as jump 1 to 3, and each leaves the runner
        // above -2.4.
        string[] anim = { "JumpUp", "JumpDouble", "JumpThree" }, sound = { "r_jump", "r_second_jump_boy", "r_second_jump_big_boy" };
        for (int i = 0; i < 3; i++)
        {
            Assert.Contains("runner " + anim[i] + " (jump " + (i + 1) + ")", r.Tap("VirtualInputJump.ExecuteDown", 0.2f));
            Assert.Contains(sound[i], Heard());
            Assert.True(Runner.Pos.y > -2.4f);
        }
        // Landing from the triple jump shows Roll, plays the big landing sound and resets the jump
        // count to 0.
        Assert.Contains("runner Roll", r.Until(OnGround, 3));
        Assert.Contains("r_landing_big", Heard());
        Assert.Equal(0, Runner.JumpPerformed);
    }

    [Fact] // 35
    public void SlideWhileHeldAndStandUpOnRelease()
    {
        var r = new RunScreen();
        r.Play();
        // The runner's box collider is compared with the view's SizeSlide and SizeNoJump values,
        // so the hitbox is checked both while sliding and after release.
        var box = CharacterAvatarView.Instance.GetComponent<BoxCollider2D>();
        Assert.Contains("runner Slide", r.Tap("VirtualInputSlide.ExecuteDown", 0.5f));
        Assert.True(Runner.JumpStateProperty.Value is DoSlide && box.size.Equals(CharacterAvatarView.SizeSlide));
        Assert.Contains("runner Run", r.Tap("VirtualInputSlide.ExecuteUp", 0.2f));
        Assert.True(OnGround() && box.size.Equals(CharacterAvatarView.SizeNoJump));
    }

    [Fact] // 36, 39
    public void OwnedShieldAndRushAreAppliedWhenTheRunStarts()
    {
        var r = new RunScreen();
        // Owning props 4 and 5 before Play starts the run shielded with both in-game item icons
        // shown, and prop 5 is also offered as the rush through ItemFirst.
        Own(4, 5);
        Assert.Contains("Run: Running, runner Run, shield", r.Play());
        Assert.True(Runner.Sheild && Shown("Shield") && Shown("ItemInGame4") && Shown("ItemInGame5"));
        Assert.True(Shown("ItemFirst") && Run.ItemFirst.Id == 5);
    }

    [Fact] // 37
    public void RushFliesFastWithAMagnetForThreeAndAHalfSecondsThenShields()
    {
        var r = new RunScreen();
        Own(5);
        r.Play();
        // Time.time is read before the tap so the flight can be timed: 3.5 seconds, give or take
        // 0.05.
        float start = Time.time;
        Assert.Contains("flying, magnet", r.Tap("ItemFirst.ExecuteClick", 0.2f));
        Assert.True(!Shown("ItemFirst") && Run.Speed.Equals(new Vector3(15, 0, 0)));
        // Using the rush spends the one prop 5 owned, leaving 0.
        Assert.Equal(0, StPropTable.Instance.GetProp(5).Number);
        r.Until(() => !Runner.Flying, 4);
        Assert.InRange(Time.time - start, 3.45f, 3.55f);
        // After the flight the runner gets the shield, the speed drops from 15 back to 5 and the
        // magnet is off.
        Assert.Contains("runner Run, shield", r.Wait(0.1f));
        Assert.True(Run.Speed.Equals(new Vector3(5, 0, 0)) && !Runner.Magnet.IsMagnet);
    }

    [Fact] // 38
    public void TheMagnetPullsCoinsInReachToTheRunner()
    {
        var r = new RunScreen();
        Own(5);
        r.Play();
        r.Tap("ItemFirst.ExecuteClick", 0.1f);
        TileInfo coin = null;
        // Waits up to 2 seconds for an object whose TileInfo has IsMagnet set. The assignment
        // inside the lambda keeps that object for the checks below.
        r.Until(() => (coin = Objects().Select(o => o.GetComponent<TileInfo>()).FirstOrDefault(t => t != null && t.IsMagnet)) != null, 2);
        Vector3 at = coin.transform.position;
        int bonus = Run.Bonus;
        // One frame at 1/30 s at 20 units a second moves the coin about 0.67, above the 0.5
        // required.
        r.Wait(1 / 30f);
        Assert.True((coin.transform.position - at).magnitude > 0.5f);   // pulled at 20 units a second
        r.Until(() => !coin.gameObject.activeSelf, 1);
        // Once the pulled coin is collected and deactivated, the bonus has grown.
        Assert.True(Run.Bonus > bonus);
    }

    [Fact] // 40
    public void FallingIntoAGapEndsTheRunAndStopsTime()
    {
        var r = new RunScreen();
        r.Play();
        var shown = r.Fall();
        Assert.InRange(Runner.Pos.y, -3.2f, -2.83f);
        Assert.Contains(Objects(), o => o.layer == 14 && o.activeSelf && o.transform.position.x < Runner.Pos.x);   // jumped the trap
        Assert.Contains("PlayOn Title: Play on? Revive: 20 diamonds\nRun: EndGame (time stopped)", shown);
        Assert.True(Shown("PopupPlayOn") && Heard().Contains("r_ch_die"));
        // With the time scale at 0, another second of waiting must leave both the scale and the
        // distance unchanged.
        int distance = Run.Distance;
        r.Wait(1);
        Assert.Equal((0f, distance), (Time.timeScale, Run.Distance));
    }

    [Fact] // 40
    public void LeftBehindAtATrapEndsTheRunOnTheGround()
    {
        var r = new RunScreen();
        r.Play();
        Assert.Contains("PlayOn Title: Play on? Revive: 20 diamonds\nRun: EndGame (time stopped)", r.Die());
        var box = CharacterAvatarView.Instance.GetComponent<BoxCollider2D>();
        // front is the x of the collider's leading edge: the position, plus the box's centre
        // offset, plus half its width. An active layer-14 object within 0.01 of it means the
        // runner was stopped against it.
        float front = Runner.Pos.x + box.center.x + box.size.x / 2;
        // A camera more than 6 units ahead shows the runner was held back while the camera kept
        // moving.
        Assert.True(OnGround() && Run.CamPos.x - Runner.Pos.x > 6);
        Assert.Contains(Objects(), o => o.layer == 14 && o.activeSelf && Mathf.Abs(o.transform.position.x - front) < 0.01f);
    }

    [Fact] // 41
    public void ReviveTakesTwentyDiamondsAndFliesOn()
    {
        var r = new RunScreen();
        r.Play();
        r.Fall();
        // Reviving resumes the run flying with the magnet, closes the popup and sets the time
        // scale back to 1.
        Assert.Contains("Run: Running, runner Run, flying, magnet", r.Tap("PopupPlayOn.ExecuteRevive", 0.5f));
        Assert.True(!Shown("PopupPlayOn") && Time.timeScale == 1);
        // The store starts with 20 diamonds, so after the 20-diamond revive the restarted menu
        // shows 0.
        Assert.Contains("Header: 5 hearts, 3000 coins, 0 diamonds", r.Menu.Restart());
    }

    [Fact] // 42, 28, 43 (Escape)
    public void GivingUpShowsTheResultsWithAnAdPaysCoinsAndEscapeGoesToTheMenu()
    {
        var r = new RunScreen();
        r.Play();
        r.Die();
        // Score is distance times 100 plus bonus, and coins won are score over 280 with the
        // remainder dropped. Distance 30 and bonus 12 give 3012 and 10 coins.
        int distance = Run.Distance, bonus = Run.Bonus, score = distance * 100 + bonus;
        var results = r.Tap("PopupPlayOn.ExecuteRestart");
        foreach (var line in new[] { "Interstitial ad 1", "Result Distance: " + distance, "Result Bonus: " + bonus, "Best Score: " + score, "Coins Won: " + score / 280 })
            Assert.Contains(line, results);
        Assert.DoesNotContain("Score: " + score, results.Split('\n'));   // still counting up
        // Seven more seconds let the counting score reach its full value.
        Assert.Contains("Score: " + score, r.Wait(7));
        Assert.Equal((3000 + score / 280, score), (StUserInfoTable.Data.Coins, StUserInfoTable.Data.BestScore));
        var menu = r.Menu.Tap("Escape");
        Assert.Contains("Music: u_bgm", menu);
        // Diamonds stay at 20 because the run was given up, not revived.
        Assert.Contains("Header: 5 hearts, " + (3000 + score / 280) + " coins, 20 diamonds", menu);
    }

    [Fact] // 29
    public void ShareTakesAScreenshotWithTheMessage()
    {
        var r = new RunScreen();
        r.Play();
        r.Die();
        r.Tap("PopupPlayOn.ExecuteRestart");
        Assert.Contains("Share: Play with me! | Anime Run 2, play with me: http://games.example/php/click.php?id=103", r.Tap("PopupEndGame.ExecuteShare"));
        // The shared texture has the screen's size, so the screenshot covers the whole screen.
        Assert.Equal((Screen.width, Screen.height), (UM_ShareUtility.LastTexture.width, UM_ShareUtility.LastTexture.height));
    }

    [Fact] // 43
    public void ReplayStartsANewRunAndMenuGoesBack()
    {
        var r = new RunScreen();
        r.Play();
        r.Die();
        r.Tap("PopupPlayOn.ExecuteRestart");
        // The run view is kept so the replay can be shown to build a new one.
        var first = NormalRunView.Instance;
        var again = r.Tap("NormalRun.ExecuteReplay") + r.Until(() => Run.State is Running, 3);
        Assert.NotSame(first, NormalRunView.Instance);
        Assert.Contains("Run: Running", again);
        // A distance of at most 4 keeps the camera at or below about x 2.25, so the new run starts
        // from the beginning.
        Assert.True(!Shown("PopupEndGame") && !Shown("PopupPlayOn") && Time.timeScale == 1 && Run.Distance <= 4);
        Assert.Contains("Music: u_bgm", r.Tap("NormalRun.ExecuteMenu"));
        Assert.True(Shown("MainMenu") && !Shown("NormalRun"));
    }

    [Fact] // 46
    public void TheRunsMusicAndEffectsAreMutedPerSettings()
    {
        var r = new RunScreen();
        // Both settings are turned off and committed, then the menu is restarted before Play.
        StUserSettingsTable.Data.Bgm = StUserSettingsTable.Data.Sfx = false;
        StUserSettingsTable.Commit();
        r.Menu.Restart();
        // The music line still names the track, with (muted) appended.
        Assert.Matches("Music: r_bgm_0[1-4] \\(muted\\)", r.Play());
        r.Until(() => Run.Bonus > 1, 3);
        // The coin sound is still played on an sfx source, and that source is muted.
        Assert.Contains(STSound.Instance.sfxAudio, a => a.LastPlayed != null && a.LastPlayed.name.StartsWith("r_get_star_0") && a.mute);
    }
}

/// <summary>The rules the gameplay jobs rest on: jump limits, the state machines, revive's price, the results' coins, the rush offer.</summary>
public class GamePlayRuleTests
{
    [Fact]
    public void AJumpIsRefusedWhileLockedAndAfterTheThird()
    {
        var r = new RunScreen();
        r.Play();
        // Taps come 1/30 s apart: down, up, then down again about 67 ms after the first, inside
        // the lock, so only one jump counts.
        r.Tap("VirtualInputJump.ExecuteDown", 1 / 30f);
        r.Tap("VirtualInputJump.ExecuteUp", 1 / 30f);
        r.Tap("VirtualInputJump.ExecuteDown", 1 / 30f);   // within the 100 ms lock
        Assert.Equal(1, Runner.JumpPerformed);
        r.Wait(0.2f);
        // After 0.2 s the lock has passed, and two more presses make three.
        r.Tap("VirtualInputJump.ExecuteDown", 0.2f);
        r.Tap("VirtualInputJump.ExecuteDown", 0.2f);
        Assert.Equal(3, Runner.JumpPerformed);
        // A fourth press is refused and leaves the count at 3 until landing resets it.
        Assert.DoesNotContain("jump 4", r.Tap("VirtualInputJump.ExecuteDown", 0.2f));
        Assert.Equal(3, Runner.JumpPerformed);
        r.Until(OnGround, 3);
        Assert.Contains("(jump 1)", r.Tap("VirtualInputJump.ExecuteDown", 0.2f));
    }

    [Fact]
    public void AJumpOnTheLandingFrameCountsAsTheFirst()
    {
        // frames counts how many single frames a first run needs from Running to landing. A second
        // run is advanced one frame fewer, so the press comes just before the landing frame.
        int frames = 0;
        var first = new RunScreen();
        first.Menu.Tap("MainMenu.ExecutePlay");
        first.Until(() => Run.State is Running, 3);
        for (; !OnGround(); frames++) EngineStandIn.Engine.RunFrame();   // the run's start is the same each time
        var r = new RunScreen();
        r.Menu.Tap("MainMenu.ExecutePlay");
        r.Until(() => Run.State is Running, 3);
        for (int i = 1; i < frames; i++) EngineStandIn.Engine.RunFrame();
        Assert.False(OnGround());
        // Program.Tap is used here so no further time passes before the press. The press must
        // count as jump 1, neither lost nor counted as a second jump.
        Program.Tap("VirtualInputJump.ExecuteDown");
        r.Wait(0.2f);
        Assert.Equal(1, Runner.JumpPerformed);
    }

    [Fact]
    public void TheJumpMachineJumpsOutOfASlideButSlidesOnlyOnTheGround()
    {
        var r = new RunScreen();
        r.Play();
        r.Tap("VirtualInputSlide.ExecuteDown", 0.2f);
        Assert.True(Runner.JumpStateProperty.Value is DoSlide);
        // Out of the slide into a jump; once the jump button lets go, the slide still held is asked for again, in the air.
        Assert.Contains("runner JumpUp (jump 1)", r.Tap("VirtualInputJump.ExecuteDown", 0.3f));
        // While the slide is still held, it does not take over again in the air.
        Assert.True(Runner.JumpStateProperty.Value is InTheAir);
    }

    [Fact]
    public void TheGameMachineTakesOnlyItsTransitions()
    {
        var r = new RunScreen();
        r.Play();
        // Continue while already Running keeps Running.
        State("NormalRun.ExecuteContinue", typeof(Running));
        State("NormalRun.ExecutePause", typeof(PauseGame));
        int distance = Run.Distance;
        // End while paused is ignored: the state stays PauseGame and the distance does not grow.
        State("NormalRun.ExecuteEnd", typeof(PauseGame));
        Assert.True(Run.Distance == distance && !Shown("PopupPlayOn"));
        State("NormalRun.ExecuteContinue", typeof(Running));
        Assert.True(Run.Distance > distance);
        // End from Running goes to EndGame, which shows the revive popup, stops time and sets the
        // runner Idle.
        State("NormalRun.ExecuteEnd", typeof(EndGame));
        Assert.True(Shown("PopupPlayOn") && Time.timeScale == 0 && Runner.MovementStateProperty.Value is Idle);
        // Pause has no effect once the run has ended.
        State("NormalRun.ExecutePause", typeof(EndGame));
        State("NormalRun.ExecuteRevive", typeof(Running));
        Assert.False(Shown("PopupPlayOn"));
        State("NormalRun.ExecuteEnd", typeof(EndGame));
        // StartOver from EndGame goes back to InitMap, the state a new run begins in.
        State("NormalRun.ExecuteStartOver", typeof(InitMap));

        // Each step taps one command, lets 0.3 s pass and checks the exact state type.
        void State(string tap, System.Type state)
        {
            r.Tap(tap, 0.3f);
            Assert.IsType(state, Run.State);
        }
    }

    [Fact]
    public void ReviveWithTooFewDiamondsChangesNothing()
    {
        var r = new RunScreen();
        Diamonds(19);
        r.Play();
        r.Die();
        // With 19 diamonds the revive image is tinted rather than white.
        Assert.NotEqual(Color.white, View<PopupPlayOnView>("PopupPlayOn")._ImageRevive.color);
        r.Tap("PopupPlayOn.ExecuteRevive");
        // The refused revive leaves the run ended, time stopped, the runner not flying and all 19
        // diamonds kept.
        Assert.True(Run.State is EndGame && Shown("PopupPlayOn") && Time.timeScale == 0 && !Runner.Flying && StUserInfoTable.Data.Diamonds == 19);
    }

    [Fact]
    public void AHigherBestScoreIsKeptAndTheRunsCoinsArePaidAnyway()
    {
        var r = new RunScreen();
        StUserInfoTable.Data.BestScore = 999999;
        StUserInfoTable.Commit();
        r.Play();
        r.Die();
        int score = Run.Distance * 100 + Run.Bonus;
        Assert.Contains("Best Score: 999999", r.Tap("PopupPlayOn.ExecuteRestart"));
        // 999999 stays the best because this short run scores less, while the run's score/280
        // coins are still added to the 3000.
        Assert.Equal((999999, 3000 + score / 280), (StUserInfoTable.Data.BestScore, StUserInfoTable.Data.Coins));
    }

    [Fact]
    public void AnUntappedRushOfferLapsesAndKeepsTheProp()
    {
        var r = new RunScreen();
        Own(5);
        r.Play();
        Assert.True(Shown("ItemFirst"));
        // After 3.2 s without a tap, the offer disappears and prop 5's count stays at 1.
        r.Wait(3.2f);
        Assert.True(!Shown("ItemFirst") && !Runner.Flying && StPropTable.Instance.GetProp(5).Number == 1);
    }
}
