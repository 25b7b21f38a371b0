/*
 * Serializable data holders: a bundle and asset name pair, earned and total score, a 2D hit
 * pairing an attacker rigidbody with a victim collider, and a raycast hit with its caster.
 */
using System;
using UnityEngine;

namespace RennoRen
{
    [Serializable]
    public class BundleResource : SharedPtr
    {
        public string bundleName;
        public string assetName;
    }

    [Serializable]
    public class ScoreInfo
    {
        public int earnScore;
        public int totalScore;
    }

    [Serializable]
    public class HitInfo2D
    {
        public Rigidbody2D Attacker;
        public Collider2D Victim;
    }

    [Serializable]
    public class RayHitInfo2D
    {
        public Rigidbody2D Caster;
        public RaycastHit2D Hit;
    }
}
