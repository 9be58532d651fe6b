/*
 * Moves a falling burger downward at the speed shared in PizzaGameFunctions, reports a tap on it
 * or its landing on the floor, then destroys it. Each live instance also raises that shared speed
 * every ten seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BurgerScript : MonoBehaviour
{

    public float speed = 11;
    bool makeFaster = true;
    Collider2D collider2d;
    Rigidbody2D rigidbody2d;
    public PizzaGameFunctions gameFunctions;

    void Start()
    {
        rigidbody2d = GetComponent<Rigidbody2D>();
        collider2d = GetComponent<Collider2D>();
    }

    void Update()
    {
        // Velocity is rebuilt every frame from the shared speed, so a speed change made anywhere
        // takes effect at once.
        rigidbody2d.velocity = -transform.up * gameFunctions.speed;

        // makeFaster allows only one pending Faster coroutine per instance; it is cleared when the
        // coroutine starts and set again after the wait.
        if (makeFaster == true)
        {
            StartCoroutine(Faster());
        }

        if (Input.touchCount > 0)
        {

            // Only the first touch counts, and only in the frame its Began phase is reported.
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(wp.x, wp.y);

                // OverlapPoint returns one collider at the touch point, and the tap counts only
                // when that collider is this object's own.
                if (collider2d == Physics2D.OverlapPoint(touchPos))
                {
                    gameFunctions.OnClickSquare();
                    StartCoroutine(DestroyIE());
                }
            }
        }
    }

    /// <summary>
    /// Waits ten seconds and then adds 0.56 to the shared speed, so three items alive for ten
    /// seconds add 1.68 between them.
    /// </summary>
    IEnumerator Faster()
    {
        makeFaster = false;
        yield return new WaitForSeconds(10);
        gameFunctions.speed = gameFunctions.speed + 0.56f;
        makeFaster = true;
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // A floor hit is reported as a miss before removal, while any other collision removes the
        // item without telling gameFunctions.
        if (collision.transform.tag == "Floor")
        {
            gameFunctions.OnColSquare();
            Debug.Log("Destroy cause of floor");
            StartCoroutine(DestroyIE());
        }
        else
        {
            StartCoroutine(DestroyIE());
        }
    }

    IEnumerator DestroyIE()
    {
        yield return new WaitForSeconds(0);
        Destroy(gameObject);
        StopCoroutine(DestroyIE());
    }
}
