using UnityEngine;

public class Constants : MonoBehaviour
{
    public enum Colors
    {
        RED,
        BLUE,
        GREEN,
        YELLOW,
        CYAN,
        MAGENTA,
        DARKGREEN,
        ORANGE,
        PURPLE,
        MOUSTARD,
        /// <summary>
        /// No graph has a case for NONE, so a creature in that state never changes.
        /// </summary>
        NONE
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
