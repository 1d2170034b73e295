// Stand-in for the ZPlayerPrefs secure-prefs package: an int is kept encrypted in PlayerPrefs
// under a hashed key, so a plain PlayerPrefs read of the same key does not see it.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class ZPlayerPrefs
{
    static readonly byte[] secret = Encoding.UTF8.GetBytes("offroad-prefs");

    static string HashedKey(string key)
    {
        return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(key)));
    }

    static byte[] Mask(string key, byte[] data)
    {
        byte[] pad = HMACSHA256.HashData(secret, Encoding.UTF8.GetBytes(key));
        byte[] result = new byte[data.Length];
        for (int i = 0; i < data.Length; i++)
        {
            result[i] = (byte)(data[i] ^ pad[i % pad.Length]);
        }
        return result;
    }

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.SetString(HashedKey(key), Convert.ToBase64String(Mask(key, BitConverter.GetBytes(value))));
    }

    public static int GetInt(string key, int defaultValue, bool isDecrypt)
    {
        if (!isDecrypt)
        {
            return PlayerPrefs.GetInt(key, defaultValue);
        }
        string stored = PlayerPrefs.GetString(HashedKey(key), null);
        return stored == null ? defaultValue : BitConverter.ToInt32(Mask(key, Convert.FromBase64String(stored)), 0);
    }
}
