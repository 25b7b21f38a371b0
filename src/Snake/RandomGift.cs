/*
 * Serializable data holders only: a gift set with two entries, each an array of integer amounts
 * beside an array of float probabilities.
 */
using System;

using UnityEngine;

using RennoRen;
using ParadoxNotion;

namespace Snake
{
    [Serializable]
    public class RandomGift
    {
        public RandomGiftItem RewardedAds;
        public RandomGiftItem RandomCoin;
    }

    [Serializable]
    public class RandomGiftItem
    {
        public int[] Amount;
        public float[] Probability;
    }
}
