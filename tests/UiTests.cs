/*
 * Checks the fight UI's bars, lost panel and text against player and monster data, and the scene
 * loads done by the menu, restart and example buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class UiTests : SceneTest
{
    [Fact]
    public void BarsFollowTheMonsterAndThePlayerAndTheLostPanelShowsAtHp0()
    {
        PlayerDate player = NewPlayer(0, 0);
        UiControl ui = UiControl.Instance;
        ui.monsterLife_ui = New<Slider>("monsterLife_ui").gameObject;
        ui.playerLife_ui = New<Slider>("playerLife_ui").gameObject;
        ui.wardLife_ui = New<Slider>("wardLife_ui").gameObject;
        // Enabled only after its sliders are set, because NewPlayer leaves it disabled.
        ui.enabled = true;
        DrongDate monster = New<DrongDate>("monster");
        New<SceneGameControl>("SceneGameControl").monsterData = monster.gameObject;
        monster.hp = 70;
        player.hp = 80;
        player.ward = 25;
        Frames(1);
        // The monster bar takes hp 70 as it is, while the player's hp 80 and ward 25 read as 0.8
        // and 0.25.
        Assert.Equal(70, ui.monsterLife_ui.GetComponent<Slider>().value);
        Assert.Equal(0.8f, ui.playerLife_ui.GetComponent<Slider>().value);
        Assert.Equal(0.25f, ui.wardLife_ui.GetComponent<Slider>().value);

        // 80 hp less 79 leaves 1 and the panel hidden. One more point reaches 0, shows lostUi and
        // writes 0 to the player text, and the ward of 25 takes none of it.
        player.Damage(79);
        Assert.False(ui.lostUi.activeSelf);
        player.Damage(1);
        Assert.True(ui.lostUi.activeSelf);
        Assert.Equal("0", ui.t_player.text);
    }

    [Fact]
    public void MenusLoadTheirScenesAndRestartLoadsTheSavedOne()
    {
        New<MenuUi>("MenuUi").Scene2();
        // Scene2 loads index 2 and saves it under scene, which ReStart reloads after GoBackStart
        // went to 0; the MenuUi is gone once the load replaced the scene.
        Assert.Equal(2, SceneManager.loadedSceneIndex);
        Assert.Equal(2, PlayerPrefs.GetInt("scene"));
        Assert.Null(Object.FindObjectOfType<MenuUi>());

        UiControl ui = New<UiControl>("UiControl");
        ui.GoBackStart();
        Assert.Equal(0, SceneManager.loadedSceneIndex);
        ui.ReStart();
        Assert.Equal(2, SceneManager.loadedSceneIndex);

        New<LoadExamples>("LoadExamples").LoadExample("MultiCamera");
        Assert.Equal("MultiCamera", SceneManager.loadedSceneName);
    }
}
