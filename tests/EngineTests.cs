/*
 * Checks that a copy of an emtiazDribleTEXT popup destroys itself after about two seconds, while
 * the asset it was copied from stays.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineTests
{
    [Fact]
    public void A_copied_popup_removes_itself_when_its_coroutine_ends()
    {
        // The engine and prefs are reset to a fresh temp file, so state from other tests can't
        // change the timing.
        Engine.Reset();
        PlayerPrefs.FilePath = Path.GetTempFileName();
        GameObject popup = null;
        SceneManager.Register(90, "engine_test", () =>
        {
            // The asset is built inside a registered scene that is loaded at once, so popup is set
            // before it is copied.
            popup = Engine.Asset(() => { var p = new GameObject("emtiaz"); p.AddComponent<emtiazDribleTEXT>(); return p; });
        });
        SceneManager.LoadNow(90);
        var copy = Object.Instantiate(popup);
        Engine.RunSeconds(1.9f);
        // At 1.9 seconds the copy still exists.
        Assert.True(copy);
        Engine.RunSeconds(0.2f);
        // By 2.1 seconds the copy is gone, while the source asset is left in place.
        Assert.False(copy);
        Assert.True(popup);
    }
}
