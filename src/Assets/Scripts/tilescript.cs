/*
 * Builds a columns × rows grid of trigger tiles at start and keeps them in cells. basescript and
 * enemybasescript later replace entries in this array. The grid grows right and down from the
 * origin.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class tilescript : MonoBehaviour
{

    public GameObject prefab;
    public GameObject[,] cells;
    public float rows;
    public float columns;

    public virtual void Start()
    {
        // columns and rows are floats, so the array size truncates them, just as the loop limits
        // do.
        cells = new GameObject[(int)columns, (int)rows];
        for (float col = 0; col < columns; col += 1)
        {
            for (float row = 0; row < rows; row += 1)
            {
                // Puts the tile at cell centre (col + 0.5, -row - 0.5), for example col 2, row 1
                // gives (2.5, -1.5). The claim scripts rely on this to recover the index by
                // truncation.
                cells[(int)col, (int)row] = Object.Instantiate(prefab, new Vector3(col + 0.5f, -row - 0.5f, 0), Quaternion.identity);
                cells[(int)col, (int)row].layer = 3;
                addCollider(cells[(int)col, (int)row]);
                cells[(int)col, (int)row].tag = "tile";
            }
        }
    }

    public virtual void Update()
    {
    }

    public virtual void addCollider(GameObject tile)
    {
        // The collider is a trigger so movers pass through and fire OnTriggerEnter2D. The
        // Rigidbody2D has gravity 0 so the tiles do not fall.
        tile.AddComponent<BoxCollider2D>();
        tile.GetComponent<Collider2D>().isTrigger = true;
        tile.AddComponent<Rigidbody2D>();
        tile.GetComponent<Rigidbody2D>().mass = 0;
        tile.GetComponent<Rigidbody2D>().gravityScale = 0;
    }

    public virtual void OnTriggerEnter2D(Collider2D hit)
    {
    }

    public virtual void Main()
    {
    }
}
