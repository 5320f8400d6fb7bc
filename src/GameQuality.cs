// Render quality level; GameSettingUtils stores it in PlayerPrefs as its int value (default High).
public enum GameQuality
{
    Low = 0,
    Middle = 1,
    High = 2,
}
