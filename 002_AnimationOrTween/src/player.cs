/*
 * Runs one player of a two-sided ball game each frame. process lifts the player along a jump curve
 * and applies input, slide movement or the AI. It then checks ball contact and keeps the player on
 * its own half. Human input reaches the keys flags through processkey and setpadframe; process
 * reads them through processinput and OnSpike and clears them at the end of a completed frame, so
 * the input methods must run before process. Ball contact flows from processcrash either into a
 * short hold that OnSpike releases as a spike, or into a bounce in crashball. Both paths end in
 * movetoball, and all of them write the shared ball held by the gameprocess singleton directly
 * (velocity, owner, spikeowner, prevposition).
 */
using UnityEngine;
/// <summary>
/// Update is empty and no method here calls process, processkey or setpadframe, so outside code
/// must call them every frame, the input methods first.
/// </summary>
public class player : MonoBehaviour
{
    /// <summary>
    /// process calls processai only for Ai, and processkey and processinput return at once unless
    /// the type is Player, so a Test player gets neither AI nor input.
    /// </summary>
    public enum PlayerType { Player, Ai, Test }
    /// <summary>
    /// Read only in processai, where it decides whether the AI waits on a rising ball, stops its
    /// prediction at the first bounce, tests jumps every frame, and how often it arms a spike in
    /// the air.
    /// </summary>
    public enum PlayerDiffcult { Easy, Normal, Hard }
    /// <summary>
    /// Cast to int, the side is the id stored in the ball's owner and spikeowner, with -1 meaning
    /// no side. LEFT players are clamped to x in [-1.84, -0.32] and RIGHT players to [0.32, 1.84],
    /// so x = 0 divides the two halves.
    /// </summary>
    public enum Position { LEFT, RIGHT }
    public enum Action { Idle, Move, Jump, Spike, Sliding }
    /// <summary>
    /// Indexes keys; an entry is 1 when that action is held or requested during the current frame
    /// and 0 otherwise. MaxKey equals 7, the number of actions before it.
    /// </summary>
    public enum KeyIndex
    {
        Left,
        Right,
        Up,
        Down,
        Jump,
        Spike,
        Sliding,
        MaxKey,
    }
    /// <summary>
    /// processai declares a local of the same name, so AI walking does not write this field.
    /// </summary>
    public float movingx           = 0.0f;
    /// <summary>
    /// Horizontal offset that process adds to x each frame. While sliding, its x holds the slide
    /// step; otherwise it is zeroed after the move, and for non-AI players y is also copied from
    /// the position.
    /// </summary>
    public Vector2 m_moving        = Vector2.zero;
    /// <summary>
    /// Height scale: the jump height is jumpcurve evaluated at the jump progress, multiplied by
    /// this value.
    /// </summary>
    public float jumpup            = 0.0f;
    /// <summary>
    /// Seconds since the current jump began; process adds frame time unless this side holds the
    /// ball. A value at or above jumpduration means no jump is under way, and setting it to 0
    /// starts one.
    /// </summary>
    public float jump              = 0.0f;
    /// <summary>
    /// Jump length in seconds. jump / jumpduration is the curve progress, so this must be above
    /// zero.
    /// </summary>
    public float jumpduration      = 0.0f;
    public int  ilgue              = 0;
    public int ilguuk              = 0;
    public int  ekongsa            = 0;
    public int  ilpalpal           = 0;
    public int  ekongkong          = 0;
    public float eiluk             = 0.0f;
    public float eekong            = 0.0f;
    /// <summary>
    /// Once nonzero, process advances it at most 15 times per second and sets it back to 0 after it
    /// passes 20; no method here raises it from 0.
    /// </summary>
    public int spikeframe          = 0;
    public PlayerDiffcult difficult = PlayerDiffcult.Normal;
    public PlayerType m_playertype   = PlayerType.Player;
    public Position m_position       = Position.LEFT;
    /// <summary>
    /// Maps jump progress in [0, 1] to a height factor; process and the jump simulation in
    /// processai both multiply it by jumpup.
    /// </summary>
    public AnimationCurve jumpcurve;
    bool _spike = false;
    /// <summary>
    /// True while a spike is armed. processcrash catches a nearby ball only while it is set, and
    /// OnSpike clears it.
    /// </summary>
    public bool m_spike
    {
        set
        {
            _spike = value;
        }
        get
        {
            return _spike;
        }
    }
    /// <summary>
    /// Set when a slide starts; within this class only Start and reset clear it. While it is set,
    /// key walking, the idle animation and processai are skipped, and m_moving carries the slide
    /// speed.
    /// </summary>
    public bool m_slide         = false;
    bool check                  = false;
    bool jumpflag               = false;
    float movetox               = 0f;
    int dir                     = 1;
    /// <summary>
    /// reset fills this from the child named model when it is unassigned, and Start calls reset
    /// before any frame runs.
    /// </summary>
    public Animator m_animator  = null;
    /// <summary>
    /// Per-frame action flags indexed by KeyIndex. processkey and setpadframe set entries,
    /// setpadframe also clears some opposite directions, processinput clears Sliding after reading
    /// it, and process clears indices 0 to 7 at the end of each completed frame.
    /// </summary>
    public int[] keys = null;

    /// <summary>
    /// Sets the counters and the keys array, then calls reset, which puts the player on the ground
    /// and finds the animator.
    /// </summary>
    void Start()
    {
        checkendframe = false;
        fps           = 0.01f;
        frame         = 0;
        m_slide       = false;
        m_action      = Action.Idle;
        ilgue         = 0;
        ilguuk        = 0;
        ekongsa       = 0;
        ilpalpal      = 0;
        ekongkong     = 1;
        eiluk         = Random.Range(0f, 0.05f);
        jump          = 0f;
        m_spike       = false;
        check         = false;
        keys          = new int[9];

        padtouchid    = -1;

        reset();
    }
    /// <summary>
    /// The argument is not read. The call sets the jump timer to 0.01 s, which process treats as a
    /// jump just begun, lifting the player along jumpcurve again.
    /// </summary>
    void OnUpdownMove(float moving)
    {
        jump = 0.01f;
    }

