/*
 * Empty UpgradeItems subclass that the table 1 upgrades derive from.
 */
using UnityEngine;

public class Table1_Upgrades : UpgradeItems
{
   
}
