/*
 * Displays the combo-driven random box during play. Its state lives in content-blackboard
 * variables bound in Awake. StripIndex selects an entry of Strip, that entry is the current box
 * id, and the id indexes StripBBs for the box's ComboCondition, ItemId and Value. Public methods
 * react to combo, box and game events with animator triggers and sounds. Update redraws the two
 * gauges each frame from Combo, ComboTime and ComboTimeLimit.
 */
using NodeCanvas.Framework;
using RennoRen;
using TMPro;
using UnityEngine;
using System.Collections.Generic;

public class SnakeRandomBoxUI2 : MonoBehaviour
{
    public Animator animator;
    public ImageFillAmountFx gauge1;
    public ImageFillAmountFx gauge2;
    public TextMeshProUGUI textRandomCoin;
    public TextMeshProUGUI textWallCount;

    public AudioSource audioChange;
    public AudioSource audioExpectation;
    public AudioSource audioTimer;

    public AudioSource[] audioOpenRandomCoin;
    public AudioSource[] audioOpenRandomPointMultiplier;
    public AudioSource[] audioOpenResetWall;
    public AudioSource[] audioOpenResetSnake;

    private Variable<float> comboTimeLimit;
    private Variable<int> combo;
    private Variable<float> comboTime;
    private Variable<List<int>> strip;
    private Variable<List<string>> stripItems;
    private Variable<List<Blackboard>> stripBBs;
    private Variable<int> stripIndex;
    private Variable<float> randomBoxTime;

    private MessageDispatchers delegates;

    private float ComboTimeLimit
    {
        set => comboTimeLimit.value = value;
        get => comboTimeLimit.value;
    }

    private int Combo
    {
        set => combo.value = value;
        get => combo.value;
    }

    private float ComboTime
    {
        set => comboTime.value = value;
        get => comboTime.value;
    }

    private List<int> Strip
    {
        set => strip.value = value;
        get => strip.value;
    }

    private List<string> StripItems
    {
        set => stripItems.value = value;
        get => stripItems.value;
    }

    private List<Blackboard> StripBBs
    {
        set => stripBBs.value = value;
        get => stripBBs.value;
    }

    private int StripIndex
    {
        set => stripIndex.value = value;
        get => stripIndex.value;
    }

    private float RandomBoxTime
    {
        set => randomBoxTime.value = value;
        get => randomBoxTime.value;
    }

    /// <summary>
    /// Reads from the content blackboard, so these variables must exist there before Awake runs.
    /// </summary>
    private Variable<T> GetVariable<T>(string variableName)
    {
        return ContentBlackboard.Get().GetVariable<T>(variableName);
    }

    /// <summary>
    /// Current box id. StripIndex must be within Strip, and the id must be within StripBBs.
    /// </summary>
    private int GetRandomBox()
    {
        return Strip[StripIndex];
    }

    private int GetComboCondition()
    {
        int randomBox = GetRandomBox();
        return StripBBs[randomBox].GetValue<int>("ComboCondition");
    }

    /// <summary>
    /// Only a RandomCoin box shows a number, its Value. Other items rely on the animator Item
    /// integer, which is set to the box id.
    /// </summary>
    private void SetRandomBoxItem()
    {
        int randomBox = GetRandomBox();

        Blackboard blackboard = StripBBs[randomBox];
        string itemId = blackboard.GetValue<string>("ItemId");

        switch (itemId)
        {
            case "RandomCoin":
                textRandomCoin.text = blackboard.GetValue<int>("Value").ToString();
                break;

            case "PointMultiplier":
                break;

            default:
                break;
        }

        animator.SetInteger("Item", randomBox);
    }

    private void Awake()
    {
        comboTimeLimit = GetVariable<float>("ComboTimeLimit");
        combo = GetVariable<int>("Combo");
        comboTime = GetVariable<float>("ComboTime");
        strip = GetVariable<List<int>>("Strip");
        stripItems = GetVariable<List<string>>("StripItems");
        stripBBs = GetVariable<List<Blackboard>>("StripBBs");
        stripIndex = GetVariable<int>("StripIndex");
        randomBoxTime = GetVariable<float>("RandomBoxTime");

        gauge1.SetFillAmount(0);
        gauge2.SetFillAmount(0);
    }

    /// <summary>
    /// Stops the anticipation and timer sounds; the value argument is not used.
    /// </summary>
    public void ComboReset(int value)
    {
        audioExpectation.Stop();
        audioTimer.Stop();
    }

    /// <summary>
    /// expectation is the number of combo steps left before the box condition is met. Example:
    /// condition 5 and combo 3 give 2, which plays the expectation sound and the timer. Combo 4
    /// gives 1, which plays the timer only. A result of 0 or less plays neither.
    /// </summary>
    public void ComboChanged(int value)
    {
        int expectation = GetComboCondition() - value;

        animator.SetInteger("Expectation", expectation);

        if (expectation == 2)
        {
            audioExpectation.Play();
        }

        if (expectation > 0 && expectation < 3)
        {
            audioTimer.Play();
        }
    }

    public void RandomBoxChanged(int randomBox)
    {
        animator.SetTrigger("Change");
        audioChange.Play();
    }

    public void ChangeRandomBoxItem()
    {
        SetRandomBoxItem();
    }

    /// <summary>
    /// Box ids 0 to 3 select the coin, point multiplier, reset-wall and reset-snake sound groups.
    /// Any other id only triggers Collect.
    /// </summary>
    public void RandomBoxOpen(int randomBox)
    {
        animator.SetTrigger("Collect");

        switch (randomBox)
        {
            case 0:
                PlayAudioSources(audioOpenRandomCoin);
                break;

            case 1:
                PlayAudioSources(audioOpenRandomPointMultiplier);
                break;

            case 2:
                PlayAudioSources(audioOpenResetWall);
                break;

            case 3:
                PlayAudioSources(audioOpenResetSnake);
                break;

            default:
                break;
        }
    }

    public void CompleteResetWall(int wallCount)
    {
        textWallCount.text = wallCount.ToString();
    }

    /// <summary>
    /// Clears the animator Expectation value and stops both looping sounds.
    /// </summary>
    public void Die()
    {
        animator.SetInteger("Expectation", 0);
        audioExpectation.Stop();
        audioTimer.Stop();
    }

    private void PlayAudioSources(AudioSource[] audioGroups)
    {
        foreach (AudioSource audioSource in audioGroups)
        {
            audioSource.Play();
        }
    }

    private void Update()
    {
        int comboCondition = GetComboCondition();

        // Combo progress toward the condition, capped at 1. Example: a combo of 3 against a
        // condition of 5 fills 0.6.
        gauge1.fillAmount = Mathf.Min(Combo / (float)comboCondition, 1);
        // The same ratio, scaled by ComboTime over ComboTimeLimit.
        gauge2.fillAmount = Mathf.Min(Combo / (float)comboCondition * (ComboTime / ComboTimeLimit));
    }
}
