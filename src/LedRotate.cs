using UnityEngine;

public class LedRotate : MonoBehaviour {

    //蜂鸣器旋转
    float angleRotation, angleZStart;
    public float speedAngle = 5f;
    public float maxAngle = 7f;

    // Use this for initialization
    void Start()
    {
        angleZStart = transform.eulerAngles.z;//四元数转欧拉角
    }

    // Update is called once per frame
    void Update()
    {
        // The angle sways between start minus maxAngle and start plus maxAngle. With the defaults
        // this is ±7 degrees, and one full swing takes 2π/5, about 1.26 s.
        angleRotation = angleZStart + Mathf.Sin(Time.time * speedAngle) * maxAngle;
        // X and Y rotation are reset to zero every frame.
        transform.rotation = Quaternion.Euler(0, 0, angleRotation);
    }
}
