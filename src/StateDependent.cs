/*
 * Shows and hides its GameObject to follow the game state. Awake deactivates it unless the current
 * state is listed in _visibleIn. Once Helper registers it, OnStateChange shows it when the pair's
 * first state is listed, and hides it when only the second state is. With autoEnable off, only the
 * onShow and onHide events run and the active flag is left alone.
 */
using System.Linq;
using UnityAtoms;
using UnityEngine;
using UnityEngine.Events;

public class StateDependent : MonoBehaviour
{
    [SerializeField]
    private EGameState[] _visibleIn;

    /// <summary>
    /// If autoEnable is false, it won't disable/enable the gameObject
    /// </summary>
    [SerializeField]
    private bool autoEnable = true;

    [SerializeField]
    private UnityEvent onShow;
    [SerializeField]
    private UnityEvent onHide;

    private void Awake()
    {
        if (!_visibleIn.Contains(Helper.Instance.CurrentGameState))
        {
            gameObject.SetActive(false);
        }
    }

    public void Register()
    {
        Helper.Instance.GameStateChangeEvent.Register(OnStateChange);
    }

    public void Unregister()
    {
        Helper.Instance.GameStateChangeEvent.Unregister(OnStateChange);
    }

    private void OnStateChange(EGameStatePair eGameStatePair)
    {
        if (_visibleIn.Contains(eGameStatePair.Item1))
        {
            // Show runs only when the object is inactive, so an object that stays active does not
            // raise onShow here.
            if(!gameObject.activeSelf)
                Show();
        }
        else if (_visibleIn.Contains(eGameStatePair.Item2)) //State is exit from
        {
            if(gameObject.activeSelf)
                Hide();
        }
    }

    private void Show()
    {
        if(autoEnable)
            gameObject.SetActive(true);
        onShow?.Invoke();
    }

    private void Hide()
    {
        if (autoEnable)
            gameObject.SetActive(false);
        onHide?.Invoke();
    }
}
