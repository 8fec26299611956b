/*
 * Moves the player square one unit per arrow-key press, limited by a frame counter, and records
 * the positions where the direction changes. Entering a tile trigger asks basescript to turn that
 * tile into home. Start allocates a 16×10 cell array and sets currKey to "start", which is never a
 * real key name.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class squre : MonoBehaviour
{

    public GameObject square;
    public GameObject home;
    public string lastKey;
    public string currKey;
    public int count;
    public tilescript ts;
    public basescript bs;
    public UnityScript.Lang.Array array = new UnityScript.Lang.Array();
    public GameObject[,] cells;
    public int columns = 16;
    public int rows = 10;

    public virtual void Start()
    {
        print(bs.rows);
        currKey = "start";
        count = 0;
        cells = new GameObject[columns, rows];
    }

    public virtual void Update()
    {
        count++;
        // With no key held, count keeps rising past 15, so the next press moves at once. After a
        // move it waits 15 frames again.
        if (count >= 15)
        {
            // Checks keys in order: up, down, left, right. Only the first held key moves the
            // square in that frame.
            if (Input.GetKey("up"))
            {
                lastKey = "up";
                Vector3 pos = transform.position;
                pos.y += 1;
                transform.position = pos;
                count = 0;
            }
            else
            {
                if (Input.GetKey("down"))
                {
                    lastKey = "down";
                    Vector3 pos1 = transform.position;
                    pos1.y -= 1;
                    transform.position = pos1;
                    count = 0;
                }
                else
                {
                    if (Input.GetKey("left"))
                    {
                        lastKey = "left";
                        Vector3 pos2 = transform.position;
                        pos2.x -= 1;
                        transform.position = pos2;
                        count = 0;
                    }
                    else
                    {
                        if (Input.GetKey("right"))
                        {
                            lastKey = "right";
                            Vector3 pos3 = transform.position;
                            pos3.x += 1;
                            transform.position = pos3;
                            count = 0;
                        }
                    }
                }
            }
            // Records the position on every direction change. Because currKey starts as "start",
            // the first move is always recorded. Holding one key records nothing more until a
            // different key is used.
            if (lastKey != currKey)
            {
                array.Push(transform.position);
            }
            currKey = lastKey;
        }
    }

    public virtual void OnTriggerEnter2D(Collider2D hit)
    {
        if (hit.gameObject.tag == "tile")
        {
            // Uses square's position, which may be a separate object from this one.
            bs.makeHome(square.transform.position);
        }
    }

    public virtual void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "wall")
        {
            print("hit wall");
        }
    }

    public virtual void turnCorners()
    {
    }

    public virtual void Main()
    {
    }
}
