/*
 * Plays the boss's first-phase combined attack: repeated circle volleys, each turned half a turn
 * from the last, then one circleBo burst. After that it calls CombineOver on the current monster
 * through SceneGameControl, and ComputerMan's CombineOver sets its combineOver flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CircleBullet_CM_State1 : MonoBehaviour
{
    public List<float> time_interval = new List<float>();

    public List<GameObject> shotPattern = new List<GameObject>();

    //通过该值调整每randomshot调用的发射模式个数
    public float num_once = 5;

    public float num_BigOnce = 3;

    //通过该值调整每次抛射物的冷却
    public float time_fix = 0.1f;

    public float time_fixBig = 2f;

    private List<GameObject> shotPattern_buffer = new List<GameObject>();

    /// <summary>
    /// Circle shot that is fired repeatedly; its angleOffset and m_nextLineDelay are rewritten on
    /// each run.
    /// </summary>
    public GameObject circleBullet;

    /// <summary>
    /// Circle shot fired once after all the volleys.
    /// </summary>
    public GameObject circleBo;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void Shot()
    {
        StartCoroutine(ShotCoroutine());
    }

    public virtual IEnumerator ShotCoroutine()
    {
        // The offset is reset first, so each run starts from the same angle no matter where the
        // previous run left it.
        circleBullet.GetComponent<UbhCircleShot>().angleOffset = 0;
        circleBullet.GetComponent<UbhCircleShot>().m_nextLineDelay = time_fix;
        // With the defaults (3 volleys, 2 s apart) the shots fire at offsets 0, 180 and 360
        // degrees. The whole sequence then takes 6.2 seconds before CombineOver.
        for (int i = 0; i < num_BigOnce; i++)
        {
            circleBullet.GetComponent<UbhBaseShot>().Shot();
            yield return UbhUtil.WaitForSeconds(time_fixBig);
            circleBullet.GetComponent<UbhCircleShot>().angleOffset += 180;
        }
        yield return UbhUtil.WaitForSeconds(0.2f);
        circleBo.GetComponent<UbhCircleShot>().Shot();
        Singleton<SceneGameControl>.Instance.monsterData.GetComponent<IMonster>().CombineOver();
    }

    


}
