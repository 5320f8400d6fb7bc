/*
 * Stores game settings, battle ids and last-login data in PlayerPrefs under fixed keys, with
 * getters that supply a default when a key is missing. InitResolution records the screen size the
 * first time it runs, then reapplies the saved quality, which sets the quality level and either
 * restores that size or scales the width down to 750. Passwords are AES-encrypted with a key from
 * the device identifier before storing and decrypted on read. Some setters flush with
 * PlayerPrefs.Save at once; others leave the write to a later save.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public class GameSettingUtils {

    private const string IS_OPEN_VIBRATE = "isOpenVibrate";
    private const string IS_OPEN_SOUND = "isOpenSound";
    private const string BGM_SOUND_VALUE = "bgmSoundValue";
    private const string EFFECT_SOUND_VALUE = "effectSoundValue";
    private const string GMEVOICE_SOUND_VALUE = "gmeVoiceSoundValue";
    private const string GMEVOICE_MIC_ENABLE = "gmeVoiceMicEnable";
    private const string GMEVOICE_SPEAKER_ENABLE = "gmeVoiceSpeakerEnable";
    private const string BATTLE_POINTS = "battlePoints";
    private const string BATTLE_ROOMID = "battleRoomId";
    private const string BATTLE_MISSIONID = "battleMissionId";

    private const string GAME_QUALITY = "gameQuality";

    private const string LAST_LOGIN_TYPE = "lastLoginType";

    private const string LAST_ACCOUNT = "lastAccount";

    private const string LAST_PASSWORD = "lastPassword";

    private const string SOUND_TYPE = "Sound";
    private const string MUSIC_TYPE = "Music";

    /// <summary>
    /// Screen size from the first InitResolution call; a height of 0 tells InitResolution it has
    /// not captured yet.
    /// </summary>
    static int originWidth;
    static int originHeight;

    public static void SetSound(int value)
    {
        PlayerPrefs.SetInt(SOUND_TYPE, value);
    }

    public static int GetSound()
    {
        // Defaults to 1 when the key was never set, as does GetMusic.
        return PlayerPrefs.GetInt(SOUND_TYPE, 1);
    }

    public static void SetMusic(int value)
    {
        PlayerPrefs.SetInt(MUSIC_TYPE, value);
    }

    public static int GetMusic()
    {
        return PlayerPrefs.GetInt(MUSIC_TYPE, 1);
    }

    /// <summary>
    /// Saves five values and flushes them; the mic and speaker flags are saved through SetGMEVoice
    /// instead.
    /// </summary>
    public static void SaveSettingValue(bool isOpenVibrate, bool isOpenSound, float bgmSoundValue, float effectSoundValue, float gVoiceSoundValue)
    {
        PlayerPrefs.SetInt(IS_OPEN_VIBRATE, isOpenVibrate ? 1 : 0);
        PlayerPrefs.SetInt(IS_OPEN_SOUND, isOpenSound ? 1 : 0);
        PlayerPrefs.SetFloat(BGM_SOUND_VALUE, bgmSoundValue);
        PlayerPrefs.SetFloat(EFFECT_SOUND_VALUE, effectSoundValue);
        PlayerPrefs.SetFloat(GMEVOICE_SOUND_VALUE, gVoiceSoundValue);
        PlayerPrefs.Save();
        Debug.Log("-----save game setting value success-----");
    }

    public static void InitResolution()
    {
        // Captured only once, because LowResolustion shrinks Screen.width and Screen.height, and
        // HighResolustion must still restore the full size.
        if(originHeight==0)
        {
            originHeight = Screen.height;
            originWidth = Screen.width;
        }

        // Must follow the capture, since both resolution helpers read the stored size.
        SetGameQuality(GetGameQuality());
    }

    static void HighResolustion()
    {
        // Relies on InitResolution having captured the size first.
        Screen.SetResolution(originWidth, originHeight, true);
    }

    static void LowResolustion()
    {
        // Screens 750 wide or narrower are left as they are.
        if(originWidth>750)
        {
            float rate = (float)originWidth / originHeight;
            // Keeps the aspect ratio: 1440x2560 gives rate 0.5625 and h = (int)(750 / 0.5625) =
            // 1333.
            int h = (int)(750 / rate);
            Screen.SetResolution(750, h, true);
        }

    }
    

    public static void SetGameQuality(int index)
    {
        // An index that matches no case changes neither quality nor resolution but is still saved.
        GameQuality quality = (GameQuality)index;
        switch (quality)
        {
            case GameQuality.Low:
                // Low uses quality level 1 and the others 0, so Low and Middle differ only in
                // quality level, Middle and High only in resolution.
                QualitySettings.SetQualityLevel(1);
                LowResolustion();
                break;
            case GameQuality.Middle:
                QualitySettings.SetQualityLevel(0);
                LowResolustion();
                break;
            case GameQuality.High:
                QualitySettings.SetQualityLevel(0);
                HighResolustion();
                break;
        }

        // Written without PlayerPrefs.Save, unlike the battle ids.
        PlayerPrefs.SetInt(GAME_QUALITY, (int)quality);
    }

    public static int GetGameQuality()
    {
        // Defaults to High when never saved.
        return PlayerPrefs.GetInt(GAME_QUALITY, (int)GameQuality.High);
    }
    
    public static void SaveRoomId(int roomId)
    {
        Debug.Log("--------------------------------" + roomId);
        PlayerPrefs.SetInt(BATTLE_ROOMID, roomId);
        PlayerPrefs.Save();
    }
    
    public static int GetRoomId()
    {
        return PlayerPrefs.GetInt(BATTLE_ROOMID, 0);
    }
    
    public static void SaveMissionId(int missionId)
    {
        Debug.Log("--------------------------------" + missionId);
        PlayerPrefs.SetInt(BATTLE_MISSIONID, missionId);
        PlayerPrefs.Save();
    }
    
    public static int GetMissionId()
    {
        return PlayerPrefs.GetInt(BATTLE_MISSIONID, 0);
    }

    public static void SaveBattlePoints(string points)
    {
        // The string is stored as given, with no parsing.
        PlayerPrefs.SetString(BATTLE_POINTS, points);
        PlayerPrefs.Save();
    }

    public static string GetBattlePoints()
    {
        return PlayerPrefs.GetString(BATTLE_POINTS, string.Empty);
    }

    public static int GetIsOpenVibrate()
    {
        // Vibrate and sound default to 1 when never saved.
        if (!PlayerPrefs.HasKey(IS_OPEN_VIBRATE))
            return 1;
        return PlayerPrefs.GetInt(IS_OPEN_VIBRATE);
    }

    public static int GetIsOpenSound()
    {
        if (!PlayerPrefs.HasKey(IS_OPEN_SOUND))
            return 1;
        // Its default of 1 is never used, since a missing key has already returned.
        return PlayerPrefs.GetInt(IS_OPEN_SOUND, 1);
    }

    public static float GetBgmSoundValue()
    {
        // Volumes default to 0.5 when never saved.
        if (!PlayerPrefs.HasKey(BGM_SOUND_VALUE))
            return 0.5f;
        return PlayerPrefs.GetFloat(BGM_SOUND_VALUE);
    }

    public static float GetEffectSoundValue()
    {
        if (!PlayerPrefs.HasKey(EFFECT_SOUND_VALUE))
            return 0.5f;
        return PlayerPrefs.GetFloat(EFFECT_SOUND_VALUE);
    }

    public static float GetGVoiceSoundValue()
    {
        if (!PlayerPrefs.HasKey(GMEVOICE_SOUND_VALUE))
            return 0.5f;
        return PlayerPrefs.GetFloat(GMEVOICE_SOUND_VALUE);
    }

    public static void SetGMEVoice(int micenable, int speakerable)
    {
        PlayerPrefs.SetInt(GMEVOICE_MIC_ENABLE, micenable);
        PlayerPrefs.SetInt(GMEVOICE_SPEAKER_ENABLE, speakerable);
        PlayerPrefs.Save();
        Debug.LogWarning("save gme voice success");
    }

    public static int GetGMEMicEnable()
    {
        // Mic and speaker flags default to 0 when never saved.
        return PlayerPrefs.GetInt(GMEVOICE_MIC_ENABLE, 0);
    }

    public static int GetGMESpeaderEnable()
    {
        return PlayerPrefs.GetInt(GMEVOICE_SPEAKER_ENABLE, 0);
    }

    /// <summary>
    /// The password is encrypted before storing; none of the three values is flushed with Save
    /// here.
    /// </summary>
    public static void SaveLastAccount(int type = 0, string account = "", string password = "")
    {
        PlayerPrefs.SetInt(LAST_LOGIN_TYPE, type);
        PlayerPrefs.SetString(LAST_ACCOUNT, account);
        PlayerPrefs.SetString(LAST_PASSWORD, EncryptPassword(password));
    }

    public static int GetLastLoginType()
    {
        return PlayerPrefs.GetInt(LAST_LOGIN_TYPE, 0);
    }

    public static string GetLastLoginAccount()
    {
        return PlayerPrefs.GetString(LAST_ACCOUNT, string.Empty);
    }

    public static string GetLastLoginPassword()
    {
        // Whatever is stored goes through DecryptPassword, which hands back values it cannot
        // decrypt unchanged.
        return DecryptPassword(PlayerPrefs.GetString(LAST_PASSWORD, string.Empty));
    }

    // AES with a key from the device id; stored as Base64 of the random IV followed by the cipher text.
    static Aes DeviceAes()
    {
        // Aes.Create gives each instance a fresh random IV, so encrypting the same password twice
        // gives different stored text.
        Aes aes = Aes.Create();
        using (SHA256 sha = SHA256.Create())
            aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(SystemInfo.deviceUniqueIdentifier));
        return aes;
    }

    internal static string EncryptPassword(string password)
    {
        using (Aes aes = DeviceAes())
        using (ICryptoTransform encryptor = aes.CreateEncryptor())
        {
            byte[] plain = Encoding.UTF8.GetBytes(password);
            // The default CBC mode with PKCS7 padding fills whole 16-byte blocks: a 5-byte
            // password gives 16 cipher bytes, 32 stored bytes with the IV, and 44 Base64
            // characters.
            byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
            byte[] stored = new byte[aes.IV.Length + cipher.Length];
            aes.IV.CopyTo(stored, 0);
            cipher.CopyTo(stored, aes.IV.Length);
            return Convert.ToBase64String(stored);
        }
    }

    // A value that does not decrypt was stored as plain text by an earlier build and is returned as it is.
    internal static string DecryptPassword(string stored)
    {
        try
        {
            // Bad Base64 throws FormatException, and data shorter than 16 bytes makes ArraySegment
            // throw ArgumentException; both reach the catch.
            byte[] data = Convert.FromBase64String(stored);
            using (Aes aes = DeviceAes())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, new ArraySegment<byte>(data, 0, 16).ToArray()))
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 16, data.Length - 16));
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is CryptographicException)
        {
            // A padding failure, such as one from a key of another device, raises
            // CryptographicException and also lands here.
            return stored;
        }
    }
}
