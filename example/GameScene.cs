using googleDino;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>The hero stands on the land at this height; the baby and the new hero appear on it too.</summary>
        const float ground = -1.014f;

        public static void Game()
        {
            GameObject babyPrefab = Baby(Hero(Prefab("Hero", -2.847f, ground)));
            GameObject hero = Hero(Make("Hero", -2.847f, ground));
            HeroController eno = hero.GetComponent<HeroController>();
            eno.LE = babyPrefab.GetComponent<LittleEno>();

            GameObject canvas = Make("Canvas");
            canvas.AddComponent<SpecialAnimations>();
            Scores scores = Label("Score", canvas, "").AddComponent<Scores>();
            scores.label = scores.GetComponent<Text>();
            GameObject best = Label("BestScore", canvas);
            Set(best.AddComponent<Record>(), "label1", best.GetComponent<Text>());
            GameObject trophy = Label("Trophy", canvas, "");
            trophy.AddComponent<RectTransform>();
            Set(trophy.AddComponent<Trofey>(), "text", trophy.GetComponent<Text>());
            Set(Make("Achievements", 0f, 0f, canvas).AddComponent<Achievements>(), "TrofeY", trophy);

            GameObject buttons = Make("Buttons", 0f, 0f, canvas);
            buttons.AddComponent<Animator>();
            GameObject up = Make("Up", 3f, -1.2f, buttons);
            up.AddComponent<ButtonUPScr>().enoOrLd = eno;
            GameObject down = Make("Down", 4f, -1.2f, buttons);
            down.AddComponent<ButtonDownScr>().enoOrLd = eno;
            eno.buttonUp = up;
            eno.buttonDown = down;
            FirstGame firstGame = buttons.AddComponent<FirstGame>();
            firstGame.showButtons = buttons;
            firstGame.ButtonUp = up;
            firstGame.ButtonDown = down;
            firstGame.selectLanguege = Make("SelectLanguage", 0f, 0f, canvas, false);

            GameObject axeButton = Make("AxeButton", -4f, -1.2f, canvas);
            ButtonAxe throwAxe = axeButton.AddComponent<ButtonAxe>();
            throwAxe.progressBar = Make("AxeBar", 0f, 0f, axeButton).AddComponent<Image>();
            GameObject axe = Prefab("Axe", 0f, 0f);
            Body(axe, true);
            Picture(axe, "axe");
            flyAxe flying = axe.AddComponent<flyAxe>();
            flying.flySpeed = 3f;
            flying.torqueSpeed = 100f;
            GameObject pickup = Prefab("AxePickup", 0f, 0f);
            Body(pickup, true);
            Picture(pickup, "axe");
            pickup.AddComponent<AxeOnTheGround>().axeSpeed = 1f;
            flying.axeOnTheGround = pickup.GetComponent<AxeOnTheGround>();
            throwAxe.axe = flying;
            Click(axeButton, throwAxe.IsClick);

            GameObject gameOver = Label("GameOver", canvas);
            Set(canvas.AddComponent<CanvassScript>(), "GameOver", gameOver);
            gameOver.AddComponent<GameOver>().text = gameOver.GetComponent<Text>();
            EnumOfAds ads = gameOver.AddComponent<EnumOfAds>();
            GameObject restart = Label("Restart", gameOver);
            ads.restart = restart.AddComponent<Restart>();
            Set(ads.restart, "text", gameOver);
            Click(restart, () => ads.ShowADS(false));
            GameObject toMenu = Label("Menu", gameOver);
            ads.buttonBackToMainMenu = toMenu.AddComponent<ButtonBackToMainMenu>();
            Set(ads.buttonBackToMainMenu, "text", gameOver);
            ads.menuManager = toMenu.AddComponent<MenuManager>();
            Click(toMenu, () => ads.ShowADS(true));
            ads.ads = Make("Ads").AddComponent<InterstitialAdExample>();
            ads.ads.enumOfAds = ads;

            Make("Land", 0f, ground).AddComponent<land>();
            Make("DestroyZone", -5.5f, ground).AddComponent<DestroyZone>();
            GameObject[] spawns = { Make("SpawnK", 4.75f, ground), Make("SpawnBM", 4.75f, -0.5f, null, false), Make("SpawnBH", 4.75f, 0f, null, false) };
            GameObject[][] entities =
            {
                new[] { Obstacle("Cactus", ground, false), Obstacle("CactusDuo", ground, false) },
                new[] { Obstacle("Bird", -0.5f, true) },
                new[] { Obstacle("HighBird", 0f, true) }
            };
            for (int i = 0; i < 3; i++)
            {
                spawner spawn = spawns[i].AddComponent<spawner>();
                Set(spawn, "m_EntityPrefabs", entities[i]);
                Set(spawn, "spawnK", spawns[0]);
                Set(spawn, "spawnBM", spawns[1]);
                Set(spawn, "spawnBH", spawns[2]);
            }

            GameObject rock = Make("Rock", 4.75f, -1.15f);
            Body(rock, false);
            Picture(rock, "rock1M");
            Rocks rocks = rock.AddComponent<Rocks>();
            Set(rocks, "EnemySpeed", 1f);
            Set(rocks, "StartYPos", -1.15f);
            Set(rocks, "rock1", Sprites("rock1M", "rock1D", "rock1E", "rock1N"));
            Set(rocks, "rock2", Sprites("rock2M", "rock2D", "rock2E", "rock2N"));
            Set(rocks, "rock3", Sprites("rock3M", "rock3D", "rock3E", "rock3N"));
            GameObject palm = Make("Palm", 4.48f, -0.61f);
            Body(palm, false);
            Picture(palm, "palm");
            Set(palm.AddComponent<palmGo>(), "EnemySpeed", 50f);

            GameObject sky = Make("Sky");
            sky.AddComponent<Animator>();
            sky.AddComponent<changeAnimation>();
            Picture(sky, "Msprite");
            electSpriteForMDEN stages = sky.AddComponent<electSpriteForMDEN>();
            foreach (string s in new[] { "M", "D", "E", "N" }) Set(stages, s + "sprite", new Sprite(s + "sprite"));
            Points[] points = { Make("SkyPoint1", 5f, 0.1f).AddComponent<Points>(), Make("SkyPoint2", 4.8f, 0.2f).AddComponent<Points>(), Make("SkyPoint3", 4.6f, 0.1f).AddComponent<Points>() };
            GameObject sun = Make("Sun", 5.21f, -0.21f);
            Picture(sun, "sun");
            Set(sun.AddComponent<SunPath>(), "Sun", Body(sun, false));
            Set(sun.GetComponent<SunPath>(), "pointsForMoonOrSun", points);
            Set(sun.AddComponent<CheckHeavenlyBodyPos>(), "point", points);
            GameObject moon = Make("Moon", 5.21f, -0.21f);
            Picture(moon, "moon0");
            moon.AddComponent<MoonSpriteChange>().moons = Sprites("moon0", "moon1", "moon2", "moon3", "moon4", "moon5", "moon6", "moon7", "moon8", "moon9", "moon10");
            Set(moon.AddComponent<Path>(), "moon", Body(moon, false));
            Set(moon.GetComponent<Path>(), "pointsForMoonOrSun", points);
            Set(moon.AddComponent<CheckHeavenlyBodyPos>(), "point", points);
            GameObject volcano = Make("Volcano", 3f, -0.6f);
            volcano.AddComponent<Animator>();
            Body(volcano, false);
            Picture(volcano, "volcano");
            changeSprOfVulkano light = volcano.AddComponent<changeSprOfVulkano>();
            Set(light, "dayVulkano", Sprites("volcanoDay"));
            Set(light, "nightVulkano", Sprites("volcanoNight"));

            GameObject rain = Make("Rain", 0f, 1f);
            rain.AddComponent<Animator>();
            rain.AddComponent<ScriptRainTime>().chanceOfRain = 30f;
            GameObject cloud = Make("Cloud", 1f, 0f, rain, false);
            Picture(cloud, "cloud");
            GameObject lightning = Prefab("Lightning", 0f, 0f);
            Picture(lightning, "lightning");
            lightning.AddComponent<NewLightning>();
            Set(cloud.AddComponent<CloudFingAndKillKaktus>(), "lightning", lightning);
        }

        /// <summary>The hero, in the scene or as the prefab that a second chance instantiates.</summary>
        static GameObject Hero(GameObject hero)
        {
            hero.AddComponent<Animator>();
            Body(hero, true);
            Picture(hero, "hero");
            HeroController eno = hero.AddComponent<HeroController>();
            hero.AddComponent<touchMe>();
            eno.Up_Collider = Make("UpCollider", 0f, 0f, hero);
            eno.Up_Collider.AddComponent<Collider2D>();
            eno.Down_Collider = Make("DownCollider", 0f, 0f, hero, false);
            eno.Down_Collider.AddComponent<Collider2D>();
            return hero;
        }

        /// <summary>The baby prefab: it grows into a new hero after the hero's death.</summary>
        static GameObject Baby(GameObject heroPrefab)
        {
            GameObject baby = Prefab("Baby", -3.4f, ground);
            baby.AddComponent<Animator>();
            Body(baby, true);
            baby.AddComponent<Collider2D>().offset = new Vector2(0f, -0.1f);
            Picture(baby, "baby");
            baby.AddComponent<LittleEno>();
            baby.AddComponent<NextLife>().bigEno = heroPrefab.GetComponent<HeroController>();
            TimeToGraw grow = baby.AddComponent<TimeToGraw>();
            Set(grow, "speedOfRunLD", 0.48f);
            GameObject grown = Prefab("GrownEno", 0f, ground);
            Picture(grown, "grownEno");
            Set(grow, "newBD", Body(grown, false));
            return baby;
        }

        /// <summary>A cactus or a bird: it moves with the score and is destroyed by the DestroyZone.</summary>
        static GameObject Obstacle(string name, float y, bool bird)
        {
            GameObject go = Prefab(name, 4.75f, y);
            Rigidbody2D body = Body(go, false);
            Picture(go, "");
            Kaktus kaktus = go.AddComponent<Kaktus>();
            Set(kaktus, "EnemySpeed", 2f);
            Set(kaktus, "pref", body);
            Set(kaktus, "kaktusic", go);
            go.AddComponent<DestroyKaktusByPlayerDie>();
            string art = char.ToLower(name[0]) + name.Substring(1);
            if (bird)
            {
                birdSprChange sprite = go.AddComponent<birdSprChange>();
                Set(sprite, "Dsprite", new Sprite(art + "Day"));
                Set(sprite, "Nsprite", new Sprite(art + "Night"));
            }
            else
            {
                spriteChange sprite = go.AddComponent<spriteChange>();
                foreach (string s in new[] { "M", "D", "E", "N" }) Set(sprite, s + "sprite", new Sprite(art + s));
            }
            return go;
        }

        static Rigidbody2D Body(GameObject go, bool falls)
        {
            Rigidbody2D body = go.AddComponent<Rigidbody2D>();
            body.gravityScale = falls ? 1f : 0f;
            if (falls) body.constraints = RigidbodyConstraints2D.FreezeRotation;
            return body;
        }
    }
}
