/*
 * Tests the example by loading its scene afresh, which resets time, input and objects, then
 * running frames with given keys held. Play returns the satellites sorted by z so a test can pick
 * specific ones, and the tests check camera and time keys, launches, and debris from collisions.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
    // Gives the satellites, lowest first.
    static GameObject[] Play(int frames, params KeyCode[] keys)
    {
        for (int i = 0; i < frames; i++)
        {
            Scene.Frame(keys);
        }
        return [.. Scene.objects.Where(g => g.tag == "sat").OrderBy(g => g.transform.position.z)];
    }

    [Fact]
    public void CameraAndTimeKeys()
    {
        Program.LoadScene();
        Play(45, KeyCode.RightArrow);
        Play(1, KeyCode.Q);
        Assert.Equal(5050, GameObject.Find("Main Camera").transform.position.x, 0);
        // The key held across both frames counts as one press, since GetKeyDown needs it absent
        // the frame before; the empty frame after releases it so the next F2 is a new press.
        Play(2, KeyCode.F2);
        Play(1);
        Play(1, KeyCode.F2, KeyCode.F1);
        Assert.Equal(2, Time.timeScale);
    }

    [Fact]
    public void SatellitesLaunchIntoOrbit()
    {
        Program.LoadScene();
        Play(1, KeyCode.F2);
        // Together with the frame above, no satellite exists in the first 50 frames.
        Assert.Empty(Play(49));
        var s = Play(246);
        Assert.InRange(s.Length, 8, 10);
        Assert.All(s, g => Assert.True(g.transform.position.magnitude is > 900 and < 2300 && g.GetComponent<Rigidbody>().velocity.z < 0));
    }

    [Fact]
    public void CollisionsCascade()
    {
        Program.LoadScene();
        var s = Play(300);
        // Putting one satellite on another makes their spheres overlap at distance zero, so the
        // next step collides them.
        s[0].transform.position = s[1].transform.position;
        Play(1);
        // The implicit bool is false once an object is destroyed.
        Assert.False(s[0] || s[1]);
        Assert.True(Program.Count("Debree") >= 20);
        Scene.objects.First(g => g.tag == "Debree").transform.position = s[2].transform.position;
        Play(1);
        Assert.False(s[2]);
        Assert.True(Program.Count("Debree") >= 30);
    }
}
