/*
 * Plays each launcher level through commands and checks the animation, sound and show or hide
 * lines that each command prints. Drags and clicks reach scripts through the pointer and
 * colliders, while press calls a script method directly and then runs one frame. Most tests check
 * a full sequence, loading then firing, and a few check that firing does nothing until the weapon
 * is loaded or locked. Position checks compare two show lines with the object names swapped.
 */
using System.Linq;
using Xunit;
using static Scene;

public class LauncherTests
{
    [Fact]
    public void SixShooterEmptiesFillsAndFiresSix()
    {
        // steps[1] to [5] are the five named commands, and steps[6] to [12] are the seven trigger
        // clicks.
        var steps = Run("SixShooter BulletRounder SixShooterTrigger magzndrg RounderUp",
            new[] { "drag RounderUp 20", "drag magzndrg 20", "drag RounderUp 20", "click TrigrButton",
                "press BulletRounder.LoderAnimtion" }.Concat(Enumerable.Repeat("click TrigrButton", 7)).ToArray());
        // The first RounderUp drag expects no animation. It plays only after magzndrg has been
        // dragged.
        Assert.DoesNotContain("plays", steps[1]);
        Assert.Contains("magzndrg plays BulletRounder", steps[2]);
        Assert.Contains("RounderInSound sounds InSound", steps[2]);
        Assert.Contains("rounder plays BulletRounderIn", steps[3]);
        Assert.Contains("rounderOutSound sounds OutSound", steps[3]);
        for (int n = 1; n <= 6; n++)
        {
            Assert.Contains($"Bullet{n} hidden", steps[2]);
            Assert.Contains($"Bullet{n} shown", steps[3]);
        }
        Assert.DoesNotContain("fire", steps[4]);
        Assert.Contains("loder plays loder", steps[5]);
        // The range 6..12 excludes 12, so it covers the six shots, and steps[12] is the seventh
        // click, which closes the loader and shows reload.
        foreach (var shot in steps[6..12])
        {
            Assert.Contains("triger plays fire", shot);
            Assert.Contains("shootSound sounds shoot", shot);
            Assert.Contains("BulletFallSound sounds BulletSound", shot);
        }
        Assert.Contains("loder plays loderClose", steps[12]);
        Assert.Contains("reload shown", steps[12]);
    }

    [Fact]
    public void SixShooterDragsFollowThePointerAndActOnlyAboveMaxposition()
    {
        // With maxposition 30, one 20-unit drag stays below it and plays nothing. The object
        // follows the pointer, so the second drag ends 40 above where it started and plays.
        var steps = Run("SixShooter BulletRounder SixShooterTrigger magzndrg RounderUp magzndrg.maxposition=30 RounderUp.maxposition=30",
            "drag magzndrg 20", "drag magzndrg 20", "drag RounderUp 20", "drag RounderUp 20");
        Assert.DoesNotContain("plays", steps[1]);
        Assert.Contains("magzndrg plays BulletRounder", steps[2]);
        Assert.DoesNotContain("plays", steps[3]);
        Assert.Contains("rounder plays BulletRounderIn", steps[4]);
    }

    [Fact]
    public void BazookaLoadsLocksFiresAndResets()
    {
        // GunLock before loading locks nothing. The second GunLock, after LoderAnimtion, plays
        // lockOf.
        var steps = Run("Bazooka ForBazooka", "press ForBazooka.GunLock", "press ForBazooka.LoderAnimtion",
            "press ForBazooka.GunLock", "press ForBazooka.lanch", "press ForBazooka.FireRocket", "show R1", "show R1Pos");
        Assert.DoesNotContain("lockOf", steps[1]);
        Assert.Contains("loder plays loder", steps[2]);
        Assert.Contains("lockOfGun plays lockOf", steps[3]);
        Assert.Contains("rocket plays bulletIn", steps[4]);
        foreach (var line in new[] { "fire plays fire", "BazookaFire sounds fireSound", "ShellSound sounds ShellFallingSound",
            "lockOfGun plays lock", "loder plays loderIn", "loderBullet shown" })
            Assert.Contains(line, steps[5]);
        // Swapping the names makes the lines equal only if R1 is shown or hidden like R1Pos and
        // stands at its position.
        Assert.Equal(steps[7].Replace("R1Pos", "R1"), steps[6]);
    }

