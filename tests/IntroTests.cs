/*
 * Checks the screens between stages. Tests open a screen, press a GUI button by its caption, and
 * then read Title.levelReached, the saved mark and the level asked for. Others read the labels and
 * buttons the screen draws after a frame.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class IntroTests : Host
{
    static float Height(string name) => Find(name).transform.position.y;

    [Fact]
    public void Outside_raises_the_moat_lines_at_mark_0_and_the_court_lines_at_mark_2()
    {
        Title.levelReached = 0;
        SludgeGun.sludgeFire = true;
        Open<Outside>();
        Press("Cross the Muck Moat");
        // The moat press sets the mark to 1, turns sludgeFire off and asks for Muck Moat, but
        // saves nothing.
        Assert.Equal((1, false, "Muck Moat", -1), (Title.levelReached, SludgeGun.sludgeFire, Application.levelAsked, Saved()));
        // The three moat lines rise to descending heights, while the court line stays at 0 until
        // mark 2.
        Assert.Equal(new[] { 0.5f, 0.45f, 0.4f, 0 }, new[] { "moatLineOne", "moatLineTwo", "moatLineThree", "courtLineOne" }.Select(Height));
        Title.levelReached = 2;
        Open<Outside>();
        Press("Navigate the Courtyard");
        Assert.Equal((3, "Courtyuck", 3), (Title.levelReached, Application.levelAsked, Saved()));
        // At mark 2 the court lines rise instead, and the moat line is left at 0.
        Assert.Equal(new[] { 0.5f, 0.45f, 0 }, new[] { "courtLineOne", "courtLineTwo", "moatLineOne" }.Select(Height));
    }

    [Theory]
    [InlineData(1, 2, 2, "Into the hall!", "Reseptic Hall")]
    [InlineData(10, 10, 11, "I hate stairs...", "Grand Staircase")]
    public void Hall_moves_the_mark_on_and_enters_its_stage(int mark, int next, int saved, string button, string level)
    {
        Title.levelReached = mark;
        Open<Hall>();
        Press(button);
        // At mark 1 the hall moves the mark to 2 and saves 2. At mark 10 it keeps 10 but saves 11.
        Assert.Equal((next, saved, level), (Title.levelReached, Saved(), Application.levelAsked));
    }

    [Fact]
    public void Fight_intro_saves_the_next_mark_and_shows_the_caption_and_button_of_the_mark()
    {
        // At mark 8 the mark stays 8 but 9 is saved. At marks 6 and 9 both move on by one.
        foreach (var (mark, next, saved, button, caption, level) in new[] {
            (6, 7, 7, "Time to rescue them!", "I've reached the dungeon at last!", "Dungeunk"),
            (8, 8, 9, "Bring it on!", "That was close.  Now on to the barracks.", "Barrughs"),
            (9, 10, 10, "Not funny.", "blow the place up.  Sounds like a blast!", "Slurmory") })
        {
            Title.levelReached = mark;
            Open<FightIntro>().gameObject.AddComponent<FightIntroText>();
            Scene.Frame();
            // Contains checks for a label equal to the caption, not a substring of one.
            Assert.Contains(caption, Shown("label"));
            Assert.Equal(new[] { button }, Shown("button"));
            Press(button);
            Assert.Equal((next, saved, level), (Title.levelReached, Saved(), Application.levelAsked));
        }
    }

    [Fact]
    public void Great_intro_saves_the_next_mark_and_offers_its_stage_but_nothing_at_mark_15()
    {
        var stages = new[] { "Great Hall", "Kitchen", "Dining Hall", null, "Bath", "Keep", "Secret Passage" };
        for (int mark = 12; mark <= 18; mark++)
        {
            Title.levelReached = mark;
            Open<GreatIntro>();
            Scene.Frame();
            // Presses whatever button is shown. At mark 15 there is none, so no level is asked
            // for.
            foreach (var button in Shown("button")) Press(button);
            Assert.Equal(stages[mark - 12], Application.levelAsked);
            Assert.Equal(mark == 15 ? 15 : mark + 1, Saved()); // at 15, what 14 saved stays
        }
    }

    [Theory]
    [InlineData(typeof(SludgierIntro), 1, 4, 4, "Sludgier")]
    [InlineData(typeof(LardenIntro), 7, 8, 8, "Larden")]
    [InlineData(typeof(EwtenantIntro), 11, 12, 12, "Ewtenant")]
    [InlineData(typeof(GumpIntro), 19, 19, 20, "Gumptain")]
    [InlineData(typeof(ThroneIntro), 20, 20, 21, "Throne Room")]
    public void One_stage_intro_saves_its_mark_and_enters_its_stage(Type intro, int mark, int next, int saved, string level)
    {
        Title.levelReached = mark;
        Example.Open(intro);
        Scene.Frame();
        // Each of these screens shows exactly one button.
        Press(Shown("button").Single());
        Assert.Equal((next, saved, level), (Title.levelReached, Saved(), Application.levelAsked));
    }

    [Theory]
    [InlineData(typeof(BossOneText), 0, 5, "'That's the idea!'")]
    [InlineData(typeof(EwInText), 0, 4, "'Oh no, anyone but the Ewtenant!'")]
    [InlineData(typeof(gooInText), 0, 3, "'Enough, Slushie!  I, the Gooneral, not only have a shield")]
    [InlineData(typeof(UnderIntroText), 4, 3, "Aha!  A sewer!")]
    [InlineData(typeof(UnderIntroText), 6, 3, "May as well keep going.")]
    [InlineData(typeof(UnderIntroText), 5, 0, null)]
    public void Story_captions_show_their_lines(Type text, int mark, int lines, string line)
    {
        Title.levelReached = mark;
        Example.Open(text);
        Scene.Frame();
        // Counts every label shown; UnderIntroText at mark 5 shows none.
        Assert.Equal(lines, Shown("label").Length);
        if (line != null) Assert.Contains(line, Shown("label"));
    }

    [Theory]
    [InlineData(typeof(ADemo), -12, 0, "Use W, A, and D or the arrow keys to move and jump.")]
    [InlineData(typeof(ADemo), -9.9f, 0, null)]
    [InlineData(typeof(ADemo), 70, 0, "These heal you.")]
    [InlineData(typeof(ADemo), 72, 0, null)]
    [InlineData(typeof(Sewer), 40, 0, "Goo walls are sticky. Climb by jumping against them repeatedly.")]
    [InlineData(typeof(Sewer), 42.1f, 0, null)]
    [InlineData(typeof(Sewer), 40, -5, null)]
    [InlineData(typeof(Courtyuck), 83, 0, "Remove platforms by clicking them without Floor equipped.")]
    [InlineData(typeof(Courtyuck), 79.9f, 0, null)]
    public void Stage_hints_show_by_the_players_position(Type stage, float x, float y, string hint)
    {
        // checkPoint is static and is reset so that each stage opens without one.
        Checkpoints.checkPoint = false;
        Example.Open(stage);
        Find("playerObj").transform.position = new Vector3(x, y, 0);
        Scene.Frame();
        // The hint shows alone at the listed spots. Just outside its range, such as x -9.9 or y
        // -5, no label shows.
        Assert.Equal(hint == null ? new string[0] : new[] { hint }, Shown("label"));
    }
}
