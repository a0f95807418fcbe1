/*
 * Each test starts the "resources" Lua scenario, advances a fixed number of frames, then evaluates
 * one Lua expression over globals the script set and compares the result with expected values.
 * Several globals are usually joined into one comma-separated string, so a single equality checks
 * them all and shows every value when it fails. Run starts and stops its own scenario for each
 * call.
 */
using Xunit;

/// <summary>
/// Runs lua/resources/main.lua (effects by quality, the pool, async loads, bundles, file cache) and
/// reads what it saw.
/// </summary>
public class ResourceTests
{
    static object Run(int frames, string expr)
    {
        LuaRun.Start("resources");
        LuaRun.Frames(frames);
        // The "return " prefix turns the expression into a chunk, and only its first result is
        // kept; the expression is read before Stop, while the scenario still holds its globals.
        object value = LuaRun.Eval("return " + expr)[0];
        LuaRun.Stop();
        return value;
    }

    [Fact]
    public void PooledEffectIsReusedAndRecycledAfterItsDelay()
    {
        // The pool hands back the same instance, the delayed effect is active at its start, it is
        // gone on frame 13, and preOrdered is 3.
        Assert.Equal("true,true,13,3", Run(20, "tostring(sameInstance)..','..tostring(delayActiveAtStart)..','..delayGoneFrame..','..preOrdered"));
    }

    [Fact]
    public void EffectPathFallsBackToTheNearestLowerLevelAndMissingGivesNil()
    {
        Assert.Equal("fx_hit_m,fx_hit,true", Run(3, "nameS..','..nameO..','..tostring(missing)"));
    }

    [Fact]
    public void BundleLoadsAsynchronouslyIntoItsLuaCallbackAndTheFileCacheFindsFiles()
    {
        // The two C# literals form one Lua expression, which also queries the bundle manager
        // binding directly for 'shader_var'.
        string seen = (string)Run(5, "tostring(warmedUp)..','..tostring(unloaded)..','..bundleName..','..tostring(missingBundle)"
            + "..','..tostring(BGAssetBundleManager.IsAssetBundleLoaded('shader_var'))..','..tostring(cachedPath ~= nil)..','..tostring(oldCleared)");
        Assert.Equal("true,true,shader_var,true,true,true,true", seen);
    }

    [Fact]
    public void AsyncLoaderTakesItsEffectWhenTheLoadIsDone()
    {
        Assert.Equal("true,async_a", Run(12, "tostring(loaderChildFrame == reqDoneFrame)..','..reqObject"));
    }

    [Fact]
    public void AsyncCreatePolledByItsOwnerMakesOneInstanceAndADestroyedLoaderGivesItsEffectBack()
    {
        Assert.Equal("1,false,1,false", Run(5, "ownCount..','..tostring(ownHandedOut)..','..loaderGoneCount..','..tostring(loaderGoneHandedOut)"));
    }

    [Fact]
    public void TwoAsyncLoadsOfABundleInAFrameNeedTwoUnloads()
    {
        // Each of the two loads in one frame counts, so the first unload keeps the bundle and only
        // the second releases it.
        Assert.Equal("true,false", Run(3, "tostring(keptAfterOneUnload)..','..tostring(keptAfterTwoUnloads)"));
    }

    [Fact]
    public void UnitLevelSkipsMaskedSuffixes()
    {
        Assert.Equal("unit_a_l,unit_a", Run(3, "unitS..','..unitMasked"));
    }

    [Fact]
    public void OnlyKeptEntriesSurviveRelease()
    {
        Assert.Equal("true,false", Run(3, "tostring(keptEnd)..','..tostring(keptNone)"));
    }

    [Fact]
    public void AsyncCreateAtQualityFourHandsOutTheEmptyPlaceholder()
    {
        Assert.Equal("true,false", Run(3, "tostring(emptyGiven)..','..tostring(emptyLeftOut)"));
    }

    [Fact]
    public void SimulatedDelayHoldsTheLoadForItsTime()
    {
        // Held 0.25 s at 1/30 s frames: done on the pool's 8th update (frame 9), seen by Lua on frame 10.
        Assert.Equal(10d, System.Convert.ToDouble(Run(12, "reqDoneFrame")));
    }
}
