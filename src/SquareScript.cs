using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// A falling square. Its speed comes from the shared GameFunctions.speed, and it is destroyed
/// either by a touch or by reaching the floor.
/// </summary>
public class SquareScript : MonoBehaviour
{
    Collider2D collider2d;
    Rigidbody2D rigidbody2d;
    public GameFunctions gameFunctions;
    public MenuSwitch menuSwitch;
    public GameObject squareParticle;
    bool makeFaster = true;
    public Vector2 touchPos;

    void Start()
    {
        rigidbody2d = GetComponent<Rigidbody2D>();
        collider2d = GetComponent<Collider2D>();

    }

    void Update()
    {
        // Velocity is reassigned every frame, so speed changes made by any square take effect on
        // all squares at once.
        rigidbody2d.velocity = -transform.up * gameFunctions.speed;

        // Taps count only while neither options nor game over is open.
        if (!menuSwitch.optionsAreOpen && !menuSwitch.gameOverIsOpen)
        {
            if (makeFaster)
            {
                // Every live square runs its own timer, but only a timer that finds the shared
                // speed unchanged raises it, so it rises once per interval.
                StartCoroutine(Faster());
            }
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                    touchPos = new Vector2(worldPoint.x, worldPoint.y);
                    // Only the topmost collider at the touch point is compared. If another
                    // collider overlaps that point, the square is not hit.
                    if (collider2d == Physics2D.OverlapPoint(touchPos))
                    {
                        gameFunctions.OnClickSquare();
                        Destroy(gameObject);
                    }
                }
            }
        }

    }
    IEnumerator Faster()
    {
        makeFaster = false;
        float speedAtStart = gameFunctions.speed;
        yield return new WaitForSeconds(gameFunctions.nextTimeToSpeed);
        // The add stops at maxSpeed. For example, with max 10, speed 9.5 and step 1, the result
        // is 10.
        if (gameFunctions.speed == speedAtStart && gameFunctions.speed <= gameFunctions.maxSpeed)
        {
            gameFunctions.speed = Mathf.Min(gameFunctions.speed + gameFunctions.nextSpeedToAdd, gameFunctions.maxSpeed);
        }

        makeFaster = true;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.tag == "Floor")
        {
            gameFunctions.OnColSquare();
            Destroy(gameObject);
        }
    }
}
