/*
 * Each test starts from a fresh Menu scene, drives it through host input lines, then checks object
 * positions, GUITexture textures and alphas, stored PlayerPrefs and the lines printed for sounds,
 * levels and addresses.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Menu in the example's scene on its 1000 x 600 screen, fed touches through the example's host.
public class MenuTests
{
  readonly StringWriter output = new StringWriter();

  public MenuTests() {
    // Deleting the prefs file and redirecting the console before Build keeps values stored by an
    // earlier test away from the new menu, and catches lines printed while its components wake.
    PlayerPrefs.DeleteAll();
    Console.SetOut(output);
    Host.Build("Menu");
  }

  // A Began and an Ended touch at one spot, then the frames that a change of screen takes.
  static bool Tap(float x, float y) {
    Host.Step(x + " " + y + " Began");
    Host.Step(x + " " + y + " Ended");
    // Step returns false once a level other than "menu" is asked for, so Tap reports whether the
    // run would end.
    return Host.Step("wait 70");
  }

  static Menu Menu() {
    return (Menu)GameObject.Find("Menu").GetComponent(typeof(Menu));
  }

  static Vector3 At(string name) {
    return GameObject.Find(name).transform.position;
  }

  static GUITexture Gui(string name) {
    return (GUITexture)GameObject.Find(name).GetComponent(typeof(GUITexture));
  }

  [Fact]
  public void FadesInOnTheMenuScreen() {
    Assert.True(Menu().alpha > 0.9f);
    Host.Step("wait 40");
    Assert.Equal(0, Menu().alpha);
    Assert.Equal(0, At("menuScreen").y);
    Assert.Equal(1, At("infoScreen").y);
  }

  [Theory]
  [InlineData(300, "info_bg", "infoScreen")]
  [InlineData(500, "options_bg", "optionsScreen")]
  [InlineData(700, "credits_bg", null)]
  public void ButtonsOpenTheirScreenAndBackReturns(float x, string background, string screen) {
    Tap(x, 50);
    Assert.Equal(background, Gui("bg").texture.name);
    Assert.Equal(1, At("menuScreen").y);
    Assert.Equal(1, Gui("back").color.a);
    // Credits has no screen object of its own, so that case checks the rate button's alpha instead
    // of a screen's height.
    Assert.Equal((screen == null) ? 1 : 0, (screen == null) ? Gui("rate").color.a : At(screen).y);
    Tap(850, 50);
    Assert.Equal("menu_bg", Gui("bg").texture.name);
    Assert.Equal(0, At("menuScreen").y);
    Assert.Equal(0, Gui("back").color.a);
    Assert.Equal(0, Gui("rate").color.a);
  }

  [Fact]
  public void StartAsksForTheLevel() {
    // The asked level ends the run, so Tap returns false and the frame empties the scene.
    Assert.False(Tap(500, 200));
    Assert.Contains("LoadLevel menu_level", output.ToString());
  }

  [Fact]
  public void InfoPagesTurnBySwipeAndStopAtTheFirst() {
    Tap(300, 50);
    // Step gives each Moved touch its distance from the line before, here 12 units right twice;
    // the Ended line repeats the last spot, so its delta is 0.
    foreach (string line in new[] { "400 300 Began", "412 300 Moved", "424 300 Moved", "424 300 Ended", "wait 300" })
    {
      Host.Step(line);
    }

    Assert.Equal(1, Menu().currentScreen);
    Assert.Equal(0, At("infoScreen").x, 2);
    foreach (string line in new[] { "600 300 Began", "588 300 Moved", "576 300 Moved", "576 300 Ended", "wait 300" })
    {
      Host.Step(line);
    }

    Assert.Equal(2, Menu().currentScreen);
    Assert.Equal(-1, At("infoScreen").x, 2);
  }

  [Fact]
  public void SlidersStoreEffectAndSoundAndTheMusicFollows() {
    Tap(500, 50);
    // A touch's y counts from the bottom, so on the 600 high screen y 366 and 240 sit 234 and 360
    // from the top; the slider ignores each Ended touch.
    foreach (string line in new[] { "300 366 Began", "600 366 Moved", "600 366 Ended", "300 240 Began", "400 240 Moved", "400 240 Ended" })
    {
      Host.Step(line);
    }

    Assert.Equal(450 / 700f, PlayerPrefs.GetFloat("effect", 1), 4);
    // The scale is printed with all its digits, so "0.64" matches only the start of it.
    Assert.Contains("PlayOneShot button 0.64", output.ToString());
    float sound = PlayerPrefs.GetFloat("sound", 0.5f);
    Assert.Equal(250 / 700f, sound, 4);
    Assert.Equal(sound, ((AudioSource)GameObject.Find("sound").GetComponent(typeof(AudioSource))).volume);
  }

  [Fact]
  public void LanguageIsStoredAndTheMenuReloadsInIt() {
    Tap(500, 50);
    Tap(600, 50);
    Assert.Equal(1, PlayerPrefs.GetInt("language"));
    Assert.Equal("info_en", Gui("info").texture.name);
    Assert.Equal("info_en_bg_1", Gui("info0").texture.name);
    Tap(500, 50);
    Tap(400, 50);
    Assert.Equal(0, PlayerPrefs.GetInt("language"));
    Assert.Equal("info", Gui("info").texture.name);
  }

  [Fact]
  public void RateAndLinkOpenTheirAddresses() {
    Tap(90, 30);
    Tap(700, 50);
    Tap(850, 360);
    // The trailing newline keeps this check from also matching the longer rate address.
    Assert.Contains("OpenURL http://www.game-site.example\n", output.ToString());
    Assert.Contains("OpenURL http://www.game-site.example/rate\n", output.ToString());
  }

  [Fact]
  public void ATouchOnAButtonsEdgePressesNothing() {
    Tap(400, 50);
    // Empty output means no sound, level or address was printed.
    Assert.Equal("", output.ToString());
    Assert.Equal(0, At("menuScreen").y);
  }
}
