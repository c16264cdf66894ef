/*
 * Shows a floating "+score" text that drifts at a random constant velocity every frame once
 * StartMotion sets it going.
 */
using UnityEngine;

public class ClickObject : MonoBehaviour
{
    public bool move;
    public Vector2 randomVector;

    void Update()
    {
        if (!move) return;

        transform.Translate(randomVector * Time.deltaTime);
    }

    public void StartMotion(double score)
    {
        transform.localPosition = new Vector2(0, -384f);

        this.GetComponent<UnityEngine.UI.Text>().text = "+" + score;
        // Integer overload: each axis is a whole number from -5 to 4, so the drift can be zero.
        randomVector = new Vector2(Random.Range(-5, 5), Random.Range(-5, 5));

        move = true;

        this.GetComponent<Animation>().Play("ClickTextAnim");
    }
}
