using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class StageTests : Host
{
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
            PlayerController.sludge = PlayerController.floor = true;
            Checkpoints.checkPoint = checkPoint;
            var script = Example.Open(stage);
            Thing("Timer").AddComponent<TextMesh>();
            Find("checkPoint")?.transform.position = new Vector3(7, 8, 0);
            Scene.Frame();

            Assert.Equal((maxHP, hP, mark), (PlayerController.maxHP, PlayerController.hP, Title.levelReached));
            var unlocked = new[] { SludgeGun.sludgeFire, FloorGun.makeFloor, Larden.voltGun, BurstGun.burstOn, Keep.liftGun };
            Assert.Equal(spurts, string.Concat("SFVBL".Where((spurt, i) => unlocked[i])));
            Assert.Equal(stage != typeof(MuckMoat), PlayerController.sludge || PlayerController.floor);
            var moved = checkPoint && Find("checkPoint") != null;
            Assert.Equal(moved ? 7 : 0, Find("playerObj")?.transform.position.x ?? 0);
        }
    }
}
