/*
 * Makes a message text drift up by 0.005 units each frame. After 0.75 s it fades the CanvasGroup
 * at 2 alpha per second and destroys itself at zero, which from full opacity takes about 0.5 s
 * more.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 这是获得讯息的Message指令
/// </summary>
public class MessageText : MonoBehaviour {

    private CanvasGroup cg;
    private float timer = 0;

    private float risingSpeed = 0.005f;

    private void Awake()
    {
        cg = GetComponent<CanvasGroup>();
    }

    void Update ()
    {
        transform.position += Vector3.up * risingSpeed;
        timer += Time.deltaTime;
        if(timer > 0.75f)
        {
            cg.alpha -= 2*Time.deltaTime;
            if (cg.alpha <= 0)
            {
                Destroy(gameObject);
            }
        }

    }
}
