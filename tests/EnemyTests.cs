/*
 * Exercises the regular enemy scripts and the shots around them. Each test opens a script, places
 * a shared player object and steps frames. It then checks movement, firing, damage and removal
 * through positions, colours and clone counts. Several tests loop over a static setting such as
 * Title.levelReached, volt or nova to compare behaviour on both sides of a threshold. The theories
 * repeat one check over several enemy types through Example.Open.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : Host
{
    /// <summary>
    /// Reuses the Player-tagged object if one exists, otherwise makes one, and puts it at (x, 0,
    /// 0).
    /// </summary>
    static GameObject Player(float x)
    {
        var player = GameObject.FindWithTag("Player") ?? Thing("player", tag: "Player");
        player.transform.position = new Vector3(x, 0, 0);
        return player;
    }

    [Fact]
    public void Ninjam_faces_and_fires_at_the_player_within_8_and_dies_on_the_third_hit()
    {
        var ninjam = Open<Ninjam>();
        Player(6);
        ninjam.arm.transform.position = new Vector3(0, 1, 0);
        Play(3.5f);
        // Within 8 of the player the ninjam faces +x and, in 3.5 s, fires two weapons from the
        // arm's height of y 1.
        Assert.Equal(1, ninjam.transform.forward.x, 3);
        Assert.Equal(new[] { 1f, 1f }, Clones("weapon").Select(w => w.transform.position.y));
        Player(9);
        Play(3);
        // At 9 away it stops firing: there are still two weapons three seconds later.
        Assert.Equal(2, Clones("weapon").Length);
        // An untagged touch does nothing; only the camera-tagged touches count as hits.
        Touch(ninjam, "Untagged");
        Touch(ninjam, "MainCamera");
        Scene.Frame();
        // The first hit turns it red and leaves one shploop clone. It is white again 0.5 s later.
        Assert.Equal((Color.red, 1), (ninjam.renderer.material.color, Clones("shploop").Length));
        Play(0.5f);
        Assert.Equal(Color.white, ninjam.renderer.material.color);
        Touch(ninjam, "MainCamera");
        Scene.Frame();
        // It survives the second hit and is destroyed by the third.
        Assert.True(ninjam);
        Touch(ninjam, "MainCamera");
        Scene.Frame();
        Assert.False(ninjam);
    }

    [Theory]
    [InlineData(typeof(Ninjam))]
    [InlineData(typeof(Slimeballs))]
    [InlineData(typeof(Slurpite))]
    public void Volt_click_stuns_for_3_s_only_from_mark_13(Type enemy)
    {
        // volt is static and stays on for both marks, so the loop only changes the mark.
        PlayerController.volt = true;
        foreach (var mark in new[] { 12, 13 })
        {
            Title.levelReached = mark;
            var script = Example.Open(enemy);
            var player = Player(3);
            Scene.Frame();
            Click(script);
            player.transform.position = new Vector3(-3, 0, 0);
            var (position, rotation) = (script.transform.position, script.transform.rotation);
            Func<bool> still = () => position.Equals(script.transform.position) && rotation.Equals(script.transform.rotation);
            Play(2.9f);
            // The enemy stays still at 2.9 s only from mark 13. By 3.1 s it has moved or turned in
            // both cases.
            Assert.Equal(mark == 13, still());
            Play(0.2f);
            Assert.False(still());
        }
    }

    [Theory]
    [InlineData(typeof(Ninjam), 1)]
    [InlineData(typeof(Slimeballs), 1)]
    [InlineData(typeof(Slurpite), 0)]
    [InlineData(typeof(Sqizzard), 1)]
    [InlineData(typeof(Shlumper), 1)]
    public void Nova_removes_each_visible_enemy_on_a_left_click(Type enemy, int splashes)
    {
        // Each case opens a fresh enemy. Only the case with nova on and the enemy visible ends
        // with it removed.
        foreach (var (nova, visible, removed) in new[] { (false, true, false), (true, false, false), (true, true, true) })
        {
            PlayerController.nova = nova;
            var script = Example.Open(enemy);
            Player(30);
            Scene.Frame();
            script.renderer.isVisible = visible;
            // Presses mouse button 0, the left click, which the next frame reads through Input.
            Input.Press("mouse 0");
            Scene.Frame();
            Assert.Equal(removed, script == null);
            // A removed Slurpite leaves no splash; the other types leave one shploop clone.
            Assert.Equal(removed ? splashes : 0, Clones("shploop").Length);
        }
        // nova is static, so it is set back off for later tests.
        PlayerController.nova = false;
    }

    [Fact]
    public void Slimeballs_drifts_toward_the_player_within_5_pulsing_and_dies_on_the_second_hit()
    {
        var slime = Open<Slimeballs>();
        Player(4);
        // Samples the x scale over one second (60 frames) while the slime drifts toward the player
        // at 4.
        var widths = Enumerable.Range(0, 60).Select(_ => { Scene.Frame(); return slime.transform.localScale.x; }).ToArray();
        Assert.Equal(1, slime.transform.position.x, 1);
        // The pulse peaks between 1.15 and 1.16 and, after frame 20, comes back to about 1.
        Assert.InRange(widths.Max(), 1.15f, 1.16f);
        Assert.InRange(widths.Skip(20).Min(), 0.99f, 1.01f);
        Player(7);
        Play(1);
        // At 6 away, beyond 5, it stays at x 1.
        Assert.Equal(1, slime.transform.position.x, 1);
        Touch(slime, "MainCamera");
        Scene.Frame();
        Assert.Equal(Color.red, slime.renderer.material.color);
        Touch(slime, "MainCamera");
        Scene.Frame();
        Assert.False(slime);
    }

    [Fact]
    public void Slurpite_finds_the_player_and_moves_toward_it_at_1_per_s_within_5()
    {
        var slurpite = Open<Slurpite>();
        Player(4.5f);
        Play(2);
        // At 1 per second it covers 2 units in 2 s. With the player then 6 away, it stops.
        Assert.Equal(2, slurpite.transform.position.x, 1);
        Player(8);
        Play(1);
        Assert.Equal(2, slurpite.transform.position.x, 1);
    }

    [Fact]
    public void Sqizzard_spawns_a_left_wall_then_a_right_one_every_6_s_and_a_volt_click_stops_it_5_s()
    {
        var sqizzard = Open<Sqizzard>();
        (sqizzard.genL.transform.position, sqizzard.genR.transform.position, sqizzard.shock) = (new Vector3(-2, 0, 0), new Vector3(2, 0, 0), new AudioClip());
        Play(2.9f);
        // A wall clone from genL at x -2 comes within 2.9 s, and a wallT from genR at x 2 by 3.1
        // s.
        Assert.Equal((1, 0), (Clones("wall").Length, Clones("wallT").Length));
        Assert.Equal(-2, Clones("wall")[0].transform.position.x);
        Play(0.2f);
        Assert.Equal(2, Clones("wallT").Single().transform.position.x);
        Play(3);
        Assert.Equal(2, Clones("wall").Length);
        PlayerController.volt = true;
        Click(sqizzard);
        // A volt click turns it yellow and plays the shock clip once.
        Assert.Equal((Color.yellow, sqizzard.shock), (sqizzard.renderer.material.color, sqizzard.audio.played.Single()));
        Play(4.9f);
        // While stopped, no new wallT comes. By 5.1 s it is white again, with two of each wall.
        Assert.Single(Clones("wallT"));
        Play(0.2f);
        Assert.Equal((2, 2, Color.white), (Clones("wall").Length, Clones("wallT").Length, sqizzard.renderer.material.color));
    }

    [Fact]
    public void Shlumper_keeps_its_spawn_x_and_z_and_hops_on_contact_but_for_3_s_after_a_volt_click()
    {
        var shlumper = Open<Shlumper>();
        shlumper.transform.position = new Vector3(3, 0, 1);
        Scene.Frame();
        // Moved to (5, 0, 4), it has x and z put back to 3 and 1 by the contact hop, which also
        // lifts y above 1.
        shlumper.transform.position = new Vector3(5, 0, 4);
        Touch(shlumper, "Untagged", "OnCollisionEnter");
        Play(0.5f);
        Assert.Equal((3, 1), (shlumper.transform.position.x, shlumper.transform.position.z));
        Assert.True(shlumper.transform.position.y > 1);
        PlayerController.volt = true;
        // After a volt click, entering contact leaves the upward speed alone, but leaving a Plat
        // still raises it.
        Click(shlumper);
        var speed = shlumper.rigidbody.velocity.y;
        Touch(shlumper, "Untagged", "OnCollisionEnter");
        Assert.Equal(speed, shlumper.rigidbody.velocity.y);
        Touch(shlumper, "Plat", "OnCollisionExit");
        Assert.True(shlumper.rigidbody.velocity.y > speed);
        speed = shlumper.rigidbody.velocity.y;
        // After 3 s the contact hop works again and the colour is white.
        Play(3.1f);
        Touch(shlumper, "Untagged", "OnCollisionEnter");
        Assert.Equal((true, Color.white), (shlumper.rigidbody.velocity.y > speed, shlumper.renderer.material.color));
    }

    [Fact]
    public void Projectile_flies_4_per_s_or_8_at_mark_12_and_goes_after_5_s_or_on_contact_with_a_splash()
    {
        // A shot flies 4 per second below mark 12 and 8 from mark 12 on. Either way it is gone by
        // 5.1 s.
        foreach (var (mark, speed) in new[] { (11, 4), (12, 8) })
        {
            Title.levelReached = mark;
            var shot = Open<Projectile>();
            shot.shploop = Thing("splash");
            shot.transform.forward = Vector3.right;
            Play(1);
            Assert.Equal(speed, shot.transform.position.x, 1);
            Play(4.1f);
            Assert.False(shot);
        }
        // An untagged touch removes a shot and leaves one splash clone.
        var hit = Open<Projectile>();
        hit.shploop = Thing("splash");
        Scene.Frame();
        Touch(hit, "Untagged");
        Scene.Frame();
        Assert.Equal((false, 1), ((bool)hit, Clones("splash").Length));
    }

    [Fact]
    public void Spike_flies_as_a_projectile_and_goes_on_contact()
    {
        Title.levelReached = 12;
        var spike = Open<Spike>();
        spike.transform.forward = Vector3.right;
        Play(1);
        Assert.Equal(8, spike.transform.position.x, 1);
        // A collision with a Shield-tagged object destroys the spike.
        Touch(spike, "Shield", "OnCollisionEnter");
        Scene.Frame();
        Assert.False(spike);
    }

    [Fact]
    public void Player_shot_aims_at_the_target_flies_5_per_s_for_2_s_and_splashes_on_all_but_the_player_checkpoint_and_heal()
    {
        // target is static; the shot heads from the origin toward (0, 10, 0) at 5 per second.
        PlayerController.target = new Vector3(0, 10, 0);
        var shot = Open<PlayerShot>();
        Play(1);
        Assert.Equal(5, shot.transform.position.y, 1);
        // Touches from these three tags don't remove the shot, and it lasts until 2 s.
        foreach (var tag in new[] { "Player", "Checkpoint", "Heal" }) Touch(shot, tag);
        Play(0.9f);
        Assert.True(shot);
        Play(0.2f);
        Assert.False(shot);
        // An Enemy touch removes the shot, with one shploop clone, whether it arrives as a trigger
        // or as a collision.
        foreach (var message in new[] { "OnTriggerEnter", "OnCollisionEnter" })
        {
            shot = Open<PlayerShot>();
            Scene.Frame();
            Touch(shot, "Enemy", message);
            Scene.Frame();
            Assert.Equal((false, 1), ((bool)shot, Clones("shploop").Length));
        }
    }

    [Fact]
    public void Sludge_wall_goes_after_3_s()
    {
        var wall = Open<SWall>();
        Play(3);
        Assert.True(wall);
        Play(0.1f);
        Assert.False(wall);
    }

    [Fact]
    public void Bursted_target_splashes_and_goes_on_a_burst_click_within_the_shared_recharge()
    {
        PlayerController.burst = true;
        foreach (var (mark, recharge) in new[] { (12, 3), (13, 2) })
        {
            // recharge is static and shared by every Bursted target, so it is reset to let each
            // mark start ready.
            Bursted.recharge = 0;
            Title.levelReached = mark;
            var first = Open<Bursted>();
            var second = new GameObject("second").AddComponent<Bursted>();
            second.shploop = first.shploop;
            Scene.Frame();
            // Both clicks land in one frame: the first target goes, and the second is blocked by
            // the recharge the first started.
            Click(first);
            Click(second);
            Play(recharge - 0.1f);
            Assert.Equal((false, true, 1), ((bool)first, (bool)second, Clones("shploop").Length));
            // A click 0.1 s before the recharge ends is ignored. One after it removes the second
            // target.
            Click(second);
            Play(0.2f);
            Assert.True(second);
            Click(second);
            Scene.Frame();
            Assert.False(second);
        }
    }

    [Fact]
    public void Damage_keeps_its_distance_and_returns_to_its_start_on_a_camera_touch()
    {
        var destroyEnemy = Open<DestroyEnemy>();
        Player(3);
        // Damage sits on the same object as DestroyEnemy and shares its playerObj, so both measure
        // 3 to the player.
        var damage = destroyEnemy.gameObject.AddComponent<Damage>();
        damage.playerObj = destroyEnemy.playerObj;
        Scene.Frame();
        Assert.Equal((3, 3), (damage.dist, destroyEnemy.dist));
        damage.transform.position = new Vector3(0, 4, 0);
        // roulette is set to 4 so that the camera touch can be seen clearing it.
        Sludgier.roulette = 4;
        Touch(damage, "Untagged");
        Assert.Equal(4, damage.transform.position.y);
        // Touch sends the message to the whole object. Only the camera tag moves it back to y 0
        // and clears roulette.
        Touch(damage, "MainCamera");
        Assert.Equal((0, 0), (damage.transform.position.y, Sludgier.roulette));
    }
}
