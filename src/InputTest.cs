/*
 * Tracks whether the PlayerInput action named Fire is held. ReadAction sets fire when the action
 * starts and clears it when the action is canceled.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class InputTest : MonoBehaviour
{
    public PlayerInput playerInput;
    public InputAction fireAction;
    private bool fire = false;

    // Start is called before the first frame update
    void Start()
    {
        // Requires a PlayerInput component on the same GameObject.
        playerInput = GetComponent<PlayerInput>();
        playerInput.onActionTriggered += ReadAction;
        fireAction = playerInput.currentActionMap.FindAction("Fire");
    }

    private void ReadAction(InputAction.CallbackContext context)
    {
        if (context.action == fireAction)
        {
            if (context.started)
                fire = true;
            if (context.canceled)
                fire = false;
        }
    }
}
