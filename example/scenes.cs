// The engine's part of the game: builds the scenes "menu", "loading" and "game" and the pool's
// prefabs, with only the objects, components and fields that the scripts look up or bind. Art and
// sounds are blank placeholders.
using System;
using System.Reflection;
using UnityEngine;

public static class scenes
{
    public static void register()
    {
        // Host.load clears every root object that is not kept and then calls the builder
        // registered under the scene name, so each builder must make its scene's whole tree
        // afresh.
        Host.scenes["menu"] = menu_scene;
        Host.scenes["loading"] = () => make("loading", null).AddComponent<loadingscene>();
        Host.scenes["game"] = game_scene;
        // Each call registers a pool builder under "ball" plus the id; a name outside these
        // ranges, such as "ball41", has no builder, so SmartPool.Spawn logs it and returns null.
        for (int id = 1; id <= 40; id++) ball(id);
        for (int id = 101; id <= 107; id++) ball(id);
        for (int id = 201; id <= 207; id++) ball(id);
        for (int id = 303; id <= 307; id++) ball(id);
        // Knives register as K1 to K48 and their gift popups as KG2 to KG48, so there is no KG1.
        for (int id = 1; id <= 48; id++) knife(id);
        for (int id = 2; id <= 48; id++) knife_gift(id);
        SmartPool.prefabs["relife"] = relife;
        SmartPool.prefabs["fail_ui"] = fail_ui;
        SmartPool.prefabs["seven_day"] = seven_day;
        // Both loops' lambdas capture the foreach variable, which C# makes fresh on each pass, so
        // each builder keeps its own name; these first two are bare objects with nothing on them.
        foreach (string name in new[] { "shop", "choose_knife" })
            SmartPool.prefabs[name] = () => make(name, null);
        foreach (string name in new[] { "exp", "ball_exp", "wood", "gift_coming", "boss_fight" })
            SmartPool.prefabs[name] = () =>
            {
                GameObject effect = make(name, null);
                effect.AddComponent<kill_self>().time = 1;
                return effect;
            };
    }

