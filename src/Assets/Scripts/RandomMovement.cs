using UnityEngine;

public class RandomMovement : MonoBehaviour
{
    int curDir;
    float xGoal = float.NaN;
    
    void Update()
    {
        // Picks a new goal on the first frame (NaN) or once x has passed it, going left with
        // curDir 0 or right with 1.
        if (float.IsNaN(xGoal) ||
            (xGoal > transform.localPosition.x && curDir == 0) ||
            (xGoal < transform.localPosition.x && curDir == 1))
        {
            // The int overload excludes its maximum, so this gives 0 or 1.
            curDir = Random.Range(0, 2);
            xGoal = transform.localPosition.x + Random.Range(1f,3f) * (curDir == 0 ? -1f : 1f);
        }
        // Moves 0.01 units per frame.
        MiscUtils.SetLocalX(transform, transform.localPosition.x + 0.01f*(curDir == 0 ? -1f : 1f));
    }
}
