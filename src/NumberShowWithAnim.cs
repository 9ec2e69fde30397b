/*
 * Shows an integer in a Text, and when a new value arrives through FreashCoins it counts the
 * display from its current number to the new one over one second while playing a sound. Subclasses
 * override DoUpdate to poll a value; OnEnable restarts that coroutine and OnDisable stops it.
 * FreshFlag blocks new animations until the running one finishes, and firstEnter makes the first
 * value after enabling appear at once.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using GameDataEditor;

public class NumberShowWithAnim : MonoBehaviour
{

    public Text text;
    int money=232;
    bool firstEnter = true;

    public static class CoroutineUtil
    {     
        /// <summary>
        /// This uses realtimeSinceStartup, so the wait elapses even when Time.timeScale is 0.
        /// </summary>
        public static IEnumerator WaitForRealSeconds(float time)
        {
            float start = Time.realtimeSinceStartup;
            while (Time.realtimeSinceStartup < start + time)
            {
                yield return null;
            }
        }
    }

    public string changeSound="GetReward";
    void Start()
    {      
    }


    bool FreshFlag = true;
    Coroutine updateRoutine;

    virtual public void OnEnable() {
        firstEnter = true;
        FreshFlag = true;
        this.StartUpdate();
    }

    virtual public void OnDisable() {
        this.StopUpdate();
    }

    public void StartUpdate() {
        updateRoutine = StartCoroutine(DoUpdate());
    }

    public void StopUpdate() {
        if (updateRoutine != null) {
            StopCoroutine(updateRoutine);
            updateRoutine = null;
        }
    }

    virtual public IEnumerator DoUpdate() {
        yield return null;
    }

    public void FreashCoins(int targetNumber)
    {
        // Values passed while an animation runs are dropped. Because money is only updated here,
        // the next call after the animation picks up the latest value.
        if (!FreshFlag)
            return;
        if (firstEnter)
        {
            text.text = targetNumber.ToString();
            money = targetNumber;
            firstEnter = false;
        }
        if (targetNumber != money)
        {
            FreshFlag = false;
            money = targetNumber;
            // The count starts from the number currently shown, so the text must hold a parseable
            // integer.
            var startNumber = int.Parse(text.text.ToString());
            StartCoroutine(DoAnim(text, startNumber, targetNumber, 1, () =>
            {
                FreshFlag = true;
            }));
            MasterAudio.PlaySound(changeSound);
        }

    }

    
    public IEnumerator DoAnim(Text numberText, int from, int to, float time = 2, Action callback = null)
    {
        var timer = 0f;
        while (timer <= time)
        {
            if (TimeManager.scale == 0)
            {
                timer += Time.unscaledDeltaTime;
            }
            else
            {
                timer += Time.deltaTime;
            }
            // This is linear interpolation: going from 100 to 200 over 1 second, a timer of 0.25
            // shows 125.
            numberText.text = ((int)(from + (timer / time) * (to - from))).ToString();
            yield return null;
        }
        // The last loop frame can pass time, for example a timer of 1.02 shows 202. The text is
        // therefore pinned to the exact target before the callback runs.
        numberText.text = to.ToString();
        if (callback != null)
        {
            callback();
        }
    }

}
