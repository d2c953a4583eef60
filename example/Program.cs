// Plays the Unity player's part: makes the scan scene, starts its scripts, runs frames and taps.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void LoadScene()
    {
        // Loading the level first sends OnDestroy to every object already in the scene and clears
        // it, so each call starts from an empty scene named "Game".
        Application.LoadLevel("Game");

        GameObject panel = new GameObject("ScanPanel");
        // Only anchorMax is set, so anchorMin and anchoredPosition keep the zero default.
        panel.AddComponent<RectTransform>().anchorMax = Vector2.one;
        panel.AddComponent<BrainScaner>();
        foreach (string name in new[] { "ScanButton", "BackButton", "RescanButton" })
            new GameObject(name).AddComponent<Button>();
        foreach (string name in new[] { "ScanerLightning", "ButtonsImage", "ReScanImage", "ScanImage" })
            new GameObject(name).transform.localScale = new Vector3(name == "ButtonsImage" ? 1 : 0, 1, 1);
        GameObject.Find("ScanImage").AddComponent<Image>();
        GameObject camera = new GameObject("Camera");
        camera.AddComponent<Renderer>();
        camera.AddComponent<CameraController>();
        new GameObject("Game").AddComponent<Game>();
        Send("Start");
    }

    public static void Send(string message)
    {
        // The scene is copied first, so a handler that adds objects or loads a level does not
        // break the loop.
        foreach (GameObject gameObject in GameObject.Scene.ToList()) gameObject.SendMessage(message);
    }

    static void Main()
    {
        LoadScene();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // A name that is not an object, or an object without a Button, is ignored.
            GameObject.Find(line)?.GetComponent<Button>()?.onClick.Invoke();
            // A tap that loaded another level ends the loop, and its name is printed below.
            if (Application.loadedLevelName != "Game") break;

            for (int frame = 0; frame < 60; frame++) Send("Update");
            Console.WriteLine("shown: " + string.Join(" ", GameObject.Scene.Where(o => o.transform.localScale.x > 0)
                .Select(o => o.name)) + "; X-ray: " + GameObject.Find("ScanImage").GetComponent<Image>().sprite?.name);
        }
        Console.WriteLine(Application.loadedLevelName);
    }
}
