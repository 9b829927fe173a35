/*
 * Colours the pot sprite and arms the burn countdown from whichever colour the linked state
 * machine is in, checking every frame. setColorState reads stateMachine.currentState each Update.
 * It declares a win when that state equals endState, then picks a sprite colour and a per-colour
 * duration from Controller. Calling SetTimer every frame is fine, because Timer ignores repeat
 * calls for the same colour. LeftStir, RightStir and ResetStir only toggle the two animator bools,
 * and IsIdle reports whether the animator has returned to its idle state.
 */
using UnityEngine;



public class Stir : MonoBehaviour
{
    private const string LEFT_STIR = "leftStir";
    private const string RIGHT_STIR = "rightStir";

    private Animator animator;
    private SpriteRenderer spriteRenderer;

    /// <summary>
    /// Has to be assigned in the inspector, since setColorState dereferences it on the first
    /// Update.
    /// </summary>
    public Graph stateMachine;
    public Timer timer;

    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        spriteRenderer = GetComponent<SpriteRenderer>();
        // This overwrites any inspector value with the Timer on this same GameObject, so the Timer
        // component must live beside Stir.
        timer = GetComponent<Timer>();

    }

    // Update is called once per frame
    void Update()
    {
        // Running this every frame does not restart the countdown. SetTimer only resets when the
        // colour differs from the last one it stored.
        setColorState();
    }
    public void LeftStir()
    {
        animator.SetBool(LEFT_STIR, true);
    }

    public void RightStir()
    {
        animator.SetBool(RIGHT_STIR, true);
    }

    /// <summary>
    /// Clears both stir flags together, so neither stir animation stays requested after either one
    /// was set.
    /// </summary>
    public void ResetStir()
    {
        animator.SetBool(LEFT_STIR, false);
        animator.SetBool(RIGHT_STIR, false);
    }

    public void ChangeColor(Color color)
    {
        spriteRenderer.color = color;
    }

    public bool IsIdle()
    {
        // Only animator layer 0 is checked, and its idle state must be named exactly IdlePot for
        // this to return true.
        if (animator.GetCurrentAnimatorStateInfo(0).IsName("IdlePot"))
        {
            return true;
        }
        return false;
    }

    public void setColorState()
    {
        
        // The win check runs before the switch, so an end colour that has a case below still gets
        // recoloured and arms its timer.
        if (stateMachine.currentState == stateMachine.endState)
        {
            Controller.Instance.gameState = Controller.GameState.WIN;
        }
        // Any state without a case here, such as NONE, leaves the previous colour and countdown
        // untouched.
        switch (stateMachine.currentState)
        {
            case Constants.Colors.BLUE:
                ChangeColor(Color.blue);
                timer.SetTimer(Controller.Instance.BLUE_TIMER, stateMachine.currentState);
                break;
            case Constants.Colors.RED:
                ChangeColor(Color.red);
                timer.SetTimer(Controller.Instance.RED_TIMER, stateMachine.currentState);
                break;
            case Constants.Colors.CYAN:
                ChangeColor(Color.cyan);
                timer.SetTimer(Controller.Instance.CYAN_TIMER, stateMachine.currentState);
                break;
            case Constants.Colors.GREEN:
                ChangeColor(Color.green);
                timer.SetTimer(Controller.Instance.GREEN_TIMER, stateMachine.currentState);
                break;
            case Constants.Colors.YELLOW:
                ChangeColor(Color.yellow);
                timer.SetTimer(Controller.Instance.YELLOW_TIMER, stateMachine.currentState);
                break;
            case Constants.Colors.DARKGREEN:
                // Custom colours are RGB floats from 0 to 1, with alpha defaulting to 1; here red
                // 0, green 0.4, blue 0 gives a dark green.
                ChangeColor(new Color(0f, .4f, 0f));
                timer.SetTimer(Controller.Instance.DARKGREEN_TIMER, stateMachine.currentState);
                break;
            case Constants.Colors.MAGENTA:
                ChangeColor(new Color(1f,.48f,.8f));
                timer.SetTimer(Controller.Instance.MAGENTA_TIMER, stateMachine.currentState);
                break;
            case Constants.Colors.MOUSTARD:
                ChangeColor(new Color(.75f,.73f,.18f));
                timer.SetTimer(Controller.Instance.MOUSTARD_TIMER, stateMachine.currentState);
                break;
            case Constants.Colors.PURPLE:
                ChangeColor(new Color(.58f,0,.9f));
                timer.SetTimer(Controller.Instance.PURPLE_TIMER, stateMachine.currentState);
                break;
            case Constants.Colors.ORANGE:
                ChangeColor(new Color(1,.23f,0));
                timer.SetTimer(Controller.Instance.ORANGE_TIMER, stateMachine.currentState);
                break;
        }
    }
}
