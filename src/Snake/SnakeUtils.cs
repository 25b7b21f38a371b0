/*
 * Manages the character object kept in the content blackboard's Character variable. It creates the
 * character from the "basic" asset bundle, reuses it when the stored id matches the user's last
 * choice, destroys it, and moves it between a UI anchor and its game position. LoadCharacter
 * always destroys the stored object first, but it does not write the new object back to the
 * blackboard.
 */
using System;
using RennoRen;
using NodeCanvas.Framework;
using UnityEngine;

namespace Snake {
    public static class SnakeUtils {

        public static GameObject LoadCharacter(string itemClass) {
            DestoryCharacter();

            var character = AssetBundleManager.LoadAsset<GameObject>("basic", itemClass);
            var child = UnityEngine.Object.Instantiate(character);
            child.name = itemClass;
            return child;
        }

        public static GameObject GetOrLoadLastCharacter() {
            var characterId = BlackboardUtils.FindVariable<string>("/UserData/LastCharacterId/Value").value;
            var itemClass = BlackboardUtils.FindVariable<string>("/Catalog/" + characterId + "/ItemClass").value;
            // The catalog lookup above runs in both branches. Only a changed id triggers a reload;
            // otherwise the stored object is reset and reused.
            if(!string.Equals(characterId, ContentBlackboard.Get().GetValue<string>("CharacterId"))) {
                return LoadCharacter(itemClass);
            }
            else {
                var character = ContentBlackboard.Get().GetValue<GameObject>("Character");
                character.GetComponent<Snake2>().Reset();
                return character;
            }
        }

        public static void DestoryCharacter() {
            var variable = ContentBlackboard.Get().GetVariable<GameObject>("Character");
            if(variable.value != null) {
                UnityEngine.Object.Destroy(variable.value);
                variable.value = null;
            }
        }

        public static void SetAnchor(GameObject character, Transform anchor) {
            // Applies the inverse of the root's x scale on all three axes. For example, a root at
            // scale 2 gives an anchor at 0.5, cancelling the root's scaling.
            var scaleX = 1f / anchor.root.localScale.x;
            anchor.localScale = new Vector3(scaleX, scaleX, scaleX);

            // Passing false for worldPositionStays keeps the character's local values;
            // localPosition is then zeroed so it sits on the anchor.
            character.transform.SetParent(anchor, false);
            character.transform.localPosition = Vector3.zero;
            character.GetComponent<Snake2>().UpdateSortingOrder(5, "Meta", 10);
        }

        public static void ResetAnchor(GameObject character) {
            // Detaches the character to the scene root and places it at the stored
            // PositionInitial. The sorting call differs from SetAnchor's in every argument but the
            // last.
            character.transform.SetParent(null, false);
            character.transform.localPosition = ContentBlackboard.Get().GetValue<Vector3>("PositionInitial");
            character.GetComponent<Snake2>().UpdateSortingOrder(9, "Game", 10);
        }
    }
}
