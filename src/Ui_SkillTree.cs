/*
 * Skill name and level for one button; Add and Decrease change the level by one with no bounds.
 */
using UnityEngine;
using UnityEngine.UI;

//每一颗skilltree按钮自身所带的数据,默认挂载在每一颗按钮
public class Ui_SkillTree : MonoBehaviour
{
    public int skillLevel = 0;
    public string skillName;
    public void Add()
    {
        skillLevel++;
    }
    public void Decrease()
    {
        skillLevel--;
    }
}