    /// <summary>
    /// Steps a copy of the ball forward until it is outside this player's collision box and not
    /// heading back in, then places the scene object named ball there. OnSpike and crashball call
    /// it after setting the ball's new velocity, so the ball does not begin the next frame
    /// overlapping the player. If the copy's update returns nonzero first, the ball is left where
    /// it is.
    /// </summary>
    public void movetoball()
    {
        // A simulated ball built from the real one; only the final assignment to the ball object
        // moves anything in the scene.
        tempball tb = new tempball(gameprocess.Instance.m_ball.gameObject);
        // The ground box is used while standing and the jump box while airborne. Both are tested
        // in world space as the position plus center, plus or minus half of size.
        BoxCollider playerBox = transform.FindChild("landcrash").GetComponent<BoxCollider>();
        if (transform.position.y > 0.0f) playerBox = transform.FindChild("jumpcrash").GetComponent<BoxCollider>();
                    
        // When the ball's previous position is already outside the box, the simulation starts from
        // there instead of from the current point inside the box.
        if(gameprocess.Instance.m_ball.prevposition.x < transform.position.x + playerBox.center.x - playerBox.size.x * 0.5f ||
        gameprocess.Instance.m_ball.prevposition.x > transform.position.x + playerBox.center.x + playerBox.size.x * 0.5f ||
        gameprocess.Instance.m_ball.prevposition.y < transform.position.y + playerBox.center.y - playerBox.size.y * 0.5f ||
        gameprocess.Instance.m_ball.prevposition.y > transform.position.y + playerBox.center.y + playerBox.size.y * 0.5f)
        {
            tb.position = gameprocess.Instance.m_ball.prevposition;
        }

        do
        {
            // continue in a do-while jumps to the condition, so these lines advance the copy one
            // step whenever it is above the box and falling or below it and rising, because it
            // would come back in.
            if (tb.position.y > transform.position.y + playerBox.center.y + playerBox.size.y * 0.5f && tb.moving.y < 0f) continue;
            if (tb.position.y < transform.position.y + playerBox.center.y - playerBox.size.y * 0.5f && tb.moving.y > 0f) continue;
            // This block is entered only once the copy is outside the box; the nudges below push
            // it farther away before it is placed.
            if (tb.position.x < transform.position.x + playerBox.center.x - playerBox.size.x * 0.5f ||
                
                tb.position.x > transform.position.x + playerBox.center.x + playerBox.size.x * 0.5f ||
                tb.position.y < transform.position.y + playerBox.center.y - playerBox.size.y * 0.5f ||
                tb.position.y > transform.position.y + playerBox.center.y + playerBox.size.y * 0.5f)
            {
                // When the ball is above the box while the player is still mid-jump, it is lifted
                // by 0.1 to keep it clear of the rising player.
                if (tb.position.y > this.transform.position.y + playerBox.center.y + playerBox.size.y * 0.5f &&
                    this.jump < jumpduration)
                {
                    tb.position = new Vector3(tb.position.x, tb.position.y + 0.1f, tb.position.z);
                }
                // A ball off either side is moved 0.05 farther outward and 0.1 up.
                if (tb.position.x < transform.position.x + playerBox.center.x - playerBox.size.x * 0.5f)
                {
                    tb.position = new Vector3(tb.position.x - 0.05f, tb.position.y + 0.1f, tb.position.z);
                }
                if (tb.position.x > transform.position.x + playerBox.center.x + playerBox.size.x * 0.5f)
                {

                    tb.position = new Vector3(tb.position.x + 0.05f, tb.position.y + 0.1f, tb.position.z);
                }
                // A low ball that ended on the other half is snapped to (0, 1.16) with z kept. For
                // example, a RIGHT player's copy at x -0.2, y 0.9 becomes (0, 1.16).
                if (tb.position.y < 1.16f)
                {
                    if (m_position == Position.RIGHT)
                    {
                        if (tb.position.x < 0f)
                        {
                            tb.position = new Vector3(0f, 1.16f, tb.position.z);
                        }
                    }
                    else if (m_position == Position.LEFT)
                    {
                        if (tb.position.x > 0f)
                        {
                            tb.position = new Vector3(0f, 1.16f, tb.position.z);
                        }
                    }
                }
                // Writes the object found by the name ball; the rest of the class reaches the ball
                // through gameprocess.Instance.m_ball.
                GameObject.Find("ball").transform.position = tb.position;
                return;
            }
        } while (tb.update() == 0);
    }
    /// <summary>
    /// Turns a pad angle in degrees into one of eight 45-degree sectors centred on 0, 45, ..., 315,
    /// shows pad sprite frame 1 to 8 and sets direction flags. For example, 100 falls in [67.5,
    /// 112.5), so frame 3 shows, Right is set and Left cleared. Flags a sector does not mention
    /// keep their value, and an angle outside 0 to 360 changes nothing.
    /// </summary>
    public void setpadframe(float angle)
    {
        FrameSprite fs = GameObject.Find("pad").GetComponent<FrameSprite>();
        // The Up sector wraps past 360, so it needs two ranges: [337.5, 360] here and [0, 22.5)
        // next.
        if (angle >= 337.5f && angle <= 360f)
        {
            fs.currentframe = 1;
            keys[(int)KeyIndex.Up] = 1;
            keys[(int)KeyIndex.Down] = 0;
        }
        else if (angle >= 0f && angle < 22.5f)
        {
            fs.currentframe = 1;
            keys[(int)KeyIndex.Up] = 1;
            keys[(int)KeyIndex.Down] = 0;
        }
        else if (angle >= 22.5f && angle < 67.5f)
        {
            fs.currentframe = 2;
            keys[(int)KeyIndex.Up] = 1;
            keys[(int)KeyIndex.Right] = 1;
            keys[(int)KeyIndex.Left] = 0;
        }
        else if (angle >= 67.5f && angle < 112.5f)
        {
            fs.currentframe = 3;
            keys[(int)KeyIndex.Right] = 1;
            keys[(int)KeyIndex.Left] = 0;
        }
        else if (angle >= 112.5f && angle < 157.5f)
        {
            fs.currentframe = 4;
            keys[(int)KeyIndex.Right] = 1;
            keys[(int)KeyIndex.Down] = 1;
        }
        else if (angle >= 157.5f && angle < 202.5f)
        {
            fs.currentframe = 5;
            keys[(int)KeyIndex.Down] = 1;
        }
        else if (angle >= 202.5f && angle < 247.5f)
        {
            fs.currentframe = 6;
            keys[(int)KeyIndex.Left] = 1;
            keys[(int)KeyIndex.Right] = 0;
            keys[(int)KeyIndex.Down] = 1;
        }
        else if (angle >= 247.5f && angle < 292.5f)
        {
            fs.currentframe = 7;
            keys[(int)KeyIndex.Left] = 1;
            keys[(int)KeyIndex.Right] = 0;
        }
        else if (angle >= 292.5f && angle < 337.5f)
        {
            fs.currentframe = 8;
            keys[(int)KeyIndex.Left] = 1;
            keys[(int)KeyIndex.Right] = 0;
            keys[(int)KeyIndex.Up] = 1;
        }
    }

    /// <summary>
    /// Copies this frame's pad axis and button presses into keys for a human player. It only sets
    /// flags, so it relies on process clearing them afterwards.
    /// </summary>
    public void processkey()
    {
        if (m_playertype != PlayerType.Player) return;
        if (gamecontrol.Instance.padaxis.x < 0)
            keys[(int)KeyIndex.Left] = 1;
        if(gamecontrol.Instance.padaxis.x > 0)
            keys[(int)KeyIndex.Right] = 1;
        // A negative y axis sets Up and a positive one sets Down; OnSpike reads these to aim the
        // shot.
        if (gamecontrol.Instance.padaxis.y < 0)
            keys[(int)KeyIndex.Up] = 1;
        if(gamecontrol.Instance.padaxis.y > 0)
            keys[(int)KeyIndex.Down] = 1;
        // A Jump press in the air also sets Spike, so one button jumps on the ground and spikes in
        // the air.
        if (gamecontrol.Instance.keystatus["Jump"] == gamecontrol.KeyStatus.Press)
        {
            if(transform.position.y > 0f)
                keys[(int)KeyIndex.Spike] = 1;
            keys[(int)KeyIndex.Jump] = 1;
        }
        if (gamecontrol.Instance.keystatus["Sliding"] == gamecontrol.KeyStatus.Press)
        {
            keys[(int)KeyIndex.Sliding] = 1;
        }
    }

    /// <summary>
    /// Advances the sprite frame index. In the result screen or after a demo game over, a grounded
    /// player plays frames 20 to 24 if it won and 25 to 29 otherwise, one frame per 0.08 s, and
    /// sets checkendframe on the last frame. Otherwise frame bounces between 0 and 4, one step per
    /// call.
    /// </summary>
    void processframe()
    {
        if (gameprocess.Instance.m_status == gameprocess.GameStatus.GameResultMode ||
            gameprocess.Instance.demogameoverflag)
        {
            fps = 0.08f;
            if (transform.position.y == 0.0f)
            {

                // The winner is matched by GameObject name, so the two players need distinct
                // names.
                if (gameprocess.Instance.getwinnername() == gameObject.name)
                {
                    // Entering the range jumps straight to its first frame; later calls step only
                    // after framedelta, which process accumulates, exceeds fps.
                    if (frame < 20)
                        frame = 20;
                    else if (framedelta > fps)
                    {
                        framedelta = 0.0f;
                        frame++;
                    }
                    if (frame > 24)
                    {
                        checkendframe = true;
                        frame = 24;
                    }
                }
                else
                {
                    if (frame < 25)
                        frame = 25;
                    else if (framedelta > fps)
                    {
                        framedelta = 0.0f;
                        frame++;
                    }
                    if (frame > 29)
                    {
                        frame = 29;
                        checkendframe = true;
                    }
                }
                return;
            }
        }
        // An airborne player in result mode also reaches this point and keeps the idle animation
        // until it lands.
        framedelta = 0.0f;
        if (m_slide)
        {
            return;
        }
        // Ping-pong: starting from frame 0, the frames run 1, 2, 3, 4, 4 (clamped and reversed),
        // 3, 2, 1, 0, 0 (reversed again), 1 and so on.
        if (m_pingpong == 0)
        {
            frame++;
            if (frame > 4)
            {
                frame = 4;
                m_pingpong = 1;
            }
        }
        else
        {
            frame--;
            if (frame < 0)
            {
                frame = 0;
                m_pingpong = 0;
            }
        }
    }
    /// <summary>
    /// Set by processframe when the win or loss frames reach their end; cleared by reset.
    /// </summary>
    public bool checkendframe       = false;
    /// <summary>
    /// Returns the player to rest on the ground. jump is set past jumpduration so process clamps
    /// progress to 1; scale and rotation are reset, the spike count is cleared, and checkscoreended
    /// is re-armed for the next point.
    /// </summary>
    public void reset()
    {
        checkendframe   = false;
        m_slide         = false;
        frame           = 0;
        jump            = jumpduration + 1f;
        transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        fps             = 0.01f;
        spikecount      = 0;
        checkscoreended = true;
        // The animator is looked up only when unassigned; because Start calls reset, later methods
        // can use m_animator.
        if (m_animator == null)
            m_animator = transform.FindChild("model").GetComponent<Animator>();
        m_animator.SetBool("moving", false);
        m_animator.Play("Idle");
        this.transform.localRotation = Quaternion.identity;
    }
    /// <summary>
    /// Passes the current frame index to the playersprite component found among this object's
    /// children.
    /// </summary>
    public void viewframe()
    {
        GetComponentInChildren<playersprite>().setframe(frame);
    }

