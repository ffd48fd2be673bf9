/*
 * Turns a horizontal drag into a two-way choice. While a drag is active, Update follows the
 * pointer's world x within ±300 units and tilts the needle by up to 15 degrees. It also reports
 * the offset, normalized to [-1, 1], through the drag handler. On release, an offset of at least
 * 0.8 of the range (240 units) fires the swipe handler with -1 or 1, and anything less tweens the
 * compass and needle back to rest.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Compass: MonoBehaviour, IDragHandler, IEndDragHandler, IChoiceSelector
{

  public GameObject Needle;
  public static readonly string GAMEOBJECT_NAME = "@compass";

  readonly float MAX_DISTANCE = 300f;
  readonly float SELECTION_THRESHOLD = 0.8f;

  bool _isDragging = false;
  Action<float> _dragged;
  Action<int> _swiped;
  bool _isFinished = false;

  /*****************************************************************************
   * Monobehavior
   ****************************************************************************/
  void Awake()
  {
    gameObject.name = GAMEOBJECT_NAME;
  }

  /*****************************************************************************
   * Events
   ****************************************************************************/
  public void OnDrag(PointerEventData eventData)
  {
    if (_isFinished) return;
    _isDragging = true;
  }

  public void OnEndDrag(PointerEventData eventData)
  {
    Vector3 mousePosInWorld = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, gameObject.transform.position.y, -150f));
    float newPosition = Mathf.Clamp(mousePosInWorld.x, gameObject.GetX() - MAX_DISTANCE, gameObject.GetX() + MAX_DISTANCE);
    _isDragging = false;

    // Example: a release at x = -270 gives -0.9, which passes the 0.8 threshold and reports -1; a
    // release at 200 gives about 0.67 and resets instead.
    if (Math.Abs(newPosition / MAX_DISTANCE) >= SELECTION_THRESHOLD && _swiped != null)
    {
      Singleton<TutorialManager>.Instance.NotifyCompassSelectionMade();
      _swiped(newPosition / MAX_DISTANCE < 0 ? -1 : 1);
    }
    else
    {
      Reset();
    }
  }

  void Update()
  {
    if (_isDragging)
    {
      Vector3 mousePosInWorld = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, gameObject.transform.position.y, -150f));
      // Clamped to ±300, so position / MAX_DISTANCE stays in [-1, 1] and the needle turns at most
      // 15 degrees; x = 150 gives 0.5 and a -7.5 degree z rotation.
      float newPosition = Mathf.Clamp(mousePosInWorld.x, 0f - MAX_DISTANCE, MAX_DISTANCE);
      gameObject.SetX(newPosition);
      float position = gameObject.transform.position.x;
      float rotation = (position / MAX_DISTANCE) * 15;
      Needle.gameObject.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -rotation));

      if (_dragged != null)
        _dragged(position / MAX_DISTANCE);
    }
  }

  void Reset()
  {
    // Runs when a release falls short of the threshold, putting compass and needle back at rest
    // over 0.15 s so the next drag starts from the centre.
    Needle.gameObject.transform.DORotate(Vector3.zero, 0.15f);
    gameObject.transform.DOLocalMoveX(0f, 0.15f);
  }

  /*****************************************************************************
   * IChoiceSelector implementation
   ****************************************************************************/
  public void AddDragHandler(Action<float> dragged)
  {
    // Assignment replaces any earlier handler, so only the latest is called; with no swipe handler
    // set, every release resets.
    _dragged = dragged;
  }

  public void AddSwipeHandler(Action<int> swiped)
  {
    _swiped = swiped;
  }

  public void IntroAnimation()
  {
    var animationAction = new DropObjectIntoPositionTask(gameObject, false, 0.5f, "compass");
    animationAction.Channel = gameObject.name;
    Timeline.Instance.QueueAction(animationAction);
  }

  public void SetChoiceInfo(string text)
  {

  }

  public void Attach(object model)
  {

  }

  public void SetIsEnabled(bool isEnabled)
  {

  }

  public void Finish()
  {
    // Only OnDrag checks this flag, so a drag already in progress can still end and report a
    // swipe.
    _isFinished = true;
  }

  public IChoiceSelector CreateSelector()
  {
    return Prefab<Compass>.CreatePrefab(Sprites.PREFAB_UI_PATH);
  }

  public GameObject Self()
  {
    return gameObject;
  }
}
