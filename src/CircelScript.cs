/*
 * Moves a falling circle item down at GameFunctions' speed and reports a tap or a floor hit to
 * GameFunctions before destroying itself. Tap handling and speed-ups pause while the options or
 * game-over screen is open. Speed-ups use GameFunctions' nextTimeToSpeed, nextSpeedToAdd and
 * maxSpeed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class circelScript : MonoBehaviour
{

    Rigidbody2D rigidbody2d;
    bool makeFaster = true;
    Collider2D collider2d;
    public GameFunctions gameFunctions;
    public MenuSwitch menuSwitch;
    public GameObject circelParticle;
    /// <summary>
    /// Holds the most recent touch point in world space and is public.
    /// </summary>
    public Vector2 touchPos;
    void Start()
    {
        rigidbody2d = GetComponent<Rigidbody2D>();
        collider2d = GetComponent<Collider2D>();
    }

    void Update()
    {
        // Velocity is applied even while a menu is open; only speeding up and tap handling are
        // gated below.
        rigidbody2d.velocity = -transform.up * gameFunctions.speed;

        if (menuSwitch.optionsAreOpen == false && menuSwitch.gameOverIsOpen == false)
        {
            // The flag keeps one pending Faster per item. With several items alive, only the
            // first to find the shared speed unchanged raises it.
            if (makeFaster == true)
            {
                StartCoroutine(Faster());
            }

            if (Input.touchCount > 0)
            {

                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                   touchPos = new Vector2(wp.x, wp.y);

                    // The tap counts only when the collider found at the touch point is this
                    // item's own.
                    if (collider2d == Physics2D.OverlapPoint(touchPos))
                    {
                        gameFunctions.OnClickCircel();
                        Destroy(this.gameObject);
                    }
                }
            }
        }

    }

    IEnumerator Faster()
    {
        makeFaster = false;
        // The speed seen before the wait is kept so the raise can be skipped if anything changed
        // the speed meanwhile.
        float speedAtStart = gameFunctions.speed;
        yield return new WaitForSeconds(gameFunctions.nextTimeToSpeed);
        // The add stops at maxSpeed.
        if (gameFunctions.speed == speedAtStart && gameFunctions.speed <= gameFunctions.maxSpeed)
        {
            // With speed 14.5, nextSpeedToAdd 0.5 and maxSpeed 14.75, the result is 14.75 rather
            // than 15.
            gameFunctions.speed = Mathf.Min(gameFunctions.speed + gameFunctions.nextSpeedToAdd, gameFunctions.maxSpeed);
        }
        makeFaster = true;
    }

    /// <summary>
    /// This uses the trigger callback, so either collider involved must be a trigger; contact with
    /// a collider of any other tag leaves the item alive.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.tag == "Floor")
        {
            gameFunctions.OnColCircel();
            Destroy(this.gameObject);
        }
    }
}
