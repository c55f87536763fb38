/*
 * Each numbered ball reacts to physics events. Ball-on-ball hits play an impact sound scaled by
 * speed. Leaving the table sends the ball back to where it started. Falling into the "abyss"
 * trigger counts as a pocket, and in two-player mode that runs the 8-ball scoring rules. Scoring
 * state lives in static fields shared by every ball instance. The first ball pocketed fixes which
 * group each player owns, through is_solid, and later pockets are judged against that choice.
 * Per-shot results go back through the referenced whiteball as correctBall or wrongBall flags, and
 * an 8-ball pocket ends the game through GameOverShow.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class otherBalls : MonoBehaviour
{
    public AudioClip impact;
    public AudioClip pocket;
    /// <summary>
    /// The cue-ball script that receives the per-shot correctBall and wrongBall flags and the
    /// GameOverShow call. It also exposes the solid and strip objects and the is_firstplayer turn
    /// flag read here.
    /// </summary>
    public whiteball ball;
    [NonSerialized]
    public static bool first_time_ball_inpocket;
    [NonSerialized]
    public static bool is_solid;
    [NonSerialized]
    public static int counter1;
    [NonSerialized]
    public static int counter2;
    public Button_Click_Listener button_click;
    public GUITexture foul;
    public GUITexture ballinhand;
    public GUITexture player1win;
    public GUITexture player2win;
    public AudioClip foulsound;
    public AudioClip goodshoot;
    [NonSerialized]
    public static bool istriger;
    /// <summary>
    /// Spawn position, restored when the ball touches the "table" trigger.
    /// </summary>
    public Vector3 startPos;
    /// <summary>
    /// Records the placed position once, so the table trigger can later return the ball to it.
    /// </summary>
    public virtual void Start()
    {
        startPos = transform.position;
    }

    public virtual void Update()
    {
    }

    public virtual void Awake()
    {
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        // Volume comes from the larger of the X and Z velocity parts. For example, velocity (3, 0,
        // -5) gives 3 and a volume of 0.03.
        float speed = Mathf.Max(rigidbody.velocity.x, rigidbody.velocity.z);
        // Only contact with another solid or striped ball makes a sound, so cushions and the cue
        // ball stay silent.
        if (other.gameObject.tag == "ball_solid" || other.gameObject.tag == "ball_strip")
            audio.PlayOneShot(impact, speed * 0.01f);
    }

    /// <summary>
    /// Declared as an IEnumerator so Unity runs it as a coroutine. This lets the win banners wait
    /// three seconds without blocking the frame.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        // Clears every constraint, including the Y freeze set by the table reset, so the ball can
        // move vertically.
        if (other.gameObject.name == "Cylinder")
            rigidbody.constraints = RigidbodyConstraints.None;
        // A ball that reaches the "table" trigger is stopped dead, locked to its plane and put
        // back at its spawn point.
        if (other.gameObject.name == "table")
        {
            // The order matters: constraints and velocities are set before the position is moved,
            // so the ball does not keep sliding from its old momentum.
            rigidbody.constraints = RigidbodyConstraints.FreezePositionY;
            rigidbody.velocity = new Vector3(0, 0, 0);
            rigidbody.angularVelocity = new Vector3(0, 0, 0);
            transform.position = startPos;
        }
        // Pocket handling. Sound, icon animation and the falling push at the end happen in both
        // one- and two-player modes; scoring happens only in two-player mode.
        if (other.gameObject.name == "abyss")
        {
            // Switches off the whiteball's solid and strip objects on every pocket.
            ball.solid.active = false;
            ball.strip.active = false;
            if (!istriger)
                istriger = true;
            audio.PlayOneShot(pocket);
            // Looks up a scene object named after this ball plus "_icon", so each ball needs a
            // matching icon object.
            GameObject.Find(gameObject.name + "_icon").animation.Play();
            // In one-player mode the whole scoring block is skipped and the ball just falls.
            if (!Button_Click_Listener.is_Oneplayer)
                if (!first_time_ball_inpocket)
                {
                    // Set before the group is judged, so any later pocket, even in the same frame,
                    // takes the "next time" branch.
                    first_time_ball_inpocket = true;
                    Debug.Log("first_time_ball_inpocket" + first_time_ball_inpocket);
                    if (ball.is_firstplayer)
                    {
                        Debug.Log("first_time is_firstplayer=" + ball.is_firstplayer);
                        // collider is this ball's own collider, so the tag is the pocketed ball's
                        // group, not the trigger's.
                        if (collider.tag == "ball_solid")
                        {
                            // Both sound flags must be clear, and both are then set. This means
                            // only one good or foul sound plays until whiteball clears them.
                            if (!whiteball.isgoodshootsound && !whiteball.isfoulsound)
                            {
                                audio.PlayOneShot(goodshoot);
                                whiteball.isgoodshootsound = true;
                                whiteball.isfoulsound = true;
                            }
                            // Player one pocketed a solid first, so player one owns solids.
                            is_solid = true;
                            counter1 += 1;
                            ball.correctBall = true;
                            Debug.Log("ball_solid" + collider.name);
                            Debug.Log(" OnTriggerEnter is_solid" + is_solid);
                        }
                        else
                            if (collider.tag == "ball_strip")
                            {
                                if (!whiteball.isgoodshootsound && !whiteball.isfoulsound)
                                {
                                    audio.PlayOneShot(goodshoot);
                                    whiteball.isgoodshootsound = true;
                                    whiteball.isfoulsound = true;
                                }
                                // Player one pocketed a stripe first, so player two owns solids
                                // and is_solid is false.
                                is_solid = false;
                                counter1 += 1;
                                ball.correctBall = true;
                                Debug.Log("ball_strip" + collider.name);
                                Debug.Log("OnTriggerEnter is_solid" + is_solid);
                            }
                            else
                                if (collider.tag == "8ball")
                                {
                                    // Pocketing the 8-ball as the very first ball loses: on player
                                    // one's turn, player two wins.
                                    Debug.Log("ball_solid" + collider.name);
                                    Debug.Log("player 2 win the game");
                                    player2win.active = true;
                                    // The banner stays up for three seconds. Then the coroutine
                                    // resumes, hides it, shows game over and falls through to the
                                    // falling push below.
                                    yield return new WaitForSeconds(3);
                                    player2win.active = false;
                                    ball.GameOverShow();
                                }
                    }
                    else
                    {
                        // Player two's first pocket decides the groups from the other side: a
                        // solid here means player one gets stripes.
                        Debug.Log("first_time is_firstplayer=" + ball.is_firstplayer);
                        if (collider.tag == "ball_solid")
                        {
                            if (!whiteball.isgoodshootsound && !whiteball.isfoulsound)
                            {
                                audio.PlayOneShot(goodshoot);
                                whiteball.isgoodshootsound = true;
                                whiteball.isfoulsound = true;
                            }
                            // is_solid keeps meaning "player one owns solids", so player two
                            // taking solids sets it false.
                            is_solid = false;
                            counter2 += 1;
                            ball.correctBall = true;
                            Debug.Log("ball_solid" + collider.name);
                            Debug.Log("OnTriggerEnter is_solid" + is_solid);
                        }
                        else
                            if (collider.tag == "ball_strip")
                            {
                                if (!whiteball.isgoodshootsound && !whiteball.isfoulsound)
                                {
                                    audio.PlayOneShot(goodshoot);
                                    whiteball.isgoodshootsound = true;
                                    whiteball.isfoulsound = true;
                                }
                                // Player two took stripes, so player one owns solids.
                                is_solid = true;
                                counter2 += 1;
                                ball.correctBall = true;
                                Debug.Log("ball_strip" + collider.name);
                                Debug.Log("OnTriggerEnter is_solid" + is_solid);
                            }
                            else
                                if (collider.tag == "8ball")
                                {
                                    // An early 8-ball on player two's turn hands the win to player
                                    // one.
                                    Debug.Log("player 1 win the game");
                                    Debug.Log("ball_solid" + collider.name);
                                    player1win.active = true;
                                    yield return new WaitForSeconds(3);
                                    player1win.active = false;
                                    ball.GameOverShow();
                                }
                    }
                }
                else
                {
                    // Groups are already set. Each pocket now credits the ball's owner, and
                    // pocketing the opponent's ball marks the shot wrong.
                    Debug.Log("next time is_firstplayer=" + ball.is_firstplayer);
                    if (ball.is_firstplayer)
                    {
                        Debug.Log("OnTriggerEnter is_solid" + is_solid);
                        // Player one's turn while owning solids.
                        if (is_solid)
                        {
                            if (collider.tag == "ball_solid")
                            {
                                if (!whiteball.isgoodshootsound && !whiteball.isfoulsound)
                                {
                                    audio.PlayOneShot(goodshoot);
                                    whiteball.isgoodshootsound = true;
                                    whiteball.isfoulsound = true;
                                }
                                counter1 += 1;
                                ball.correctBall = true;
                                Debug.Log("player 1 counter = " + counter1);
                            }
                            else
                                if (collider.tag == "ball_strip")
                                {
                                    // A stripe belongs to player two, so player two's tally rises
                                    // and the shot is flagged wrong with the foul sound.
                                    counter2 += 1;
                                    Debug.Log("player 2 counter = " + counter2);
                                    Debug.Log("player 1 Foul");
                                    if (!whiteball.isgoodshootsound && !whiteball.isfoulsound)
                                    {
                                        audio.PlayOneShot(foulsound);
                                        whiteball.isgoodshootsound = true;
                                        whiteball.isfoulsound = true;
                                    }
                                    ball.wrongBall = true;
                                }
                                else
                                    if (collider.tag == "8ball")
                                        if (counter1 >= 7)
                                        {
                                            // 8-ball on player one's turn: with counter1 at 7 or
                                            // more player one wins, otherwise player two. For
                                            // example, counter1 = 6 gives player two the game.
                                            Debug.Log("player 1 Win");
                                            player1win.active = true;
                                            yield return new WaitForSeconds(3);
                                            player1win.active = false;
                                            ball.GameOverShow();
                                        }
                                        else
                                        {
                                            Debug.Log("player 2 Win");
                                            player2win.active = true;
                                            yield return new WaitForSeconds(3);
                                            player2win.active = false;
                                            ball.GameOverShow();
                                        }
                        }
                        else
                            if (collider.tag == "ball_solid")
                            {
                                // Player one's turn while owning stripes: a solid counts for
                                // player two and is a foul.
                                counter2 += 1;
                                Debug.Log("player 1 Foul");
                                if (!whiteball.isgoodshootsound && !whiteball.isfoulsound)
                                {
                                    audio.PlayOneShot(foulsound);
                                    whiteball.isgoodshootsound = true;
                                    whiteball.isfoulsound = true;
                                }
                                Debug.Log("player 2 counter = " + counter2);
                                ball.wrongBall = true;
                            }
                            else
                                if (collider.tag == "ball_strip")
                                {
                                    if (!whiteball.isgoodshootsound && !whiteball.isfoulsound)
                                    {
                                        audio.PlayOneShot(goodshoot);
                                        whiteball.isgoodshootsound = true;
                                        whiteball.isfoulsound = true;
                                    }
                                    // A stripe on player one's turn with stripes owned is a
                                    // correct pocket for player one.
                                    counter1 += 1;
                                    ball.correctBall = true;
                                    Debug.Log("player 1 counter = " + counter1);
                                }
                                else
                                    if (collider.tag == "8ball")
                                        if (counter1 >= 7)
                                        {
                                            // Same 8-ball test as the solids branch. Only counter1
                                            // is checked, since it is player one's turn.
                                            Debug.Log("player 1 Win");
                                            player1win.active = true;
                                            yield return new WaitForSeconds(3);
                                            player1win.active = false;
                                            ball.GameOverShow();
                                        }
                                        else
                                        {
                                            Debug.Log("player 2 Win");
                                            player2win.active = true;
                                            yield return new WaitForSeconds(3);
                                            player2win.active = false;
                                            ball.GameOverShow();
                                        }
                    }
                    else
                        if (!is_solid)
                        {
                            // Player two's turn with is_solid false, so player two owns solids and
                            // a solid is a correct pocket.
                            if (collider.tag == "ball_solid")
                            {
                                if (!whiteball.isgoodshootsound && !whiteball.isfoulsound)
                                {
                                    audio.PlayOneShot(goodshoot);
                                    whiteball.isgoodshootsound = true;
                                    whiteball.isfoulsound = true;
                                }
                                counter2 += 1;
                                ball.correctBall = true;
                                Debug.Log("player 2 counter = " + counter2);
                            }
                            else
                                if (collider.tag == "ball_strip")
                                {
                                    // A stripe belongs to player one here, so counter1 rises and
                                    // player two's shot is flagged wrong.
                                    counter1 += 1;
                                    if (!whiteball.isgoodshootsound && !whiteball.isfoulsound)
                                    {
                                        audio.PlayOneShot(foulsound);
                                        whiteball.isgoodshootsound = true;
                                        whiteball.isfoulsound = true;
                                    }
                                    Debug.Log("player 2 Foul");
                                    ball.wrongBall = true;
                                }
                                else
                                    if (collider.tag == "8ball")
                                        if (counter2 >= 7)
                                        {
                                            // On player two's turn the test uses counter2: 7 or
                                            // more means player two wins, otherwise player one.
                                            Debug.Log("player 2 Win");
                                            player2win.active = true;
                                            yield return new WaitForSeconds(3);
                                            player2win.active = false;
                                            ball.GameOverShow();
                                        }
                                        else
                                        {
                                            Debug.Log("player 1 Win");
                                            player1win.active = true;
                                            yield return new WaitForSeconds(3);
                                            player1win.active = false;
                                            ball.GameOverShow();
                                        }
                        }
                        else
                            if (collider.tag == "ball_solid")
                            {
                                // Player two owns stripes here, so a solid credits player one and
                                // is a foul.
                                counter1 += 1;
                                Debug.Log("player 2 Foul");
                                if (!whiteball.isgoodshootsound && !whiteball.isfoulsound)
                                {
                                    audio.PlayOneShot(foulsound);
                                    whiteball.isgoodshootsound = true;
                                    whiteball.isfoulsound = true;
                                }
                                Debug.Log("player 1 counter" + counter1);
                                ball.wrongBall = true;
                            }
                            else
                                if (collider.tag == "ball_strip")
                                {
                                    if (!whiteball.isgoodshootsound && !whiteball.isfoulsound)
                                    {
                                        audio.PlayOneShot(goodshoot);
                                        whiteball.isgoodshootsound = true;
                                        whiteball.isfoulsound = true;
                                    }
                                    // A stripe is player two's own ball, so it is a correct
                                    // pocket.
                                    counter2 += 1;
                                    ball.correctBall = true;
                                    Debug.Log("player 2 counter" + counter2);
                                }
                                else
                                    if (collider.tag == "8ball")
                                        if (counter2 >= 7)
                                        {
                                            // 8-ball with player two owning stripes uses the same
                                            // counter2 threshold of 7.
                                            player2win.active = true;
                                            Debug.Log("player 2 Win");

                                            yield return new WaitForSeconds(3);
                                            player2win.active = false;
                                            ball.GameOverShow();
                                        }
                                        else
                                        {
                                            player1win.active = true;
                                            Debug.Log("player 1 Win");
                                            yield return new WaitForSeconds(3);
                                            player1win.active = false;
                                            ball.GameOverShow();
                                        }
                }
            // Every pocketed ball is reset to unit mass and pushed straight down so it drops out
            // of play. In 8-ball cases this runs only after the three-second wait.
            rigidbody.mass = 1;
            rigidbody.AddForce(new Vector3(0, -100, 0));
        }
    }
}
