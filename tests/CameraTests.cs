/*
 * Checks three camera and motion scripts by setting up one object, stepping frames, and reading
 * its transform or its camera's matrices.
 */
using UnityEngine;
using Xunit;

public class CameraTests : Host
{
    [Fact]
    public void Follow_transform_copies_the_targets_position_and_its_facing_only_with_face_forward()
    {
        foreach (var faceForward in new[] { false, true })
        {
            var follower = Open<FollowTransform>();
            follower.faceForward = faceForward;
            follower.targetTransform.position = new Vector3(3, 4, 5);
            follower.targetTransform.forward = Vector3.right;
            Scene.Frame();
            Assert.Equal(new Vector3(3, 4, 5), follower.transform.position);
            // The default forward is +z, so x stays 0 unless the target's facing is copied.
            Assert.Equal(faceForward ? 1 : 0, follower.transform.forward.x, 3);
        }
    }

    [Fact]
    public void Oblique_near_puts_the_near_plane_on_the_horizontal_plane_through_plane()
    {
        var oblique = Open<ObliqueNear>();
        var camera = oblique.gameObject.AddComponent<Camera>();
        oblique.transform.position = new Vector3(1, 3, -10);
        oblique.transform.forward = new Vector3(0, -0.2f, 1);
        oblique.plane.position = new Vector3(0, 1, 0);
        Scene.Frame();
        // Points on y = 1 must project exactly onto the near plane, where clip z equals -w. The
        // point at y = 2 must not.
        foreach (var (point, onPlane) in new[] { (new Vector3(2, 1, 5), true), (new Vector3(-3, 1, 20), true), (new Vector3(2, 2, 5), false) })
        {
            var view = camera.worldToCameraMatrix.MultiplyPoint(point);
            var clip = camera.projectionMatrix * new Vector4(view.x, view.y, view.z, 1);
            Assert.Equal(onPlane, System.Math.Abs(clip.z + clip.w) < 1e-3);
        }
    }

    [Fact]
    public void Roll_a_ball_is_pushed_by_the_tilt_and_turns_by_distance_over_circumference()
    {
        var ball = Open<RollABall>();
        ball.speed = 120;
        Input.acceleration = new Vector3(0, -1, 0);
        Play(1);
        var distance = ball.transform.position.x;
        Assert.True(distance > 0.5f);
        var rotation = ball.transform.rotation;
        // The turn angle, 2·acos(w) in degrees, must equal the distance over a circumference of π
        // (diameter 1), times 360.
        Assert.Equal(distance / Mathf.PI * 360, 2 * System.Math.Acos(rotation.w) * 180 / System.Math.PI, 0);
        // Only the z component turns, and it is negative for rolling toward +x.
        Assert.Equal((0, 0), (rotation.x, rotation.y));
        Assert.True(rotation.z < 0);
    }
}
