/*
 * Builds a 10 by 10 grid of tile type indices. Every cell is 0 except for a U-shaped block of 1s.
 * It then places one copy of the matching TileType prefab at each (x, y) world position.
 */
using UnityEngine;

public class TileMap : MonoBehaviour {

    public TileType[] tileTypes;

    int[,] tiles;

    int mapSizeX = 10;
    int mapSizeY = 10;

	// Use this for initialization
	void Start () {

        GenerateMapData();

        GenerateMapVisuals();
	}

    void GenerateMapData()
    {
        tiles = new int[mapSizeX, mapSizeY];

        for (int x = 0; x < mapSizeX; x++)
        {
            for (int y = 0; y < mapSizeX; y++)
            {
                tiles[x, y] = 0;
            }
        }

        // Row y=4 from x 4 to 8, plus x 4 and x 8 at y 5 and y 6, form the U.
        tiles[4, 4] = 1;
        tiles[5, 4] = 1;
        tiles[6, 4] = 1;
        tiles[7, 4] = 1;
        tiles[8, 4] = 1;

        tiles[4, 5] = 1;
        tiles[8, 5] = 1;

        tiles[4, 6] = 1;
        tiles[8, 6] = 1;
    }

    void GenerateMapVisuals()
    {
        for (int x = 0; x < mapSizeX; x++)
        {
            for (int y = 0; y < mapSizeX; y++)
            {
                // Each value in tiles indexes tileTypes, so the array needs at least two entries.
                TileType tt = tileTypes[tiles[x, y]];
                Instantiate(tt.tileVisualPrefab, new Vector2 (x,y), Quaternion.identity);
            }
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
