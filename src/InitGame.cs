/*
 * Seeds first-run save data and mission files for a Unity game. Awake publishes the instance and
 * fixes the audio preferences. Start then, only while DataManager.Instance.CheckTutorial is below
 * 1, writes default weapon stats, selections, currency and mission level to PlayerPrefs, builds
 * the mission text and writes it as Base64 files under Application.persistentDataPath.
 * PlayerPrefs.Save runs only after the mission files are written, so the written keys are flushed
 * together at the end.
 */
using UnityEngine;

public class InitGame : MonoBehaviour
{
    public static InitGame Instance;
    /// <summary>
    /// Holds one mission set per slot, with four newline-separated lines of slash-separated fields
    /// each. After CreateText it holds the Base64 form, because each slot is overwritten in place.
    /// </summary>
    string[] ms;
    /// <summary>
    /// Scratch buffer for the UTF-8 bytes of the entry being encoded; it is reused for every slot.
    /// </summary>
    byte[] bytes;


    /// <summary>
    /// Music and sound start on, and keep the player's own choice on later launches.
    /// </summary>
    void Awake()
    {
        // Assigns without checking for an existing instance, so the most recently awakened
        // InitGame wins.
        Instance = this;
        //声音数据存储
        PlayerPrefs.SetInt("Music", PlayerPrefs.GetInt("Music", 1));
        PlayerPrefs.SetInt("Sound", PlayerPrefs.GetInt("Sound", 1));
    }

    // Use this for initialization
    void Start()
    {
        // Start runs after every Awake in the scene, so DataManager.Instance must already be set
        // by then. Every pass through this branch rewrites all of these keys, which replaces any
        // values stored earlier.
        if (DataManager.Instance.CheckTutorial < 1)
        {
            // The numeric suffix in Star/Power/Rate/Ammo/Free keys indexes a weapon slot from 0 to
            // 6. Slot 0 has no Free key.
            PlayerPrefs.SetInt("ChoosePlayer", 0);
            PlayerPrefs.SetInt("ChooseBoat", 0);
            PlayerPrefs.SetFloat("Star0", 0);
            PlayerPrefs.SetFloat("Power0", 15);
            PlayerPrefs.SetFloat("Rate0", 2.5f);
            PlayerPrefs.SetFloat("Ammo0", 10000);
            //手枪
            PlayerPrefs.SetFloat("Star1", 0);
            PlayerPrefs.SetFloat("Power1", 24);
            PlayerPrefs.SetFloat("Rate1", 2.7f);
            PlayerPrefs.SetFloat("Ammo1", 35);
            PlayerPrefs.SetInt("Free1", 0);
            //火箭炮
            PlayerPrefs.SetFloat("Star2", 0);
            PlayerPrefs.SetFloat("Power2", 35);
            PlayerPrefs.SetFloat("Rate2", 3f);
            PlayerPrefs.SetFloat("Ammo2", 20);
            PlayerPrefs.SetInt("Free2", 0);
            //散弹枪
            PlayerPrefs.SetFloat("Star3", 0);
            PlayerPrefs.SetFloat("Power3", 17);
            PlayerPrefs.SetFloat("Rate3", 2.5f);
            PlayerPrefs.SetFloat("Ammo3", 35);
            PlayerPrefs.SetInt("Free3", 0);
            //喷火器
            PlayerPrefs.SetFloat("Star4", 0);
            PlayerPrefs.SetFloat("Power4", 45);
            PlayerPrefs.SetFloat("Rate4", 3f);
            PlayerPrefs.SetFloat("Ammo4", 20);
            PlayerPrefs.SetInt("Free4", 0);
            //冲锋枪  
            PlayerPrefs.SetFloat("Star5", 0);
            PlayerPrefs.SetFloat("Power5", 30);
            PlayerPrefs.SetFloat("Rate5", 2.8f);
            PlayerPrefs.SetFloat("Ammo5", 25);
            PlayerPrefs.SetInt("Free5", 0);
            //机枪  
            PlayerPrefs.SetFloat("Star6", 0);
            PlayerPrefs.SetFloat("Power6", 40);
            PlayerPrefs.SetFloat("Rate6", 3f);
            PlayerPrefs.SetFloat("Ammo6", 30);
            PlayerPrefs.SetInt("Free6", 0);

            PlayerPrefs.SetInt("ChooseStore", 0);

            PlayerPrefs.SetFloat("CoinCollected", 9999999f);
            PlayerPrefs.SetFloat("Gems", 99999);

            //初始任务关卡为1
            PlayerPrefs.SetInt("LevelMission", 1);

            CreateText();
            // Flushes the PlayerPrefs changes to disk so the defaults survive even if the app does
            // not quit normally.
            PlayerPrefs.Save();
        }
    }