    /// <summary>
    /// Set when a slide starts: the index goes to 0, and the direction is 0 for left and 1 for
    /// right, which process uses to move at 3.8 units per second.
    /// </summary>
    public int      m_slideindex        = 0;
    public int      m_slidedir          = 0;
    /// <summary>
    /// Runs the AI for one frame. It predicts where the ball will reach this player's height on its
    /// own half and may start a rare slide toward it. Otherwise it walks until a target child point
    /// lines up with the ball, and when close enough it simulates a jump to decide whether to jump
    /// for a spike. process calls it after processcrash, only for Ai players that are not sliding.
    /// </summary>
    public void processai()
    {
        // Cleared first so the AI's walking step can be written here later; this discards the
        // displacement process stored earlier in the frame for crashball.
        curmoving = Vector2.zero;

        // While a point is being scored, the AI does nothing.
        if (gameprocess.Instance.scoregetflag) return;
        // No movement while sliding, during the 0.05 s spike hold (spiketime above 0), or while
        // the ball is flying from this side's own spike.
        if (m_slide || spiketime > 0f || gameprocess.Instance.m_ball.spikeowner == (int)m_position)
        {
            m_animator.SetBool("moving", false);
            curmoving = Vector2.zero;
            return;
        }

        // Easy AI waits while the ball rises.
        if (difficult == PlayerDiffcult.Easy && gameprocess.Instance.m_ball.moving.y > 0)
        {
            m_animator.SetBool("moving", false);
            curmoving = Vector2.zero;
            return;
        }
        // Prediction: steps a copy of the ball until its update returns nonzero or one of the
        // breaks below fires; ball then holds the predicted stop point.
        tempball ball = new tempball(gameprocess.Instance.m_ball.gameObject);
        float movingx = 0f;
        BoxCollider playerBox = transform.FindChild("landcrash").GetComponent<BoxCollider>();
        if (transform.position.y > 0.0f) playerBox = transform.FindChild("jumpcrash").GetComponent<BoxCollider>();

        while (ball.update() == 0)
        {
            // Below Hard, the prediction stops at the first bounce the copy records, so Easy and
            // Normal aim where the ball first hits something.
            if (difficult != PlayerDiffcult.Hard)
            {
                if (ball.crashcount > 0)
                {
                    break;
                }
            }

            // The stop point must be on this player's half, falling, and within the vertical span
            // of the current box.
            bool flag = false;
            if (m_position == Position.RIGHT)
            {
                if (ball.position.x > 0f)
                {
                    flag = true;
                }
            }
            else if (m_position == Position.LEFT)
            {
                if (ball.position.x < 0f)
                {
                    flag = true;
                }
            }
            if (ball.moving.y > 0f)
            {
                flag = false;
            }

            if (flag)
            {
                if (ball.position.y >= transform.position.y + playerBox.center.y - playerBox.size.y * 0.5f &&
                    ball.position.y <= transform.position.y + playerBox.center.y + playerBox.size.y * 0.5f)
                {
                    break;
                }
            }
        }
        // Slides are considered only when no jump is under way.
        if (jump >= jumpduration)
        {
            float xpos = ball.position.x - transform.position.x;
            bool slideflag = false;
            // A slide needs the prediction more than 0.5 from the player on its own half, the real
            // ball not rising, and a roll of 90 to 99 from Random.Range(0, 100). That gives about
            // one chance in ten on each eligible frame.
            if (Mathf.Abs(xpos) > 0.5f)
            {
                if (m_position == Position.LEFT)
                {
                    if (ball.position.x < 0f)
                    {
                        slideflag = true;
                    }
                }
                else if (m_position == Position.RIGHT)
                {
                    if (ball.position.x > 0f)
                    {
                        slideflag = true;
                    }
                }
            }
            if (gameprocess.Instance.m_ball.moving.y > 0f)
            {
                slideflag = false;
            }
            if (Random.Range(0, 100) < 90)
            {
                slideflag = false;
            }
            if (slideflag)
            {
                float slideangle = 90f;
                // The slide heads toward the predicted ball: left gives direction 0 and a
                // 90-degree effect angle, right gives direction 1 and -90. The player is turned
                // 180 degrees when sliding toward the outer end of its own half.
                if (xpos < 0f)
                {
                    m_slidedir = 0;

                    if (m_position == Position.LEFT)
                    {
                        transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 180.0f, 0.0f));
                    }
                    else
                    {
                        transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                    }
                }
                else if (xpos > 0f)
                {
                    m_slidedir = 1;
                    slideangle = -90f;
                    if (m_position == Position.RIGHT)
                    {
                        transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 180.0f, 0.0f));
                    }
                    else
                    {
                        transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                    }
                }
                m_slideindex = 0;
                m_slide = true;
                if (m_animator != null)
                {
                    m_animator.Play("sliding");
                }
                // Returns so the slide takes over the rest of the frame; process moves the player
                // while m_slide stays set.
                Instantiate(gameprocess.Instance.effectlist["slidingeffect"], transform.position, Quaternion.Euler(0f, slideangle, 0f));
                return;
            }
        }
        // Any turn left over from a slide is undone before walking.
        this.transform.localRotation = Quaternion.identity;
        // testb keeps the predicted stop point, while ball is replaced below when a jump is
        // simulated.
        tempball testb = ball;
         
        float ballX = testb.position.x;
        // In the air, the real ball's x is used instead of the prediction, so the player tracks
        // the ball directly while jumping.
        if(jump < jumpduration) ballX = gameprocess.Instance.m_ball.transform.position.x;
        // The AI walks only while that x is outside the box horizontally and the prediction lies
        // on its own half.
        if (ballX < transform.position.x + playerBox.center.x - playerBox.size.x * 0.5f ||
            ballX > transform.position.x + playerBox.center.x + playerBox.size.x * 0.5f)
        {
            bool flag = false;
            if (m_position == Position.RIGHT)
            {
                if (testb.position.x > 0f)
                {
                    flag = true;
                }
            }
            else if (m_position == Position.LEFT)
            {
                if (testb.position.x < 0f)
                {
                    flag = true;
                }
            }
            if (flag)
            {
                // A child point on the player is lined up with the ball: targetpointleft normally,
                // and targetpointright when the predicted x is 1.6 or more from the centre.
                string targetobject = "targetpointleft";
                if (Mathf.Abs(testb.position.x) >= 1.6f)
                {
                    if (m_position == Position.RIGHT)
                    {
                        targetobject = "targetpointright";
                    }
                    else if (m_position == Position.LEFT)
                    {
                        targetobject = "targetpointright";
                    }
                }
                
                // The AI walks at currentspeed, which process sets to 2 units per second, toward
                // the ball. At 60 frames per second that is about 0.033 per frame.
                if (ballX < transform.FindChild(targetobject).position.x)
                {
                    movingx = -(currentspeed * Time.deltaTime);
                }
                else if (ballX > transform.FindChild(targetobject).position.x)
                {
                    movingx = (currentspeed * Time.deltaTime);
                }
            }
        }

        bool checkball_spike = false;
        bool checkball_move = false;

        // Hard tests for a jump every frame; lower levels test only while walking.
        if (difficult == PlayerDiffcult.Hard)
            checkball_move = true;
        else
        {
            if (movingx != 0f) checkball_move = true;
        }

        bool checkball_jump = false;

        if (checkball_move)
        {
            // A jump is simulated only when grounded and not bounced this frame (crashed comes
            // from processcrash), and only when the prediction is more than 0.24 past the centre
            // on its own half.
            if (jump >= jumpduration && !crashed)
            {
                if (m_position == Position.RIGHT)
                {
                    if (ball.position.x > 0.24f)
                    {
                        checkball_jump = true;
                    }
                }
                else if (m_position == Position.LEFT)
                {
                    if (ball.position.x < -0.24f)
                    {
                        checkball_jump = true;
                    }
                }

                if (checkball_jump)
                {
                    float tempt = 0f;
                    // The jump is tested against a fresh copy of the ball taken from its current
                    // state, not against the prediction's stop point.
                    ball = new tempball(gameprocess.Instance.m_ball.gameObject);
                    Vector3 pos = transform.position;
                    string targetobject = "targetpointleft";
                    if (Mathf.Abs(testb.position.x) >= 1.6f)
                    {
                        if (m_position == Position.RIGHT)
                        {
                            targetobject = "targetpointright";
                        }
                        else if (m_position == Position.LEFT)
                        {
                            targetobject = "targetpointright";
                        }
                    }

                    // t is the target point's local x, the offset the simulated player keeps from
                    // the ball while moving.
                    float t = transform.FindChild(targetobject).localPosition.x;
                    playerBox = transform.FindChild("jumpcrash").GetComponent<BoxCollider>();
                    tempt = 0f;
                    checkball_spike = false;
                    // Each pass advances the jump clock by 1/120 s and the ball copy by one
                    // update, placing the jump box at the simulated height from jumpcurve. The
                    // loop ends when progress reaches 1, the copy's update returns nonzero, or the
                    // ball falls inside the box.
                    do
                    {
                        float temppos = tempt / jumpduration;
                        if (temppos >= 1f) break;

                        pos.y = jumpcurve.Evaluate(temppos) * jumpup;

                        if (ball.position.x >= pos.x + playerBox.center.x - playerBox.size.x * 0.5f &&
                            ball.position.x <= pos.x + playerBox.center.x + playerBox.size.x * 0.5f)
                        {
                            if (ball.position.y >= pos.y + playerBox.center.y - playerBox.size.y * 0.5f &&
                                ball.position.y <= pos.y + playerBox.center.y + playerBox.size.y * 0.5f)
                            {
                                // A spike is chosen only if the contact is above height 1, the
                                // player is still rising (its height beats the sample 1/60 s
                                // earlier, clamped to progress 0..1) and the ball is falling. For
                                // example, with jumpduration 0.5 and tempt 0.2, the earlier sample
                                // is at progress (0.2 - 0.0167) / 0.5 ≈ 0.367.
                                float tempt1 = tempt - 1f / 60f;
                                temppos = tempt1 / jumpduration;
                                if (temppos < 0f) temppos = 0f;
                                if (temppos > 1f) temppos = 1f;
                                if(pos.y > 1f && pos.y - jumpcurve.Evaluate(temppos) * jumpup > 0f &&
                                    ball.moving.y < 0f) checkball_spike = true;
                                break;
                            }
                        }
                        // The simulated player closes on the ball while keeping offset t, moving
                        // currentspeed / 120 per step, and is held inside its half with the same
                        // limits as process.
                        if (ball.position.x < (pos.x + t))
                        {
                            pos.x -= currentspeed * (1f / 120f);// 타격점으로 이동속도
                        }
                        else if (ball.position.x > (pos.x + t))
                        {
                            pos.x += currentspeed * (1f / 120f);
                        }

                        if (m_position == Position.RIGHT)
                        {
                            if (pos.x < 0.32f)
                            {
                                pos.x = 0.32f;
                            }
                            if (pos.x > 1.84f)
                            {
                                pos.x = 1.84f;
                            }
                        }
                        if (m_position == Position.LEFT)
                        {
                            if (pos.x > -0.32f)
                            {
                                pos.x = -0.32f;
                            }
                            if (pos.x < -1.84f)
                            {
                                pos.x = -1.84f;
                            }
                        }
                        tempt += 1f / 120f;
                    } while (ball.update() == 0);
                }
            }
            else
            {
                // In the air or after a bounce this frame, no jump test runs; curmoving records
                // the walking step instead.
                curmoving = new Vector2(movingx, 0.0f);
                if (movingx != 0f) m_animator.SetBool("moving", true);
            }
        }
        else
        {
            // When not walking (below Hard), check is set if the prediction lies on this half.
            if (m_position == Position.RIGHT)
            {
                if (testb.position.x > 0f)
                {
                    check = true;
                }
            }
            else if (m_position == Position.LEFT)
            {
                if (testb.position.x < 0f)
                {
                    check = true;
                }
            }
            
            if(checkball_jump && jump >= jumpduration)
            {
                if (difficult == PlayerDiffcult.Easy)
                {
                    if (Random.Range(0, 100) < 50 && !m_slide)
                    {
                        jump = 0f;
                        if (gameprocess.Instance.m_status == gameprocess.GameStatus.GameMode)
                            Camera.main.GetComponent<sound>().play(1);
                        m_animator.Play("Jump");

                        Instantiate(gameprocess.Instance.effectlist["jumpup"], new Vector3(transform.position.x, 0f, transform.position.z), Quaternion.Euler(new Vector3(-90.0f, 0f, 0f)));
                    }
                }
                else if (difficult == PlayerDiffcult.Easy)
                {
                    if (Random.Range(0, 100) < 30 && !m_slide)
                    {
                        if (gameprocess.Instance.m_status == gameprocess.GameStatus.GameMode)
                            Camera.main.GetComponent<sound>().play(1);
                        jump = 0f;
                        m_animator.Play("Jump");

                        Instantiate(gameprocess.Instance.effectlist["jumpup"], new Vector3(transform.position.x, 0f, transform.position.z), Quaternion.Euler(new Vector3(-90.0f, 0f, 0f)));
                    }
                }
            }
        }
        // Easy AI never starts a spike jump while the real ball is rising.
        if (difficult == PlayerDiffcult.Easy && gameprocess.Instance.m_ball.moving.y > 0f) checkball_spike = false;

        bool playermove = true;
        
        // Easy AI also stands still while the ball is above height 1.8.
        if(difficult == PlayerDiffcult.Easy)
        {
            if(gameprocess.Instance.m_ball.transform.position.y > 1.8f)
            {
                playermove = false;
            }
        }
        
        if (playermove)
        {
            transform.position += new Vector3(movingx, 0f, 0f);
            if (movingx != 0f) m_animator.SetBool("moving", true);
        }
        // In the air, the AI may arm a spike each frame: Easy 2 in 100 while spikecount is at most
        // 1, Normal 50 in 100 while it is at most 3, and Hard 50 in 100 always. processcrash adds
        // one to spikecount on each armed airborne frame and reset clears it, so Easy and Normal
        // stop arming after that many frames.
        if (jump < jumpduration)
        {
            if (difficult == PlayerDiffcult.Easy)
            {
                if (spikecount <= 1)
                {
                    if (Random.Range(0, 100) < 2)
                    {
                        m_spike = true;
                    }
                }
            }
            else if (difficult == PlayerDiffcult.Normal)
            {
                if (spikecount <= 3)
                {
                    if (Random.Range(0, 100) < 50)
                    {
                        m_spike = true;
                    }
                }
            }
            else
            {
                if (Random.Range(0, 100) < 50)
                {
                    m_spike = true;
                }
            }
        }
        else
        {
            // On the ground, a jump starts only when the simulation above found a spike chance.
            if (checkball_spike && !m_slide)
            {
                if (gameprocess.Instance.m_status == gameprocess.GameStatus.GameMode)
                    Camera.main.GetComponent<sound>().play(1);
                jump = 0f;
                m_animator.Play("Jump");

                Instantiate(gameprocess.Instance.effectlist["jumpup"], new Vector3(transform.position.x, 0f, transform.position.z), Quaternion.Euler(new Vector3(-90.0f, 0f, 0f)));
            }
        }
    }
    /// <summary>
    /// Releases a held ball as a spike. It resets the ball's timer, marks this side as spikeowner
    /// so processcrash lets the ball pass through this player, turns on the trail and sets the
    /// velocity. It then pushes the ball clear with movetoball and plays sound 2 in game mode.
    /// Velocities point toward the other half: negative x for RIGHT, positive for LEFT.
    /// </summary>
    public void OnSpike()
    {

        gameprocess.Instance.m_ball.currenttime = 0.0f;
        m_spike = false;
        gameprocess.Instance.m_ball.spikeowner = (int)m_position;
        gameprocess.Instance.m_ball.trail.SetActive(true);
        // shot is 0 to 5; any value without its own branch takes the flat shot (0.18, 0).
        int shot = Random.Range(0, 6);

        if (m_position == Position.RIGHT)
        {
            if (m_playertype == PlayerType.Ai)
            {
                // Within 0.9 of the centre, the AI picks only shots whose y is 0 or above; farther
                // back it has the full six, including the two downward ones.
                if (transform.position.x < 0.9)
                {
                    if (shot == 0)
                    {
                        gameprocess.Instance.m_ball.moving.x = -0.22f;
                        gameprocess.Instance.m_ball.moving.y = 0.16f;
                    }
                    else if (shot == 1)
                    {
                        gameprocess.Instance.m_ball.moving.x = -0.18f;
                        gameprocess.Instance.m_ball.moving.y = 0.00f;
                    }
                    else if (shot == 2)
                    {
                        gameprocess.Instance.m_ball.moving.x = -0.18f;
                        gameprocess.Instance.m_ball.moving.y = 0.24f;
                    }
                    else
                    {
                        gameprocess.Instance.m_ball.moving.x = -0.18f;
                        gameprocess.Instance.m_ball.moving.y = 0.00f;
                    }
                }
                else
                {
                    // At |x| 1.25 or more, a roll of 3 (the steepest downward shot) is rolled
                    // again after reseeding from the clock, so it can still come up, but less
                    // often.
                    if (shot == 3)
                    {
                        if (Mathf.Abs(transform.position.x) >= 1.25f)
                        {
                            Random.seed = (int)(Time.time * 100000f);
                            shot = Random.Range(0, 6);
                        }
                    }
                    if (shot == 0)
                    {
                        gameprocess.Instance.m_ball.moving.x = -0.22f;
                        gameprocess.Instance.m_ball.moving.y = 0.16f;
                    }
                    else if (shot == 1)
                    {
                        gameprocess.Instance.m_ball.moving.x = -0.24f;
                        gameprocess.Instance.m_ball.moving.y = -0.14f;
                    }
                    else if (shot == 2)
                    {
                        gameprocess.Instance.m_ball.moving.x = -0.18f;
                        gameprocess.Instance.m_ball.moving.y = 0.00f;
                    }
                    else if (shot == 3)
                    {
                        gameprocess.Instance.m_ball.moving.x = -0.14f;
                        gameprocess.Instance.m_ball.moving.y = -0.24f;
                    }
                    else if (shot == 4)
                    {
                        gameprocess.Instance.m_ball.moving.x = -0.18f;
                        gameprocess.Instance.m_ball.moving.y = 0.24f;
                    }
                    else
                    {
                        gameprocess.Instance.m_ball.moving.x = -0.18f;
                        gameprocess.Instance.m_ball.moving.y = 0.00f;
                    }
                }
            }
            else
            {
                // A human aims with this frame's keys, which are still set because process clears
                // them only after processcrash. Toward the other half plus Up gives (-0.22, 0.16),
                // plus Down gives (-0.24, -0.14), toward alone is flat, Down alone gives (-0.14,
                // -0.24), Up alone gives (-0.18, 0.24), and no key gives flat.
                if (keys[(int)KeyIndex.Left] == 1 && keys[(int)KeyIndex.Up] == 1)
                {
                    gameprocess.Instance.m_ball.moving.x = -0.22f;
                    gameprocess.Instance.m_ball.moving.y = 0.16f;
                }
                else if (keys[(int)KeyIndex.Left] == 1 && keys[(int)KeyIndex.Down] == 1)
                {
                    gameprocess.Instance.m_ball.moving.x = -0.24f;
                    gameprocess.Instance.m_ball.moving.y = -0.14f;
                }
                else if (keys[(int)KeyIndex.Left] == 1)
                {
                    gameprocess.Instance.m_ball.moving.x = -0.18f;
                    gameprocess.Instance.m_ball.moving.y = 0.00f;
                }
                else if (keys[(int)KeyIndex.Down] == 1)
                {
                    gameprocess.Instance.m_ball.moving.x = -0.14f;
                    gameprocess.Instance.m_ball.moving.y = -0.24f;
                }
                else if (keys[(int)KeyIndex.Up] == 1)
                {
                    gameprocess.Instance.m_ball.moving.x = -0.18f;
                    gameprocess.Instance.m_ball.moving.y = 0.24f;
                }
                else
                {
                    gameprocess.Instance.m_ball.moving.x = -0.18f;
                    gameprocess.Instance.m_ball.moving.y = 0.00f;
                }
            }
        }
        else if (m_position == Position.LEFT)
        {
            if (m_playertype == PlayerType.Ai)
            {
                if (transform.position.x > -0.9)
                {
                    if (shot == 0)
                    {
                        gameprocess.Instance.m_ball.moving.x = 0.22f;
                        gameprocess.Instance.m_ball.moving.y = 0.16f;
                    }
                    else if (shot == 1)
                    {
                        gameprocess.Instance.m_ball.moving.x = 0.18f;
                        gameprocess.Instance.m_ball.moving.y = 0.00f;
                    }
                    else if (shot == 2)
                    {
                        gameprocess.Instance.m_ball.moving.x = 0.18f;
                        gameprocess.Instance.m_ball.moving.y = 0.24f;
                    }
                    else
                    {
                        gameprocess.Instance.m_ball.moving.x = 0.18f;
                        gameprocess.Instance.m_ball.moving.y = 0.00f;
                    }
                }
                else
                {
                    if (shot == 3)
                    {
                        if (Mathf.Abs(transform.position.x) >= 1.25f)
                        {
                            Random.seed = (int)(Time.time * 100000f);
                            shot = Random.Range(0, 6);
                        }
                    }
                    if (shot == 0)
                    {
                        gameprocess.Instance.m_ball.moving.x = 0.22f;
                        gameprocess.Instance.m_ball.moving.y = 0.16f;
                    }
                    else if (shot == 1)
                    {
                        gameprocess.Instance.m_ball.moving.x = 0.24f;
                        gameprocess.Instance.m_ball.moving.y = -0.14f;
                    }
                    else if (shot == 2)
                    {
                        gameprocess.Instance.m_ball.moving.x = 0.18f;
                        gameprocess.Instance.m_ball.moving.y = 0.00f;
                    }
                    else if (shot == 3)
                    {
                        gameprocess.Instance.m_ball.moving.x = 0.14f;
                        gameprocess.Instance.m_ball.moving.y = -0.24f;
                    }
                    else if (shot == 4)
                    {
                        gameprocess.Instance.m_ball.moving.x = 0.18f;
                        gameprocess.Instance.m_ball.moving.y = 0.24f;
                    }
                    else
                    {
                        gameprocess.Instance.m_ball.moving.x = 0.18f;
                        gameprocess.Instance.m_ball.moving.y = 0.00f;
                    }
                }
            }
            else
            {

                if (keys[(int)KeyIndex.Right] == 1 && keys[(int)KeyIndex.Up] == 1)
                {
                    gameprocess.Instance.m_ball.moving.x = 0.22f;
                    gameprocess.Instance.m_ball.moving.y = 0.16f;
                }
                else if (keys[(int)KeyIndex.Right] == 1 && keys[(int)KeyIndex.Down] == 1)
                {
                    gameprocess.Instance.m_ball.moving.x = 0.24f;
                    gameprocess.Instance.m_ball.moving.y = -0.14f;
                }
                else if (keys[(int)KeyIndex.Right] == 1)
                {
                    gameprocess.Instance.m_ball.moving.x = 0.18f;
                    gameprocess.Instance.m_ball.moving.y = 0.00f;
                }
                else if (keys[(int)KeyIndex.Down] == 1)
                {
                    gameprocess.Instance.m_ball.moving.x = 0.14f;
                    gameprocess.Instance.m_ball.moving.y = -0.24f;
                }
                else if (keys[(int)KeyIndex.Up] == 1)
                {
                    gameprocess.Instance.m_ball.moving.x = 0.18f;
                    gameprocess.Instance.m_ball.moving.y = 0.24f;
                }
                else
                {
                    gameprocess.Instance.m_ball.moving.x = 0.18f;
                    gameprocess.Instance.m_ball.moving.y = 0.00f;
                }
            }
        }
        // The ball still sits at the spike point here, so it is pushed along its new velocity
        // until it clears the player's box.
        movetoball();
        if (gameprocess.Instance.m_status == gameprocess.GameStatus.GameMode)
            Camera.main.GetComponent<sound>().play(2);
    }
    /// <summary>
    /// Handles ball contact for one frame. If this side holds the ball, the ball is pinned to the
    /// spikepoint child and released as a spike after 0.05 s. Otherwise an armed spike can catch a
    /// ball near the spikepoint, and failing that, the ball bounces off the player's box through
    /// crashball. crashed records a bounce for processai later in the same frame.
    /// </summary>
    public void processcrash()
    {
        crashed = false;
        // While this side holds the ball, process has stopped the jump clock, so the player hangs
        // in the air while spiketime builds.
        if (gameprocess.Instance.m_ball.owner == (int)m_position)
        {
            spiketime += Time.deltaTime;
            // The ball follows the spikepoint using the offset stored when it was caught.
            gameprocess.Instance.m_ball.transform.position = transform.FindChild("spikepoint").position + gameprocess.Instance.m_ball.localposition;
            // At a steady 60 frames per second, the hold lasts about three frames.
            if (spiketime >= 0.05f)
            {
                spiketime = 0f;
                m_spike = false;
                // owner is cleared before OnSpike so that process resumes the jump clock on the
                // next frame.
                gameprocess.Instance.m_ball.owner = -1;
                OnSpike();
                // The slash effect is angled along the new velocity plus 90 degrees and placed
                // 0.25 from the ball toward the spikepoint.
                float slashangle = Mathf.Atan2(gameprocess.Instance.m_ball.moving.y, gameprocess.Instance.m_ball.moving.x) * Mathf.Rad2Deg + 90f;
                Vector3 offset = transform.FindChild("spikepoint").position - gameprocess.Instance.m_ball.transform.position;
                Instantiate(gameprocess.Instance.effectlist["slash"], gameprocess.Instance.m_ball.transform.position + offset.normalized * 0.25f, Quaternion.Euler(new Vector3(0f, 0f, slashangle)));
                gameprocess.Instance.m_ball.transform.FindChild("sp").GetComponent<RubberEffect>().setIntensity(transform.position - new Vector3(gameprocess.Instance.m_ball.moving.x, gameprocess.Instance.m_ball.moving.y, 0f));
                bool needeffect = false;
                // A new spike effect is attached to the ball when it has none, or when a child
                // named spikeeffect has stopped looping (crashball turns looping off and destroys
                // it after 1 s).
                if (gameprocess.Instance.m_ball.transform.FindChild("spikeeffect") == null)
                {
                    needeffect = true;
                }
                else
                {
                    foreach (Transform child in gameprocess.Instance.m_ball.transform)
                    {
                        if (child.name == "spikeeffect" && !child.GetComponent<ParticleSystem>().loop)
                        {
                            needeffect = true;
                        }
                    }
                }
                if (needeffect)
                {
                    GameObject spikeeffect = Instantiate(gameprocess.Instance.effectlist["spikeeffect"], gameprocess.Instance.m_ball.transform.position, Quaternion.identity) as GameObject;
                    spikeeffect.name = spikeeffect.name.Replace("(Clone)", string.Empty);
                    spikeeffect.transform.parent = gameprocess.Instance.m_ball.transform;
                }
            }
            return;
        }
        GameObject ballobject = gameprocess.Instance.m_ball.gameObject;
        float dx = ballobject.transform.position.x - transform.FindChild("spikepoint").position.x;
        float dy = ballobject.transform.position.y - transform.FindChild("spikepoint").position.y;
        float distance = Mathf.Sqrt(dx * dx + dy * dy);
        // Catching needs an armed spike, with the player in the air and not sliding.
        if (m_spike)
        {
            if (transform.position.y > 0f && !m_slide)
            {
                // Counts each armed airborne frame; processai uses this count to limit how often
                // it arms spikes.
                spikecount++;
                if (distance <= 0.4f)
                {
                    // The ball must be within 0.4 of the spikepoint, at or above it, and not
                    // already spiked by this side, and more than 0.15 s of the jump must remain.
                    // For example, with jumpduration 0.6 the catch window closes at jump 0.45.
                    if (ballobject.transform.position.y >= transform.FindChild("spikepoint").position.y &&
                        gameprocess.Instance.m_ball.spikeowner != (int)m_position &&
                        jumpduration > jump + 0.15f)
                    {
                        // Stopping the ball and storing its offset lets the hold branch above
                        // carry it with the player until release.
                        gameprocess.Instance.m_ball.moving.x = 0f;
                        gameprocess.Instance.m_ball.moving.y = 0f;
                        gameprocess.Instance.m_ball.localposition = gameprocess.Instance.m_ball.transform.position - transform.FindChild("spikepoint").position;
                        gameprocess.Instance.m_ball.owner = (int)m_position;
                        spiketime = 0f;
                        GameObject bubble = Instantiate(gameprocess.Instance.effectlist["Bubble"], transform.FindChild("spikepoint").position, Quaternion.identity) as GameObject;
                        // The bubble effect is parented to a bone path under the model, so that
                        // path must exist in the model hierarchy.
                        bubble.transform.parent = transform.FindChild("model/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1");
                        gameprocess.Instance.m_ball.spikeowner = (int)m_position;
                        return;
                    }
                }
            }
        }
        BoxCollider playerBox = transform.FindChild("landcrash").GetComponent<BoxCollider>();
        if (transform.position.y > 0.0f) playerBox = transform.FindChild("jumpcrash").GetComponent<BoxCollider>();

        // path is the distance the ball moved since its previous position plus one step of its
        // velocity. Above length 1, contact is tested at unit steps along it, so a ball that moved
        // far in one frame is checked along its way and not only where it ended.
        Vector3 path = ballobject.transform.position - ballobject.GetComponent<ball>().prevposition + new Vector3(gameprocess.Instance.m_ball.moving.x, gameprocess.Instance.m_ball.moving.y, 0f);
        float pathlength = Mathf.Sqrt(path.x * path.x + path.y * path.y);
        if (pathlength > 1f)
        {
            Vector3 start = ballobject.GetComponent<ball>().prevposition;
            Vector2 step = Vector2.zero;
            Vector2 stepdir = new Vector2(path.normalized.x, path.normalized.y);
            float steplength = 0f;
            // Samples at distances 0, 1, 2 and so on from prevposition while below pathlength; for
            // example, pathlength 2.5 tests 0, 1 and 2.
            do
            {
                // A ball spiked by this side is never bounced off its own player.
                if (start.x + step.x >= transform.position.x + playerBox.center.x - playerBox.size.x * 0.5f &&
                    start.x + step.x <= transform.position.x + playerBox.center.x + playerBox.size.x * 0.5f &&
                    start.y + step.y >= transform.position.y + playerBox.center.y - playerBox.size.y * 0.5f &&
                    start.y + step.y <= transform.position.y + playerBox.center.y + playerBox.size.y * 0.5f &&
                    gameprocess.Instance.m_ball.spikeowner != (int)m_position)
                {
                    crashball();
                    // Clearing spikeowner after a bounce lets either player's contact test apply
                    // to the ball again.
                    gameprocess.Instance.m_ball.spikeowner = -1;
                    crashed = true;
                    return;
                }
                step += stepdir;
                steplength = Mathf.Sqrt(step.x * step.x + step.y * step.y);
            } while (steplength < pathlength);
        }
        else if (ballobject.transform.position.x >= transform.position.x + playerBox.center.x - playerBox.size.x * 0.5f &&
            ballobject.transform.position.x <= transform.position.x + playerBox.center.x + playerBox.size.x * 0.5f &&
            ballobject.transform.position.y >= transform.position.y + playerBox.center.y - playerBox.size.y * 0.5f &&
            ballobject.transform.position.y <= transform.position.y + playerBox.center.y + playerBox.size.y * 0.5f &&
            gameprocess.Instance.m_ball.spikeowner != (int)m_position)
        {
            // Short paths use a single test at the ball's current position.
            crashball();
            crashed = true;
            gameprocess.Instance.m_ball.spikeowner = -1;
        }
    }
    /// <summary>
    /// Bounces the ball off this player; a ball below 1.16 on the other half is ignored. It stops
    /// any looping spike effect, picks the hit effect and sets a new velocity from where the ball
    /// sits relative to the player. It then pushes the ball clear with movetoball and spawns the
    /// effect slightly toward the camera.
    /// </summary>
    public void crashball()
    {
        if (m_position == Position.RIGHT)
        {
            if (gameprocess.Instance.m_ball.transform.position.y < 1.16f)
            {
                if (gameprocess.Instance.m_ball.transform.position.x < 0f)
                {
                    return;
                }
            }
        }
        if (m_position == Position.LEFT)
        {
            if (gameprocess.Instance.m_ball.transform.position.y < 1.16f)
            {
                if (gameprocess.Instance.m_ball.transform.position.x > 0f)
                {
                    return;
                }
            }
        }
        if (m_slide && gameprocess.Instance.m_status == gameprocess.GameStatus.GameMode)
            Camera.main.GetComponent<sound>().play(0);
        Transform spikeeffect = gameprocess.Instance.m_ball.transform.FindChild("spikeeffect");
        string effectname = "hit";
        Quaternion effectrotation = Quaternion.identity;
        if (spikeeffect != null)
        {
            // A still-looping spike effect means the ball comes from a spike, so the hitspike
            // effect is used, turned along the incoming velocity.
            if (spikeeffect.GetComponent<ParticleSystem>().loop)
            {
                effectname = "hitspike";
                effectrotation = Quaternion.Euler(new Vector3(Mathf.Atan2(gameprocess.Instance.m_ball.moving.y, gameprocess.Instance.m_ball.moving.x) * Mathf.Rad2Deg, -90f, 0f));
            }
            // Looping is turned off on the effect and all its children so the emitted particles
            // finish, and the object is removed one second later.
            spikeeffect.GetComponent<ParticleSystem>().loop = false;
            ParticleSystem[] particles = spikeeffect.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem particle in particles)
            {
                particle.loop = false;
            }
            Destroy(spikeeffect.gameObject, 1f);
        }
        gameprocess.Instance.m_ball.trail.SetActive(false);
        GameObject effect = gameprocess.Instance.effectlist[effectname];
        // The effect offset uses the incoming velocity, so it must be taken before the velocity is
        // replaced.
        Vector3 effectoffset = new Vector3(gameprocess.Instance.m_ball.moving.x, gameprocess.Instance.m_ball.moving.y, 0f);
        effectoffset = effectoffset.normalized * 0.2f;
        // New velocity: x is the ball's horizontal distance from the player divided by 3.35,
        // clamped to ±0.064, and y is 0.1 plus up to 0.1025 more the lower the player is. For
        // example, a grounded player with the ball 0.1 to its right gives about (0.030, 0.2025),
        // at player height 1.36 y is 0.1, and a ball 0.3 to the side clamps x to 0.064.
        gameprocess.Instance.m_ball.moving = new Vector2((gameprocess.Instance.m_ball.transform.position.x - transform.position.x) / 3.35f,
            0.1f + (1.36f - transform.position.y) * 0.1025f / 1.36f);
        if (gameprocess.Instance.m_ball.moving.x > 0.064f)
        {
            gameprocess.Instance.m_ball.moving.x = 0.064f;
        }
        if (gameprocess.Instance.m_ball.moving.x < -0.064f)
        {
            gameprocess.Instance.m_ball.moving.x = -0.064f;
        }
        // y is made positive, so a bounce never sends the ball downward.
        if (gameprocess.Instance.m_ball.moving.y < 0f)
        {
            gameprocess.Instance.m_ball.moving.y = -gameprocess.Instance.m_ball.moving.y;
        }
        movetoball();
        // curmoving holds this frame's player displacement set by process. When the player rose,
        // the ball is lifted by a further quarter of the vertical speed term above.
        if (curmoving.y > 0f)
        {
            Transform balltransform = gameprocess.Instance.m_ball.transform;
            balltransform.position = balltransform.position + new Vector3(0f, (0.1f + (1.36f - transform.position.y) * 0.1025f / 1.36f) * 0.25f, 0f);
        }
        // Resetting prevposition makes the next processcrash's swept test start from the ball's
        // new place.
        gameprocess.Instance.m_ball.prevposition = gameprocess.Instance.m_ball.transform.position;
        gameprocess.Instance.m_ball.currenttime = 0f;
        gameprocess.Instance.m_ball.transform.FindChild("sp").GetComponent<RubberEffect>().setIntensity(transform.position);
        Vector3 effectpos = gameprocess.Instance.m_ball.transform.position + effectoffset;
        // The effect is spawned 0.15 closer to the camera than the contact point.
        Instantiate(effect, effectpos + (Camera.main.transform.position - effectpos).normalized * 0.15f, effectrotation);
        if (gameprocess.Instance.m_status == gameprocess.GameStatus.GameMode)
            Camera.main.GetComponent<sound>().play(0);
    }
    /// <summary>
    /// Turns human input into actions: it starts a jump on the ground, arms a spike in the air and
    /// starts a slide. It runs inside process before key walking and processcrash.
    /// </summary>
    public void processinput()
    {
        if (m_playertype != PlayerType.Player) return;
        // Holding Jump makes the player jump again as soon as it is back on the ground; in the
        // air, only a fresh press arms the spike.
        if (gamecontrol.Instance.keystatus["Jump"] == gamecontrol.KeyStatus.Press ||
            gamecontrol.Instance.keystatus["Jump"] == gamecontrol.KeyStatus.Pressing)
        {
            if (transform.position.y <= 0)
            {
                if (!m_slide)
                {
                    jump = 0f;
                    m_animator.SetBool("isGround", false);
                    m_animator.SetFloat("upmoving", 0f);
                    m_animator.Play("Jump");
                    Instantiate(gameprocess.Instance.effectlist["jumpup"], new Vector3(transform.position.x, 0f, transform.position.z), Quaternion.Euler(new Vector3(-90.0f, 0f, 0f)));
                }
            }
            else
            {
                if (gamecontrol.Instance.keystatus["Jump"] == gamecontrol.KeyStatus.Press)
                    m_spike = true;
            }
        }
        // The Spike button arms a spike only while airborne.
        if (gamecontrol.Instance.keystatus["Spike"] == gamecontrol.KeyStatus.Press)
        {
            if (transform.position.y > 0)
            {
                m_spike = true;
            }
        }
        // Sliding is consumed here whatever happens, so one request tries one slide.
        if (keys[(int)KeyIndex.Sliding] == 1)
        {
            keys[(int)KeyIndex.Sliding] = 0;
            if (!m_slide)
            {
                // A slide needs the player exactly on the ground, no jump under way, and Left or
                // Right held; Left wins if both are.
                if (transform.position.y == 0.0f)
                {
                    if (jump >= jumpduration)
                    {
                        if (keys[(int)KeyIndex.Left] == 1 ||
                            keys[(int)KeyIndex.Right] == 1)
                        {
                            float slideangle = 90f;
                            Vector3 pos = new Vector3(-2f, 0f, 0f);
                            if (keys[(int)KeyIndex.Left] == 1)
                            {
                                m_slidedir = 0;
                                if (m_position == Position.LEFT)
                                {
                                    transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 180.0f, 0.0f));
                                }
                                else
                                {
                                    transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                                }
                            }
                            else
                                    if (keys[(int)KeyIndex.Right] == 1)
                            {
                                m_slidedir = 1;
                                slideangle = -90f;
                                if (m_position == Position.RIGHT)
                                {
                                    transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 180.0f, 0.0f));
                                }
                                else
                                {
                                    transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                                }
                            }
                            m_slideindex = 0;
                            m_slide = true;
                            if (m_animator != null)
                            {
                                m_animator.Play("sliding");
                            }
                            Instantiate(gameprocess.Instance.effectlist["slidingeffect"], transform.position, Quaternion.Euler(0f, slideangle, 0f));
                            // Sprite frame 14 and fps 0.4 are set for the slide; processframe
                            // leaves frame alone while sliding.
                            frame = 14;
                            fps = 0.4f;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Returns false while a point is being scored (unless in result mode or after a demo game
    /// over), while paused or resuming, or while the game's framecount is above zero, and true
    /// otherwise.
    /// </summary>
    public bool checkvisible()
    {
        if (gameprocess.Instance.scoregetflag && gameprocess.Instance.m_status != gameprocess.GameStatus.GameResultMode &&
            !gameprocess.Instance.demogameoverflag)
            return false;
        if (gameprocess.Instance.m_status == gameprocess.GameStatus.Pause || gameprocess.Instance.m_status == gameprocess.GameStatus.Resume)
            return false;
        if (gameprocess.Instance.framecount > 0) return false;
        return true;
    }
    /// <summary>
    /// Armed by reset; process plays the win or loss reaction once per scored point and then clears
    /// it.
    /// </summary>
    public bool checkscoreended     = true;
    int       processcount      = 0;
    /// <summary>
    /// Seconds the ball has been held for a spike. It is nonzero only during the hold, and process
    /// blocks key walking while it is.
    /// </summary>
    float spiketime = 0f;
    float delta = 0f;
    /// <summary>
    /// Walking speed in units per second; set to 2 at the start of each process.
    /// </summary>
    float currentspeed = 0f;
    /// <summary>
    /// Set by processcrash when the ball bounced off this player this frame; processai skips its
    /// jump test then.
    /// </summary>
    bool crashed = false;
    /// <summary>
    /// Carries this frame's player displacement from process to crashball; processai then
    /// overwrites it.
    /// </summary>
    Vector2 curmoving = Vector2.zero;
    /// <summary>
    /// Runs one frame for this player in a fixed order: jump height, landing, score reaction (which
    /// ends the frame), sprite frame, input, walk or slide, ball contact, AI, side clamp and key
    /// clearing. Contact runs after movement so the box is where the player now stands, and keys
    /// are cleared last so OnSpike can still read them.
    /// </summary>
    public void process()
    {
        m_animator.SetBool("slide", m_slide);
       
        float prevjumpprogress = jump / jumpduration;
        // The jump clock stops while this side holds the ball for a spike, so the player hangs at
        // its height.
        if (gameprocess.Instance.m_ball.owner != (int)m_position)
        {
            jump += Time.deltaTime;
        }
        float jumpprogress = jump / jumpduration;
        // Progress above 1, including reset's jumpduration + 1, is held at 1, the end of the
        // curve; for example, jump 0.25 with jumpduration 0.5 gives 0.5.
        if (jumpprogress > 1f) jumpprogress = 1f;
        float jumpheight = jumpcurve.Evaluate(jumpprogress) * jumpup;
        
        // upmoving is the height change about to be applied, positive while rising.
        m_animator.SetFloat("upmoving", jumpheight - transform.position.y);
        // Stores the position before this frame's changes; subtracting it after movement gives the
        // displacement crashball reads.
        curmoving = new Vector2(transform.position.x, transform.position.y);
        transform.position = new Vector3(transform.position.x, jumpcurve.Evaluate(jumpprogress) * jumpup, transform.position.z);

        // A curve value below 0 lands the player: y is held at 0 and the jump marked finished.
        // Puff spawns only on the frame the jump actually ended, when the previous progress was
        // below 1.
        if (transform.position.y < 0f)
        {
            transform.position = new Vector3(transform.position.x, 0f, transform.position.z);
            jump = jumpduration;
            if (prevjumpprogress < 1f)
            {
                Instantiate(gameprocess.Instance.effectlist["Puff"], new Vector3(transform.position.x, 0.1f, transform.position.z), Quaternion.Euler(new Vector3(0f, 0f, 0f)));
            }
        }
        currentspeed = 2f;
        if (m_animator != null)
        {
            if(transform.position.y == 0)
                m_animator.SetBool("isGround", true);
            else
                m_animator.SetBool("isGround", false);
        }
        // framedelta feeds processframe's result timing, and delta feeds the spikeframe counter.
        framedelta += Time.deltaTime;
        delta += Time.deltaTime;


        // While a point is scored nothing else runs. Once grounded, the player triggers Win or
        // Lost and turns to +90 degrees about y (LEFT) or -90 (RIGHT), once per point.
        if (gameprocess.Instance.scoregetflag)
        {
            if (checkscoreended)
            {
                if (transform.position.y <= 0.0f)
                {
                    m_animator.SetBool("moving", false);
                    if (gameprocess.Instance.getwinner() == (int)m_position)
                    {
                        m_animator.SetTrigger("Win");
                    }
                    else
                    {
                        m_animator.SetTrigger("Lost");
                    }
                    Quaternion q = Quaternion.Euler(new Vector3(0f, 90f, 0.0f));
                    if (m_position == Position.RIGHT)
                    {
                        q = Quaternion.Euler(new Vector3(0.0f, -90f, 0f));
                    }
                    this.transform.localRotation = q;
                    checkscoreended = false;
                }
            }
            return;
        }

        processframe();

        processinput();

        if (m_animator != null) m_animator.SetBool("moving", false);
        // Key walking is off while sliding or holding the ball for a spike; Left and Right
        // together cancel out.
        if (!m_slide && spiketime == 0f)
        {
            if (keys[(int)KeyIndex.Left] == 1)
            {
                transform.position = new Vector3(transform.position.x - Time.deltaTime * (currentspeed), transform.position.y, transform.position.z);
                if (m_animator != null) m_animator.SetBool("moving", true);
            }
            if (keys[(int)KeyIndex.Right] == 1)
            {
                transform.position = new Vector3(transform.position.x + Time.deltaTime * (currentspeed), transform.position.y, transform.position.z);
                if (m_animator != null) m_animator.SetBool("moving", true);
            }
        }
        // Sliding sets m_moving.x to 3.8 units per second of frame time in the slide direction,
        // about 0.063 at 60 frames per second.
        if(m_slide)
        {
            if (m_slidedir == 0)
            {
                m_moving.x = -Time.deltaTime * 3.8f;
            }
            else if (m_slidedir == 1)
            {
                m_moving.x = Time.deltaTime * 3.8f;
            }
        }
        transform.position = new Vector3(transform.position.x + m_moving.x, transform.position.y, transform.position.z);
        curmoving = new Vector2(transform.position.x, transform.position.y) - curmoving;
        // Contact is checked after this frame's movement and before the AI, which reads crashed.
        processcrash();

        // An AI that is not sliding zeroes m_moving and decides its movement; a human that is not
        // sliding just zeroes the x offset. While sliding, m_moving keeps the slide step for the
        // next frame.
        if (m_playertype == PlayerType.Ai &&
            !m_slide)
        {
            m_moving = Vector3.zero;
            processai();
        }
        else if (!m_slide)
        {
            m_moving.x = 0f;
            m_moving.y = transform.position.y;
        }
            
        // Keeps the player on its half whatever moved it, and stops the walk animation at either
        // limit.
        if (m_position == Position.LEFT)
        {
            if (transform.position.x > -0.32f)
            {
                transform.position = new Vector3(-0.32f, transform.position.y, transform.position.z);
                if (m_animator != null) m_animator.SetBool("moving", false);
            }
            if (transform.position.x < -1.84f)
            {
                transform.position = new Vector3(-1.84f, transform.position.y, transform.position.z);
                if (m_animator != null) m_animator.SetBool("moving", false);
            }
        }
        else
        {
            if (transform.position.x < 0.32f)
            {
                transform.position = new Vector3(0.32f, transform.position.y, transform.position.z);
                if (m_animator != null) m_animator.SetBool("moving", false);
            }
            if (transform.position.x > 1.84f)
            {
                transform.position = new Vector3(1.84f, transform.position.y, transform.position.z);
                if (m_animator != null) m_animator.SetBool("moving", false);
            }
        }

        // Advances a running spikeframe at most once per 1/15 s of delta; past 20 it returns to 0.
        if (spikeframe > 0 && delta >= 1.0f / 15.0f)
        {
            spikeframe++;
            delta = 0.0f;
        }
        if (spikeframe > 20) spikeframe = 0;
        // Clears the action flags for the next frame, after processcrash and OnSpike have read
        // them.
        for (int i = 0; i < 8; i++)
        {
            keys[i] = 0;
        }
    }
    int padtouchid          = -1;

    void Update () 
    {
    }
    float prevdistance      = 0f;
    Vector2 prevpos         = Vector2.zero;
    bool outpadflag         = false;
    bool outedpadflag       = false;
    int prevdir             = 0;
    Vector3 prevpadpos      = Vector3.zero;
    /// <summary>
    /// Sprite frame index for playersprite: 0 to 4 for the idle ping-pong, 14 when a slide starts,
    /// and 20 to 29 for the result animation.
    /// </summary>
    public int          frame             = 0;
    /// <summary>
    /// Seconds since processframe last stepped the result animation.
    /// </summary>
    float framedelta        = 0f;
    Action              m_action          = Action.Idle;
    /// <summary>
    /// 0 while frame counts up, 1 while it counts down.
    /// </summary>
    int                 m_pingpong       = 0;
    /// <summary>
    /// Seconds per result-animation frame; processframe sets it to 0.08 in result mode.
    /// </summary>
    float               fps               = 0.01f;
    /// <summary>
    /// Armed airborne frames since reset; processai compares it against the Easy and Normal arming
    /// limits.
    /// </summary>
    public int spikecount                   = 0;
}
