using UnityEngine;

/// <summary>
/// A touch area of the screen, a Rect in GUI coordinates from the top-left.
/// </summary>
public class TouchScreenVal
{
    public Rect area;

    // The drag of a touch moving inside the area, zero when there is none.
    public Vector2 OnDragDirection(bool invertY)
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Moved && isInside(touch))
            {
                return new Vector2(touch.deltaPosition.x, invertY ? -touch.deltaPosition.y : touch.deltaPosition.y);
            }
        }
        return new Vector2(0, 0);
    }

    // Touches come from the bottom-left, so their y is turned with Screen.height.
    protected bool isInside(Touch touch)
    {
        return area.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y));
    }
}

/// <summary>
/// A touch button (the zoom button): its area and its texture.
/// </summary>
public class TouchScreenVal1 : TouchScreenVal
{
    public Texture2D texture;

    // True while a touch that is down lies inside the area.
    public bool OnTouchPress()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled && isInside(touch))
            {
                return true;
            }
        }
        return false;
    }

    // True on the frame that a touch inside the area ends.
    public bool OnTouchRelease()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Ended && isInside(touch))
            {
                return true;
            }
        }
        return false;
    }

    public void Draw()
    {
        GUI.DrawTexture(area, texture);
    }
}

/// <summary>
/// The shoot button, which behaves as the zoom button does.
/// </summary>
public class TouchScreenVal2 : TouchScreenVal1
{
}
