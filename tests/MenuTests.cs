/*
 * Checks the splash, the menu buttons, the ads object and the sound manager, each added alone to a
 * scene and stepped. Results are read from the scene name, the stub's recorded URL and quit flag,
 * and the AdMob stub's counters.
 */
using admob;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Level;

public class MenuTests : SceneTest
{
    [Fact]
    public void SplashLoadsTheMenuAfterFiveSeconds()
    {
        Add<logoScript>("logo");
        Engine.Run(4.9f);
        Assert.NotEqual("Menu", SceneManager.GetActiveScene().name);
        Engine.Run(0.2f);
        // The scene is not yet Menu at 4.9 s but is Menu by 5.1 s.
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MenuButtonsSwapInfoAndParticlesOpenPagesLoadTheMapAndEscapeQuits()
    {
        var home = Add<btnHome>("btnHome");
        home.panelInfo = Make("panelInfo", active: false);
        home.particle = Make("particle");
        Engine.Step();

        home.infoOn();
        Assert.True(home.panelInfo.activeSelf);
        Assert.False(home.particle.activeSelf);
        home.infoOff();
        Assert.False(home.panelInfo.activeSelf);
        Assert.True(home.particle.activeSelf);

        home.moregames();
        Assert.StartsWith("https://play.google.com/store/apps/dev", Application.lastOpenedURL);
        Assert.False(Application.quitRequested);
        Engine.Press(KeyCode.Escape);
        Engine.Step();
        Assert.True(Application.quitRequested);

        home.play();
        Engine.Step();
        Assert.Equal("map", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void AdsSetUpOnceSurviveSceneLoadsAndShowAnInterstitialOnlyWhenReady()
    {
        var ads = Add<AdmobAds>("ads");
        ads.BannerId = "banner-id";
        ads.VideoId = "video-id";
        Engine.Step();
        Assert.Same(ads, AdmobAds.Instance);
        Assert.Equal("banner-id", Admob.Instance().bannerId);
        Assert.Equal("video-id", Admob.Instance().videoId);

        SceneManager.LoadScene("map");
        Engine.Step();
        // The same ads object is still found after a scene load, so it outlives loads.
        Assert.Same(ads.gameObject, GameObject.Find("ads"));

        ads.ShowBanner();
        Assert.Same(AdSize.Banner, Admob.Instance().bannerShown);
        int shown = Admob.Instance().interstitialsShown;
        ads.ShowVideo();
        // Two calls show one interstitial: the test expects the second call to find no ready ad,
        // since the stub clears readiness when it shows one.
        ads.ShowVideo();
        Assert.Equal(shown + 1, Admob.Instance().interstitialsShown);
    }

    [Fact]
    public void SharedAudioIsTheManagersSourceOnceItStarted()
    {
        Smanager.Audio = null;
        var manager = Add<Smanager>("Smanager");
        var source = manager.gameObject.AddComponent<AudioSource>();
        // Audio stays null until the manager's first frame, so it is set when the manager starts,
        // not when the component is added.
        Assert.Null(Smanager.Audio);
        Engine.Step();
        Assert.Same(source, Smanager.Audio);
    }
}
