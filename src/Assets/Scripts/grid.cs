/*
 * Stores grid settings and, at start, prints the world-space centre of the bounds of this object's
 * Renderer.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class grid : MonoBehaviour
{

    public int width = 20;
    public int height = 20;
    public GridCell[,] cells;
    public float cellSize = 1.0f;
    public Renderer bound;

    public virtual void Start()
    {
        // Fails if no Renderer is attached to the same object.
        bound = GetComponent<Renderer>();
        Vector3 center = bound.bounds.center;
        print(center);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
