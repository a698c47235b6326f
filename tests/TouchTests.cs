/*
 * Raises EasyTouch tap and touch-start events by hand to check CubeSelect recolouring tapped
 * cubes, the toggles that set which cameras and 3D layers EasyTouch uses, and
 * MutliFingersScreenTouch leaving a copy of its touch object where a finger lands on nothing.
 */
using HedgehogTeam.EasyTouch;
using UnityEngine;
using Xunit;

public class TouchTests : SceneTest
{
    [Fact]
    public void TappingACubeTurnsItRedAndTheEarlierOneBackToBlue()
    {
        New<CubeSelect>("CubeSelect");
        Renderer first = New<Renderer>("Cube");
        Renderer second = New<Renderer>("Cube");
        Renderer sphere = New<Renderer>("Sphere");
        Frames(1);
        EasyTouch.RaiseSimpleTap(new Gesture { pickedObject = first.gameObject });
        Assert.Equal(Color.red, first.material.color);
        // A tap on the sphere and a tap with no picked object change nothing: the red cube stays
        // red and the sphere keeps white.
        EasyTouch.RaiseSimpleTap(new Gesture { pickedObject = sphere.gameObject });
        EasyTouch.RaiseSimpleTap(new Gesture());
        Assert.Equal(Color.red, first.material.color);
        Assert.Equal(new Color(1, 1, 1, 1), sphere.material.color);

        // Tapping another cube turns it red and returns the earlier one to (60,143,201)/255.
        EasyTouch.RaiseSimpleTap(new Gesture { pickedObject = second.gameObject });
        Assert.Equal(Color.red, second.material.color);
        Assert.Equal(new Color(60f / 255f, 143f / 255f, 201f / 255f, 1), first.material.color);
    }

    [Fact]
    public void CameraAndLayerTogglesSetWhatTouchesSeeAndPick()
    {
        MultiCameraUI cameras = New<MultiCameraUI>("MultiCameraUI");
        cameras.cam2 = New<Camera>("cam2");
        cameras.cam3 = New<Camera>("cam3");
        cameras.AddCamera2(true);
        cameras.AddCamera3(true);
        // Turning cam2 off after both were added leaves cam3 as the only camera.
        cameras.AddCamera2(false);
        Assert.Equal(new[] { cameras.cam3 }, EasyTouch.GetCameras());
        cameras.AddCamera3(false);

        MultiLayerUI layers = New<MultiLayerUI>("MultiLayerUI");
        layers.SetAutoSelect(false);
        layers.SetAutoUpdate(false);
        Assert.False(EasyTouch.GetEnableAutoSelect() || EasyTouch.GetAutoUpdatePickedObject());
        // The mask starts at 1 (layer 0). The three toggles add bits 8, 9 and 10, giving 1 | 7 <<
        // 8 = 1793, and clearing Layer2's bit 9 leaves 1 | 5 << 8 = 1281; the shift binds before
        // the |.
        EasyTouch.Set3DPickableLayer(1);
        layers.Layer1(true);
        layers.Layer2(true);
        layers.Layer3(true);
        Assert.Equal(1 | 7 << 8, (int)EasyTouch.Get3DPickableLayer());
        layers.Layer2(false);
        Assert.Equal(1 | 5 << 8, (int)EasyTouch.Get3DPickableLayer());
    }

    [Fact]
    public void ATouchOnEmptySpaceLeavesAMarkerWithItsFingerIndex()
    {
        MutliFingersScreenTouch screen = New<MutliFingersScreenTouch>("MutliFingersScreenTouch");
        screen.touchGameObject = New<FingerTouch>("touch", -100, -100).gameObject;
        Frames(1);
        EasyTouch.RaiseTouchStart(new Gesture { position = new Vector2(10, 20), fingerIndex = 1 });
        // A touch whose picked object is set leaves no marker, so two FingerTouch remain: the
        // template and the copy at (10,20) with z 5 that carries finger index 1.
        EasyTouch.RaiseTouchStart(new Gesture { position = new Vector2(30, 40), pickedObject = screen.gameObject });
        FingerTouch[] touches = Object.FindObjectsOfType<FingerTouch>();
        Assert.Equal(2, touches.Length);
        Near(new Vector3(10, 20, 5), touches[1].transform.position);
        Assert.Equal(1, touches[1].fingerIndex);

        // While the script is disabled a touch adds nothing; once it is enabled again, the next
        // touch adds the third.
        screen.enabled = false;
        EasyTouch.RaiseTouchStart(new Gesture { fingerIndex = 2 });
        screen.enabled = true;
        EasyTouch.RaiseTouchStart(new Gesture { fingerIndex = 3 });
        Assert.Equal(3, Count<FingerTouch>());
    }
}
