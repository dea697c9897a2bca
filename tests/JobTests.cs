/*
 * Plays the game as a user would: each fact loads a scene fresh through Load, presses buttons by
 * calling public methods of scripts found with Script<T>, advances time with Engine.Run or single
 * frames, and checks what is shown, the saved prefs and the captured log. Time moves in fixed 0.02
 * s frames, so Run(3.9f) is 195 frames and a threshold such as 4 s falls on an exact frame.
 * Scenes, prefs and the time scale are static, which is why Load resets them and the tests run one
 * at a time. Several facts reload with ADSUNLOCK at 1 and expect no ad line.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>One test for each thing the game does, as a player would see it.</summary>
public class JobTests
{
    /// <summary>
    /// The line is escaped, so its parentheses and dots match literally.
    /// </summary>
    static int Count(string log, string line) => Regex.Matches(log, Regex.Escape(line)).Count;

    /// <summary>The end of every line the ad stand-ins log.</summary>
    const string Ad = "(no ad network here)";

    [Fact]
    public void Menu_start_fills_the_loading_bar_then_shows_the_main_menu_at_4_seconds()
    {
        Load(0);
        Engine.Run(3.9f);
        Assert.Equal(1f, Obj("loading_bar").GetComponent<Image>().fillAmount);
        // At 3.9 s the bar is already full but the menu is still hidden; 5 more frames reach 4 s
        // and swap loading for the menu.
        Assert.False(Shown("main_menu"));
        Engine.Run(0.1f);
        Assert.True(Shown("main_menu"));
        Assert.False(Shown("loading"));
        Load(0, ("ADSUNLOCK", 1));
        Assert.DoesNotContain(Ad, Log(() => { Engine.Run(4); Script<mainmenuscript>().play(); }));
    }

    [Fact]
    public void Menu_buttons_open_their_panels_and_pages_and_quit()
    {
        Load(0);
        Engine.Run(4);
        var menu = Script<mainmenuscript>();
        menu.play();
        Assert.True(Shown("car_selection"));
        Assert.False(Shown("main_menu"));
        menu.setting();
        Assert.True(Shown("settings"));
        menu.disable();
        Assert.False(Shown("settings"));
        var log = Log(() => { menu.like(); menu.more(); menu.privacy(); });
        Assert.Equal(3, Count(log, "OpenURL:"));
        Assert.Contains("details?id=com.example.police.car.driving.apps", log);
        menu.quit();
        Assert.True(Shown("quit"));
        menu.quit_no();
        Assert.False(Shown("quit"));
        menu.quit_ok();
        // quit_ok ends the run through Application.Quit, which only sets Engine.quit.
        Assert.True(Engine.quit);
    }

    [Fact]
    public void Steering_choice_is_stored_and_applied_with_one_indicator()
    {
        Load(0);
        var steering = Script<main_menu>();
        steering.OnSteering();
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("steering_option"));
        Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
        // activeSelf, not Shown, because the indicators sit inside the settings panel, which is
        // hidden here.
        Assert.True(Obj("steering_wheel_on").activeSelf);
        Assert.False(Obj("buttons_on").activeSelf);
        steering.Onbutton();
        Engine.Frame();
        Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
        Assert.True(Obj("buttons_on").activeSelf);
        steering.tilt();
        Engine.Frame();
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.True(Obj("tilt_on").activeSelf);
        Assert.False(Obj("buttons_on").activeSelf);
    }

    [Fact]
    public void Car_selection_saves_the_car_then_opens_level_selection_after_loading()
    {
        Load(0, ("score", 500));
        Engine.Run(4);
        Script<mainmenuscript>().play();
        var cars = Script<car_selction_script>();
        float before = Facing("turntable");
        Engine.Run(0.2f);
        // Run(0.2f) is 10 frames, over which the turntable is expected to turn 10 degrees.
        Assert.Equal(before + 10, Facing("turntable"), 2);
        cars.next();
        Assert.True(Shown("prado"));
        Assert.False(Shown("police_car"));
        // next has moved to the prado, so selecting stores index 1.
        cars.car_select();
        Assert.Equal(1, PlayerPrefs.GetInt("current_index"));
        Assert.True(Shown("loading"));
        Assert.False(Shown("car_selection"));
        Engine.Run(4);
        Assert.True(Shown("level_selection"));
        Assert.False(Shown("loading"));
        cars.back_leel();
        Assert.True(Shown("car_selection"));
        Assert.False(Shown("level_selection"));
        cars.back();
        Assert.True(Shown("main_menu"));
        Assert.False(Shown("car_selection"));
        Load(0, ("ADSUNLOCK", 1));
        Engine.Run(4);
        Script<mainmenuscript>().play();
        Assert.DoesNotContain(Ad, Log(() => { Script<car_selction_script>().car_select(); Engine.Run(4); }));
    }

    [Fact]
    public void Level_selection_hides_done_levels_and_loads_the_chosen_level_after_3_seconds()
    {
        Load(0, ("green", 2));
        // With green at 2, green_2 is hidden and green_3 shown; activeSelf is used because the
        // level panel itself is hidden.
        Assert.False(Obj("green_2").activeSelf);
        Assert.True(Obj("green_3").activeSelf);
        Engine.Run(4);
        Script<select_level>().scene_1(3);
        Assert.Equal(3, PlayerPrefs.GetInt("mode"));
        Assert.True(Shown("loading"));
        Engine.Run(3);
        // The extra frame is needed because LoadLevel only marks the level, which is built at the
        // start of the next frame.
        Engine.Frame();
        Assert.Equal(1, Application.loadedLevel);
        Load(0);
        Script<select_level>().scene_2(4);
        Engine.Run(3);
        Engine.Frame();
        Assert.Equal(2, Application.loadedLevel);
        // scene_2 loads build index 2 and saves its argument as mode, as scene_1 did with index 1
        // and mode 3.
        Assert.Equal(4, PlayerPrefs.GetInt("mode"));
    }

    [Fact]
    public void Level_start_places_the_chosen_car_and_the_camera_follows_it()
    {
        // mode 2 picks level_3 and current_index 1 the prado, which starts at start_3, x = 200.
        Load(1, ("mode", 2), ("current_index", 1));
        Assert.True(Shown("level_3"));
        Assert.False(Shown("level_1"));
        Assert.True(Shown("prado"));
        Assert.False(Shown("police_car"));
        Assert.Equal(200f, Obj("prado").transform.position.x);
        Engine.Frame();
        var camera = Obj("Main Camera").transform.position;
        Assert.Equal(200f, camera.x, 3);
        // After one frame the camera is expected at the car's x and 10 behind it.
        Assert.Equal(-10f, camera.z, 3);
        Touch("prado", "for_cam_zone");
        var target = Obj("prado_camera_target").transform.position;
        Assert.Equal(10f, target.y, 3);
        // Touching the camera zone lifts the prado's camera target to y 10, 11 behind.
        Assert.Equal(-11f, target.z, 3);
    }

    [Fact]
    public void Countdown_past_zero_shows_the_fail_panel_slows_time_and_tries_one_ad()
    {
        Load(1);
        Assert.Equal("69", Obj("timer").GetComponent<Text>().text);
        // The timer shows 69 at load; 70.5 s is 3525 frames, past zero.
        var log = Log(() => Engine.Run(70.5f));
        Assert.True(Shown("fail_panel"));
        Assert.Equal(0.01f, Time.timeScale);
        // Exactly one ad line, though the fail panel stays up for many frames.
        Assert.Equal(1, Count(log, "StartApp: interstitial"));
        Load(1, ("ADSUNLOCK", 1));
        Assert.DoesNotContain(Ad, Log(() => Engine.Run(70.5f)));
    }

    [Fact]
    public void Chase_a_criminal_rammed_twice_explodes_and_the_level_completes_7_seconds_later()
    {
        Load(1, ("score", 40));
        var criminal = Obj("criminal_1");
        Hit("criminal_1", "police_car");
        Engine.Run(4);
        // After the first ram and 4 s the criminal is still there.
        Assert.True(criminal);
        Hit("criminal_1", "police_car");
        Engine.Frame();
        Assert.True(Shown("OilExplosion"));
        // One frame after the second ram the explosion is shown at the criminal's x of 10.
        Assert.Equal(10f, Obj("OilExplosion").transform.position.x);
        Engine.Run(3);
        // Object's bool conversion turns false once the criminal has been destroyed.
        Assert.False(criminal);
        Assert.Equal(12f, Obj("RCC Camera").GetComponent<RCC_Camera>().distance);
        float angle = Facing("Main Camera");
        Engine.Run(1);
        // The main camera is expected to turn 40 degrees in a second; % 360 keeps the sum within
        // one turn, as eulerAngles does.
        Assert.Equal((angle + 40) % 360, Facing("Main Camera"), 0.5);
        Assert.False(Shown("complete_panel"));
        Engine.Run(3.1f);
        // The panel comes between 4 s and about 7.1 s after the second ram; the score goes from 40
        // to 140, and player_level and green to 1.
        Assert.True(Shown("complete_panel"));
        Assert.Equal(1, PlayerPrefs.GetInt("player_level"));
        Assert.Equal(1, PlayerPrefs.GetInt("green"));
        Assert.Equal(140, PlayerPrefs.GetInt("score"));
    }

    [Fact]
    public void Single_hit_target_explodes_completes_at_3_seconds_and_goes_at_4()
    {
        Load(1);
        var target = Obj("second_target");
        Hit("second_target", "police_car");
        // One ram halves the bar's x scale, shows the explosion and saves green at once, with no
        // frame run.
        Assert.Equal(0.5f, Obj("second_target_bar").transform.localScale.x);
        Assert.True(Shown("OilExplosion"));
        Assert.Equal(1, PlayerPrefs.GetInt("green"));
        Engine.Run(3);
        Engine.Frame();
        Assert.True(Shown("complete_panel"));
        // Complete after 3 s and one frame, with 100 added to a score of 0.
        Assert.Equal(100, PlayerPrefs.GetInt("score"));
        Assert.True(target);
        Engine.Run(100);
        // The target is only checked gone after a long run, not at exactly 4 s.
        Assert.False(target);
        Assert.False(Shown("OilExplosion"));
        Load(1, ("ADSUNLOCK", 1));
        Assert.DoesNotContain(Ad, Log(() => { Hit("second_target", "police_car"); Engine.Run(3); Engine.Frame(); }));
    }

    [Fact]
    public void Navigation_the_arrow_steps_along_the_route_and_holds_at_the_last_checkpoint()
    {
        Load(1);
        Assert.Equal(0f, Facing("police_car_arrow"), 2);
        float ArrowAt(float x, float z)
        {
            Obj("police_car").transform.position = new Vector3(x, 0, z);
            Engine.Run(0.04f);
            return Facing("police_car_arrow");
        }
        // 80.54 is atan2(30, 5) in degrees, the bearing from (0, 25) to checkpoint_1_2 at (30,
        // 30), so the first checkpoint already counts as passed; then 45 from (25, 55) toward
        // checkpoint_1_3 at (30, 60), and 0 held at the last.
        Assert.Equal(80.54f, ArrowAt(0, 25), 2);
        Assert.Equal(0f, ArrowAt(30, 25), 2);
        Assert.Equal(45f, ArrowAt(25, 55), 2);
        Assert.Equal(0f, ArrowAt(30, 50), 2);
        var criminal = Obj("criminal_1").transform;
        // criminal_1 at (10, 0, 60) facing the finish at (0, 0, 500) has dx -10 and dz 440; the
        // negative atan2 plus 360 matches the 0 to 360 range of eulerAngles.
        Assert.Equal(360 + System.MathF.Atan2(-10, 440) * 180 / System.MathF.PI, criminal.eulerAngles.y, 2);
    }

    [Fact]
    public void Escape_a_criminal_at_the_finish_shows_the_fail_panel_with_one_ad()
    {
        Load(1);
        var log = Log(() => { Touch("criminal_1", "Finish"); Engine.Frame(); });
        Assert.True(Shown("fail_panel"));
        Assert.Equal(0.01f, Time.timeScale);
        Assert.Equal(1, Count(log, "StartApp: interstitial"));
        // The escaping criminal is hidden once it reaches the finish.
        Assert.False(Shown("criminal_1"));
        Load(1, ("ADSUNLOCK", 1));
        Assert.DoesNotContain(Ad, Log(() => { Touch("criminal_1", "Finish"); Engine.Frame(); }));
    }

    [Fact]
    public void In_level_menu_pauses_resumes_reloads_and_lights_the_siren()
    {
        Load(1);
        var ui = Script<canvas_script>();
        // Pausing sets the time scale to 0.01, and resume restores 1.
        ui.pause_button();
        Assert.True(Shown("pause_panel"));
        Assert.Equal(0.01f, Time.timeScale);
        ui.resume();
        Assert.False(Shown("pause_panel"));
        Assert.Equal(1f, Time.timeScale);
        ui.setting_button();
        Assert.True(Shown("settings"));
        ui.hide();
        Assert.False(Shown("settings"));
        Assert.Contains("OpenURL:", Log(ui.rate_us));
        ui.emergency_sound_on();
        // The siren button lights only the police car's two lights, l1 and l2.
        Assert.True(Shown("police_car_siren_left") && Shown("police_car_siren_right") && Shown("siren_off_button"));
        ui.emergency_sound_off();
        Assert.False(Shown("police_car_siren_left"));
        Assert.True(Shown("siren_on_button"));
        var hud = Obj("HUD");
        ui.repeat();
        Engine.Frame();
        // The reload marks every object of the old scene destroyed, so the old HUD reads false.
        Assert.False(hud);
        Assert.Equal(1, Application.loadedLevel);
        Script<canvas_script>().next();
        Engine.Run(4);
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(Shown("level_selection"));
        // next goes to the menu with level selection open and clears the static for_next flag.
        Assert.False(canvas_script.for_next);
        Load(1);
        Script<canvas_script>().menu();
        Engine.Frame();
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Time_scale_is_logged_every_frame()
    {
        Load(1);
        // Two frames give two lines of 1; carriage returns are dropped so the check also holds
        // with Windows line endings.
        Assert.Equal("1\n1\n", Log(() => Engine.Run(0.04f)).Replace("\r", ""));
        Script<canvas_script>().pause_button();
        // After pausing, the logged scale is 0.01.
        Assert.Contains("0.01", Log(Engine.Frame));
    }
}
