/// <summary>
/// CalculationHelper
/// </summary>
public class CalculationHelper
{
    /// <summary>
    /// Maps a score to an amount by tiers. Each tier divides the score's excess over its lower
    /// bound by a step, rounds up, and adds a base. For example, 5000 gives ceil(4000 / 450) = 9,
    /// plus 5, which is 14. Any score of 100 or less, including zero and negatives, gives 1.
    /// </summary>
    public static int GetCashCalculationResult(int _score)
    {
        if (_score > 1000000)
        {
            int modularValue = _score - 1000000;
            int divisionValue = 3750;
            int resValue = modularValue / divisionValue;
            // A non-zero remainder rounds up: a score of 101 gives 0 plus 1, then the base of 1
            // makes 2.
            if (modularValue % divisionValue > 0)
                resValue += 1;

            resValue += 600;
            return resValue;
        }

        if (_score > 100000)
        {
            int modularValue = _score - 100000;
            int divisionValue = 1894;
            int resValue = modularValue / divisionValue;
            if (modularValue % divisionValue > 0)
                resValue += 1;

            resValue += 125;
            return resValue;
        }

        // Tiers meet without a jump: 10000 falls in the lower tier and gives 20 + 5 = 25, while
        // 10001 gives 1 + 25 = 26.
        if (_score > 10000)
        {
            int modularValue = _score - 10000;
            int divisionValue = 900;
            int resValue = modularValue / divisionValue;
            if (modularValue % divisionValue > 0)
                resValue += 1;

            resValue += 25;
            return resValue;
        }

        else if (_score > 1000)
        {
            int modularValue = _score - 1000;
            int divisionValue = 450;
            int resValue = modularValue / divisionValue;
            if (modularValue % divisionValue > 0)
                resValue += 1;
            resValue += 5;
            return resValue;
        }
        else if (_score > 100)
        {
            int modularValue = _score - 100;
            int divisionValue = 225;
            int resValue = modularValue / divisionValue;
            if (modularValue % divisionValue > 0) 
                resValue += 1;
            resValue += 1;
            return resValue;
        }

        return 1;
    }

    /// <summary>
    /// Gives the same results as GetCashCalculationResult.
    /// </summary>
    public static int GetCashCalculation(int _score)
    {
        if (_score > 1000000)
        {
            int modularValue = _score - 1000000;
            int divisionValue = 3750;
            int resValue = modularValue / divisionValue;
            if (modularValue % divisionValue > 0)
                resValue += 1;

            resValue += 600;
            return resValue;
        }

        if (_score > 100000)
        {
            int modularValue = _score - 100000;
            int divisionValue = 1894;
            int resValue = modularValue / divisionValue;
            if (modularValue % divisionValue > 0)
                resValue += 1;

            resValue += 125;
            return resValue;
        }

        if (_score > 10000)
        {
            int modularValue = _score - 10000;
            int divisionValue = 900;
            int resValue = modularValue / divisionValue;
            if (modularValue % divisionValue > 0)
                resValue += 1;

            resValue += 25;
            return resValue;
        }

        else if (_score > 1000)
        {
            int modularValue = _score - 1000;
            int divisionValue = 450;
            int resValue = modularValue / divisionValue;
            if (modularValue % divisionValue > 0)
                resValue += 1;
            resValue += 5;
            return resValue;
        }
        else if (_score > 100)
        {
            int modularValue = _score - 100;
            int divisionValue = 225;
            int resValue = modularValue / divisionValue;
            if (modularValue % divisionValue > 0)
                resValue += 1;
            resValue += 1;
            return resValue;
        }

        return 1;

    }

    /// <summary>
    /// Score => Page
    /// 한 페이지 당 표시 갯수로 나눈값을 최종 표시
    /// </summary>
    /// <param name="value"></param>
    public static int CalcluationLevelToPage(int value)
    {
        // With dispCount at 1 the result is always value itself; the round-up below runs only when
        // dispCount is 2 or more.
        int dispCount = 1;

        int modelValue = value / dispCount;
        int modelValue2 = 0;

        if (dispCount >= 2)
        {
            if (value % dispCount > 0)
            {
                modelValue2 = 1;
            }
        }

        return modelValue + modelValue2;
    }

    /// <summary>
    /// Turns a duration in seconds into a level with truncating division. For example, 7200 gives
    /// (7200 - 3600) / 345 + 20 = 30. Zero gives 0; 1 through 60, and negative values, give 1.
    /// </summary>
    public static int CalculationTimeLevel(int _score)
    {
        if (_score == 0)
        {
            return 0;
        }
        // The tiers join: 86400 falls in the hour tier and gives 240 + 20 = 260, the same as 86401
        // in the day tier.
        if (_score > 24 * 60 * 60)
        {
            return (_score - (24 * 60 * 60)) / 700 + 260;
        }
        else if (_score > 1 * 60 * 60)
        {
            return (_score - (1 * 60 * 60)) / 345 + 20;
        }
        else if (_score > 1 * 60)
        {
            return (_score - (1 * 60)) / 186 + 1;
        }

        return 1;
    }
}