    void CreateText()
    {
        // The array has 24 slots but only indices 0 to 22 are filled. Index 23 stays null and is
        // skipped by the null check below, so 23 files are produced.
        ms = new string[24];
        ms[0] = "Mission1/0/2/10/击杀 10 名敌人" + "\n" + "Mission2/0/1/2/到达关卡 2" + "\n" + "Mission3/0/4/10/获得 10 个金币" + "\n" + "Mission4/0/6/10/跳跃 10 次";
        ms[1] = "Mission1/0/10/50/累计完成 50 次击杀" + "\n" + "Mission2/0/7/15/下潜 15 次" + "\n" + "Mission3/0/9/1/升级武器:将手枪升到 1级" + "\n" + "Mission4/0/8/2000/获得 2000 分";
        ms[2] = "Mission1/0/4/50/获得 50 个金币" + "\n" + "Mission2/0/7/20/下潜 20 次" + "\n" + "Mission3/0/5/200/累计完成 200 个金币" + "\n" + "Mission4/0/6/20/跳跃 20 次";
        ms[3] = "Mission1/0/5/400/累计完成 400 个金币" + "\n" + "Mission2/0/7/20/下潜 20 次" + "\n" + "Mission3/0/13/2/升级武器:将手枪升到 2级" + "\n" + "Mission4/0/6/10/跳跃 10 次";
        ms[4] = "Mission1/0/4/80/获得 80 个金币" + "\n" + "Mission2/0/1/3/到达关卡 3" + "\n" + "Mission3/0/15/1/升级武器:将火箭炮升到 1级" + "\n" + "Mission4/0/6/30/跳跃 30 次";
        ms[5] = "Mission1/0/2/30/击杀 30 名敌人" + "\n" + "Mission2/0/8/4000/获得 4000 分" + "\n" + "Mission3/0/4/90/获得 90 个金币" + "\n" + "Mission4/0/6/30/跳跃 30 次";
        ms[6] = "Mission1/0/2/40/击杀 40 名敌人" + "\n" + "Mission2/0/8/5000/获得 5000 分" + "\n" + "Mission3/0/4/110/获得 110 个金币" + "\n" + "Mission4/0/6/50/跳跃 50 次";
        ms[7] = "Mission1/0/4/140/获得 140 个金币" + "\n" + "Mission2/0/8/6000/获得 6000 分" + "\n" + "Mission3/0/16/3/升级武器:将火箭炮升到 3级" + "\n" + "Mission4/0/6/60/跳跃 60 次";
        ms[8] = "Mission1/0/10/150/累计完成 150 次击杀" + "\n" + "Mission2/0/8/8500/获得 8500 分" + "\n" + "Mission3/0/4/150/获得 150 个金币" + "\n" + "Mission4/0/6/55/跳跃 55 次";
        ms[9] = "Mission1/0/2/25/击杀 25 名敌人" + "\n" + "Mission2/0/7/30/下潜 30 次" + "\n" + "Mission3/0/8/9000/获得 9000 分" + "\n" + "Mission4/0/6/20/跳跃 20 次";
        ms[10] = "Mission1/0/4/180/获得 180 个金币" + "\n" + "Mission2/0/7/40/下潜 40 次" + "\n" + "Mission3/0/17/5/升级武器:将火箭炮升到 5级" + "\n" + "Mission4/0/6/59/跳跃 59 次";
        ms[11] = "Mission1/0/2/50/击杀 50 名敌人" + "\n" + "Mission2/0/11/4/到达关卡 4" + "\n" + "Mission3/0/4/250/获得 250 个金币" + "\n" + "Mission4/0/8/11000/获得 11000 分";
        ms[12] = "Mission1/0/2/60/击杀 60 名敌人" + "\n" + "Mission2/0/12/5/到达关卡 5" + "\n" + "Mission3/0/5/500/累计完成 500 个金币" + "\n" + "Mission4/0/6/50/跳跃 50 次";
        ms[13] = "Mission1/0/4/200/获得 200 个金币" + "\n" + "Mission2/0/7/60/下潜 60 次" + "\n" + "Mission3/0/5/500/累计完成 500 个金币" + "\n" + "Mission4/0/6/60/跳跃 60 次";
        ms[14] = "Mission1/0/10/200/累计完成 200 次击杀" + "\n" + "Mission2/0/8/5000/获得 5000 分" + "\n" + "Mission3/0/4/120/获得 120 个金币" + "\n" + "Mission4/0/6/69/跳跃 69 次";
        ms[15] = "Mission1/0/8/6000/获得 6000 分" + "\n" + "Mission2/0/7/50/下潜 50 次" + "\n" + "Mission3/0/14/5/升级武器:将手枪升到 5级" + "\n" + "Mission4/0/6/39/跳跃 39 次";
        ms[16] = "Mission1/0/4/120/获得 120 个金币" + "\n" + "Mission2/0/11/6/到达关卡 6" + "\n" + "Mission3/0/18/1/升级武器:将喷火器升到 1级" + "\n" + "Mission4/0/6/49/跳跃 49 次";
        ms[17] = "Mission1/0/10/200/累计完成 200 次击杀" + "\n" + "Mission2/0/4/150/获得 150 个金币" + "\n" + "Mission3/0/19/2/升级武器:将喷火器升到 2级" + "\n" + "Mission4/0/6/55/跳跃 55 次";
        ms[18] = "Mission1/0/2/80/击杀 80 名敌人" + "\n" + "Mission2/0/11/7/到达关卡 7" + "\n" + "Mission3/0/4/100/获得 100 个金币" + "\n" + "Mission4/0/6/40/跳跃 40 次";
        ms[19] = "Mission1/0/10/400/累计完成 400 次击杀" + "\n" + "Mission2/0/4/160/获得 160 个金币" + "\n" + "Mission3/0/20/5/升级武器:将喷火器升到 5级" + "\n" + "Mission4/0/6/65/跳跃 65 次";
        ms[20] = "Mission1/0/4/160/获得 160 个金币" + "\n" + "Mission2/0/8/6500/获得 6500 分" + "\n" + "Mission3/0/21/3/升级武器:将散弹枪升到 3级" + "\n" + "Mission4/0/6/70/跳跃 70 次";
        ms[21] = "Mission1/0/10/150/累计完成 150 次击杀" + "\n" + "Mission2/0/7/25/下潜 25 次" + "\n" + "Mission3/0/22/5/升级武器:将散弹枪升到 5级" + "\n" + "Mission4/0/8/4000/获得 4000 分";
        ms[22] = "Mission1/0/4/190/获得 190 个金币" + "\n" + "Mission2/0/7/45/下潜 45 次" + "\n" + "Mission3/0/23/5/升级武器:将机关枪升到 5级" + "\n" + "Mission4/0/6/19/跳跃 19 次";
        // Writing depends on the same condition as Start, so a call when CheckTutorial is 1 or
        // more fills the array without producing any files.
        if (DataManager.Instance.CheckTutorial < 1)
        {
            for (int i = 0; i < ms.Length; i++)
            {
                if (ms[i] != null)
                {
                    // Converting to UTF-8 before Base64 keeps the Chinese text intact. A reader
                    // has to Base64-decode the file and then read the result as UTF-8.
                    bytes = System.Text.Encoding.UTF8.GetBytes(ms[i]);
                    ms[i] = System.Convert.ToBase64String(bytes); //Base64编码  
                    // The file number is i + 1, so slot 0 is written to persistentDataPath +
                    // "/ms1.txt" and slot 22 to "/ms23.txt".
                    CreateFileText(ms[i], "/ms", i + 1);
                }
            }
        }
    }

    /// <summary>
    /// File.CreateText replaces any existing file, so each run writes a fresh copy rather than
    /// appending.
    /// </summary>
    void CreateFileText(string text, string filename, int level)
    {
        // The parts are joined with no separator, so filename must begin with a slash. "/ms" and
        // level 3 give ".../ms3.txt".
        System.IO.TextWriter tw = System.IO.File.CreateText(Application.persistentDataPath + filename + level + ".txt");
        // WriteLine adds a line terminator after the Base64 text, so a reader should trim it
        // before decoding.
        tw.WriteLine(text);
        tw.Close();

        Debug.Log("开始写入文件：+" + Application.persistentDataPath + filename + level + ".txt");
    }
}
