/*
 * Pairs a name with the prefab that TileMap places for that tile index.
 */
using UnityEngine;

[System.Serializable]
public class TileType {

    public string name;
    public GameObject tileVisualPrefab;

}
