/*
 * Scene-wide singleton for the battle HUD. Every frame, Update copies the monster's hp and the
 * player's hp and ward ratios into three sliders. Other code can show the win or loss panels,
 * reload the saved scene or return to scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class UiControl : Singleton<UiControl>
{
    public Text t_player;
    public Text t_monster;
    public GameObject playerLife_ui;
    public GameObject monsterLife_ui;
    public GameObject wardLife_ui;
    public GameObject winUi;
    public GameObject lostUi;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        MonsterLife_Change();
        PlayerLife_Change();
        WardLife_Change();
    }

    public void MonsterLife_Change()
    {

        // Uses GetHp exactly as returned, unlike the player bars, which divide the current value
        // by the initial one.
        monsterLife_ui.GetComponent<Slider>().value = Singleton<SceneGameControl>.Instance.monsterData.GetComponent<IDataObj>().GetHp();

    }

    public void PlayerLife_Change()
    {
        playerLife_ui.GetComponent<Slider>().value = Singleton<PlayerDate>.Instance.hp / Singleton<PlayerDate>.Instance.hp_in;

    }
    public void WardLife_Change()
    {
        wardLife_ui.GetComponent<Slider>().value = Singleton<PlayerDate>.Instance.ward / Singleton<PlayerDate>.Instance.ward_in;

    }
    public void WinUi()
    {
        winUi.SetActive(true);
    }
    public void LostUi()
    {
        lostUi.SetActive(true);
    }
    public void ReStart()
    {
        // Reloads the scene index saved under "scene"; if nothing was saved, GetInt gives 0, the
        // same scene that GoBackStart loads.
        SceneManager.LoadScene(PlayerPrefs.GetInt("scene"));
    }
    public void GoBackStart()
    {
        SceneManager.LoadScene(0);
    }
}
