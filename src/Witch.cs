/*
 * Drives a colour state machine from the ingredients collected in controller.ings. Each frame,
 * ChangeState dispatches on currentState to that colour's Control method. The method compares the
 * whole list against a few fixed recipes. On a match it moves currentState to the target colour
 * and empties the list. A list that matches nothing is left as it is. Colours with no case in
 * ChangeState, such as BLUE or PURPLE, have no outgoing transitions here.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;


public class Witch : Graph
{
    public Controller controller;

    /// <summary>
    /// Awake sets the state before any Update, so the first ChangeState already dispatches from
    /// startState.
    /// </summary>
    private void Awake()
    {
        currentState = startState;
    }

    // Update is called once per frame
    void Update()
    {
        // At most one transition can fire per frame, since the list is cleared on every match and
        // the new state is only handled next frame.
        ChangeState();
    }

    //Note1: Alaways start with switch statment to determine which outgoing edge
    //starts from the current state(node)
    //Note2: Alaways end the outgoing edge logic with break; to prevent flow control from going into some other node state

    void ChangeState()
    {
        // Every case calls one Control method and breaks, so only the current node's outgoing
        // edges are tested.
        switch (currentState)
        {
            
            case Constants.Colors.CYAN:
                ControlCyan();
                break;
            case Constants.Colors.ORANGE:
                ControlOrange();
                break;
            case Constants.Colors.RED:
                ControlRed();
                break;
            case Constants.Colors.GREEN:
                ControlGreen();
                break;
            case Constants.Colors.MAGENTA:
                ControlMagenta();
                break;
            case Constants.Colors.YELLOW:
                ControlYellow();
                break;
                
        }

    }
    /// <summary>
    /// From YELLOW, a four-item recipe leads to GREEN, and single items lead to RED or ORANGE. For
    /// example, a list of exactly two "Mermaid Findust" moves to CYAN and is cleared, so next frame
    /// ControlCyan runs on an empty list.
    /// </summary>
    void ControlYellow()
    {
        // Each recipe must match the whole queue exactly, count and order, with index 0 being the
        // last item added; one extra or misplaced item means no match.
        if (controller.ings.Count == 4
                && controller.ings[3] == "SR"
                && controller.ings[2] == "Troll Snot"
                && controller.ings[1] == "SL"
                && controller.ings[0] == "Kraken Ink")
        {
            currentState = Constants.Colors.GREEN;
            // Emptying the list here means the new state starts with no ingredients, so leftover
            // items cannot count toward its recipes.
            controller.ings.Clear();
        }
        else if (controller.ings.Count == 1
                && controller.ings[0] == "SL")
        {
            currentState = Constants.Colors.RED;
            controller.ings.Clear();
        }
        else if (controller.ings.Count == 1
                && controller.ings[0] == "Grave Dirt")
        {
            currentState = Constants.Colors.ORANGE;
            controller.ings.Clear();
        }
        else if (controller.ings.Count == 2
                && controller.ings[1] == "Mermaid Findust"
                && controller.ings[0] == "Mermaid Findust")
        {
            currentState = Constants.Colors.CYAN;
            controller.ings.Clear();
        }
    }
    /// <summary>
    /// CYAN has edges to RED, MAGENTA, GREEN and YELLOW. Each branch requires a different Count, so
    /// at most one can match.
    /// </summary>
    void ControlCyan()
    {
        if (controller.ings.Count == 4 && 
            controller.ings[3] == "Stardust" && 
            controller.ings[2] == "Kraken Ink" &&
            controller.ings[1] == "SR" &&
            controller.ings[0] == "SR")
        {
            currentState = Constants.Colors.RED;
            controller.ings.Clear();
        }
        else if (controller.ings.Count == 3 &&
            controller.ings[2] == "SR" &&
            controller.ings[1] == "Flies" &&
            controller.ings[0] == "SL")
        {
            currentState = Constants.Colors.MAGENTA;
            controller.ings.Clear();
        }
        else if (controller.ings.Count == 1 &&
            controller.ings[0] == "Dragon's Blood")
        {
            currentState = Constants.Colors.GREEN;
            controller.ings.Clear();
        }
        else if (controller.ings.Count == 2 &&
            controller.ings[1] == "Kraken Ink" &&
            controller.ings[0] == "Kraken Ink")
        {
            // Two "Kraken Ink" lead to YELLOW, which has no two-ink recipe of its own.
            currentState = Constants.Colors.YELLOW;
            controller.ings.Clear();
        }
    }
    /// <summary>
    /// RED returns to CYAN with a four-item recipe, and a single "SR" sends it to YELLOW.
    /// </summary>
    void ControlRed()
    {
        if (controller.ings.Count == 4
                && controller.ings[3] == "SL"
                && controller.ings[2] == "SL"
                && controller.ings[1] == "Mermaid Findust"
                && controller.ings[0] == "Lava")
        {
            currentState = Constants.Colors.CYAN;
            controller.ings.Clear();
        }
        else if (controller.ings.Count == 3 &&
            controller.ings[2] == "Eye of The Tiger" &&
            controller.ings[1] == "Stardust" &&
            controller.ings[0] == "Wings of a Bat")
        {
            currentState = Constants.Colors.ORANGE;
            controller.ings.Clear();
        }
        else if (controller.ings.Count == 1 &&
            controller.ings[0] == "SR")
        {
            currentState = Constants.Colors.YELLOW;
            controller.ings.Clear();
        }
        else if (controller.ings.Count == 2 &&
            controller.ings[1] == "Wings of a Bat" &&
            controller.ings[0] == "Mermaid Findust")
        {
            currentState = Constants.Colors.MAGENTA;
            controller.ings.Clear();
        }

    }
    /// <summary>
    /// ORANGE has only two exits: one "Unicorn Blood" to YELLOW, or the exact three-item sequence
    /// to RED.
    /// </summary>
    void ControlOrange()
    {
        if (controller.ings.Count == 1 && 
                controller.ings[0] == "Unicorn Blood")
        {
            currentState = Constants.Colors.YELLOW;
            controller.ings.Clear();
        }
        else if (controller.ings.Count == 3 && 
                controller.ings[2] == "Flies" &&
                controller.ings[1] == "Lava" &&
                controller.ings[0] == "Dragon's Claw")
        {
            currentState = Constants.Colors.RED;
            controller.ings.Clear();
        }

    }
    /// <summary>
    /// MAGENTA leads back to RED or CYAN. Both recipes need exact position matches, so the same
    /// items in another order do not count.
    /// </summary>
    void ControlMagenta()
    {
        if (controller.ings.Count == 2 &&
            controller.ings[1] == "Kraken Ink" &&
            controller.ings[0] == "Flies")
        {
            currentState = Constants.Colors.RED;
            controller.ings.Clear();
        }
        else if (controller.ings.Count == 3 &&
            controller.ings[2] == "SR" &&
            controller.ings[1] == "Wings of a Bat" &&
            controller.ings[0] == "SL")
        {
            currentState = Constants.Colors.CYAN;
            controller.ings.Clear();
        }
    }
    /// <summary>
    /// GREEN goes to CYAN on a single "Bone Dust", or to YELLOW on the four-item sequence. A list
    /// of any other length stays unmatched.
    /// </summary>
    void ControlGreen()
    {
        if (controller.ings.Count == 1 &&
            controller.ings[0] == "Bone Dust")
        {
            currentState = Constants.Colors.CYAN;
            controller.ings.Clear();
        }
        else if (controller.ings.Count == 4 &&
            controller.ings[3] == "Mermaid Findust" &&
            controller.ings[2] == "SR" &&
            controller.ings[1] == "Poppy Seeds" &&
            controller.ings[0] == "SL")
        {
            currentState = Constants.Colors.YELLOW;
            controller.ings.Clear();
        }

    }
}
