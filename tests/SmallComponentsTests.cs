/*
 * Runs small scene components on their own for a number of frames and checks what they do: objects
 * destroying themselves, emission stopping, pulsing and scaling, moving and colouring by state,
 * and recording pointer taps. Each test builds bare objects with only the components it needs. It
 * drives them with Frames, then checks the result either before and after the expected frame or
 * once the motion has settled. Destroyed objects are checked through Unity's null comparison,
 * where a destroyed object equals null.
 */
using UnityEngine;
using Xunit;

public class SmallComponentsTests : Scene
{
    [Fact]
    public void ParticleSystemAutoDestroy_removes_its_object_once_no_particle_is_alive()
    {
        var go = new GameObject("fx");
        var ps = go.AddComponent<ParticleSystem>();
        // The effect plays once, with particles that live 0.5, so the system empties soon after
        // its duration ends.
        ps.loop = false; ps.duration = 0.5f; ps.startLifetime = 0.5f;
        go.AddComponent<ParticleSystemAutoDestroy>();
        // The two checks bracket the frame of destruction: the object is still there after 50
        // frames and gone by 70.
        Frames(50);
        Assert.True(go != null);
        Frames(20);
        Assert.True(go == null);
    }

    [Fact]
    public void AutoDestroyByCondition_removes_its_object_after_the_countdown()
    {
        var a = Make<AutoDestroyByCondition>("a");
        a.podla_odpoctu = true; a.odpocet = 10;
        // With a countdown of 10, the object still exists after 11 frames and is gone after 13.
        Frames(11);
        Assert.True(a.gameObject != null);
        Frames(2);
        Assert.True(a.gameObject == null);
    }

    [Fact]
    public void AutoDestroyByCondition_removes_its_object_when_it_shrinks_below_the_limit()
    {
        var parent = new GameObject("parent");
        var a = Make<AutoDestroyByCondition>("a");
        a.transform.SetParent(parent.transform);
        a.podla_scale = true;
        Frames(5);
        Assert.True(a.gameObject != null);
        // Only the parent is shrunk, so the check depends on the object's world scale and not its
        // local scale.
        parent.transform.localScale = Vector3.one * 0.005f;
        Frames(3);
        Assert.True(a.gameObject == null);
    }

    [Fact]
    public void PS_self_disable_emission_stops_emitting_after_its_countdown()
    {
        var s = Make<PS_self_disable_emission>("ps");
        var ps = s.gameObject.AddComponent<ParticleSystem>();
        s.odpocet = 5;
        // With a countdown of 5, emission is still on after 4 frames and off after 8.
        Frames(4);
        Assert.True(ps.enableEmission);
        Frames(4);
        Assert.False(ps.enableEmission);
    }

    [Fact]
    public void Pulzovanie_pulses_and_returns_to_its_scale()
    {
        var p = Make<Pulzovanie>("p");
        // The component runs one frame before the pulse is started.
        Frames(1);
        p.start_pulz_todo();
        Frames(20);
        Assert.True(p.transform.localScale.x > 1.01f);
        Frames(130);
        // After the pulse, pulz_todo is back at 0 and the scale is exactly one again.
        Assert.Equal(0, p.pulz_todo);
        Assert.Equal(Vector3.one, p.transform.localScale);
    }

    [Fact]
    public void Pulzovanie3_scales_toward_the_scale_of_its_state_and_cycles_states()
    {
        var p = Make<Pulzovanie3>("p");
        p.list_of_scales = new float[] { 1, 2 };
        // State 1 picks the scale 2 from list_of_scales.
        p.state = 1;
        Frames(400);
        Assert.InRange(p.transform.localScale.x, 1.99f, 2.01f);

        // A timer of 1 makes the first step almost at once. Stepping from state 1 of two states
        // lands on 0, so the state wraps around.
        p.auto_increase = true; p.auto_increase_timer = 1; p.auto_increase_timer_max = 10000;
        Frames(3);
        Assert.Equal(0, p.state);
    }
}

public class MotionComponentsTests : Scene
{
    [Fact]
    public void goTo2_moves_its_object_to_the_position_of_its_state()
    {
        var g = Make<goTo2>("okno");
        // State 0 keeps its default position of zero.
        g.list_of_pos[1] = new Vector3(3, -2, 0);
        g.state = 1;
        Frames(200);
        // Exact equality is asserted, so the object must end exactly at the target.
        Assert.Equal(new Vector3(3, -2, 0), g.transform.localPosition);
        g.state = 0;
        Frames(200);
        Assert.Equal(Vector3.zero, g.transform.localPosition);
    }

    [Fact]
    public void scale_by_state_scales_to_its_state_and_moves_away_when_too_small()
    {
        var s = Make<scale_by_state>("okno");
        s.list_of_scales[1] = Vector3.one * 2;
        s.state = 1;
        Frames(300);
        Assert.Equal(Vector3.one * 2, s.transform.localScale);
        s.move_away_when_too_small = true;
        s.state = 0;
        Frames(300);
        // The default scale of state 0 is too small, so the object is moved out of view to x
        // -1000.
        Assert.Equal(-1000, s.transform.position.x);
    }

    [Fact]
    public void SelfDestroyTimer_destroys_its_object_when_the_countdown_ends()
    {
        var t = Make<SelfDestroyTimer>("fx");
        t.odpocet = 5;
        Frames(5);
        Assert.True(t.gameObject != null);
        Frames(3);
        // With a countdown of 5, the object still exists after 5 frames and is gone after 8.
        Assert.True(t.gameObject == null);
    }

    [Fact]
    public void color_by_state_moves_the_colour_to_its_state()
    {
        var sr = Make<SpriteRenderer>("nebula");
        // The colour is set on the SpriteRenderer of the same object.
        var c = sr.gameObject.AddComponent<color_by_state>();
        c.color_to_go[1] = Color.red;
        c.state = 1;
        Frames(300);
        Assert.Equal(Color.red, sr.color);
    }
}

public class ClickRecordingTests : Scene
{
    [Fact]
    public void A_press_is_recorded_with_its_position_and_a_fast_release_counts_as_a_tap()
    {
        // The recorder is put on an object named Main Camera.
        Make<SystemZaznamenaniaKliknutia2>("Main Camera");
        Input.SetPointer(new Vector3(100, 200, 0), true);
        Frames(1);
        Assert.True(SystemZaznamenaniKliknutia.isCurrentClickClicked());
        Assert.Equal(new Vector3(100, 200, 0), SystemZaznamenaniKliknutia.zaznamenanyKlikNaNejakejPozicii());
        Assert.True(SystemZaznamenaniaKliknutia2.klik_first);
        Input.SetPointer(new Vector3(100, 200, 0), false);
        Frames(1);
        Assert.False(SystemZaznamenaniKliknutia.isCurrentClickClicked());
        // A tap is recorded as its position, stored in two dimensions.
        Assert.Equal(new Vector2(100, 200), SystemZaznamenaniaKliknutia2.click_down_and_up_fast);
    }

    [Fact]
    public void A_long_press_is_not_a_tap()
    {
        Make<SystemZaznamenaniaKliknutia2>("Main Camera");
        Input.SetPointer(new Vector3(5, 5, 0), true);
        Frames(30);
        Input.SetPointer(new Vector3(5, 5, 0), false);
        Frames(1);
        Assert.True(SystemZaznamenaniaKliknutia2.klik_up);
        // The release is seen, but after a 30-frame press no tap position is stored, so the value
        // stays at zero.
        Assert.Equal(Vector2.zero, SystemZaznamenaniaKliknutia2.click_down_and_up_fast);
    }
}
