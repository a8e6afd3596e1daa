using UnityEngine;
using DG.Tweening;

public class Dustbin : MonoBehaviour {
    [Header("Managers")]
    public Table table;
    [Header("Sprites")]
    public Sprite[] openAndCloseImages;
   

	/// <summary>
	/// function to throw food object into dustbin
	/// </summary>
	/// <param name="item">Item.</param>
	public void trashItem(GameObject item)
    {

        // The item flies into the bin before it is removed. Served items go through their own
        // serving action instead of being destroyed here.
        item.transform.DOMove(this.transform.position, 0.3f).OnComplete(() =>
        {
            if (item.GetComponent<OrderServingScript>() != null)
            {
                item.GetComponent<OrderServingScript>().onServingAction();
            }
            else
            {
                Destroy(item);
            }
        });

    }
}
