/*
 * Runs when the thrown item collides in 2D and picks an outcome from the tag of what it hit. A
 * Body, Head, Leg or Foot hit spawns the blow effect at the contact point, destroys the Drag
 * component's ball and uses up one of the Items count. It then shows a points popup for one
 * second, starts the matching SteveAnimation reaction, adds to Score.TPoints and writes the new
 * total to the object named Score. An Office hit does the same with a penalty popup, minus 10 and
 * the laugh reaction, while an Obstacle hit only changes gravity.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Collide_P : MonoBehaviour
{
    /// <summary>
    /// Popup prefabs are spawned at the fixed world point (9, 6) and destroyed after one second, to
    /// show the points gained or lost.
    /// </summary>
    public GameObject point10;
    public GameObject point20;
    public GameObject point30;
    public GameObject point40;
    public GameObject point50;
    public GameObject pointneg;
    /// <summary>
    /// The effect prefab spawned at each contact point of a body-part hit.
    /// </summary>
    public GameObject blow;
    /// <summary>
    /// X.ball is the thrown object removed on a scoring or Office hit, i.itms is the shared count
    /// of items left, and P.TPoints is the running score.
    /// </summary>
    public Drag X;
    public Score P;
    public Items i;
    public SteveAnimation a;

    /// <summary>
    /// Tags are tested in the order Body, Head, Leg, Foot, Office, Obstacle, and any other tag does
    /// nothing. Body and Leg give 30, Head and Foot give 50, and Office gives minus 10, so a Head
    /// hit followed by an Office hit leaves TPoints 40 higher.
    /// </summary>
    public virtual void OnCollisionEnter2D(Collision2D coll)
    {
        if ((coll.gameObject.tag == "Body"))
        {
            GameObject effect = null;
            foreach (var contact in coll.contacts)
            {
                // One effect is spawned per contact, and effect is left holding the one from the
                // last contact.
                effect = (GameObject)UnityEngine.Object.Instantiate(blow, contact.point, Quaternion.identity);
            }
            // The tiny delay removes the thrown item almost at once after the hit.
            UnityEngine.Object.Destroy(X.ball, 0.0001f);
            UnityEngine.Object.Destroy(effect, 1);
            // Each body-part or Office hit uses up exactly one item from the shared count.
            i.itms -= 1;
            var popup = (GameObject)UnityEngine.Object.Instantiate(point30, new Vector2(9, 6), Quaternion.identity);
            UnityEngine.Object.Destroy(popup, 1);
            a.Playanim2();
            P.TPoints += 30;
            // Adding the total to String.Empty turns the number into the text of the GUIText on
            // the object named Score.
            GameObject.Find("Score").guiText.text = (String.Empty + P.TPoints);
        }
        else
        {
            if ((coll.gameObject.tag == "Head"))
            {
                GameObject effect = null;
                foreach (var contact in coll.contacts)
                {
                    effect = (GameObject)UnityEngine.Object.Instantiate(blow, contact.point, Quaternion.identity);
                }
                UnityEngine.Object.Destroy(X.ball, 0.0001f);
                UnityEngine.Object.Destroy(effect, 1);
                i.itms -= 1;
                var popup = (GameObject)UnityEngine.Object.Instantiate(point50, new Vector2(9, 6), Quaternion.identity);
                UnityEngine.Object.Destroy(popup, 1);
                a.Playanim1();
                P.TPoints += 50;
                GameObject.Find("Score").guiText.text = (String.Empty + P.TPoints);
            }
            else
            {
                if ((coll.gameObject.tag == "Leg"))
                {
                    GameObject effect = null;
                    foreach (var contact in coll.contacts)
                    {
                        effect = (GameObject)UnityEngine.Object.Instantiate(blow, contact.point, Quaternion.identity);
                    }
                    UnityEngine.Object.Destroy(X.ball, 0.0001f);
                    UnityEngine.Object.Destroy(effect, 1);
                    i.itms -= 1;
                    var popup = (GameObject)UnityEngine.Object.Instantiate(point30, new Vector2(9, 6), Quaternion.identity);
                    UnityEngine.Object.Destroy(popup, 1);
                    a.Playanim3();
                    P.TPoints += 30;
                    GameObject.Find("Score").guiText.text = (String.Empty + P.TPoints);
                }
                else
                {
                    if ((coll.gameObject.tag == "Foot"))
                    {
                        GameObject effect = null;
                        foreach (var contact in coll.contacts)
                        {
                            effect = (GameObject)UnityEngine.Object.Instantiate(blow, contact.point, Quaternion.identity);
                        }
                        UnityEngine.Object.Destroy(X.ball, 0.0001f);
                        UnityEngine.Object.Destroy(effect, 1);
                        i.itms -= 1;
                        var popup = (GameObject)UnityEngine.Object.Instantiate(point50, new Vector2(9, 6), Quaternion.identity);
                        UnityEngine.Object.Destroy(popup, 1);
                        a.Playanim4();
                        P.TPoints += 50;
                        GameObject.Find("Score").guiText.text = (String.Empty + P.TPoints);
                    }
                    else
                    {
                        if ((coll.gameObject.tag == "Office"))
                        {
                            // An Office hit uses up an item and shows the penalty popup, but
                            // spawns no blow effect.
                            UnityEngine.Object.Destroy(X.ball, 0.0001f);
                            i.itms -= 1;
                            var popup = (GameObject)UnityEngine.Object.Instantiate(pointneg, new Vector2(9, 6), Quaternion.identity);
                            P.TPoints -= 10;
                            UnityEngine.Object.Destroy(popup, 1);
                            a.Playanim5();
                            GameObject.Find("Score").guiText.text = (String.Empty + P.TPoints);
                        }
                        else
                        {
                            if ((coll.gameObject.tag == "Obstacle"))
                            {
                                // Only this body's gravity scale changes here, to 1.98, compared
                                // with the 2 that Drag sets on release; no item or points are
                                // used.
                                rigidbody2D.gravityScale = 1.98f;
                            }
                        }
                    }
                }
            }
        }
    }
}
