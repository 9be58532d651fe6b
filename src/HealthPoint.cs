/*
 * Moves a heart pickup down at the shared GameFunctions speed. When a touch begins on its collider
 * while neither the options screen nor game over is open, it heals through OnClickHeart and
 * destroys itself; when it touches an object tagged Floor, it is destroyed without healing.
 */
using UnityEngine;

public class HealthPoint : MonoBehaviour
{
    private Collider2D collider2d;
    private Rigidbody2D rigidbody2d;
    public GameFunctions gameFunctions;
    public MenuSwitch menuSwitch;

    void Start()
    {
        rigidbody2d = GetComponent<Rigidbody2D>();
        collider2d = GetComponent<Collider2D>();
    }

    // Update is called once per frame
    void Update()
    {

        // Velocity is set again every frame, so a change to speed, such as the slow-down's 0,
        // takes effect at once.
        rigidbody2d.velocity = -transform.up * gameFunctions.speed;

        if (menuSwitch.optionsAreOpen == false && menuSwitch.gameOverIsOpen == false)
        {
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                    Vector2 touchPos = new Vector2(wp.x, wp.y);
                    if (collider2d == Physics2D.OverlapPoint(touchPos))
                    {
                        gameFunctions.OnClickHeart();
                        Destroy(gameObject);
                    }
                }
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.tag == "Floor")
        {
            Destroy(gameObject);
        }
    }
}
