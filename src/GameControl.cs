/*
 * Holds a static GameControl slot and a Save method that creates or truncates playerInfo.dat in
 * the persistent data folder.
 */
using UnityEngine;
using System.IO;

public class GameControl : MonoBehaviour
{
    public static GameControl control;

    // Use this for initialization
    void Start()
    {

    }

    public void Save()
    {
        using (FileStream file = File.Open(Application.persistentDataPath + "/playerInfo.dat", FileMode.Create))
        {
            PlayerData data = new PlayerData();
        }
    }

}

[System.Serializable]
class PlayerData
{

}
