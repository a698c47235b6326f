using UnityEngine;

/// <summary>
/// Runs the ComputerMan fight at 50 frames a second, a player bullet hitting the boss every 0.4
/// seconds, printing each phase and skill change until the win panel shows.
/// </summary>
public static class Program
{
    public static void Main()
    {
        const float frame = 0.02f;
        ComputerManScene scene = new ComputerManScene();
        string last = "";
        float nextHit = 0.4f;
        float nextReport = 0;
        while (!scene.winUi.activeSelf && Time.time < 120)
        {
            scene.Step(frame);
            if (Time.time >= nextHit)
            {
                nextHit += 0.4f;
                scene.HitBoss();
            }
            string now = scene.computerMan.cMState + " " + scene.computerMan.cMSkillState;
            if (now != last || Time.time >= nextReport)
            {
                System.Console.WriteLine($"[{Time.time,6:F2}s] phase {scene.computerMan.cMState}, skill {scene.computerMan.cMSkillState}, boss hp {scene.data.hp}, bullets alive {ComputerManScene.BulletsAlive()}");
                last = now;
                nextReport = Time.time + 2;
            }
        }
        System.Console.WriteLine(scene.winUi.activeSelf
            ? $"[{Time.time,6:F2}s] win panel shown: boss hp {scene.data.hp}, state {scene.computerMan.cMMoveState}"
            : "the fight did not end");
    }
}
