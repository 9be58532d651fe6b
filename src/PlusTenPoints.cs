/*
 * Moves this pickup down along its own up axis at gameFunctions.speed each frame. While neither
 * the options panel nor the game-over panel is open, a first touch that begins on its collider
 * calls OnClickPlusTen and destroys the pickup. Reaching an object tagged Floor destroys it
 * without the call.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class PlusTenPoints : MonoBehaviour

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
        rigidbody2d.velocity = -(transform.up * gameFunctions.speed);

        if (!menuSwitch.optionsAreOpen && !menuSwitch.gameOverIsOpen)
        {

            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    // The world point's z is dropped because the overlap test is two-dimensional.
                    Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                    Vector2 touchPos = new Vector2(wp.x, wp.y);
                    if (collider2d == Physics2D.OverlapPoint(touchPos))
                    {
                        gameFunctions.OnClickPlusTen();
                        Destroy(this.gameObject);

                    }
                }
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.transform.tag == "Floor")
        {
            Destroy(this.gameObject);
        }
    }
}
