using UnityEngine;

/// <summary>
/// Something a customer can be served: its product id is matched against the orders.
/// </summary>
public class OrderServingScript : MonoBehaviour
{
    [Header("Serving")]
    public string idOfProduct;
    public int priceOfServingItem;
    public bool isSentToCustomer;

    /// <summary>
    /// Clears the id, so that the item matches no other order while it flies to its customer.
    /// </summary>
    public void resetProductID()
    {
        idOfProduct = string.Empty;
    }

    /// <summary>
    /// Called once the item has reached its customer or the dustbin.
    /// </summary>
    public virtual void onServingAction()
    {
        Destroy(gameObject);
    }
}
