/*
 * Wraps a list of locations; MapStateBuilder collects locations in call order, and Finish passes
 * that same list, not a copy, to the new MapState.
 */
using System.Collections.Generic;

public class MapState
{
    private List<Location> _locations;

	public MapState(List<Location> locations)
	{
        _locations = locations;
	}

    public List<Location> Locations
    {
        get
        {
            return _locations;
        }
    }

	public class MapStateBuilder
	{
        private List<Location> _locations;

        public MapStateBuilder()
		{
			_locations = new List<Location>();
		}

		public MapStateBuilder AddLocation(Location location)
		{
			_locations.Add(location);
			return this;
		}

		public MapState Finish()
		{
			return new MapState(_locations);
		}
	}
}
