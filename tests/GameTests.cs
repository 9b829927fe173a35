using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each job played through the level that the host program builds, by its typed commands. The
/// engine's statics are shared, so all tests stay in this one class and run one after another.
/// </summary>
public class GameTests
{
    private static Host Play(string[] levels, params string[] commands)
    {
        var host = new Host(levels.Select(Host.ParseLevel).ToArray());
        foreach (var command in commands)
        {
            host.Command(command);
        }
        return host;
    }

    private static Host Play(string level, params string[] commands) => Play(new[] { level }, commands);

    private static Constants.Colors Colour(Host host) => host.controller.stir.stateMachine.GetCurrentState();

    [Fact]
    public void DropRecordsTheItemAndAMissPutsItBack()
    {
        var host = Play("Goat:YELLOW:NONE");
        var places = host.controller.items.gameObject.GetComponentsInChildren<DragAndDrop>().Select(item => item.transform.position).ToArray();

        host.Command("miss Lava");
        Assert.Empty(host.controller.ings);
        Assert.Equal(42, host.controller.items.childCount);
        Assert.Equal(places, host.controller.items.gameObject.GetComponentsInChildren<DragAndDrop>().Select(item => item.transform.position));

        host.Command("drop Lava");
        Assert.Equal(new[] { "Lava" }, host.controller.ings);
        Assert.Equal(41, host.controller.items.childCount);
    }

    [Fact]
    public void StirButtonsRecordAndStirThePotUntilTheClipEnds()
    {
        var host = Play("Goat:YELLOW:NONE", "right");
        Assert.Equal(new[] { "SR" }, host.controller.ings);
        Assert.False(host.controller.stir.IsIdle());

        host.Command("wait 1");
        Assert.True(host.controller.stir.IsIdle());

        host.Command("drop Bone Dust");
        host.Command("left");
        Assert.Equal(new[] { "SL", "Bone Dust", "SR" }, host.controller.ings);
        Assert.False(host.controller.stir.IsIdle());
    }

    [Fact]
    public void AnOppositePairCancelsOnlyWhenAddedOneRightAfterTheOther()
    {
        var host = Play("Goat:YELLOW:NONE", "drop Lava", "drop Stardust");
        Assert.Empty(host.controller.ings);

        host.Command("drop Lava");
        host.Command("drop Bone Dust");
        host.Command("drop Stardust");
        Assert.Equal(new[] { "Stardust", "Bone Dust", "Lava" }, host.controller.ings);
    }

    [Theory]
    [InlineData("Witch:YELLOW:NONE", "drop Mermaid Findust;drop Mermaid Findust", Constants.Colors.CYAN)]
    [InlineData("Devil:MOUSTARD:NONE", "drop Kraken Ink;right;right", Constants.Colors.RED)]
    [InlineData("Warrior:RED:NONE", "right;drop Eye of The Tiger;left", Constants.Colors.GREEN)]
    [InlineData("Goat:ORANGE:NONE", "drop Dragon's Claw;drop Grave Dirt", Constants.Colors.RED)]
    [InlineData("Taurus:MOUSTARD:NONE", "drop Bone Dust;right", Constants.Colors.CYAN)]
    [InlineData("Heretic:GREEN:NONE", "drop Stardust;left", Constants.Colors.BLUE)]
    public void EachCreatureMovesOnARecipeAndClearsTheList(string level, string commands, Constants.Colors expected)
    {
        var host = Play(level, commands.Split(';'));
        Assert.Equal(expected, Colour(host));
        Assert.Empty(host.controller.ings);
    }

    [Fact]
    public void TheSameItemsInTheWrongOrderDoNotMatch()
    {
        var host = Play("Goat:ORANGE:NONE", "drop Grave Dirt", "drop Dragon's Claw");
        Assert.Equal(Constants.Colors.ORANGE, Colour(host));
        Assert.Equal(new[] { "Dragon's Claw", "Grave Dirt" }, host.controller.ings);
    }

    [Fact]
    public void AColourChangeTintsThePotAndRestartsTheTimer()
    {
        var host = Play("Witch:YELLOW:NONE", "wait 5");
        Assert.StartsWith("Potion Burns in: 24", host.pot.GetComponent<Timer>().timerText.text);

        host.Command("drop Grave Dirt");
        Assert.Equal(Constants.Colors.ORANGE, Colour(host));
        Assert.Equal(new Color(1, .23f, 0), host.pot.GetComponent<SpriteRenderer>().color);
        Assert.StartsWith("Potion Burns in: 29", host.pot.GetComponent<Timer>().timerText.text);
    }

    [Fact]
    public void TheTimerRunningOutEndsTheGameAndRestartReloadsTheLevel()
    {
        var host = Play("Witch:YELLOW:GREEN", "drop Grave Dirt", "wait 29");
        Assert.Null(host.EndCanvas());

        host.Command("wait 2");
        Assert.Equal("Game Over / Restart", host.EndCanvas());

        host.Command("click");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(Constants.Colors.YELLOW, Colour(host));
        Assert.Equal(42, host.controller.items.childCount);
        Assert.Null(host.EndCanvas());
    }

    [Fact]
    public void ReachingTheEndColourWinsAndNextLevelLoadsTheNextOne()
    {
        var host = Play(new[] { "Witch:YELLOW:ORANGE", "Devil:CYAN:GREEN" }, "drop Grave Dirt");
        Assert.Equal("Win / Next level", host.EndCanvas());

        host.Command("click");
        Assert.Equal(1, Application.loadedLevel);
        Assert.IsType<Devil>(host.controller.stir.stateMachine);
        Assert.Equal(Constants.Colors.CYAN, Colour(host));
        Assert.Null(host.EndCanvas());

        host.Command("drop Dragon's Blood");
        Assert.StartsWith("There is no level 2.", host.Command("click"));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void EmptyingTheTrayEndsTheGame()
    {
        var host = Play("Taurus:BLUE:NONE");
        foreach (var name in Host.INGREDIENTS.SelectMany(name => Enumerable.Repeat(name, 3)))
        {
            Assert.Null(host.EndCanvas());
            host.Command("drop " + name);
        }
        Assert.Equal(0, host.controller.items.childCount);
        Assert.Equal("Game Over / Restart", host.EndCanvas());
        Assert.StartsWith("There is no Lava in the tray.", host.Command("drop Lava"));

        // Neighbours in INGREDIENTS are opposites and cancel, so the last four items alone make the
        // Devil's recipe to its end colour: the last item in the tray wins.
        host = Play("Devil:MOUSTARD:ORANGE", Host.INGREDIENTS.Concat(Host.INGREDIENTS).Concat(Host.INGREDIENTS.Take(10))
            .Concat(new[] { "Eye of The Tiger", "Flies", "Dragon's Claw", "Wings of a Bat" }).Select(name => "drop " + name).ToArray());
        Assert.Equal(0, host.controller.items.childCount);
        Assert.Equal("Win / Next level", host.EndCanvas());
    }

    [Theory]
    [InlineData()]
    [InlineData("Wizard:YELLOW:GREEN")]
    [InlineData("Witch:YELLOW:PINK")]
    [InlineData("Witch:YELLOW")]
    public void AnUnknownLevelIsRefusedWithUsage(params string[] args)
    {
        Assert.Equal(2, Host.Main(args));
    }
}
