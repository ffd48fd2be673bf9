/*
 * Shows a map with a draggable compass between two location views. Show creates the view from a
 * prefab and assigns the locations; Awake builds the compass, hooks its drag and swipe handlers
 * and queues a drop-in animation; Start then builds views for the first two locations. Dragging
 * the compass more than 0.7 either way marks location 0 (negative drag) or location 1 (positive
 * drag) with a pulsing target, and a swipe passes its direction to the current encounter before
 * sliding the compass off-screen.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System.Collections.Generic;

public class MapView : MonoBehaviour
{
	public static MapView Instance;

	private Compass _compass;
    private List<LocationView> _locationsViews;

    public List<Location> Locations;
    public Image MapImage;
    public GameObject CompassAnchor;
    public GameObject[] LocationAnchors;
    public GameObject Target;

    private Vector3 _compassOriginalPosition;

    public static MapView Show(List<Location> locations)
	{
        MapView map = Prefab<MapView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        map.gameObject.transform.position = new Vector3(0, 0, -1615);
        // Must be set before Start runs, because Sync reads the first two entries.
        map.Locations = locations;

        return map;
	}

	void Awake()
    {
        Instance = this;

        Target.SetActive(false);

        _compass = Prefab<Compass>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        _compass.Parent(CompassAnchor);
        _compass.transform.localPosition = Vector3.zero;
        _compassOriginalPosition = _compass.gameObject.transform.position;

        _locationsViews = new List<LocationView>();

        _compass.AddDragHandler(OnCompassDrag);
        _compass.AddSwipeHandler(OnSwipe);


        Timeline.Instance.QueueAction(new DropObjectIntoPositionTask(_compass.gameObject, CompassAnchor, false));
    }

    private void Start()
    {
        Sync();
    }

    private void OnSwipe(int direction)
    {
        if (direction < 0)
        {
            BattleApp.Instance.CurrentEncounter.SwipeLeft();
        }
        else if (direction > 0)
        {
            BattleApp.Instance.CurrentEncounter.SwipeRight();
        }

        // After every swipe, including direction 0, the compass slides to y -1500 over half a
        // second.
        _compass.gameObject.transform.DOMoveY(-1500, 0.5f);
    }

    private void OnCompassDrag(float amount)
    {
        // Throws if Sync has not yet built both views.
        LocationView leftView = _locationsViews[0];
        LocationView rightView = _locationsViews[1];

        // Example: amount 0.8 targets view 1 and -0.8 targets view 0; only leftView is used below.
        if (amount > 0)
        {
            leftView = _locationsViews[1];
            rightView = _locationsViews[0];
        }

        // The activeSelf check stops the grow-in from restarting while the target is shown;
        // exactly 0.7 matches neither branch and leaves the target as it is.
        if (Mathf.Abs(amount) > 0.7f && !Target.gameObject.activeSelf)
        {
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.BEAR_BIOME_PICK);
            Target.SetActive(true);
            Target.transform.position = leftView.transform.position;
            Target.gameObject.transform.localScale = new Vector3(3f, 3f, 1f);

            // The target starts at triple size, shrinks to normal in 0.3 s, then pulses gently.
            Target.gameObject.transform.DOScale(1f, 0.3f).OnComplete(() => {
                Target.AddComponent<Pulse>();
                Target.GetComponent<Pulse>().Intensity = 0.1f;
            });
        }
        else if (Mathf.Abs(amount) < 0.7f)
        {
            // Killing a grow-in that is still running stops its OnComplete from adding a Pulse
            // after the target is hidden.
            Target.transform.DOKill();
            Destroy(Target.GetComponent<Pulse>());
            Target.SetActive(false);
        }
    }

    private void Sync()
	{
		// Builds only once; needs at least two Locations and two LocationAnchors.
		if (_locationsViews.Count == 0)
		{
			for (var i = 0; i < 2; i++)
			{
                LocationView locationView = LocationView.Show(Locations[i]);
                locationView.Parent(LocationAnchors[i]);
                locationView.gameObject.transform.localPosition = Vector3.zero;
               
                _locationsViews.Add(locationView);
            }
        }
	}
}
