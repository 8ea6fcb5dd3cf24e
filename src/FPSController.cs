using UnityEngine;

/// <summary>
/// Turns the player's view by the aim that FPSInputController hands it, and carries a jump up and
/// back down to the ground.
/// </summary>
public class FPSController : MonoBehaviour
{
    //-----------------------------------
    // Aim And Jump Config
    //-----------------------------------
    public float maxPitch = 60f;
    public float jumpSpeed = 5f;
    public float gravity = 20f;

    float yaw;
    float pitch;
    float groundHeight;
    float verticalSpeed = 0f;
    bool isGrounded = true;

    void Start()
    {
        yaw = transform.eulerAngles.y;
        groundHeight = transform.position.y;
    }

    //-----------------------------------
    // Yaw from x, pitch from y (up looks up)
    //-----------------------------------
    public void Aim(Vector2 aim)
    {
        yaw += aim.x;
        pitch = Mathf.Clamp(pitch - aim.y, -maxPitch, maxPitch);
        transform.eulerAngles = new Vector3(pitch, yaw, 0f);
    }

    public void Jump(bool jump)
    {
        if (jump && isGrounded)
        {
            isGrounded = false;
            verticalSpeed = jumpSpeed;
        }
    }

    void Update()
    {
        if (isGrounded)
        {
            return;
        }
        verticalSpeed -= gravity * Time.deltaTime;
        Vector3 position = transform.position;
        position.y += verticalSpeed * Time.deltaTime;
        if (position.y <= groundHeight)
        {
            position.y = groundHeight;
            isGrounded = true;
        }
        transform.position = position;
    }
}
