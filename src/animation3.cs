/*
 * Runs a four-finger tapping game on one MonoBehaviour. Update reads the pinky, ring, middle and
 * pointer buttons, and when each comes in order it starts a coroutine that plays that finger's
 * animation and sound, then marks the finger down and makes the next one the target. The pointer
 * coroutine starts reset, which scores the round, times it for the power bar, and walks through
 * score and streak milestones that swap scene objects, show messages and start the on-fire state.
 * A press out of order clears the streak and ends on-fire, and Escape opens a quit overlay that
 * can tweet the score before Application.Quit. Update and the coroutines share no state except
 * these public flags and counters.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class animation3 : MonoBehaviour
{
    /// <summary>
    /// Its own animation is played once, when the score reaches 1360.
    /// </summary>
    public Camera mainCamera;

    /// <summary>
    /// Tap sounds, one per finger, played by the finger coroutines unless isOnFire swaps in
    /// onfiretapa.
    /// </summary>
    public UnityEngine.AudioClip pinkya;

    public UnityEngine.AudioClip ringa;

    public UnityEngine.AudioClip middlea;

    public UnityEngine.AudioClip pointera;

    /// <summary>
    /// Played when the on-fire state starts at a streak of 40 and when a wrong press ends it;
    /// onfiretapa replaces each finger's tap sound while it lasts.
    /// </summary>
    public UnityEngine.AudioClip onfirestarta;

    public UnityEngine.AudioClip onfireenda;

    public UnityEngine.AudioClip onfiretapa;

    public UnityEngine.AudioClip errora;

    /// <summary>
    /// Played at score 940 and again when a pass ends at 4001.
    /// </summary>
    public UnityEngine.AudioClip magicsound;

    /// <summary>
    /// Played with confetti at each hundred from 100 to 2000.
    /// </summary>
    public UnityEngine.AudioClip partyhorna;

    public UnityEngine.AudioClip marbletapa;

    /// <summary>
    /// Each finger coroutine sets its flag two frames after the press. Update lets a finger through
    /// only when the one before it is down, and reset clears all four.
    /// </summary>
    public bool pinkydown;

    public bool ringdown;

    public bool middledown;

    public bool pointerdown;

    /// <summary>
    /// Ring, middle and pointer each need their own target flag plus the previous finger down, and
    /// each coroutine passes the flag on to the next finger.
    /// </summary>
    public bool pinkyistarget = true;

    public bool ringistarget;

    public bool middleistarget;

    public bool pointeristarget;

    /// <summary>
    /// Cleared by any wrong press and set again by a good pinky press. While it is clear, reset
    /// still counts the streak but leaves streakText alone.
    /// </summary>
    public bool isstreaking = true;

    /// <summary>
    /// True from a streak of 40 until the next wrong press. It picks the tap sound, and whether a
    /// fail plays onfireenda.
    /// </summary>
    public bool isOnFire;

    public GUIText scoreText;

    public int scorepoint;

    /// <summary>
    /// Rounds completed in the current pass. The milestones in reset test it by exact equality, and
    /// it goes back to 0 at 4001.
    /// </summary>
    public int score;

    public GUIText clockText;

    public GUIText pointTimeText;

    public GUIText streakText;

    public int streakpoint;

    /// <summary>
    /// Rounds since the last wrong press; Update sets it to 0 on every fail.
    /// </summary>
    public int streak;

    public GUIText infoText;

    public GUIText celebrationText;

    public GUIText starText;

    /// <summary>
    /// Passes finished by reaching 4001. It picks the star text: one to four stars, then a title at
    /// 5.
    /// </summary>
    public int completed;

    public GameObject gameLight;

    public GameObject confetti;

    public GameObject blanddesk;

    /// <summary>
    /// The has flags record the latest unlock. reset sets one and clears the one before it, and
    /// tweet reads them to pick its phrase.
    /// </summary>
    public bool hasBlandDesk;

    public GameObject wooddesk;

    public bool hasWoodDesk;

    public GameObject nicewooddesk;

    public bool hasNiceWoodDesk;

    public GameObject nicestwooddesk;

    public bool hasNicestWoodDesk;

    public GameObject award;

    public bool hasAward;

    public GameObject marbledesk;

    public bool hasMarbleDesk;

    public GameObject watch;

    public bool hasWatch;

    public GameObject diamonddesk;

    public bool hasDiamondDesk;

    public GameObject devilDesk;

    public GameObject lava;

    public GameObject skulls;

    public bool hasDevilDesk;

    public GameObject roses;

    public bool hasRoses;

    public GameObject tunnel;

    public bool hasTunnel;

    public GameObject newton;

    public bool hasNewton;

    public GameObject trans;

    public bool hasTrans;

    public bool marbledesktap;

    /// <summary>
    /// Activated recursively at a streak of 40 and deactivated by any fail while on fire.
    /// </summary>
    public GameObject onfireObject;

    /// <summary>
    /// Its material turns golden at 3001 or on the 222 combo, and returns to handshader at 4001.
    /// </summary>
    public GameObject lowarm;

    public Material golden;

    public Material handshader;

    public GUIStyle tweetButton;

    /// <summary>
    /// Time.time in whole milliseconds, taken at Start or at the end of the last round; reset
    /// subtracts it to get pointTime.
    /// </summary>
    public int timeAtLastPoint;

    public int pointTime;

    /// <summary>
    /// Whole seconds since the game started, refreshed by OnGUI and again in tweet for the message.
    /// </summary>
    public int realTime;

    public GUITexture powerBar;

    /// <summary>
    /// Shown while the quit overlay is up.
    /// </summary>
    public GUITexture blackout;

    /// <summary>
    /// Pixel height of the power bar, from 0 up to maxPowerHeight, set in reset from the round's
    /// time.
    /// </summary>
    public int powerHeight;

    public int maxPowerHeight = 500;

    public int minPointTime = 8000;

    /// <summary>
    /// With isTweet, this holds the overlay state: isBlackout alone means the quit question is
    /// showing, and both set means the tweet question is.
    /// </summary>
    public bool isBlackout;

    public bool isTweet;

    public virtual void OnGUI()
    {
        // OnGUI can run more than once a frame; each call only refreshes the whole-second clock.
        realTime = (int)Time.time;
    }

    public virtual void Start()
    {
        // The game starts with no message and each desk tier's scene object drawn.
        infoText.text = string.Empty;
        blanddesk.renderer.enabled = true;
        wooddesk.renderer.enabled = true;
        nicewooddesk.renderer.enabled = true;
        nicestwooddesk.renderer.enabled = true;
        marbledesk.renderer.enabled = true;
        diamonddesk.renderer.enabled = true;
        // The first round's pointTime is measured from this moment.
        timeAtLastPoint = (int)((Time.time * 1000));
        isBlackout = false;
        hasAward = false;
        completed = 0;
    }

    public virtual void Update()
    {
        // Escape toggles the overlay. Closing it also clears isTweet, so the next opening starts
        // at the quit question.
        if (Input.GetKeyDown("escape"))
        {
            if (!isBlackout)
            {
                blackout.gameObject.guiTexture.enabled = true;
                infoText.text = "QUIT? Y/N";
                isBlackout = true;
            }

            else
            {
                blackout.gameObject.guiTexture.enabled = false;
                infoText.text = string.Empty;
                isTweet = false;
                isBlackout = false;
            }
        }

        // Y at the quit question moves on to the tweet question, and Y at the tweet question opens
        // the tweet and quits. Outside the overlay, Y does nothing here.
        if (Input.GetKeyDown("y"))
        {
            if (isBlackout && !isTweet)
            {
                infoText.text = "TWEET SCORE? \n Y/N";
                isTweet = true;
            }

            else
            {
                if (isBlackout && isTweet)
                {
                    tweet();
                    Application.Quit();
                }
            }
        }

        // N at the quit question closes the overlay and play resumes; N at the tweet question
        // quits without tweeting.
        if (Input.GetKeyDown("n"))
        {
            if (isBlackout && !isTweet)
            {
                blackout.gameObject.guiTexture.enabled = false;
                infoText.text = string.Empty;
                isTweet = false;
                isBlackout = false;
            }

            else
            {
                if (isBlackout && isTweet)
                {
                    Application.Quit();
                }
            }
        }

        // A pinky press starts a round only when no finger is down. The coroutine sets pinkydown
        // two frames later, so a ring press within those frames still finds it false and counts as
        // a fail.
        if (Input.GetButtonDown("pinky"))
        {
            if (!pinkydown && !ringdown && !middledown && !pointerdown)
            {
                StartCoroutine(pinky());
                isstreaking = true;
            }

            else
            {
                // A press that breaks the order sets the streak to 0 and shows it at once, and
                // ends on-fire if it was active. The down flags are left alone, so the right
                // finger can still carry the round on.
                Debug.Log("PINKYFAIL");
                streak = 0;
                isstreaking = false;
                streakText.text = string.Empty + streak;
                if (isOnFire)
                {
                    audio.PlayOneShot(onfireenda);
                    onfireObject.gameObject.SetActiveRecursively(false);
                    isOnFire = false;
                }
            }
        }

        if (Input.GetButtonDown("ring"))
        {
            // Ring needs pinky already down and the ring target flag that the pinky coroutine set.
            if (pinkydown && ringistarget)
            {
                StartCoroutine(ring());
            }

            else
            {
                Debug.Log("FAIL");
                streak = 0;
                isstreaking = false;
                streakText.text = string.Empty + streak;
                if (isOnFire)
                {
                    audio.PlayOneShot(onfireenda);
                    onfireObject.gameObject.SetActiveRecursively(false);
                    isOnFire = false;
                }
            }
        }

        if (Input.GetButtonDown("middle"))
        {
            // The same rule one step on: middle needs ring down, and pointer below needs middle
            // down.
            if (ringdown && middleistarget)
            {
                StartCoroutine(middle());
            }

            else
            {
                Debug.Log("FAIL");
                streak = 0;
                isstreaking = false;
                streakText.text = string.Empty + streak;
                if (isOnFire)
                {
                    audio.PlayOneShot(onfireenda);
                    onfireObject.gameObject.SetActiveRecursively(false);
                    isOnFire = false;
                }
            }
        }

        if (Input.GetButtonDown("pointer"))
        {
            if (middledown && pointeristarget)
            {
                StartCoroutine(pointer());
            }

            else
            {
                Debug.Log("FAIL");
                streak = 0;
                isstreaking = false;
                streakText.text = string.Empty + streak;
                if (isOnFire)
                {
                    audio.PlayOneShot(onfireenda);
                    onfireObject.gameObject.SetActiveRecursively(false);
                    isOnFire = false;
                }
            }
        }
    }

    /// <summary>
    /// Plays the animation at once, then waits two frames before the sound and the flags, so the
    /// next finger is accepted only after those frames.
    /// </summary>
    public virtual IEnumerator pinky()
    {
        animation.Play("pinky");
        yield return null;
        yield return null;
        if (isOnFire)
        {
            audio.PlayOneShot(onfiretapa);
        }

        else
        {
            audio.PlayOneShot(pinkya);
        }

        pinkyistarget = false;
        pinkydown = true;
        // Passing the target to ring here is what lets Update accept the next finger.
        ringistarget = true;
    }

    public virtual IEnumerator ring()
    {
        // Same pattern as pinky: animate, wait two frames, sound, then make middle the target.
        animation.Play("ring");
        yield return null;
        yield return null;
        if (isOnFire)
        {
            audio.PlayOneShot(onfiretapa);
        }

        else
        {
            audio.PlayOneShot(ringa);
        }

        ringistarget = false;
        ringdown = true;
        middleistarget = true;
    }

    public virtual IEnumerator middle()
    {
        // Same pattern again; it makes pointer the target.
        animation.Play("middle");
        yield return null;
        yield return null;
        if (isOnFire)
        {
            audio.PlayOneShot(onfiretapa);
        }

        else
        {
            audio.PlayOneShot(middlea);
        }

        middleistarget = false;
        middledown = true;
        pointeristarget = true;
    }

    public virtual IEnumerator pointer()
    {
        animation.Play("pointer");
        yield return null;
        yield return null;
        if (isOnFire)
        {
            audio.PlayOneShot(onfiretapa);
        }

        else
        {
            audio.PlayOneShot(pointera);
        }

        pointeristarget = false;
        pointerdown = true;
        // The pointer completes the round, so it goes straight into reset, whose waits run in
        // their own coroutine.
        StartCoroutine(reset());
    }

    public virtual IEnumerator reset()
    {
        // Clearing all four down flags first lets the next pinky press start a new round while the
        // milestone waits below are still running.
        animation.Play("resetfromdown");
        pinkydown = false;
        ringdown = false;
        middledown = false;
        pointerdown = false;
        pinkyistarget = true;
        // Both counters rise on every completed round. A fail earlier in the round set streak to
        // 0, so it starts again at 1.
        score++;
        streak++;
        // The score and streak this round reached, for the checks below that must not see later
        // taps.
        var roundScore = score;
        var roundStreak = streak;
        // Milliseconds since the previous completed round, or since Start for the first round.
        // The int casts drop only fractions of a millisecond.
        pointTime = (int)((Time.time * 1000) - timeAtLastPoint);
        pointTimeText.text = "last point: " + pointTime + "ms";
        // With maxPowerHeight 500 this is 500 minus half of pointTime, in integer steps. A 400 ms
        // round gives 250*400/500 = 200, so the height is 300. A 1000 ms round gives exactly 0,
        // and 1002 ms gives -1, which is clamped to 0.
        powerHeight = maxPowerHeight - (250 * pointTime / maxPowerHeight);
        if (powerHeight < 0)
        {
            powerHeight = 0;
        }

        // Only the height changes; the x, y and width of the inset stay fixed.
        powerBar.guiTexture.pixelInset = new Rect(-63.5f, 10.6f, 35.1f, powerHeight);
        timeAtLastPoint = (int)(Time.time * 1000);
        scoreText.text = string.Empty + score;
        // If a fail happened during this round, isstreaking is false and the text keeps the 0 that
        // Update wrote.
        if (isstreaking)
        {
            streakText.text = string.Empty + streak;
        }

        // These checks run in source order, not numeric order, and many of them yield. A check
        // that follows a wait reads score and streak as they are then, after any taps made during
        // the wait; the 100-in-a-row checks read the values this round reached.
        if (score == 60)
        {
            // The new tier appears first, and the old one is hidden or destroyed only after the
            // 1.5 s message, so the swap happens under the UPGRADE text.
            Instantiate(wooddesk);
            hasWoodDesk = true;
            infoText.text = "UPGRADE!";
            yield return new WaitForSeconds(1.5f);
            blanddesk.renderer.enabled = false;
            infoText.text = string.Empty;
        }

        if (score == 125)
        {
            Instantiate(nicewooddesk);
            hasWoodDesk = false;
            hasNiceWoodDesk = true;
            infoText.text = "UPGRADE!";
            yield return new WaitForSeconds(1.5f);
            // Instantiated copies carry the "(Clone)" suffix, so earlier tiers are found by that
            // name and removed.
            Destroy(GameObject.Find("crappywooddesk(Clone)"));
            infoText.text = string.Empty;
        }

        if (score == 240)
        {
            Instantiate(nicestwooddesk);
            hasNiceWoodDesk = false;
            hasNicestWoodDesk = true;
            infoText.text = "UPGRADE!";
            yield return new WaitForSeconds(1.5f);
            Destroy(GameObject.Find("nicewooddesk(Clone)"));
            infoText.text = string.Empty;
        }

        // The award is added on top, and nothing is removed at this tier.
        if (score == 350)
        {
            Instantiate(award);
            hasNicestWoodDesk = false;
            hasAward = true;
            infoText.text = "UPGRADE!";
            yield return new WaitForSeconds(1.5f);
            infoText.text = string.Empty;
        }

        if (score == 610)
        {
            Instantiate(marbledesk);
            hasAward = false;
            hasMarbleDesk = true;
            infoText.text = "UPGRADE!";
            yield return new WaitForSeconds(1.5f);
            Destroy(GameObject.Find("nicestwooddesk(Clone)"));
            infoText.text = string.Empty;
        }

        if (score == 940)
        {
            Instantiate(newton);
            hasMarbleDesk = false;
            hasNewton = true;
            audio.PlayOneShot(magicsound);
            infoText.text = "UPGRADE!";
            yield return new WaitForSeconds(1.5f);
            infoText.text = string.Empty;
        }

        // Plays the camera's default animation, adds the watch one second in, and clears the text
        // half a second later, for the usual 1.5 s in all.
        if (score == 1360)
        {
            infoText.text = "UPGRADE!";
            hasNewton = false;
            hasWatch = true;
            mainCamera.animation.Play();
            yield return new WaitForSeconds(1f);
            Instantiate(watch);
            yield return new WaitForSeconds(0.5f);
            infoText.text = string.Empty;
        }

        // It sits after 1360 in source order but is reached first in play, because score only
        // rises within a pass. Lava and skulls are shown and the text blinks six times in 0.2 s
        // cycles, 1.2 s in all.
        if (score == 666)
        {
            Instantiate(devilDesk);
            lava.renderer.enabled = true;
            skulls.renderer.enabled = true;
            infoText.text = "666";
            yield return new WaitForSeconds(0.1f);
            infoText.text = string.Empty;
            yield return new WaitForSeconds(0.1f);
            infoText.text = "666";
            yield return new WaitForSeconds(0.1f);
            infoText.text = string.Empty;
            yield return new WaitForSeconds(0.1f);
            infoText.text = "666";
            yield return new WaitForSeconds(0.1f);
            infoText.text = string.Empty;
            yield return new WaitForSeconds(0.1f);
            infoText.text = "666";
            yield return new WaitForSeconds(0.1f);
            infoText.text = string.Empty;
            yield return new WaitForSeconds(0.1f);
            infoText.text = "666";
            yield return new WaitForSeconds(0.1f);
            infoText.text = string.Empty;
            yield return new WaitForSeconds(0.1f);
            infoText.text = "666";
            yield return new WaitForSeconds(0.1f);
            infoText.text = string.Empty;
            yield return new WaitForSeconds(0.1f);
        }

        if (score == 667)
        {
            // The next round removes the devil desk copy; nothing in this class hides lava and
            // skulls again.
            Destroy(GameObject.Find("666(Clone)"));
            infoText.text = string.Empty;
        }

        if (score == 1660)
        {
            Instantiate(diamonddesk);
            hasMarbleDesk = false;
            hasDiamondDesk = true;
            infoText.text = "UPGRADE!";
            yield return new WaitForSeconds(1.5f);
            Destroy(GameObject.Find("marbledesk(Clone)"));
            infoText.text = string.Empty;
        }

        if (score == 1805)
        {
            Instantiate(roses);
            hasDiamondDesk = false;
            hasRoses = true;
            infoText.text = "UPGRADE!";
            yield return new WaitForSeconds(1.5f);
            infoText.text = string.Empty;
        }

        // Darkens the scene by turning off gameLight, removes the earlier unlock copies by name,
        // and shows the tunnel.
        if (score == 2001)
        {
            infoText.text = "UPGRADE!";
            gameLight.light.enabled = false;
            Destroy(GameObject.Find("diamonddesk(Clone)"));
            Destroy(GameObject.Find("watch2(Clone)"));
            Destroy(GameObject.Find("award3(Clone)"));
            Destroy(GameObject.Find("roses(Clone)"));
            Destroy(GameObject.Find("newtonscradle2(Clone)"));
            Instantiate(tunnel);
            yield return new WaitForSeconds(1.5f);
            infoText.text = string.Empty;
            hasRoses = false;
            hasTunnel = true;
        }

        // Brings the light back, turns the HUD texts black and gilds the arm for this stage.
        if (score == 3001)
        {
            gameLight.light.enabled = true;
            scoreText.material.color = Color.black;
            infoText.material.color = Color.black;
            celebrationText.material.color = Color.black;
            clockText.material.color = Color.black;
            Destroy(GameObject.Find("2001(Clone)"));
            lowarm.renderer.material = golden;
            Instantiate(trans);
            infoText.text = "UPGRADE!";
            yield return new WaitForSeconds(1.5f);
            infoText.text = string.Empty;
            hasTunnel = false;
            hasTrans = true;
        }

        // Ends a pass. Colors and the arm material return to their defaults, the plain desk shows
        // again, completed goes up and score goes back to 0, so the next round starts the
        // milestone chain again from 1.
        if (score == 4001)
        {
            scoreText.material.color = Color.white;
            infoText.material.color = Color.white;
            celebrationText.material.color = Color.white;
            clockText.material.color = Color.white;
            Destroy(GameObject.Find("3001(Clone)"));
            lowarm.renderer.material = handshader;
            blanddesk.renderer.enabled = true;
            audio.PlayOneShot(magicsound);
            completed++;
            // With score now 0, none of the score checks below match this round, though roundScore
            // still holds 4001.
            score = 0;
            scoreText.text = string.Empty + score;
            infoText.text = "UPGRADE!";
            yield return new WaitForSeconds(1.5f);
            infoText.text = string.Empty;
            hasTrans = true;
        }

        // Only values 1 to 5 change the text; above 5 the title stays.
        if (completed == 1)
        {
            starText.text = "★";
        }

        if (completed == 2)
        {
            starText.text = "★★";
        }

        if (completed == 3)
        {
            starText.text = "★★★";
        }

        if (completed == 4)
        {
            starText.text = "★★★★";
        }

        if (completed == 5)
        {
            starText.text = "BOREDOM EXPERT";
        }

        // Each hundred from 100 to 2000 gets confetti, the party horn and the number on screen for
        // 1.5 s.
        if (score == 100)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "100!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 200)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "200!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 300)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "300!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 400)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "400!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 500)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "500!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 600)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "600!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 700)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "700!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 800)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "800!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 900)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "900!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 1000)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "1000!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 1100)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "1100!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 1200)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "1200!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 1300)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "1300!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 1400)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "1400!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 1500)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "1500!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 1600)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "1600!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 1700)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "1700!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 1800)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "1800!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 1900)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "1900!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        if (score == 2000)
        {
            Instantiate(confetti);
            audio.PlayOneShot(partyhorna);
            celebrationText.text = "2000!";
            yield return new WaitForSeconds(1.5f);
            celebrationText.text = string.Empty;
        }

        // The messages at 10, 20, 30, 50 and 75 are text only; 40 also starts the on-fire state.
        if (streak == 10)
        {
            infoText.text = "10 POINT COMBO";
            yield return new WaitForSeconds(1.5f);
            infoText.text = string.Empty;
        }

        if (streak == 20)
        {
            infoText.text = "20 POINT COMBO! \n GOOD!";
            yield return new WaitForSeconds(1.5f);
            infoText.text = string.Empty;
        }

        if (streak == 30)
        {
            infoText.text = "30 POINT COMBO! \n GREAT!";
            yield return new WaitForSeconds(1.5f);
            infoText.text = string.Empty;
        }

        if (streak == 40)
        {
            // From here every tap plays onfiretapa until a wrong press runs the fail branch in
            // Update.
            onfireObject.gameObject.SetActiveRecursively(true);
            audio.PlayOneShot(onfirestarta);
            isOnFire = true;
            infoText.text = "WOW YOU'RE \n ON FIRE!";
            yield return new WaitForSeconds(1.5f);
            infoText.text = string.Empty;
        }

        if (streak == 50)
        {
            infoText.text = "50 POINT COMBO! \n OMG!";
            yield return new WaitForSeconds(1.5f);
            infoText.text = string.Empty;
        }

        if (streak == 75)
        {
            infoText.text = "75 POINT COMBO! \n KEEP GOING!";
            yield return new WaitForSeconds(1.5f);
            infoText.text = string.Empty;
        }

        if (roundStreak == 100)
        {
            infoText.text = "100 IN A ROW \n OUTSTANDING!";
            yield return new WaitForSeconds(1.5f);
            infoText.text = string.Empty;
        }

        if (streak == 150)
        {
            infoText.text = "150 IN A ROW \n UNBELIEVABLE!";
            yield return new WaitForSeconds(1.5f);
            infoText.text = string.Empty;
        }

        // For example, a wrong press during round 60 gives a streak of 1 at score 60 and 41 at
        // score 100, so this does not match.
        if (roundStreak == 100 && roundScore == 100)
        {
            infoText.text = "PERFECT 100!";
            yield return new WaitForSeconds(1.5f);
            infoText.text = string.Empty;
        }

        // This check reads the live values, so both must equal 222 once the checks above it have
        // finished. It gilds the arm as 3001 does.
        if (streak == 222 && score == 222)
        {
            lowarm.renderer.material = golden;
            infoText.text = "GOLDEN \n GOD";
            yield return new WaitForSeconds(1.5f);
            infoText.text = string.Empty;
        }
    }

    /// <summary>
    /// Builds a prefilled tweet link from the current score, the seconds played and one unlock
    /// phrase, and opens it with Application.OpenURL.
    /// </summary>
    public virtual void tweet()
    {
        realTime = (int)Time.time;
        // Each flag that is set overwrites message, so the last set flag in this order picks it.
        // If none is set, message stays null and adds nothing to the string.
        string message = null;
        // For example, with hasWatch and hasDiamondDesk both set, the diamond phrase is the one
        // used because it is checked later.
        if (hasWoodDesk)
        {
            message = "and%20earned%20a%20desk%20that%20isnt%20all%20scratched%20up%20";
        }

        if (hasNiceWoodDesk)
        {
            message = "and%20earned%20myself%20a%20slightly%20nicer%20desk%20";
        }

        if (hasNicestWoodDesk)
        {
            message = "and%20earned%20the%20president%20desk%20";
        }

        if (hasAward)
        {
            message = "and%20got%20a%20special%20award%20of%20excellence%20";
        }

        if (hasMarbleDesk)
        {
            message = "and%20a%20classy%20marble%20desk%20";
        }

        if (hasNewton)
        {
            message = "and%20got%20a%20%22Newton%27s%20Cradle%22%20%28look%20it%20up%29%20";
        }

        if (hasWatch)
        {
            message = "and%20got%20awarded%20a%20rolex%20for%20all%20my%20hard%20work%20";
        }

        if (hasDiamondDesk)
        {
            message = "and%20earned%20the%20very%20expensive%20diamond%20desk%20";
        }

        if (hasRoses)
        {
            message = "and%20got%20a%20rose%20from%20my%20true%20love%20";
        }

        if (hasTunnel)
        {
            message = "and%20discovered%20the%20secrets%20to%20the%20universe%20";
        }

        if (hasTrans)
        {
            message = "and%20finally%20reached%20%23transcendence%20";
        }

        // score and realTime are plain integers and the fixed parts are already percent-encoded, so
        // the text needs no further escaping.
        Application.OpenURL("https://twitter.com/intent/tweet?&text=I%20just%20got%20" + score + "%20pts%20in%20" + realTime + "%20seconds%20" + message + "on%20http%3A%2F%2Fgame.example%20%28%40examplegame%29");
    }

    public virtual void Main()
    {
    }
}
