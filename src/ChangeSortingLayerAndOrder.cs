using UnityEngine;

[ExecuteInEditMode]
public class ChangeSortingLayerAndOrder : MonoBehaviour
{
    public int Layer;
    public int Order;
    // Start is called before the first frame update
    void Start()
    {

        // This is applied once at Start, in edit mode too. Layer is a sorting layer ID.
        GetComponent<Renderer>().sortingLayerID = Layer;
        GetComponent<Renderer>().sortingOrder = Order;
    }
}
