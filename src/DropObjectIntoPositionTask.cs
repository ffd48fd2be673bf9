using System.Collections;
using System.Collections.Generic;
using FMODUnity;
using Fabric.Crashlytics;
using UnityEngine;

public class DropObjectIntoPositionTask: Task
{
  private GameObject _source;
  private Vector3 _destination;
  private float _waitMilliseconds = 0.5f;
  private bool _withRotation;
  private GameObject _destinationObject;
  private string _identifier;

  public DropObjectIntoPositionTask (GameObject source, GameObject destinationObject, bool withRotation = true, float waitMilliseconds = 0.5f)
  {
    _source = source;
    _destinationObject = destinationObject;
    _waitMilliseconds = waitMilliseconds;
    _withRotation = withRotation;

    Ui.MoveOffscreen (source);
  }

  public DropObjectIntoPositionTask (GameObject source, bool withRotation = true, float waitMilliseconds = 0.5f, string identifier = "unknown")
  {
    _source = source;
    _destination = source.gameObject.transform.position;
    _waitMilliseconds = waitMilliseconds;
    _withRotation = withRotation;
    _identifier = identifier;

    Ui.MoveOffscreen (source);
  }

  public override void Play ()
  {
    CoroutineHandler.Instance.StartCoroutine (StartPlay ());
  }

  IEnumerator StartPlay ()
  {
    if (_destinationObject != null) {
      _destination = _destinationObject.gameObject.transform.position;
    }

    if (_source == null) {
      Crashlytics.RecordCustomException ("DropObject - null source", "DropObject - null source", "culprit: " + _identifier);
      NotifyCompletion ();
      yield break;
    }


    _source.gameObject.transform.position = _destination;
    Ui.DropObjectIntoPosition (_source, _withRotation);
    yield return new WaitForSeconds (_waitMilliseconds * Timeline.Instance.AnimationMultiplier);
    NotifyCompletion ();
  }
}
