using UnityEngine;

/// <summary>
/// Base for the creature automata; each subclass copies startState into currentState in Awake.
/// </summary>
public class Graph : MonoBehaviour {

    public Constants.Colors currentState;     // current state of the automata
    public Constants.Colors startState;       // start state of the automata
    public Constants.Colors endState;         // end state of the automata

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public Constants.Colors GetCurrentState () {
        return currentState;
    }
}
