using UnityEngine;

/// <summary>
/// The game's sound player: UI sounds by the names Text.getAudioName gives.
/// </summary>
public static class BSAudio
{
    static AudioSource uiSource;

    /// <summary>
    /// Plays the UI sound once; a name with no sound shipped plays nothing.
    /// </summary>
    public static void playUI(string audioName)
    {
        if (string.IsNullOrEmpty(audioName))
        {
            return;
        }
        AudioClip clip = Resources.Load<AudioClip>("sound/ui/" + audioName);
        if (clip == null)
        {
            return;
        }
        if (uiSource == null)
        {
            uiSource = new GameObject("UIAudio").AddComponent<AudioSource>();
        }
        uiSource.PlayOneShot(clip);
    }
}
