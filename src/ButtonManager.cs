using UnityEngine;

public class ButtonManager : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Both handlers are empty; the stirs are recorded through Controller.LeftStir and RightStir.
    /// </summary>
    public void LeftStir() {
    }

    public void RightStir() {
    }
}
