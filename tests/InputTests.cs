/*
 * Passes Run a setup line (the level, the scripts and SCRIPT.FIELD=VALUE settings), plus commands,
 * then matches the text printed at each command's index. Some checks read state afterward instead:
 * the scene through Host.Find, a private field by reflection, and files in the working folder.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Scene;

public class InputTests
{
    [Theory]
    [InlineData("HintSixShooter", "loder loderIn lock fire")]
    [InlineData("HintVolcanic", "bullet unlock tigger")]
    [InlineData("HintdoubleNali", "bullet bulletIn loderBand trigger")]
    [InlineData("HintSingleNali", "loading bulletIn loadingOut Ghora fire")]
    [InlineData("HintBomb", "unlockPin explosion")]
    [InlineData("levelSelection", "")]
    public void HintHandPlaysTheLevelsStepsAndWrapsRound(string level, string states)
    {
        var order = states.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var expected = order.Concat(order.Take(1));
        // There is one press more than there are states, so HintBomb's two states expect
        // unlockPin, explosion, unlockPin, and levelSelection's single press expects no hand line
        // at all.
        var steps = Run($"{level} handmovement", Enumerable.Repeat("press handmovement.ForHand", order.Length + 1).ToArray());
        Assert.Equal(expected.Select(s => $"hand plays {s}"), string.Concat(steps).Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("hand")));
    }

    [Fact]
    public void BombPinFollowsThePointerAndLogsPinBetweenMaxpositionAndZero()
    {
        var down = Run("Bomb bombDrag bombDrag.maxposition=-30", "drag bombDrag -40", "show bombDrag");
        // Drag -40 moves the pointer in four steps of -10, and the test expects pin printed on
        // each of them.
        Assert.Equal(4, Count(down[1], "pin"));
        Assert.Contains("bombDrag shown at (20.0, -40.0, 0.0)", down[2]);
        var up = Run("Bomb bombDrag bombDrag.maxposition=-30", "drag bombDrag 20", "show bombDrag");
        Assert.Equal(1, Count(up[1], "pin"));
        Assert.Contains("bombDrag shown at (20.0, 20.0, 0.0)", up[2]);
    }

    [Fact]
    public void HealthBarFollowsItsTargetAndGoesWithIt()
    {
        var steps = Run("Field HealthBar HealthBar.position=2", "show HealthBar", "show target", "destroy target", "show HealthBar");
        Assert.Contains("target shown at (30.0, 0.0, 0.0)", steps[2]);
        Assert.Contains("HealthBar shown at (30.0, 2.0, 10.0)", steps[1]);
        Assert.Contains("no object HealthBar", steps[4]);
    }

    [Fact]
    public void ScreenshotWritesNumberedPngsOnReturn()
    {
        foreach (var file in Directory.GetFiles(".", "transport*.png")) File.Delete(file);
        // Numbering restarts from zero. The second Run goes on at 2 because PlayerPrefs keeps the
        // count in its file, and Space writes nothing.
        PlayerPrefs.SetInt("Screen", 0);
        Run("Field ScreenCap", "key Return", "key Space", "key Return");
        Run("Field ScreenCap", "key Return");
        Assert.Equal(new[] { "transport0.png", "transport1.png", "transport2.png" },
            Directory.GetFiles(".", "transport*.png").Select(Path.GetFileName).Order());
        var png = File.ReadAllBytes("transport0.png");
        // Width sits at byte 16, after the 8-byte signature, IHDR's 4-byte length and its 4-byte
        // type, and height sits at 20. 2400 by 1440 is 800 by 480 times three.
        Assert.Equal(2400, BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)));
        Assert.Equal(1440, BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)));
    }

    [Fact]
    public void TouchSendsOnMouseDownToTheObjectUnderIt()
    {
        var screenPoint = typeof(bombDrag).GetField("screenPoint", BindingFlags.Instance | BindingFlags.NonPublic);
        Run("Field TouchToMouse bombDrag", "touch bombDrag");
        // An object at z 0 gets screen z 10 from the camera at -10. The second run expects the
        // field to stay at zero.
        Assert.Equal(10f, ((Vector3)screenPoint.GetValue(Host.Find("bombDrag").GetComponent<bombDrag>())).z);
        Run("Field TouchToMouse bombDrag", "touch TrigrButton");
        Assert.Equal(0f, ((Vector3)screenPoint.GetValue(Host.Find("bombDrag").GetComponent<bombDrag>())).z);
    }
}
