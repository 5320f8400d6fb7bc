/*
 * Moves the object left each frame. Once its screen x drops below minus half of spriteWidth, it
 * jumps right by spriteWidth / 20 + 7.5 world units, which is 9.5 for a spriteWidth of 40.
 */
using UnityEngine;

public class SpriteOffset : MonoBehaviour
{
    public Camera spriteCamera;
    public float speed = 0.1f;
    public float spriteWidth = 40f;

	// Update is called once per frame
	void Update ()
	{
	    transform.Translate(-speed*Time.deltaTime, 0, 0);
	    if (spriteCamera.WorldToScreenPoint(transform.position).x < (-spriteWidth/2))
	    {
            transform.position += new Vector3(spriteWidth / 10 / 2 + 7.5f, 0, 0);
        }
	}
}
