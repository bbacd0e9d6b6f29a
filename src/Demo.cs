/*
 * In Awake, spawns a copy of hand at (-9.7, -2) and starts the demo animations through DemoLapAnim
 * and DemoHandAnim. It then removes lap after 1.5 s and removes both the copy and hand after 2 s.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Demo : MonoBehaviour
{
    public GameObject hand;

    public GameObject lap;

    public DemoLapAnim a;

    public DemoHandAnim b;

    public virtual void Awake()
    {
        var handCopy = (GameObject)UnityEngine.Object.Instantiate(hand, new Vector2(-9.7f, -2), Quaternion.identity);
        a.animDemo();
        b.animDemo1();
        UnityEngine.Object.Destroy(lap, 1.5f);
        UnityEngine.Object.Destroy(handCopy, 2);
        UnityEngine.Object.Destroy(hand, 2);
    }
}
