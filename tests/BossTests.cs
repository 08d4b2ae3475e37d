/*
 * Drives each boss script through a scripted fight. The test places the player and boss objects,
 * steps time with Play or Scene.Frame, and then asserts positions, hit points, colours, the health
 * bar width and the cloned objects left behind. Hits and clicks reach the boss as messages through
 * the Host helpers. Static game fields such as roulette, burst and recharge are set at the start
 * of a test because they keep their values when the scene is reset. Each test ends by killing the
 * boss, then checks that its GameObject is gone and that an exit clone appears at a given spot.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BossTests : Host
{
    /// <summary>
    /// Reads the width of the last texture in GUI.shown. For every boss here it is 200 at full
    /// health and scales with hit points, so 19 of 20 gives 190.
    /// </summary>
    static float Bar() => GUI.shown.Last(d => d.kind == "texture").rect.width;

    /// <summary>
    /// Each touch comes from a new MainCamera-tagged object, which these bosses count as a hit. The
    /// frame afterwards lets the hits take effect.
    /// </summary>
    static void Hits(Component boss, int count)
    {
        for (int i = 0; i < count; i++) Touch(boss, "MainCamera");
        Scene.Frame();
    }

    static void At(GameObject thing, float x, float y) => thing.transform.position = new Vector3(x, y, 0);

    [Fact]
    public void Sludgier_floods_strikes_by_the_players_x_and_at_0_leaves_its_splat_blast_and_exit_without_its_tentacles()
    {
        (Checkpoints.checkPoint, Sludgier.roulette) = (false, 0);
        // Opened only after the statics above are reset, since they carry over between tests.
        var boss = Open<Sludgier>();
        var tentacles = new[] { boss.fTent, boss.sTent, boss.tTent, boss.foTent, boss.fiTent };
        for (int i = 0; i < 5; i++) tentacles[i].name = "Tent " + (i + 1);
        At(boss.water, 0, -25);
        At(boss.kill, 0, -25);
        At(boss.playerObj, 2, 52);
        Play(1);
        // After one second, water and kill have both risen from -25 to -24.5, and roulette has
        // gone from 0 to 2.
        Near(new float[] { -24.5f, -24.5f, 2 }, boss.water.transform.position.y, boss.kill.transform.position.y, Sludgier.roulette);
        At(boss.water, 0, 19);
        At(boss.playerObj, 13, 52);
        Play(1);
        // From 19 the water climbs to 20.75 in one second, then holds there for the next three.
        Assert.Equal(20.75f, boss.water.transform.position.y, 1);
        Play(3);
        Near(new float[] { 20.75f, 2 }, boss.water.transform.position.y, Sludgier.roulette);
        Assert.True(boss.bossName);
        Play(0.1f);
        Assert.Equal(1, Sludgier.roulette);
        At(boss.playerObj, 8, 53);
        Play(5);
        // With the player moved to x 8, roulette lands between 3 and 5 five seconds later and
        // bossName is off.
        Assert.InRange(Sludgier.roulette, 3, 5);
        Assert.False(boss.bossName);
        Hits(boss, 1);
        // One hit leaves 19 hit points, turns the material red and shrinks the bar to 190. The
        // colour is white again within 0.2 s.
        Assert.Equal((19, Color.red, 190), (boss.hP, boss.renderer.material.color, Bar()));
        Play(0.2f);
        Assert.Equal(Color.white, boss.renderer.material.color);
        Hits(boss, 19);
        // An extra frame follows the killing hits before the aftermath is checked. The (bool) cast
        // is Unity's conversion, which is false once the object is destroyed.
        Scene.Frame();
        Assert.Equal((0.5f, false), (boss.splat.transform.position.y, (bool)boss));
        Assert.All(tentacles, tentacle => Assert.False(tentacle));
        // The blast clone sits at the player's x of 8 and 4 above its y of 53. The exit appears at
        // (13, 53.5).
        Assert.Equal((8, 57), (Clones("blast").Single().transform.position.x, Clones("blast")[0].transform.position.y));
        Assert.Equal((13, 53.5f), (Clones("exit").Single().transform.position.x, Clones("exit")[0].transform.position.y));
    }

    [Fact]
    public void Larden_bounces_off_while_shielded_then_taunts_backs_away_and_takes_7_hits()
    {
        var boss = Open<Larden>();
        At(boss.playerObj, 10, 0);
        Play(1);
        // Walking toward the player at x 10, the boss reaches x 2 after one second, and its shield
        // has the same x.
        Near(new float[] { 2, 2 }, boss.transform.position.x, boss.shield.transform.position.x);
        Hits(boss, 1);
        Play(0.5f);
        // A hit while shielded costs nothing: hP stays 7, and the boss is knocked back 4 units to
        // x -2.
        Near(new float[] { -2, 7 }, boss.transform.position.x, boss.hP);
        // Destroying the four guard objects drops the shield to y 1000 and brings the taunt up to
        // y 0.5.
        foreach (var guard in new[] { boss.s1, boss.s2, boss.s3, boss.s4 }) Destroy(guard);
        Play(0.1f);
        Assert.Equal((1000, 0.5f), (boss.shield.transform.position.y, boss.taunt.transform.position.y));
        Play(1);
        // The boss then backs away to x -4 one second later. After three more seconds the taunt is
        // back at y 0.
        Assert.Equal(-4, boss.transform.position.x, 1);
        Play(3);
        Assert.Equal(0, boss.taunt.transform.position.y);
        Hits(boss, 1);
        // The first damaging hit leaves 6 of 7 hit points, so the bar is 200·6/7.
        Near(new[] { 6, 200 * 6 / 7f }, boss.hP, Bar());
        Assert.Equal(Color.red, boss.renderer.material.color);
        At(boss.gameObject, -81, 0);
        Scene.Frame();
        // Placed past the left edge at x -81, the boss is put back at (0, 15) on the next frame.
        Near(new float[] { 0, 15 }, boss.transform.position.x, boss.transform.position.y);
        Hits(boss, 6);
        Scene.Frame();
        Assert.False(boss);
        // Six more hits finish it, leaving one exit at (0, 1.5) and one shploop clone.
        Assert.Equal(new Vector3(0, 1.5f, 0), Clones("exit").Single().transform.position);
        Assert.Single(Clones("shploop"));
    }

    [Fact]
    public void Ewtenant_walks_at_the_player_fires_within_12_and_falls_after_80_hits()
    {
        var boss = Open<Ewtenant>();
        At(boss.playerObj, 16, 0);
        At(boss.armOn, 0, 2);
        Play(1);
        // After a second the boss has walked to x 3, still 13 from the player, and has fired
        // nothing yet.
        Assert.Equal(3, boss.transform.position.x, 1);
        Assert.Empty(Clones("weapon"));
        Play(0.5f);
        // Half a second later, one weapon clone appears at armOn's y.
        Assert.Equal(2, Clones("weapon").Single().transform.position.y);
        Play(3);
        Assert.Equal(2, Clones("weapon").Length);
        Hits(boss, 1);
        // The boss has 80 hit points: one hit gives 79 and a bar of 200·79/80 = 197.5.
        Assert.Equal((79, Color.red, 197.5f), (boss.hP, boss.renderer.material.color, Bar()));
        Hits(boss, 79);
        Scene.Frame();
        Assert.False(boss);
        Assert.Single(Clones("blast"));
        Assert.Equal(new Vector3(0, 1.5f, 0), Clones("exit").Single().transform.position);
    }

    [Fact]
    public void Gooneral_taunts_while_shielded_and_falls_to_a_burst_click_once_the_shield_is_gone()
    {
        // burst is static and starts off, so the early clicks are plain ones.
        PlayerController.burst = false;
        var boss = Open<Gooneral>();
        At(boss.playerObj, 5, 0);
        Play(1);
        Assert.Equal(1, boss.transform.position.x, 1);
        // A click while shielded raises the taunt to y 0.6 for about three seconds: it is shown at
        // 2.9 s and gone at 3.1 s.
        Click(boss);
        Play(2.9f);
        Assert.Equal(0.6f, boss.taunt.transform.position.y);
        Play(0.2f);
        Assert.Equal(0, boss.taunt.transform.position.y);
        // Once the shield object is destroyed, still rises to y 0.6, and a plain click leaves the
        // boss alive.
        Destroy(boss.shield);
        Play(0.1f);
        Assert.Equal(0.6f, boss.still.transform.position.y);
        Click(boss);
        Scene.Frame();
        Assert.True(boss);
        // Only with burst on does a click kill the boss. It leaves one shploop clone and an exit
        // at (-8.5, -55.5).
        PlayerController.burst = true;
        Click(boss);
        Scene.Frame();
        Assert.Equal((false, 1), ((bool)boss, Clones("shploop").Length));
        Assert.Equal(new Vector3(-8.5f, -55.5f, 0), Clones("exit").Single().transform.position);
    }

    [Fact]
    public void Gumptain_chases_fires_and_takes_lift_burst_and_hit_damage_except_behind_the_barrier()
    {
        (Barrier.on, Bursted.recharge, PlayerController.lift, PlayerController.burst) = (false, 0, true, false);
        var boss = Open<Gumptain>();
        // The barrier is a separate object, linked to the boss through its boss field.
        var barrier = new GameObject("barrier").AddComponent<Barrier>();
        barrier.boss = boss.gameObject;
        At(boss.playerObj, 20, 0);
        Play(1);
        // While off, the barrier waits at y 100. Meanwhile the boss has closed to x 1.5 and fired
        // one bullet.
        Near(new float[] { 1.5f, 100 }, boss.transform.position.x, barrier.transform.position.y);
        Assert.Single(Clones("bullet"));
        Click(boss);
        Play(2.9f);
        // A click with lift on and burst off holds the boss at x 1.5 with mass 25 for 2.9 s, while
        // it keeps firing.
        Near(new float[] { 1.5f, 25 }, boss.transform.position.x, boss.rigidbody.mass);
        Assert.Equal(2, Clones("bullet").Length);
        Touch(boss, "GameController");
        Touch(boss, "GameController");
        Play(0.2f);
        // After two GameController touches and 0.2 s, hP is 39 and mass is 1000.
        Assert.Equal((39, 1000), (boss.hP, boss.rigidbody.mass));
        Touch(boss, "GameController");
        (PlayerController.lift, PlayerController.burst) = (false, true);
        Click(boss);
        Click(boss);
        // After a third touch, two burst clicks in the same frame bring hP to 36.
        Assert.Equal(36, boss.hP);
        Play(2);
        Click(boss);
        Hits(boss, 1);
        // Two seconds on, a burst click and a hit leave 32 of 40 hit points, so the bar is 160.
        Assert.Equal((32, Color.red, 160), (boss.hP, boss.renderer.material.color, Bar()));
        Play(6);
        // Six seconds later the barrier is on and sits at the boss. A hit and a click then leave
        // hP at 32.
        Assert.True(Barrier.on);
        Assert.Equal(boss.transform.position, barrier.transform.position);
        Hits(boss, 1);
        Click(boss);
        Assert.Equal(32, boss.hP);
        // The barrier switches off within 12 s. A boss lifted to y 41 is then put back to y 0 on
        // the next frame.
        Play(12);
        Assert.False(Barrier.on);
        At(boss.gameObject, 0, 41);
        Scene.Frame();
        Assert.Equal(0, boss.transform.position.y, 1);
        Hits(boss, 32);
        Scene.Frame();
        // 32 hits kill the boss, and its shield goes with it.
        Assert.Equal((false, false), ((bool)boss, (bool)boss.shield));
        Assert.Equal(new Vector3(0, 1.5f, 0), Clones("exit").Single().transform.position);
    }

    [Fact]
    public void Final_boss_begins_past_542_picks_its_attacks_and_sinks_screaming_once_the_crown_falls()
    {
        (Crown.hP, Bursted.recharge, ThroneRoom.checkSix, PlayerController.burst, PlayerController.volt) = (40, 0, true, true, true);
        var boss = Open<FinalBoss>();
        (boss.laugh, boss.scream) = (new AudioClip(), new AudioClip { length = 1 });
        // Each minion's name gets S as its first letter, so their clones are found below as
        // Slurpite, Slurpite2 and Slurpite3.
        foreach (var minion in new[] { boss.slurpite, boss.slurpite2, boss.slurpite3 }) minion.name = "S" + minion.name.Substring(1);
        var tentacle = boss.tentacle.AddComponent<Tentacle>();
        tentacle.playerObj = boss.playerObj;
        var crown = new GameObject("crown").AddComponent<Crown>();
        (crown.boss, crown.tentacle, crown.shploop, crown.cO, crown.cT, crown.exit) = (boss.gameObject, boss.tentacle, Thing("splash"), Thing("cO"), Thing("cT"), Thing("exit"));
        At(boss.playerObj, 540, 0);
        Play(1);
        // At x 540 the fight has not begun: the tentacle hangs at y 17.5 over the player's x, and
        // nothing is drawn.
        Assert.Equal((false, 17.5f, 540), (FinalBoss.begin, tentacle.transform.position.y, tentacle.transform.position.x));
        Assert.Empty(GUI.shown);
        At(boss.playerObj, 543, 0);
        Scene.Frame();
        // Stepping past 542 begins the fight: clot drops to y -9.5 and the laugh plays once.
        Assert.Equal((true, -9.5f, boss.laugh), (FinalBoss.begin, boss.clot.transform.position.y, boss.audio.played.Single()));
        // The first attack is picked at random, so any one outcome passes: 13 bullets, a Slurpite,
        // or roulette 2.
        Assert.True(Clones("bullet").Length == 13 || Clones("Slurpite").Length == 1 || FinalBoss.roulette == 2);
        // Clearing every clone gives the forced attacks below clean counts.
        foreach (var clone in Scene.objects.Where(o => o.name.EndsWith("(Clone)"))) Destroy(clone);
        FinalBoss.roulette = 1;
        Scene.Frame();
        // Roulette 1 fires 13 bullets and returns roulette to 0 within the frame.
        Assert.Equal((13, 0), (Clones("bullet").Length, FinalBoss.roulette));
        FinalBoss.roulette = 3;
        Scene.Frame();
        Destroy(Clones("Slurpite2").Single());
        Scene.Frame();
        FinalBoss.roulette = 3;
        Scene.Frame();
        // Running roulette 3 again after Slurpite2 was destroyed leaves exactly one of each
        // minion, at these spots.
        Assert.Equal(new[] { new Vector3(550, -7.5f, 0), new Vector3(556, -4, 0), new Vector3(562, -7.5f, 0) },
            new[] { "Slurpite", "Slurpite3", "Slurpite2" }.Select(minion => Clones(minion).Single().transform.position));
        FinalBoss.roulette = 2;
        int frames = 0;
        // Counts frames until roulette leaves 2. The attack lasts 5.75 s and ends with the
        // tentacle at z 6 and below y -17.
        for (; FinalBoss.roulette == 2; frames++) Scene.Frame();
        Near(new float[] { 5.75f, 6 }, frames / 60f, tentacle.transform.position.z);
        Assert.True(tentacle.transform.position.y < -17);
        // Ten clicks destroy the tentacle. After roulette 2 is set again, two frames later it
        // reads 0.
        for (int i = 0; i < 10; i++) Click(tentacle);
        FinalBoss.roulette = 2;
        Scene.Frame();
        Assert.False(tentacle);
        Scene.Frame();
        Assert.Equal(0, FinalBoss.roulette);
        Click(crown);
        Click(crown);
        Scene.Frame();
        // Two crown clicks in one frame take one point, 40 to 39. They also turn the boss red and
        // set the bar to 195.
        Assert.Equal((39, Color.red, 195), (Crown.hP, boss.renderer.material.color, Bar()));
        Play(2);
        // With the crown at 1 point, one click finishes it.
        Crown.hP = 1;
        Click(crown);
        Scene.Frame();
        // The crown, cO and cT all go, roulette is 0, the exit appears and the scream is the last
        // clip played.
        Assert.Equal((false, false, false, 0), ((bool)crown, (bool)crown.cO, (bool)crown.cT, FinalBoss.roulette));
        Assert.Equal(new Vector3(556.5f, -8, 0), Clones("exit").Single().transform.position);
        Assert.Equal(boss.scream, boss.audio.played.Last());
        // The boss sinks to y -55 within 0.9 s and is destroyed by 1.1 s.
        Play(0.9f);
        Assert.Equal(-55, boss.transform.position.y);
        Play(0.2f);
        Assert.False(boss);
    }
}
