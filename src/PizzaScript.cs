/*
 * Moves a falling pizza downward at the speed shared in PizzaGameFunctions, reports a tap or a
 * floor landing as a circle event, then destroys it. Every live instance also raises the shared
 * speed every ten seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PizzaScript : MonoBehaviour
{

    public float speed = 11;
    bool makeFaster = true;
    Rigidbody2D rigidbody2d;
    Collider2D collider2d;
    public PizzaGameFunctions gameFunctions;

    void Start()
    {
        rigidbody2d = GetComponent<Rigidbody2D>();
        collider2d = GetComponent<Collider2D>();
    }

    void Update()
    {
        // Velocity is rebuilt every frame, so any change to the shared speed applies at once.
        rigidbody2d.velocity = -transform.up * gameFunctions.speed;

        // One pending Faster per instance; the flag is cleared on entry and set again once the
        // wait is over.
        if (makeFaster == true)
        {
            StartCoroutine(Faster());
        }

        if (Input.touchCount > 0)
        {

            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);

                 Vector2 touchPos = new Vector2(wp.x, wp.y);

                // A tap counts only for a touch that has just begun and whose point resolves to
                // this pizza's own collider.
                if (collider2d == Physics2D.OverlapPoint(touchPos))
                {
                    gameFunctions.OnClickCircel();
                    StartCoroutine(DestroyIE());
                }
            }
        }
    }

    /// <summary>
    /// Adds 0.56 after ten seconds. Four pizzas alive through one interval raise the shared speed
    /// by 2.24.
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
        // Floor contact reports a miss; other collisions only remove the pizza.
        if (collision.transform.tag == "Floor")
        {
            gameFunctions.OnColCircel();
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
