/*
 * Drives weapon scenes through Scene.Run and checks the printed lines for firing, magazine, reload
 * and zoom. steps[0] holds the build's output and steps[i] the i-th command's output; each Run
 * call rebuilds the scene, so rounds and cooldowns start fresh.
 */
using System.Linq;
using Xunit;
using static Scene;

public class MagazineTests
{
    const string Pistol = "pistol ForTrigger ForTrigger.tag=Pistol";

    [Fact]
    public void PistolFiresSevenShotsFromAFullMagazine()
    {
        // Eight wait/click pairs at indices 7 to 22, one more than a full magazine; each 0.3 s
        // wait clears the 0.2 s window in which a shot is refused.
        var shots = Enumerable.Range(0, 8).SelectMany(_ => new[] { "wait 0.3", "click TrigrButton" });
        // Index 1 clicks with no magazine, 2 inserts it, 4 fires, 5 pulls it out and 6 puts it
        // back, so the reinserted magazine must hold seven rounds again.
        var steps = Run(Pistol, new[] { "click TrigrButton", "press ForTrigger.MagzinDown", "wait 0.3", "click TrigrButton",
            "press ForTrigger.MagzinDown", "press ForTrigger.MagzinDown" }.Concat(shots).ToArray());
        Assert.Contains("FireEffect hidden", steps[0]);
        Assert.Contains("reload hidden", steps[0]);
        Assert.DoesNotContain("fire", steps[1]);
        Assert.Contains("mag plays magzine", steps[2]);
        Assert.Contains("trg_click sounds click", steps[2]);
        Assert.Contains("trig plays fire", steps[4]);
        Assert.Contains("trg_sound sounds fire", steps[4]);
        Assert.Contains("mag plays magzineOut", steps[5]);
        Assert.Contains("reload shown", steps[5]);
        Assert.Contains("reload hidden", steps[6]);
        // The range 7..21 covers indices 7 to 20, seven wait/click pairs, each firing once.
        Assert.Equal(7, Count(string.Concat(steps[7..21]), "trig plays fire"));
        Assert.Contains("reload shown", steps[20]);
        Assert.DoesNotContain("fire", steps[22]);
    }

    [Fact]
    public void PistolRefusesAShotInside0Point2SecondsAndFiresOnceAPress()
    {
        var steps = Run(Pistol, "press ForTrigger.MagzinDown", "wait 0.3", "click TrigrButton", "click TrigrButton",
            "wait 0.3", "hold TrigrButton 1");
        Assert.Contains("trig plays fire", steps[3]);
        Assert.DoesNotContain("trig plays fire", steps[4]);
        // Holding the button for a second after the cooldown still fires only once.
        Assert.Equal(1, Count(steps[6], "trig plays fire"));
    }

    [Theory]
    [InlineData("Uzi", 28)]
    [InlineData("Final-Sniper", 15)]
    [InlineData("Final-m18", 19)]
    public void AutomaticFiresWhileHeldUntilTheLevelsRoundsAreGone(string level, int rounds)
    {
        // Ten seconds of holding outlasts every magazine here, so the count equals the level's
        // full load.
        var steps = Run($"{level} ForTrigger", "press ForTrigger.MagzinDown", "hold TrigrButton 10");
        Assert.Equal(rounds, Count(steps[2], "trig plays fire"));
        Assert.Contains("reload shown", steps[2]);
    }

    [Theory]
    [InlineData(Pistol, "click ForTrigger")]
    [InlineData("Uzi ForTrigger", "hold ForTrigger 0.1")]
    public void PressAwayFromTheTriggerButtonClicksWithoutFiring(string scene, string press)
    {
        var steps = Run(scene, "press ForTrigger.MagzinDown", "wait 0.3", press);
        Assert.Contains("trg_click sounds click", steps[3]);
        Assert.DoesNotContain("Exception", steps[3]);
        Assert.DoesNotContain("trig plays fire", steps[3]);
    }

    [Fact]
    public void ZoomSwapsButtonsAndMovesTheCamera()
    {
        var steps = Run("pistol ForZoom", "press ForZoom.ZoomIn", "show Mcam", "show pos1", "press ForZoom.ZoomOut",
            "show Mcam", "show pos2");
        Assert.Contains("Zoom_In hidden", steps[0]);
        // Mcam's printout must equal pos1's with the name swapped, so zooming in gives the camera
        // pos1's printed state.
        Assert.Equal(steps[3].Replace("pos1", "Mcam"), steps[2]);
        Assert.Contains("Zoom_In shown", steps[4]);
        Assert.Contains("Zoom_Out hidden", steps[4]);
        Assert.Equal(steps[6].Replace("pos2", "Mcam"), steps[5]);
    }
}
