using UnityEngine;

/// <summary>
/// Drives a Rigidbody from the on-screen joystick and touchpad. Turning happens in Update; the
/// ground check, jumping and movement happen in FixedUpdate.
/// </summary>
public class ThirdPersonController : MonoBehaviour {

  /// <summary>
  /// <var>Rigidbody</var> affected by our controller.
  /// </summary>
  public Rigidbody target;

  /// <summary>
  /// Character speed walking.
  /// </summary>
  public float speed;

  /// <summary>
  /// Down scale the character's speed for walking.
  /// </summary>
  public float walkSpeedDownscale = 2f;

  /// <summary>
  /// Speed of our character turning with the joystick.
  /// </summary>
  public float turnSpeed = 2f;

  /// <summary>
  /// Speed of our character turning with the touchpad.
  /// </summary>
  public float mouseTurnSpeed = 0.3f;

  /// <summary>
  /// Character jump force for the ground jump.
  /// </summary>
  public float jumpSpeed = 1f;

  /// <summary>
  /// The CNJoystick to take input from.
  /// </summary>
  public CNJoystick JoyStick;

  /// <summary>
  /// The TouchPad to take input from.
  /// </summary>
  public CNTouchpad TouchPad;

  /// <summary>
  /// Layers considered as ground.
  /// </summary>
  public LayerMask groundLayers = -1;

  /// <summary>
  /// Prevent movement from our controller.
  /// </summary>
  public bool controlLock;

  /// <summary>
  /// Minimum input magnitude treated as movement.
  /// </summary>
  private const float inputThreshold = 0.01f;

  /// <summary>
  /// Ground drag.
  /// </summary>
  private const float groundDrag = 5f;

  /// <summary>
  /// Force applied for the directional jump.
  /// </summary>
  private const float directionalJumpFactor = 0.7f;

  /// <summary>
  /// Character in ground state.
  /// </summary>
  private bool grounded;

  /// <summary>
  /// Distance to the ground.
  /// </summary>
  private const float groundedDistance = 0.5f;

  /// <summary>
  /// Check ground with an offset.
  /// </summary>
  public float groundedCheckOffset = 0.7f;

  /// <summary>
  /// Show gizmos.
  /// </summary>
  public bool showGizmos = true;

  /// <summary>
  /// Require cursor lock for mouse turning.
  /// </summary>
  public bool requireLock = true;

  /// <summary>
  /// In walking state or not.
  /// </summary>
  public bool walking;

  /// <summary>
  /// In jumping state or not.
  /// </summary>
  public bool isJumping;

  public float VerticalMovement;
  public float HorizontalMovement;
  public float VerticalTouchPadMovement;
  public float HorizontalTouchPadMovement;

  /// <summary>
  /// Public access to our grounded status.
  /// </summary>
  public bool Grounded {
    // Refreshed only in FixedUpdate, so it reflects the last physics step, not the current frame.
    get { return grounded; }
  }

  /// <summary>
  /// Called right after a ground jump impulse is applied. Null when nothing is subscribed.
  /// </summary>
  public JumpDelegate onJump;

  /// <summary>
  /// Auto set the important stuff.
  /// </summary>
  void Reset() {
    Setup();
  }

  /// <summary>
  /// Our setup.
  /// </summary>
  void Setup() {
    if (target == null) {
      target = GetComponent<Rigidbody>();
    }
  }

  /// <summary>
  /// Searches by name only when nothing was assigned in the inspector. An active object named
  /// "Touchpad" must exist, since GameObject.Find skips inactive objects.
  /// </summary>
  void GetTouchPad() {
    if (TouchPad == null) {
      GameObject touchpad = GameObject.Find("Touchpad");
      TouchPad = touchpad.GetComponent<CNTouchpad>();
    }
  }

  void GetJoyStick() {
    if (JoyStick == null) {
      GameObject joystick = GameObject.Find("CNJoystickMovement");
      JoyStick = joystick.GetComponent<CNJoystick>();
    }
  }


  /// <summary>
  /// Validate our set up or adjust user data.
  /// </summary>
  void Start() {
    // Both input sources must be resolved here, because GetInput reads them every frame without
    // null checks.
    GetJoyStick();
    GetTouchPad();
    // Initial set up.
    Setup();

    // Error if we don't have a valid target Rigidbody.
    if (target == null) {
      Debug.LogError("No target assigned. Please correct and restart.");
      // Disabling the component stops Update and FixedUpdate, which both dereference target.
      enabled = false;
      return;
    }

    // I suppose we don't want our rigidbody rotating.
    target.freezeRotation = true;
    walking = false;
  }

