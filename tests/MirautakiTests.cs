/*
 * The tests drive Mirautaki.Play with scripted lines and check the text of the last frame it
 * prints. Each Play call loads the scene again, which clears the world and builds new objects, so
 * calls within one test don't share scene objects.
 */
using System.IO;
using Xunit;

// one class, so the tests run one at a time: the engine stand-in is static
public class MirautakiTests
{
    /// <summary>
    /// Plays the lines in the scene the start builds and gives the last screen.
    /// </summary>
    static string Play(params string[] lines)
    {
        var output = new StringWriter();
        Mirautaki.Play(new StringReader(string.Join("\n", lines)), output);
        var screen = output.ToString();
        // Keeps only the last frame's block. For example, Play("R", "R") prints three blocks, for
        // "", "R" and "R".
        return screen.Substring(screen.LastIndexOf("-- "));
    }

    [Fact]
    public void RClosesAndReopensTheInstructions()
    {
        // With no lines, only the opening empty-line frame runs.
        Assert.Contains("instructions: open", Play());
        Assert.Contains("instructions: closed", Play("R"));
        Assert.Contains("instructions: open", Play("R", "R"));
    }

    [Fact]
    public void CollectingLightsEachItemAndTakesItOutOfTheWorld()
    {
        var screen = Play("enter batteryb", "enter batteryg", "enter oil");
        // The trailing newline also checks that the map is not lit.
        Assert.Contains("lit: batteryb batteryg oil\n", screen);
        // The world list now starts with Player and warrior, so the three collected objects are
        // gone from it.
        Assert.Contains("world: Player warrior", screen);
    }

    [Fact]
    public void TheWarriorGivesTheMap()
    {
        var screen = Play("enter warrior");
        Assert.Contains("interact: You got a map!", screen);
        Assert.Contains("lit: map", screen);
        Assert.DoesNotContain("You got a map!", Play("enter warrior", "exit warrior"));
    }

    [Fact]
    public void TheVehicleMovesOnlyWithEverything()
    {
        Assert.Contains("vehicle: Collect items to move", Play("enter vehicle"));
        Assert.Contains("vehicle: Collect items to move", Play("enter batteryb", "enter batteryg", "enter oil", "enter vehicle"));
        Assert.Contains("vehicle: READY TO MOVE!", Play("enter batteryb", "enter batteryg", "enter oil", "enter warrior", "enter vehicle"));
        // The newline right after the label checks that the vehicle text is empty after exit.
        Assert.Contains("vehicle: \n", Play("enter vehicle", "exit vehicle"));
    }

    [Fact]
    public void SeanSaysWhoHeIs()
    {
        Assert.Contains("Sean: Sean Madinson", Play("enter Sean"));
        Assert.DoesNotContain("Madinson", Play("enter Sean", "exit Sean"));
    }

    [Fact]
    public void PickupFillsTheFirstFreeSlotUntilAllAreFull()
    {
        // The first item goes to slot 0, and its copy of the button is parented there.
        Assert.Contains("slots: True/button False False", Play("enter item"));
        var screen = Play("enter item", "enter item", "enter item", "enter item");
        Assert.Contains("slots: True/button True/button True/button", screen);
        // With only three slots, the fourth item stays in the world between vehicle and chroma.
        Assert.Contains("vehicle item chroma", screen);
    }

    [Fact]
    public void QTogglesSurvivalInstincts()
    {
        var screen = Play("Q");
        Assert.Contains("survival: Survival Instincts On", screen);
        Assert.Contains("shader: lalala", screen);
        screen = Play("Q", "Q");
        Assert.DoesNotContain("Survival Instincts On", screen);
        Assert.Contains("shader: Standard", screen);
    }

    [Fact]
    public void RShowsAndTHidesTheChromaItem()
    {
        Assert.Contains("chroma(hidden)", Play("R", "T"));
        // Chroma is last in the world list and shown without the hidden mark.
        Assert.Contains("item chroma\n", Play("R", "T", "R"));
        Assert.Contains("chroma(hidden)", Play("R", "T", "R", "T"));
    }

    [Fact]
    public void RestartLoadsTheSceneAfresh()
    {
        // Drops the first line, the "-- " marker, which differs because the lines differ, and
        // compares the rest of the last screen.
        var fresh = Play().Split('\n', 2)[1];
        Assert.Equal(fresh, Play("enter batteryb", "enter warrior", "enter item", "Q", "R", "restart").Split('\n', 2)[1]);
    }

    [Fact]
    public void EscapeAndTheQuitButtonEndTheGame()
    {
        // Escape ends the loop after its frame, so "R" is never read and the last block is the
        // Escape one.
        Assert.StartsWith("-- Escape", Play("Escape", "R"));
        Assert.StartsWith("-- quit", Play("quit", "R"));
    }
}
