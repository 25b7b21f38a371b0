/*
 * Holds an onCollect UnityEvent for inspector wiring; nothing here invokes it.
 */
using RennoRen;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Snake {
    public class SnakeItemBehaviour : MonoBehaviour {

        public UnityEvent onCollect;
    }
}
