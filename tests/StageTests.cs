/*
 * Checks the stage scripts: a theory opens each stage's start script and compares health, mark,
 * unlocked spurts and player placement, and the other tests drive pickups, lifts, the kill zone,
 * traps and the Slurmory countdown frame by frame. Stage scripts write static fields on
 * PlayerController, Title, DeathSound and the gun classes, so each test resets the fields it reads
 * before it opens a script.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class StageTests : Host
{
    /// <summary>
    /// The columns are the expected maxHP, hP, mark and spurt letters. Each letter of SFVBL stands
    /// for one flag, in the order of the unlocked array below, so SFV means the first three flags
    /// are on.
    /// </summary>
    [Theory]
    [InlineData(typeof(LevelTutorial), 3, 5, 0, "")]
    [InlineData(typeof(MuckMoat), 5, 5, 1, "")]
    [InlineData(typeof(CheckpointRestorer), 3, 3, 2, "S")]
    [InlineData(typeof(Courtyuck), 3, 3, 3, "S")]
    [InlineData(typeof(Sludgier), 3, 3, 4, "SF")]
    [InlineData(typeof(Sewer), 6, 6, 5, "SF")]
    [InlineData(typeof(Catacombs), 6, 6, 6, "SF")]
    [InlineData(typeof(Dungeunk), 6, 6, 7, "SF")]
    [InlineData(typeof(Larden), 6, 6, 8, "SFV")]
    [InlineData(typeof(Barrughs), 7, 7, 9, "SFV")]
    [InlineData(typeof(Slurmory), 7, 7, 10, "SFV")]
    [InlineData(typeof(Staircase), 7, 7, 11, "SFV")]
    [InlineData(typeof(Ewtenant), 7, 7, 12, "SFV")]
    [InlineData(typeof(Level13Setup), 8, 8, 13, "SFV")]
    [InlineData(typeof(Kitchen), 8, 8, 14, "SFV")]
    [InlineData(typeof(Level15Setup), 8, 8, 15, "SFVB")]
    [InlineData(typeof(Gooneral), 8, 8, 16, "SFVB")]
    [InlineData(typeof(Bath), 9, 9, 17, "SFVB")]
    [InlineData(typeof(Keep), 9, 9, 18, "SFVBL")]
    [InlineData(typeof(LateGameUnlocker), 9, 9, 19, "SFVBL")]
    [InlineData(typeof(Gumptain), 9, 9, 20, "SFVBL")]
    [InlineData(typeof(ADemo), 5, 5, 0, "")]
    public void Stage_start_sets_health_mark_spurts_and_the_checkpoint(Type stage, int maxHP, int hP, int mark, string spurts)
    {
        foreach (var checkPoint in new[] { true, false })
        {
            (PlayerController.maxHP, PlayerController.hP, Title.levelReached) = (3, 0, 50);
            SludgeGun.sludgeFire = FloorGun.makeFloor = Larden.voltGun = BurstGun.burstOn = Keep.liftGun = false;
            // Both flags start on so that the MuckMoat row can show that stage turning both off,
            // while every other stage leaves at least one on.
            PlayerController.sludge = PlayerController.floor = true;
            Checkpoints.checkPoint = checkPoint;
            var script = Example.Open(stage);
            Thing("Timer").AddComponent<TextMesh>();
            // Only stages that have a checkpoint object get one placed at x 7; the
            // null-conditional assignment skips the rest.
            Find("checkPoint")?.transform.position = new Vector3(7, 8, 0);
            Scene.Frame();

            Assert.Equal((maxHP, hP, mark), (PlayerController.maxHP, PlayerController.hP, Title.levelReached));
            var unlocked = new[] { SludgeGun.sludgeFire, FloorGun.makeFloor, Larden.voltGun, BurstGun.burstOn, Keep.liftGun };
            // Keeps the letters whose flag is set; for example, Larden turns on the first three
            // flags and yields SFV.
            Assert.Equal(spurts, string.Concat("SFVBL".Where((spurt, i) => unlocked[i])));
            Assert.Equal(stage != typeof(MuckMoat), PlayerController.sludge || PlayerController.floor);
            // The player ends at x 7 only when the checkpoint flag is set and a checkpoint exists;
            // otherwise it stays at 0, and a stage with no player also counts as 0.
            var moved = checkPoint && Find("checkPoint") != null;
            Assert.Equal(moved ? 7 : 0, Find("playerObj")?.transform.position.x ?? 0);
        }
    }

    [Theory]
    [InlineData(typeof(SludgeGun), "gunText", 0.7f, -300)]
    [InlineData(typeof(FloorGun), "fText", 0.65f, -30)]
    [InlineData(typeof(BurstGun), "burstText", 0.7f, -100)]
    public void Spurt_pickup_unlocks_its_spurt_when_the_player_touches_it(Type gun, string notice, float up, float away)
    {
        SludgeGun.sludgeFire = FloorGun.makeFloor = BurstGun.burstOn = false;
        var pickup = Example.Open(gun);
        var clip = new AudioClip();
        // The pickup type is only known at run time, so its public pickUp clip field is set by
        // reflection.
        gun.GetField("pickUp").SetValue(pickup, clip);
        Scene.Frame();
        // A touch by something not tagged Player leaves the pickup, the notice and the flags as
        // they were.
        Touch(pickup, "Untagged", "OnCollisionEnter");
        Scene.Frame();
        Assert.Equal((0, 0, false), (pickup.transform.position.y, Find(notice).transform.position.y, SludgeGun.sludgeFire || FloorGun.makeFloor || BurstGun.burstOn));
        Touch(pickup, "Player", "OnCollisionEnter");
        // After the player touches it, by 4.9 s the pickup has moved to the away height, the
        // notice is raised and the clip has played once; by 5.1 s the notice is back at 0.
        Play(4.9f);
        Assert.Equal((away, up, true), (pickup.transform.position.y, Find(notice).transform.position.y, SludgeGun.sludgeFire || FloorGun.makeFloor || BurstGun.burstOn));
        Assert.Equal(new[] { clip }, pickup.audio.played);
        Play(0.2f);
        Assert.Equal(0, Find(notice).transform.position.y);
    }

    [Fact]
    public void Checkpoint_is_drawn_45_percent_opaque()
    {
        var checkpoint = Open<Checkpoints>();
        Scene.Frame();
        Assert.Equal(0.45f, checkpoint.renderer.material.color.a);
    }

    [Fact]
    public void Death_sound_plays_once_when_health_runs_out_or_the_player_falls()
    {
        // Death counts either as hP 0, or as fell being set after the first frame while health is
        // left; either way the clip plays exactly once over a second of frames.
        foreach (var fell in new[] { false, true })
        {
            PlayerController.hP = fell ? 5 : 0;
            var death = Open<DeathSound>();
            death.die = new AudioClip();
            Scene.Frame();
            DeathSound.fell = fell;
            Play(1);
            Assert.Equal(new[] { death.die }, death.audio.played);
        }
        PlayerController.hP = 5;
        Open<DeathSound>();
        Play(1);
        Assert.Empty(Find("DeathSound").audio.played);
    }

    [Fact]
    public void Demo_kill_zone_marks_a_fall_and_reloads_the_demo_once_the_fade_is_full()
    {
        foreach (var cleared in new[] { false, true })
        {
            (PlayerController.alpha, PlayerController.cleared, DeathSound.fell) = (0, cleared, false);
            var zone = Open<DemoKill>();
            zone.currentTimeScale = 0.25f;
            Scene.Frame();
            // Touching marks a fall and slows time to the zone's currentTimeScale of 0.25.
            Touch(zone, "Player");
            Assert.Equal((true, 0.25f), (DeathSound.fell, Time.timeScale));
            Scene.Frame();
            Assert.Null(Application.levelAsked);
            // Once the fade is full, an uncleared run reloads Demo and restores a time scale of 1,
            // while a cleared run does neither.
            PlayerController.alpha = 1;
            Scene.Frame();
            Assert.Equal(cleared ? null : "Demo", Application.levelAsked);
            Assert.Equal(cleared ? 0.25f : 1, Time.timeScale);
        }
    }

    [Fact]
    public void Elevator_rises_8_above_its_start_while_ridden_and_sinks_back_when_left()
    {
        var lift = Open<Elevator>();
        lift.transform.position = new Vector3(0, 2, 5);
        Scene.Frame();
        Touch(lift, "Player", "OnCollisionEnter");
        // Starting at y 2, the lift rises 2 per second, reaching 6 after 2 s. It stops at 10,
        // which is 8 above its start, although 5 s at that rate would reach 12; z is set to 0.
        Play(2);
        Assert.Equal(0, lift.transform.position.z);
        Assert.Equal(6, lift.transform.position.y, 1);
        Play(3);
        Assert.Equal(10, lift.transform.position.y, 1);
        lift.gameObject.SendMessage("OnCollisionExit");
        // After the player leaves, it sinks at the same rate, reaching 8 after 1 s, and stops at
        // its start of 2 rather than going on to 0.
        Play(1);
        Assert.Equal(8, lift.transform.position.y, 1);
        Play(4);
        Assert.Equal(2, lift.transform.position.y, 1);
    }

    [Fact]
    public void Down_vator_sinks_a_second_after_landing_and_snaps_back_once_10_below_after_leaving()
    {
        var lift = Open<DownVator>();
        lift.transform.position = new Vector3(0, 20, 0);
        Scene.Frame();
        Touch(lift, "Player", "OnCollisionEnter");
        // It stays still for the first 0.9 s; by 1.5 s it has dropped to between 14 and 16.
        Play(0.9f);
        Assert.Equal(20, lift.transform.position.y);
        Play(0.6f);
        Assert.InRange(lift.transform.position.y, 14, 16);
        lift.gameObject.SendMessage("OnCollisionExit");
        Play(0.3f);
        Assert.InRange(lift.transform.position.y, 11, 13);
        // Once it is more than 10 below its start, it snaps back to 20 and, with nobody on it,
        // does not sink again.
        Play(0.4f);
        Assert.Equal(20, lift.transform.position.y);
        Play(1);
        Assert.Equal(20, lift.transform.position.y);
    }

    [Fact]
    public void Dungeunk_raises_the_save_text_within_5_of_any_ball()
    {
        var stage = Open<Dungeunk>();
        var balls = new[] { stage.ballOne, stage.ballTwo, stage.ballThree, stage.ballFour, stage.ballFive, stage.ballSix };
        // The balls sit at x 20, 40, up to 120. x 123 is 3 from the sixth ball and x 24 is 4 from
        // the first, so both raise the text, while x 10 and x 86 are 10 and 6 away.
        for (int i = 0; i < 6; i++) balls[i].transform.position = new Vector3(20 * (i + 1), 0, 0);
        foreach (var (x, raised) in new[] { (10f, false), (123f, true), (24f, true), (86f, false) })
        {
            stage.playerObj.transform.position = new Vector3(x, 0, 0);
            Scene.Frame();
            Assert.Equal(raised ? 0.5f : 0, stage.saveText.transform.position.y);
        }
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void Barrughs_raises_the_trap_of_the_destroyed_mech_while_the_other_stands(bool first)
    {
        var stage = Open<Barrughs>();
        Scene.Frame();
        Assert.Equal((0, 0), (stage.trapOne.transform.position.y, stage.trapTwo.transform.position.y));
        // Only the trap that matches the destroyed mech rises to 39 within 0.1 s.
        Destroy(first ? stage.mechOne : stage.mechTwo);
        Play(0.1f);
        Assert.Equal((first ? 39 : 0, first ? 0 : 39), (stage.trapOne.transform.position.y, stage.trapTwo.transform.position.y));
    }

    [Fact]
    public void Slurmory_counts_down_30_s_from_the_clot_then_explodes_and_fades_to_game_over()
    {
        var stage = Open<Slurmory>();
        var timer = Thing("Timer").AddComponent<TextMesh>();
        (stage.textMesh, stage.bang, PlayerController.canMove) = (timer, new AudioClip(), true);
        stage.playerObj.transform.position = new Vector3(4, 1, 0);
        // Before the clot is destroyed, the timer shows 30 and the warning stays at 0.
        Play(1);
        Assert.Equal((0f, "30"), (stage.warning.transform.position.y, timer.text));
        Destroy(stage.clot);
        Play(0.1f);
        // The count drops the fraction: 29.9 s left shows 29 and 24.9 shows 24. The timer sits at
        // the player's x and 3 above its y.
        Assert.Equal((0.5f, "29"), (stage.warning.transform.position.y, timer.text));
        Assert.Equal((4, 4), (timer.transform.position.x, timer.transform.position.y));
        Play(5);
        Assert.Equal((-1f, "24"), (stage.warning.transform.position.y, timer.text));
        // At 29.9 s there is no explosion yet; by 30.9 s the count reads 0, movement is off, the
        // bang has played once and the overlay alpha is 0.007 per explosion clone.
        Play(24.8f);
        Assert.Empty(Clones("bigEx"));
        Assert.True(PlayerController.canMove);
        Play(1);
        Assert.Equal(("0", false), (timer.text, PlayerController.canMove));
        Assert.Equal(new[] { stage.bang }, stage.audio.played);
        Assert.Equal(Clones("bigEx").Length * 0.007f, GUI.shown.Single().color.a, 3);
        Assert.Null(Application.levelAsked);
        // Game Over is asked for only after a further 1.6 s of fade.
        Play(1.6f);
        Assert.Equal("Game Over", Application.levelAsked);
    }
}
