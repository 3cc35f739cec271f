using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ServiceTests : GameTest
{
    [Fact]
    public void LanguagesComeFromTheSavedChoiceElseTheSystemWithFallbacks()
    {
        CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
        Assert.Equal(English.lang["share_via"], I18n.Get("share_via"));
        Assert.Equal(string.Format(English.lang["share_body"], "x"), I18n.Get("share_body", "x"));
        Assert.Equal("Translation missing for nothing", I18n.Get("nothing"));

        // An empty saved language is expected to fall back to the system's, here German from
        // de-AT.
        PrefsUtils.Instance.Language = string.Empty;
        CultureInfo.CurrentUICulture = new CultureInfo("de-AT");
        Assert.Equal(German.lang["share_via"], I18n.Get("share_via"));

        // Among saved codes, uk is expected to use the Russian table and the unknown code xx the
        // English one.
        var expected = new Dictionary<string, Dictionary<string, string>> { { "ru", Russian.lang }, { "uk", Russian.lang }, { "xx", English.lang } };
        foreach (var language in expected)
        {
            PrefsUtils.Instance.Language = language.Key;
            Assert.Equal(language.Value["share_via"], I18n.Get("share_via"));
        }

        var label = new GameObject("Label");
        // The object is deactivated first, so its components get Awake and OnEnable only at
        // SetActive(true), after the language is set to ru. They are then expected to show the
        // Russian text and the ru sprite, sprites[1].
        label.SetActive(false);
        label.AddComponent<Text>();
        label.AddComponent<LocalizeText>().textCode = "cancel";
        label.AddComponent<SpriteRenderer>();
        var sprites = label.AddComponent<LocalizeSprite>().sprites;
        sprites.Add(new LocalizeSprite.SpriteData { lang = "en", sprite = new Sprite() });
        sprites.Add(new LocalizeSprite.SpriteData { lang = "ru", sprite = new Sprite() });
        PrefsUtils.Instance.Language = "ru";
        label.SetActive(true);
        Assert.Equal(Russian.lang["cancel"], label.GetComponent<Text>().text);
        Assert.Same(sprites[1].sprite, label.GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void ShareSendsTheStoreLinkThroughAChooser()
    {
        var output = new StringWriter();
        // The old writer is kept and restored in finally, so later output is not captured even if
        // Share throws.
        var console = Console.Out;
        Console.SetOut(output);
        Application.bundleIdentifier = "com.example.test";
        PrefsUtils.Instance.Language = "en";
        try
        {
            AndroidUtils.Share();
        }
        finally
        {
            Console.SetOut(console);
        }

        var body = string.Format(English.lang["share_body"], "https://play.google.com/store/apps/details?id=com.example.test");
        var calls = output.ToString();
        Assert.Contains("android.content.Intent.setAction(ACTION_SEND)", calls);
        Assert.Contains("android.content.Intent.putExtra(EXTRA_SUBJECT, " + English.lang["share_subject"] + ")", calls);
        Assert.Contains("android.content.Intent.putExtra(EXTRA_TEXT, " + body + ")", calls);
        Assert.Contains("android.content.Intent.createChooser(android.content.Intent, " + English.lang["share_via"] + ")", calls);
        Assert.Contains("currentActivity.startActivity(android.content.Intent.createChooser)", calls);
        Assert.Contains("GoogleAnalytics.LogEvent(menu, share)", calls);
    }

    [Fact]
    public void NamesComeInAShuffledPassOverTheWholeList()
    {
        var flags = BindingFlags.NonPublic | BindingFlags.Static;
        // Names keeps its list and indices in static fields shared by the whole test run, and
        // indices is emptied here before the pass.
        var list = (string[])typeof(Names).GetField("nameList", flags).GetValue(null);
        ((List<int>)typeof(Names).GetField("indices", flags).GetValue(null)).Clear();

        // Generating as many names as the list holds is expected to give each name once, in an
        // order other than the list's.
        var pass = Enumerable.Range(0, list.Length).Select(i => Names.Generate()).ToList();
        Assert.Equal(list.OrderBy(name => name, StringComparer.Ordinal), pass.OrderBy(name => name, StringComparer.Ordinal));
        Assert.NotEqual(list, pass);
    }
}
