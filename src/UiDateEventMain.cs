/*
 * Passes Ui_Skill's skills_gun list to DataCache's CopyList_skillGun when SureSkillData is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class UiDateEventMain : MonoBehaviour
{
   public void SureSkillData()
    {
        Singleton<DataCache>.Instance.CopyList_skillGun(Singleton<Ui_Skill>.Instance.skills_gun);
    }

    void Start()
    {

    }
}
