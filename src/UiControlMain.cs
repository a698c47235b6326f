/*
 * Singleton holding the skill and load panels that UiEventMain switches between.
 */
using UnityEngine;
using UnityEngine.UI;

public class UiControlMain : Singleton<UiControlMain>
{
    public GameObject skillView;
    public GameObject loadView;
}
