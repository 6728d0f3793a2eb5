/*
 * Scene-wide singleton reached through Instance. It owns the game state variable and the event
 * that announces state changes, shows overlay text, and plays the introduction before switching to
 * BattleStart. On enable and disable it registers or unregisters every StateDependent found by
 * Resources.FindObjectsOfTypeAll. That search includes inactive objects, so hidden ones still
 * receive state changes.
 */
using DG.Tweening;
using System;
using UnityAtoms;
using UnityAtoms.BaseAtoms;
using UnityEngine;
using UnityEngine.UI;

public class Helper : MonoBehaviour
{
	private static Helper instance;
	[SerializeField]
	private EGameStatePairEvent _gameStateChangeEvent;
	[SerializeField]
	private EGameStateVariable _gameStateVariable;
	[SerializeField]
	private Image _imagePrefab;
	[SerializeField]
	private Transform tempImagesRoot;
	[SerializeField]
	private TextOverlayDisplay textOverlayDisplay;

	[SerializeField]
	private string introduction1;
	[SerializeField]
	private string introduction2;
	[SerializeField]
	private string introduction3;

	[SerializeField]
	private IntReference vikingsMax;

	public static Helper Instance => instance;

	public EGameStatePairEvent GameStateChangeEvent => _gameStateChangeEvent;
	public void SetState(EGameState gameState)
	{
		_gameStateVariable.Value = gameState;
	}

	public EGameState CurrentGameState => _gameStateVariable.Value;
		
	private void Awake()
	{
		// The first Helper to wake keeps Instance. Any later one returns here and leaves Instance
		// unchanged, yet it still runs its own OnEnable and OnDisable.
		if (instance != null)
			return;

		instance = this;
	}

	public void ShowOverlayText(string text, float duration)
	{
		textOverlayDisplay.Show(duration,null, true, new string[]{text});
	}

	public void ShowOverlayText(Action onDone, params string[] text)
	{
		textOverlayDisplay.Show(0, onDone, false, text);
	}

    public void ResetState()
    {
        vikingsMax.Value = 20;
    }

    public void Quit()
	{
		Application.Quit();
	}

	public void Introduction()
	{
		ShowOverlayText(() => SetState(EGameState.BattleStart), introduction1, introduction2, introduction3);
	}

	private void OnDisable()
	{
		Unregister();
	}

	private void Unregister()
	{
		var stateDependents = Resources.FindObjectsOfTypeAll<StateDependent>();
		foreach (StateDependent s in stateDependents)
			s.Unregister();
	}

	private void OnEnable()
	{
		Register();
	}

	private void Register()
	{
		var stateDependents = Resources.FindObjectsOfTypeAll<StateDependent>();
		foreach (StateDependent s in stateDependents)
			s.Register();
	}

	internal void MoveImageFromTo(Sprite imageToMove, Image from, Image to, float duration = 0.25f, Action onDone = null, float delay = 0)
	{
		MoveImageFromTo(imageToMove, from.transform.lossyScale, from.transform.position, from.transform.rotation, to, duration, onDone, delay);
	}

	internal void MoveImageFromTo(Sprite imageToMove, Vector3 position, Image to, float duration = 0.25f, Action onDone = null, float delay = 0)
	{
		MoveImageFromTo(imageToMove, to.transform.lossyScale, position, to.transform.rotation, to, duration, onDone, delay);
	}

	/// <summary>
	/// Spawns a copy of the image prefab under tempImagesRoot at the given scale, position and
	/// rotation. After the delay, it tweens the copy's scale, rotation and position to those of
	/// 'to' over duration. When the move tween completes, the copy is destroyed and onDone runs.
	/// The two shorter overloads take their start pose from 'from', or use the given position with
	/// the scale and rotation of 'to'.
	/// </summary>
	internal void MoveImageFromTo(Sprite imageToMove, Vector3 lossyScale, Vector3 position, Quaternion rotation, Image to, float duration = 0.25f, Action onDone = null, float delay = 0)
	{
		var image = Instantiate(_imagePrefab, tempImagesRoot);
		image.sprite = imageToMove;
		image.transform.localScale = lossyScale;
		image.transform.position = position;
		image.transform.rotation = rotation;

		// and then transform it to the position and scale of the return sprite
		image.gameObject.transform
			.DOScale(to.transform.lossyScale, duration)
			.SetDelay(delay);
		image.gameObject.transform
			.DORotateQuaternion(to.transform.rotation, duration)
			.SetDelay(delay);
		image.gameObject.transform
			.DOMove(to.transform.position, duration)
			.SetDelay(delay)
			.OnComplete(() =>
		{
			Destroy(image.gameObject);
			onDone?.Invoke();
		});
	}
}
