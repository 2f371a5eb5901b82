/*
 * Builds a platform at a start point with its target child at another, runs whole frames and
 * checks the world position and GetOutput on the way out and back.
 */
using UnityEngine;
using Xunit;

// PlatformController in the example's scene; at 1/60 s a frame and speed 5, 4 units take 49 frames.
public class PlatformControllerTests
{
  static PlatformController Platform() {
    return (PlatformController)GameObject.Find("PlatformController").GetComponent(typeof(PlatformController));
  }

  [Fact]
  public void AFallingPathArrivesOnBothAxesTogetherAndReturns() {
    // Start (0, 0, 1) and target (4, -2, 1): x and y both change while z stays.
    Host.Build("PlatformController", 0, 0, 1, 4, -2, 1);
    Host.Step("wait 48");
    Assert.NotEqual(4, Platform().transform.position.x);
    Assert.NotEqual(-2, Platform().transform.position.y);
    Assert.Equal(1, Platform().GetOutput());
    Host.Step("wait 1");
    // Vector3 equality compares each component exactly, so the platform must stand exactly on the
    // target.
    Assert.Equal(new Vector3(4, -2, 1), Platform().transform.position);
    Host.Step("wait 49");
    Assert.Equal(new Vector3(0, 0, 1), Platform().transform.position);
    Assert.Equal(-1, Platform().GetOutput());
  }

  [Fact]
  public void AVerticalPathMovesYOnly() {
    Host.Build("PlatformController", 0, 0, 0, 0, 2, 0);
    Host.Step("wait 10");
    Assert.Equal(0, Platform().transform.position.x);
    Assert.True(Platform().transform.position.y > 0);
    Assert.Equal(0, Platform().GetOutput());
  }
}
