/*
 * Scores 2D collisions of this object by the tag of what it hits: Body 20, Head 10, Leg 40, Foot
 * 50, Office minus 30. Each scoring hit puts explosions at the contact points, destroys X.ball,
 * takes one from i.itms, shows the matching popup at (9, 6) for one second, calls a Playanim
 * method on a and writes P.TPoints into the Score object's text. Office has no explosion, and
 * Obstacle just sets this object's gravity scale to 1.98.
 */
using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class Collide_F : MonoBehaviour
{
public GameObject point10;
public GameObject point20;
public GameObject point30;
public GameObject point40;
public GameObject point50;
public GameObject pointneg;
public GameObject blow;
public Drag X;
public Score P;
public Items i;
public SteveAnimation a;
/// <summary>
/// Called once when a contact starts; tags are compared in order, the first match wins and unlisted
/// tags do nothing.
/// </summary>
public virtual void OnCollisionEnter2D(Collision2D coll)
{
if (coll.gameObject.tag == "Body")
{
GameObject effect = null;
foreach (ContactPoint2D contact in coll.contacts) //声明contact 
{
effect = (GameObject)UnityEngine.Object.Instantiate(blow, contact.point, Quaternion.identity); //在碰撞点生成爆炸预制体
}
UnityEngine.Object.Destroy(X.ball, 0.0001f); //移出小球（目的：防止重复加分）
UnityEngine.Object.Destroy(effect, 1); //销毁预制体
i.itms -= 1; //每次击打后减少次数
GameObject popup;
popup = (GameObject)UnityEngine.Object.Instantiate(point20, new Vector2(9, 6), Quaternion.identity); //生成加20分预制体的位置
UnityEngine.Object.Destroy(popup, 1);
a.Playanim2();//播放身体被击到的动画
// Example: a total of 30 becomes 50 after a body hit and is shown as "50".
P.TPoints += 20;
// Score is searched for by name on every hit, so an object called Score with a GUIText must exist.
GameObject.Find("Score").guiText.text = string.Empty + P.TPoints;
}//身体
else if (coll.gameObject.tag == "Head")
{
GameObject effect = null;
foreach (ContactPoint2D contact in coll.contacts)
{
effect = (GameObject)UnityEngine.Object.Instantiate(blow, contact.point, Quaternion.identity);
}
UnityEngine.Object.Destroy(X.ball, 0.0001f);
UnityEngine.Object.Destroy(effect, 1);
i.itms -= 1;
GameObject popup;
// A head hit gives the fewest points here, 10, using the point10 popup.
popup = (GameObject)UnityEngine.Object.Instantiate(point10, new Vector2(9, 6), Quaternion.identity);
UnityEngine.Object.Destroy(popup, 1);
a.Playanim1();
P.TPoints += 10;
GameObject.Find("Score").guiText.text = string.Empty + P.TPoints;
}//头部
else if (coll.gameObject.tag == "Leg")
{
GameObject effect = null;
foreach (ContactPoint2D contact in coll.contacts)
{
effect = (GameObject)UnityEngine.Object.Instantiate(blow, contact.point, Quaternion.identity);
}
UnityEngine.Object.Destroy(X.ball, 0.0001f);
UnityEngine.Object.Destroy(effect, 1);
i.itms -= 1;
GameObject popup;
popup = (GameObject)UnityEngine.Object.Instantiate(point40, new Vector2(9, 6), Quaternion.identity);
UnityEngine.Object.Destroy(popup, 1);
a.Playanim3();
P.TPoints += 40;
GameObject.Find("Score").guiText.text = string.Empty + P.TPoints;
}//腿
else if (coll.gameObject.tag == "Foot")
{
GameObject effect = null;
foreach (ContactPoint2D contact in coll.contacts)
{
effect = (GameObject)UnityEngine.Object.Instantiate(blow, contact.point, Quaternion.identity);
}
UnityEngine.Object.Destroy(X.ball, 0.0001f);
UnityEngine.Object.Destroy(effect, 1);
i.itms -= 1;
GameObject popup;
popup = (GameObject)UnityEngine.Object.Instantiate(point50, new Vector2(9, 6), Quaternion.identity);
UnityEngine.Object.Destroy(popup, 1);
a.Playanim4();
P.TPoints += 50;
GameObject.Find("Score").guiText.text = string.Empty + P.TPoints;
}//脚
else if (coll.gameObject.tag == "Office")
{
UnityEngine.Object.Destroy(X.ball, 0.0001f);
i.itms -= 1;
GameObject popup;
popup = (GameObject)UnityEngine.Object.Instantiate(pointneg, new Vector2(9, 6), Quaternion.identity);
// Office costs 30 and can push the total below zero: 10 becomes -20.
P.TPoints -= 30;
UnityEngine.Object.Destroy(popup, 1);
a.Playanim5();
GameObject.Find("Score").guiText.text = string.Empty + P.TPoints; //更新总分
}//公司
else if (coll.gameObject.tag == "Obstacle")
gameObject.rigidbody2D.gravityScale = 1.98f;
}
public virtual void Main()
{
}
}
