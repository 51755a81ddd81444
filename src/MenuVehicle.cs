/*
 * Serializable holder for the object one garage slot shows.
 */
using UnityEngine;

[System.Serializable]
public class MenuVehicle
{
    public GameObject vehicle;
}
