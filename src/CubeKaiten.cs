/*
 * Rolls a cube across the board in 90-degree steps and reacts to level events. A tap in GamenClick
 * picks one of four directions in Houkou. Each Update, if no roll is running and both that
 * direction's Kabe flag and isGoal are clear, it sets a pivot edge and axis and starts the
 * MoveCube coroutine, which clears them when done. The private handlers for walls, stops, jumps,
 * landing, speed, gems, falling and the goal are never called directly here, so they are reached
 * by name, as Goaltriger does with SendMessage. Goal results are saved per scene in PlayerPrefs
 * and replayed as a staggered star animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CubeKaiten : MonoBehaviour
{
    /// <summary>
    /// Degrees applied in the current frame of a roll; equals RotateSped except on the last step,
    /// which is trimmed so the roll totals exactly 90.
    /// </summary>
    private float cubeAngle;
    /// <summary>
    /// Pivot edge for the pending roll; Vector3.zero means no roll is pending, which Update checks
    /// before starting MoveCube.
    /// </summary>
    private Vector3 rotatePoint = Vector3.zero;
    private Vector3 rotateAxis = Vector3.zero;
    /// <summary>
    /// Degrees turned per frame, not per second, so a roll takes ceil(90 / RotateSped) frames: 7
    /// frames at 14. Speedup and SpeedDown shift it by 3.
    /// </summary>
    private float RotateSped = 14.0f;
    /// <summary>
    /// Distance from the cube's centre to the bottom edge it pivots on; only the X scale is read,
    /// so a uniform cube is assumed.
    /// </summary>
    private float cubeSizeHalf;
    /// <summary>
    /// True while MoveCube runs; Update returns early so a second roll can't start mid-roll.
    /// </summary>
    private bool isRotate;
    /// <summary>
    /// Block flags for Houkou 1 to 4 in order; while one is set, Update starts no roll in that
    /// direction.
    /// </summary>
    private bool isKabe01;
    private bool isKabe02;
    private bool isKabe03;
    private bool isKabe04;
    /// <summary>
    /// Set by Goal and Rakka; once set, no further roll starts.
    /// </summary>
    private bool isGoal = false;
    /// <summary>
    /// Set by Rakka so Update fades the cube out each frame.
    /// </summary>
    private bool isFall = false;
    /// <summary>
    /// Direction state: 0 before the first tap, 1 to 4 rolling in a direction, 5 to 8 stopped forms
    /// of 1 to 4, which GamenClick advances like their rolling counterpart.
    /// </summary>
    private int Houkou;
    /// <summary>
    /// Blocks taps in GamenClick; cleared by TapNon 0.2 s after a tap, or by Cyakuchi after a jump.
    /// </summary>
    private bool isRentap;
    /// <summary>
    /// Set by Bakuhatu and cleared by Cyakuchi; while set, rolls play no roll sound.
    /// </summary>
    private bool isJump = false;
    Renderer rend;
    public CanvasGroup canvasGroup01;
    public CanvasGroup canvasGroup02;
    /// <summary>
    /// Gems collected this run; drives the in-run star highlights, the result saved in Goal and the
    /// number of stars revealed at clear.
    /// </summary>
    private int Houseki;
    /// <summary>
    /// Result-screen stars, lit by Goal_Mezot4 to Goal_Mezot8.
    /// </summary>
    GameObject star01;
    GameObject star02;
    GameObject star03;
    GameObject star04;
    GameObject star05;
    /// <summary>
    /// In-run stars, lit one per gem by Housekiget.
    /// </summary>
    GameObject star01r;
    GameObject star02r;
    GameObject star03r;
    GameObject star04r;
    GameObject star05r;
    /// <summary>
    /// Sprite swapped onto a star image when it is lit.
    /// </summary>
    public Sprite Starpika;
    /// <summary>
    /// Caches the star objects by name and hides both canvases so they appear only on a fall or a
    /// clear.
    /// </summary>
    void Start()
    {
        star01 = GameObject.Find("star01");
        star02 = GameObject.Find("star02");
        star03 = GameObject.Find("star03");
        star04 = GameObject.Find("star04");
        star05 = GameObject.Find("star05");
        star01r = GameObject.Find("star01r");
        star02r = GameObject.Find("star02r");
        star03r = GameObject.Find("star03r");
        star04r = GameObject.Find("star04r");
        star05r = GameObject.Find("star05r");
        cubeSizeHalf = transform.localScale.x / 2.0f;
        rend = GetComponent<Renderer>();
        GameObject canvasObject = GameObject.Find("CanvasRakka");
        canvasObject.GetComponent<Canvas>().enabled = false;
        GameObject canvasObject02 = GameObject.Find("CanvasClear");
        canvasObject02.GetComponent<Canvas>().enabled = false;


    }

    void Update()
    {
        if(isFall)
        {
            // Alpha drops by 0.02 per frame, so an opaque cube fades out in about 50 frames; this
            // runs before the isRotate check, so the fade continues during a roll.
            Color color = rend.material.color;      // 現在の色を取得
            if (color.a > 0)
            {
                color.a -= 0.02f;                          // αを減らす
                rend.material.color = color;            // 色をセットする
            }

        }
        // While a roll runs nothing below runs, so a direction chosen mid-roll takes effect only
        // after the roll ends.
        if (isRotate)
        {
            return;
        }

        // At most one of the four blocks can match since Houkou holds a single value; states 0 and
        // 5 to 8 match none, leave rotatePoint at zero and keep the cube still.
        if (Houkou==1&&isKabe01==false&&isGoal==false)
        {
            if(!isJump)
            {
                GameObject.Find("SoundManegers").SendMessage("SE_004");
            }
            // The downward impulse and frozen rotation keep physics from tumbling the cube while
            // MoveCube turns the transform; MoveCube lifts the freeze at the end.
            GetComponent<Rigidbody>().AddForce(Vector3.down, ForceMode.Impulse);
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
            // Pivot is the bottom edge on the +X side, so the cube tips over that edge; directions
            // 2, 3 and 4 use the -Z, -X and +Z edges.
            rotatePoint = transform.position + new Vector3(cubeSizeHalf, -cubeSizeHalf, 0);
            rotateAxis = Vector3.back;

        }

        if (Houkou == 2 && isKabe02 == false && isGoal == false)
        {
            if (!isJump)
            {
                GameObject.Find("SoundManegers").SendMessage("SE_004");
            }

            GetComponent<Rigidbody>().AddForce(Vector3.down, ForceMode.Impulse);
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
            rotatePoint = transform.position + new Vector3(0f, -cubeSizeHalf, -cubeSizeHalf);
            rotateAxis = Vector3.left;

        }

        if (Houkou == 3 && isKabe03 == false && isGoal == false)
        {
            if (!isJump)
            {
                GameObject.Find("SoundManegers").SendMessage("SE_004");
            }

            GetComponent<Rigidbody>().AddForce(Vector3.down, ForceMode.Impulse);
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
            rotatePoint = transform.position + new Vector3(-cubeSizeHalf, -cubeSizeHalf, 0);
            rotateAxis = Vector3.forward;

        }

        if (Houkou == 4 && isKabe04 == false && isGoal == false)
        {
            if (!isJump)
            {
                GameObject.Find("SoundManegers").SendMessage("SE_004");
            }

            GetComponent<Rigidbody>().AddForce(Vector3.down, ForceMode.Impulse);
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
            rotatePoint = transform.position + new Vector3(0f, -cubeSizeHalf, cubeSizeHalf);
            rotateAxis = Vector3.right;

        }

        // Zero means none of the branches above applied.
        if (rotatePoint == Vector3.zero)
        {
            return;
        }

        // MoveCube sets isRotate before its first yield, so the next Update returns early; one
        // roll runs at a time, and if the direction is still open a new roll starts right after.
        StartCoroutine(MoveCube());

    }




    /// <summary>
    /// Turns the cube about rotatePoint in per-frame steps of RotateSped. At 14, six steps reach
    /// 84, the seventh sum of 98 trims that step to 6, giving exactly 90.
    /// </summary>
    private IEnumerator MoveCube()
    {
        isRotate = true;

        float sumAngle = 0.0f;
        while (sumAngle < 90.0f)
        {
            cubeAngle = RotateSped;
            sumAngle += cubeAngle;
            if (sumAngle > 90.0f)
            {
                cubeAngle -= (sumAngle - 90.0f);
            }
            transform.RotateAround(rotatePoint, rotateAxis, cubeAngle);
            yield return null;
        }

        // Resetting the pivot to zero marks the roll finished, so Update computes a fresh pivot
        // from the cube's new position.
        isRotate = false;
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        rotatePoint = Vector3.zero;
        rotateAxis = Vector3.zero;
        yield break;
    }

    /// <summary>
    /// Each true/false pair toggles the wall flag that gates one direction in Update.
    /// </summary>
    void Kabe01true()
    {
        isKabe01 = true;

    }
    void Kabe01false()
    {
        isKabe01 = false;

    }
    void Kabe02true()
    {
        isKabe02 = true;

    }
    void Kabe02false()
    {
        isKabe02 = false;

    }
    void Kabe03true()
    {
        isKabe03 = true;

    }
    void Kabe03false()
    {
        isKabe03 = false;

    }
    void Kabe04true()
    {
        isKabe04 = true;

    }
    void Kabe04false()
    {
        isKabe04 = false;

    }

    /// <summary>
    /// Cycles direction 1, 2, 3, 4, 1 with each tap and tints the cube per direction. A stopped
    /// state advances like its rolling one, so a tap while stopped on 6 gives 3 and rolling
    /// resumes. Ignored while isRentap is set.
    /// </summary>
    public void GamenClick()
    {
        if(!isRentap)
        {
            if (Houkou == 0)
            {

                GetComponent<Renderer>().material.color = new Color32(53, 169, 250, 255);
                GameObject.Find("SoundManegers").SendMessage("SE_014");
                Houkou = 1;
                isRentap = true;
                // Debounces taps: TapNon clears isRentap 0.2 s later.
                Invoke("TapNon",0.2f);
            }
            else if (Houkou == 1||Houkou == 5)
            {

                GetComponent<Renderer>().material.color = new Color32(48, 186, 40, 255);
                GameObject.Find("SoundManegers").SendMessage("SE_014");
                Houkou = 2;
                isRentap = true;
                Invoke("TapNon", 0.2f);
            }
            else if (Houkou == 2 || Houkou == 6)
            {

                GetComponent<Renderer>().material.color = new Color32(255, 178, 0, 255);
                GameObject.Find("SoundManegers").SendMessage("SE_014");
                Houkou = 3;
                isRentap = true;
                Invoke("TapNon", 0.2f);

            }
            else if (Houkou == 3 || Houkou == 7)
            {

                GetComponent<Renderer>().material.color = new Color32(188, 58, 172, 255);
                GameObject.Find("SoundManegers").SendMessage("SE_014");
                Houkou = 4;
                isRentap = true;
                Invoke("TapNon", 0.2f);

            }
            else if (Houkou == 4 || Houkou == 8)
            {

                GetComponent<Renderer>().material.color = new Color32(53, 169, 250, 255);
                GameObject.Find("SoundManegers").SendMessage("SE_014");
                Houkou = 1;
                isRentap = true;
                Invoke("TapNon", 0.2f);

            }

        }

    }

    /// <summary>
    /// Counts falls in the PlayerPrefs key AdViewCT; on every eighth it resets the count to 0 and
    /// sends IntShow to commons. A stored 7 becomes 8, so it fires and 0 is saved.
    /// </summary>
    void Rakka()
    {
        int adCT;
        adCT = PlayerPrefs.GetInt("AdViewCT");

        adCT = adCT + 1;
        if (adCT == 8)
        {
            adCT = 0;
            GameObject.Find("commons").SendMessage("IntShow");

        }
        PlayerPrefs.SetInt("AdViewCT", adCT);


        // isGoal stops new rolls, isFall starts the per-frame fade in Update, and the fall canvas
        // then fades in over 1.2 s.
        isGoal = true;
        isFall = true;
        GameObject.Find("SoundManegers").SendMessage("SE_005");
        GameObject canvasObject = GameObject.Find("CanvasRakka");
        canvasObject.GetComponent<Canvas>().enabled = true;
        canvasGroup02.DOFade(1f, 1.2f);
    }
    /// <summary>
    /// Spawns the Explosion01 prefab half a unit below the cube and enters the jump state: taps
    /// blocked and roll sounds muted until Cyakuchi clears both flags.
    /// </summary>
    void Bakuhatu()
    {
        GameObject.Find("SoundManegers").SendMessage("SE_002");
        GameObject bomb = (GameObject)Resources.Load("Explosion01");
        Instantiate(bomb, new Vector3(transform.position.x ,transform.position.y-0.5f, transform.position.z), Quaternion.identity);
        isJump = true;
        isRentap = true;
    }

    /// <summary>
    /// Ends the jump state; does nothing if no jump is active, so an ordinary landing leaves a tap
    /// lock from GamenClick in place.
    /// </summary>
    void Cyakuchi()
    {
        if(isJump==true)
        {
            isJump = false;
            isRentap = false;
        }
    }

    void TapNon()
    {
        
        isRentap = false;

    }

    /// <summary>
    /// Each call changes the per-frame roll step by 3 degrees; a roll still totals 90 because
    /// MoveCube trims the last step.
    /// </summary>
    void Speedup()
    {
        RotateSped = RotateSped + 3.0f;

    }
    void SpeedDown()
    {
        RotateSped = RotateSped - 3.0f;


    }

    /// <summary>
    /// Counts a gem and lights the matching in-run star: the Nth gem lights star0Nr and schedules
    /// Housekiget(N+1) to return it to Normal 0.3 s later. Gems past the fifth are counted but
    /// light nothing.
    /// </summary>
    void Housekiget()
    {
        Houseki = Houseki + 1;

        switch (Houseki)
        {
            case 1:
                star01r.GetComponent<Image>().sprite = Starpika;
                Button button = star01r.GetComponent<Button>();
                button.animator.SetTrigger("Highlighted");
                Invoke("Housekiget2", 0.3f);
                break;
            case 2:
                star02r.GetComponent<Image>().sprite = Starpika;
                Button button2 = star02r.GetComponent<Button>();
                button2.animator.SetTrigger("Highlighted");
                Invoke("Housekiget3", 0.3f);
                break;
            case 3:
                 star03r.GetComponent<Image>().sprite = Starpika;
                Button button3 = star03r.GetComponent<Button>();
                button3.animator.SetTrigger("Highlighted");
                Invoke("Housekiget4", 0.3f);
                break;
            case 4:
                star04r.GetComponent<Image>().sprite = Starpika;
                Button button4 = star04r.GetComponent<Button>();
                button4.animator.SetTrigger("Highlighted");
                Invoke("Housekiget5", 0.3f);
                break;
            case 5:
                star05r.GetComponent<Image>().sprite = Starpika;
                Button button5 = star05r.GetComponent<Button>();
                button5.animator.SetTrigger("Highlighted");
                Invoke("Housekiget6", 0.3f);
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// Returns in-run star 1 to Normal after Housekiget lit it; Housekiget3 to Housekiget6 handle
    /// stars 2 to 5, each name one above its star.
    /// </summary>
    void Housekiget2()
    {

        Button button = star01r.GetComponent<Button>();
        button.animator.SetTrigger("Normal");

    }
    void Housekiget3()
    {

        Button button = star02r.GetComponent<Button>();
        button.animator.SetTrigger("Normal");

    }
    void Housekiget4()
    {

        Button button = star03r.GetComponent<Button>();
        button.animator.SetTrigger("Normal");

    }
    void Housekiget5()
    {

        Button button = star04r.GetComponent<Button>();
        button.animator.SetTrigger("Normal");

    }
    void Housekiget6()
    {

        Button button = star05r.GetComponent<Button>();
        button.animator.SetTrigger("Normal");

    }


    /// <summary>
    /// Silently switches rolling direction 1 to 4 to its stopped form 5 to 8; other states are left
    /// alone.
    /// </summary>
    void Cubestop()
    {
        switch (Houkou)
        {
            case 1:
                Houkou = 5;
                break;
            case 2:
                Houkou = 6;
                break;
            case 3:
                Houkou = 7;
                break;
            case 4:
                Houkou = 8;
                break;

            default:
                break;
        }
    }
    /// <summary>
    /// Stops with a sound only if the cube is rolling in direction 1, otherwise does nothing;
    /// Cubestop2 to Cubestop4 do the same for directions 2 to 4.
    /// </summary>
    void Cubestop1()
    {
        if (Houkou == 1)
        {
            GameObject.Find("SoundManegers").SendMessage("SE_008");


            Houkou = 5;
            
        }

    }
    void Cubestop2()
    {

        if (Houkou == 2)
        {
            GameObject.Find("SoundManegers").SendMessage("SE_008");
            Houkou = 6;
        }
    }
    void Cubestop3()
    {
        if (Houkou == 3)
        {

            GameObject.Find("SoundManegers").SendMessage("SE_008");
            Houkou = 7;
        }
    }

    void Cubestop4()
    {


        if (Houkou == 4)
        {

            GameObject.Find("SoundManegers").SendMessage("SE_008");
            Houkou = 8;
            
        }

    }
    /// <summary>
    /// Blocks further rolls, spawns the goal effect above GoalFlug, raises the flag 1.05 units over
    /// 2 s with an elastic ease, and after 1.2 s Goal2 shows the clear screen.
    /// </summary>
    void Goal()
    {
        isGoal = true;
        GameObject.Find("SoundManegers").SendMessage("SE_003");
        GameObject GoalOb = GameObject.Find("GoalFlug");
        GameObject goal = (GameObject)Resources.Load("Goaleffect01");
        Instantiate(goal, new Vector3(GoalOb.transform.position.x, GoalOb.transform.position.y + 1.75f, GoalOb.transform.position.z), Quaternion.identity);
        GoalOb.transform.DOLocalMove(new Vector3(GoalOb.transform.localPosition.x, GoalOb.transform.localPosition.y + 1.05f, GoalOb.transform.localPosition.z), 2f).SetEase(Ease.OutElastic);
        Invoke("Goal2", 1.2f);
        // The best result is stored under the scene name. 10 marks a clear with no gems and is
        // written only when the stored value is below 1, as for a missing key; any count 1 to 5
        // replaces a 10. Otherwise a count is saved only if it beats the stored one: stored 3 with
        // 2 gems keeps 3, stored 10 with 1 gem saves 1. More than 5 gems saves nothing.
        string loadStage01 = SceneManager.GetActiveScene().name;
        int LoadHouseki01 = PlayerPrefs.GetInt(loadStage01);
        switch (Houseki)
        {
            case 0:
                if (LoadHouseki01 < 1)
                {
                    PlayerPrefs.SetInt(loadStage01, 10);
                }
                break;
            case 1:
                if (LoadHouseki01 < 1 || LoadHouseki01 == 10)
                {
                    PlayerPrefs.SetInt(loadStage01, 1);
                }
                break;
            case 2:
                if (LoadHouseki01 < 2 || LoadHouseki01 == 10)
                {
                    PlayerPrefs.SetInt(loadStage01, 2);
                }
                break;
            case 3:
                if (LoadHouseki01 < 3 || LoadHouseki01 == 10)
                {
                    PlayerPrefs.SetInt(loadStage01, 3);
                }
                break;
            case 4:
                if (LoadHouseki01 < 4 || LoadHouseki01 == 10)
                {
                    PlayerPrefs.SetInt(loadStage01, 4);
                }
                break;
            case 5:
                if (LoadHouseki01 < 5 || LoadHouseki01 == 10)
                {
                    PlayerPrefs.SetInt(loadStage01, 5);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Shows the clear canvas, fades it in over 1.2 s and starts the star sequence 0.3 s later.
    /// </summary>
    void Goal2()
    {

        GameObject canvasObject = GameObject.Find("CanvasClear");
        canvasObject.GetComponent<Canvas>().enabled = true;
        canvasGroup01.DOFade(1f, 1.2f);
        Invoke("Goal_Mezot3",0.3f);


    }

    /// <summary>
    /// Increments ReviewCT on each clear and spawns the RequestStoreReview prefab only when it
    /// reaches exactly 10; the count is never reset here, so that happens once.
    /// </summary>
    void Goal_Mezot3()
    {
        int reviewCT;
        reviewCT = PlayerPrefs.GetInt("ReviewCT");

        reviewCT = reviewCT + 1;
        if (reviewCT == 10)
        {

            GameObject storeReviewOb = (GameObject)Resources.Load("RequestStoreReview");
            Instantiate(storeReviewOb, Vector3.zero, Quaternion.identity);
        }
        PlayerPrefs.SetInt("ReviewCT", reviewCT);
        // Schedules one result-star reveal per gem, 0.3 s apart from 0.1 s: with 3 gems, stars
        // light at 0.1, 0.4 and 0.7 s. Zero or more than five gems light none.
        switch (Houseki)
        {
            case 1:
                Invoke("Goal_Mezot4",0.1f);

                break;
            case 2:
                Invoke("Goal_Mezot4", 0.1f);
                Invoke("Goal_Mezot5", 0.4f);
                break;
            case 3:
                Invoke("Goal_Mezot4", 0.1f);
                Invoke("Goal_Mezot5", 0.4f);
                Invoke("Goal_Mezot6", 0.7f);
                break;
            case 4:
                Invoke("Goal_Mezot4", 0.1f);
                Invoke("Goal_Mezot5", 0.4f);
                Invoke("Goal_Mezot6", 0.7f);
                Invoke("Goal_Mezot7", 1.0f);
                break;
            case 5:
                Invoke("Goal_Mezot4", 0.1f);
                Invoke("Goal_Mezot5", 0.4f);
                Invoke("Goal_Mezot6", 0.7f);
                Invoke("Goal_Mezot7", 1.0f);
                Invoke("Goal_Mezot8", 1.3f);
                break;
            default:
                break;
        }


    }

    /// <summary>
    /// Lights result star 1 with a sound and has modoshi1 return it to Normal 0.3 s later;
    /// Goal_Mezot5 to Goal_Mezot8 do the same for stars 2 to 5.
    /// </summary>
    void Goal_Mezot4()
    {
        GameObject.Find("SoundManegers").SendMessage("SE_007");
        star01.GetComponent<Image>().sprite = Starpika;
        Button button = star01.GetComponent<Button>();
        button.animator.SetTrigger("Highlighted");
        Invoke("modoshi1", 0.3f);

    }
    void Goal_Mezot5()
    {
        GameObject.Find("SoundManegers").SendMessage("SE_007");
        star02.GetComponent<Image>().sprite = Starpika;
        Button button = star02.GetComponent<Button>();
        button.animator.SetTrigger("Highlighted");
        Invoke("modoshi2", 0.3f);

    }
    void Goal_Mezot6()
    {
        GameObject.Find("SoundManegers").SendMessage("SE_007");
        star03.GetComponent<Image>().sprite = Starpika;
        Button button = star03.GetComponent<Button>();
        button.animator.SetTrigger("Highlighted");
        Invoke("modoshi3", 0.3f);

    }
    void Goal_Mezot7()
    {
        GameObject.Find("SoundManegers").SendMessage("SE_007");
        star04.GetComponent<Image>().sprite = Starpika;
        Button button = star04.GetComponent<Button>();
        button.animator.SetTrigger("Highlighted");
        Invoke("modoshi4", 0.3f);

    }

    void Goal_Mezot8()
    {
        GameObject.Find("SoundManegers").SendMessage("SE_007");
        star05.GetComponent<Image>().sprite = Starpika;
        Button button = star05.GetComponent<Button>();
        button.animator.SetTrigger("Highlighted");
        Invoke("modoshi5", 0.3f);


    }

    /// <summary>
    /// Resets result star 1's animator to Normal after its highlight; modoshi2 to modoshi5 do the
    /// same for stars 2 to 5.
    /// </summary>
    void modoshi1()
    {
        Button button = star01.GetComponent<Button>();
        button.animator.SetTrigger("Normal");
    }

    void modoshi2()
    {
        Button button = star02.GetComponent<Button>();
        button.animator.SetTrigger("Normal");
    }

    void modoshi3()
    {
        Button button = star03.GetComponent<Button>();
        button.animator.SetTrigger("Normal");
    }

    void modoshi4()
    {
        Button button = star04.GetComponent<Button>();
        button.animator.SetTrigger("Normal");
    }

    void modoshi5()
    {
        Button button = star05.GetComponent<Button>();
        button.animator.SetTrigger("Normal");
    }
}
