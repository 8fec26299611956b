/*
 * Holds the color and filling flag of one grid cell, starting out white.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class GridCell
{

    public Color color;
    public bool filling;

    public GridCell()
    {
        this.color = Color.white;
    }
}
