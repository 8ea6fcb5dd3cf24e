using UnityEngine;

/// <summary>
/// The bar that FPSInputController fills over time, from 0 to 200.
/// </summary>
public class HealthSystem
{
    //-----------------------------------
    // Bar Config
    //-----------------------------------
    public float maxValue = 200f;
    Rect barRect;
    bool isVerticle;
    Texture bubbleTexture;
    Texture healthTexture;
    float rotation;

    float currentValue = 0f;
    float shownValue = 0f;
    Rect fillRect;

    public HealthSystem(Rect barRect, bool isVerticle, Texture bubbleTexture, Texture healthTexture, float rotation)
    {
        this.barRect = barRect;
        this.isVerticle = isVerticle;
        this.bubbleTexture = bubbleTexture;
        this.healthTexture = healthTexture;
        this.rotation = rotation;
    }

    public float getCurrentValue()
    {
        return currentValue;
    }

    public void IncrimentBar(int amount)
    {
        currentValue = Mathf.Min(currentValue + amount, maxValue);
    }

    // Moves the shown fill toward the value, a full bar a second at most.
    public void Update()
    {
        shownValue = Mathf.Min(currentValue, shownValue + maxValue * Time.deltaTime);
    }

    // Works out the fill's rect from the shown value: along the width, or up the height when vertical.
    public void Initialize()
    {
        float part = shownValue / maxValue;
        if (isVerticle)
        {
            fillRect = new Rect(barRect.x, barRect.y + barRect.height * (1 - part), barRect.width, barRect.height * part);
        }
        else
        {
            fillRect = new Rect(barRect.x, barRect.y, barRect.width * part, barRect.height);
        }
    }

    public void DrawBar()
    {
        GUIUtility.RotateAroundPivot(rotation, barRect.center);
        GUI.DrawTexture(barRect, bubbleTexture);
        GUI.DrawTexture(fillRect, healthTexture);
        GUIUtility.RotateAroundPivot(-rotation, barRect.center);
    }
}
