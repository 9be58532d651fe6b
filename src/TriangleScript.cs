using Unity.Collections;
using UnityEngine;

public class TriangleScript : MonoBehaviour
{
    Collider2D collider2d;
    private bool makeFaster = true;

    Rigidbody2D rigidbody2d;
    public GameFunctions gameFunctions;
    public MenuSwitch menuSwitch;
    public GameObject triangleParticle;
    public Vector2 touchPos;

    void Start()
    {
        rigidbody2d = GetComponent<Rigidbody2D>();
        collider2d = GetComponent<Collider2D>();
    }

    void Update ()
    {
        // Velocity is reset every frame from the shared speed, so a speed change also reaches
        // triangles already falling.
        rigidbody2d.velocity = -transform.up * gameFunctions.speed;
        // starts the cutine to make the triangles faster after a amount of time
        if (menuSwitch.optionsAreOpen == false && menuSwitch.gameOverIsOpen == false)
        {
            if (makeFaster) 
            { 
                // The flag keeps this from starting a new timer every frame. Each live triangle
                // runs its own timer, and only one that finds the shared speed unchanged adds to it.
                StartCoroutine(Faster());
            }

            // when touching the triangle it calls OnClickTriangle and destroys the triangle
            if (Input.touchCount > 0)
            {
                // Only the first touch is checked, and only on the frame it begins. It counts only
                // when this triangle's collider is the one OverlapPoint returns.
                if (Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began)
                {
                    Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                    touchPos = new Vector2(worldPoint.x, worldPoint.y);

                    if (collider2d == Physics2D.OverlapPoint(touchPos)) { 
                        gameFunctions.OnClickTriangle();
                        Destroy(this.gameObject);
                    }
                }
                    
            }
        }
}

// it waits for x amount of time and adds a value to the speed of the triangles
private System.Collections.IEnumerator Faster()
    {
        makeFaster = false;
        float speedAtStart = gameFunctions.speed;
        yield return new WaitForSeconds(gameFunctions.nextTimeToSpeed);
        // The add stops at maxSpeed.
        if (gameFunctions.speed == speedAtStart && gameFunctions.speed <= gameFunctions.maxSpeed)
        {
            gameFunctions.speed = Mathf.Min(gameFunctions.speed + gameFunctions.nextSpeedToAdd, gameFunctions.maxSpeed);
        }
        makeFaster = true;
    }

    // when the triangles hits the floor it gives the function to the OnColTriangle and destroys the triangle
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.tag == "Floor")
        {
            gameFunctions.OnColTriangle();
            // The triangle is destroyed on the floor whether or not it is the target.
            // OnColTriangle decides if a life is lost.
            Destroy(gameObject);
        }
    }
}
