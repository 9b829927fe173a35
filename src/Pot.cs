using UnityEngine;

public class Pot : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Marks that a dragged item is over the pot; only objects tagged "draggable" count.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {   
        if (col.gameObject.tag.Equals("draggable"))
        {
            Controller.Instance.onPot = true;
        }
    }

    private void OnTriggerExit2D(Collider2D col)
    {

        // Leaving clears the flag, so an item dropped outside the pot is not counted as over it.
        if (col.gameObject.tag.Equals("draggable"))
        {
            Controller.Instance.onPot = false;
        }
    }
}
