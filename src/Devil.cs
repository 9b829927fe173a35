/*
 * Runs the largest colour state machine. Starting from startState, each frame it checks whether
 * the Controller's entry list exactly equals one of up to four recipes allowed from the current
 * colour; on a match it moves to a new colour and empties the list. Recipes are written
 * newest-first to match how the Controller inserts entries, so index 0 is the last thing added. A
 * list that matches nothing is left as it is and keeps growing until opposites cancel or later
 * entries make it fit.
 */
using UnityEngine;

public class Devil : Graph {

    public Controller controller;

    /// <summary>
    /// The state is set in Awake so that it exists before any Start or Update reads it.
    /// </summary>
    void Awake () {
        currentState = startState;
    }

    void Update () {
        // Runs every frame, so at most one transition happens per frame. A handler stops after its
        // first matching branch, and the cleared list cannot match any recipe in the new state
        // because every recipe needs at least one entry.
        ChangeState ();
    }

    void ChangeState () {
        // Every colour except NONE has a case here; NONE leads to no transition.
        switch (currentState) {
        case Constants.Colors.CYAN:
        ControlCyan ();
        break;
        case Constants.Colors.BLUE:
        ControlBlue ();
        break;
        case Constants.Colors.PURPLE:
        ControlPurple ();
        break;
        case Constants.Colors.DARKGREEN:
        ControlDarkGreen ();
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
        case Constants.Colors.YELLOW:
        ControlYellow ();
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
        // Count is tested first, so the indexed reads only run on a five-entry list. Read from [4]
        // down to [0], the adding order is Stardust, Dragon's Claw, right stir, Wings of a Bat,
        // Dragon's Blood.
        if (controller.ings.Count == 5 && controller.ings[4] == "Stardust" && controller.ings[3] == "Dragon's Claw" && controller.ings[2] == "SR" && controller.ings[1] == "Wings of a Bat" && controller.ings[0] == "Dragon's Blood") {
            currentState = Constants.Colors.DARKGREEN;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "Kraken Ink" && controller.ings[1] == "SR" && controller.ings[0] == "SR") {
            currentState = Constants.Colors.RED;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 4 && controller.ings[3] == "Eye of The Tiger" && controller.ings[2] == "Flies" && controller.ings[1] == "Dragon's Claw" && controller.ings[0] == "Wings of a Bat") {
            currentState = Constants.Colors.ORANGE;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "Grave Dirt" && controller.ings[1] == "SR" && controller.ings[0] == "SR") {
            currentState = Constants.Colors.YELLOW;
            controller.ings.Clear ();
        }
    }

    void ControlDarkGreen () {
        // Duplicates are separate entries: Kraken Ink twice and then Unicorn Blood makes a
        // three-entry list that turns the creature blue.
        if (controller.ings.Count == 3 && controller.ings[2] == "Kraken Ink" && controller.ings[1] == "Kraken Ink" && controller.ings[0] == "Unicorn Blood") {
            currentState = Constants.Colors.BLUE;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 5 && controller.ings[4] == "Bone Dust" && controller.ings[3] == "Flies" && controller.ings[2] == "SL" && controller.ings[1] == "Eye of The Tiger" && controller.ings[0] == "Lava") {
            currentState = Constants.Colors.MOUSTARD;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 4 && controller.ings[3] == "Dragon's Claw" && controller.ings[2] == "SL" && controller.ings[1] == "SL" && controller.ings[0] == "SL") {
            currentState = Constants.Colors.YELLOW;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 4 && controller.ings[3] == "SR" && controller.ings[2] == "SR" && controller.ings[1] == "Stardust" && controller.ings[0] == "Stardust") {
            currentState = Constants.Colors.GREEN;
            controller.ings.Clear ();
        }
    }

    void ControlPurple () {
        // A one-entry recipe only matches when the list holds nothing else, so Troll Snot dropped
        // after any unmatched entry no longer leads to cyan.
        if (controller.ings.Count == 1 && controller.ings[0] == "Troll Snot") {
            currentState = Constants.Colors.CYAN;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[1] == "SL" && controller.ings[0] == "Mermaid Findust") {
            currentState = Constants.Colors.BLUE;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 5 && controller.ings[4] == "Kraken Ink" && controller.ings[3] == "Troll Snot" && controller.ings[2] == "Mermaid Findust" && controller.ings[1] == "SR" && controller.ings[0] == "SR") {
            currentState = Constants.Colors.MAGENTA;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 1 && controller.ings[0] == "Flies") {
            currentState = Constants.Colors.ORANGE;
            controller.ings.Clear ();
        }
    }

    void ControlCyan () {
        if (controller.ings.Count == 1 && controller.ings[0] == "Dragon's Blood") {
            currentState = Constants.Colors.GREEN;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 1 && controller.ings[0] == "Poppy Seeds") {
            currentState = Constants.Colors.PURPLE;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "SR" && controller.ings[1] == "Wings of a Bat" && controller.ings[0] == "SL") {
            currentState = Constants.Colors.MAGENTA;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[1] == "SL" && controller.ings[0] == "SL") {
            currentState = Constants.Colors.BLUE;
            controller.ings.Clear ();
        }
    }

    void ControlBlue () {
        if (controller.ings.Count == 3 && controller.ings[2] == "Grave Dirt" && controller.ings[1] == "Mermaid Findust" && controller.ings[0] == "Mermaid Findust") {
            currentState = Constants.Colors.DARKGREEN;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[1] == "SR" && controller.ings[0] == "SR") {
            currentState = Constants.Colors.CYAN;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[1] == "SL" && controller.ings[0] == "SL") {
            currentState = Constants.Colors.GREEN;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[1] == "Kraken Ink" && controller.ings[0] == "SR") {
            currentState = Constants.Colors.PURPLE;
            controller.ings.Clear ();
        }
    }

    void ControlRed () {
        if (controller.ings.Count == 2 && controller.ings[1] == "Flies" && controller.ings[0] == "Mermaid Findust") {
            currentState = Constants.Colors.MAGENTA;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "SR" && controller.ings[1] == "SR" && controller.ings[0] == "Stardust") {
            currentState = Constants.Colors.YELLOW;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "SL" && controller.ings[1] == "SL" && controller.ings[0] == "Mermaid Findust") {
            currentState = Constants.Colors.MOUSTARD;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[1] == "Eye of The Tiger" && controller.ings[0] == "Unicorn Blood") {
            currentState = Constants.Colors.ORANGE;
            controller.ings.Clear ();
        }
    }

    void ControlYellow () {
        // Three right stirs followed by Eye of The Tiger, four entries in all, take yellow to dark
        // green.
        if (controller.ings.Count == 4 && controller.ings[3] == "SR" && controller.ings[2] == "SR" && controller.ings[1] == "SR" && controller.ings[0] == "Eye of The Tiger") {
            currentState = Constants.Colors.DARKGREEN;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "Lava" && controller.ings[1] == "SL" && controller.ings[0] == "SL") {
            currentState = Constants.Colors.RED;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "Troll Snot" && controller.ings[1] == "SL" && controller.ings[0] == "Kraken Ink") {
            currentState = Constants.Colors.GREEN;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "SL" && controller.ings[1] == "SL" && controller.ings[0] == "Unicorn Blood") {
            currentState = Constants.Colors.MOUSTARD;
            controller.ings.Clear ();
        }
    }

    void ControlOrange () {
        // Uses the same four items as the moustard-to-orange recipe but in a different order, and
        // leads back to moustard, so order matters as well as content.
        if (controller.ings.Count == 4 && controller.ings[3] == "Flies" && controller.ings[2] == "Eye of The Tiger" && controller.ings[1] == "Wings of a Bat" && controller.ings[0] == "Dragon's Claw") {
            currentState = Constants.Colors.MOUSTARD;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[1] == "Grave Dirt" && controller.ings[0] == "Dragon's Claw") {
            currentState = Constants.Colors.RED;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 1 && controller.ings[0] == "Wings of a Bat") {
            currentState = Constants.Colors.PURPLE;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "SR" && controller.ings[1] == "SR" && controller.ings[0] == "Poppy Seeds") {
            currentState = Constants.Colors.MAGENTA;
            controller.ings.Clear ();
        }
    }

    void ControlMagenta () {
        // Flies sits between a right and a left stir, which keeps the two stirs from cancelling,
        // as in the cyan recipe.
        if (controller.ings.Count == 3 && controller.ings[2] == "SR" && controller.ings[1] == "Flies" && controller.ings[0] == "SL") {
            currentState = Constants.Colors.CYAN;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 5 && controller.ings[4] == "SL" && controller.ings[3] == "SL" && controller.ings[2] == "Kraken Ink" && controller.ings[1] == "Poppy Seeds" && controller.ings[0] == "Mermaid Findust") {
            currentState = Constants.Colors.PURPLE;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[1] == "Kraken Ink" && controller.ings[0] == "Wings of a Bat") {
            currentState = Constants.Colors.RED;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "Troll Snot" && controller.ings[1] == "SL" && controller.ings[0] == "SL") {
            currentState = Constants.Colors.ORANGE;
            controller.ings.Clear ();    
        }
    }

    void ControlGreen () {
        // Bone Dust alone returns green to cyan, undoing the cyan-to-green step made with its
        // opposite, Dragon's Blood.
        if (controller.ings.Count == 1 && controller.ings[0] == "Bone Dust") {
            currentState = Constants.Colors.CYAN;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 2 && controller.ings[1] == "SR" && controller.ings[0] == "SR") {
            currentState = Constants.Colors.BLUE;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 4 && controller.ings[3] == "Lava" && controller.ings[2] == "Lava" && controller.ings[1] == "SL" && controller.ings[0] == "SL") {
            currentState = Constants.Colors.DARKGREEN;
            controller.ings.Clear ();
        } else if (controller.ings.Count == 3 && controller.ings[2] == "Mermaid Findust" && controller.ings[1] == "SR" && controller.ings[0] == "Poppy Seeds") {
            currentState = Constants.Colors.YELLOW;
            controller.ings.Clear ();
        }
    }
}
