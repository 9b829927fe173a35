/*
 * Runs a seven-colour state machine over the Controller's entry list. Each frame, from cyan,
 * purple, moustard, orange, red, green or magenta, an exact match of the newest-first list
 * switches colour and clears the list. Green is the hub: cyan, purple, moustard, orange, red and
 * magenta each have a recipe into green, and green has six recipes out. Blue, yellow, dark green
 * and NONE have no case, so nothing leaves them.
 */
using UnityEngine;

public class Warrior : Graph {

    public Controller controller;

	// Use this for initialization
	void Awake () {
        currentState = startState;
    }
	
	// Update is called once per frame
	void Update () {
        ChangeState ();
	}

    void ChangeState () {
        switch (currentState) {
        case Constants.Colors.CYAN:
            ControlCyan ();
            break;
        case Constants.Colors.PURPLE:
            ControlPurple ();
            break;
        case Constants.Colors.MOUSTARD:
            ControlMoustard ();
            break;
        case Constants.Colors.ORANGE:
            ControlOrange ();
            break;
        case Constants.Colors.RED:
            ControlRed ();
            break;
        case Constants.Colors.GREEN:
            ControlGreen ();
            break;
        case Constants.Colors.MAGENTA:
            ControlMagenta ();
            break;
        }
    }

    void ControlMoustard () {
        // Three right stirs lead to green, and Kraken Ink before two right stirs leads to red.
        // Both have three entries and differ only in the oldest one, at index 2.
        if (controller.ings.Count == 3 && controller.ings[2] == "SR" && controller.ings[1] == "SR" && controller.ings[0] == "SR") {
            currentState = Constants.Colors.GREEN;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "Kraken Ink" && controller.ings[1] == "SR" && controller.ings[0] == "SR") {
            currentState = Constants.Colors.RED;
            controller.ings.Clear ();
        }
    }

    void ControlPurple () {
        if (controller.ings.Count == 2 && controller.ings[1] == "Grave Dirt" && controller.ings[0] == "Stardust") {
            currentState = Constants.Colors.GREEN;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "Troll Snot" && controller.ings[1] == "Flies" && controller.ings[0] == "Stardust") {
            currentState = Constants.Colors.ORANGE;
            controller.ings.Clear ();
        }
    }

    void ControlCyan () {
        if (controller.ings.Count == 1 && controller.ings[0] == "Dragon's Blood") {
            currentState = Constants.Colors.GREEN;
            controller.ings.Clear ();
        }
    }

    void ControlRed () {
        if (controller.ings.Count == 3 && controller.ings[2] == "SL" && controller.ings[1] == "SL" && controller.ings[0] == "Mermaid Findust") {
            currentState = Constants.Colors.MOUSTARD;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "SR" && controller.ings[1] == "Eye of The Tiger" && controller.ings[0] == "SL") {
            currentState = Constants.Colors.GREEN;
            controller.ings.Clear ();
        }
    }

    void ControlOrange () {
        if (controller.ings.Count == 4 && controller.ings[3] == "SL" && controller.ings[2] == "SL" && controller.ings[1] == "Poppy Seeds" && controller.ings[0] == "Grave Dirt") {
            currentState = Constants.Colors.GREEN;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "Lava" && controller.ings[1] == "Wings of a Bat" && controller.ings[0] == "Poppy Seeds") {
            currentState = Constants.Colors.PURPLE;
            controller.ings.Clear ();
        }
    }

    void ControlMagenta () {
        // Poppy Seeds twice. Equal entries are never opposites, so both remain to make the
        // two-entry match.
        if (controller.ings.Count == 2 && controller.ings[1] == "Poppy Seeds" && controller.ings[0] == "Poppy Seeds") {
            currentState = Constants.Colors.GREEN;
            controller.ings.Clear ();
        }
    }

    void ControlGreen () {
        // Green's six exits are tried in order and the first match wins. Each differs in count or
        // entries, so the order does not change which one fires.
        if (controller.ings.Count == 1 && controller.ings[0] == "Bone Dust") {
            currentState = Constants.Colors.CYAN;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[1] == "Lava" && controller.ings[0] == "Unicorn Blood") {
            currentState = Constants.Colors.PURPLE;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "SR" && controller.ings[1] == "Dragon's Claw" && controller.ings[0] == "SL") {
            currentState = Constants.Colors.RED;
            controller.ings.Clear ();  
        } else if (controller.ings.Count == 3 && controller.ings[2] == "SL" && controller.ings[1] == "SL" && controller.ings[0] == "SL") {
            currentState = Constants.Colors.MOUSTARD;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[1] == "Troll Snot" && controller.ings[0] == "Troll Snot") {
            currentState = Constants.Colors.MAGENTA;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 4 && controller.ings[3] == "Unicorn Blood" && controller.ings[2] == "Troll Snot" && controller.ings[1] == "SR" && controller.ings[0] == "SR") {
            currentState = Constants.Colors.ORANGE;
            controller.ings.Clear ();
        }
    }
}
