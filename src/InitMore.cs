using UnityEngine;

public class InitMore : MonoBehaviour
{

    public static int launched;
    public static InitMore Instance;

 
    /// <summary>
    /// Only the first instance survives scene loads. Any later copy destroys its own whole
    /// GameObject, including other components on it.
    /// </summary>
    void Awake()
    {
        //如果Instance为null，即是我们的第一次实例化类InitMore时   
        if (Instance == null)
        {
            //将当前 实例对象 赋值给Instance 保存  
            Instance = this;
            //如果我们第一次实例化该类，那么Object将不会被销毁  
            DontDestroyOnLoad(gameObject);
        }    //如果Instance不为null，即是我们已经创建过一次，再次创建该类对象时会销毁 该类的对象  
        else if (Instance != this)
        {
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

}
