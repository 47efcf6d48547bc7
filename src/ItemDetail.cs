/*
 * Serializable item prefab, line material and item count, defaulting to 36.
 */
using UnityEngine;

[System.Serializable]
public class ItemDetail
{
    public GameObject itemPrefab;
    public Material lineRenderMat;
    public int totalItem = 36;
}
