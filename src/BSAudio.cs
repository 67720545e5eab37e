/// <summary>
/// The game's sound player. The engine here has no audio output, so a UI sound is only logged by
/// the name Text.getAudioName gives.
/// </summary>
public static class BSAudio
{
    public static void playUI(string audioName)
    {
        if (!string.IsNullOrEmpty(audioName))
        {
            Log.trace("audio", "ui sound " + audioName);
        }
    }
}
