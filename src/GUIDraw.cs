/*
 * Holds two static, assignable strings; label starts empty.
 */
using UnityEngine;

public class GUIDraw : MonoBehaviour
{
    public static string label = string.Empty;
    public static string lblNumHandle = "handleNum:";
}
