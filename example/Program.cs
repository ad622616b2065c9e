// Does the engine's part: one frame a second, each argument that frame's stamina.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

// Feeds each argument in as the local character's stamina for one frame, with the frame index as
// the clock, runs the plugin's private Update, then prints the resulting character fields.
var plugin = new StaminaSmoothFall();
// Update is non-public, so it is looked up by reflection and invoked each frame.
var update = typeof(StaminaSmoothFall).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance);
var data = (Character.localCharacter = new Character()).data;

for (int frame = 0; frame < args.Length; frame++)
{
    // Arguments parse with invariant culture, so "0.5" works regardless of locale.
    data.currentStamina = float.Parse(args[frame], CultureInfo.InvariantCulture);
    Time.time = frame;
    update.Invoke(plugin, null);
    Console.WriteLine($"{Time.time}s stamina {data.currentStamina} control {data.currentRagdollControll} fall {data.fallSeconds}s passedOut {data.passedOut}");
}
