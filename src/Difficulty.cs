/*
 * Sets GameFunctions' starting speed, life and maxSpeed for the chosen difficulty and raises that
 * difficulty's flag.
 */
using UnityEngine;

public class Difficulty : MonoBehaviour
{
    public GameFunctions gameFunctions;
    public GameObject inGame;
    public bool easy;
    public bool medium;
    public bool hard;
    public float time;

    void Start()
    {
        // Speed stays 0 until one of the difficulty methods runs.
        gameFunctions.speed = 0;
    }

    void Update()
    {


    }

    /// <summary>
    /// Each method sets only its own flag and leaves the others unchanged. The room to speed up is
    /// 9.5 on easy, 10 on medium and 9.75 on hard.
    /// </summary>
    public void OnEasy()
    {
        easy = true;
        gameFunctions.speed = 5.25f;
        gameFunctions.life = 6;
        gameFunctions.maxSpeed = 14.75f;
    }

    public void OnMedium()
    {
        medium = true;
        gameFunctions.speed = 7.5f;
        gameFunctions.life = 4;
        gameFunctions.maxSpeed = 17.5f;
    }

    public void OnHard()
    {
        hard = true;
        gameFunctions.speed = 9.5f;
        gameFunctions.life = 3;
        gameFunctions.maxSpeed = 19.25f;
    }
}
