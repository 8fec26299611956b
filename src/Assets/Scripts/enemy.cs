/*
 * Moves an enemy one unit in a random direction at a fixed frame interval. When it enters a
 * trigger tagged "tile", it asks its enemybasescript to claim that tile. The movement is counted
 * in frames, not time, so its speed depends on the frame rate.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class enemy : MonoBehaviour
{

    public GameObject c;
    public float dist;
    public int dir;
    public int count = 0;
    public enemybasescript ebs;

    public virtual void Start()
    {
        count = 0;
    }

    public virtual void Update()
    {
        count++;
        // Moves once every 15 frames; count goes back to 0 only inside this block.
        if (count == 15)
        {
            // The upper bound of the integer Random.Range is exclusive, so dir is 1 to 4, one
            // value for each of up, down, left and right.
            dir = UnityEngine.Random.Range(1, 5);
            print(dir);
            dist = 1;
            if (dir == 1)
            {
                Vector3 pos = transform.position;
                pos.y += dist;
                transform.position = pos;
            }
            else
            {
                if (dir == 2)
                {
                    Vector3 pos1 = transform.position;
                    pos1.y -= dist;
                    transform.position = pos1;
                }
                else
                {
                    if (dir == 3)
                    {
                        Vector3 pos2 = transform.position;
                        pos2.x -= dist;
                        transform.position = pos2;
                    }
                    else
                    {
                        if (dir == 4)
                        {
                            Vector3 pos3 = transform.position;
                            pos3.x += dist;
                            transform.position = pos3;
                        }
                    }
                }
            }
            count = 0;
        }
    }

    public virtual IEnumerator wait()
    {
        yield return new WaitForSeconds(5);
    }

    public virtual void OnTriggerEnter2D(Collider2D hit)
    {
        if (hit.gameObject.tag == "tile")
        {
            print("hit");
            // Passes c's position, not this object's, as the tile to claim.
            ebs.makeHome(c.transform.position);
        }
    }

    public virtual void Main()
    {
    }

    public enemy()
    {
    }
}
