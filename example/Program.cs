// Plays Unity's part for the first scene: makes its objects (AddComponent runs Awake), sends Start,
// then runs 10 frames of Update, printing a line a frame in place of the screen.
using UnityEngine;

GameObject[] scene =
{
    new GameObject("DataManager"),
    new GameObject("InitGame"),
    new GameObject("InitMore"),
    new GameObject("LedRotate"),
};
scene[0].AddComponent<DataManager>();
scene[1].AddComponent<InitGame>();
scene[2].AddComponent<InitMore>();
scene[3].AddComponent<LedRotate>();

foreach (GameObject gameObject in scene)
{
    gameObject.SendMessage("Start");
}

for (int frame = 1; frame <= 10; frame++)
{
    Time.time = frame * 0.1f;
    foreach (GameObject gameObject in scene)
    {
        gameObject.SendMessage("Update");
    }
    Debug.Log("Time.time " + Time.time.ToString("0.0") + "  LED z " + scene[3].transform.eulerAngles.z.ToString("0.00"));
}
