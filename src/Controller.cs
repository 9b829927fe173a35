/*
 * Holds the shared game state: a newest-first list of everything put in the pot, fed by drops and
 * by the two stir buttons, which the creature graphs read and clear whenever a recipe matches.
 * Each frame it cancels an opposite pair at the top of that list, checks whether the game is lost,
 * and fills the shared end canvas for a loss or a win. Its button handler reads that canvas label
 * back to choose between a restart and the next scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class Controller : MonoBehaviour
{
    public GameObject gameoverCanvas;
    public bool onPot = false;

    public Stir stir;
    public Transform items;
    public float RED_TIMER;
    public float GREEN_TIMER;
    public float YELLOW_TIMER;
    public float DARKGREEN_TIMER;
    public float MAGENTA_TIMER;
    public float MOUSTARD_TIMER;
    public float ORANGE_TIMER;
    public float BLUE_TIMER;
    public float CYAN_TIMER;
    public float PURPLE_TIMER;

    /// <summary>
    /// Set in Awake, so Instance can be used from Start onward, or from any Awake that runs after
    /// this one.
    /// </summary>
    private static Controller instance;                
    
    /// <summary>
    /// The newest entry sits at index 0, because every addition uses Insert(0). Dropping Lava and
    /// then stirring left gives ["SL", "Lava"].
    /// </summary>
    public List<string> ings = new List<string>();

    public GameState gameState = GameState.PLAYING;

    public static Controller Instance {
        get {
            return instance;
        }
    }

    // Use this for initialization
    void Awake () {
        instance = this;
    }


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        CheckForOpposites ();
        // Runs every frame, so once the tray is empty it overwrites any other state with GAMEOVER,
        // unless the creature has reached its end colour: a last item that wins still wins.
        CheckForNoIngredients ();
        if (gameState == GameState.GAMEOVER) {
            // Child Text components are taken by order: slot 0 holds the headline, and slot 1
            // holds the button label that GameButtonClicked reads back.
            gameoverCanvas.GetComponent<Canvas> ().enabled = true;
            gameoverCanvas.GetComponentsInChildren<Text> () [0].text = "Game Over";
            gameoverCanvas.GetComponentsInChildren<Text> () [1].text = "Restart";
        } else if (gameState == GameState.WIN) {
            gameoverCanvas.GetComponent<Canvas> ().enabled = true;
            gameoverCanvas.GetComponentsInChildren<Text> () [0].text = "Win";
            gameoverCanvas.GetComponentsInChildren<Text> () [1].text = "Next level";
        }
	}

    public enum GameState {WIN, PLAYING, GAMEOVER};

    public void GameButtonClicked() {
        // The label written in Update decides the action: "Restart" reloads the current scene
        // index, and anything else loads the next one, so a win on scene 2 loads scene 3.
        if (gameoverCanvas.GetComponentsInChildren<Text> () [1].text.Equals ("Restart")) {
            Application.LoadLevel (Application.loadedLevel);
        } else {
            Application.LoadLevel (Application.loadedLevel + 1);
        }
    }

    public void DropItem (GameObject item) {
        // Only a drop released over the pot counts. The item is destroyed once it is recorded, and
        // onPot is cleared so the next drop has to reach the pot again.
        if (onPot) {
            ings.Insert (0, item.GetComponent<DragAndDrop> ().ingredientName);
            Destroy (item);
            onPot = false;
        }
    }
    

    public void LeftStir () {
        stir.LeftStir ();
        ings.Insert (0, "SL");
    }

    public void RightStir () {
        stir.RightStir ();
        ings.Insert (0, "SR");
    }

    
    private void CheckForNoIngredients () {
        if (items.childCount == 0 && stir.stateMachine.currentState != stir.stateMachine.endState) {
            gameState = GameState.GAMEOVER;
        }
    }

    private void CheckForOpposites () {
        // Only the two newest entries are compared, and only once per frame, so ["SL", "SR",
        // "Lava"] loses the stir pair and leaves ["Lava"].
        if (ings.Count > 1) {
            if (AreOpposites (ings[0], ings[1])) {
                ings.RemoveAt (0);
                ings.RemoveAt (0);
            }
        }
    }

    private bool AreOpposites (string a, string b) {
        if (a == "Bone Dust" && b == "Dragon's Blood" || b == "Bone Dust" && a == "Dragon's Blood") {
            return true;
        }
        if (a == "Poppy Seeds" && b == "Troll Snot" || b == "Poppy Seeds" && a == "Troll Snot") {
            return true;
        }
        if (a == "SR" && b == "SL" || b == "SR" && a == "SL") {
            return true;
        }
        if (a == "Stardust" && b == "Lava" || b == "Stardust" && a == "Lava") {
            return true;
        }
        if (a == "Mermaid Findust" && b == "Kraken Ink" || b == "Mermaid Findust" && a == "Kraken Ink") {
            return true;
        }
        if (a == "Grave Dirt" && b == "Unicorn Blood" || b == "Grave Dirt" && a == "Unicorn Blood") {
            return true;
        }
        if (a == "Eye of The Tiger" && b == "Dragon's Claw" || b == "Eye of The Tiger" && a == "Dragon's Claw") {
            return true;
        }
        if (a == "Flies" && b == "Wings of a Bat" || b == "Flies" && a == "Wings of a Bat") {
            return true;
        }
        return false;

    }
}