    [Fact]
    public void BazookaLoadedButUnlockedFiresNothing()
    {
        // lanch loads but GunLock is never pressed, so FireRocket's output must hold no animation.
        Assert.DoesNotContain("plays", Run("Bazooka ForBazooka", "press ForBazooka.lanch", "press ForBazooka.FireRocket")[2]);
    }

    [Fact]
    public void DoubleRocketLauncherLoadsTwoAndFiresTwo()
    {
        // Two loaded rockets allow two shots: steps[7] and [8] fire, and steps[9] plays loderIn
        // instead.
        var steps = Run("DoubleNali DoubleNali", "press DoubleNali.DoubleNaliloder", "press DoubleNali.lanch",
            "press DoubleNali.lanch2", "press DoubleNali.FireRocket", "press DoubleNali.DoubleNaliloder", "press DoubleNali.Ghora",
            "press DoubleNali.FireRocket", "press DoubleNali.FireRocket", "press DoubleNali.FireRocket", "show R1", "show R1Pos");
        Assert.Contains("NaliFill plays naliOpen", steps[1]);
        Assert.Contains("BulletButton shown", steps[1]);
        Assert.Contains("rocket plays BulletIn", steps[2]);
        Assert.Contains("BulletButton2 shown", steps[2]);
        Assert.Contains("rocket2 plays bullet2In", steps[3]);
        Assert.Contains("BulletButton shown", steps[3]);
        Assert.DoesNotContain("plays", steps[4]);
        Assert.Contains("NaliFill plays NaliClose", steps[5]);
        Assert.Contains("loder plays loder", steps[6]);
        Assert.Contains("fire plays DoubleNAli", steps[7]);
        Assert.Contains("fire plays DoubleNAli", steps[8]);
        Assert.DoesNotContain("DoubleNAli", steps[9]);
        Assert.Contains("loder plays loderIn", steps[9]);
        Assert.Equal(steps[11].Replace("R1Pos", "R1"), steps[10]);
    }

    [Fact]
    public void SingleRocketLauncherOpensLoadsClosesAndFires()
    {
        // FireRocket at steps[3] comes before the loader closes and plays nothing. At steps[6] it
        // fires and plays loderIn.
        var steps = Run("SingelNali SingleNali", "press SingleNali.DoubleNaliloder", "press SingleNali.lanch",
            "press SingleNali.FireRocket", "press SingleNali.DoubleNaliloder", "press SingleNali.LoderAnimtion",
            "press SingleNali.FireRocket", "show R1", "show R1Pos");
        Assert.Contains("NaliFill plays naliOpen", steps[1]);
        Assert.Contains("rocket plays BulletIn", steps[2]);
        Assert.DoesNotContain("plays", steps[3]);
        Assert.Contains("NaliFill plays NaliClose", steps[4]);
        Assert.Contains("loder plays loder", steps[5]);
        Assert.Contains("fire plays DoubleNAli", steps[6]);
        Assert.Contains("loder plays loderIn", steps[6]);
        Assert.Equal(steps[8].Replace("R1Pos", "R1"), steps[7]);
    }

    [Fact]
    public void VolcanicPistolFiresOnlyWithABulletIn()
    {
        var steps = Run("Volcanic VolcanicPistol", "press VolcanicPistol.Fire", "press VolcanicPistol.lanch",
            "press VolcanicPistol.Fire", "show bullet1", "show bulletPosition");
        // Fire before lanch puts a bullet in must print no fire line.
        Assert.DoesNotContain("fire", steps[1]);
        Assert.Contains("bullet plays bulletIn", steps[2]);
        Assert.Contains("gun plays fire", steps[3]);
        Assert.Equal(steps[5].Replace("bulletPosition", "bullet1"), steps[4]);
    }

    [Fact]
    public void FireEffectTurnsOffAndOn()
    {
        // Off and On act on the object named Fire, hiding it and then showing it.
        var steps = Run("SixShooter AnimOnOff", "press AnimOnOff.Off", "press AnimOnOff.On");
        Assert.Contains("Fire hidden", steps[1]);
        Assert.Contains("Fire shown", steps[2]);
    }
}
