using UnityEngine;

public class DataManager : MonoBehaviour
{
    public static DataManager Instance;
    // The tutorial flag lasts between launches; InitGame writes its defaults only while it is below 1.
    public int CheckTutorial;

    void Awake()
    {
        Instance = this;
        CheckTutorial = PlayerPrefs.GetInt("CheckTutorial");
    }
}
