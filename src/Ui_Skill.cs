/*
 * Singleton that keeps skills_gun ordered left to right by x position, sorting it again every
 * frame while is_drag is set.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Ui_Skill : Singleton<Ui_Skill>
{
    public GameObject skill1;
    public GameObject skill2;
    public GameObject skill3;
    public List<GameObject> skills_gun = new List<GameObject>();
    public bool is_drag;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (is_drag)
        {
            RankSkill();
        }
    }

    void RankSkill()
    {
        GameObject temp;
        // This is an insertion sort: an entry lying left of its predecessor shifts the larger
        // entries right until it fits. With x values 10, 30, 20, the third entry moves to index 1,
        // giving 10, 20, 30.
        for (int i = 1; i < skills_gun.Count; i++)
        {
            if (skills_gun[i].transform.position.x < skills_gun[i - 1].transform.position.x)
            {
                temp = skills_gun[i];
                for (int j = i; j >= 0; j--)
                {
                    if (j > 0 && skills_gun[j - 1].transform.position.x > temp.transform.position.x)
                    {
                        skills_gun[j] = skills_gun[j-1];
                    }
                    else
                    {
                        skills_gun[j] = temp;
                        break;
                    }
                }
            }
        }
    }
    
}
