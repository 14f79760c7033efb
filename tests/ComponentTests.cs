/*
 * Level 4 checks that SortLayerMesh applies a changed layerSort as the sorting order on the next
 * frame. The dust and fire effects go to the Effects layer with orders 3 and 4 and are removed
 * after a set time. The Tutorial scene disables BtnLeft's collider while keeping the hero's.
 */
using UnityEngine;
using Xunit;

/// <summary>The small components: sorting layers, the demo colliders, timed removal.</summary>
public class ComponentTests : LevelTest
{
    [Fact]
    public void SortingDemoCollidersAndTimedRemovalWork()
    {
        StartLevel(4);
        var mesh = Get<MeshRenderer>("Background1");
        Assert.Equal("Background", mesh.sortingLayerName);
        Get<SortLayerMesh>("Background1").layerSort = 7;
        Frame();
        Assert.Equal(7, mesh.sortingOrder);

        var dust = (GameObject)Object.Instantiate(Hero.particleKhoi, Vector3.zero, Quaternion.identity);
        var fire = (GameObject)Object.Instantiate(Hero.particleLua, Vector3.zero, Quaternion.identity);
        Frame();
        Assert.Equal("Effects", dust.GetComponent<Renderer>().sortingLayerName);
        Assert.Equal(3, dust.GetComponent<Renderer>().sortingOrder);
        Assert.Equal("Effects", fire.GetComponent<ParticleRenderer>().sortingLayerName);
        Assert.Equal(4, fire.GetComponent<ParticleRenderer>().sortingOrder);
        // The effects outlive 11.9 s and are gone by 12.1 s, so their lifetime falls inside that
        // window.
        Run(11.9f);
        Assert.False(dust == null);
        Run(0.2f);
        Assert.True(dust == null && fire == null);
        Assert.True(Get<BoxCollider>("BtnLeft").enabled);

        Load("Tutorial");
        Frame();
        Assert.False(Get<BoxCollider>("BtnLeft").enabled);
        Assert.True(Get<BoxCollider2D>("Hero").enabled);
    }
}
