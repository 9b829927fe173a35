/*
 * Lets the player drag an ingredient with the mouse. On release it hands the item to the
 * Controller if the pot flag is set, and otherwise snaps it back to where it stood at Start.
 */
using UnityEngine;

public class DragAndDrop : MonoBehaviour
{
    public string ingredientName;
    
    private Vector3 startPosition;

	// Use this for initialization
	void Start ()
    {
        startPosition = transform.position;
    }
	
	// Update is called once per frame
	void Update () {
        

    }

    void OnMouseDrag ()
    {
        Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = new Vector3(mousePos.x, mousePos.y, 0);
    }

    void OnMouseUp ()
    {
        if (!Controller.Instance.onPot)
        {
            if (transform.position != startPosition)
            {
                transform.position = startPosition;
            }

        } else
        {
            Controller.Instance.DropItem(this.gameObject);
        }
    }
}
