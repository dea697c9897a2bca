/*
 * Drives game scripts through the Game helpers: each test loads a scene number with saved
 * key/value pairs, calls menu or canvas methods, runs Engine.Frame where a check waits on an
 * update, then asserts PlayerPrefs values, object activity, text or facing.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>The rules and branches the jobs rest on.</summary>
public class RuleTests
{
    [Fact]
    public void Car_index_wraps_both_ways()
    {
        Load(0);
        var cars = Script<car_selction_script>();
        // Stepping back from index 0 wraps to 1, and next from 1 wraps to 0.
        cars.previous();
        Assert.Equal(1, PlayerPrefs.GetInt("current_index"));
        Assert.True(Obj("prado").activeSelf);
        cars.next();
        Assert.Equal(0, PlayerPrefs.GetInt("current_index"));
        Assert.True(Obj("police_car").activeSelf);
    }

    [Fact]
    public void Prado_stays_locked_at_499_and_opens_at_500()
    {
        Load(0, ("score", 499));
        Script<mainmenuscript>().play();
        Script<car_selction_script>().next();
        // One frame must pass before the lock, price and select button follow the score; raising
        // it from 499 to 500 flips them on the next frame.
        Engine.Frame();
        Assert.True(Shown("lock") && Shown("price"));
        Assert.False(Shown("select_button"));
        PlayerPrefs.SetInt("score", 500);
        Engine.Frame();
        Assert.False(Shown("lock") || Shown("price"));
        Assert.True(Shown("select_button"));
    }

    [Fact]
    public void Green_only_rises_when_a_level_completes()
    {
        Load(1, ("green", 5), ("player_level", 2));
        // The static flag plus one frame lifts player_level from 2 to 3 while green stays 5.
        FCP_panal.complete_panal = true;
        Engine.Frame();
        Assert.Equal(3, PlayerPrefs.GetInt("player_level"));
        Assert.Equal(5, PlayerPrefs.GetInt("green"));
    }

    [Fact]
    public void Siren_lights_the_prado_pair_when_the_prado_drives()
    {
        Load(1, ("current_index", 1));
        Script<canvas_script>().emergency_sound_on();
        Assert.True(Shown("prado_siren_left") && Shown("prado_siren_right"));
        Assert.False(Obj("police_car_siren_left").activeSelf);
    }

    [Theory]
    [InlineData(1, "154")]
    [InlineData(2, "129")]
    [InlineData(3, "129")]
    [InlineData(4, "139")]
    [InlineData(5, "139")]
    public void Level_time_follows_the_saved_mode(int mode, string shown)
    {
        Load(1, ("mode", mode));
        Assert.Equal(shown, Obj("timer").GetComponent<Text>().text);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    public void Arrow_points_along_the_saved_level_route(int mode)
    {
        Load(1, ("mode", mode));
        // Compared to two decimal places.
        Assert.Equal(0f, Facing("police_car_arrow"), 2);
    }
}
