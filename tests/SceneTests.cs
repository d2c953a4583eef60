using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so that no two tests share the stand-in's static scene at once.
public class SceneTests
{
    static void Tap(string button) { GameObject.Find(button).GetComponent<Button>().onClick.Invoke(); }

    static void Frames(int count) { for (int frame = 0; frame < count; frame++) Program.Send("Update"); }

    /// <summary>
    /// Returns the x scales in a fixed order (lightning, buttons, rescan image, X-ray), where 1
    /// means shown and 0 hidden.
    /// </summary>
    static float[] ScannerScales() => Array.ConvertAll(new[] { "ScanerLightning", "ButtonsImage", "ReScanImage",
        "ScanImage" }, name => GameObject.Find(name).transform.localScale.x);

    static RectTransform Panel() => GameObject.Find("ScanPanel").GetComponent<RectTransform>();

    [Fact]
    public void ScanSweepsOneStepAFrameThenShowsAnXRay()
    {
        Program.LoadScene();
        Assert.Equal(new Vector2(Screen.width, 0), Panel().anchoredPosition);
        // At one second per frame, the asserts expect half the sweep after 10 frames and the panel
        // a full width left after 21.
        Time.deltaTime = 1;
        Tap("ScanButton");
        Frames(10);
        Assert.Equal(0.5f, Panel().anchorMax.x, 0.001f);
        Frames(11);
        Assert.Equal(new Vector2(-1, 0), Panel().anchorMin);
        Assert.Equal(new Vector2(0, 1), Panel().anchorMax);
        Assert.Equal(new[] { 0f, 0f, 1f, 1f }, ScannerScales());
        Assert.Matches("^XRays/a/a([1-9]|10)$", GameObject.Find("ScanImage").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void RescanMidSweepStopsItAndShowsOnlyTheButtons()
    {
        Program.LoadScene();
        Tap("ScanButton");
        Frames(5);
        Tap("RescanButton");
        Frames(30);
        Assert.Equal(Vector2.zero, Panel().anchorMin);
        Assert.Equal(Vector2.one, Panel().anchorMax);
        Assert.Equal(new[] { 0f, 1f, 0f, 0f }, ScannerScales());
    }

    [Fact]
    public void CameraPlaysTheFirstDeviceUntilBackLoadsSelectSex()
    {
        Program.LoadScene();
        var feed = (WebCamTexture)GameObject.Find("Camera").GetComponent<Renderer>().material.mainTexture;
        Assert.Equal(WebCamTexture.devices[0].name, feed.deviceName);
        Assert.True(feed.isPlaying);
        Tap("BackButton");
        Assert.Equal("SelectSex", Application.loadedLevelName);
        Assert.False(feed.isPlaying);
    }

    [Fact]
    public void AnInterstitialShowsAtStartAndAfterEachRescan()
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        Program.LoadScene();
        Frames(2);
        Tap("RescanButton");
        Frames(2);
        Tap("RescanButton");
        Frames(2);
        Console.SetOut(console);
        // Splitting gives one part more than there are matches, so three ads make four parts.
        Assert.Equal(3, output.ToString().Split("Interstitial ").Length - 1);
    }
}
