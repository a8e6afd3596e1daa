/*
 * Adds no members, so it behaves exactly like Table.
 */
using UnityEngine;

public class Table1 : Table {
}
