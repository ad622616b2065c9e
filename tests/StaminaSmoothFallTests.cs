/*
 * Runs the plugin's private Update once per frame after setting Time.time, and checks ragdoll
 * control, the fall timer and the passed-out flags as stamina runs out.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class StaminaSmoothFallTests
{
    StaminaSmoothFall plugin = new StaminaSmoothFall();

    // One frame, Update called as the engine does
    void Frame(float time)
    {
        Time.time = time;
        // Update is not public, so it is found by name; renaming it makes GetMethod return null
        // and Invoke throw.
        typeof(StaminaSmoothFall).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin, null);
    }

    [Fact]
    public void RunningOutFallsFiveSecondsThenRestoresControl()
    {
        var data = (Character.localCharacter = new Character()).data;
        data.currentStamina = 0.02f;
        data.passedOut = data.fullyPassedOut = true;
        Frame(10f);
        Assert.Equal(1f, data.currentRagdollControll);

        data.currentStamina = 0.01f;
        // At 0.01 the fall starts: control drops to 0, a 5-second timer is set and both passed-out
        // flags are cleared.
        Frame(11f);
        Assert.Equal((0f, 5f, false, false), (data.currentRagdollControll, data.fallSeconds, data.passedOut, data.fullyPassedOut));

        // Stamina back does not end it early
        data.currentStamina = 1f;
        Frame(15.9f);
        Assert.Equal(0f, data.currentRagdollControll);
        // 16 = 11 + 5, the first frame where control returns and the timer resets.
        Frame(16f);
        Assert.Equal((1f, 0f), (data.currentRagdollControll, data.fallSeconds));
    }

    [Fact]
    public void NoLocalCharacterChangesNothingUntilOneIsThere()
    {
        Character.localCharacter = null;
        // This frame must not throw while localCharacter is null.
        Frame(1f);
        var data = (Character.localCharacter = new Character()).data;
        Frame(2f);
        Assert.Equal(5f, data.fallSeconds);
    }
}
