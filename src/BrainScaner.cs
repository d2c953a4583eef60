/*
 * Plays a scan animation on a UI panel, then shows a randomly chosen X-ray sprite. Run stretches
 * the panel over its parent, shows the lightning object and sets _start. While _start is set,
 * Update shifts both anchors left by 0.05 until the panel is off-screen. It then swaps which named
 * objects show, by scaling them to zero or one, and loads the sprite. ResetScanner restores the
 * pre-scan layout.
 */
using System;
using UnityEngine;
using Assets.Scripts;
using UnityEngine.UI;

public class BrainScaner : MonoBehaviour
{
    bool _start;
    /// <summary>
    /// Refilled by only 0.001 after it hits zero, so it stays negative and one step runs per frame.
    /// Going from x=1 to 0 takes about 20 frames.
    /// </summary>
    float _timer = 0.001f;

    public void Run()
    {
        GetComponent<RectTransform>().anchorMax = Vector2.one;
        GetComponent<RectTransform>().anchorMin = Vector2.zero;

        GameObject.Find("ScanerLightning").transform.localScale = new Vector3(1, 1, 1);
        _start = true;
    }

    public void ResetScanner()
    {
        _start = false;

        GetComponent<RectTransform>().anchorMax = Vector2.one;
        GetComponent<RectTransform>().anchorMin = Vector2.zero;

        GameObject.Find("ScanerLightning").transform.localScale = new Vector3(0, 1, 1);
        GameObject.Find("ButtonsImage").transform.localScale = new Vector3(1, 1, 1);
        GameObject.Find("ReScanImage").transform.localScale = new Vector3(0, 1, 1);
        GameObject.Find("ScanImage").transform.localScale = new Vector3(0, 1, 1);
    }

    void Start()
    {
        // Seeds from the current millisecond, so each run can pick a different image.
        UnityEngine.Random.seed = DateTime.Now.Millisecond;
    }

    void Update()
    {
        if (_start)
        {
            _timer -= Time.deltaTime;

            if (_timer <= 0)
            {
                _timer += 0.001f;
                GetComponent<RectTransform>().anchorMax -= new Vector2(0.05f, 0);
                GetComponent<RectTransform>().anchorMin -= new Vector2(0.05f, 0);
            }

            if (GetComponent<RectTransform>().anchorMax.x <= 0)
            {
                _start = false;

                // Places the panel one full parent width to the left, just off-screen.
                GetComponent<RectTransform>().anchorMax = new Vector2(0, 1);
                GetComponent<RectTransform>().anchorMin = new Vector2(-1, 0);

                GameObject.Find("ScanerLightning").transform.localScale = new Vector3(0, 1, 1);
                GameObject.Find("ButtonsImage").transform.localScale = new Vector3(0, 1, 1);
                GameObject.Find("ReScanImage").transform.localScale = new Vector3(1, 1, 1);
                GameObject.Find("ScanImage").transform.localScale = new Vector3(1, 1, 1);

                // The integer Range excludes its upper bound, so this picks a1 to a10 from a
                // Resources folder.
                string file = "XRays/a/a" + UnityEngine.Random.Range(1, 11);
                GameObject.Find("ScanImage").GetComponent<Image>().sprite = Resources.Load<Sprite>(file);
            }
        }
    }
}
