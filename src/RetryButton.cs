/*
 * Reloads the scene named "main" when a touch is lifted while over this object's GUI texture.
 */
using UnityEngine;

[System.Serializable]
public class RetryButton : MonoBehaviour
{
    public RetryButton()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        int count;

        Touch touch;
        var touches = Input.touches;
        count = touches.Length;
        for (var index = 0; index < count; index++)
        {
            touch = touches[index];
            if (guiTexture.HitTest(touch.position))
            {
                // Waiting for the Ended phase means a finger dragged off the texture before
                // lifting triggers nothing.
                if (touch.phase == TouchPhase.Ended)
                {
                    Application.LoadLevel("main");
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
