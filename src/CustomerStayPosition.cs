/*
 * Holds whether a stay spot is taken and by which customer.
 */
using UnityEngine;

public class CustomerStayPosition : MonoBehaviour
{
    public bool isOccupied;
    public Customer customerHoldingSpace;
}
