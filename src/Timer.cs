/*
 * Counts a per-colour burn deadline down each frame and shows it, switching the game to GAMEOVER
 * when it runs out.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

//Normal start timer
public class Timer : MonoBehaviour
{

    public Text timerText;
    private float timer; // This is used to take in the duration of the timer
    public float MAX;
    public bool start;
    public Constants.Colors state = Constants.Colors.NONE;

    private void Start()
    {
    }
    private void Update()
    {
        if (!start)
        {   
            return;
        }
        timer -= Time.deltaTime;
        // Math.Round to one decimal on the value converted to double, so 4.97 seconds displays as
        // "Potion Burns in: 5".
        timerText.text = "Potion Burns in: " + System.Math.Round(timer, 1).ToString();
        if (timer < 0)
        {   
            Controller.Instance.gameState = Controller.GameState.GAMEOVER;
            start = false;
        }


    }

    public void SetTimer(float seconds, Constants.Colors colorState)
    {
        // A new countdown only starts on a colour change. For example, SetTimer(10, RED) every
        // frame arms 10 seconds once and ignores the repeats, while a later BLUE call resets it.
        // Because state starts at NONE, the first real colour always arms the timer.
        if (colorState != state)
        {   
            timer = seconds;
            start = true;
            state = colorState;
        }

    }
}
