/*
 * Drives the player runner. It loads the selected character's art and answers jump, slide, move
 * and idle states with animations, impulses and collider shapes. Flying and its end rewrite speed,
 * gravity, magnet and collider on the shared Character model, and leaving flight grants a shield.
 * Each frame, Update pushes the runner forward when it trails the camera, bobs it while flying,
 * and ends the run when it falls too low. The static Instance refers to the view whose Awake last
 * completed loading.
 */
using Invert.StateMachine;
using System;
using UnityEngine;
using UniRx;

public class CharacterAvatarView : CharacterAvatarViewViewBase
{
    private Animator _animator;
    /// <summary>
    /// Makes the first FlyingChanged call skip the landing branch, so an initial false value
    /// applies no post-flight speeds or shield.
    /// </summary>
    private bool _isFirst = true;
    private BoxCollider2D _box2D;
    private Transform _art;
    public GameObject _SheildObj;
    private Transform _transform;
    public GameObject _FlyingObj;
    /// <summary>
    /// These hold the flight bob height and the per-frame step. Update flips the step's sign at the
    /// 0.3 and 0.7 bounds.
    /// </summary>
    private float _height = 0.5f;
    private float _flyHeightStep = 0.025f;
    public static CharacterAvatarView Instance;

    /// <summary>
    /// Collider shapes for running, sliding (wide and low) and flying (a large box around the
    /// origin).
    /// </summary>
    public static Vector2 SizeNoJump = new Vector2(0.5f,0.7f);
    public static Vector2 CenterNoJump = new Vector2(0.15f, 0.5f);


    public static Vector2 SizeSlide = new Vector2(0.96f, 0.2f);
    public static Vector2 CenterSlide = new Vector2(0.1f, 0.24f);

    public static Vector2 SizeFlying = new Vector2(3.5f, 3.5f);
    public static Vector2 CenterFlying = new Vector2(0f, 0f);

    /// <summary>
    /// Timer that ends flying. Only the most recent one is kept.
    /// </summary>
    private IDisposable _disposableFlying;

    public override void HugeChanged(bool value)
    {
        base.HugeChanged(value);
    }

    public override void FlyingChanged(bool value)
    {
        base.FlyingChanged(value);
        _FlyingObj.SetActive(value);
        if (value)
        {
            STSound.Instance.Play_i_rush();
            // Disposing the earlier timer means a second pickup mid-flight restarts the full 3.5 s
            // window, so an older timer cannot end it early.
            if (_disposableFlying != null)
            {
                _disposableFlying.Dispose();
            }
            _disposableFlying = Observable.Timer(TimeSpan.FromMilliseconds(3500)).Subscribe((_) =>
            {
                Character.Flying = false;
            });

            // During flight there is no gravity and speed is 15 on x for both the character and
            // the run. The magnet is on, and the collider becomes a trigger, so it no longer
            // collides physically.
            Character.GravityScale = 0;
            var speed = new Vector3(15,0, 0);
            Character.Magnet.IsMagnet = true;
            Character.Speed = speed;
            Character.ParentNormalRun.Speed = speed;
            Character.ParentNormalRun.SpeedBuild = 15;
            _box2D.isTrigger = true;
            _box2D.size = SizeFlying;
            _box2D.center = CenterFlying;
        }
        else if (!_isFirst)
        {
            // Leaving flight restores gravity 4.5, speed 5 and build speed 2, and turns the magnet
            // off. It grants a shield and clears the item with id 5 from the item bar.
            Character.GravityScale = 4.5f;
            var speed = new Vector3(5f, 0, 0);
            Character.Magnet.IsMagnet = false;
            Character.Speed = speed;
            Character.ParentNormalRun.Speed = speed;
            Character.ParentNormalRun.SpeedBuild = 2;
            Character.Sheild = true;
            _box2D.isTrigger = false;
            _box2D.size = SizeNoJump;
            _box2D.center = CenterNoJump;
            foreach (var itemInGameViewModel in Character.ParentNormalRun.Items)
            {
                if (itemInGameViewModel.Id == 5)
                {
                    itemInGameViewModel.Active = false;
                    itemInGameViewModel.IsUsing = false;
                }
            }
        }
        _isFirst = false;

    }

