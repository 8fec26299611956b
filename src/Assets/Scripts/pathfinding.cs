/*
 * Moves this object straight toward the object tagged "Player" at moveSpeed units per second.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class pathfinding : MonoBehaviour
{

    public Transform target;
    public int moveSpeed = 2;
    public Transform myTransform;

    public virtual void Awake()
    {
        myTransform = transform;
    }

    public virtual void Start()
    {
        // Finds the target only once. A Player created later is not picked up.
        target = GameObject.FindWithTag("Player").transform;
    }

    public virtual void Update()
    {
        float step = moveSpeed * Time.deltaTime;
        // MoveTowards never goes past the target, so the object stops on it and does not
        // oscillate.
        myTransform.position = Vector3.MoveTowards(myTransform.position, target.position, step);
    }

    public virtual void Main()
    {
    }
}
