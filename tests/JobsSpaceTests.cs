using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class JobsSpaceTests : Scene
{
    readonly ITestOutputHelper o;
    public JobsSpaceTests(ITestOutputHelper o) { this.o = o; }

    [Fact]
    public void ExploreSpace()
    {
        Host.LoadSpace();
        Host.Settle();
        foreach (var g in PlayerLoop.exceptions.GroupBy(e => e.GetType().Name + " " + e.Message + " " + string.Join(" | ", e.StackTrace.Split('\n').Take(3)))) o.WriteLine("EXC " + g.Count() + " " + g.Key);
        o.WriteLine("links " + (ALL.WORLD_MANAGER_LINK != null) + (ALL.WPI_MANAGER_LINK != null) + (ALL.WORLD_auto_sizer_LINK != null) + (ALL.WARP_MANAGER_LINK != null));
    }
}

public class Watch : MonoBehaviour
{
    public bool rained; public float shook; Vector3 home;
    void Start() { home = transform.localPosition; }
    void FixedUpdate()
    {
        rained |= GetComponent<ParticleSystem>() != null && GetComponent<ParticleSystem>().enableEmission;
        shook = Mathf.Max(shook, Vector3.Distance(transform.localPosition, home));
    }
}
