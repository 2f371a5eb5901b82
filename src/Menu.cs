/*
 * Runs a touch-driven main menu with four panels (main, info, options and credits) and fades a
 * full-screen black texture in and out between them. Awake reads saved volumes and language, loads
 * every texture, instantiates the menu prefab and caches its GUITexture children. Update hit-tests
 * each touch against rectangles given as percentages of the screen, shows a button's active
 * texture while it is pressed, and acts when the touch ends. ChangeMenu fades to black, hides
 * every panel, shows the chosen one and fades back. OnGUI draws the volume sliders and the
 * overlay, whose opacity is the shared alpha field.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour
{
  /// <summary>
  /// Opacity of the black overlay drawn in OnGUI: 1 is fully black and 0 is clear. Only the fade
  /// coroutines change it.
  /// </summary>
  public float alpha;
  bool canTouch;
  int resFactor;
  /// <summary>
  /// Fade progress from 0 to 1, shared by StartGame and ChangeMenu; ChangeMenu resets it to 0
  /// before each of its fades.
  /// </summary>
  float f;
  Texture2D black;
  /// <summary>
  /// Saved language: 0 selects the default textures, and any other value selects the "_en"
  /// variants.
  /// </summary>
  int lang;
  int count;
  int t;
  /// <summary>
  /// The touch being processed in the current Update loop step; SetTouch reads it.
  /// </summary>
  Touch touch;
  Vector2 touchPos;
  /// <summary>
  /// False on the frame a touch ends or is cancelled, so buttons act on release and only if the
  /// finger is still inside them.
  /// </summary>
  bool stillTouch;
  bool touchStart;
  bool touchOptions;
  bool touchInfo;
  bool touchCredits;
  bool touchLink;
  bool touchBack;
  bool touchRate;
  bool touchSuisse;
  bool touchBritain;
  Texture2D[] menuBG;
  Texture2D[] startBtn;
  Texture2D[] infoBtn;
  Texture2D[] optionsBtn;
  Texture2D[] creditsBtn;
  Texture2D[] linkBtn;
  Texture2D[] backBtn;
  Texture2D[] rateBtn;
  AudioClip button;
  string url;
  string urlRate;
  /// <summary>
  /// Panel flags: at most one of info, options or credits is set by ChangeMenu; all false means the
  /// main screen is showing.
  /// </summary>
  bool menu;
  bool options;
  bool info;
  bool credits;
  GUIStyle styleSlider;
  GUIStyle styleThumbEffect;
  GUIStyle styleThumbSound;
  Texture2D sliderFull;
  Texture2D sliderBG;
  Texture2D thumbEffect;
  Texture2D thumbSound;
  Texture2D[] suisseBtn;
  Texture2D[] britainBtn;
  /// <summary>
  /// Effect and music volumes in the range 0 to 1, edited by the sliders in OnGUI and stored
  /// through Save.
  /// </summary>
  float effect;
  float sound;
  float effectOld;
  float soundOld;
  bool changedSlider;
  public float inputX;
  /// <summary>
  /// Horizontal scroll of the info pages in pixels: 0 shows the first page and -5 * screenWidth
  /// shows the sixth.
  /// </summary>
  public float currentX;
  public float targetX;
  float imageX;
  Texture2D[] screen;
  public int currentScreen;
  Transform menuGUI;
  Transform infoScreen;
  Transform menuScreen;
  Transform optionsScreen;
  GUITexture bgGUI;
  GUITexture startGUI;
  GUITexture infoGUI;
  GUITexture optionsGUI;
  GUITexture creditsGUI;
  GUITexture linkGUI;
  GUITexture backGUI;
  GUITexture rateGUI;
  GUITexture suisseGUI;
  GUITexture britainGUI;
  float screenWidth;
  float screenHeight;

  public void Awake() {
    screenWidth = Screen.width;
    screenHeight = Screen.height;
    button = (AudioClip)Resources.Load("audio/button");
    effect = PlayerPrefs.GetFloat("effect", 1);
    sound = PlayerPrefs.GetFloat("sound", 0.5f);
    transform.Find("sound").audio.volume = sound;
    url = "http://www.game-site.example";
    urlRate = "http://www.game-site.example/rate";
    resFactor = (screenWidth >= 900) ? 1 : 2;
    useGUILayout = false;
    black = (Texture2D)Resources.Load("level/black");
    lang = PlayerPrefs.GetInt("language");
    menuBG = new Texture2D[4];
    menuBG[0] = (Texture2D)Resources.Load("main/menu_bg", typeof(Texture2D));
    menuBG[1] = (Texture2D)Resources.Load("main/info_bg", typeof(Texture2D));
    // The options background has its text baked in, so it is the only background that has a
    // language variant.
    menuBG[2] = ((lang != 0) ? ((Texture2D)Resources.Load("main/options_en_bg", typeof(Texture2D))) : ((Texture2D)Resources.Load("main/options_bg", typeof(Texture2D))));
    menuBG[3] = (Texture2D)Resources.Load("main/credits_bg", typeof(Texture2D));
    startBtn = new Texture2D[2];
    infoBtn = new Texture2D[2];
    optionsBtn = new Texture2D[2];
    creditsBtn = new Texture2D[2];
    linkBtn = new Texture2D[2];
    backBtn = new Texture2D[2];
    rateBtn = new Texture2D[2];
    suisseBtn = new Texture2D[2];
    britainBtn = new Texture2D[2];
    startBtn[0] = (Texture2D)Resources.Load("main/start", typeof(Texture2D));
    startBtn[1] = (Texture2D)Resources.Load("main/start_active", typeof(Texture2D));
    infoBtn[0] = ((lang != 0) ? ((Texture2D)Resources.Load("main/info_en", typeof(Texture2D))) : ((Texture2D)Resources.Load("main/info", typeof(Texture2D))));
    infoBtn[1] = ((lang != 0) ? ((Texture2D)Resources.Load("main/info_en_active", typeof(Texture2D))) : ((Texture2D)Resources.Load("main/info_active", typeof(Texture2D))));
    optionsBtn[0] = ((lang != 0) ? ((Texture2D)Resources.Load("main/options_en", typeof(Texture2D))) : ((Texture2D)Resources.Load("main/options", typeof(Texture2D))));
    optionsBtn[1] = ((lang != 0) ? ((Texture2D)Resources.Load("main/options_en_active", typeof(Texture2D))) : ((Texture2D)Resources.Load("main/options_active", typeof(Texture2D))));
    creditsBtn[0] = (Texture2D)Resources.Load("main/credits", typeof(Texture2D));
    creditsBtn[1] = (Texture2D)Resources.Load("main/credits_active", typeof(Texture2D));
    linkBtn[0] = (Texture2D)Resources.Load("main/link", typeof(Texture2D));
    linkBtn[1] = (Texture2D)Resources.Load("main/link_active", typeof(Texture2D));
    backBtn[0] = ((lang != 0) ? ((Texture2D)Resources.Load("main/back_en", typeof(Texture2D))) : ((Texture2D)Resources.Load("main/back", typeof(Texture2D))));
    backBtn[1] = ((lang != 0) ? ((Texture2D)Resources.Load("main/back_en_active", typeof(Texture2D))) : ((Texture2D)Resources.Load("main/back_active", typeof(Texture2D))));
    rateBtn[0] = (Texture2D)Resources.Load("main/rate", typeof(Texture2D));
    rateBtn[1] = (Texture2D)Resources.Load("main/rate_active", typeof(Texture2D));
    suisseBtn[0] = (Texture2D)Resources.Load("main/suisse", typeof(Texture2D));
    suisseBtn[1] = (Texture2D)Resources.Load("main/suisse_active", typeof(Texture2D));
    britainBtn[0] = (Texture2D)Resources.Load("main/britain", typeof(Texture2D));
    britainBtn[1] = (Texture2D)Resources.Load("main/britain_active", typeof(Texture2D));
    styleSlider = new GUIStyle();
    styleThumbEffect = new GUIStyle();
    styleThumbSound = new GUIStyle();
    sliderFull = (Texture2D)Resources.Load("main/slider_full");
    sliderBG = (Texture2D)Resources.Load("main/slider");
    thumbEffect = (Texture2D)Resources.Load("main/thumb_effect");
    thumbSound = (Texture2D)Resources.Load("main/thumb_sound");
    // Sizes are percentages of the screen; for a 1000x600 screen the track is 700x90 and the left
    // and right padding is -50.
    styleSlider.fixedWidth = (screenWidth / 100) * 70;
    styleSlider.fixedHeight = (screenHeight / 100) * 15;
    styleSlider.padding.left = (int)((-screenWidth / 100) * 5);
    styleSlider.padding.right = (int)((-screenWidth / 100) * 5);
    styleSlider.padding.top = (int)((-screenHeight / 100) * 5);
    // Both thumbs are square, one eighth of the screen width on each side, e.g. 125x125 on a
    // 1000-pixel-wide screen.
    styleThumbEffect.fixedWidth = screenWidth / 8;
    styleThumbEffect.fixedHeight = screenWidth / 8;
    styleThumbSound.fixedWidth = screenWidth / 8;
    styleThumbSound.fixedHeight = screenWidth / 8;
    styleSlider.normal.background = sliderBG;
    styleThumbEffect.normal.background = thumbEffect;
    styleThumbSound.normal.background = thumbSound;
    screen = new Texture2D[6];
    int i = 0;
    // Pages are numbered 1 to 6 in the resource names and stored at indices 0 to 5.
    while (i < 6)
    {
      screen[i] = (Texture2D)Resources.Load("main/info_bg_" + (i + 1));
      i++;
    }

    // Unity gives the instance the "(Clone)" suffix, which the Find below depends on. Every later
    // lookup starts from it, so a missing child name throws when GetComponent is called on null.
    Object.Instantiate(Resources.Load("main/menu"), Vector3.zero, Quaternion.identity);
    menuGUI = GameObject.Find("menu(Clone)").transform;
    infoScreen = menuGUI.Find("infoScreen");
    menuScreen = menuGUI.Find("menuScreen");
    optionsScreen = menuGUI.Find("optionsScreen");
    backGUI = (GUITexture)menuGUI.Find("back").GetComponent(typeof(GUITexture));
    rateGUI = (GUITexture)menuGUI.Find("rate").GetComponent(typeof(GUITexture));
    bgGUI = (GUITexture)menuGUI.Find("bg").GetComponent(typeof(GUITexture));
    infoGUI = (GUITexture)menuScreen.Find("info").GetComponent(typeof(GUITexture));
    optionsGUI = (GUITexture)menuScreen.Find("options").GetComponent(typeof(GUITexture));
    creditsGUI = (GUITexture)menuScreen.Find("credits").GetComponent(typeof(GUITexture));
    linkGUI = (GUITexture)menuScreen.Find("link").GetComponent(typeof(GUITexture));
    startGUI = (GUITexture)menuScreen.Find("start").GetComponent(typeof(GUITexture));
    suisseGUI = (GUITexture)optionsScreen.Find("suisse").GetComponent(typeof(GUITexture));
    britainGUI = (GUITexture)optionsScreen.Find("britain").GetComponent(typeof(GUITexture));
    infoGUI.texture = infoBtn[0];
    optionsGUI.texture = optionsBtn[0];
    backGUI.texture = backBtn[0];
    i = 0;
    // The children info0 to info5 each receive one page; the loop index is 0-based while the
    // resource suffix is 1-based.
    while (i < 6)
    {
      ((GUITexture)infoScreen.Find("info" + i).GetComponent(typeof(GUITexture))).texture = ((Texture)((lang != 0) ? Resources.Load("main/info_en_bg_" + (i + 1)) : Resources.Load("main/info_bg_" + (i + 1))));
      i++;
    }

    // Awake ends with the fade from black to the main screen.
    StartCoroutine(StartGame());
  }

  void OnLevelWasLoaded() {
    canTouch = true;
  }

  public void Update() {
    count = Input.touchCount;
    t = 0;
    // Every active touch is processed in turn; the touch field is shared with SetTouch, so hit
    // tests are only valid inside this loop.
    while (t < count)
    {
      touch = Input.GetTouch(t);
      stillTouch = touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled;
      if (info || options || credits)
      {
        // Touch coordinates start at the bottom-left, so this is the bottom-right corner: the
        // right 30% of the width and the lowest 20% of the height.
        touchBack = SetTouch(((screenWidth / 100) * 70), ((screenWidth / 100) * 100), ((screenHeight / 100) * 0), ((screenHeight / 100) * 20));
        if (touchBack)
        {
          backGUI.texture = backBtn[1];
          if (!stillTouch)
          {
            backGUI.texture = backBtn[0];
            StartCoroutine(ChangeMenu("menu"));
          }
        }

        else
        {
          backGUI.texture = backBtn[0];
        }

        if (options)
        {
          touchSuisse = SetTouch(((screenWidth / 100) * 30), ((screenWidth / 100) * 50), ((screenHeight / 100) * 0), ((screenHeight / 100) * 20));
          touchBritain = SetTouch(((screenWidth / 100) * 50), ((screenWidth / 100) * 70), ((screenHeight / 100) * 0), ((screenHeight / 100) * 20));
          // Records the slider values at the first touch frame so a change can be detected;
          // changedSlider stays true until an effect change is saved.
          if (!changedSlider)
          {
            effectOld = effect;
            soundOld = sound;
            changedSlider = true;
          }

          // The click plays at the new effect volume only on release, as a preview. Resetting
          // changedSlider makes the next touch record a fresh baseline.
          if (!stillTouch && effect != effectOld)
          {
            audio.PlayOneShot(button, effect);
            Save();
            changedSlider = false;
          }

          // Music changes are saved on every frame they differ, so the music volume follows the
          // slider while it is dragged.
          if (sound != soundOld)
          {
            Save();
            soundOld = sound;
          }

          if (touchSuisse)
          {
            suisseGUI.texture = suisseBtn[1];
            if (!stillTouch)
            {
              suisseGUI.texture = suisseBtn[0];
              StartCoroutine(ChangeMenu("suisse"));
            }
          }

          else
          {
            suisseGUI.texture = suisseBtn[0];
          }

          if (touchBritain)
          {
            britainGUI.texture = britainBtn[1];
            if (!stillTouch)
            {
              britainGUI.texture = britainBtn[0];
              StartCoroutine(ChangeMenu("britain"));
            }
          }

          else
          {
            britainGUI.texture = britainBtn[0];
          }
        }

        else if (info)
        {
          // The swipe's per-frame movement becomes a scroll velocity; a 10-pixel drag adds 35 to
          // inputX, which the block after the loop applies.
          if (stillTouch)
          {
            inputX = touch.deltaPosition.x * 3.5f;
          }
        }

        else if (credits)
        {
          touchRate = SetTouch(((screenWidth / 100) * 70), ((screenWidth / 100) * 100), ((screenHeight / 100) * 30), ((screenHeight / 100) * 90));
          if (touchRate)
          {
            rateGUI.texture = rateBtn[1];
            if (!stillTouch)
            {
              rateGUI.texture = rateBtn[0];
              audio.PlayOneShot(button, effect);
              Application.OpenURL(urlRate);
            }
          }

          else
          {
            rateGUI.texture = rateBtn[0];
          }
        }
      }

      else
      {
        // Main screen hit areas; on a 1000x600 screen Start covers x 310 to 700 and y 108 to 270.
        // Info, Options and Credits sit side by side along the bottom strip.
        touchStart = SetTouch(((screenWidth / 100) * 31), ((screenWidth / 100) * 70), ((screenHeight / 100) * 18), ((screenHeight / 100) * 45));
        touchInfo = SetTouch(((screenWidth / 100) * 15), ((screenWidth / 100) * 40), ((screenHeight / 100) * 0), ((screenHeight / 100) * 18));
        touchOptions = SetTouch(((screenWidth / 100) * 40), ((screenWidth / 100) * 60), ((screenHeight / 100) * 0), ((screenHeight / 100) * 18));
        touchCredits = SetTouch(((screenWidth / 100) * 60), ((screenWidth / 100) * 85), ((screenHeight / 100) * 0), ((screenHeight / 100) * 18));
        touchLink = SetTouch(((screenWidth / 100) * 0), ((screenWidth / 100) * 18), ((screenHeight / 100) * 0), ((screenHeight / 100) * 10));
        if (touchStart)
        {
          startGUI.texture = startBtn[1];
          if (!stillTouch)
          {
            // The start texture is left active, since the scene is replaced after the fade.
            StartCoroutine(ChangeMenu("start"));
          }
        }

        else
        {
          startGUI.texture = startBtn[0];
        }

        if (touchInfo)
        {
          infoGUI.texture = infoBtn[1];
          if (!stillTouch)
          {
            infoGUI.texture = infoBtn[0];
            StartCoroutine(ChangeMenu("info"));
          }
        }

        else
        {
          infoGUI.texture = infoBtn[0];
        }

        if (touchOptions)
        {
          optionsGUI.texture = optionsBtn[1];
          if (!stillTouch)
          {
            optionsGUI.texture = optionsBtn[0];
            StartCoroutine(ChangeMenu("options"));
          }
        }

        else
        {
          optionsGUI.texture = optionsBtn[0];
        }

        if (touchCredits)
        {
          creditsGUI.texture = creditsBtn[1];
          if (!stillTouch)
          {
            creditsGUI.texture = creditsBtn[0];
            StartCoroutine(ChangeMenu("credits"));
          }
        }

        else
        {
          creditsGUI.texture = creditsBtn[0];
        }

        if (touchLink)
        {
          linkGUI.texture = linkBtn[1];
          if (!stillTouch)
          {
            linkGUI.texture = linkBtn[0];
            audio.PlayOneShot(button, effect);
            Application.OpenURL(url);
          }
        }

        else
        {
          linkGUI.texture = linkBtn[0];
        }
      }

      t++;
    }

    // Scrolling on the info panel runs every frame, even with no touch, so momentum and snapping
    // carry on after the finger lifts.
    if (info)
    {
      // Velocity decays toward 0 at a rate of 2.5 per second of frame time.
      inputX = Mathf.Lerp(inputX, 0, 2.5f * Time.deltaTime);
      // Input that would pull past the first page (currentX above 0) or past the sixth (below -5 *
      // screenWidth) is cancelled.
      if (currentX > 0 && inputX > 0)
      {
        inputX = 0;
      }

      else if (currentX < (-5 * screenWidth) && inputX < 0)
      {
        inputX = 0;
      }

      currentX += inputX;
      // Picks the nearest page, numbered from 1. With a width of 1000 and currentX -1400:
      // round(-1.4) is -1, negated and plus 1 gives page 2, whose targetX is -1000.
      currentScreen = (int)((-Mathf.Round(currentX / screenWidth)) + 1);
      targetX = (-(currentScreen - 1) * screenWidth);
      // Snapping to the page begins only once the velocity drops below 3 pixels per frame, so a
      // swipe in progress is not pulled back.
      if (Mathf.Abs(inputX) < 3)
      {
        currentX = Mathf.Lerp(currentX, targetX, 4 * Time.deltaTime);
      }

      Vector3 pos = infoScreen.position;
      // GUITexture positions are in screen fractions, so the pixel offset is divided by the width;
      // -1000 on a 1000-wide screen places the strip at x -1.
      pos.x = currentX / screenWidth;
      infoScreen.position = pos;
    }
  }

  /// <summary>
  /// Fades in from black: f grows by twice the frame time, so the fade takes about half a second.
  /// It relies on f starting at its default of 0.
  /// </summary>
  public IEnumerator StartGame() {
    while (f <= 1)
    {
      f += Time.deltaTime * 2;
      alpha = Mathf.Lerp(1, 0, f);
      yield return null;
    }
  }

  /// <summary>
  /// Runs in three phases: fade to black, swap panels while the screen is covered, then fade back
  /// in. A click plays first, at the effect volume.
  /// </summary>
  public IEnumerator ChangeMenu(string type) {
    audio.PlayOneShot(button, effect);
    f = 0;
    while (f <= 1)
    {
      f += Time.deltaTime * 2;
      alpha = Mathf.Lerp(0, 1, f);
      yield return null;
    }

    {
      // Everything is reset while the screen is black: the rate button is made invisible, each
      // panel is moved to y 1, off the visible screen, and the back button is made visible. The
      // branches below then show only what the chosen panel needs.
      Color color = rateGUI.color;
      color.a = 0;
      rateGUI.color = color;
    }

    {
      Vector3 position = optionsScreen.position;
      position.y = 1;
      optionsScreen.position = position;
    }

    {
      Vector3 position = infoScreen.position;
      position.y = 1;
      infoScreen.position = position;
    }

    {
      Vector3 position = menuScreen.position;
      position.y = 1;
      menuScreen.position = position;
    }

    {
      Color color = backGUI.color;
      color.a = 1;
      backGUI.color = color;
    }

    // Returning to the main screen clears every panel flag, hides the back button again and
    // restores the main background.
    if (type == "menu")
    {
      info = false;
      options = false;
      credits = false;
      {
        Vector3 position = menuScreen.position;
        position.y = 0;
        menuScreen.position = position;
      }

      {
        Color color = backGUI.color;
        color.a = 0;
        backGUI.color = color;
      }

      bgGUI.texture = menuBG[0];
    }

    else
    {
      if (type == "start")
      {
        Application.LoadLevel("menu_level");
      }

      else
      {
        if (type == "britain")
        {
          // A value of 1 makes Awake choose the "_en" textures; reloading the menu scene rebuilds
          // all textures in the new language.
          PlayerPrefs.SetInt("language", 1);
          audio.PlayOneShot(button, effect);
          Application.LoadLevel("menu");
        }

        else
        {
          if (type == "suisse")
          {
            PlayerPrefs.SetInt("language", 0);
            audio.PlayOneShot(button, effect);
            Application.LoadLevel("menu");
          }

          else
          {
            if (type == "info")
            {
              info = true;
              {
                Vector3 position = infoScreen.position;
                position.y = 0;
                infoScreen.position = position;
              }

              bgGUI.texture = menuBG[1];
            }

            else
            {
              if (type == "options")
              {
                options = true;
                bgGUI.texture = menuBG[2];
                {
                  Vector3 position = optionsScreen.position;
                  position.y = 0;
                  optionsScreen.position = position;
                }
              }

              else
              {
                // Credits shows no extra panel; only the background and the rate button become
                // visible.
                if (type == "credits")
                {
                  credits = true;
                  bgGUI.texture = menuBG[3];
                  {
                    Color color = rateGUI.color;
                    color.a = 1;
                    rateGUI.color = color;
                  }
                }
              }
            }
          }
        }
      }
    }

    // The panel swap happens at full black, so the fade back in reveals the new panel.
    f = 0;
    while (f <= 1)
    {
      f += Time.deltaTime * 2;
      alpha = Mathf.Lerp(1, 0, f);
      yield return null;
    }
  }

  /// <summary>
  /// Both volumes are written together, and the music volume is also applied at once to the
  /// AudioSource on the "sound" child.
  /// </summary>
  public void Save() {
    PlayerPrefs.SetFloat("effect", effect);
    PlayerPrefs.SetFloat("sound", sound);
    transform.Find("sound").audio.volume = sound;
  }

  /// <summary>
  /// Uses strict inequalities, so a touch exactly on an edge misses. With a 1000-wide screen and
  /// the range 700 to 1000, x 700 fails and x 701 hits.
  /// </summary>
  public bool SetTouch(float xmin, float xmax, float ymin, float ymax) {
    touchPos = touch.position;
    return touchPos.x > xmin && touchPos.x < xmax && touchPos.y > ymin && touchPos.y < ymax;
  }

  /// <summary>
  /// Sliders are drawn fully opaque first. The overlay is then drawn over the whole screen at
  /// opacity alpha, so it also covers the sliders during fades.
  /// </summary>
  public void OnGUI() {
    {
      Color color = GUI.color;
      color.a = 1;
      GUI.color = color;
    }

    if (options)
    {
      // Filled bar behind each slider: its width is 67% of the screen times the value, e.g. 335
      // pixels for effect 0.5 on a 1000-wide screen. GUI coordinates start at the top-left, unlike
      // touch coordinates.
      GUI.DrawTexture(new Rect((screenWidth / 100) * 16.5f, (screenHeight / 100) * 33.5f, ((screenWidth / 100) * 67) * effect, (screenHeight / 100) * 6), sliderFull);
      // HorizontalSlider returns the possibly dragged value between 0 and 1, and Update compares
      // that value with effectOld and soundOld.
      effect = GUI.HorizontalSlider(new Rect((screenWidth / 100) * 15, (screenHeight / 100) * 29, (screenWidth / 100) * 70, (screenHeight / 100) * 20), effect, 0, 1, styleSlider, styleThumbEffect);
      GUI.DrawTexture(new Rect((screenWidth / 100) * 16.5f, (screenHeight / 100) * 54.5f, ((screenWidth / 100) * 67) * sound, (screenHeight / 100) * 6), sliderFull);
      sound = GUI.HorizontalSlider(new Rect((screenWidth / 100) * 15, (screenHeight / 100) * 50, (screenWidth / 100) * 70, (screenHeight / 100) * 20), sound, 0, 1, styleSlider, styleThumbSound);
    }

    {
      Color color = GUI.color;
      color.a = alpha;
      GUI.color = color;
    }

    GUI.DrawTexture(new Rect(0, 0, screenWidth, screenHeight), black);
  }
}
