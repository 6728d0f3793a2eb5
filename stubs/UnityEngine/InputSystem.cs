// Stand-in for Unity's Input System (not its code): named actions, and key presses that reach
// every active PlayerInput as started, then canceled.
using System;
using System.Linq;

namespace UnityEngine.InputSystem
{
    public class InputAction
    {
        public InputAction(string name) => this.name = name;
        public string name { get; }

        public struct CallbackContext
        {
            public InputAction action { get; internal set; }
            public bool started { get; internal set; }
            public bool canceled { get; internal set; }
        }
    }

    public class InputActionMap
    {
        readonly InputAction[] actions;
        public InputActionMap(params string[] names) => actions = names.Select(n => new InputAction(n)).ToArray();

        /// <summary>
        /// Names match regardless of case, as in Unity, but an action ID, which Unity accepts,
        /// finds nothing here.
        /// </summary>
        public InputAction FindAction(string actionNameOrId, bool throwIfNotFound = false) =>
            actions.FirstOrDefault(a => string.Equals(a.name, actionNameOrId, StringComparison.OrdinalIgnoreCase))
            ?? (throwIfNotFound ? throw new ArgumentException("no action " + actionNameOrId) : null);
    }

    public class PlayerInput : Behaviour
    {
        public event Action<InputAction.CallbackContext> onActionTriggered;
        public InputActionMap currentActionMap { get; set; }

        /// <summary>A key press and release of the action with this name.</summary>
        public static void Press(string actionName)
        {
            foreach (var input in Resources.FindObjectsOfTypeAll<PlayerInput>().Where(p => p.enabled && p.gameObject.activeInHierarchy))
            {
                var action = input.currentActionMap?.FindAction(actionName);
                if (action == null) continue;
                // Unity also sends a performed callback between these two; this stub sends only
                // started and canceled.
                input.onActionTriggered?.Invoke(new InputAction.CallbackContext { action = action, started = true });
                input.onActionTriggered?.Invoke(new InputAction.CallbackContext { action = action, canceled = true });
            }
        }
    }
}
