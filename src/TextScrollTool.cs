/*
 * Runs two independent animations on this object's Text and RectTransform. SetChangeNumValue
 * counts the Text from 0 up to a value over interval seconds. SetUpDownScrollTargetNum
 * smooth-damps the anchored y toward targetNum times cellHeight and snaps once within 1 unit. A
 * targetNum below 0 means no scroll is pending.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextScrollTool : MonoBehaviour
{
    public int cellHeight = 95;

    //到目标值的距离
    int targetPos = -1;

    //手牌目标的下表索引
    int targetNum = -1;

    float changeValue = -1;

    public float interval = 0.5f;
    float volicity;
    bool isChangeTime;

    //显示数字的ui组件
    Text damageShow;


    //创建出现的数字，让他变化为指定的数值。
    public void SetUpDownScrollTargetNum(int targetNum)
    {
        this.targetNum = targetNum;
        // Example: targetNum 3 with cellHeight 95 scrolls to y 285.
        targetPos = targetNum * cellHeight;
    }

    public void SetChangeNumValue(float endValue)
    {
        isChangeTime = true;
        changeValue = endValue;
        // Looks up the Text here, so this must be called before Update reads damageShow.
        damageShow = GetComponent<Text>();
        elapsedTime = 0;

    }

    float elapsedTime;

    // Update is called once per frame
    void Update()
    {

        if (isChangeTime)
        {
            if (isChangeTime)
            {
                elapsedTime += Time.deltaTime;
            }
            if (elapsedTime <= interval)
            {
                // Truncated to int: endValue 100 halfway through the interval shows 50; past the
                // interval the exact value is shown.
                int value = (int)Mathf.Lerp(0, changeValue, elapsedTime / interval);
                damageShow.text = value.ToString();
            }
            else
            {
                damageShow.text = changeValue.ToString();
                isChangeTime = false;
            }
        }
        if (targetNum < 0)
        {
            return;
        }
        //如果到达目标值直接附上目标的值
        if (GetComponent<RectTransform>().anchoredPosition.y >= targetPos - 1)
        {
            //达到目标值。
            GetComponent<RectTransform>().anchoredPosition = new Vector2(0, targetPos);
            // Resetting to -1 makes later Updates skip the scroll part until a new target is set.
            targetNum = -1;
            targetPos = -1;
        }
        else
        {
            //否则还是持续以一个速度匀速变化的。
            //设置物体的位置
            float positionY = Mathf.SmoothDamp(GetComponent<RectTransform>().anchoredPosition.y, targetPos, ref volicity, interval, 1000f);
            GetComponent<RectTransform>().anchoredPosition = new Vector2(0, positionY);
        }
    }
}
