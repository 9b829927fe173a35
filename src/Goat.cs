/*
 * Runs a five-colour state machine over the Controller's shared entry list. Each frame, from
 * yellow, purple, blue, red or orange, it checks whether the list exactly equals a recipe read
 * newest-first; on a match it switches colour and clears the list. Any other current colour has no
 * case, so the graph stays in that colour.
 */
using UnityEngine;

public class Goat : Graph {

    public Controller controller;

    void Awake () {
        currentState = startState;
    }

    void Update () {
        ChangeState ();
    }

    void ChangeState () {
        switch (currentState) {
        case Constants.Colors.YELLOW:
            ControlYellow ();
            break;
        case Constants.Colors.PURPLE:
            ControlPurple ();
            break;
        case Constants.Colors.BLUE:
            ControlBlue ();
            break;
        case Constants.Colors.RED:
            ControlRed ();
            break;
        case Constants.Colors.ORANGE:
            ControlOrange ();
            break;
        }
    }

    void ControlYellow () {
        // In adding order this is two left stirs and then Lava. The path back from red, Stardust
        // then two right stirs, returns to yellow.
        if (controller.ings.Count == 3 && controller.ings[2] == "SL" && controller.ings[1] == "SL" && controller.ings[0] == "Lava") {
            currentState = Constants.Colors.RED;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[1] == "Bone Dust" && controller.ings[0] == "Bone Dust") {
            currentState = Constants.Colors.ORANGE;
            controller.ings.Clear ();    
        }
    }

    void ControlPurple () {
        if (controller.ings.Count == 1 && controller.ings[0] == "Flies") {
            currentState = Constants.Colors.ORANGE;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[1] == "SL" && controller.ings[0] == "Mermaid Findust") {
            currentState = Constants.Colors.BLUE;
            controller.ings.Clear ();
        }
    }

    void ControlBlue () {
        if (controller.ings.Count == 1 && controller.ings[0] == "Poppy Seeds") {
            currentState = Constants.Colors.RED;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[1] == "Kraken Ink" && controller.ings[0] == "SR") {
            currentState = Constants.Colors.PURPLE;
            controller.ings.Clear ();
        }
    }

    void ControlRed () {
        if (controller.ings.Count == 1 && controller.ings[0] == "Troll Snot") {
            currentState = Constants.Colors.BLUE;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[1] == "Unicorn Blood" && controller.ings[0] == "Eye of The Tiger") {
            currentState = Constants.Colors.ORANGE;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "Stardust" && controller.ings[1] == "SR" && controller.ings[0] == "SR") {
            currentState = Constants.Colors.YELLOW;
            controller.ings.Clear ();
        }
    }

    void ControlOrange () {
        // Dragon's Claw first, then Grave Dirt. Devil's orange state uses the reverse order, so
        // the graphs differ even on shared colours.
        if (controller.ings.Count == 2 && controller.ings[1] == "Dragon's Claw" && controller.ings[0] == "Grave Dirt") {
            currentState = Constants.Colors.RED;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[1] == "Dragon's Blood" && controller.ings[0] == "Dragon's Blood") {
            currentState = Constants.Colors.YELLOW;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 1 && controller.ings[0] == "Wings of a Bat") {
            currentState = Constants.Colors.PURPLE;
            controller.ings.Clear ();
        }
    }
}
