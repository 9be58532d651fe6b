/*
 * Moves this pickup down along its own up axis at the shared gameFunctions.speed. While neither
 * the options panel nor the game-over panel is open, a first touch that begins on its collider
 * calls OnClickMakeSlower and destroys the pickup. Touching an object tagged Floor also destroys
 * it, without the call.
 */
using UnityEngine;

public class MakeSlower : MonoBehaviour
{
    Collider2D collider2d;
    Rigidbody2D rigidbody2d;

    public GameFunctions gameFunctions;
    public MenuSwitch menuSwitch;

    private void Start()
    {
        rigidbody2d = GetComponent<Rigidbody2D>(); 
        collider2d = GetComponent<Collider2D>();
    }

    void Update()
    {
        // Velocity is overwritten every frame, so any change to gameFunctions.speed takes effect
        // on the next frame.
        rigidbody2d.velocity = -(transform.up * gameFunctions.speed);

       if(!menuSwitch.optionsAreOpen)
       {
        if (!menuSwitch.gameOverIsOpen)
        {
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                    Vector2 touchPos = new Vector2(wp.x, wp.y);
                    if (collider2d == Physics2D.OverlapPoint(touchPos))
                    {
                        gameFunctions.OnClickMakeSlower();
                        Destroy(this.gameObject);

                    }
                }
            }
        }
       }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.tag == "Floor")
        {
            Destroy(this.gameObject);
        }
    }
}