    public override void SheildChanged(bool value)
    {
        base.SheildChanged(value);
        _SheildObj.SetActive(value);
        // When the shield drops, the item with id 4 in the bar is switched off and marked as not
        // in use.
        if (!value)
        {
            foreach (var itemInGameViewModel in Character.ParentNormalRun.Items)
            {
                if (itemInGameViewModel.Id == 4)
                {
                    itemInGameViewModel.Active = false;
                    itemInGameViewModel.IsUsing = false;
                }
            }
        }
    }

    public override void GravityScaleChanged(float value)
    {
        base.GravityScaleChanged(value);
        // Mirrors the model's gravity scale onto the rigidbody.
        rigidbody2D.gravityScale = value;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Character.MovementIntention = MovementIntention.Stop;
    }

    public override ViewBase CreateVirtualInputsView(VirtualInputViewModel item)
    {
        return base.CreateVirtualInputsView(item);
    }

    public override void VirtualInputsAdded(ViewBase item)
    {
        base.VirtualInputsAdded(item);
    }

    public override void VirtualInputsRemoved(ViewBase item)
    {
        base.VirtualInputsRemoved(item);
    }

    public override void JumpStateChanged(State value)
    {
        base.JumpStateChanged(value);
    }

    public override void OnNoJump()
    {
        base.OnNoJump();
        // Landing after more than one jump plays the big landing sound and Roll; otherwise it
        // plays the normal landing and Run. Both cases then reset the jump count to 0 and restore
        // the running collider.
        if (Character.JumpPerformed > 1)
        {
            STSound.Instance.Play_r_landing_big();
            _animator.Play("Roll");
        }
        else
        {
            STSound.Instance.Play_r_landing();
            _animator.Play("Run");
        }
        Character.JumpPerformed = 0;
        
        _box2D.size = SizeNoJump;
        _box2D.center = CenterNoJump;
    }

    public override void OnDoJump()
    {

        base.OnDoJump();

        // Clearing vertical velocity first gives every jump the same impulse regardless of motion.
        // For example, a double jump made while falling is not weakened by the downward speed.
        rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 0);

        // The impulse is 26.5 with SuperJump and 18 without, and SuperJump is used up by this
        // jump.
        rigidbody2D.AddForce(transform.up*(Character.SuperJump? 26.5f:18), ForceMode2D.Impulse);

