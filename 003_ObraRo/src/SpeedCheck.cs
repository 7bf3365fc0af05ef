/*
 * Times SecureDecimal operations once, in Start. Each pass calls StartCheckTime, loops over the
 * shared DecimalArr, then calls EndCheckTime, which prints the elapsed time and writes it to one
 * label in guiTexts. startTime is the only state the two helpers share, so each start must come
 * before its matching end. The passes time assigning an int, assigning a decimal, reading back,
 * adding, comparing and incrementing.
 */
using UnityEngine;
using SecureTypeForUnity;

[RequireComponent(typeof(GUIText))]
public class SpeedCheck : MonoBehaviour {
    /// <summary>
    /// 반복할 횟수
    /// </summary>
    public int CheckLoopCount = 1000;

    private SecureDecimal[] DecimalArr;

    /// <summary>
    /// 측정 결과를 출력할 라벨
    /// </summary>
    public GUIText[] guiTexts;

    /// <summary>
    /// 측정 시간
    /// </summary>
    private System.DateTime startTime;

    /// <summary>
    /// Passes run in a fixed order on the same array, so values carry over: each element is 1 after
    /// the first two passes, 2 after the addition and 3 after the increment.
    /// </summary>
    void Start() {
        DecimalArr = new SecureDecimal[CheckLoopCount];
        StartCheckTime();
        for (int index = 0; index < DecimalArr.Length; index++) {
            DecimalArr[index] = 1;
        }
        EndCheckTime("생성시간 검사 ( 형식 vars = 1; )", DecimalArr.Length, 0);

        StartCheckTime();
        for (int index = 0; index < DecimalArr.Length; index++) {
            DecimalArr[index] = (decimal)1;
        }
        EndCheckTime("값 변경 속도검사 ( 형식 vars = (decimal)1; )", DecimalArr.Length, 1);

        StartCheckTime();
        decimal val = 0;
        for (int index = 0; index < DecimalArr.Length; index++) {
            val = (decimal)DecimalArr[index];
        }
        EndCheckTime("값 얻기 속도 검사 ( 형식 vars += vars; )", DecimalArr.Length, 2);

        StartCheckTime();
        for (int index = 0; index < DecimalArr.Length; index++) {
            DecimalArr[index] = ((decimal)DecimalArr[index] + (decimal)DecimalArr[index]);
        }
        EndCheckTime("더하기 연산자 속도 검사. ( 형식 vars += vars; )", DecimalArr.Length, 3);

        StartCheckTime();
        for (int index = 0; index < DecimalArr.Length; index++) {
            if (DecimalArr[index] == (decimal)DecimalArr[index]) {
                
            }
        }
        EndCheckTime("비교 연산자 속도 검사. ( 형식 vars == vars; )", DecimalArr.Length, 4);

        StartCheckTime();
        for (int index = 0; index < DecimalArr.Length; index++) {
            DecimalArr[index]++;
        }
        EndCheckTime("증가 연산자 속도 검사. ( 형식 vars++; )", DecimalArr.Length, 5);
    }

    /// <summary>
    /// 측정시간을 초기화한다.
    /// </summary>
    void StartCheckTime() {
        startTime = System.DateTime.Now;
    }

    /// <summary>
    /// 측정시간을 출력 한다.
    /// </summary>
    /// <param name="descript">모니터에 출력할 제목</param>
    /// <param name="s">수행 횟수</param>
    /// <param name="index">OnGUI에 출력할 라벨 인덱스</param>
    void EndCheckTime(string descript, int s, int index) {
        print("===========================================\n " + descript + "\n 소요시간 : " + (System.DateTime.Now - startTime).ToString()
            + "\n 수행횟수 : " + s.ToString() + "\n===========================================");
        // guiTexts must hold at least six labels, because Start uses indices 0 to 5. Elapsed time
        // is computed again here, so the label can show a slightly later value than the printed
        // one.
        guiTexts[index].text = descript + " : " + (System.DateTime.Now - startTime).ToString();
    }
    void Update() {
        
    }
}