    static GameObject make(string name, GameObject parent)
    {
        GameObject go = new GameObject(name);
        // This goes through the parent setter, which keeps the world position. The constructor has
        // already added the object to Host.objects, so it is live before it is parented.
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    // Every handler in the scripts is pressed(GameObject).
    static GameObject button(string name, GameObject parent, GameObject target)
    {
        GameObject go = make(name, parent);
        UIButtonMessage message = go.AddComponent<UIButtonMessage>();
        // With a null target, UIButtonMessage sends pressed to the button's own object, so a
        // component added to the returned button handles the click. With a target set, that
        // object's behaviours get it, with the button passed in.
        message.target = target;
        message.functionName = "pressed";
        return go;
    }

    static GameObject label(string name, GameObject parent)
    {
        GameObject go = make(name, parent);
        // The label's text stays null until a script sets it.
        go.AddComponent<UILabel>();
        return go;
    }

    static void menu_scene()
    {
        GameObject sound = make("gamesound", null);
        sound.AddComponent<AudioSource>();
        gamesound player = sound.AddComponent<gamesound>();
        // Each public AudioClip field of gamesound gets a clip named after the field, so a
        // PlayOneShot of it prints "sound" and that field name.
        foreach (FieldInfo field in typeof(gamesound).GetFields())
            if (field.FieldType == typeof(AudioClip)) field.SetValue(player, new AudioClip { name = field.Name });
        // The ad manager is made again in game_scene, since loading a scene destroys every root
        // object that is not kept.
        make("ADMGR", null).AddComponent<admgr>();
        GameObject root = make("menu", null);
        menu m = root.AddComponent<menu>();
        m.obj_label = label("best_level", root);
        m.obj_tip = make("tip", root);
        // It sits under tip, which starts inactive, so play's click command cannot find this
        // button until a script shows tip; its own tip_obj takes the click.
        button("tips", m.obj_tip, null).AddComponent<tip_obj>().style = tip_obj.style_apple;
        m.obj_tip.SetActive(false);
        // All four report to the root, so menu receives pressed with the button object and has to
        // tell the buttons apart itself.
        foreach (string name in new[] { "start", "shop", "exit", "seven" }) button(name, root, root);
        button("dianzhan", root, root).AddComponent<dianzhan>();
        GameObject gift = make("gift", root);
        gift_btn offer = gift.AddComponent<gift_btn>();
        // It targets the menu root like the other buttons, but starts hidden while its sibling
        // gift_hide stays active.
        offer.obj_act = button("gift_active", gift, root);
        offer.obj_act.SetActive(false);
        offer.obj_hide = make("gift_hide", gift);
        label("apple_num", root).AddComponent<apple_num>();
        label("high_level", root).AddComponent<high_level>();
        label("high_score", root).AddComponent<high_score>();
    }

    static void game_scene()
    {
        make("ADMGR", null).AddComponent<admgr>();
        GameObject root = make("gamemgr", null);
        gamemgr manager = root.AddComponent<gamemgr>();
        manager.tex = label("level", root);
        manager.knife_init_pois = make("knife_init_pois", root);
        // This is set after parenting, and the root sits at the origin, so it is both the world
        // and the local position.
        manager.knife_init_pois.transform.position = new Vector3(0, -2.5f, 0);
        manager.knife_parent = make("knife_panel", root);
        manager.knife_parent.AddComponent<knife_panel>();
        manager.little_knife = make("little_knife", root);
        manager.little_knife.AddComponent<little_knife>();
        // Twenty children, knife_1 to knife_20, are added in that order under little_knife.
        for (int i = 1; i <= 20; i++) make("knife_" + i, manager.little_knife);
        manager.ye_obj = new GameObject[5];
        // ye_1 to ye_5 land at indices 0 to 4.
        for (int i = 0; i < 5; i++) manager.ye_obj[i] = make("ye_" + (i + 1), root);
        // play's tap command presses this button with touchCount set to 1; with a null target, the
        // click reaches its own button_tool.
        button("game-col", root, null).AddComponent<button_tool>();
        button("shop_btn", root, null).AddComponent<button_tool>();
        label("score_label", root).AddComponent<score_label>();
        label("apple_label", root).AddComponent<apple_label>();
        GameObject gift_button = make("gift", root);
        gift_button.AddComponent<singlegiftbtn>();
        make("gift_hide", gift_button);
        // The gift component is on the button itself, and the button starts hidden.
        button("gift_active", gift_button, null).AddComponent<gift>().gameObject.SetActive(false);
    }

    // A target: ball_panel on the root, the turning ball below it with the script of the same name
    // (for 2xx and 3xx the 1xx one, else ball1).
    static void ball(int id)
    {
        Assembly game = typeof(ballcontrol).Assembly;
        // The type is resolved once here, not on each spawn. For id 205 it takes ball205 if that
        // type exists, else ball105, else ball1; for id 12 the second try is ball112.
        Type script = game.GetType("ball" + id) ?? game.GetType("ball" + (100 + id % 100)) ?? typeof(ball1);
        SmartPool.prefabs["ball" + id] = () =>
        {
            GameObject root = make("ball" + id, null);
            root.AddComponent<ball_panel>();
            GameObject body = make("ball", root);
            body.AddComponent<UI2DSprite>();
            // The ball has a box but no Rigidbody2D, so it only collides with boxes that carry
            // one, such as the knives.
            body.AddComponent<BoxCollider2D>().size = new Vector2(300, 300);
            body.AddComponent<ballcontrol>();
            // Components are added, and their Awake run, in this order: ball_panel on the root,
            // then sprite, collider, ballcontrol and the chosen script.
            body.AddComponent(script);
            return root;
        };
    }

    // The collider goes first: myknife's Awake reads it.
    static void knife(int id)
    {
        SmartPool.prefabs["K" + id] = () =>
        {
            GameObject go = make("knife" + id, null);
            go.AddComponent<BoxCollider2D>().size = new Vector2(30, 100);
            // Host.collide skips pairs where neither box has a body, so this is what lets a knife
            // and a ball register a hit.
            go.AddComponent<Rigidbody2D>();
            go.AddComponent<myknife>();
            return go;
        };
    }

    static void knife_gift(int id)
    {
        SmartPool.prefabs["KG" + id] = () =>
        {
            GameObject go = make("KG" + id, null);
            go.AddComponent<knife_gift>();
            // Both buttons target the popup itself, so knife_gift's pressed gets the button
            // object.
            button("get_knife", go, go);
            button("close_gift", go, go);
            return go;
        };
    }

    static GameObject relife()
    {
        GameObject go = make("relife", null);
        go.AddComponent<relife>();
        foreach (string name in new[] { "continue_pay1", "continue_pay4", "continue_free", "nothank_btn" })
        {
            GameObject choice = button(name, go, null);
            choice.AddComponent<button_tool>();
            // Only nothank_btn starts visible; the two pay choices and the free one stay hidden
            // until a script shows them.
            choice.SetActive(name == "nothank_btn");
        }
        GameObject tip = make("tippanel", go);
        // This is the same kind of tips button as the menu's, but with the relife style and hidden
        // under tippanel.
        button("tips", tip, null).AddComponent<tip_obj>().style = tip_obj.style_relife;
        tip.SetActive(false);
        return go;
    }

    static GameObject fail_ui()
    {
        GameObject go = make("fail_ui", null);
        go.AddComponent<overui>();
        button("retry_button", go, null).AddComponent<button_tool>();
        button("mainmenu_button", go, null).AddComponent<button_tool>();
        label("c_score", go).AddComponent<c_score>();
        label("c_level", go).AddComponent<c_level>();
        // The same high_score component as in the menu scene, here inside the fail popup.
        label("high_score", go).AddComponent<high_score>();
        make("show_new", go).AddComponent<show_new>();
        return go;
    }

    // kuang1..7 are the day boxes, gou1..6 the ticks; all start hidden.
    static GameObject seven_day()
    {
        GameObject go = make("seven_day", null);
        seven_day popup = go.AddComponent<seven_day>();
        for (int i = 1; i <= 7; i++)
            foreach (string name in new[] { "kuang" + i, "gou" + i })
            {
                FieldInfo field = typeof(seven_day).GetField(name);
                // GetField finds only public instance fields, so a name that seven_day does not
                // declare is skipped and no object is made for it.
                if (field == null) continue;
                GameObject mark = make(name, go);
                mark.SetActive(false);
                // Each mark is hidden before it is stored, so the popup's scripts find every mark
                // inactive.
                field.SetValue(popup, mark);
            }
        // Both buttons target the popup, whose seven_day component handles pressed.
        button("reward", go, go);
        button("close", go, go);
        return go;
    }
}
