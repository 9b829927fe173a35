/*
 * Runs a five-colour state machine centred on blue over the Controller's entry list. Each frame,
 * from cyan, blue, magenta, green or red, an exact match of the newest-first list switches colour
 * and clears the list. Every recipe here has one or two entries, and every listed state other than
 * blue leads straight back to blue.
 */
using UnityEngine;

public class Heretic : Graph {

    public Controller controller;

    void Awake () {
        currentState = startState;
    }

    void Update () {
        ChangeState ();
    }

    void ChangeState () {
        switch (currentState) {
        case Constants.Colors.CYAN:
            ControlCyan ();
            break;
        case Constants.Colors.BLUE:
            ControlBlue ();
            break;
        case Constants.Colors.MAGENTA:
            ControlMagenta ();
            break;
        case Constants.Colors.GREEN:
            ControlGreen ();
            break;
        case Constants.Colors.RED:
            ControlRed ();
            break;
        }
    }

    void ControlRed () {
        if (controller.ings.Count == 1 && controller.ings[0] == "Dragon's Blood") {
            currentState = Constants.Colors.BLUE;
            controller.ings.Clear ();
        }
    }

    void ControlGreen () {
        // Index 0 is checked before index 1, but the meaning is the same: Stardust first, then a
        // left stir.
        if (controller.ings.Count == 2 && controller.ings[0] == "SL" && controller.ings[1] == "Stardust") {
            currentState = Constants.Colors.BLUE;
            controller.ings.Clear ();
        }
    }

    void ControlMagenta () {
        if (controller.ings.Count == 1 && controller.ings[0] == "Flies") {
            currentState = Constants.Colors.BLUE;
            controller.ings.Clear ();
        }
    }

    void ControlBlue () {
        // Blue's four exits are tried in order. Each needs a different count or newest entry, so
        // at most one can match.
        if (controller.ings.Count == 1 && controller.ings[0] == "Bone Dust") {
            currentState = Constants.Colors.RED;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 1 && controller.ings[0] == "Wings of a Bat") {
            currentState = Constants.Colors.MAGENTA;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[0] == "Lava" && controller.ings[1] == "SR") {
            currentState = Constants.Colors.GREEN;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 1 && controller.ings[0] == "SL") {
            currentState = Constants.Colors.CYAN;
            controller.ings.Clear ();
        }
    }

    void ControlCyan () {
        // A single right stir returns cyan to blue, undoing the single left stir that led here.
        if (controller.ings.Count == 1 && controller.ings[0] == "SR") {
            currentState = Constants.Colors.BLUE;
            controller.ings.Clear ();
        }
    }

}