  /// <summary>
  /// Read once per frame; FixedUpdate uses whatever the latest frame stored.
  /// </summary>
  void GetInput() {
    VerticalMovement = JoyStick.GetAxis("Vertical");
    HorizontalMovement = JoyStick.GetAxis("Horizontal");
    VerticalTouchPadMovement = TouchPad.GetAxis("Horizontal");
    HorizontalTouchPadMovement = TouchPad.GetAxis("Vertical");
  }

  void Update() {
    // Turning
    float turnAxis;
    GetInput();
    // With the right mouse button held, the touchpad steers if the lock rule is met: no lock
    // required, controls locked, or cursor locked. Otherwise the joystick's horizontal axis
    // steers. Multiplying by deltaTime makes the turn rate per second.
    if (Input.GetMouseButton(1) && (!requireLock || controlLock || Screen.lockCursor)) {
      turnAxis = VerticalTouchPadMovement * mouseTurnSpeed * Time.deltaTime;
    } else {
      turnAxis = HorizontalMovement * turnSpeed * Time.deltaTime;
    }
    target.transform.RotateAround(target.transform.up, turnAxis);
  }



  /// <summary>
  /// The horizontal sidestep movement axis.
  /// </summary>
  float SidestepAxisInput {
    get {
      if (Input.GetMouseButton(1)) {
        float sidestep = Input.GetAxis("Sidestep");
        float moveHorizontal = HorizontalMovement;
        // The stronger of the two inputs wins: sidestep 0.3 and joystick -0.8 returns -0.8.
        return Mathf.Abs(sidestep) > Mathf.Abs(moveHorizontal) ? sidestep : moveHorizontal;
      }
      return Input.GetAxis("Sidestep");
    }
  }

  /// <summary>
  /// Physics processing.
  /// </summary>
  void FixedUpdate() {
    // Test for the ground and if we are in a state that can jump off the ground.
    grounded = Physics.Raycast(target.transform.position + target.transform.up * -groundedCheckOffset, -target.transform.up, groundedDistance, groundLayers);

    // The ray starts groundedCheckOffset below the pivot and reaches groundedDistance further
    // down. With the defaults it covers 0.7 to 1.2 units below.
    if (grounded) {
      // Set our drag while we are grounded.
      target.drag = groundDrag;

      // Check for jump.
      if (isJumping || Input.GetButton("Jump")) {
        // The flag is cleared only when grounded, so a press made in the air stays pending and
        // fires on landing.
        isJumping = false;
        // Target jump velocity with directional influence.
        target.AddForce(jumpSpeed * target.transform.up + (target.velocity.normalized * directionalJumpFactor), ForceMode.VelocityChange);
        if (onJump != null) {
          onJump();
        }
      } else {
        // Target direction relative to the character.
        Vector3 targetDirection = (VerticalMovement * target.transform.forward + SidestepAxisInput * target.transform.right);

        // Target moveSpeed.
        float moveSpeed = walking ? speed / walkSpeedDownscale : speed;
        // Backward input is slowed again. With speed 6 and downscale 2: running back gives 3,
        // walking back gives 1.5.
        if (VerticalMovement < 0) {
          moveSpeed /= walkSpeedDownscale;
        }

        // Check for directional input.
        if (targetDirection.magnitude > inputThreshold) {
          // Add the velocity towards the target direction and speed.
          target.AddForce((targetDirection.normalized * moveSpeed), ForceMode.VelocityChange);
        } else {
          // Then stop Rigidbody instantly.
          target.velocity = new Vector3(0, target.velocity.y, 0);
        }

      }
    } else {
      // No drag in the air, so jump and fall velocity are not damped.
      target.drag = 0f;
    }
  }

  /// <summary>
  /// A component on this object must handle "StartAttack"; by default SendMessage logs an error
  /// when nothing receives it.
  /// </summary>
  public void AttackStart() {
    gameObject.SendMessage("StartAttack");
  }

  /// <summary>
  /// Just some Gizmos for some visualization.
  /// </summary>
  void OnDrawGizmos() {
    // In edit mode FixedUpdate does not run, so grounded is never refreshed there.
    if (!showGizmos || target == null) {
      return;
    }

    // Check for and visualize the ground detection.
    Gizmos.color = grounded ? Color.blue : Color.red;
    // Spans the same segment as the ground raycast.
    Gizmos.DrawLine(target.transform.position + target.transform.up * -groundedCheckOffset, target.transform.position + target.transform.up * -(groundedCheckOffset + groundedDistance));
  }
}
