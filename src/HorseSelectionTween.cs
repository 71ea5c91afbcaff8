/*
 * Drives a menu scene built from legacy GUITexture elements and six 3D horse models, sliding
 * panels on and off screen with iTween and stepping through the horses. Start finds each texture
 * by scene object name, resizes it in proportion to the current screen width, and plays the
 * main-menu entrance. After that, Update polls the left mouse button every frame: a press shrinks
 * any texture under the pointer, and a release runs the screen switch for the button hit and then
 * restores the scale of each pressable texture. Screens change by pairing an OUT method with an IN
 * method, and the IN methods used after an OUT carry extra delay so the outgoing items start
 * moving first. The static horseIndex, 1 to 6, tracks the shown horse; next and previous step it
 * at most once per 3 seconds through makeHorseRun, and the picker's Play button writes "Player"
 * plus that index to a static field before loading the loading scene.
 */
using UnityEngine;

public class HorseSelectionTween : MonoBehaviour
{

    /// <summary>
    /// Scene horses that are moved and reset directly through their transforms; Update reads all
    /// six every frame, so each must be assigned.
    /// </summary>
    public GameObject horse1, horse2, horse3, horse4, horse5, horse6;

    /// <summary>
    /// Starting point far back at z 200. A horse stepped in is first placed here and then tweened
    /// forward to z -15, and Update returns any horse that reaches z -30 or lower to this point.
    /// </summary>
    Vector3 horseStartPos = new Vector3 (75f, -2.2f, 200);

    /// <summary>
    /// Number of the horse shown. Start sets it to 1, and the bound checks in the next and previous
    /// handlers keep it within 1 to 6. Because it is static, it keeps its value across a scene load
    /// and is shared by every instance of this component.
    /// </summary>
    public static int horseIndex;
    /// <summary>
    /// animatHorseN is taken from horsesArray[N-1], not from the horseN field. The step handlers
    /// pulse animatHorseN while they tween horseN, so the array order decides which model plays the
    /// run pulse.
    /// </summary>
    Animator animatHorse1, animatHorse2, animatHorse3, animatHorse4, animatHorse5, animatHorse6;

    /// <summary>
    /// Needs at least six elements, each carrying an Animator. Start indexes 0 to 5, so a shorter
    /// array throws there, and an element without an Animator leaves a null that throws at the
    /// first SetBool.
    /// </summary>
    public  GameObject[] horsesArray;

    /// <summary>
    /// Gate for the next and previous arrows. It is false while a step is playing, and
    /// makeHorseRunFun sets it back to true 3 s after Start and 3 s after each accepted step. That
    /// 3 s matches the leaving horse's 3 s tween.
    /// </summary>
    bool makeHorseRun;
    /// <summary>
    /// Menu textures filled by name lookup in Start and then read by the tween methods and both
    /// hit-test methods.
    /// </summary>
    GUITexture Text3d, acchivements, horseTitle, leaderboards, Menuplay, menuRun,
    
    

    MenuSetting, menuStick, MenuStore, moregames, background, oTitle,

    Horse1GUI, Horse2GUI, Horse3GUI, Horse4GUI, Horse5GUI, Horse6GUI, next , previous,

    selectHorseBoard, SelectionHome, Selectionplay, SelectionStore,

    SettingsHome, SettingsBoard, settingTitle, soundOn, moregamesSett,

    StoreHome, StoreBoard, StoreTitle, moregamesStore, BuyNoAds, BuyHorses; 
    
    /// <summary>
    /// Scratch outputs of buttoncalculations, overwritten for every texture in Start. Only
    /// widthDivisor and heightDivisor are read outside the helper methods, in the inset assignment
    /// that follows each call.
    /// </summary>
    float aspectRatio, scaledWidth, widthDivisor, heightDivisor;

    //start


    Vector3 Text3dPos = new Vector3(0.68f, .6f, 0f);
    /// <summary>
    /// Slide-in targets given as fractions of the screen, from 0,0 at the bottom left to 1,1 at the
    /// top right, because a GUITexture's transform position is in viewport space. z is 0
    /// everywhere, and MoveTo is only ever given x and y.
    /// </summary>
    Vector3 acchivementsPos = new Vector3 (0.07000017f, 0.8700008f, 0f);
    Vector3 horseTitlePos = new Vector3 (0.25f, 0.7299995f, 0f);
    Vector3 leaderboardsPos = new Vector3 (0f, 0.8700008f, 0f);
    Vector3 MenuplayPos = new Vector3 (0.8000002f, 0.2600002f, 0f);
    Vector3 menuRunPos = new Vector3(0.46f, .59f, 0f);
    Vector3 MenuSettingPos = new Vector3 (0.015f, 0f, 0f);
    Vector3 menuStickPos = new Vector3 (0.84f, 0.0f, 0f);
    Vector3 MenuStorePos = new Vector3 (0.8400002f, 0.01000023f, 0f);
    Vector3 moregamesPos = new Vector3 (0.89f, 0.14f, 0f);
    Vector3 oTitlePos = new Vector3 (0.323f, 0.7f, 0f);
    


    /// <summary>
    /// nextPos and previousPos share the same y, so the two arrows sit on one line near the bottom,
    /// one at the right edge and one at the left.
    /// </summary>
    Vector3 nextPos = new Vector3 (0.9012551f, 0.01866913f, 0f);

    Vector3 previousPos = new Vector3 (0.01866913f, 0.01866913f, 0f);

    Vector3 selectHorseBoardPos = new Vector3 (0.1832552f, 0.7786674f, 0f);

    /// <summary>
    /// All six picture targets hold the same values, and every branch moves the chosen picture to
    /// Horse1GUIPos. Changing one of the other five alone affects only the y its picture leaves at,
    /// not where it lands.
    /// </summary>
    Vector3 Horse1GUIPos = new Vector3 (0.5632548f, 0.5786686f, 0f);

    Vector3 Horse2GUIPos = new Vector3 (0.5632548f, 0.5786686f, 0f);

    Vector3 Horse3GUIPos = new Vector3 (0.5632548f, 0.5786686f, 0f);

    Vector3 Horse4GUIPos = new Vector3 (0.5632548f, 0.5786686f, 0f);

    Vector3 Horse5GUIPos = new Vector3 (0.5632548f, 0.5786686f, 0f);

    Vector3 Horse6GUIPos = new Vector3 (0.5632548f, 0.5786686f, 0f);

    Vector3 moregamesSettPos = new Vector3(0.4299998f, 0.02000046f, 0f);
    Vector3 SettingsHomePos = new Vector3 (0.2599998f, 0.02000046f, 0f);

    /// <summary>
    /// SettingsBoardPos and StoreBoardPos are equal, so both boards land in the same spot.
    /// </summary>
    Vector3 SettingsBoardPos = new Vector3 (0.08999968f, 0.05000114f, 0f);

    Vector3 settingTitlePos = new Vector3 (0.4499998f, 0.6700001f, 0f);
    Vector3 soundOnPos = new Vector3 (0.5999999f, 0.02000046f, 0f);

    Vector3 moregamesStorePos = new Vector3(0.5299997f, 0.02000046f, 0f);
    Vector3 StoreHomePos = new Vector3 (0.3799996f, 0.02000046f, 0f);

    Vector3 StoreBoardPos = new Vector3 (0.08999968f, 0.05000114f, 0f);

    Vector3 StoreTitlePos = new Vector3 (0.4499998f, 0.6700001f, 0f);
    /// <summary>
    /// The two purchase buttons share a y and leave in opposite directions in storeTweenOUT.
    /// </summary>
    Vector3 BuyNoAdsPos = new Vector3 (0.2529998f, 0.1200008f, 0f);
    Vector3 BuyHorsesPos = new Vector3 (0.6199999f, 0.1200008f, 0f);

    //End

