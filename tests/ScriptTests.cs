/*
 * Runs the scripts through Engine.Frame and SendMessage, as Program does, and checks the
 * positions, flags and parsed apps list that result. The apps-list tests each serve a new
 * temporary folder through AppsServer and rewrite apps.xml there to see a refetch.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the scripts share static state, so the tests run one at a time.
public class ScriptTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so the scene starts empty every time.
    /// </summary>
    public ScriptTests() => Engine.scene.Clear();

    [Fact]
    public void GoogleButtonClickSetsFlag()
    {
        HillPlayService.funCallOneTime = false;
        new GameObject().AddComponent<GoogleCall>().gameObject.SendMessage("OnClick");
        Assert.True(HillPlayService.funCallOneTime);
    }

    [Fact]
    public void RunnerMovesForwardAndStepsLeftBeforeRight()
    {
        var player = new GameObject().AddComponent<player_move>().transform;
        // Both slots in one frame leave x at -0.2, and a lone RightSlot brings it back to 0. After
        // two frames of 0.1 s, z is 0.2.
        Engine.Frame(0.1f, "LeftSlot", "RightSlot");
        Assert.Equal(-0.2f, player.position.x, 4);
        Engine.Frame(0.1f, "RightSlot");
        Assert.Equal(0f, player.position.x, 4);
        Assert.Equal(0.2f, player.position.z, 4);
    }

    [Fact]
    public void RotorTurns100DegreesASecond()
    {
        var rotor = new GameObject().AddComponent<Rotate_Obj>().transform;
        // At 100 degrees a second, 2 × 0.1 s gives 20 on x.
        Engine.Frame(0.1f);
        Engine.Frame(0.1f);
        Assert.Equal(20f, rotor.eulerAngles.x, 4);
    }

    [Fact]
    public void StepperFollowsItsRule()
    {
        var stepper = new GameObject().AddComponent<TimeController>().transform;
        stepper.position = new Vector3(0, 1, 1);
        var keys = new[] { "RightArrow", "LeftArrow", "LeftArrow", "RightArrow" };
        // x is read after each key's frame: from 0, right stays at 0, left gives -2.5, left again
        // -5, and right -2.5.
        Assert.Equal(new[] { 0, -2.5f, -5, -2.5f }, keys.Select(key => { Engine.Frame(0.1f, key); return stepper.position.x; }));
        Assert.Equal(0, stepper.position.y + stepper.position.z);
    }

    /// <summary>
    /// Shared so that WriteApps can rewrite the file that AppsList served.
    /// </summary>
    static string folder;

    // Serves apps.xml with items 1..count, each with a fourth field, and icons of 1..4 bytes.
    static XmlTest AppsList(int count)
    {
        folder = Directory.CreateTempSubdirectory().FullName;
        // Icon iN holds N bytes, so a texture's length tells which icon it came from.
        for (int i = 1; i <= 4; i++) File.WriteAllBytes($"{folder}/i{i}.png", new byte[i]);
        WriteApps(1, count);
        // Each call moves the proxy to a new listener, so the newest folder is the one served.
        AppsServer.Start(folder);
        var list = new GameObject().AddComponent<XmlTest>();
        list.Icons = Enumerable.Range(0, 4).Select(_ => new GameObject()).ToArray();
        // This frame runs the new XmlTest's Awake and Start before any result is read.
        Engine.Frame(0.1f);
        return list;
    }

    static void WriteApps(int first, int count) =>
        File.WriteAllText($"{folder}/apps.xml", "<?xml version='1.0'?><apps>" + string.Concat(Enumerable.Range(first, count).Select(n =>
            $"<app><name>a{n}</name><page>p{n}</page><icon>http://apps.example/i{n}.png</icon><x/></app>")) + "</apps>");

    [Fact]
    public void AppsListKeepsFourItemsOfThreeFieldsAndRefetchesOnReturn()
    {
        var list = AppsList(5);
        // Cast walks the 2D array row by row: row 0's three fields come first, then a2, so the
        // fourth element x is not kept.
        Assert.Equal(new[] { "a1", "p1", "http://apps.example/i1.png", "a2" }, XmlTest.DataFromXml.Cast<string>().Take(4));
        Assert.Equal("a4", XmlTest.DataFromXml[3, 0]);
        Assert.Equal(0.3f, list.Icons[3].animation["TestAnim1"].speed);
        WriteApps(9, 1);
        // apps.xml now holds only a9, and a Return frame refetches it into row 0.
        Engine.Frame(0.1f, "Return");
        Assert.Equal("a9", XmlTest.DataFromXml[0, 0]);
    }

    [Fact]
    public void ShortListLeavesRowsNullAndFramesGoOn()
    {
        var errors = new StringWriter();
        // Engine.Log writes to Console.Error, so an empty writer means no frame threw.
        Console.SetError(errors);
        var list = AppsList(1);
        Engine.Frame(0.1f);
        Assert.Empty(errors.ToString());
        Assert.Null(XmlTest.DataFromXml[1, 0]);
        Assert.Single(list.Icons[0].GetComponents<UITexture>());
    }

    [Fact]
    public void IconsShowTheirImagesAgainOnF9()
    {
        var list = AppsList(4);
        Engine.Frame(0.1f, "F9");
        // Index 1 is the second UITexture, the one the F9 frame added.
        var material = list.Icons[2].GetComponents<UITexture>()[1].material;
        Assert.Equal("Unlit/Transparent Colored", material.shader.name);
        Assert.Equal(3, material.mainTexture.bytes.Length);
        Assert.Same(list.TextursArr[2], material.mainTexture);
    }

    [Fact]
    public void IconButtonOpensItsRowsPage()
    {
        var list = AppsList(2);
        var output = new StringWriter();
        // The stub's Application.OpenURL prints "OpenURL" and the URL, and Icon2_Butt opens row
        // 1's page, p2.
        Console.SetOut(output);
        list.gameObject.SendMessage("Icon2_Butt");
        Assert.Equal("OpenURL p2", output.ToString().Trim());
    }
}
