/*
 * The scenes of the build, made in code as Unity's player would load them from scene files: only
 * the objects the scripts look up or are handed, with the example's numbers for tuning fields.
 */
using System.Reflection;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

namespace Example
{
    /// <summary>
    /// Register fills Host.Builders with a builder for each build index: 0 preload, 1 menu, 2 to 5
    /// the levels. Host.LoadScene runs the builder while Host.building is set, so hiding objects
    /// here prints nothing.
    /// </summary>
    public static class Scenes
    {
        public static void Register()
        {
            Host.Builders[0] = Preload;
            Host.Builders[1] = Menu;
            for (int level = 2; level <= 5; level++)
            {
                // A C# for loop shares one variable across its passes, so each lambda captures its
                // own copy; without it, every level builder would see 6.
                int index = level;
                Host.Builders[index] = () => Level(index);
            }
        }

        /// <summary>
        /// The constructor adds the object to Host.objects and makes it a root at the world origin.
        /// SetParent keeps that world place, so a child of a moved parent stays at the origin until
        /// its local position is set.
        /// </summary>
        static GameObject Make(string name, Transform parent = null, bool active = true)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent);
            go.SetActive(active);
            return go;
        }

        static void Preload()
        {
            Make("preload").AddComponent<preload>();
            Make("admob").AddComponent<admobAds>();
        }

        static void Menu()
        {
            Transform canvas = Make("Canvas").transform;
            canvas.gameObject.AddComponent<canvasScript>();
            Make("background", canvas);
            // Only card 1 starts with its texture shown and no locker; cards 2 to 4 show a locker
            // and hide the texture, and every loading child is hidden. The cards' children share
            // names, so Find by bare name gives the first active one, while a path such as
            // "Canvas/level2/locker" picks one card.
            for (int card = 1; card <= 4; card++)
            {
                Transform level = Make("level" + card, canvas).transform;
                Make("levelTexture", level, card == 1);
                Make("loading", level, false);
                Make("locker", level, card != 1);
            }
            Transform level5 = Make("level5", canvas).transform;
            Make("levelTexture", level5);
            Make("comingSoon", level5, false);
            Make("achieved", canvas, false);
            Make("achieved2", canvas, false);
            Make("firstPopUp", canvas);
            Make("achievements", canvas);
            Make("achieved3", canvas, false);
            Make("achieved4", canvas, false);
            Make("splash", canvas);
            Make("secondPopUp", canvas, false);
            Make("banner").AddComponent<ads>();
            GameObject rate = Make("rate");
            rate.AddComponent<wateverScript>();
            Make("popup", rate.transform, false);
        }

        /// <summary>
        /// Levels 2 to 5 get the same objects and numbers; only the script on Finish depends on
        /// index.
        /// </summary>
        static void Level(int index)
        {
            GameObject player = Make("Player");
            player.transform.position = new Vector3(-2f, 1f, 0f);
            Rigidbody body = player.AddComponent<Rigidbody>();
            body.drag = 2f;
            // This is set after parenting, and the player has identity rotation, so the pivot sits
            // at world (-2, 1.5, 0), half a unit above the player.
            Transform pivot = Make("pivot", player.transform).transform;
            pivot.localPosition = new Vector3(0f, 0.5f, 0f);
            bermaScript berma = player.AddComponent<bermaScript>();
            berma.power = 5f;
            berma.rotationPOwer = 10f;
            berma.sheitLerpTime = 2f;

            GameObject hammer = Make("Hammer");
            hammer.transform.position = new Vector3(-0.5f, 1.5f, 0f);
            hammer.AddComponent<Rigidbody>().drag = 3f;
            string[] parts = { "wheel1", "wheel2", "wheelUp1", "wheelUp2", "wheelDown1", "wheelDown2" };
            for (int i = 0; i < parts.Length; i++)
                Make(parts[i], hammer.transform).transform.localRotation = Quaternion.Euler(0f, 0f, i < 2 ? 0f : i < 4 ? 30f : -30f);
            hummerScript hummer = hammer.AddComponent<hummerScript>();
            hummer.centerOfRotation = pivot;
            hummer.bScript = berma;
            hummer.rate = 2f;
            hummer.power = 500f;
            hummer.collisionDrag = 4f;
            hummer.rotationSpeed = 5f;
            hummer.minDistanceRange = 2f;

            GameObject camera = Make("Camera");
            camera.transform.position = new Vector3(-2f, 2f, -10f);
            camera.AddComponent<cameraScript>().objectToFollow = player.transform;

            GameObject canvas = Make("Canvas");
            Make("hammerImage", canvas.transform).AddComponent<followingHummer>().hummer = hammer.transform;
            Make("buttons", canvas.transform);
            GameObject joystick = Make("joystick", canvas.transform);
            Make("finger", joystick.transform);
            // fingerControll gets the same Joystick instance that Commands finds by the name
            // joystick.
            canvas.AddComponent<fingerControll>().shitty = joystick.AddComponent<Joystick>();

            GameObject sign = Make("Sign");
            sign.transform.position = new Vector3(5f, 0f, 0f);
            sign.AddComponent<thisWayScam>();
            Make("arrow", sign.transform);
            Make("thisWay", sign.transform);
            Make("sorry", sign.transform, false);

            // The finish script's fields, set by name as a scene file sets them.
            var fields = new System.Collections.Generic.Dictionary<string, object>
            {
                ["h"] = hummer, ["Hummer"] = hummer, ["playerT"] = player.transform, ["camT"] = camera.transform,
                ["fasT"] = Make("fas").transform, ["holder"] = Make("holder"), ["pauseMenu"] = Make("PauseMenu", null, false),
                ["menu"] = Make("Menu", null, false), ["savePopUp"] = Make("SavePopUp", null, false),
                ["checkPointPopUp"] = Make("CheckPointPopUp", null, false), ["noCheckPointPopUp"] = Make("NoCheckPointPopUp", null, false),
                ["saveDonePopUp"] = Make("SaveDonePopUp", null, false),
            };
            ((GameObject)fields["menu"]).AddComponent<clicks>();
            GameObject finish = Make("Finish");
            finish.transform.position = new Vector3(20f, 0f, 0f);
            // Index 2 gets tutoManager1, 3 gets tutoManager, 4 gets manager1, and 5 gets
            // collisionDetection.
            MonoBehaviour finishScript = index == 2 ? finish.AddComponent<tutoManager1>()
                : index == 3 ? finish.AddComponent<tutoManager>()
                : index == 4 ? finish.AddComponent<manager1>()
                : finish.AddComponent<collisionDetection>();
            // GetFields with no flags returns only public fields, so non-public ones stay unset. A
            // public field named h or Hummer gets the hammer script. SetValue throws if a field's
            // type cannot hold its value.
            foreach (FieldInfo field in finishScript.GetType().GetFields())
                if (fields.TryGetValue(field.Name, out object value)) field.SetValue(finishScript, value);
        }
    }
}
