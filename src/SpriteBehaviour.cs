/*
 * Exposes a serialized sprite, and on Start loads bytes through Util.GetBytesByRes and logs them
 * as an error.
 */
using UnityEngine;
using LuaFramework;

public class SpriteBehaviour : MonoBehaviour
{
    [SerializeField]
    private Sprite _sprite;

    public Sprite SpriteTexture
    {
        get
        {
            return _sprite;
        }
    }
    

    void Start()
    {
        byte[] fileByte = Util.GetBytesByRes();
        Debug.LogError(fileByte);
    }
}
