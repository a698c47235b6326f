/*
 * Button handlers that show exactly one of the two panels held by UiControlMain. CloseLoadView and
 * OpenSkillView both leave the skill panel showing, while CloseSkillView shows the load panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class UiEventMain : MonoBehaviour
{
    public void CloseSkillView()
    {
        Singleton<UiControlMain>.Instance.skillView.SetActive(false);
        Singleton<UiControlMain>.Instance.loadView.SetActive(true);
    }

    public void CloseLoadView()
    {
        Singleton<UiControlMain>.Instance.skillView.SetActive(true);
        Singleton<UiControlMain>.Instance.loadView.SetActive(false);
    }

    public void OpenSkillView()
    {
        Singleton<UiControlMain>.Instance.skillView.SetActive(true);
        Singleton<UiControlMain>.Instance.loadView.SetActive(false);
    }
}
