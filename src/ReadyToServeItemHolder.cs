using UnityEngine;

/// <summary>
/// A place where a ready item waits to be served.
/// </summary>
public class ReadyToServeItemHolder : MonoBehaviour
{
    public virtual void upgradeHolders()
    {

    }
}
