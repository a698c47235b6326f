/*
 * Checks the skill screen: UiEventMain showing one of skillView and loadView at a time,
 * Ui_SkillTree counting levels, and gun skills reordered by dragging, whose new order
 * SureSkillData copies into DataCache.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class SkillScreenTests : SceneTest
{
    [Fact]
    public void SkillViewOpensAndClosesAgainstTheLoadView()
    {
        UiControlMain main = New<UiControlMain>("UiControlMain");
        main.skillView = new GameObject("skillView");
        main.loadView = new GameObject("loadView");
        UiEventMain events = New<UiEventMain>("UiEventMain");
        events.CloseSkillView();
        Assert.False(main.skillView.activeSelf);
        Assert.True(main.loadView.activeSelf);
        events.OpenSkillView();
        Assert.True(main.skillView.activeSelf);
        Assert.False(main.loadView.activeSelf);

        Ui_SkillTree tree = New<Ui_SkillTree>("skillTree");
        tree.Add();
        tree.Add();
        tree.Decrease();
        Assert.Equal(1, tree.skillLevel);
    }

    [Fact]
    public void DraggingASkillLeftReordersTheGunSkillsThatSureSkillDataKeeps()
    {
        Ui_Skill skills = New<Ui_Skill>("Ui_Skill");
        for (int i = 0; i < 3; i++)
        {
            skills.skills_gun.Add(New<DragUi_Skill>("gun" + i, i * 100, 0).gameObject);
        }
        // The list is copied before the drag, so the expected order below names the original
        // objects whatever the drag does to skills_gun.
        List<GameObject> shown = new List<GameObject>(skills.skills_gun);
        DragUi_Skill third = shown[2].GetComponent<DragUi_Skill>();
        // The skills sit at x 0, 100 and 200; ending the drag at x -50 puts the third one left of
        // the others, so the kept order becomes gun2, gun0, gun1.
        third.OnBeginDrag(new PointerEventData { position = new Vector2(150, 0) });
        Assert.True(skills.is_drag);
        Frames(1);
        third.OnDrag(new PointerEventData { position = new Vector2(-50, 0) });
        Frames(1);
        third.OnEndDrag(new PointerEventData { position = new Vector2(-50, 0) });
        Assert.False(skills.is_drag);
        Near(new Vector3(-50, 0, 0), third.transform.position);

        New<UiDateEventMain>("UiDateEventMain").SureSkillData();
        Assert.Equal(new[] { shown[2], shown[0], shown[1] }, DataCache.Instance.skills_gun);
    }
}
