// The host's part: the scenes Unity would load from the build, made in code. Build index 0 is the
// menu; 1 and 2 are the levels, both made by Level. Every public field a script reads is wired.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static class Scenes
{
    /// <summary>
    /// Indexes 1 and 2 are built by the same method, so the two levels hold identical objects.
    /// </summary>
    public static void Register()
    {
        Engine.Register(0, Menu);
        Engine.Register(1, Level);
        Engine.Register(2, Level);
    }

    /// <summary>
    /// An object made inactive also hides its children, since activeInHierarchy checks the parents,
    /// and the frame loop starts no script on it until it and its parents are shown.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var made = new GameObject(name);
        made.transform.parent = parent?.transform;
        made.SetActive(active);
        return made;
    }

    /// <summary>
    /// The position is set after the parent, so it is taken as a world position and turned into an
    /// offset from the parent.
    /// </summary>
    static GameObject Place(string name, float x, float y, float z, GameObject parent = null)
    {
        var made = Make(name, parent);
        made.transform.position = new Vector3(x, y, z);
        return made;
    }

    /// <summary>
    /// Returns its argument so the call can wrap Make or Place.
    /// </summary>
    static GameObject Tagged(GameObject made, string tag)
    {
        made.tag = tag;
        return made;
    }

    static Text Label(string name, GameObject parent) => Make(name, parent).AddComponent<Text>();

    static void Menu()
    {
        var canvas = Make("Canvas");
        var loading = Make("loading", canvas);
        // This one loading panel and bar are handed to all three menu scripts below.
        var bar = Make("loading_bar", loading).AddComponent<Image>();
        var mainPanel = Make("main_menu", canvas);
        // Only the main menu and the loading panel start shown; settings, the car and level panels
        // and the quit panel start hidden.
        var settings = Make("settings", canvas, false);
        var carPanel = Make("car_selection", canvas, false);
        var levelPanel = Make("level_selection", canvas, false);

        var menu = canvas.AddComponent<mainmenuscript>();
        menu.loading_panal = loading;
        menu.loading_image = bar;
        menu.main_menu = mainPanel;
        menu.setting_panal = settings;
        menu.quit_panal = Make("quit", canvas, false);
        menu.car_selectio = carPanel;
        menu.level_panal = levelPanel;

        var steering = canvas.AddComponent<main_menu>();
        steering.streeing_active = Make("steering_wheel_on", settings);
        steering.button_active = Make("buttons_on", settings);
        steering.tilt_active = Make("tilt_on", settings);

        // The display cars stand in the same order as the level's player cars.
        var turntable = Make("turntable", carPanel);
        // The turntable sits under the hidden car panel, so its script does not start until that
        // panel is shown.
        turntable.AddComponent<for_rotation>();
        var cars = canvas.AddComponent<car_selction_script>();
        // Both display cars start hidden, and prado also gets the second entry of the same array.
        cars.cars = new[] { Make("police_car", turntable, false), Make("prado", turntable, false) };
        cars.prado = cars.cars[1];
        cars.lock1 = Make("lock", carPanel);
        cars.price = Make("price", carPanel);
        cars.button1 = Make("select_button", carPanel);
        cars.score_text = Label("score", carPanel);
        cars.car_selectoin = carPanel;
        cars.level_selectoin = levelPanel;
        cars.main_menu = mainPanel;
        cars.loading_panal = loading;
        cars.loading_image = bar;

        var levels = canvas.AddComponent<select_level>();
        // Range(1, 6) gives 1 to 6, so the markers are green_1 to green_6.
        levels.green = Enumerable.Range(1, 6).Select(n => Make("green_" + n, levelPanel)).ToArray();
        levels.level_select = levelPanel;
        levels.loading_panal = loading;
        levels.loading_image = bar;
    }

    /// <summary>Level n (0..5) starts at (100n, 0, 0); its route runs 30 ahead, 30 right, 30 ahead.</summary>
    static void Level()
    {
        // Made first, so that its Start turns the chosen car on before the other scripts start.
        var manager = Make("level_manager");
        var placement = manager.AddComponent<for_car_placement>();
        manager.AddComponent<for_points>();
        // Six level roots, all at the origin, so each child's world position equals its local one.
        placement.levels = Enumerable.Range(1, 6).Select(n => Make("level_" + n)).ToArray();
        // Start point n+1 sits at x = 100n: start_3, for instance, at (200, 0, 0) under level_3.
        placement.start_points = Enumerable.Range(0, 6).Select(n => Place("start_" + (n + 1), 100 * n, 0, 0, placement.levels[n])).ToArray();
        // Each route has three checkpoints under its level; for the second level (n = 1) they are
        // (100, 0, 30), (130, 0, 30) and (130, 0, 60).
        var routes = Enumerable.Range(0, 6).Select(n => new[]
        {
            Place($"checkpoint_{n + 1}_1", 100 * n, 0, 30, placement.levels[n]),
            Place($"checkpoint_{n + 1}_2", 100 * n + 30, 0, 30, placement.levels[n]),
            Place($"checkpoint_{n + 1}_3", 100 * n + 30, 0, 60, placement.levels[n]),
        }).ToArray();

        // Filled by PlayerCar in call order, so entries 0 and 1 are the police car's sirens and 2
        // and 3 the prado's, which is how l1 to l4 are wired below.
        var lights = new List<GameObject>();
        GameObject PlayerCar(string name)
        {
            // Each player car starts hidden and tagged Player; it is made at the origin, so its
            // camera target sits 1 unit above it.
            var car = Tagged(Make(name, null, false), "Player");
            car.AddComponent<for_cemarah>().cemrah_target = Place(name + "_camera_target", 0, 1, 0, car);
            var arrow = Make(name + "_arrow", car).AddComponent<Aerow_Direction>();
            // Every car's arrow gets all six routes, whichever level is played.
            arrow.Targets1 = routes[0];
            arrow.Targets2 = routes[1];
            arrow.Targets3 = routes[2];
            arrow.Targets4 = routes[3];
            arrow.Targets5 = routes[4];
            arrow.Targets6 = routes[5];
            Make(name + "_exhaust", car).AddComponent<for_exost>();
            lights.Add(Make(name + "_siren_left", car, false));
            lights.Add(Make(name + "_siren_right", car, false));
            return car;
        }
        var police = PlayerCar("police_car");
        var prado = PlayerCar("prado");
        placement.cars = new[] { police, prado };

        // The finish is 500 ahead of the first start, and the camera zone 50 ahead.
        Tagged(Place("Finish", 0, 0, 500), "Finish");
        Tagged(Place("for_cam_zone", 0, 0, 50), "for_cam");
        // The explosion object has no script and starts shown.
        Make("OilExplosion");
        GameObject Criminal(string name, float x)
        {
            // Criminals stand at z 60, 10 to either side of the first start; each has a bar child
            // for its coun script.
            var criminal = Place(name, x, 0, 60);
            criminal.AddComponent<coun>().bar = Make(name + "_bar", criminal);
            criminal.AddComponent<for_fail_panal>();
            criminal.AddComponent<direction>();
            return criminal;
        }
        var criminals = new[] { Criminal("criminal_1", 10), Criminal("criminal_2", -10) };
        var target = Place("second_target", 0, 0, 80);
        // The single-hit target stands at z 80 with its own bar child.
        target.AddComponent<second_count>().bar = Make("second_target_bar", target);

        var camera = Make("Main Camera");
        var follow = camera.AddComponent<SmoothFollow>();
        follow.car = police;
        follow.prado = prado;
        // The chase script sits on the level manager and gets both criminals and both cameras.
        var chase = manager.AddComponent<anim>();
        chase.car = criminals;
        chase.maincam = camera;
        chase.cemera_rcc = Make("RCC Camera");
        chase.cemera_rcc.AddComponent<RCC_Camera>();

        var hud = Make("HUD");
        var panels = hud.AddComponent<FCP_panal>();
        panels.fail = Make("fail_panel", hud, false);
        panels.complete = Make("complete_panel", hud, false);
        panels.pause = Make("pause_panel", hud, false);
        panels.score_text = Label("score", hud);

        var ui = hud.AddComponent<canvas_script>();
        // canvas_script shares the pause and fail panels made for FCP_panal.
        ui.pasue_panal = panels.pause;
        ui.fail_panal = panels.fail;
        // The level's own loading panel starts hidden, with its bar inside.
        ui.loading_panal = Make("loading", hud, false);
        ui.loading_panal.AddComponent<for_loading>();
        ui.loading_image = Make("loading_bar", ui.loading_panal).AddComponent<Image>();
        ui.setting_panal = Make("settings", hud, false);
        ui.sound_emergency = Make("siren_sound", hud, false);
        ui.emergency_on = Make("siren_on_button", hud);
        ui.emergency_off = Make("siren_off_button", hud, false);
        ui.car1 = police;
        ui.car2 = prado;
        ui.l1 = lights[0];
        ui.l2 = lights[1];
        ui.l3 = lights[2];
        ui.l4 = lights[3];

        var timer = hud.AddComponent<timer_1>();
        timer.timer = Label("timer", hud);
        timer.fail_panel = panels.fail;
        // The timer gets each car's camera target transform, not the car's own.
        timer.car = police.GetComponent<for_cemarah>().cemrah_target.transform;
        timer.prado = prado.GetComponent<for_cemarah>().cemrah_target.transform;
        hud.AddComponent<CheckTimeScale>();
    }
}