        Character.SuperJump = false;
        // JumpPerformed picks the sound and animation: 1 is the first jump and 2 is the double
        // jump. Any other value, including 3 or more, uses the triple-jump set.
        switch (Character.JumpPerformed)
        {
            case 1:
                STSound.Instance.Play_r_jump();
                _animator.Play("JumpUp");
                break;
            case 2:
                STSound.Instance.Play_r_second_jump_boy();
                _animator.Play("JumpDouble");
                break;
            default:
                STSound.Instance.Play_r_second_jump_big_boy();
                _animator.Play("JumpThree");
                break;
        }
    }

    public override void OnDoSlide()
    {
        base.OnDoSlide();
        _animator.Play("Slide");
        // Sliding swaps in the low, wide collider until the next landing or idle reset.
        _box2D.size = SizeSlide;
        _box2D.center = CenterSlide;
    }

    public override void OnInTheAir()
    {
        base.OnInTheAir();
    }

    public override void IsNotOnTheGroundChanged(bool value)
    {
        base.IsNotOnTheGroundChanged(value);
    }

    public override void MovementStateChanged(State value)
    {
        base.MovementStateChanged(value);
    }

    public override void OnIdle()
    {
        base.OnIdle();
        _animator.Play("Run");
        // Idle halts the rigidbody in both axes.
        rigidbody2D.velocity = new Vector2(0, 0);
    }

    public override void OnMoveLeft()
    {
        // Moves left by Speed every frame until the movement state changes, at which point the
        // subscription disposes itself. A 180 degree yaw on the art makes it face left.
        Observable.EveryUpdate().Subscribe(_ =>
        {
            transform.Translate(-Character.Speed * Time.deltaTime);
        }).DisposeWhenChanged(Character.MovementStateProperty, true);
        _art.localEulerAngles = new Vector3(0f, 180f, 0f);
    }

    public override void OnMoveRight()
    {
        Observable.EveryUpdate().Subscribe(_ =>
        {
            transform.Translate(Character.Speed * Time.deltaTime);
        }).DisposeWhenChanged(Character.MovementStateProperty, true);
        _art.localEulerAngles = new Vector3(0f, 0f, 0f);
    }


    protected override JumpIntention CalculateJumpIntention()
    {
        // Input 1 held means jump and takes priority over input 0. Input 0 held means slide, and
        // its release is reported as StandUp only once because its state is reset to None here.
        if (Character.VirtualInputs[1].State == VirtualInputState.Down)
        {
            return JumpIntention.Jump;
        }
        if (Character.VirtualInputs[0].State == VirtualInputState.Down)
        {
            return JumpIntention.Slide;
        }
        if (Character.VirtualInputs[0].State == VirtualInputState.Up)
        {
            Character.VirtualInputs[0].State = VirtualInputState.None;
            return JumpIntention.StandUp;
        }
        return JumpIntention.Idle;
    }

    protected override bool CalculateIsOnTheGround()
    {
        // Grounded means a 0.05 unit ray cast straight down from the pivot hits the land or tarp
        // layer.
        return
            Physics2D.Raycast(transform.position, -transform.up.normalized, 0.05f,
                LayerMask.GetMask("landObjectLayer", "tarpObjectLayer"));
    }

    protected override Vector3 CalculatePos()
    {
        return _transform.position;
    }


    public override void Awake()
    {
        base.Awake();
        StCharacterTable.Instance.FirstRun();
        // Loads the prefab named by the selected character from Prefabs/Roles/Characters and
        // parents it at the origin at 0.02 scale. If instantiation fails, Instance, the animator
        // and the collider stay unset.
        var characterPrefab = Resources.Load<GameObject>(String.Format("Prefabs/Roles/Characters/{0}", StCharacterDetailTable.Instance.CharacterSelected));
        var art = Instantiate(characterPrefab) as GameObject;
        if (art == null)
        {
            return;
        }
        _art = art.transform;
        _art.parent = transform;
        _art.transform.localPosition = Vector3.zero;
        _art.transform.localScale = new Vector3(0.02f, 0.02f);
        Instance = this;
        _animator = art.GetComponent<Animator>();
        _box2D = GetComponent<BoxCollider2D>();
        _transform = transform;
    }

    public override void Update()
    {
        base.Update();
        // Once the run is in its EndGame state, no catch-up, bobbing or fall check happens.
        if (NormalRunView.Instance.NormalRun.State is EndGame)
        {
            return;

        }

        var pos = Character.Pos;
        // When the camera is more than 2 units ahead on x, the runner is moved forward by Speed to
        // catch up.
        if (Character.ParentNormalRun.CamPos.x - pos.x > 2f)
        {
            _transform.Translate((Character.Speed*Time.deltaTime));
        }
        if (Character.Flying)
        {
            
			var currentPos=transform.position;
            // The y position is set directly to the bob height. For example, the height rises in
            // 0.025 steps until it reaches at least 0.7, the step then turns negative, and it
            // falls to 0.3 before rising again.
            _height += _flyHeightStep;
			transform.position = new Vector3(currentPos.x,_height, currentPos.z);
            if (_height >= 0.7f)
            {
                _flyHeightStep = -_flyHeightStep;
            }
            else if (_height <= 0.3f)
            {
                _flyHeightStep = -_flyHeightStep;
            }
            pos = transform.position;
        }
        // Falling below y -2.83 ends the run. During flight, the freshly bobbed position is
        // checked instead of Character.Pos.
        if (pos.y < -2.83f)
        {
            NormalRunView.Instance.ExecuteEnd();
        } 
    }
}