    public GameObject menuGuiBtns;
    /// <summary>
    /// The steps here run in a fixed order. The arrow gate is armed first, then horse1 starts its 3
    /// s walk to the front, the animators are cached, and each texture is found and sized. The
    /// entrance tweens start last because they dereference the fields filled above. GameObject.Find
    /// only returns active objects and returns null for a name it cannot find, so a missing or
    /// inactive texture object makes the following line throw.
    /// </summary>
    void Start()
    {
        print(".........................");
        // Cleared explicitly so the arrows stay closed until the Invoke below fires.
        makeHorseRun = false;
        // Opens the arrows after 3 s, the same length as horse1's entrance tween below, so no step
        // can start while it is still walking in. The method is named by string, so renaming
        // makeHorseRunFun means updating every Invoke call that names it.
        Invoke("makeHorseRunFun",3);
        
        horseIndex = 1;
        // Puts horse1 at the same front spot, (61, -2.2, -15), that the step handlers use for an
        // arriving horse.
        iTween.MoveTo(horse1,iTween.Hash("x",61,"y",-2.2,"z",-15,"time",3));
        animatHorse1 = horsesArray[0].GetComponent<Animator>();
        animatHorse2 = horsesArray[1].GetComponent<Animator>(); 
       animatHorse3 = horsesArray[2].GetComponent<Animator>();
        animatHorse4 = horsesArray[3].GetComponent<Animator>();
        animatHorse5 = horsesArray[4].GetComponent<Animator>();
        animatHorse6 = horsesArray[5].GetComponent<Animator>();


        // Looks up the object named "3d" and takes its GUITexture through the legacy guiTexture
        // property.
        Text3d = GameObject.Find ("3d").guiTexture;


        // The size read here is the inset the texture was given in the scene, so the sizing scales
        // that authored size rather than a fixed one.
        buttoncalculations (Text3d.gameObject.guiTexture.pixelInset.width, Text3d.gameObject.guiTexture.pixelInset.height , 1280, 480);
        // Worked example: a 200 by 100 inset gives widthDivisor 6.4 and heightDivisor 12.8, so on
        // a 1920-pixel-wide screen this sets 300 by 150, which is the authored size times
        // Screen.width / 1280. Both dimensions divide Screen.width, so the texture keeps its shape
        // and ignores Screen.height. The origin is reset to 0,0, so the rectangle starts at the
        // transform position.
        Text3d.pixelInset = new Rect(0, 0,  Screen.width / widthDivisor, Screen.width / heightDivisor);



        acchivements = GameObject.Find ("acchivements").guiTexture;
        // In each block the lookup comes first, then buttoncalculations, then the inset
        // assignment. The assignment reads the divisors that call just stored, so placing another
        // buttoncalculations call between them would size this texture with another texture's
        // values.
        buttoncalculations (acchivements.gameObject.guiTexture.pixelInset.width, acchivements.gameObject.guiTexture.pixelInset.height , 1280, 480);
        
         acchivements.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);


