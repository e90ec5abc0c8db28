/*
 * Sets a transform's local x, keeping its local y and z.
 */
using UnityEngine;

public static class MiscUtils
{
    public static void SetLocalX(Transform transform, float x) => transform.localPosition = new Vector3(x, transform.localPosition.y, transform.localPosition.z);
}
