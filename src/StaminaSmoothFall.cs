using UnityEngine;
using BepInEx;

[BepInPlugin("com.yourname.staminafall", "Stamina Fall with Partial Control Mod", "1.0.2")]
public partial class StaminaSmoothFall : BaseUnityPlugin
{
    /// <summary>
    /// While set, stamina is not checked again until five seconds pass, so regaining stamina does
    /// not cut the fall short.
    /// </summary>
    bool isFalling = false;
    float fallStartTime = 0f;
    Character local;

    void Update()
    {
        // Looked up only while unset, then reused on later frames.
        if (local == null)
            local = Character.localCharacter;

        if (local == null)
            return;

        float currentStamina = local.data.currentStamina;

        // Nothing to do while not falling and stamina remains
        if (!isFalling && currentStamina > 0.01f)
            return;

        // Detect start of fall (stamina hits zero)
        if (!isFalling && currentStamina <= 0.01f)
        {
            isFalling = true;
            fallStartTime = Time.time;

            // Immediately set ragdoll control to zero and start the fall
            local.data.currentRagdollControll = 0f;
            local.data.fallSeconds = 5f;

            // Keep the character from passing out
            local.data.passedOut = false;
            local.data.fullyPassedOut = false;
        }

        // While falling, check for timeout
        if (isFalling)
        {
            // Stop counting after 5 seconds
            if (Time.time - fallStartTime >= 5f)
            {
                // If stamina is still at or below 0.01 on the next frame, another five-second fall
                // starts at once.
                isFalling = false;

                // Restore control
                local.data.currentRagdollControll = 1f;
                local.data.fallSeconds = 0f;
                local.data.passedOut = false;
                local.data.fullyPassedOut = false;
            }
        }
    }
}