        horseTitle = GameObject.Find ("horseTitle").guiTexture;
        buttoncalculations (horseTitle.gameObject.guiTexture.pixelInset.width, horseTitle.gameObject.guiTexture.pixelInset.height , 1280, 480);
        horseTitle.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);


        leaderboards = GameObject.Find ("leaderboards").guiTexture;
        buttoncalculations (leaderboards.gameObject.guiTexture.pixelInset.width, leaderboards.gameObject.guiTexture.pixelInset.height, 1280, 480);
          leaderboards.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);


        Menuplay = GameObject.Find ("Menuplay").guiTexture;
        buttoncalculations (Menuplay.gameObject.guiTexture.pixelInset.width, Menuplay.gameObject.guiTexture.pixelInset.height , 1280, 480);
          Menuplay.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);


        menuRun  = GameObject.Find ("menuRun").guiTexture;
        buttoncalculations (menuRun.gameObject.guiTexture.pixelInset.width , menuRun.gameObject.guiTexture.pixelInset.height , 1280, 480);
        menuRun.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);
        
        MenuSetting = GameObject.Find ("MenuSetting").guiTexture;
        buttoncalculations (MenuSetting.gameObject.guiTexture.pixelInset.width, MenuSetting.gameObject.guiTexture.pixelInset.height , 1280, 480);
         MenuSetting.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);


        menuStick = GameObject.Find ("menuStick").guiTexture;
        buttoncalculations (menuStick.gameObject.guiTexture.pixelInset.width, menuStick.gameObject.guiTexture.pixelInset.height , 1280, 480);
          menuStick.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

        MenuStore = GameObject.Find ("MenuStore").guiTexture;
        buttoncalculations (MenuStore.gameObject.guiTexture.pixelInset.width, MenuStore.gameObject.guiTexture.pixelInset.height , 1280, 480);
        MenuStore.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

        moregames = GameObject.Find ("moregames").guiTexture;
        buttoncalculations (moregames.gameObject.guiTexture.pixelInset.width, moregames.gameObject.guiTexture.pixelInset.height , 1280, 480);
         moregames.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);



        oTitle = GameObject.Find ("oTitle").guiTexture;
        buttoncalculations (oTitle.gameObject.guiTexture.pixelInset.width, oTitle.gameObject.guiTexture.pixelInset.height , 1280, 480);
          oTitle.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);


         // The six horse pictures are sized the same way. Where each one starts comes from the
         // scene, and only selectHorseIN, selectHorseOUT and the step handlers move them
         // afterwards.
         Horse1GUI = GameObject.Find ("Horse1GUI").guiTexture;
         buttoncalculations (Horse1GUI.gameObject.guiTexture.pixelInset.width , Horse1GUI.gameObject.guiTexture.pixelInset.height , 1280, 480);
         Horse1GUI.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

        Horse2GUI = GameObject.Find ("Horse2GUI").guiTexture;
         buttoncalculations (Horse2GUI.gameObject.guiTexture.pixelInset.width, Horse2GUI.gameObject.guiTexture.pixelInset.height , 1280, 480);
         Horse2GUI.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

         Horse3GUI = GameObject.Find ("Horse3GUI").guiTexture;
         buttoncalculations (Horse3GUI.gameObject.guiTexture.pixelInset.width, Horse3GUI.gameObject.guiTexture.pixelInset.height , 1280, 480);
         Horse3GUI.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

         Horse4GUI = GameObject.Find ("Horse4GUI").guiTexture;
        buttoncalculations (Horse4GUI.gameObject.guiTexture.pixelInset.width, Horse4GUI.gameObject.guiTexture.pixelInset.height , 1280, 480);
         Horse4GUI.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

         Horse5GUI = GameObject.Find ("Horse5GUI").guiTexture;
         buttoncalculations (Horse5GUI.gameObject.guiTexture.pixelInset.width, Horse5GUI.gameObject.guiTexture.pixelInset.height , 1280, 480);
         Horse5GUI.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

         Horse6GUI = GameObject.Find ("Horse6GUI").guiTexture;
         buttoncalculations (Horse6GUI.gameObject.guiTexture.pixelInset.width, Horse6GUI.gameObject.guiTexture.pixelInset.height , 1280, 480);
         Horse6GUI.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

         previous = GameObject.Find ("previous").guiTexture;
         buttoncalculations (previous.gameObject.guiTexture.pixelInset.width, previous.gameObject.guiTexture.pixelInset.height, 1280, 480);
         previous.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);
        // Dims the previous arrow to alpha 0.1 over 4 s because horseIndex starts at 1, the first
        // horse. selectHorseIN and the step handlers apply the same dimming rule later.
        iTween.FadeTo(previous .gameObject,iTween.Hash("alpha",.1,"time",4,"delay",.1,"easetype","easeOutQuint"));


         next = GameObject.Find ("next").guiTexture;
         buttoncalculations (next.gameObject.guiTexture.pixelInset.width,  next.gameObject.guiTexture.pixelInset.height , 1280, 480);
         next.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

         selectHorseBoard = GameObject.Find ("selectHorseBoard").guiTexture;
         buttoncalculations (selectHorseBoard.gameObject.guiTexture.pixelInset.width,  selectHorseBoard.gameObject.guiTexture.pixelInset.height , 1280, 480);
         selectHorseBoard.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

         SelectionHome = GameObject.Find ("SelectionHome").guiTexture;
         buttoncalculations (SelectionHome.gameObject.guiTexture.pixelInset.width,  SelectionHome.gameObject.guiTexture.pixelInset.height , 1280, 480);
         SelectionHome.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);



         Selectionplay = GameObject.Find ("Selectionplay").guiTexture;
         buttoncalculations (Selectionplay.gameObject.guiTexture.pixelInset.width, Selectionplay.gameObject.guiTexture.pixelInset.height , 1280, 480);
         Selectionplay.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);


         SelectionStore = GameObject.Find ("SelectionStore").guiTexture;
         buttoncalculations (SelectionStore.gameObject.guiTexture.pixelInset.width, SelectionStore.gameObject.guiTexture.pixelInset.height , 1280, 480);
         SelectionStore.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

         SettingsHome = GameObject.Find ("SettingsHome").guiTexture;
         buttoncalculations (SettingsHome.gameObject.guiTexture.pixelInset.width,SettingsHome.gameObject.guiTexture.pixelInset.height , 1280, 480);
         SettingsHome.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

         SettingsBoard = GameObject.Find ("SettingsBoard").guiTexture;
         buttoncalculations (SettingsBoard.gameObject.guiTexture.pixelInset.width, SettingsBoard.gameObject.guiTexture.pixelInset.height , 1280, 480);
         SettingsBoard.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

         settingTitle = GameObject.Find ("settingTitle").guiTexture;
         buttoncalculations (settingTitle.gameObject.guiTexture.pixelInset.width, settingTitle.gameObject.guiTexture.pixelInset.height , 1280, 480);
         settingTitle.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

         soundOn = GameObject.Find ("soundOn").guiTexture;
         buttoncalculations (soundOn.gameObject.guiTexture.pixelInset.width,  soundOn.gameObject.guiTexture.pixelInset.height , 1280, 480);
         soundOn.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);


         moregamesSett = GameObject.Find ("moregamesSett").guiTexture;
         buttoncalculations (moregamesSett.gameObject.guiTexture.pixelInset.width,  moregamesSett.gameObject.guiTexture.pixelInset.height , 1280, 480);
         moregamesSett.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);



         StoreHome = GameObject.Find ("StoreHome").guiTexture;
         buttoncalculations (StoreHome.gameObject.guiTexture.pixelInset.width,  StoreHome.gameObject.guiTexture.pixelInset.height , 1280, 480);
         StoreHome.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

         StoreBoard = GameObject.Find ("StoreBoard").guiTexture;
         buttoncalculations (StoreBoard.gameObject.guiTexture.pixelInset.width, StoreBoard.gameObject.guiTexture.pixelInset.height , 1280, 480);
         StoreBoard.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

         StoreTitle = GameObject.Find ("StoreTitle").guiTexture;
         buttoncalculations (StoreTitle.gameObject.guiTexture.pixelInset.width,  StoreTitle.gameObject.guiTexture.pixelInset.height , 1280, 480);
         StoreTitle.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

         moregamesStore = GameObject.Find ("moregamesStore").guiTexture;
         buttoncalculations (moregamesStore.gameObject.guiTexture.pixelInset.width,  moregamesStore.gameObject.guiTexture.pixelInset.height , 1280, 480);
         moregamesStore.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

         BuyNoAds = GameObject.Find ("BuyNoAds").guiTexture;
         buttoncalculations (BuyNoAds.gameObject.guiTexture.pixelInset.width,  BuyNoAds.gameObject.guiTexture.pixelInset.height , 1280, 480);
         BuyNoAds.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

         BuyHorses = GameObject.Find ("BuyHorses").guiTexture;
         buttoncalculations (BuyHorses.gameObject.guiTexture.pixelInset.width,  BuyHorses.gameObject.guiTexture.pixelInset.height , 1280, 480);
         BuyHorses.pixelInset = new Rect(0, 0, Screen.width / widthDivisor, Screen.width / heightDivisor);

        // Called only after every texture is found and sized, since its tweens dereference those
        // fields.
        menuTweenINFirst();
    }

    /// <summary>
    /// Entrance used once, from Start. Items move in 0.1 s apart, starting at 0.2 s and ending at
    /// 1.2 s, each over half a second with easeOutQuint. Targets match menuTweenIN, but every delay
    /// here is 1 s shorter, because no OUT method runs before this call.
    /// </summary>
    void menuTweenINFirst()
    {
        
        iTween.MoveTo(horseTitle.gameObject,iTween.Hash("x",horseTitlePos.x,"y",horseTitlePos.y,"time",.5,"delay",.2,"easetype","easeOutQuint"));
        iTween.MoveTo(menuRun.gameObject,iTween.Hash("x",menuRunPos.x,"y",menuRunPos.y,"time",.5,"delay",.3,"easetype","easeOutQuint"));
        iTween.MoveTo(oTitle.gameObject,iTween.Hash("x",oTitlePos.x,"y",oTitlePos.y,"time",.5,"delay",.4,"easetype","easeOutQuint"));
        // A GUITexture is drawn at its pixel inset plus its scale times the screen size, so
        // scaling x and y to 0 leaves oTitle at exactly the inset size computed in Start.
        iTween.FadeTo(oTitle.gameObject,iTween.Hash("alpha",1,"time",6,"delay",.1,"easetype","easeOutQuint"));
        iTween.ScaleTo (oTitle.gameObject,
                        iTween.Hash(
                        "x",0,"y",0,
                        "time",.3,
                        "delay",.1,"easetype","easeOutQuint"));

        iTween.MoveTo(Text3d.gameObject,iTween.Hash("x",Text3dPos.x,"y",Text3dPos.y,"time",.5,"delay",.5,"easetype","easeOutQuint"));
        iTween.MoveTo(acchivements.gameObject,iTween.Hash("x",acchivementsPos.x,"y",acchivementsPos.y,"time",.5,"delay",.6,"easetype","easeOutQuint"));
        iTween.MoveTo(leaderboards.gameObject,iTween.Hash("x",leaderboardsPos.x,"y",leaderboardsPos.y,"time",.5,"delay",.7,"easetype","easeOutQuint"));
        
        iTween.MoveTo(MenuSetting.gameObject,iTween.Hash("x",MenuSettingPos.x,"y",MenuSettingPos.y,"time",.5,"delay",.8,"easetype","easeOutQuint"));
        iTween.MoveTo(menuStick.gameObject,iTween.Hash("x",menuStickPos.x,"y",menuStickPos.y,"time",.5,"delay",.9,"easetype","easeOutQuint"));
        iTween.MoveTo(Menuplay.gameObject,iTween.Hash("x",MenuplayPos.x,"y",MenuplayPos.y,"time",.5,"delay",1,"easetype","easeOutQuint"));
        iTween.MoveTo(MenuStore.gameObject,iTween.Hash("x",MenuStorePos.x,"y",MenuStorePos.y,"time",.5,"delay",1.1,"easetype","easeOutQuint"));
        iTween.MoveTo(moregames.gameObject,iTween.Hash("x",moregamesPos.x,"y",moregamesPos.y,"time",.5,"delay",1.2,"easetype","easeOutQuint"));
		print ("first Tween");
    }

    /// <summary>
    /// Main-menu entrance used after returning from another screen. The targets are the same as
    /// menuTweenINFirst, with each delay 1 s longer, from 1.1 s to 2.2 s. That gap gives the
    /// outgoing screen's tweens, whose delays run up to about 1 s, time to start first. The release
    /// handler pairs this with SettingsTweenOUT, storeTweenOUT or selectHorseOUT.
    /// </summary>
    void menuTweenIN()
    {

        iTween.MoveTo(horseTitle.gameObject, iTween.Hash("x", horseTitlePos.x, "y", horseTitlePos.y, "time", .5, "delay", 1.2, "easetype", "easeOutQuint"));
        iTween.MoveTo(menuRun.gameObject, iTween.Hash("x", menuRunPos.x, "y", menuRunPos.y, "time", .5, "delay", 1.3, "easetype", "easeOutQuint"));
        iTween.MoveTo(oTitle.gameObject, iTween.Hash("x", oTitlePos.x, "y", oTitlePos.y, "time", .5, "delay", 1.4, "easetype", "easeOutQuint"));
        // oTitle comes back by fading to alpha 1 over 6 s, because menuTweenOUT hides it by fading
        // to 0 without moving it away.
        iTween.FadeTo(oTitle.gameObject, iTween.Hash("alpha", 1, "time", 6, "delay", 1.1, "easetype", "easeOutQuint"));
        iTween.ScaleTo(oTitle.gameObject,
                        iTween.Hash(
                        "x", 0, "y", 0,
                        "time", .3,
                        "delay", 1.1, "easetype", "easeOutQuint"));

        iTween.MoveTo(Text3d.gameObject, iTween.Hash("x", Text3dPos.x, "y", Text3dPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));
        iTween.MoveTo(acchivements.gameObject, iTween.Hash("x", acchivementsPos.x, "y", acchivementsPos.y, "time", .5, "delay", 1.6, "easetype", "easeOutQuint"));
        iTween.MoveTo(leaderboards.gameObject, iTween.Hash("x", leaderboardsPos.x, "y", leaderboardsPos.y, "time", .5, "delay", 1.7, "easetype", "easeOutQuint"));

        iTween.MoveTo(MenuSetting.gameObject, iTween.Hash("x", MenuSettingPos.x, "y", MenuSettingPos.y, "time", .5, "delay", 1.8, "easetype", "easeOutQuint"));
        iTween.MoveTo(menuStick.gameObject, iTween.Hash("x", menuStickPos.x, "y", menuStickPos.y, "time", .5, "delay", 1.9, "easetype", "easeOutQuint"));
        iTween.MoveTo(Menuplay.gameObject, iTween.Hash("x", MenuplayPos.x, "y", MenuplayPos.y, "time", .5, "delay", 2, "easetype", "easeOutQuint"));
        iTween.MoveTo(MenuStore.gameObject, iTween.Hash("x", MenuStorePos.x, "y", MenuStorePos.y, "time", .5, "delay", 2.1, "easetype", "easeOutQuint"));
        iTween.MoveTo(moregames.gameObject, iTween.Hash("x", moregamesPos.x, "y", moregamesPos.y, "time", .5, "delay", 2.2, "easetype", "easeOutQuint"));
    }


    /// <summary>
    /// Sends each main-menu item past a screen edge while keeping its other coordinate, so it
    /// leaves in a straight line. For example, horseTitle goes to y 1.3, above the top, and Text3d
    /// goes to x 1.28, past the right edge. oTitle's move targets its own on-screen position, so it
    /// stays in place and is hidden only by the fade to alpha 0 over 0.8 s.
    /// </summary>
    void menuTweenOUT()
    {

        iTween.MoveTo(horseTitle.gameObject, iTween.Hash("x", horseTitlePos.x, "y", 1.3f, "time", .5, "delay", .2, "easetype", "easeOutQuint"));
        iTween.MoveTo(menuRun.gameObject, iTween.Hash("x", -.46f, "y", menuRunPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
        iTween.MoveTo(oTitle.gameObject, iTween.Hash("x", oTitlePos.x, "y", oTitlePos.y, "time", .5, "delay", .4, "easetype", "easeOutQuint"));
        iTween.FadeTo(oTitle.gameObject, iTween.Hash("alpha", 0, "time", .8, "delay", .1, "easetype", "easeOutQuint"));


        iTween.MoveTo(Text3d.gameObject, iTween.Hash("x", 1.28f, "y", Text3dPos.y, "time", .5, "delay", .5, "easetype", "easeOutQuint"));
        iTween.MoveTo(acchivements.gameObject, iTween.Hash("x", acchivementsPos.x, "y", 1.05f, "time", .5, "delay", .6, "easetype", "easeOutQuint"));
        iTween.MoveTo(leaderboards.gameObject, iTween.Hash("x", leaderboardsPos.x, "y", 1.05f, "time", .5, "delay", .7, "easetype", "easeOutQuint"));

        iTween.MoveTo(MenuSetting.gameObject, iTween.Hash("x", MenuSettingPos.x, "y", -.48f, "time", .5, "delay", .8, "easetype", "easeOutQuint"));

        // The bottom buttons leave downward with staggered delays from 0.8 s to 1.2 s, each with
        // its own y below 0 so that it clears the bottom edge.
        iTween.MoveTo(MenuStore.gameObject, iTween.Hash("x", MenuStorePos.x, "y", -.34f, "time", .5, "delay", .9, "easetype", "easeOutQuint"));
        iTween.MoveTo(moregames.gameObject, iTween.Hash("x", moregamesPos.x, "y", -.22f, "time", .5, "delay", 1, "easetype", "easeOutQuint"));
        iTween.MoveTo(Menuplay.gameObject, iTween.Hash("x", MenuplayPos.x, "y", -.59f, "time", .5, "delay", 1.1, "easetype", "easeOutQuint"));
        iTween.MoveTo(menuStick.gameObject, iTween.Hash("x", menuStickPos.x, "y", -1.21f, "time", .5, "delay", 1.2, "easetype", "easeOutQuint"));
    }

    /// <summary>
    /// Brings in the horse picker. The board arrives at 1.4 s, the picture for horseIndex at 1.5 s,
    /// and then the arrows and the three bottom buttons between 1.7 s and 2 s. Only the chosen
    /// picture moves; the other pictures stay wherever the last step or selectHorseOUT left them.
    /// </summary>
    void selectHorseIN()
    {
        iTween.MoveTo(selectHorseBoard.gameObject, iTween.Hash("x", selectHorseBoardPos.x, "y", selectHorseBoardPos.y, "time", .5, "delay", 1.4, "easetype", "easeOutQuint"));

        // Arrow dimming follows the index. At 1 the previous arrow fades to 0.1, at 6 the next
        // arrow does, and in between both fade to 1. With an index outside 1 to 6, no picture
        // moves and neither arrow is faded.
        if (horseIndex == 1)
        {
            iTween.MoveTo(Horse1GUI.gameObject, iTween.Hash("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));
            iTween.FadeTo(previous.gameObject, iTween.Hash("alpha", .1, "time", 4, "delay", .1, "easetype", "easeOutQuint"));
            iTween.FadeTo(next.gameObject, iTween.Hash("alpha", 1, "time", 4, "delay", .1, "easetype", "easeOutQuint"));
        }
        else if (horseIndex == 2)
        {
            iTween.MoveTo(Horse2GUI.gameObject, iTween.Hash("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));
            iTween.FadeTo(previous.gameObject, iTween.Hash("alpha", 1, "time", 4, "delay", .1, "easetype", "easeOutQuint"));
            iTween.FadeTo(next.gameObject, iTween.Hash("alpha", 1, "time", 4, "delay", .1, "easetype", "easeOutQuint"));
        }
        else if (horseIndex == 3)
        {
            iTween.MoveTo(Horse3GUI.gameObject, iTween.Hash("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));
            iTween.FadeTo(previous.gameObject, iTween.Hash("alpha", 1, "time", 4, "delay", .1, "easetype", "easeOutQuint"));
            iTween.FadeTo(next.gameObject, iTween.Hash("alpha", 1, "time", 4, "delay", .1, "easetype", "easeOutQuint"));

        }
        else if (horseIndex == 4)
        {
            iTween.MoveTo(Horse4GUI.gameObject, iTween.Hash("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));
            iTween.FadeTo(previous.gameObject, iTween.Hash("alpha", 1, "time", 4, "delay", .1, "easetype", "easeOutQuint"));
            iTween.FadeTo(next.gameObject, iTween.Hash("alpha", 1, "time", 4, "delay", .1, "easetype", "easeOutQuint"));

        }
        else if (horseIndex == 5)
        {
            iTween.MoveTo(Horse5GUI.gameObject, iTween.Hash("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));
            iTween.FadeTo(previous.gameObject, iTween.Hash("alpha", 1, "time", 4, "delay", .1, "easetype", "easeOutQuint"));
            iTween.FadeTo(next.gameObject, iTween.Hash("alpha", 1, "time", 4, "delay", .1, "easetype", "easeOutQuint"));

        }
        else if (horseIndex == 6)
        {
            iTween.MoveTo(Horse6GUI.gameObject, iTween.Hash("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));
            iTween.FadeTo(previous.gameObject, iTween.Hash("alpha", 1, "time", 4, "delay", .1, "easetype", "easeOutQuint"));
            iTween.FadeTo(next.gameObject, iTween.Hash("alpha", .1, "time", 4, "delay", .1, "easetype", "easeOutQuint"));
        }

        iTween.MoveTo (next.gameObject, iTween.Hash ("x", nextPos.x, "y", nextPos.y, "time", .5, "delay", 1.7, "easetype", "easeOutQuint"));
        iTween.MoveTo(previous.gameObject, iTween.Hash("x", previousPos.x, "y", previousPos.y, "time", .5, "delay", 1.9, "easetype", "easeOutQuint"));
        // The three bottom buttons use literal targets rather than stored Vector3 fields.
        // selectHorseOUT reuses the same x values with y -0.49, so the buttons drop straight down
        // when leaving.
        iTween.MoveTo(Selectionplay.gameObject, iTween.Hash("x",.44f,"y",-.02f,"time",.5,"delay",1.9,"easetype","easeOutQuint"));
        iTween.MoveTo(SelectionHome.gameObject, iTween.Hash("x",.599f,"y",.02000046f,"time",.5,"delay",2,"easetype","easeOutQuint"));
        iTween.MoveTo(SelectionStore.gameObject, iTween.Hash("x",.36f,"y",.02000046f,"time",.5,"delay",2,"easetype","easeOutQuint"));
    }

    /// <summary>
    /// Clears the picker by pushing all six pictures to x 1.07, past the right edge, at 0.3 s, so
    /// no stale picture stays on screen whatever horseIndex is. The board rises to y 0.99, the
    /// arrows go below the bottom, and the three buttons drop to y -0.49 by 1 s.
    /// </summary>
    void selectHorseOUT()
    {
        iTween.MoveTo(selectHorseBoard.gameObject,iTween.Hash("x", selectHorseBoardPos.x, "y", .99f, "time", .5, "delay", .1, "easetype", "easeOutQuint"));
        iTween.MoveTo(Horse1GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse1GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
        iTween.MoveTo(Horse2GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse2GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
        iTween.MoveTo(Horse3GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse3GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
        iTween.MoveTo(Horse4GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse4GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
        iTween.MoveTo(Horse5GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse5GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
        iTween.MoveTo(Horse6GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse6GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
        iTween.MoveTo(next.gameObject, iTween.Hash("x", nextPos.x, "y", -.13f, "time", .5, "delay", .6, "easetype", "easeOutQuint"));
        iTween.MoveTo(previous.gameObject, iTween.Hash("x", -.13f, "y", -.13f, "time", .5, "delay", .7, "easetype", "easeOutQuint"));
		 iTween.MoveTo(Selectionplay.gameObject, iTween.Hash("x",.44f,"y",-.49f,"time",.5,"delay",.9,"easetype","easeOutQuint"));
        iTween.MoveTo(SelectionHome.gameObject, iTween.Hash("x",.599f,"y",-.49f,"time",.5,"delay",1,"easetype","easeOutQuint"));
        iTween.MoveTo(SelectionStore.gameObject, iTween.Hash("x",.36f,"y",-.49f,"time",.5,"delay",1,"easetype","easeOutQuint"));
    }


    /// <summary>
    /// Settings entrance starting at 1.2 s, so that menuTweenOUT, whose delays run from 0.1 s to
    /// 1.2 s, gets going first. The board arrives first, then the remaining items up to soundOn at
    /// 1.9 s.
    /// </summary>
    void SettingsTweenIN()
    {

        iTween.MoveTo(SettingsBoard.gameObject, iTween.Hash("x", SettingsBoardPos.x, "y", SettingsBoardPos.y, "time", .5, "delay", 1.2, "easetype", "easeOutQuint"));
        iTween.MoveTo(settingTitle.gameObject, iTween.Hash("x", settingTitlePos.x, "y", settingTitlePos.y, "time", .5, "delay", 1.4, "easetype", "easeOutQuint"));
        iTween.MoveTo(SettingsHome.gameObject, iTween.Hash("x", SettingsHomePos.x, "y", SettingsHomePos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));
        iTween.MoveTo(moregamesSett.gameObject, iTween.Hash("x", moregamesSettPos.x, "y", moregamesSettPos.y, "time", .5, "delay", 1.7, "easetype", "easeOutQuint"));
        iTween.MoveTo(soundOn.gameObject, iTween.Hash("x", soundOnPos.x, "y", soundOnPos.y, "time", .5, "delay", 1.9, "easetype", "easeOutQuint"));
    }

    /// <summary>
    /// The title leaves first, at 0.2 s, moving up and right to (1.08, 0.92). The buttons follow
    /// between 0.3 s and 0.6 s, and the board goes last at 0.8 s. The only caller is the
    /// SettingsHome release, which follows this with menuTweenIN.
    /// </summary>
    void SettingsTweenOUT()
    {

        iTween.MoveTo(SettingsBoard.gameObject, iTween.Hash("x", SettingsBoardPos.x, "y", 1.1f, "time", .5, "delay", .8, "easetype", "easeOutQuint"));
        iTween.MoveTo(settingTitle.gameObject, iTween.Hash("x", 1.08f, "y", .92f, "time", .5, "delay", .2, "easetype", "easeOutQuint"));
        iTween.MoveTo(SettingsHome.gameObject, iTween.Hash("x", SettingsHomePos.x, "y", -.33f, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
        iTween.MoveTo(moregamesSett.gameObject, iTween.Hash("x", moregamesSettPos.x, "y", -.33f, "time", .5, "delay", .5, "easetype", "easeOutQuint"));
        iTween.MoveTo(soundOn.gameObject, iTween.Hash("x", soundOnPos.x, "y", -.33f, "time", .5, "delay", .6, "easetype", "easeOutQuint"));
    }
    /// <summary>
    /// Store entrance, reached from both the main menu and the horse picker. BuyNoAds and BuyHorses
    /// arrive together at 1.7 s.
    /// </summary>
    void storeTweenIN()
    {

        iTween.MoveTo(StoreBoard.gameObject, iTween.Hash("x", StoreBoardPos.x, "y", StoreBoardPos.y, "time", .5, "delay", 1.2, "easetype", "easeOutQuint"));
        iTween.MoveTo(StoreTitle.gameObject, iTween.Hash("x", StoreTitlePos.x, "y", StoreTitlePos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));
        iTween.MoveTo(BuyNoAds.gameObject, iTween.Hash("x", BuyNoAdsPos.x, "y", BuyNoAdsPos.y, "time", .5, "delay", 1.7, "easetype", "easeOutQuint"));
        iTween.MoveTo(BuyHorses.gameObject, iTween.Hash("x", BuyHorsesPos.x, "y", BuyHorsesPos.y, "time", .5, "delay", 1.7, "easetype", "easeOutQuint"));
        iTween.MoveTo(StoreHome.gameObject, iTween.Hash("x", StoreHomePos.x, "y", StoreHomePos.y, "time", .5, "delay", 1.8, "easetype", "easeOutQuint"));
        iTween.MoveTo(moregamesStore.gameObject, iTween.Hash("x", moregamesStorePos.x, "y", moregamesStorePos.y, "time", .5, "delay", 1.9, "easetype", "easeOutQuint"));
    }

    /// <summary>
    /// BuyNoAds leaves left to x -0.34 and BuyHorses leaves right to x 1.31, and the board rises
    /// last at 0.7 s. The only caller is StoreHome, which always goes on to the main menu, even
    /// when the store was opened from the picker.
    /// </summary>
    void storeTweenOUT()
    {

        iTween.MoveTo(StoreBoard.gameObject, iTween.Hash("x", StoreBoardPos.x, "y", 1.07f, "time", .5, "delay", .7, "easetype", "easeOutQuint"));
        iTween.MoveTo(StoreTitle.gameObject, iTween.Hash("x", 1.29f, "y", .97f, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
        iTween.MoveTo(BuyNoAds.gameObject, iTween.Hash("x", -.34f, "y", BuyNoAdsPos.y, "time", .5, "delay", .4, "easetype", "easeOutQuint"));
        iTween.MoveTo(BuyHorses.gameObject, iTween.Hash("x", 1.31f, "y", BuyHorsesPos.y, "time", .5, "delay", .4, "easetype", "easeOutQuint"));
        iTween.MoveTo(StoreHome.gameObject, iTween.Hash("x", StoreHomePos.x, "y", -.28f, "time", .5, "delay", .6, "easetype", "easeOutQuint"));
        iTween.MoveTo(moregamesStore.gameObject, iTween.Hash("x", moregamesStorePos.x, "y", -.28f, "time", .5, "delay", .6, "easetype", "easeOutQuint"));
    }

    
    /// <summary>
    /// Target of the string-based Invoke calls that reopen the arrows. It only sets the flag, so an
    /// arrow click made while the flag is false is dropped, not queued.
    /// </summary>
    void makeHorseRunFun()
    {
        makeHorseRun = true;
    }

    /// <summary>
    /// The release handler runs before the press handler. Each acts only on the frame the left
    /// button changes state, so on other frames both just test the button and return.
    /// </summary>
    void Update()
    {
        buttonClickFun(Input.mousePosition);
        buttonClickFunDown(Input.mousePosition);

        // A leaving horse is tweened to z -35, so it crosses this -30 line and is put back at
        // horseStartPos. The shown horse waits at z -15 and is not caught. Each horse is checked
        // on its own, so several can be reset in the same frame.
        if (horse1.transform.position.z <= -30)
        {
            horse1.transform.position = horseStartPos;
        }

        if (horse2.transform.position.z <= -30)
        {
            horse2.transform.position = horseStartPos;
        }

        if (horse3.transform.position.z <= -30)
        {
            horse3.transform.position = horseStartPos;
        }

        if (horse4.transform.position.z <= -30)
        {
            horse4.transform.position = horseStartPos;
        }

        if (horse5.transform.position.z <= -30)
        {
            horse5.transform.position = horseStartPos;
        }


        if (horse6.transform.position.z <= -30)
        {
            horse6.transform.position = horseStartPos;
        }

    }

    /// <summary>
    /// Press feedback: on the frame the left button goes down, each listed texture whose screen
    /// rectangle holds the pointer shrinks over 0.1 s. GetScreenRect and Input.mousePosition are
    /// both in pixels with the origin at the bottom left, so they compare directly. The tests are
    /// independent ifs that do not check which screen is showing, so every texture hit reacts,
    /// including overlapping ones.
    /// </summary>
    void buttonClickFunDown(Vector2 positions)
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (Menuplay.GetScreenRect().Contains(positions))
            {
                // Menuplay shrinks more than the rest. A scale of -0.05 by -0.08 takes 5% of the
                // screen width and 8% of the screen height off its drawn size, against 2% and 3%
                // for the other buttons. On a 1920 by 1080 screen that is 96 by 86.4 pixels here
                // and 38.4 by 32.4 for the others.
                iTween.ScaleTo(Menuplay.gameObject, iTween.Hash(
                "x", -.05,
                "y", -.08,
                "time", .1,
                "delay", 0,
                "easetype", "easeOutQuint"));
            }
            if (leaderboards.GetScreenRect().Contains(positions))
            {
                iTween.ScaleTo(leaderboards.gameObject, iTween.Hash(
                    "x", -.02,
                    "y", -.03,
                    "time", .1,
                    "delay", 0,
                    "easetype", "easeOutQuint"));
            }

            if (acchivements.GetScreenRect().Contains(positions))
            {
                iTween.ScaleTo(acchivements.gameObject, iTween.Hash(
                    "x", -.02,
                    "y", -.03,
                    "time", .1,
                    "delay", 0,
                    "easetype", "easeOutQuint"));
            }
            if (MenuSetting.GetScreenRect().Contains(positions))
            {
                iTween.ScaleTo(MenuSetting.gameObject, iTween.Hash(
                    "x", -.02,
                    "y", -.03,
                    "time", .1,
                    "delay", 0,
                    "easetype", "easeOutQuint"));
            }
            if (MenuStore.GetScreenRect().Contains(positions))
            {
                iTween.ScaleTo(MenuStore.gameObject, iTween.Hash(
                    "x", -.02,
                    "y", -.03,
                    "time", .1,
                    "delay", 0,
                    "easetype", "easeOutQuint"));
            }
            if (next.GetScreenRect().Contains(positions))
            {
                iTween.ScaleTo(next.gameObject, iTween.Hash(
                    "x", -.02,
                    "y", -.03,
                    "time", .1,
                    "delay", 0,
                    "easetype", "easeOutQuint"));
            }
            if (previous.GetScreenRect().Contains(positions))
            {
                iTween.ScaleTo(previous.gameObject, iTween.Hash(
                    "x", -.02,
                    "y", -.03,
                    "time", .1,
                    "delay", 0,
                    "easetype", "easeOutQuint"));
            }
            if (Selectionplay.GetScreenRect().Contains(positions))
            {
                iTween.ScaleTo(Selectionplay.gameObject, iTween.Hash(
                    "x", -.02,
                    "y", -.03,
                    "time", .1,
                    "delay", 0,
                    "easetype", "easeOutQuint"));
            }
            if (SelectionStore.GetScreenRect().Contains(positions))
            {
                iTween.ScaleTo(SelectionStore.gameObject, iTween.Hash(
                    "x", -.02,
                    "y", -.03,
                    "time", .1,
                    "delay", 0,
                    "easetype", "easeOutQuint"));
            }
            if (SelectionHome.GetScreenRect().Contains(positions))
            {
                iTween.ScaleTo(SelectionHome.gameObject, iTween.Hash(
                    "x", -.02,
                    "y", -.03,
                    "time", .1,
                    "delay", 0,
                    "easetype", "easeOutQuint"));
            }
            if (BuyNoAds.GetScreenRect().Contains(positions))
            {
                iTween.ScaleTo(BuyNoAds.gameObject, iTween.Hash(
                    "x", -.02,
                    "y", -.03,
                    "time", .1,
                    "delay", 0,
                    "easetype", "easeOutQuint"));
            }

            if (BuyHorses.GetScreenRect().Contains(positions))
            {
                iTween.ScaleTo(BuyHorses.gameObject, iTween.Hash(
                    "x", -.02,
                    "y", -.03,
                    "time", .1,
                    "delay", 0,
                    "easetype", "easeOutQuint"));
            }

            if (SettingsHome.GetScreenRect().Contains(positions))
            {
                iTween.ScaleTo(SettingsHome.gameObject, iTween.Hash(
                    "x", -.02,
                    "y", -.03,
                    "time", .1,
                    "delay", 0,
                    "easetype", "easeOutQuint"));
            }

            if (StoreHome.GetScreenRect().Contains(positions))
            {
                iTween.ScaleTo(StoreHome.gameObject, iTween.Hash(
                    "x", -.02,
                    "y", -.03,
                    "time", .1,
                    "delay", 0,
                    "easetype", "easeOutQuint"));
            }
        }
    }

    /// <summary>
    /// Acts on the frame the left button is released. Every texture whose rectangle holds the
    /// pointer runs its action, and no matching press on that texture is needed. Screen changes
    /// pair an OUT with an IN: menu to picker, settings or store; picker to store or menu; store
    /// and settings back to menu. After all the tests, each pressable texture is scaled back to 0,
    /// so a press shrink is undone wherever the release lands.
    /// </summary>
    void buttonClickFun(Vector2 position)
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (Menuplay.GetScreenRect().Contains(position))
            {
                menuTweenOUT();
                selectHorseIN();
				print("menu Play");
                // The chosen name is written when the menu Play button is pressed, using the
                // horseIndex at that moment. Picker Play writes it again from the horse stepped to
                // with next or previous.
                if (horseIndex == 1)
                {
                    characterSelTween.charSelected = "Player1";
                }
                if (horseIndex == 2)
                {
                    characterSelTween.charSelected = "Player2";
                }
                if (horseIndex == 3)
                {
                    characterSelTween.charSelected = "Player3";
                }
                if (horseIndex == 4)
                {
                    characterSelTween.charSelected = "Player4";
                }
                if (horseIndex == 5)
                {
                    characterSelTween.charSelected = "Player5";
                }
                if (horseIndex == 6)
                {
                    characterSelTween.charSelected = "Player6";
                }
            }
            // Achievements and leaderboards only log a message on release.
            if (acchivements.GetScreenRect().Contains(position))
            {
				print("menu acchivements");
            }
            if (leaderboards.GetScreenRect().Contains(position))
            {
				print("menu leaderboards");
            }
            // Main menu to settings; the OUT tweens start at 0.1 s and the settings items at 1.2
            // s.
            if (MenuSetting.GetScreenRect().Contains(position))
            {
				print("menu MenuSetting");
               menuTweenOUT();
               SettingsTweenIN();
            }
           // Main menu to store, with the same OUT-then-IN pairing as settings.
           if (MenuStore.GetScreenRect().Contains(position))
            {
				print("menu MenuStore");
               menuTweenOUT();
               	storeTweenIN();
            }



            // Steps forward only while makeHorseRun is true. The flag is cleared before the bound
            // check, so a click at horse 6 still lights the previous arrow and costs the 3 s wait,
            // even though nothing moves. Because this handler clears the flag before the previous
            // handler runs, a release over both arrows can only step forward.
            if (next.GetScreenRect().Contains(position) && makeHorseRun)
            {
                iTween.FadeTo(previous.gameObject, iTween.Hash("alpha", 1, "time", 4, "delay", .1, "easetype", "easeOutQuint"));
             	print("next..........................");
                Invoke("makeHorseRunFun", 3);
                makeHorseRun = false;
                if (horseIndex < 6)
                {
                    // Each branch does the same work for its new index n. Pictures other than n
                    // slide out to x 1.07 at 0.3 s, and picture n slides in at 1.5 s. Horse n
                    // jumps to horseStartPos and walks to z -15 in 2 s, while horse n-1 walks on
                    // to z -35 in 3 s, past Update's reset line. For example, going from 2 to 3,
                    // horse3 comes in from z 200 and horse2 leaves.
                    horseIndex++;
                    if (horseIndex == 2)
                    {

                        iTween.MoveTo(Horse1GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse1GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse6GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse6GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse3GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse3GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse4GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse4GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse5GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse5GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));



                        iTween.MoveTo(Horse2GUI.gameObject, iTween.Hash("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));
                        // Placing the arriving horse at the start point first means it always
                        // walks in from the back, whatever position it was left in.
                        horse2.transform.position = horseStartPos;

                        iTween.MoveTo(horse1, iTween.Hash("x", 61, "y", -2.2, "z", -35, "time", 3));
                        iTween.MoveTo(horse2, iTween.Hash("x", 61, "y", -2.2, "z", -15, "time", 2));

                        // The run flag is set on both moving horses and cleared on all six by
                        // makeRunFalse 0.1 s later, so the Animators see a short pulse rather than
                        // a held state.
                        animatHorse1.SetBool("run", true);
                        animatHorse2.SetBool("run", true);
                        Invoke("makeRunFalse", .1f);
                    }
                    else if (horseIndex == 3)
                    {
                        iTween.MoveTo(Horse1GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse1GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse2GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse2GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse6GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse6GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse4GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse4GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse5GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse5GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));

                        iTween.MoveTo(Horse3GUI.gameObject, iTween.Hash("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));

                        horse3.transform.position = horseStartPos;
                        // The leaving horse keeps x and y and only moves further forward, from z
                        // -15 to z -35, over the full 3 s of the arrow wait.
                        iTween.MoveTo(horse2, iTween.Hash("x", 61, "y", -2.2, "z", -35, "time", 3));
                        iTween.MoveTo(horse3, iTween.Hash("x", 61, "y", -2.2, "z", -15, "time", 2));

                        animatHorse2.SetBool("run", true);
                        animatHorse3.SetBool("run", true);
                        Invoke("makeRunFalse", .1f);

                    }
                    else if (horseIndex == 4)
                    {
                        iTween.MoveTo(Horse1GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse1GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse2GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse2GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse3GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse3GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse6GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse6GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse5GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse5GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));

                        iTween.MoveTo(Horse4GUI.gameObject, iTween.Hash("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));

                        horse4.transform.position = horseStartPos;
                        iTween.MoveTo(horse3, iTween.Hash("x", 61, "y", -2.2, "z", -35, "time", 3));
                        iTween.MoveTo(horse4, iTween.Hash("x", 61, "y", -2.2, "z", -15, "time", 2));

                        animatHorse3.SetBool("run", true);
                        animatHorse4.SetBool("run", true);
                        Invoke("makeRunFalse", .1f);
                    }
                    else if (horseIndex == 5)
                    {
                        iTween.MoveTo(Horse1GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse1GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse2GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse2GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse3GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse3GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse4GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse4GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse6GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse6GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        
                        iTween.MoveTo(Horse5GUI.gameObject, iTween.Hash("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));

                        horse5.transform.position = horseStartPos;
                        iTween.MoveTo(horse4, iTween.Hash("x", 61, "y", -2.2, "z", -35, "time", 3));
                        iTween.MoveTo(horse5, iTween.Hash("x", 61, "y", -2.2, "z", -15, "time", 2));

                        animatHorse4.SetBool("run", true);
                        animatHorse5.SetBool("run", true);
                        Invoke("makeRunFalse", .1f);
                    }
                    else if (horseIndex == 6)
                    {
                        iTween.MoveTo(Horse1GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse1GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse2GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse2GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse3GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse3GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse4GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse4GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse5GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse5GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        
                        iTween.MoveTo(Horse6GUI.gameObject, iTween.Hash("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));

                        horse6.transform.position = horseStartPos;
                        iTween.MoveTo(horse5, iTween.Hash("x", 61, "y", -2.2, "z", -35, "time", 3));
                        iTween.MoveTo(horse6, iTween.Hash("x", 61, "y", -2.2, "z", -15, "time", 2));

                        animatHorse5.SetBool("run", true);
                        animatHorse6.SetBool("run", true);
                        Invoke("makeRunFalse", .1f);
                        // At horse 6 the next arrow dims to 0.1, this time over 1 s rather than
                        // the 4 s used elsewhere.
                        iTween.FadeTo(next.gameObject, iTween.Hash("alpha", .1, "time", 1, "delay", .1, "easetype", "easeOutQuint"));
                    }
                }
            }
            // Mirror of the next handler. The leaving horse is n+1 and walks to z -35, while the
            // arriving horse n walks in from horseStartPos. At index 1 the click still fades the
            // next arrow to 1 and restarts the 3 s wait without moving anything.
            if (previous.GetScreenRect().Contains(position) && makeHorseRun)
            {
                iTween.FadeTo (next.gameObject, iTween.Hash ("alpha", 1, "time", 4, "delay", .1, "easetype", "easeOutQuint"));
				print("previous");
                Invoke ("makeHorseRunFun", 3);
                makeHorseRun = false;
                if (horseIndex > 1)
                {
                    horseIndex--;

                    if (horseIndex == 5)
                    {
                        iTween.MoveTo(Horse1GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse1GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse2GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse2GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse3GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse3GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse4GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse4GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse6GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse6GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));

                        iTween.MoveTo(Horse5GUI.gameObject, iTween.Hash("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));

                        horse5.transform.position = horseStartPos;
                        // Going back reuses the same two tweens as going forward, so the leaving
                        // horse still exits toward negative z rather than returning the way it
                        // came.
                        iTween.MoveTo(horse6, iTween.Hash("x", 61, "y", -2.2, "z", -35, "time", 3));
                        iTween.MoveTo(horse5, iTween.Hash("x", 61, "y", -2.2, "z", -15, "time", 2));

                        animatHorse6.SetBool("run", true);
                        animatHorse5.SetBool("run", true);
                        Invoke("makeRunFalse", .1f);
                    }
                    else if (horseIndex == 4)
                    {
                        iTween.MoveTo(Horse1GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse1GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse2GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse2GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse3GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse3GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse6GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse6GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse5GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse5GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));

                        iTween.MoveTo(Horse4GUI.gameObject, iTween.Hash("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));

                        horse4.transform.position = horseStartPos;
                        iTween.MoveTo(horse5, iTween.Hash("x", 61, "y", -2.2, "z", -35, "time", 3));
                        iTween.MoveTo(horse4, iTween.Hash("x", 61, "y", -2.2, "z", -15, "time", 2));

                        animatHorse5.SetBool("run", true);
                        animatHorse4.SetBool("run", true);
                        Invoke("makeRunFalse", .1f);
                    }
                    else if (horseIndex == 3)
                    {
                        iTween.MoveTo(Horse1GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse1GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse2GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse2GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse6GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse6GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse4GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse4GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse5GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse5GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));

                        iTween.MoveTo(Horse3GUI.gameObject, iTween.Hash("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));

                        horse3.transform.position = horseStartPos;
                        iTween.MoveTo(horse4, iTween.Hash("x", 61, "y", -2.2, "z", -35, "time", 3));
                        iTween.MoveTo(horse3, iTween.Hash("x", 61, "y", -2.2, "z", -15, "time", 2));

                        animatHorse4.SetBool("run", true);
                        animatHorse3.SetBool("run", true);
                        Invoke("makeRunFalse", .1f);
                    }
                    else if (horseIndex == 2)
                    {
                        iTween.MoveTo(Horse1GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse1GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse6GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse6GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse3GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse3GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse4GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse4GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse5GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse5GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));

                        iTween.MoveTo(Horse2GUI.gameObject, iTween.Hash("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));

                        horse2.transform.position = horseStartPos;
                        iTween.MoveTo(horse3, iTween.Hash("x", 61, "y", -2.2, "z", -35, "time", 3));
                        iTween.MoveTo(horse2, iTween.Hash("x", 61, "y", -2.2, "z", -15, "time", 2));

                        animatHorse3.SetBool("run", true);
                        animatHorse2.SetBool("run", true);
                        Invoke("makeRunFalse", .1f);
                    }
                    else if (horseIndex == 1)
                    {
                        iTween.MoveTo(Horse6GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse6GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse2GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse2GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse3GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse3GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse4GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse4GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));
                        iTween.MoveTo(Horse5GUI.gameObject, iTween.Hash("x", 1.07f, "y", Horse5GUIPos.y, "time", .5, "delay", .3, "easetype", "easeOutQuint"));

                        iTween.MoveTo(Horse1GUI.gameObject, iTween.Hash("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", .5, "delay", 1.5, "easetype", "easeOutQuint"));

                        horse1.transform.position = horseStartPos;
                        iTween.MoveTo(horse2, iTween.Hash("x", 61, "y", -2.2, "z", -35, "time", 3));
                        iTween.MoveTo(horse1, iTween.Hash("x", 61, "y", -2.2, "z", -15, "time", 2));

                        animatHorse2.SetBool("run", true);
                        animatHorse1.SetBool("run", true);
                        Invoke("makeRunFalse", .1f);
                        
                        // Dims the previous arrow at the first horse, matching Start and
                        // selectHorseIN.
                        iTween.FadeTo(previous.gameObject, iTween.Hash("alpha", .1, "time", 4, "delay", .1, "easetype", "easeOutQuint"));
                    }
                }
            }

            // Builds the name straight from horseIndex: index 4 gives "Player4", the same strings
            // the menu Play branch sets. It then loads LoadingScene by name, which must be a scene
            // included in the build. Static fields keep their values across the load, while this
            // scene's objects are unloaded.
            if (Selectionplay.GetScreenRect().Contains(position))
            {
                Loading.levelName = "Game";
                characterSelTween.charSelected = "Player" + horseIndex;
  
                Application.LoadLevel("LoadingScene");
            }
            // The store opened from here returns through StoreHome to the main menu, not to the
            // picker.
            if (SelectionStore.GetScreenRect().Contains(position))
            {
                selectHorseOUT();
				
				storeTweenIN();
            }
            if (SelectionHome.GetScreenRect().Contains(position))
            {
                selectHorseOUT();
                menuTweenIN();
            }

           


            // Store back to the main menu: storeTweenOUT's delays end at 0.7 s, before
            // menuTweenIN's first move at 1.1 s.
            if (StoreHome.GetScreenRect().Contains(position))
            {
                storeTweenOUT();
                menuTweenIN();
				print("SettingsHome");
            }

            if (BuyNoAds.GetScreenRect().Contains(position))
            {
				print("BuyNoAds");
            }
            if (BuyHorses.GetScreenRect().Contains(position))
            {
				print("BuyHorses");
            }

         

            // Settings back to the main menu: SettingsTweenOUT's delays end at 0.8 s, before
            // menuTweenIN's first move at 1.1 s.
            if (SettingsHome.GetScreenRect().Contains(position))
            {
                SettingsTweenOUT();
                menuTweenIN();
				print("SettingsHome");
            }


            // This reset runs on every left release, wherever the pointer is. Scaling a texture
            // already at 0 to 0 leaves it unchanged. Any texture added to the press list needs a
            // matching reset here, or it stays shrunk after release.
            iTween.ScaleTo(Menuplay.gameObject, iTween.Hash(
            "x", 0,
            "y", 0,
            "time", .1,
            "delay", 0,
            "easetype", "easeOutQuint"));

            iTween.ScaleTo(leaderboards.gameObject, iTween.Hash(
                "x", 0,
                "y", 0,
                "time", .1,
                "delay", 0,
                "easetype", "easeOutQuint"));

            iTween.ScaleTo(MenuSetting.gameObject, iTween.Hash(
                "x", 0,
                "y", 0,
                "time", .1,
                "delay", 0,
                "easetype", "easeOutQuint"));

            iTween.ScaleTo(MenuStore.gameObject, iTween.Hash(
                "x", 0,
                "y", 0,
                "time", .1,
                "delay", 0,
                "easetype", "easeOutQuint"));

            iTween.ScaleTo(next.gameObject, iTween.Hash(
                "x", 0,
                "y", 0,
                "time", .1,
                "delay", 0,
                "easetype", "easeOutQuint"));

            iTween.ScaleTo(previous.gameObject, iTween.Hash(
                "x", 0,
                "y", 0,
                "time", .1,
                "delay", 0,
                "easetype", "easeOutQuint"));

            iTween.ScaleTo(Selectionplay.gameObject, iTween.Hash(
                "x", 0,
                "y", 0,
                "time", .1,
                "delay", 0,
                "easetype", "easeOutQuint"));

            iTween.ScaleTo(SelectionStore.gameObject, iTween.Hash(
                "x", 0,
                "y", 0,
                "time", .1,
                "delay", 0,
                "easetype", "easeOutQuint"));

            iTween.ScaleTo(SelectionHome.gameObject, iTween.Hash(
                "x", 0,
                "y", 0,
                "time", .1,
                "delay", 0,
                "easetype", "easeOutQuint"));

            iTween.ScaleTo(BuyNoAds.gameObject, iTween.Hash(
                "x", 0,
                "y", 0,
                "time", .1,
                "delay", 0,
                "easetype", "easeOutQuint"));

            iTween.ScaleTo(BuyHorses.gameObject, iTween.Hash(
                "x", 0,
                "y", 0,
                "time", .1,
                "delay", 0,
                "easetype", "easeOutQuint"));

            iTween.ScaleTo(SettingsHome.gameObject, iTween.Hash(
                "x", 0,
                "y", 0,
                "time", .1,
                "delay", 0,
                "easetype", "easeOutQuint"));

            iTween.ScaleTo(acchivements.gameObject, iTween.Hash(
                "x", 0,
                "y", 0,
                "time", .1,
                "delay", 0,
                "easetype", "easeOutQuint"));
            iTween.ScaleTo(StoreHome.gameObject, iTween.Hash(
                "x", 0,
                "y", 0,
                "time", .1,
                "delay", 0,
                "easetype", "easeOutQuint"));
         
            
        }
    }

    /// <summary>
    /// Clears the run bool on all six Animators, not only the two that were set, so the caller
    /// needs no record of which pair was pulsed.
    /// </summary>
    void makeRunFalse()
    {
        animatHorse1.SetBool("run", false);
        animatHorse2.SetBool("run", false);
        animatHorse3.SetBool("run", false);
        animatHorse4.SetBool("run", false);
        animatHorse5.SetBool("run", false);
        animatHorse6.SetBool("run", false);
    }
    void OnGUI()
    {
    }

    /// <summary>
    /// Example: a 200 by 100 inset gives 2. A zero height gives infinity, or NaN when the width is
    /// also zero.
    /// </summary>
    void aspectRatioFun(float buttonwidth , float buttonheight)
    {
        aspectRatio = buttonwidth/ buttonheight;
    }


    /// <summary>
    /// With 200, 1280 and 480, this is 200 × 480 / 1280 = 75.
    /// </summary>
    void scaledWidthFun(float buttonwidth, float pageres, float minscreen)
    {
        scaledWidth = buttonwidth * minscreen / pageres;
    }

    /// <summary>
    /// The scaledWidth parameter hides the field of the same name. buttoncalculations passes the
    /// field in, so the value used is the one just computed: 480 / 75 = 6.4, which equals 1280 /
    /// 200.
    /// </summary>
    void widthDivisorFun(float minscreen , float scaledWidth)
    {
        widthDivisor = minscreen / scaledWidth;
    }

    /// <summary>
    /// Takes no arguments and reads the aspectRatio and widthDivisor fields: 2 × 6.4 = 12.8, which
    /// equals 1280 / 100.
    /// </summary>
    void heightDivisorFun()
    {

        heightDivisor = aspectRatio * widthDivisor;
    }


    /// <summary>
    /// Derives the two divisors Start uses to size each texture. widthDivisor comes out as
    /// pageres / buttonwidth and heightDivisor as pageres / buttonheight, so minscreen has no
    /// effect on either. A zero-width or zero-height inset gives infinite or NaN divisors. The
    /// results go into shared fields, so each call must be used before the next one overwrites
    /// them.
    /// </summary>
    void buttoncalculations(float buttonwidth ,float buttonheight , float pageres , float minscreen)
    {

        // aspectRatio is read only by the final step, so this call only has to come before
        // heightDivisorFun.
        aspectRatioFun( buttonwidth ,  buttonheight);

        scaledWidthFun(buttonwidth, pageres, minscreen);

        // This must run after scaledWidthFun, because it reads the scaledWidth just computed.
        widthDivisorFun(minscreen, scaledWidth);

        // This must run last, because it multiplies the aspectRatio and widthDivisor from the two
        // steps above.
        heightDivisorFun();
    }
}
